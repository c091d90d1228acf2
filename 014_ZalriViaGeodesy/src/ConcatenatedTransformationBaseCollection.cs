using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// The base class that represents the concatenated transformation collection.
    /// </summary>
    /// <typeparam name="TExternal">The type of the external coordinate.</typeparam>
    /// <typeparam name="TInternal">The type of the internal coordinate.</typeparam>
    /// <seealso cref="T:ZalriVia.Geodesy.CoordinateOperationBase" />
    /// <seealso cref="T:System.IDisposable" />
    public abstract class ConcatenatedTransformationBaseCollection<TExternal, TInternal> : CoordinateOperationBase, ICoordinateOperation<TExternal, TExternal>, IList<ICoordinateOperation<TInternal, TInternal>>
        where TExternal : IPoint where TInternal : IPoint
    {
        /// <summary>
        /// The value indicates whether the instance is disposed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool mDisposed;

        /// <summary>
        /// Performs forward coordinate conversion.
        /// </summary>
        /// <param name="point">The point used for calculation.</param>
        /// <returns>The result of calculation.</returns>
        public abstract TExternal ConvertForward(TExternal point);

        /// <summary>
        /// Performs reverse coordinate conversion.
        /// </summary>
        /// <param name="point">The point used for calculation.</param>
        /// <returns>The result of calculation.</returns>
        public abstract TExternal ConvertReverse(TExternal point);

        /// <summary>
        /// The collection of coordinate transformations.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly IList<ICoordinateOperation<TInternal, TInternal>> mOperations = new List<ICoordinateOperation<TInternal, TInternal>>();
        
        /// <summary>
        /// An internal object allowing to synchronize operations when interacting with <see cref="P:ZalriVia.Geodesy.ConcatenatedTransformationBaseCollection`2.Operations" />.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly object mConversionLock = new object();

        /// <summary>
        /// Initializes a new instance of the <see cref="T:ZalriVia.Geodesy.ConcatenatedTransformationBaseCollection`2" /> class.
        /// </summary>
        /// <param name="parameters">The <see cref="T:ZalriVia.Geodesy.NoCoordinateOperationParameters" />
        /// that represents a container for parameters of coordinate operation.</param>
        /// <param name="method">The <see cref="T:ZalriVia.Geodesy.CoordinateOperationMethod" />
        /// that represents the coordinate operation method.</param>
        protected ConcatenatedTransformationBaseCollection(
            NoCoordinateOperationParameters parameters,
            CoordinateOperationMethod method)
            : base(parameters, method)
        {
        }

        /// <summary>
        /// Gets the collection of coordinate transformations.
        /// </summary>
        protected IList<ICoordinateOperation<TInternal, TInternal>> Operations => mOperations;

        /// <summary>
        /// Gets the object used to synchronize access to the collection of 
        /// coordinate transformations.
        /// </summary>
        protected object ConversionLock => mConversionLock;

        /// <summary>
        /// Gets the number of coordinate transformations contained in the collection.
        /// </summary>
        public int Count
        {
            get
            {
                // Every member takes the same lock as the conversions, so the chain cannot change
                // while a point is being converted.
                lock (ConversionLock) return Operations.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the collection is read-only.
        /// </summary>
        public bool IsReadOnly => false;

        /// <summary>
        /// Gets or sets the coordinate transformation at a specified index.
        /// </summary>
        /// <param name="index">The index of the element in the collection.</param>
        /// <returns>The <see cref="T:ZalriVia.Geodesy.ICoordinateOperation`2" />
        /// that represents the coordinate transformation in the collection.</returns>
        public ICoordinateOperation<TInternal, TInternal> this[int index]
        {
            get
            {
                lock (ConversionLock) return Operations[index];
            }
            set
            {
                lock (ConversionLock) Operations[index] = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current transformation is reversible, i.e. that support of back transformation.
        /// </summary>
        /// <returns><see langword="true"/> if the transformation is reversible, in other case, <see langword="false"/>.</returns>
        public override bool GetIsReversible()
        {
            // The chain is reversible only if every step is reversible. An empty chain counts as
            // reversible, because All returns true on an empty sequence.
            lock (ConversionLock)
                return Operations.All(a => a.GetIsReversible());
        }

        /// <summary>
        /// Adds the specified coordinate transformation to the collection.
        /// </summary>
        /// <param name="item">The value to add.</param>
        public void Add(ICoordinateOperation<TInternal, TInternal> item)
        {
            // Null and duplicate items are accepted as they are. ToString passes over null
            // entries, and Dispose skips entries that are not disposable.
            lock (ConversionLock) Operations.Add(item);
        }

        /// <summary>
        /// Clears the collection.
        /// </summary>
        public void Clear()
        {
            lock (ConversionLock) Operations.Clear();
        }

        /// <summary>
        /// Determines whether the collection contains the specified coordinate transformation.
        /// </summary>
        /// <param name="item">The item to locate in the collection.</param>
        /// <returns><see langword="true" /> if the item is found in the collection,  otherwise, <see langword="false" />.</returns>
        public bool Contains(ICoordinateOperation<TInternal, TInternal> item)
        {
            lock (ConversionLock) return Operations.Contains(item);
        }
        
        /// <summary>
        /// Releases the unmanaged resources and disposes of the managed resources
        /// used by the <see cref="T:ZalriVia.Geodesy.CoordinateOperationBase" />.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed after the dispose pass, so the chain is not disposed a
            // second time by the garbage collector.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Copies the collection to the specified array, starting at the specified index.
        /// </summary>
        public void CopyTo(ICoordinateOperation<TInternal, TInternal>[] array, int arrayIndex)
        {
            lock (ConversionLock) Operations.CopyTo(array, arrayIndex);
        }

        /// <summary>
        /// Returns an enumerator that iterates through the <see cref="T:ZalriVia.Geodesy.ConcatenatedTransformationBaseCollection`2" />.
        /// </summary>
        /// <returns>The <see cref="T:System.Collections.Generic.IEnumerator`1" />
        /// that represents the enumerator for the <see cref="T:ZalriVia.Geodesy.ConcatenatedTransformationBaseCollection`2" />.</returns>
        IEnumerator<ICoordinateOperation<TInternal, TInternal>> IEnumerable<ICoordinateOperation<TInternal, TInternal>>.GetEnumerator()
        {
            // The lock is held only while the enumerator is created, not while it is used.
            // Changing the chain during enumeration makes the List enumerator throw.
            lock (ConversionLock) return Operations.GetEnumerator();
        }
        
        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (ConversionLock) return Operations.GetEnumerator();
        }

        /// <summary>
        /// Determines the index of a specific coordinate transformation in the collection.
        /// </summary>
        /// <param name="item">The item to locate in the collection.</param>
        /// <returns>The index of <paramref name="item" /> if it was found in the collection;  otherwise, -1.</returns>
        public int IndexOf(ICoordinateOperation<TInternal, TInternal> item)
        {
            lock (ConversionLock) return Operations.IndexOf(item);
        }

        /// <summary>
        /// Inserts the coordinate transformation at a specified index.
        /// </summary>
        /// <param name="index">The index at which to insert item.</param>
        /// <param name="item">The element to insert.</param>
        public void Insert(int index, ICoordinateOperation<TInternal, TInternal> item)
        {
            lock (ConversionLock) Operations.Insert(index, item);
        }

        /// <summary>
        /// Removes the specified coordinate transformation from the collection.
        /// </summary>
        /// <param name="item">The item to remove from the collection.</param>
        /// <returns><see langword="true" /> if item was successfully removed from the collection;  otherwise, <see langword="false" />.</returns>
        public bool Remove(ICoordinateOperation<TInternal, TInternal> item)
        {
            lock (ConversionLock) return Operations.Remove(item);
        }
        
        /// <summary>
        /// Removes the coordinate transformation at a specified index.
        /// </summary>
        /// <param name="index">The zero-based index of the coordinate transformation to remove.</param>
        public void RemoveAt(int index)
        {
            lock (ConversionLock) Operations.RemoveAt(index);
        }

        /// <summary>
        /// Returns a string that represents the current transformation collection.
        /// </summary>
        /// <returns>A string that represents the current transformation.</returns>
        public override string ToString()
        {
            string str = string.Empty;
            lock (ConversionLock)
            {
                foreach (ICoordinateOperation<TInternal, TInternal> operation in Operations)
                {
                    // A separator is added only between entries, so a chain with one entry gets
                    // none and an empty chain gives an empty string.
                    if (str.Length > 0) str += d.gk(-88285597);
                    str += operation?.ToString();
                }
            }

            return str;
        }

        /// <summary>
        /// Gets the <see cref="T:System.Collections.IEnumerator"/> that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.</returns>
        protected IEnumerator GetEnumerator() => ((IEnumerable)this).GetEnumerator();

        /// <summary>
        /// Releases the unmanaged resources and optionally releases the managed resources
        /// used by the <see cref="T:ZalriVia.Geodesy.ConcatenatedTransformationBaseCollection`2" />.
        /// </summary>
        /// <param name="disposing">The value indicating whether both managed and unmanaged resources must be disposed or
        /// only unmanaged resources must be disposed.</param>
        protected virtual void Dispose(bool disposing)
        {
            // A repeated call does nothing. The flag is set only after every contained disposable
            // step has been disposed under the lock.
            if (mDisposed) return;
            lock (ConversionLock)
            {
                if (Operations != null)
                {
                    // The chain disposes the steps it holds, so a step shared with other code must
                    // not be used after this chain is disposed.
                    foreach (ICoordinateOperation<TInternal, TInternal> operation in Operations)
                        if (operation is System.IDisposable disposable) disposable.Dispose();
                }
            }

            mDisposed = true;
        }
    }
}
