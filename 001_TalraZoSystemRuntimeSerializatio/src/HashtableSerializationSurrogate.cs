/*
 * Surrogate for Hashtable that writes the keys and values as two parallel object arrays, plus a
 * Version of 0 and the length of the private buckets array. SetObjectData returns the object
 * untouched, and the entries are added back in OnDeserialization.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.Serialization;


//
// HashtableSerializationSurrogate
// Re-create the hash table once the object has been fully deserialized.
namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
    public class HashtableSerializationSurrogate : IDeserializationCallback, ISerializationSurrogate
    {
        #region Static fields
        // The .NET Framework names the field "buckets", Mono "_buckets".
        private static FieldInfo bucketsField = typeof(Hashtable).GetField("buckets", BindingFlags.NonPublic | BindingFlags.Instance)
            ?? typeof(Hashtable).GetField("_buckets", BindingFlags.NonPublic | BindingFlags.Instance);
        #endregion

        #region ISerializationSurrogate interface implementation
        void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            Hashtable ht = (Hashtable)obj;

            object[] keys = new object[ht.Count];
            object[] values = new object[ht.Count];
            // Keys and Values enumerate in the same order, so index i of both arrays forms one
            // entry.
            ht.Keys.CopyTo(keys, 0);
            ht.Values.CopyTo(values, 0);

            info.AddValue("Version", 0, typeof(int));
            info.AddValue("Keys", keys, typeof(object[]));
            info.AddValue("Values", values, typeof(object[]));
            // Throws if this runtime has neither private field.
            info.AddValue("HashSize", (bucketsField.GetValue(obj) as Array).Length);
        }

        object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            // No-op
            return obj;
        }
        #endregion

        #region IDeserializationCallback interface implementation
        /// <summary>
        /// Re-adds each stored pair using the table's current comparer, and a duplicate key makes
        /// Add throw. HashSize and Version are not read.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            DeserializationCallbackContext context = (DeserializationCallbackContext)sender;
            Hashtable ht = (Hashtable)context.Object;

            object[] keys = (object[])context.SerializationInfo.GetValue("Keys", typeof(object[]));
            object[] values = (object[])context.SerializationInfo.GetValue("Values", typeof(object[]));

            for (int i = 0; i < keys.Length; i++)
            {
                ht.Add(keys[i], values[i]);
            }
        }
        #endregion
    }
}
