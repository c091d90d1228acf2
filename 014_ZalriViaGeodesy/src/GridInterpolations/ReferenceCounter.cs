using System.Collections.Generic;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Counts the references to the interpolators of a grid, by grid point.
    /// </summary>
    internal sealed class ReferenceCounter<T> : Dictionary<T, int>
    {
        internal ReferenceCounter(int capacity, GridInterpolationMethod method) : base(capacity)
        {
            Method = method;
        }

        internal GridInterpolationMethod Method { get; }
    }
}
