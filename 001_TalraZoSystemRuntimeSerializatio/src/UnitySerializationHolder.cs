using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace TalraZo.System.Runtime.Serialization
{
    /// <summary>
    /// Carries a single-instance value (DBNull, Missing) or a type, module or assembly in the runtime's
    /// holder layout (Data, UnityType, AssemblyName), and gives back the instance when read.
    /// </summary>
    [Serializable]
    public sealed class UnitySerializationHolder : ISerializable, IObjectReference
    {
        private const int EmptyUnity = 1;
        private const int NullUnity = 2;
        private const int MissingUnity = 3;
        private const int RuntimeTypeUnity = 4;
        private const int ModuleUnity = 5;
        private const int AssemblyUnity = 6;

        private readonly string data;
        private readonly int unityType;
        private readonly string assemblyName;

        /// <summary>
        /// Writes DBNull as a holder, so it is read back as DBNull.Value.
        /// </summary>
        internal static void il(DBNull value, SerializationInfo info)
        {
            info.SetType(typeof(UnitySerializationHolder));
            info.AddValue("Data", null, typeof(string));
            info.AddValue("UnityType", NullUnity);
            info.AddValue("AssemblyName", string.Empty);
        }

        private UnitySerializationHolder(SerializationInfo info, StreamingContext context)
        {
            data = info.GetString("Data");
            unityType = info.GetInt32("UnityType");
            assemblyName = info.GetString("AssemblyName");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            throw new NotSupportedException();
        }

        public object GetRealObject(StreamingContext context)
        {
            switch (unityType)
            {
                case EmptyUnity:
                    return typeof(object).Assembly.GetType("System.Empty").GetField("Value", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                case NullUnity:
                    return DBNull.Value;
                case MissingUnity:
                    return Missing.Value;
                case RuntimeTypeUnity:
                    return Assembly.Load(assemblyName).GetType(data, true, false);
                case ModuleUnity:
                    return Assembly.Load(assemblyName).GetModule(data);
                case AssemblyUnity:
                    return Assembly.Load(assemblyName);
                default:
                    throw new SerializationException("Unknown holder type " + unityType + ".");
            }
        }
    }
}
