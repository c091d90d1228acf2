/*
 * Surrogate for Dictionary<TKey, TValue> that writes the entries as a KeyValuePair array, together
 * with the comparer and two values read from private fields. The dictionary is rebuilt later in
 * OnDeserialization, not in SetObjectData. The static constructor runs once per closed generic
 * type. It registers EqualityComparer<> and KeyValuePair<,> with FormatterServices and adds a
 * handler that sets the event result for generic types derived from a closed EqualityComparer.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;


namespace TalraZo.System.Runtime.Serialization.Surrogates.Binary
{
    public class DictionarySerializationSurrogate<TKey, TValue> : IDeserializationCallback, ISerializationSurrogate
    {
        static DictionarySerializationSurrogate()
        {
            FormatterServices.RegisterSerializableTypes(new Type[] { typeof(EqualityComparer<>), typeof(KeyValuePair<,>) });
            FormatterServices.ResolveTypeIsSerializable += new ResolveTypeIsSerializableEventHandler(DictionarySerializationSurrogate<TKey, TValue>.OnResolveTypeIsSerializable);
        }

        /// <summary>
        /// Sets Result to true only for generic types whose base-class chain contains a closed
        /// EqualityComparer&lt;T&gt;. For any other type, Result is left as it was.
        /// </summary>
        private static void OnResolveTypeIsSerializable(object sender, ResolveTypeIsSerializableEventArgs e)
        {
            if (e.Type.IsGenericType)
            {
                for (Type t = e.Type.BaseType; t != null; t = t.BaseType)
                {
                    if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(EqualityComparer<>))
                    {
                        e.Result = true;
                        break;
                    }
                }
            }
        }

        #region ISerializationSurrogate interface implementation
        void ISerializationSurrogate.GetObjectData(object obj, SerializationInfo info, StreamingContext context)
        {
            Dictionary<TKey, TValue> dictionary = (Dictionary<TKey, TValue>)obj;
            Type baseType = typeof(Dictionary<,>);
            Type type = baseType.MakeGenericType(new Type[] { typeof(TKey), typeof(TValue) });
            // Reads private fields by name (the .NET Framework's, else Mono's with an underscore).
            // GetValue on a null FieldInfo throws if a runtime names these fields otherwise.
            FieldInfo versionField = type.GetField("version", BindingFlags.NonPublic | BindingFlags.Instance) ?? type.GetField("_version", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo bucketsField = type.GetField("buckets", BindingFlags.NonPublic | BindingFlags.Instance) ?? type.GetField("_buckets", BindingFlags.NonPublic | BindingFlags.Instance);

            info.AddValue("Version", (int)versionField.GetValue(obj));

            int[] buckets = (int[])bucketsField.GetValue(obj);
            // A dictionary whose buckets array is still null is written with a HashSize of 0.
            info.AddValue("HashSize", (buckets == null) ? 0 : buckets.Length);

            info.AddValue("Comparer", dictionary.Comparer);

            // Entries are copied in enumeration order. This array is all OnDeserialization uses to
            // refill the dictionary.
            KeyValuePair<TKey, TValue>[] array = new KeyValuePair<TKey, TValue>[dictionary.Count];
            int index = 0;
            Dictionary<TKey, TValue>.Enumerator enumerator = dictionary.GetEnumerator();
            while (enumerator.MoveNext())
            {
                array[index++] = enumerator.Current;
            }
            info.AddValue("KeyValuePairs", array);
        }
        /// <summary>
        /// Returns the object unchanged; OnDeserialization fills in its contents later.
        /// </summary>
        object ISerializationSurrogate.SetObjectData(object obj, SerializationInfo info, StreamingContext context, ISurrogateSelector selector)
        {
            // No-op
            return obj;
        }
        #endregion

        #region IDeserializationCallback interface implementation
        /// <summary>
        /// Writes the comparer into the private field before any Add, because Add hashes and
        /// compares keys with it. Keys that collide under the restored comparer make Add throw.
        /// Version and HashSize are not read back.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            DeserializationCallbackContext context = (DeserializationCallbackContext)sender;
            Dictionary<TKey, TValue> dictionary = (Dictionary<TKey, TValue>)context.Object;
            Type type = typeof(Dictionary<,>);
            Type dictionaryType = type.MakeGenericType(new Type[] { typeof(TKey), typeof(TValue) });
            FieldInfo field = dictionaryType.GetField("comparer", BindingFlags.NonPublic | BindingFlags.Instance) ?? dictionaryType.GetField("_comparer", BindingFlags.NonPublic | BindingFlags.Instance);
            field.SetValue(context.Object, (IEqualityComparer<TKey>)context.SerializationInfo.GetValue("Comparer", typeof(IEqualityComparer<TKey>)));
            KeyValuePair<TKey, TValue>[] collection = (KeyValuePair<TKey, TValue>[])context.SerializationInfo.GetValue("KeyValuePairs", typeof(KeyValuePair<TKey, TValue>[]));
            for (int i = 0; i < collection.Length; i++)
            {
                dictionary.Add(collection[i].Key, collection[i].Value);
            }
        }
        #endregion
    }
}
