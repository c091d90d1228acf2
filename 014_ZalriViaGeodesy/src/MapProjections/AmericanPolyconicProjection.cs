using System;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the American polyconic projection.
    /// </summary>
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.AmericanPolyconic)]
    [MapProjection(MapProjectionSurface.Other, MapProjectionProperty.Other, Forward = true, Reverse = true)]
    public sealed class AmericanPolyconicProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>
        /// The parameters of the projection to be used for the coordinate conversion.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly AmericanPolyconicProjectionParameters mProjection;

        /// <summary>
        /// The <see cref="ZalriVia.Geodesy.Ellipsoid"/> of the projection to be used for the coordinate conversion.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Ellipsoid mEllipsoid;

        /// <summary>
        /// The meridional length from the equator to the natural origin of the American polyconic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mMeridionalLengthOfFalseOrigin;

        /// <summary>
        /// The first order constant K₁ of the inverse transformation of the American polyconic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mK1;

        /// <summary>
        /// The second order constant K₂ of the inverse transformation of the American polyconic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mK2;

        /// <summary>
        /// The third order constant K₃ of the inverse transformation of the American polyconic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mK3;

        /// <summary>
        /// The fourth order constant K₄ of the inverse transformation of the American polyconic projection.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mK4;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmericanPolyconicProjection"/> class.
        /// </summary>
        /// <param name="projection">The parameters of the projection to be used for the coordinate conversion.</param>
        /// <param name="ellipsoid">The <see cref="EllipsoidParameters"/> of the ellipsoid.</param>
        public AmericanPolyconicProjection(AmericanPolyconicProjectionParameters projection, EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, CoordinateOperationMethod.AmericanPolyconic)
        {
            mProjection = projection;
            mEllipsoid = new Ellipsoid(ellipsoid);

            // The meridional arc to the origin latitude is computed once; every northing is
            // measured relative to it.
            mMeridionalLengthOfFalseOrigin = mEllipsoid.GetMeridionalLengthFromEquator(mProjection.NaturalOrigin.Latitude);

            double E = mEllipsoid.Eccentricity;

            // The a-coefficients are truncated series in e up to the sixth power. K1 to K4 repack
            // them so that the loop can evaluate the arc derivative as a polynomial in cos 2φ.
            double a0 = 1 - (1.0 / 4.0) * Math.Pow(E, 2) - (3.0 / 64.0) * Math.Pow(E, 4) - (5.0 / 256.0) * Math.Pow(E, 6);
            double a2 = -2 * ((3.0 / 8.0) * Math.Pow(E, 2) - (3.0 / 32.0) * Math.Pow(E, 4) - (45.0 / 1024.0) * Math.Pow(E, 6));
            double a4 = 4 * ((15.0 / 256.0) * Math.Pow(E, 4) + (45.0 / 1024.0) * Math.Pow(E, 6));
            double a6 = -210.0 / 3072.0 * Math.Pow(E, 6);

            mK1 = a0 - a4;
            mK2 = a2 - 3 * a6;
            mK3 = 2 * a4;
            mK4 = 4 * a6;
        }

        #region Public Methods

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> coordinates to <see cref="TopocentricPoint"/> coordinates using a specified map projection.
        /// </summary>
        /// <param name="point">The <see cref="GeographicPoint"/> coordinates to be converted into a <see cref="TopocentricPoint"/> coordinates using a specified map projection.</param>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <c>null</c>.</exception>
        /// <returns>The <see cref="TopocentricPoint"/> that represents the converted <paramref name="point"/> using a specified map projection.</returns>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            // On the equator, cot φ is infinite, so the general formula cannot be used. The
            // parallel is a straight line whose easting is the arc a·Δλ. The check is an exact
            // zero, so latitudes very close to zero still take the general branch.
            if (point.Latitude == 0)
            {
                double easting = mProjection.Offset.Easting + mEllipsoid.SemiMajorAxis * (point.Longitude - mProjection.NaturalOrigin.Longitude);
                double northing = mProjection.Offset.Northing - mMeridionalLengthOfFalseOrigin;

                return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
            }
            else
            {
                // E is the polyconic angle Δλ·sin φ. It is a local name and is separate from the
                // eccentricity used in the constructor.
                double E = (point.Longitude - mProjection.NaturalOrigin.Longitude) * Math.Sin(point.Latitude);
                double Ν = mEllipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
                double Mi = mEllipsoid.GetMeridionalLengthFromEquator(point.Latitude);

                double easting = mProjection.Offset.Easting + Ν * MathFunctions.Cot(point.Latitude) * Math.Sin(E);
                // The 1 − cos E term bends each parallel upward away from the central meridian.
                double northing = mProjection.Offset.Northing + Mi - mMeridionalLengthOfFalseOrigin + Ν * MathFunctions.Cot(point.Latitude) * (1 - Math.Cos(E));

                return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
            }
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

            // A northing equal to the negative of the origin arc marks the equator. The tolerance
            // is in the same units as the semi-major axis.
            if (Math.Abs(mMeridionalLengthOfFalseOrigin + (point.Northing - mProjection.Offset.Northing)) < 0.0000000005) // Threshold latitude
            {
                // On the equator the forward step was linear in longitude, so it inverts directly.
                double longitude = mProjection.NaturalOrigin.Longitude + (point.Easting - mProjection.Offset.Easting) / mEllipsoid.SemiMajorAxis;

                return new GeographicPoint(0, longitude, point.Height, point.Epoch);
            }
            else
            {
                // This starts from the arc-scaled northing. The squared term adds the scaled
                // easting, as the series requires.
                double firstApproximation = (mMeridionalLengthOfFalseOrigin + (point.Northing - mProjection.Offset.Northing)) / mEllipsoid.SemiMajorAxis;
                double firstApproximationSquared = Math.Pow(firstApproximation, 2) + Math.Pow(point.Easting - mProjection.Offset.Easting, 2) / Math.Pow(mEllipsoid.SemiMajorAxis, 2);

                double latitude = firstApproximation;

                // This is a Newton iteration on latitude. It stops when the change is below 1e-7
                // radians, or returns NaN coordinates after 10 steps without convergence.
                for (int i = 0; i < 10; i++)
                {
                    double tmp = Math.Sqrt(1 - mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(latitude), 2)) * Math.Tan(latitude);
                    double meridionalLength = mEllipsoid.GetMeridionalLengthFromEquator(latitude);

                    double cos2Latitude = Math.Cos(2 * latitude);
                    double l1 = mK1 + cos2Latitude * (mK2 + cos2Latitude * (mK3 + cos2Latitude * mK4));

                    double l2 = meridionalLength / mEllipsoid.SemiMajorAxis;

                    // The denominator includes 2/sin 2φ, which blows up near the equator or a pole
                    // and can send the step to NaN or infinity.
                    double latitudeNew = latitude - (firstApproximation * (tmp * l2 + 1) - l2 - 0.5 * (l2 * l2 + firstApproximationSquared) * tmp) / (mEllipsoid.EccentricitySquared * Math.Sin(2 * latitude) * (l2 * l2 + firstApproximationSquared - 2 * firstApproximation * l2) / (4 * tmp) + ((firstApproximation - l2) * (tmp * l1 - 2 / Math.Sin(2 * latitude)) - l1));

                    if (Math.Abs(latitudeNew - latitude) < 0.0000001)
                    {
                        // Convergence has been reached. Exit loop.
                        latitude = latitudeNew;
                        break;
                    }

                    if (i == 9)
                    {
                        // Reached a maximum number of 10 iterations. Return NaN values for lat/lon.
                        return new GeographicPoint(double.NaN, double.NaN, point.Height, point.Epoch);
                    }

                    latitude = latitudeNew;
                }

                double computedTmp = Math.Sqrt(1 - mEllipsoid.EccentricitySquared * Math.Pow(Math.Sin(latitude), 2)) * Math.Tan(latitude);
                // Asin fails with NaN when the scaled easting times tmp exceeds 1. The division by
                // sin φ reverses the Δλ·sin φ scaling.
                double longitude = mProjection.NaturalOrigin.Longitude + Math.Asin((point.Easting - mProjection.Offset.Easting) * computedTmp / mEllipsoid.SemiMajorAxis) / Math.Sin(latitude);

                return new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            }
        }
        #endregion
    }
}
