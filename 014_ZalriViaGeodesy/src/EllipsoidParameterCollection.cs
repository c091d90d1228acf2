using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents a collection of ellipsoid parameters.
    /// </summary>
    public sealed class EllipsoidParameterCollection : ICollection<EllipsoidParameterEntry>
    {
        /// <summary>
        /// Backing list for the collection. Add re-creates it when it is null, so Count falls back
        /// to zero instead of throwing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IList<EllipsoidParameterEntry> parameters = new List<EllipsoidParameterEntry>();

        /// <summary>
        /// Internal so that only this library can build a collection. Callers receive one already
        /// filled, through EllipsoidParameters.Parameters.
        /// </summary>
        internal EllipsoidParameterCollection()
        {
            // hide me
        }

        #region ICollection<EllipsoidParameterEntry> Members

        /// <summary>
        /// Gets the number of ellipsoid parameters in this collection.
        /// </summary>
        public int Count => parameters?.Count ?? 0;

        /// <summary>
        /// Gets a value indicating whether this collection is read-only; otherwise <see langword="false"/>. This method always returns <see langword="true"/>.
        /// </summary>
        public bool IsReadOnly => true;

        /// <summary>
        /// Gets the ellipsoid parameter in this collection at the specified zero-based index.
        /// </summary>
        /// <param name="index">The index of the ellipsoid parameter to return.</param>
        /// <returns>The ellipsoid parameter in this collection at the specified zero-based index.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="index"/> is either negative or not within the bounds of this collection.</exception>
        public EllipsoidParameterEntry this[int index] => parameters[index];

        /// <summary>
        /// Adds an ellipsoid parameter to this collection.
        /// </summary>
        /// <param name="item">The object to add to this <see cref="EllipsoidParameterCollection"/>.</param>
        public void Add(EllipsoidParameterEntry item)
        {
            // Add stays public because the collection initializer in
            // EllipsoidParameters.Parameters needs it. IsReadOnly reports true regardless, and
            // Clear and Remove throw.
            if (parameters == null)
            {
                parameters = new List<EllipsoidParameterEntry>();
            }

            // No duplicate check is made, so adding the same entry twice stores it twice and
            // raises Count by two.
            parameters.Add(item);
        }

        /// <summary>
        /// Removes all ellipsoid parameters from this collection. This method always throws a <see cref="NotSupportedException"/> exception.
        /// </summary>
        /// <exception cref="NotSupportedException">This collection is read-only.</exception>
        public void Clear()
        {
            // This collection is effectively read-only.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Determines whether this collection contains the specified ellipsoid parameter.
        /// </summary>
        /// <param name="item">The object to find in this collection. The value can be <see langword="null"/>.</param>
        /// <returns><see langword="true"/> if this collection contains the specified ellipsoid parameter; otherwise <see langword="false"/>.</returns>
        public bool Contains(EllipsoidParameterEntry item) => parameters.Any(item.Equals);

        /// <summary>
        /// Copies the elements of this collection to an array, starting at a particular array index.
        /// </summary>
        /// <param name="array">The destination array. This array must be at least the size of <see cref="Count"/> plus <paramref name="arrayIndex"/>.</param>
        /// <param name="arrayIndex">The index of the first element in the destination array where the copying begins.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="arrayIndex"/> is less than zero.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="array"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The <see cref="Count"/> of this collection is greater than the number of elements that the destination <paramref name="array"/> can contain.
        /// </exception>
        public void CopyTo(EllipsoidParameterEntry[] array, int arrayIndex) => parameters.CopyTo(array, arrayIndex);

        /// <summary>
        /// Removes the first occurrence of a specified ellipsoid parameter from this collection. This method always throws a <see cref="NotSupportedException"/>
        /// exception.
        /// </summary>
        /// <param name="item">The object to remove from this collection.</param>
        /// <returns><see langword="true"/> if the specified ellipsoid parameters was removed from this collection; otherwise <see langword="false"/>.</returns>
        /// <exception cref="NotSupportedException">This collection is read-only.</exception>
        public bool Remove(EllipsoidParameterEntry item)
        {
            // This collection is effectively read-only.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Implemented explicitly, so a foreach over this class goes through the interface and gets
        /// the list's enumerator. Order is the order in which entries were added.
        /// </summary>
        IEnumerator<EllipsoidParameterEntry> IEnumerable<EllipsoidParameterEntry>.GetEnumerator() => parameters.GetEnumerator();

        /// <summary>
        /// Non-generic enumeration returns the same underlying enumerator, so both enumeration
        /// paths see the same sequence.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator() => parameters.GetEnumerator();

        #endregion
    }
}
