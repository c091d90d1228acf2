using System;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Represents the coordinate transformation between two geographic (2 or 3-dimensional) coordinate reference systems
    /// with a null change in horizontal datum and a simple  or minor change in vertical offset.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethodAttribute(CoordinateOperationMethod.Geographic2DOffsets)]
    [CoordinateOperationMethodAttribute(CoordinateOperationMethod.Geographic3DOffsets)]
    public sealed class GeographicOffsets : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeographicOffsetsParameters _parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicOffsets"/> class with the specified parameters.
        /// </summary>
        /// <param name="parameters">The <see cref="GeographicOffsetsParameters"/> transformation parameters.</param>
        /// <param name="method">A method of geographic conversion.</param>
        public GeographicOffsets(GeographicOffsetsParameters parameters, CoordinateOperationMethod method) : base(parameters, method)
        {
            // Only the two offset methods are accepted; any other method throws before the
            // parameters are stored.
            if (method != CoordinateOperationMethod.Geographic2DOffsets && 
                method != CoordinateOperationMethod.Geographic3DOffsets)
                throw new ArgumentOutOfRangeException(Resources.ArgumentUsesWrong);

            this._parameters = parameters;
        }

        /// <summary>
        /// Applies a forward transformation of the specified point using a current transform.
        /// </summary>
        /// <param name="point">A <see cref="GeographicPoint"/> that contains point ordinates.</param>
        /// <returns>A <see cref="GeographicPoint"/> that presents the forward transformation of the point.</returns>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            // A null point is rejected before any ordinate is read.
            if (point == null)
                throw new ArgumentNullException(Resources.ArgumentIsNull);
            GeographicPoint targetPoint;
            switch (Method)
            {
                // The 2D method shifts only latitude and longitude and copies the height
                // unchanged, so a point at 120 m stays at 120 m.
                case CoordinateOperationMethod.Geographic2DOffsets:
                    // Epoch, axis order and depth flag are carried across so the result keeps the
                    // input's layout.
                    targetPoint = new GeographicPoint(point.Latitude + _parameters.Offsets.Latitude, point.Longitude + _parameters.Offsets.Longitude, point.Altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                    break;

                // Any other method here is the 3D case, since the constructor allows only these
                // two; it shifts height as well.
                default:
                    targetPoint = point + _parameters.Offsets;
                    break;
            }
            return targetPoint;
        }

        /// <summary>
        /// Applies a reverse transformation of the specified point using a current transform.
        /// </summary>
        /// <param name="point">A <see cref="GeographicPoint"/> that contains point ordinates.</param>
        /// <returns>A <see cref="GeographicPoint"/> that presents the reverse transformation of the point.</returns>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(Resources.ArgumentIsNull);
            GeographicPoint targetPoint;
            switch (Method)
            {
                // The reverse 2D method undoes only the horizontal shift and leaves height as
                // given.
                case CoordinateOperationMethod.Geographic2DOffsets:
                    targetPoint = new GeographicPoint(point.Latitude - _parameters.Offsets.Latitude, point.Longitude - _parameters.Offsets.Longitude, point.Altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                    break;

                // The 3D reverse subtracts all three offsets, the exact opposite of the forward
                // addition.
                default:
                    targetPoint = point - _parameters.Offsets;
                    break;
            }
            return targetPoint;
        }
    }
}
