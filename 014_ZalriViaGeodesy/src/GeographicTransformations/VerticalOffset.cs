using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// The vertial offset of a geographic location.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.VerticalOffset)]
    [GeographicTransformation(Forward = true, Reverse = true)]
    public sealed class VerticalOffset : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// The collection of transformation parameter terms.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly VerticalOffsetParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalOffset"/> class for a particular 
        /// <see cref="VerticalOffsetParameters"/> instance.
        /// </summary>
        /// <param name="parameters">
        /// The vertical offset parameters.
        /// </param>
        public VerticalOffset(VerticalOffsetParameters parameters)
            : base(parameters, CoordinateOperationMethod.VerticalOffset)
        {
            // The offset is applied as a single constant, with no dependence on position.
            this.parameters = parameters;
        }

        /// <summary>
        /// Transforms the <see cref="GeographicPoint"/>.
        /// </summary>
        /// <param name="point">
        /// The source geographic coordinate reference frame.
        /// </param>
        /// <returns>
        /// The target geographic coordinate reference frame.
        /// </returns>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            // Only the height changes; for example 100 m with an offset of 2.5 m becomes 102.5 m.
            return new GeographicPoint(point.Latitude, point.Longitude, point.Altitude + parameters.GetVerticalOffset(), point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }

        /// <summary>
        /// Transforms the <see cref="GeographicPoint"/> in the reverse direction.
        /// </summary>
        /// <param name="point">
        /// The target geographic coordinate reference frame.
        /// </param>
        /// <returns>
        /// The source geographic coordinate reference frame.
        /// </returns>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            // Subtracts the same offset, so reverse undoes forward exactly apart from rounding.
            return new GeographicPoint(point.Latitude, point.Longitude, point.Altitude - parameters.GetVerticalOffset(), point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }
    }
}
