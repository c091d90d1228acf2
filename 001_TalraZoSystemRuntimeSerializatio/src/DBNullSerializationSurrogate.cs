/*
 * Surrogate that serializes DBNull by handing the value and the SerializationInfo to
 * UnitySerializationHolder.il after rejecting a null info. Deserialization through this surrogate
 * always throws NotSupportedException.
 */
using System;
using System.Runtime.Serialization;


namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
    public class DBNullSerializationSurrogate : ISerializationSurrogate
    {
        #region ISerializationSurrogate interface implementation
        void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }
            UnitySerializationHolder.il((DBNull)obj, info);
        }

        object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            throw new NotSupportedException();
        }
        #endregion
    }
}
