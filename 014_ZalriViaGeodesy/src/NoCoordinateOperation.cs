using System;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents neutral coordinate operation. Does not apply any transformation.
    /// </summary>
    /// <typeparam name="T">Type of instance of the point to convert from and to.</typeparam>
    public sealed class NoCoordinateOperation<T> : CoordinateOperationBase, ICoordinateOperation<T, T> where T : IPoint
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NoCoordinateOperation{T}"/> class.
        /// </summary>
        public NoCoordinateOperation() : base(new NoCoordinateOperationParameters(), CoordinateOperationMethod.Unknown)
        {
        }

        /// <summary>
        /// Converts the specified point using defined coordinate operation.
        /// </summary>
        /// <param name="point">The point to convert.</param>
        /// <returns>Converted point.</returns>
        public T ConvertForward(T point)
        {
            // The same point is returned unchanged in both directions.
            return point;
        }

        /// <summary>
        /// Converts the specified point using inverted coordinate operation.
        /// </summary>
        /// <param name="point">The point to convert.</param>
        /// <returns>Converted point.</returns>
        public T ConvertReverse(T point)
        {
            return point;
        }
    }
}
