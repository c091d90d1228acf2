using System.Runtime.Serialization;

namespace TalraZo.System.Runtime.Serialization
{
    /// <summary>
    /// Handed as the sender to a surrogate's IDeserializationCallback once the whole graph is read: the
    /// object the surrogate filled and the data it was read from.
    /// </summary>
    public sealed class DeserializationCallbackContext
    {
        public DeserializationCallbackContext(object obj, SerializationInfo serializationInfo)
        {
            Object = obj;
            SerializationInfo = serializationInfo;
        }

        public object Object { get; }

        public SerializationInfo SerializationInfo { get; }
    }
}
