using System;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the Albers Equal Area conic projection.
    /// </summary>
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.AlbersEqualArea)]
    [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.EqualArea, Forward = true, Reverse = true)]
    public sealed class AlbersEqualAreaProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AlbersEqualAreaProjection"/> class.
        /// </summary>
        /// <param name="projection">The parameters of the projection to be used for the coordinate conversion.</param>
        /// <param name="ellipsoid">The <see cref="EllipsoidParameters"/> of the ellipsoid.</param>
        public AlbersEqualAreaProjection(AlbersEqualAreaProjectionParameters projection, EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, CoordinateOperationMethod.AlbersEqualArea)
        {
            // The parameters are a readonly struct, so this field holds its own copy and later
            // changes by the caller cannot alter the constants derived below.
            this.mProjection = projection;
            this.mEllipsoid = new Ellipsoid(ellipsoid);

            // M1 and M2 are cos φ / √(1 − e² sin² φ) at each standard parallel; they are the
            // ratios the cone must preserve where it touches the ellipsoid.
            double M1 = Math.Cos(this.mProjection.LatitudeOfFirstStandardParallel) / Math.Sqrt(1 - this.mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(this.mProjection.LatitudeOfFirstStandardParallel), 2));
            double M2 = Math.Cos(this.mProjection.LatitudeOfSecondStandardParallel) / Math.Sqrt(1 - this.mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(this.mProjection.LatitudeOfSecondStandardParallel), 2));

            // q0, q1 and q2 are the same authalic expression evaluated at the origin latitude and
            // at both parallels. The 1/(2e) factor makes this divide by zero for a sphere with
            // zero eccentricity.
            double q0 = (1 - this.mEllipsoid.EccentricitySquared) * (Math.Sin(this.mProjection.FalseOrigin.Latitude) / (1 - this.mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(this.mProjection.FalseOrigin.Latitude), 2)) - 1 / (2 * this.mEllipsoid.Eccentricity) * Math.Log((1 - this.mEllipsoid.Eccentricity * Math.Sin(this.mProjection.FalseOrigin.Latitude)) / (1 + this.mEllipsoid.Eccentricity * Math.Sin(this.mProjection.FalseOrigin.Latitude))));
            double q1 = (1 - this.mEllipsoid.EccentricitySquared) * (Math.Sin(this.mProjection.LatitudeOfFirstStandardParallel) / (1 - this.mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(this.mProjection.LatitudeOfFirstStandardParallel), 2)) - 1 / (2 * this.mEllipsoid.Eccentricity) * Math.Log((1 - this.mEllipsoid.Eccentricity * Math.Sin(this.mProjection.LatitudeOfFirstStandardParallel)) / (1 + this.mEllipsoid.Eccentricity * Math.Sin(this.mProjection.LatitudeOfFirstStandardParallel))));
            double q2 = (1 - this.mEllipsoid.EccentricitySquared) * (Math.Sin(this.mProjection.LatitudeOfSecondStandardParallel) / (1 - this.mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(this.mProjection.LatitudeOfSecondStandardParallel), 2)) - 1 / (2 * this.mEllipsoid.Eccentricity) * Math.Log((1 - this.mEllipsoid.Eccentricity * Math.Sin(this.mProjection.LatitudeOfSecondStandardParallel)) / (1 + this.mEllipsoid.Eccentricity * Math.Sin(this.mProjection.LatitudeOfSecondStandardParallel))));

            // When the two standard parallels are equal, q2 − q1 is zero and n becomes NaN or
            // infinite, and every later constant inherits that value.
            this.mN = (Math.Pow(M1, 2) - Math.Pow(M2, 2)) / (q2 - q1);
            // C keeps the first standard parallel on the cone, so rho computed there matches the
            // true scale.
            this.mC = Math.Pow(M1, 2) + this.mN * q1;
            // Rho0 is the cone radius at the origin latitude; it shifts the northing so that the
            // origin lands on Offset.Northing.
            this.mRho0 = this.mEllipsoid.SemiMajorAxis * Math.Sqrt(this.mC - this.mN * q0) / this.mN;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> coordinates to <see cref="TopocentricPoint"/> coordinates using a specified map projection.
        /// </summary>
        /// <param name="point">The <see cref="GeographicPoint"/> coordinates to be converted into a <see cref="TopocentricPoint"/> coordinates using a specified map projection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <c>null</c>.</exception>
        /// <returns>The <see cref="TopocentricPoint"/> that represents the converted <paramref name="point"/> using a specified map projection.</returns>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            // Null is rejected before any coordinate is read, so no partial arithmetic runs.
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // This is the same q expression used in the constructor, but evaluated at the point's
            // latitude. It must stay identical so that rho at the origin equals mRho0.
            double q = (1 - this.mEllipsoid.EccentricitySquared) * (Math.Sin(point.Latitude) / (1 - this.mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(point.Latitude), 2)) - 1 / (2 * this.mEllipsoid.Eccentricity) * Math.Log((1 - this.mEllipsoid.Eccentricity * Math.Sin(point.Latitude)) / (1 + this.mEllipsoid.Eccentricity * Math.Sin(point.Latitude))));
            double rho = this.mEllipsoid.SemiMajorAxis * Math.Sqrt(this.mC - this.mN * q) / this.mN;
            // Theta is the longitude difference scaled by n, the cone constant; it is not
            // normalised, so longitudes are used exactly as supplied.
            double theta = this.mN * (point.Longitude - this.mProjection.FalseOrigin.Longitude);
            double E = this.mProjection.Offset.Easting + rho * Math.Sin(theta);
            // The northing subtracts from rho0, so points nearer the cone apex (larger rho
            // decreases) move north of the origin.
            double N = this.mProjection.Offset.Northing + this.mRho0 - rho * Math.Cos(theta);

            // Altitude and epoch pass through unchanged; only the horizontal position is
            // projected.
            return new TopocentricPoint(E, N, point.Altitude, point.Epoch, SystemParameters);
        }

        /// <summary>
        /// Converts the specified <see cref="TopocentricPoint"/> coordinates to <see cref="GeographicPoint"/> coordinates using a specified map projection.
        /// </summary>
        /// <param name="point">The <see cref="TopocentricPoint"/> coordinates to be converted into a <see cref="GeographicPoint"/> coordinates using a specified map projection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <c>null</c>.</exception>
        /// <returns>The <see cref="GeographicPoint"/> that represents the converted <paramref name="point"/> using a specified map projection.</returns>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Rho is recovered as the distance from the cone apex after removing the false easting
            // and northing.
            double rho = Math.Sqrt(Math.Pow(point.Easting - this.mProjection.Offset.Easting, 2) + Math.Pow(this.mRho0 - (point.Northing - this.mProjection.Offset.Northing), 2));
            // Atan, not Atan2, gives theta in (−π/2, π/2) and does not use the sign of n; with a
            // negative n the quadrant may not match the forward step. A zero denominator yields
            // ±π/2 through the infinite quotient.
            double theta = Math.Atan((point.Easting - this.mProjection.Offset.Easting) / (this.mRho0 - (point.Northing - this.mProjection.Offset.Northing)));

            // This inverts rho = a·√(C − n q)/n for q.
            double q = (this.mC - Math.Pow(rho, 2) * Math.Pow(this.mN, 2) / Math.Pow(this.mEllipsoid.SemiMajorAxis, 2)) / this.mN;
            // The divisor is q at the pole, so the ratio is sin β for the authalic latitude β.
            // Rounding can push the ratio slightly past ±1, and Asin then returns NaN.
            double beta = Math.Asin(q / (1 - ((1 - this.mEllipsoid.EccentricitySquared) / (2 * this.mEllipsoid.Eccentricity)) * Math.Log((1 - this.mEllipsoid.Eccentricity) / (1 + this.mEllipsoid.Eccentricity))));
            double latitude = this.mEllipsoid.GetLatitudeFromAuthalicLatitude(beta);
            // Dividing by n undoes the scaling applied to theta in the forward step.
            double longitude = this.mProjection.FalseOrigin.Longitude + (theta / this.mN);

            return new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// The parameters of the projection to be used for the coordinate conversion.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly AlbersEqualAreaProjectionParameters mProjection;

        /// <summary>
        /// The <see cref="ZalriVia.Geodesy.Ellipsoid"/> of the projection to be used for the coordinate conversion.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Ellipsoid mEllipsoid;

        /// <summary>
        /// The constant n of the Albers Equal Area conic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mN;

        /// <summary>
        /// The constant c of the Albers Equal Area conic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mC;

        /// <summary>
        /// The constant ρ₀ of the Albers Equal Area conic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mRho0;

        #endregion
    }
}
