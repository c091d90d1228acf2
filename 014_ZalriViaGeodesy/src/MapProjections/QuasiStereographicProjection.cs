/*
 * Projects geographic points to grid coordinates in two stages. Each point first goes through an
 * internal transverse Mercator projection on the origin's longitude. The resulting plane values,
 * divided by twice a conformal radius, are then mapped through the complex tangent. The reverse
 * applies the complex arctangent and then the transverse Mercator reverse. The constructor fixes
 * the helper projection, the radius and the meridian length m2, and every method shares these
 * read-only values. The scale factor and grid convergence come from the derivative of the complex
 * map, combined with the helper's own values.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;

    /// <summary>
    /// Represents a quasi-stereographic projection.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.QuasiStereographic)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
    public sealed class QuasiStereographicProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>
        /// Supplies the scale factor at the natural origin and the false easting and northing,
        /// which are applied only around the complex step.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly QuasiStereographicProjectionParameters parameters;
        /// <summary>
        /// Helper set to latitude 0, unit scale and zero offset, so its output is the unscaled
        /// plane about the origin meridian that the complex map then reshapes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TransverseMercatorProjection tm;
        /// <summary>
        /// Value Ellipsoid.GetConformalRadius returns for the origin latitude; every method divides
        /// or multiplies by twice it to pass between metres and the unitless complex argument.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double conformalRadius;
        /// <summary>
        /// Meridian length from the equator to the origin latitude; subtracting it from the
        /// helper's second value puts the origin latitude at real part zero, and the reverse adds
        /// it back.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double m2;

        public QuasiStereographicProjection(QuasiStereographicProjectionParameters projection, EllipsoidParameters ellipsoid)
            : base(
                parameters: projection,
                ellipsoidParameters: ellipsoid,
                method: CoordinateOperationMethod.QuasiStereographic)
        {
            this.parameters = projection;
            var ellipsoidEx = new Ellipsoid(ellipsoid);
            this.tm = new TransverseMercatorProjection(
                projection: new TransverseMercatorProjectionParameters(
                    naturalOrigin: new GeographicPoint(
                        latitude: (Angle)0.0,
                        longitude: projection.NaturalOrigin.Longitude),
                    scaleFactor: ScaleFactor.Unity,
                    offset: TopocentricPoint.Origin),
                ellipsoid: ellipsoid)
            {
                // Sets the Snyder series for the helper, used by every forward, reverse, scale and
                // convergence call made through it.
                Algorithm = TransverseMercatorProjectionAlgorithm.Snyder,
            };
            this.conformalRadius = ellipsoidEx.GetConformalRadius(projection.NaturalOrigin.Latitude);
            this.m2 = ellipsoidEx.GetMeridionalLengthFromEquator(projection.NaturalOrigin.Latitude);
        }

        /// <summary>
        /// Converts geographic coordinate of the specified point into grid coordinate.
        /// </summary>
        /// <param name="point">A geographic coordinate to be converted.</param>
        /// <returns>A grid coordinate on the projection.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> was null.</exception>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // A point whose helper values come out as (0, m2) gives w = z = 0 and tan 0 = 0, so it
            // lands exactly on the false easting and northing.
            var (x0, y0) = this.tm.ConvertForward(point);
            var w = (y0 - this.m2) / (2.0 * this.conformalRadius);
            var z = x0 / (2.0 * this.conformalRadius);
            // Near zero, tan(w + iz) ≈ w + iz, so the real part follows w and feeds the northing,
            // while the imaginary part follows z and feeds the easting.
            var tan = Complex.Tan(new Complex(w, z));
            var x1 = tan.Real * 2.0 * this.conformalRadius * this.parameters.ScaleFactorAtNaturalOrigin;
            var y1 = tan.Imaginary * 2.0 * this.conformalRadius * this.parameters.ScaleFactorAtNaturalOrigin;
            var easting = y1 + this.parameters.Offset.Easting;
            var northing = x1 + this.parameters.Offset.Northing;
            // Altitude and epoch pass through unchanged; only the horizontal position is
            // projected.
            var forward = new TopocentricPoint(
                easting: easting,
                northing: northing,
                height: point.Altitude,
                epoch: point.Epoch,
                parameters: this.SystemParameters);
            return forward;
        }

        /// <summary>
        /// Converts grid coordinate of the specified point into geographic coordinate.
        /// </summary>
        /// <param name="point">A grid coordinate to be converted.</param>
        /// <returns>A geographic coordinate.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> was null.</exception>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Undoes ConvertForward step by step in reverse order: remove the offsets, divide by
            // 2·R·k0, take the complex arctangent, restore 2·R and m2, then invert the helper.
            var x0 = point.Northing - this.parameters.Offset.Northing;
            var y0 = point.Easting - this.parameters.Offset.Easting;
            var w = x0 / (2.0 * this.conformalRadius * this.parameters.ScaleFactorAtNaturalOrigin);
            var z = y0 / (2.0 * this.conformalRadius * this.parameters.ScaleFactorAtNaturalOrigin);
            var atan = Complex.Atan(new Complex(w, z));
            var x1 = atan.Real * 2.0 * this.conformalRadius + this.m2;
            var y1 = atan.Imaginary * 2.0 * this.conformalRadius;
            // Northing and easting are swapped back here because the real part of the arctangent
            // is the meridional part.
            var inverse = this.tm.ConvertReverse(new TopocentricPoint(
                easting: y1,
                northing: x1,
                height: point.Height,
                epoch: point.Epoch,
                parameters: this.SystemParameters));
            return inverse;
        }

        public override double GetScaleFactor(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            var (x0, y0) = this.tm.ConvertForward(point);
            var w = (y0 - this.m2) / (2.0 * this.conformalRadius);
            var z = x0 / (2.0 * this.conformalRadius);
            // The derivative of k0·2R·tan(ζ/2R) is k0/cos²(ζ/2R), so its magnitude is the complex
            // step's scale, which multiplies the helper's scale by the chain rule; at the origin
            // cos 0 = 1, so k1 = k0.
            var cc = this.parameters.ScaleFactorAtNaturalOrigin / Complex.Pow(Complex.Cos(new Complex(w, z)), 2.0);
            var k1 = cc.Magnitude;
            var k2 = this.tm.GetScaleFactor(point);
            return k1 * k2;
        }

        public override double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            var (x0, y0) = this.tm.ConvertForward(point);
            // The names z and w are swapped relative to the other methods, but the values and the
            // complex argument are the same.
            var z = (y0 - this.m2) / (2.0 * this.conformalRadius);
            var w = x0 / (2.0 * this.conformalRadius);
            var cc = this.parameters.ScaleFactorAtNaturalOrigin / Complex.Pow(Complex.Cos(new Complex(z, w)), 2.0);
            // The phase of the derivative is the rotation added by the complex step; at the origin
            // that phase is 0, so the result equals the helper's convergence.
            var convergence = this.tm.GetGridConvergence(point) - cc.Phase;
            return convergence;
        }
    }
}
