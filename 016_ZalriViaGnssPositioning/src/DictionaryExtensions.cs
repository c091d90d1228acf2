using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Provides extension methods for System.Collections.Generic.Dictionary.
    /// </summary>
    internal static class DictionaryExtensions
    {
        /// <summary>
        /// Gets the <see cref="TKey"/> for specified <see cref="TValue"/> from specified dictionary.
        /// </summary>
        /// <typeparam name="TKey">The type of the <see cref="Dictionary{TKey, TValue}"/> keys.</typeparam>
        /// <typeparam name="TValue">The type of the <see cref="Dictionary{TKey, TValue}"/> values.</typeparam>
        /// <param name="dictionary">The dictionary.</param>
        /// <param name="value">The value.</param>
        /// <returns>
        /// The corresponding <see cref="TKey"/> value.
        /// </returns>
        public static TKey GetByValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TValue value)
        {
            // Linear scan that returns the first match. With duplicate values the result depends
            // on the dictionary's enumeration order.
            foreach (KeyValuePair<TKey, TValue> kvp in dictionary)
            {
                // Throws if a stored value is null.
                if (kvp.Value.Equals(value))
                {
                    return kvp.Key;
                }
            }

            // When no value matches, default(TKey) is returned, which cannot be told apart from a
            // real key equal to the default.
            return default(TKey);
        }

        /// <summary>
        /// Returns a copy of the dictionary whose entries are added in the order of their values,
        /// so enumerating it lists them sorted by value.
        /// </summary>
        public static IDictionary<TKey, TValue> SortByValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary)
        {
            var entries = new List<KeyValuePair<TKey, TValue>>(dictionary);
            entries.Sort((a, b) => Comparer<TValue>.Default.Compare(a.Value, b.Value));
            var result = new Dictionary<TKey, TValue>();
            foreach (var entry in entries)
            {
                result.Add(entry.Key, entry.Value);
            }

            return result;
        }
    }
}
