using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Wraps a private List so the entries can be swapped in place through ReplaceAll. Duplicates
    /// and null items are accepted, and Contains and Remove use the items' own equality.
    /// </summary>
    public sealed class SkyPlotInformationCollection : System.Collections.Generic.ICollection<SkyPlotInformation>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly System.Collections.Generic.List<SkyPlotInformation> collection = new System.Collections.Generic.List<SkyPlotInformation>();

        /// <summary>
        /// Initializes a new instance of SkyPlotInformationCollection.
        /// </summary>
        public SkyPlotInformationCollection() { }

        /// <summary>
        /// Count of sky plot collection.
        /// </summary>
        public int Count => collection?.Count ?? 0;
        /// <summary>
        /// Specifies whether this object is read-only.
        /// </summary>
        public bool IsReadOnly => false;
        /// <summary>
        /// Adds an item to the System.Collections.Generic.ICollection`1.
        /// </summary>
        public void Add(SkyPlotInformation item)
        {
            // No check is made for duplicates or null, so the same entry can appear more than
            // once.
            collection.Add(item);
        }
        /// <summary>
        /// Replaces all items in the collection.
        /// </summary>
        /// <param name="collection">Collection with sky plot information.</param>
        public void ReplaceAll(System.Collections.Generic.IEnumerable<SkyPlotInformation> collection)
        {
            // Clearing first means the list holds only the new items afterwards. If the argument
            // is this same collection, the source is already empty when AddRange reads it, so the
            // result is empty.
            this.collection.Clear();
            // AddRange throws ArgumentNullException on a null argument, and that happens after the
            // clear, so a null argument leaves the collection empty.
            this.collection.AddRange(collection);
        }
        /// <summary>
        /// Removes all items from the System.Collections.Generic.ICollection`1.
        /// </summary>
        public void Clear()
        {
            collection.Clear();
        }

        /// <summary>
        /// Determines whether the System.Collections.Generic.ICollection`1 contains a specific value.
        /// </summary>
        /// <param name="item">The object to locate in the System.Collections.Generic.ICollection`1.</param>
        /// <returns>true if item is found in the System.Collections.Generic.ICollection`1; otherwise, false.</returns>
        public bool Contains(SkyPlotInformation item) => collection.Contains(item);
        /// <summary>
        /// Copy to an array.
        /// </summary>
        public void CopyTo(SkyPlotInformation[] array, int arrayIndex) => collection.CopyTo(array, arrayIndex);
        /// <summary>
        /// The explicit cast is valid because List&lt;T&gt;.Enumerator implements
        /// IEnumerator&lt;T&gt;; the struct enumerator is boxed, and it throws if the list changes
        /// during enumeration.
        /// </summary>
        System.Collections.Generic.IEnumerator<SkyPlotInformation> System.Collections.Generic.IEnumerable<SkyPlotInformation>.GetEnumerator() => collection.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => collection.GetEnumerator();
        /// <summary>
        /// Removes the first occurrence of a specific object from the System.Collections.Generic.ICollection`1.
        /// </summary>
        /// <param name="item">The object to remove from the System.Collections.Generic.ICollection`1.</param>
        /// <returns>true if item was successfully removed from the System.Collections.Generic.ICollection`1; otherwise, false. This method also returns false if item is not found in the original System.Collections.Generic.ICollection`1.</returns>
        public bool Remove(SkyPlotInformation item) => collection.Remove(item);
    }
}
