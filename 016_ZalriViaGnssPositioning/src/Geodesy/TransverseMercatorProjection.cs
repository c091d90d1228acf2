using System;
using System.Diagnostics.CodeAnalysis;

namespace ZalriVia.GnssPositioning.Geodesy
{
    /// <summary>
    /// Provides methods for projecting <see cref="CoordinatesGeodetic"/> coordinates to <see cref="CoordinatesTopocentric"/> plane coordinates using
    /// the Transverse Mercator projection.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The projection methods are based on work done at National Land Survey of Finland. The methods have been adapted for use
    /// with the .NET Framework. Refer to reversion 1.07 of KKJKartta_v1_1 for NLS-FI own comments and source code.
    /// </para>
    /// <para>
    /// In addition to the original code the projection methods work on any referece ellipsoid defined in <see cref="GeodeticParameters"/>,
    /// not only the GRS 80.
    /// </para>
    /// </remarks>
    public struct TransverseMercatorProjection : IMapProjection, IEquatable<TransverseMercatorProjection>
    {
        private ProjectionParameters projection;
        private OblateSpheroid spheroid;
        private double eccentricity;
        private double latitudeOfOrigin;
        private double longitudeOfOrigin;
        /// <summary>
        /// Series coefficients h1 to h4 in powers of the third flattening n, used both forward and
        /// for the meridian arc.
        /// </summary>
        private double[] h;  // h_coeff
        /// <summary>
        /// Radius of the rectifying sphere. For example, with GRS 80, n is about 0.00168 and b is
        /// about 6 367 449 m.
        /// </summary>
        private double b;  // bb
        private double m0;

