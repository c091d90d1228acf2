using System;

namespace TalraZo.System.Runtime.Serialization
{
    public delegate void ResolveTypeIsSerializableEventHandler(object sender, ResolveTypeIsSerializableEventArgs e);

    /// <summary>
    /// Asks the handlers whether a type that is not registered may be serialized; Result starts false.
    /// </summary>
    public class ResolveTypeIsSerializableEventArgs : EventArgs
    {
        public ResolveTypeIsSerializableEventArgs(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public bool Result { get; set; }
    }
}
