/*
 * Converts between geographic latitude/longitude and projected easting/northing using the
 * two-standard-parallel Lambert conic conformal formulas, in three variants chosen by the method.
 * The constructor first checks the method against the methods the parameter set supports. It then
 * derives, once, the cone constant, a radius factor and the radius at the false origin.
 * ConvertForward, ConvertReverse and GetGridConvergence all read these cached values. The Michigan
 * variant multiplies every radius by the ellipsoid scaling factor, and the Belgian variant shifts
 * the cone angle by one fixed constant in both directions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
    [CoordinateOperationEllipsoidAttribute]
    [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true)]
    [CoordinateOperationMethodAttribute(CoordinateOperationMethod.LambertConicConformal2SP)]
    [CoordinateOperationMethodAttribute(CoordinateOperationMethod.LambertConicConformal2SPMichigan)]
    [CoordinateOperationMethodAttribute(CoordinateOperationMethod.LambertConicConformal2SPBelgium)]
    public sealed class LambertConicConformal2SPProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>
        /// Holds the radius r_F of the false origin's latitude on the cone, which both conversions
        /// add to the northing offset. It stays NaN if Method matches none of the cases in the
        /// constructor's switch.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_ApparentOriginEasting = Double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly LambertConicConformal2SPProjectionParameters m_Projection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Ellipsoid m_Ellipsoid;

        /// <summary>
        /// This is the cone constant n. Its sign follows the ratio of logarithm differences
        /// computed in the constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_MapScale;

        /// <summary>
        /// This is the factor F. Together with the semi-major axis a, it turns t^n into a radius: r
        /// = a·F·t^n.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_Kappa;
        
        public LambertConicConformal2SPProjection(LambertConicConformal2SPProjectionParameters projection, EllipsoidParameters ellipsoid, CoordinateOperationMethod method = CoordinateOperationMethod.LambertConicConformal2SP)
            : base(projection, ellipsoid, method)
        {
            // Parameters with a NaN ellipsoid scaling factor support only the plain and Belgian
            // methods, and any other parameters support only Michigan. A mismatch, such as
            // Michigan with NaN, throws ArgumentOutOfRangeException after the base constructor has
            // already run.
            var l_CorrectMethod =
                new List<CoordinateOperationMethod>(projection.SupportedMethods).Contains(method);
            if (!l_CorrectMethod)
                throw new ArgumentOutOfRangeException("method");

            m_Projection = projection;
            m_Ellipsoid = new Ellipsoid(ellipsoid);
            // Computes m = cos φ / sqrt(1 − e² sin² φ) at the first standard parallel. The next
            // line does the same for the second standard parallel.
            var l_MeridianRadiusAtNorthPole = Math.Cos(m_Projection.LatitudeOfFirstStandardParallel) / Math.Sqrt(1.0 - m_Ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(m_Projection.LatitudeOfFirstStandardParallel), 2.0));
            var l_MeridianRadiusAtSouthPole = Math.Cos(m_Projection.LatitudeOfSecondStandardParallel) / Math.Sqrt(1.0 - m_Ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(m_Projection.LatitudeOfSecondStandardParallel), 2.0));
            // Computes t = tan(π/4 − φ/2) · ((1 + e sin φ)/(1 − e sin φ))^(e/2), here at the false
            // origin's latitude and in the next two lines at each standard parallel. On a sphere
            // (e = 0) the power equals 1, so only the tangent remains.
            var l_FalseOriginMeridianOblateness = Math.Tan((System.Math.PI / 4.0) - 0.5 * m_Projection.FalseOrigin.Latitude) * Math.Pow((1.0 + m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.FalseOrigin.Latitude)) / (1.0 - m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.FalseOrigin.Latitude)), m_Ellipsoid.Eccentricity * 0.5);
            var l_AtNorthPoleMeridianOblateness = Math.Tan((System.Math.PI / 4.0) - 0.5 * m_Projection.LatitudeOfFirstStandardParallel) * Math.Pow((1.0 + m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfFirstStandardParallel)) / (1.0 - m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfFirstStandardParallel)), m_Ellipsoid.Eccentricity * 0.5);
            var l_AtSouthPointMeridianOblateness = Math.Tan((System.Math.PI / 4.0) - 0.5 * m_Projection.LatitudeOfSecondStandardParallel) * Math.Pow((1.0 + m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfSecondStandardParallel)) / (1.0 - m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfSecondStandardParallel)), m_Ellipsoid.Eccentricity * 0.5);
            // Computes n = (ln m1 − ln m2) / (ln t1 − ln t2). Equal standard parallels make both
            // differences zero, which gives NaN.
            m_MapScale = ((Math.Log(l_MeridianRadiusAtNorthPole) - Math.Log(l_MeridianRadiusAtSouthPole)) / (Math.Log(l_AtNorthPoleMeridianOblateness) - Math.Log(l_AtSouthPointMeridianOblateness)));
            // Computes F = m1 / (n · t1^n), so that a·F·t1^n reproduces a·m1/n at the first
            // parallel.
            m_Kappa = l_MeridianRadiusAtNorthPole / (m_MapScale * Math.Pow(l_AtNorthPoleMeridianOblateness, m_MapScale));

            // The Michigan case folds the scaling factor into r_F in the same way ConvertForward
            // folds it into each point's radius. This keeps the two radii equal at the false
            // origin, so they cancel there.
            switch (Method)
            {
                case CoordinateOperationMethod.LambertConicConformal2SPMichigan:
                    m_ApparentOriginEasting = m_Ellipsoid.SemiMajorAxis * m_Projection.EllipsoidScalingFactor * m_Kappa * Math.Pow(l_FalseOriginMeridianOblateness, m_MapScale);
                    break;
                case CoordinateOperationMethod.LambertConicConformal2SP:
                case CoordinateOperationMethod.LambertConicConformal2SPBelgium:
                    m_ApparentOriginEasting = m_Ellipsoid.SemiMajorAxis * m_Kappa * Math.Pow(l_FalseOriginMeridianOblateness, m_MapScale);
                    break;
            }
        }


        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // This is the same t as in the constructor, now evaluated at the point's latitude.
            var l_MeridianOblateness = Math.Tan((System.Math.PI / 4.0) - 0.5 * point.Latitude) * Math.Pow((1.0 + m_Ellipsoid.Eccentricity * Math.Sin(point.Latitude)) / (1.0 - m_Ellipsoid.Eccentricity * Math.Sin(point.Latitude)), m_Ellipsoid.Eccentricity * 0.5);
            var l_Radius = double.NaN;

            switch (Method)
            {
                case CoordinateOperationMethod.LambertConicConformal2SPMichigan:
                    l_Radius = m_Ellipsoid.SemiMajorAxis * m_Projection.EllipsoidScalingFactor * m_Kappa * Math.Pow(l_MeridianOblateness, m_MapScale);
                    break;
                case CoordinateOperationMethod.LambertConicConformal2SP:
                case CoordinateOperationMethod.LambertConicConformal2SPBelgium:
                    l_Radius = m_Ellipsoid.SemiMajorAxis * m_Kappa * Math.Pow(l_MeridianOblateness, m_MapScale);
                    break;
            }

            // Computes θ = n·(λ − λ_F). A point on the false origin's meridian gives θ = 0.
            var l_ProjectionScaledLongitude = m_MapScale * (point.Longitude - m_Projection.FalseOrigin.Longitude);

            var l_Easting = double.NaN;
            var l_Northing = double.NaN;

            switch (Method)
            {
                case CoordinateOperationMethod.LambertConicConformal2SPMichigan:
                case CoordinateOperationMethod.LambertConicConformal2SP:
                    // Worked case at the false origin: t equals the constructor's origin value, so
                    // r = r_F and θ = 0. Easting is then the offset easting plus r·sin 0, and
                    // northing is offset northing + r_F − r_F, which is the offset northing.
                    l_Easting = m_Projection.LocalOrigin.Easting + l_Radius * Math.Sin(l_ProjectionScaledLongitude);
                    l_Northing = m_Projection.LocalOrigin.Northing + m_ApparentOriginEasting - l_Radius * Math.Cos(l_ProjectionScaledLongitude);
                    break;
                case CoordinateOperationMethod.LambertConicConformal2SPBelgium:
                    // The Belgian variant subtracts the same fixed angle from θ for both easting
                    // and northing, and ConvertReverse adds that angle back.
                    l_Easting = m_Projection.LocalOrigin.Easting + l_Radius * Math.Sin(l_ProjectionScaledLongitude - 0.0001420431363598774);
                    l_Northing = m_Projection.LocalOrigin.Northing + m_ApparentOriginEasting - l_Radius * Math.Cos(l_ProjectionScaledLongitude - 0.0001420431363598774);
                    break;
            }

            // Altitude and epoch pass through unchanged, and the result carries this projection's
            // SystemParameters.
            var l_Result = new TopocentricPoint(l_Easting, l_Northing, point.Altitude, point.Epoch, SystemParameters);

            return l_Result;
        }
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // r' is the distance from the cone's apex, signed with n. For a negative n, F and
            // therefore a·F are negative too, so the ratio in the power below stays positive.
            var l_Radius = Math.Sign(m_MapScale) * Math.Sqrt(Math.Pow(point.Easting - m_Projection.LocalOrigin.Easting, 2.0) +
                    Math.Pow(m_ApparentOriginEasting - point.Northing + m_Projection.LocalOrigin.Northing, 2.0));

            var l_ProjectedMeridianOblateness = double.NaN;

            switch (Method)
            {
                case CoordinateOperationMethod.LambertConicConformal2SPMichigan:
                    // Inverts r = a·F·t^n (including the Michigan factor where it applies) to get
                    // t' = (r'/(a·F))^(1/n). At the false origin r' = r_F, which gives back the
                    // origin's t.
                    l_ProjectedMeridianOblateness = Math.Pow(l_Radius / (m_Ellipsoid.SemiMajorAxis * m_Projection.EllipsoidScalingFactor * m_Kappa), 1.0 / m_MapScale);
                    break;
                case CoordinateOperationMethod.LambertConicConformal2SP:
                case CoordinateOperationMethod.LambertConicConformal2SPBelgium:
                    l_ProjectedMeridianOblateness = Math.Pow(l_Radius / (m_Ellipsoid.SemiMajorAxis * m_Kappa), 1.0 / m_MapScale);
                    break;
            }
            
            // θ' comes from the ratio of the easting offset to the northing distance below the
            // apex. At the false origin the numerator is 0, so θ' = 0.
            var l_ProjectedLongitude = Math.Atan((point.Easting - m_Projection.LocalOrigin.Easting) /
                    (m_ApparentOriginEasting - point.Northing + m_Projection.LocalOrigin.Northing));

            // The latitude starts from the spherical estimate π/2 − 2·atan t'. The loop refines it
            // with the eccentricity term until two successive values differ by at most 1e-10
            // radians. When e = 0 the refined value equals the start value, so the loop ends after
            // one pass.
            var l_Latitude = (Math.PI / 2) - 2.0 * Math.Atan(l_ProjectedMeridianOblateness);
            var l_TryLatitude = double.NaN;

            do
            {
                l_TryLatitude = l_Latitude;
                l_Latitude = (Math.PI / 2) - 2.0 * Math.Atan(l_ProjectedMeridianOblateness * Math.Pow((1.0 - m_Ellipsoid.Eccentricity * Math.Sin(l_TryLatitude)) / (1.0 + m_Ellipsoid.Eccentricity * Math.Sin(l_TryLatitude)), m_Ellipsoid.Eccentricity * 0.5));
            } while (Math.Abs(l_Latitude - l_TryLatitude) > 0.0000000001);

            var l_Longitude = double.NaN;

            switch (Method)
            {
                case CoordinateOperationMethod.LambertConicConformal2SPMichigan:
                case CoordinateOperationMethod.LambertConicConformal2SP:
                    // Computes λ = θ'/n + λ_F. At the false origin θ' = 0, which gives back the
                    // origin's longitude.
                    l_Longitude = l_ProjectedLongitude / m_MapScale + m_Projection.FalseOrigin.Longitude;
                    break;
                case CoordinateOperationMethod.LambertConicConformal2SPBelgium:
                    l_Longitude = (l_ProjectedLongitude + 0.0001420431363598774) / m_MapScale + m_Projection.FalseOrigin.Longitude;
                    break;
            }

            // Height and epoch of the input pass through unchanged. The computed latitude and
            // longitude are cast to Angle.
            var l_Result = new GeographicPoint(
                (Angle)l_Latitude,
                (Angle)l_Longitude,
                (Length)point.Height,
                point.Epoch);

            return l_Result;
        }


        /// <summary>
        /// Gets the angle from the grid north to true north at the specified point, in
        /// radians. That angle is positive eastward.
        /// </summary>
        /// <param name="point">The point whose computation is desired.</param>
        /// <returns>The value of the angle from the grid north to true north at the specified point, in radians.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
        public override Double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // This is the same θ = n·(λ − λ_F) that ConvertForward computes. A point on the false
            // origin's meridian therefore has zero convergence, and convergence grows linearly
            // with the longitude difference at rate n.
            var l_Convergence = m_MapScale * (point.Longitude - m_Projection.FalseOrigin.Longitude);
            return l_Convergence;
        }
    }
}
