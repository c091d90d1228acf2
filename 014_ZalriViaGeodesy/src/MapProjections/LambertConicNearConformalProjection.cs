/*
 * Converts geographic latitude and longitude to easting and northing on a Lambert conic
 * near-conformal projection, and back, using a meridian-arc series in the ellipsoid's third
 * flattening. The constructor evaluates every series and origin constant once from the parameters
 * and ellipsoid. Both conversion methods then only read readonly state and can run in any order.
 * Forward measures the arc from the origin parallel, adds a cubic correction, and turns the
 * longitude difference into a cone angle. Reverse rebuilds radius and angle from the grid offsets,
 * then refines latitude with one Newton step on the cubic and one on the arc series.
 */
using System;
using System.Diagnostics;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Registered as a conical projection for the LambertConicNearConformal method on an ellipsoid,
    /// in both directions; its property is given as Other rather than conformal or equal-area.
    /// </summary>
    [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Other, Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.LambertConicNearConformal)]
    [CoordinateOperationEllipsoid()]
    public sealed class LambertConicNearConformalProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        #region Member Declarations

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LambertConicNearConformalProjectionParameters parameters;
        /// <summary>
        /// 1/(6ρ0ν0), built from the two radii of curvature at the origin latitude; scales the
        /// cubic term that turns arc length into the near-conformal offset.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient1;
        /// <summary>
        /// coefficient2 to coefficient6 are polynomials in the third flattening, multiplied by the
        /// semi-major axis; they weight the latitude, sin 2φ, sin 4φ, sin 6φ and sin 8φ terms of
        /// the arc series.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient3;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient4;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient5;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient6;
        /// <summary>
        /// k0·ν0/tan φ0, the distance from the cone's apex to the origin on the grid; both
        /// directions measure radii against it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient8;
        /// <summary>
        /// The arc series evaluated at the origin latitude; it is subtracted so that arc distances
        /// count from the origin parallel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double coefficient7;

        #endregion

        #region Member Constructors

        public LambertConicNearConformalProjection(LambertConicNearConformalProjectionParameters projection, EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, CoordinateOperationMethod.LambertConicNearConformal)
        {
            this.parameters = projection;

            Ellipsoid e = new Ellipsoid(ellipsoid);
            // n is the third flattening; each series term below is a polynomial in it, up to the
            // fifth power.
            double n = e.ThirdFlattening;

            this.coefficient1 = 1.0 / (6.0 * e.GetRadiusOfCurvatureInTheMeridian(this.parameters.NaturalOrigin.Latitude) * e.GetRadiusOfCurvatureInThePrimeVertical(this.parameters.NaturalOrigin.Latitude));
            this.coefficient2 = Angle.ToRadian(e.SemiMajorAxis * (1.0 - n + 1.25 * (Math.Pow(n, 2) - Math.Pow(n, 3)) + 1.265625 * (Math.Pow(n, 4) - Math.Pow(n, 5))), AngleUnit.Degree);
            this.coefficient3 = 1.5 * e.SemiMajorAxis * (n - Math.Pow(n, 2) + 0.875 * (Math.Pow(n, 3) - Math.Pow(n, 4)) + 0.859375 * Math.Pow(n, 5));
            this.coefficient4 = 0.9375 * e.SemiMajorAxis * (Math.Pow(n, 2) - Math.Pow(n, 3) + 0.75 * (Math.Pow(n, 4) - Math.Pow(n, 5)));
            this.coefficient5 = 35.0 * e.SemiMajorAxis * (Math.Pow(n, 3) - Math.Pow(n, 4) + 0.6875 * Math.Pow(n, 5)) / 48.0;
            this.coefficient6 = 315.0 * e.SemiMajorAxis * (Math.Pow(n, 4) - Math.Pow(n, 5)) / 512.0;

            // At an equatorial origin tan φ0 is zero and this value becomes infinite, so the
            // method needs a nonzero origin latitude.
            this.coefficient8 = this.parameters.ScaleFactor * e.GetRadiusOfCurvatureInThePrimeVertical(this.parameters.NaturalOrigin.Latitude) / Math.Tan(this.parameters.NaturalOrigin.Latitude);
            // coefficient2 to coefficient6 must already be set here, because the origin arc reuses
            // them.
            this.coefficient7 = this.coefficient2 * Angle.FromRadian(this.parameters.NaturalOrigin.Latitude, AngleUnit.Degree)
                - this.coefficient3 * Math.Sin(2.0 * this.parameters.NaturalOrigin.Latitude)
                + this.coefficient4 * Math.Sin(4.0 * this.parameters.NaturalOrigin.Latitude)
                - this.coefficient5 * Math.Sin(6.0 * this.parameters.NaturalOrigin.Latitude)
                + this.coefficient6 * Math.Sin(8.0 * this.parameters.NaturalOrigin.Latitude);
        }

        #endregion

        #region ICoordinateOperation<GeographicPoint,TopocentricPoint> Member Overrides

        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            double term1, m_fwd, n_fwd, beta_fwd, yNear, xNear;

            // Same five-term arc series as coefficient7, evaluated at the point's latitude.
            m_fwd = this.coefficient2 * Angle.FromRadian(point.Latitude, AngleUnit.Degree)
                - this.coefficient3 * Math.Sin(2 * point.Latitude)
                + this.coefficient4 * Math.Sin(4 * point.Latitude)
                - this.coefficient5 * Math.Sin(6 * point.Latitude)
                + this.coefficient6 * Math.Sin(8 * point.Latitude);

            // Arc distance from the origin parallel. At the origin latitude m_fwd equals
            // coefficient7, so n_fwd, xNear and term1 all become zero.
            n_fwd = m_fwd - this.coefficient7;
            xNear = this.parameters.ScaleFactor * (n_fwd + this.coefficient1 * Math.Pow(n_fwd, 3));
            // Radius from the apex for this latitude; it is coefficient8 at the origin parallel
            // and shrinks as xNear grows.
            yNear = this.coefficient8 - xNear;
            // Cone angle: the longitude difference scaled by sin φ0, the cone constant.
            beta_fwd = (point.Longitude - this.parameters.NaturalOrigin.Longitude) * Math.Sin(this.parameters.NaturalOrigin.Latitude);
            term1 = yNear * Math.Sin(beta_fwd);

            var e = this.parameters.FalseOrigin.Easting + term1;
            // r0 − r·cos β equals xNear + r·sin β·tan(β/2), since 1 − cos β = sin β·tan(β/2). At
            // the origin longitude β is 0, so northing is false northing plus xNear.
            var n = this.parameters.FalseOrigin.Northing + xNear + term1 * Math.Tan(0.5 * beta_fwd);

            // Altitude and epoch pass through unchanged, and the grid point is tagged with this
            // projection's SystemParameters.
            var result = new TopocentricPoint(e, n, point.Altitude, point.Epoch, this.SystemParameters);

            return result;
        }

        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            double xNear, term1, m_inv, n_prev, n_inv, beta_inv, latitude, longitude;

            // β comes from the easting offset and from the northing offset measured from the apex;
            // at the false origin both offsets are zero, giving β = 0.
            beta_inv = Math.Atan((point.Easting - this.parameters.FalseOrigin.Easting) / (this.coefficient8 - (point.Northing - this.parameters.FalseOrigin.Northing)));
            // Radius from the apex, signed by the origin latitude's hemisphere, so a southern
            // origin gives a negative radius. At the false origin with a northern origin this
            // equals coefficient8, so xNear below is 0.
            term1 = Math.Sign(this.parameters.NaturalOrigin.Latitude) * Math.Sqrt(Math.Pow((point.Easting - this.parameters.FalseOrigin.Easting), 2) + Math.Pow(this.coefficient8 - (point.Northing - this.parameters.FalseOrigin.Northing), 2));
            xNear = this.coefficient8 - term1;
            // One Newton–Raphson step solving xNear = k0·(N + coefficient1·N³) for N, starting
            // from N = xNear. The numerator is that equation's residual and the denominator its
            // derivative; with xNear = 0 the residual is 0, so N stays 0.
            n_prev = xNear - (xNear - this.parameters.ScaleFactor * xNear - this.parameters.ScaleFactor * this.coefficient1 * Math.Pow(xNear, 3)) / (-this.parameters.ScaleFactor - 3 * this.parameters.ScaleFactor * this.coefficient1 * Math.Pow(xNear, 2));
            n_inv = n_prev;

            // First latitude guess: the origin latitude plus the arc distance divided by the
            // leading series coefficient, converted with Angle.ToRadian.
            latitude = this.parameters.NaturalOrigin.Latitude + Angle.ToRadian(n_inv / this.coefficient2, AngleUnit.Degree);

            m_inv = this.coefficient2 * Angle.FromRadian(latitude, AngleUnit.Degree)
                - this.coefficient3 * Math.Sin(2 * latitude)
                + this.coefficient4 * Math.Sin(4 * latitude)
                - this.coefficient5 * Math.Sin(6 * latitude)
                + this.coefficient6 * Math.Sin(8 * latitude);

            // Term-by-term derivative of the arc series with respect to latitude, used by the
            // Newton step below.
            double term4 = Angle.FromRadian(this.coefficient2, AngleUnit.Degree)
                - 2 * this.coefficient3 * Math.Cos(2 * latitude)
                + 4 * this.coefficient4 * Math.Cos(4 * latitude)
                - 6 * this.coefficient5 * Math.Cos(6 * latitude)
                + 8 * this.coefficient6 * Math.Cos(8 * latitude);

            // One Newton step toward the target arc n_inv + coefficient7. At the false origin the
            // target equals m_inv, so latitude stays at the origin latitude.
            latitude += (n_inv + this.coefficient7 - m_inv) / term4;

            // Divides by sin φ0 to undo the forward cone angle, so β = 0 returns the origin
            // longitude.
            longitude = this.parameters.NaturalOrigin.Longitude + (beta_inv / Math.Sin(this.parameters.NaturalOrigin.Latitude));

            var result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);

            return result;
        }

        #endregion
    }
}