        /// <summary>
        /// Initializes a new instance of the <see cref="TransverseMercatorProjection"/> structure
        /// with referece ellipsoid defined as <see cref="ReferenceEllipsoid.Grs80"/> <see cref="ReferenceEllipsoid"/>.
        /// </summary>
        /// <param name="projection">The projection parameters.</param>
        public TransverseMercatorProjection(ProjectionParameters projection)
            : this(projection, GeodeticParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs80])
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransverseMercatorProjection"/> structure.
        /// </summary>
        /// <param name="projection">The projection parameters.</param>
        /// <param name="spheroid">The referece ellipsoid.</param>
        [SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "qOrigin, xiOrigin0 and xiOrigin are not variables named with hungarian notation.")]
        public TransverseMercatorProjection(ProjectionParameters projection, OblateSpheroid spheroid)
        {
            this.projection = projection;
            this.spheroid = spheroid;
            // Cached so that each projection call does not read the spheroid property.
            eccentricity = this.spheroid.Eccentricity;
            double n = spheroid.ThirdFlattening;

            // Initializes parameter values needed for projection.
            latitudeOfOrigin = double.NaN;
            longitudeOfOrigin = double.NaN;
            // Any other unit leaves the origin as NaN, which makes every projected coordinate NaN.
            switch (projection.NaturalOrigin.UnitOfAngle)
            {
                case UnitOfAngle.Degree:
                    this.latitudeOfOrigin = projection.NaturalOrigin.Latitude * Math.PI / 180.0;
                    this.longitudeOfOrigin = projection.NaturalOrigin.Longitude * Math.PI / 180.0;
                    break;
                case UnitOfAngle.Radian:
                    this.latitudeOfOrigin = projection.NaturalOrigin.Latitude;
                    this.longitudeOfOrigin = projection.NaturalOrigin.Longitude;
                    break;
            }

            this.b = spheroid.SemiMajorAxis / (1.0 + n) * (1.0 + Math.Pow(n, 2.0) / 4.0 + Math.Pow(n, 4.0) / 64.0);
            this.h = new double[]
            {
                0.5 * n - 2.0 / 3.0 * Math.Pow(n, 2.0) + 5.0 / 16.0 * Math.Pow(n, 3.0) + 41.0 / 180.0 * Math.Pow(n, 4.0), 13.0 / 48.0 * Math.Pow(n, 2.0) - 3.0 / 5.0 * Math.Pow(n, 3.0) + 557.0 / 1440.0 * Math.Pow(n, 4.0), 61.0 / 240.0 * Math.Pow(n, 3.0) - 103.0 / 140.0 * Math.Pow(n, 4.0), 49561.0 / 161280.0 * Math.Pow(n, 4.0)
            };
            this.m0 = double.NaN;
            // The exact equator and poles skip the series: the arc is 0 at the equator and b times
            // plus or minus pi/2 at the poles, where tan(latitude) would blow up.
            if (this.latitudeOfOrigin == 0.0)
            {
                this.m0 = 0.0;
            }
            else if (this.latitudeOfOrigin == Math.PI / 2.0)
            {
                this.m0 = this.b * Math.PI / 2.0;
            }
            else if (this.latitudeOfOrigin == -Math.PI / 2.0)
            {
                this.m0 = this.b * -Math.PI / 2.0;
            }
            else
            {
                // Isometric latitude q, converted to the conformal latitude xi0 and then to the
                // meridian arc through the h series.
                double q = GeodeticParameters.AsinH(Math.Tan(this.latitudeOfOrigin)) - this.eccentricity *
                    GeodeticParameters.AtanH(this.eccentricity * Math.Sin(this.latitudeOfOrigin));
                double xi0 = Math.Atan(Math.Sinh(q));
                double xi = xi0;
                xi += this.h[0] * Math.Sin(2.0 * xi0);
                xi += this.h[1] * Math.Sin(4.0 * xi0);
                xi += this.h[2] * Math.Sin(6.0 * xi0);
                xi += this.h[3] * Math.Sin(8.0 * xi0);
                // m0 is the northing of the origin's latitude. Project subtracts it so that the
                // natural origin maps to the false northing.
                this.m0 = this.b * xi;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TransverseMercatorProjection"/> structure.
        /// </summary>
        /// <param name="parameters">The projection parameters.</param>
        /// <param name="referenceEllipsoid">The referece ellipsoid.</param>
        public TransverseMercatorProjection(ProjectionParameters parameters, ReferenceEllipsoid referenceEllipsoid)
            : this(parameters, GeodeticParameters.ReferenceEllipsoids[referenceEllipsoid])
        {
        }

        /// <summary>
        /// Gets the projection parameters.
        /// </summary>
        /// <value>
        /// The projection parameters.
        /// </value>
        public ProjectionParameters Parameters => projection;

        /// <summary>
        /// Gets the referece ellipsoid used in the projection.
        /// </summary>
        /// <value>
        /// The referece ellipsoid.
        /// </value>
        public OblateSpheroid Ellipsoid => spheroid;

        /// <summary>
        /// Determines whether specified transverse mercator projection are equal.
        /// </summary>
        /// <param name="left">The left hand side projection.</param>
        /// <param name="right">The right hand side projection.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(TransverseMercatorProjection left, TransverseMercatorProjection right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether specified transverse mercator projection are different.
        /// </summary>
        /// <param name="left">The left hand side projection.</param>
        /// <param name="right">The right hand side projection.</param>
        /// <returns>
        /// <c>true</c> if the specified object is different from the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(TransverseMercatorProjection left, TransverseMercatorProjection right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is TransverseMercatorProjection))
            {
                return false;
            }

            return this.Equals((TransverseMercatorProjection)obj);
        }

        /// <summary>
        /// Determines whether the specified projection is equal to this instance.
        /// </summary>
        /// <param name="other">The projection to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified projection is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TransverseMercatorProjection other)
        {
            // Equality uses only the inputs. The cached fields are derived from them, so they are
            // left out.
            return this.projection == other.projection && this.spheroid == other.spheroid;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            return this.projection.GetHashCode() ^ this.spheroid.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return "{" + this.projection.ToString() + "} {" + this.spheroid + "}";
        }

        /// <summary>
        /// Projects specified geodetic coordinates into topocentric plane coordinates using corresponding parameters and referece ellipsoid.
        /// </summary>
        /// <param name="coordinates">The geodetic coordinates.</param>
        /// <returns>
        /// The topocentric plane coordinates.
        /// </returns>
        public CoordinatesTopocentric Project(CoordinatesGeodetic coordinates)
        {
            double latitude = double.NaN;
            double longitude = double.NaN;
            // An unsupported unit leaves NaN, which propagates into the result.
            switch (coordinates.UnitOfAngle)
            {
                case UnitOfAngle.Degree:
                    latitude = coordinates.Latitude * Math.PI / 180.0;
                    longitude = coordinates.Longitude * Math.PI / 180.0;
                    break;
                case UnitOfAngle.Radian:
                    latitude = coordinates.Latitude;
                    longitude = coordinates.Longitude;
                    break;
            }

            // Conformal latitude, rotated about the central meridian (eta0, xi), then corrected by
            // the four h terms. The h terms are applied to xi and eta0 and must use the same
            // coefficients as the constructor.
            double q = GeodeticParameters.AsinH(Math.Tan(latitude)) - this.eccentricity * GeodeticParameters.AtanH(
                this.eccentricity * Math.Sin(latitude));
            double xi0 = Math.Atan(Math.Sinh(q));
            double eta0 = GeodeticParameters.AtanH(Math.Cos(xi0) * Math.Sin(longitude - this.longitudeOfOrigin));
            double xi = Math.Asin(Math.Sin(xi0) * Math.Cosh(eta0));
            double eta = eta0;
            eta += this.h[0] * Math.Cos(2.0 * xi) * Math.Sinh(2.0 * eta0);
            eta += this.h[1] * Math.Cos(4.0 * xi) * Math.Sinh(4.0 * eta0);
            eta += this.h[2] * Math.Cos(6.0 * xi) * Math.Sinh(6.0 * eta0);
            eta += this.h[3] * Math.Cos(8.0 * xi) * Math.Sinh(8.0 * eta0);
            double xip = xi;
            xip += this.h[0] * Math.Sin(2.0 * xi) * Math.Cosh(2.0 * eta0);
            xip += this.h[1] * Math.Sin(4.0 * xi) * Math.Cosh(4.0 * eta0);
            xip += this.h[2] * Math.Sin(6.0 * xi) * Math.Cosh(6.0 * eta0);
            xip += this.h[3] * Math.Sin(8.0 * xi) * Math.Cosh(8.0 * eta0);
            // The false easting and northing are added after scaling. Altitude passes through
            // unchanged.
            double east = projection.Offset.East + projection.ScaleFactor * this.b * eta;
            double north = projection.Offset.North + projection.ScaleFactor * (
                this.b * xip - this.m0);
            return new CoordinatesTopocentric(east, north, coordinates.Altitude);
        }

        /// <summary>
        /// Calculates the scale factor error, in parts-per-million (PPM), for given geodetic coordinates.
        /// </summary>
        /// <param name="coordinates">The geodetic coordinates.</param>
        /// <returns>
        /// The scale factor error, in parts-per-million (PPM).
        /// </returns>
        public double ScaleFactor(CoordinatesGeodetic coordinates)
        {
            double latitude = double.NaN;
            double longitude = double.NaN;
            switch (coordinates.UnitOfAngle)
            {
                case UnitOfAngle.Degree:
                    latitude = coordinates.Latitude * Math.PI / 180.0;
                    longitude = coordinates.Longitude * Math.PI / 180.0;
                    break;
                case UnitOfAngle.Radian:
                    latitude = coordinates.Latitude;
                    longitude = coordinates.Longitude;
                    break;
            }

            double dlon = longitude - this.longitudeOfOrigin;
            // This is a second-order approximation in dlon. For example, on the central meridian
            // with scale 0.9996, the result is -400 PPM.
            double k = projection.ScaleFactor * (1.0 + 0.5 * Math.Pow(Math.Cos(latitude), 2.0) * Math.Pow(dlon, 2.0));
            // Converts the ratio to parts per million. For example, k = 1.0001 gives 100.
            double kpm = (k - 1.0) * 1E6;
            return kpm;
        }

        /// <summary>
        /// Calculates the meridian convergence in radians.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>
        /// Meridian convergence in radians.
        /// </returns>
        public double MeridianConvergence(CoordinatesGeodetic coordinates)
        {
            double latitude = double.NaN;
            double longitude = double.NaN;
            switch (coordinates.UnitOfAngle)
            {
                case UnitOfAngle.Degree:
                    latitude = coordinates.Latitude * Math.PI / 180.0;
                    longitude = coordinates.Longitude * Math.PI / 180.0;
                    break;
                case UnitOfAngle.Radian:
                    latitude = coordinates.Latitude;
                    longitude = coordinates.Longitude;
                    break;
            }

            // dlon is not wrapped into the -pi to pi range, so inputs that straddle the
            // antimeridian give a large convergence.
            double dlon = longitude - this.longitudeOfOrigin;
            double n = 1.0 + this.spheroid.SecondEccentricitySquared * Math.Pow(Math.Cos(latitude), 2.0);
            // Series approximation of convergence. The first term is dlon times sin(latitude), and
            // the term in n adds ellipsoidal correction.
            double convergence = dlon * Math.Sin(latitude) * (1.0 + 1.0 / 3.0 * n * (2.0 * n - 1.0) * Math.Pow(Math.Cos(latitude), 2.0) * Math.Pow(
                dlon, 2.0));
            return convergence;
        }

        /// <summary>
        /// Calculates the meridian convergence in degrees.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="format">The format.</param>
        /// <returns>
        /// Meridian convergence in degrees.
        /// </returns>
        public string MeridianConvergence(CoordinatesGeodetic coordinates, GeodeticCoordinateFormatInfo format)
        {
            // The value is converted to degrees before formatting.
            return format.Format(null, this.MeridianConvergence(coordinates) * 180.0 / Math.PI, null);
        }
    }
}
