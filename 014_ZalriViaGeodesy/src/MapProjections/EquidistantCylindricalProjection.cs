using System;
using db = System.Diagnostics.DebuggerBrowsableAttribute;
using de = System.Diagnostics.DebuggerBrowsableState;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Provides the Equidistant Cylindrical map projection, in its ellipsoidal and spherical forms.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.EquidistantCylindrical)]
    [CoordinateOperationMethod(CoordinateOperationMethod.EquidistantCylindricalSpherical)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Equidistant, Forward = true, Reverse = true)]
    public sealed class EquidistantCylindricalProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        [db(de.Never)]
        private readonly EquidistantCylindricalProjectionParameters parameters;
        [db(de.Never)]
        private readonly Ellipsoid ellipsoid;
        [db(de.Never)]
        private readonly Double primeVerticalRadius;
        [db(de.Never)]
        private readonly Double rectifyingRadius;
        [db(de.Never)]
        private readonly Double sphereRadius;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquidistantCylindricalProjection"/> class to the
        /// specified projection parameters and ellipsoid.
        /// </summary>
        /// <param name="projection">An <see cref="EquidistantCylindricalProjectionParameters"/> structure used for initializing the underlying projection.</param>
        /// <param name="ellipsoid">An <see cref="EllipsoidParameters"/> structure used for initializing the underlying ellipsoid.</param>
        /// <param name="method">The <see cref="CoordinateOperationMethod"/> to use, either the ellipsoidal or the spherical form.</param>
        public EquidistantCylindricalProjection(EquidistantCylindricalProjectionParameters projection, EllipsoidParameters ellipsoid,
            CoordinateOperationMethod method) : base(projection, ellipsoid, method)
        {
            // Only the two equidistant cylindrical methods are accepted; any other method fails
            // here, after the base constructor has already run.
            switch (method)
            {
                case CoordinateOperationMethod.EquidistantCylindrical:
                case CoordinateOperationMethod.EquidistantCylindricalSpherical:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }

            this.parameters = projection;
            // The ellipsoid is built once, and all radii are derived from it and cached for every
            // conversion.
            this.ellipsoid = new Ellipsoid(ellipsoid);

            // Prime vertical radius at the origin latitude, which scales the easting in the
            // ellipsoidal form.
            this.primeVerticalRadius = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(this.parameters.LatitudeOfNaturalOrigin);

            // Even powers of eccentricity up to the fourteenth, used in the series for the
            // rectifying radius.
            Double e2 = this.ellipsoid.EccentricitySquared;
            Double e4 = Math.Pow(this.ellipsoid.Eccentricity, 4);
            Double e6 = Math.Pow(this.ellipsoid.Eccentricity, 6);
            Double e8 = Math.Pow(this.ellipsoid.Eccentricity, 8);
            Double e10 = Math.Pow(this.ellipsoid.Eccentricity, 10);
            Double e12 = Math.Pow(this.ellipsoid.Eccentricity, 12);
            Double e14 = Math.Pow(this.ellipsoid.Eccentricity, 14);

            // Series for the rectifying radius A(1 - e²/4 - 3e⁴/64 - ...). With e = 0 it reduces
            // to the semi-major axis, and the reverse conversion divides northing by it.
            this.rectifyingRadius = this.ellipsoid.SemiMajorAxis * (1d - e2 / 4 - (3d * e4) / 64d - (5d * e6) / 256d - (175d * e8) / 16_384d -
                            (441d * e10) / 65_536d - (4_851d * e12) / 1_048_576d - (14_157d * e14) / 4_194_304d);

            // A sphere, where flattening is zero, uses the semi-major axis directly; otherwise the
            // conformal radius at the origin latitude stands in for the spherical radius.
            this.sphereRadius = this.ellipsoid.Flattening == 0 ? this.ellipsoid.SemiMajorAxis : this.ellipsoid.GetConformalRadius(this.parameters.LatitudeOfNaturalOrigin);
        }

        /// <summary>
        /// Performs the transformation of the source <see cref="GeographicPoint"/> coordinates onto the target <see cref="TopocentricPoint"/>
        /// using the <see cref="EquidistantCylindricalProjection"/> provided.
        /// </summary>
        /// <param name="point">The source <see cref="GeographicPoint"/>, represented by its height with the Ellipsoid model provided to the constructor.</param>
        /// <returns>A <see cref="TopocentricPoint"/> that represents the projected <paramref name="point"/> using the <see cref="EquidistantCylindricalProjection"/> provided.</returns>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            switch (this.Method)
            {
                case CoordinateOperationMethod.EquidistantCylindrical:
                    {
                        // The longitude difference is used in the same angular unit as the point,
                        // assumed to be radians by Math.Cos. It is not wrapped, so a difference
                        // across the antimeridian gives a large easting.
                        Double easting = this.parameters.Offset.Easting + this.primeVerticalRadius * Math.Cos(this.parameters.LatitudeOfNaturalOrigin) *
                            (point.Longitude - this.parameters.LongitudeOfNaturalOrigin);

                        // The northing is the meridian arc length from the equator, so the origin
                        // latitude affects only the easting scale and never the northing zero.
                        Double northing = this.parameters.Offset.Northing + this.ellipsoid.GetMeridionalLengthFromEquator(point.Latitude);

                        return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
                    }

                case CoordinateOperationMethod.EquidistantCylindricalSpherical:
                    {
                        // Spherical form: the easting is R·Δλ·cos φ0, for example R = 6371000, Δλ
                        // = 0.01 and φ0 = 0 give 63710 m.
                        Double easting = this.parameters.Offset.Easting + this.sphereRadius * (point.Longitude - parameters.LongitudeOfNaturalOrigin) *
                            Math.Cos(this.parameters.LatitudeOfNaturalOrigin);

                        Double northing = this.parameters.Offset.Northing + this.sphereRadius * point.Latitude;

                        return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
                    }

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Performs the reverse transformation of the source <see cref="TopocentricPoint"/> coordinates 
        /// onto the target <see cref="GeographicPoint"/> using the <see cref="EquidistantCylindricalProjection"/> provided.
        /// </summary>
        /// <param name="point">The source <see cref="TopocentricPoint"/>, projected using the <see cref="EquidistantCylindricalProjection"/> provided.</param>
        /// <returns>A <see cref="GeographicPoint"/> that represents the geographic rendition of the <paramref name="point"/>,
        /// expressed with the Ellipsoid model provided to the constructor.</returns>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            switch (this.Method)
            {
                case CoordinateOperationMethod.EquidistantCylindrical:
                    {
                        // Removing the false offsets first is what makes the reverse an exact
                        // inverse of the forward additions.
                        Double deltaEasting = point.Easting - this.parameters.Offset.Easting;
                        Double deltaNorthing = point.Northing - this.parameters.Offset.Northing;
                        // The northing is turned into a rectifying latitude with the rectifying
                        // radius, and the series inversion then recovers the geodetic latitude.
                        Double rectifiedLatitude = deltaNorthing / this.rectifyingRadius;
                        Double latitude = this.ellipsoid.GetLatitudeFromRectifyingLatitude(rectifiedLatitude);
                        // An origin latitude of ±90° makes the cosine zero, and the longitude then
                        // becomes infinite or NaN.
                        Double longitude = this.parameters.LongitudeOfNaturalOrigin + deltaEasting /
                            (this.primeVerticalRadius * Math.Cos(this.parameters.LatitudeOfNaturalOrigin));

                        return new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
                    }

                case CoordinateOperationMethod.EquidistantCylindricalSpherical:
                    {
                        // Spherical inverse: the latitude is the northing over R, which mirrors
                        // the forward R·φ.
                        Double latitude = (point.Northing - this.parameters.Offset.Northing) / this.sphereRadius;
                        Double longitude = this.parameters.LongitudeOfNaturalOrigin + (point.Easting - this.parameters.Offset.Easting) /
                            (this.sphereRadius * Math.Cos(this.parameters.LatitudeOfNaturalOrigin));

                        return new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
                    }

                default:
                    throw new NotSupportedException();
            }
        }
    }
}
