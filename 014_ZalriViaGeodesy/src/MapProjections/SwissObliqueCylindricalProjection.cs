/*
 * Converts between ellipsoidal latitude and longitude and a conformal oblique cylindrical grid in
 * three stages. The ellipsoid is mapped to a sphere, the sphere is rotated so the projection
 * centre sits on the new equator, and the rotated sphere is drawn with a Mercator formula. The
 * constructor computes the sphere constants once into read-only fields shared by both directions.
 * The reverse undoes the Mercator and rotation in closed form, then finds the ellipsoidal latitude
 * by a Newton iteration capped at 30 steps.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Represents Swiss Oblique Cylindrical projection.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.SwissObliqueCylindrical)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
    public sealed class SwissObliqueCylindricalProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>
        /// 0.0001 arc second in radians; the reverse iteration stops once a latitude correction is
        /// no larger than this.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double epsilon = Angle.ToRadian(0.0001, AngleUnit.ArcSecond);   // solve accuracy.
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SwissObliqueCylindricalProjectionParameters parameters;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid ellipsoid;
        /// <summary>
        /// k is 1/(1 − e²) and h is e/2; both recur in the isometric-latitude terms of both
        /// directions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double k;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double h;
        /// <summary>
        /// c is k0·√(1 − e²)/(1 − e² sin² φ0); multiplied by the semi-major axis it becomes the
        /// scaled sphere radius used for easting and northing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double c;
        /// <summary>
        /// r and d are the sine and cosine of the centre's sphere latitude, used for the rotation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double r;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double d;
        /// <summary>
        /// f multiplies longitude differences and is the exponent that links ellipsoidal and sphere
        /// isometric latitudes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double f;
        /// <summary>
        /// l is the constant offset between the two isometric latitudes, set so the centre latitude
        /// maps exactly to its sphere latitude t.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double l;

        public SwissObliqueCylindricalProjection(SwissObliqueCylindricalProjectionParameters projection, EllipsoidParameters ellipsoid)
            : base(
                parameters: projection,
                ellipsoidParameters: ellipsoid,
                method: CoordinateOperationMethod.SwissObliqueCylindrical)
        {
            this.parameters = projection;
            this.ellipsoid = new Ellipsoid(ellipsoid);
            var ec = 1.0 - this.ellipsoid.EccentricitySquared;
            this.k = 1.0 / ec;
            this.h = 0.5 * this.ellipsoid.Eccentricity;
            var cos = Math.Cos(projection.ProjectionCenter.Latitude);
            cos *= cos;
            // After the line above, cos holds cos² φ0, so this is √(1 + e² cos⁴ φ0 / (1 − e²)).
            var g = Math.Sqrt(1.0 + this.ellipsoid.EccentricitySquared * cos * cos * this.k);
            this.f = g;
            var x = Math.Sin(projection.ProjectionCenter.Latitude);
            var s = x / g;
            this.r = s;
            // t is the centre's sphere latitude, from sin t = sin φ0 / f.
            var t = Math.Asin(s);
            this.d = Math.Cos(t);
            var e = x * this.ellipsoid.Eccentricity;
            this.l = Math.Log(Math.Tan(Math.PI / 4.0 + 0.5 * t)) - g * (Math.Log(Math.Tan(Math.PI / 4.0 + 0.5 * projection.ProjectionCenter.Latitude)) - this.h * Math.Log((1.0 + e) / (1.0 - e)));
            this.c = (double)projection.ScaleFactorOnInitialLine * Math.Sqrt(ec) / (1.0 - e * e);
        }

        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if(point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            var z1 = this.ellipsoid.Eccentricity * Math.Sin(point.Latitude);
            // w1 is the point's sphere latitude: the ellipsoidal isometric latitude times f plus
            // l, turned back into a latitude.
            var w1 = 2.0 * Math.Atan(Math.Exp(this.f * (Math.Log(Math.Tan(Math.PI / 4.0 + 0.5 * point.Latitude)) - this.h * Math.Log((1.0 + z1) / (1.0 - z1))) + this.l)) - Math.PI / 2.0;
            var z2 = this.f * (point.Longitude - this.parameters.ProjectionCenter.Longitude);
            var z3 = Math.Cos(w1);
            // z4 and z5 are latitude and longitude on the rotated sphere; at the centre, w1 = t
            // and z2 = 0, so z4 = asin(cos t sin t − sin t cos t) = 0 and z5 = 0, giving the false
            // easting and northing since ln tan(π/4) = 0.
            var z4 = Math.Asin(this.d * Math.Sin(w1) - this.r * z3 * Math.Cos(z2));
            var z5 = Math.Asin(z3 * Math.Sin(z2) / Math.Cos(z4));
            var easting = this.ellipsoid.SemiMajorAxis * this.c * z5 + this.parameters.OffsetAtProjectionCenter.Easting;
            var northing = this.ellipsoid.SemiMajorAxis * this.c * Math.Log(Math.Tan(Math.PI / 4.0 + 0.5 * z4)) + this.parameters.OffsetAtProjectionCenter.Northing;
            var projected = new TopocentricPoint(
                easting: easting,
                northing: northing,
                height: point.Altitude,
                epoch: point.Epoch,
                parameters: this.SystemParameters);
            return projected;
        }

        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if(point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            var x5 = (point.Easting - this.parameters.OffsetAtProjectionCenter.Easting) / this.ellipsoid.SemiMajorAxis;
            var x4 = (point.Northing - this.parameters.OffsetAtProjectionCenter.Northing) / this.ellipsoid.SemiMajorAxis;
            // Local l is the rotated-sphere latitude from inverting the Mercator northing; it is
            // unrelated to the field this.l.
            var l = 2.0 * (Math.Atan(Math.Exp(x4 / this.c)) - Math.PI / 4.0);
            var x1 = x5 / this.c;
            var z3 = Math.Cos(l);
            // Rotates back to the unrotated sphere, with the sign of the r term opposite to the
            // forward step.
            var latitude = Math.Asin(this.d * Math.Sin(l) + this.r * z3 * Math.Cos(x1));
            var x3 = Math.Asin(z3 * Math.Sin(x1) / Math.Cos(latitude));
            // Local e is not the eccentricity but the constant that makes the Newton function zero
            // at the wanted latitude; the sphere latitude is the first guess.
            var e = (this.l - Math.Log(Math.Tan(Math.PI / 4.0 + 0.5 * latitude))) / this.f;

            var i = 0;
            GeographicPoint inverted;
            while (true)
            {
                // The check runs before each step, so at most 30 corrections are tried; if none
                // meets epsilon, latitude and longitude come back as NaN with height and epoch
                // kept.
                if (i++ == 30)
                {
                    inverted = new GeographicPoint(
                        latitude: double.NaN,
                        longitude: double.NaN,
                        altitude: point.Height,
                        epoch: point.Epoch);
                    return inverted;
                }
                var z1 = this.ellipsoid.Eccentricity * Math.Sin(latitude);
                // Newton step: the isometric-latitude mismatch divided by its derivative, (1 −
                // e²)/((1 − e² sin² φ) cos φ), which is where the factors and k come from.
                var z2 = (e + Math.Log(Math.Tan(Math.PI / 4.0 + 0.5 * latitude)) - this.h * Math.Log((1.0 + z1) / (1.0 - z1))) * (1.0 - z1 * z1) * Math.Cos(latitude) * this.k;
                latitude -= z2;
                // Written as a negated greater-than so that a NaN correction also ends the loop
                // instead of running to the cap.
                if (!(Math.Abs(z2) > this.epsilon))
                {
                    break;
                }
            }
            // Dividing by f undoes the longitude scaling of the forward step.
            var longitude = x3 / this.f + this.parameters.ProjectionCenter.Longitude;
            inverted = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            return inverted;
        }
    }
}
