using System;

namespace ZalriVia.GnssPositioning.Geodesy
{
    /// <summary>
    /// Represents a struct that models the parameters for an elliptical polar stereographic
    /// method of describing a grid based reference system for satellite positioning.
    /// </summary>
	public struct PolarStereographicProjection : IMapProjection, IEquatable<PolarStereographicProjection>
    {
        private ProjectionParameters projection;
        private OblateSpheroid spheroid;
        private double eccentricity;
        
        /// <summary>
        /// Initialized a new instance of the <see cref="PolarStereographicProjection"/> structure
        /// using the specified projection and ellipsoid.
        /// </summary>
        /// <param name="projection">
        /// The <see cref="ProjectionParameters"/> which are the parameters to this projection.
        /// </param>
        /// <param name="spheroid">
        /// The <see cref="OblateSpheroid"/> which is ellipsoid to use with this projection.
        /// </param>
        public PolarStereographicProjection(ProjectionParameters projection, OblateSpheroid spheroid)
        {
            this.projection = projection;
            this.spheroid = spheroid;
            // The eccentricity is cached once here so Project does not read it from the spheroid
            // on every call; it is not part of equality, so two projections with the same spheroid
            // always agree on it.
            this.eccentricity = spheroid.Eccentricity;
        }
        
        /// <summary>
        /// Initialized a new instance of the <see cref="PolarStereographicProjection"/> structure
        /// using the specified projection and with the 
        /// <see cref="GeodeticParameters.ReferenceEllipsoids"/> enum <see cref="ReferenceEllipsoid.Wgs84"/>.
        /// </summary>
        /// <param name="projection">
        /// The <see cref="ProjectionParameters"/> which are the parameters to this projection.
        /// </param>
		public PolarStereographicProjection(ProjectionParameters projection)
            : this(projection, GeodeticParameters.ReferenceEllipsoids[ReferenceEllipsoid.Wgs84])
        {
        }

        /// <summary>
        /// Initialized a new instance of the <see cref="PolarStereographicProjection"/> structure
        /// using the specified parameters and ellipsoid.
        /// </summary>
        /// <param name="parameters">
        /// The <see cref="ProjectionParameters"/> which are the parameters to this projection.
        /// </param>
        /// <param name="referenceEllipsoid">
        /// The <see cref="ReferenceEllipsoid"/> which is ellipsoid to use with this projection.
        /// </param>
		public PolarStereographicProjection(ProjectionParameters parameters, ReferenceEllipsoid referenceEllipsoid)
            : this(parameters, GeodeticParameters.ReferenceEllipsoids[referenceEllipsoid])
        {
        }

        public ProjectionParameters Parameters
        {
            get { return this.projection; }
        }

        public OblateSpheroid Ellipsoid
        {
            get { return this.spheroid; }
        }

        public static bool operator ==(PolarStereographicProjection left, PolarStereographicProjection right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(PolarStereographicProjection left, PolarStereographicProjection right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is PolarStereographicProjection)) return false;
            return this.Equals((PolarStereographicProjection)obj);
        }

        public bool Equals(PolarStereographicProjection other)
        {
            // Equality and the hash cover only the parameters and spheroid, because the cached
            // eccentricity is derived from the spheroid.
            return this.projection == other.projection && this.spheroid == other.spheroid;
        }

        public override int GetHashCode()
        {
            return this.projection.GetHashCode() ^ this.spheroid.GetHashCode();
        }

        public override string ToString()
        {
            return "{" + this.projection + "} {" + this.spheroid + "}";
        }

        public CoordinatesTopocentric Project(CoordinatesGeodetic coordinates)
        {
            double latitude = Double.NaN;
            double longitude = Double.NaN;
            // An angle unit other than Degree or Radian leaves latitude and longitude as NaN, and
            // the result is NaN rather than an exception.
            switch(coordinates.UnitOfAngle)
            {
                case UnitOfAngle.Degree :
                    latitude = coordinates.Latitude * Math.PI / 180D;
                    longitude = coordinates.Longitude * Math.PI / 180D;
                    break;
                case UnitOfAngle.Radian :
                    latitude = coordinates.Latitude;
                    longitude = coordinates.Longitude;
                    break;
            }
            double t = Double.NaN;
            // Only an origin latitude of exactly plus or minus pi/2 radians selects a pole; any
            // other value, including 90 given in degrees, leaves t as NaN so easting and northing
            // come out NaN.
            if (this.projection.NaturalOrigin.Latitude == Math.PI / 2D)
            {
                // North pole form of t: at latitude pi/2 the tangent term is zero, so rho is zero
                // and the point lands exactly on the false origin.
                t = Math.Tan(Math.PI / 4D - 0.5D * latitude) * Math.Pow((1D + this.eccentricity * Math.Sin(latitude)) / (1D - this.eccentricity * Math.Sin(latitude)), this.eccentricity / 2D);
            }
            else if (this.projection.NaturalOrigin.Latitude == -Math.PI / 2D)
            {
                // South pole form mirrors the north one with the latitude sign flipped and the
                // eccentricity factor inverted.
                t = Math.Tan(Math.PI / 4D + 0.5D * latitude) / Math.Pow((1D + this.eccentricity * Math.Sin(latitude)) / (1D - this.eccentricity * Math.Sin(latitude)), this.eccentricity / 2D);
            }
            // rho scales t by twice the semi-major axis and the scale factor, over the square root
            // of (1+e)^(1+e)(1-e)^(1-e); with e of zero that divisor is 1, giving the spherical
            // formula.
            double rho = 2D * this.spheroid.SemiMajorAxis * this.projection.ScaleFactor * t / Math.Pow(Math.Pow(1D + this.eccentricity, 1D + this.eccentricity) * Math.Pow(1D - this.eccentricity, 1D - this.eccentricity), 0.5D);
            double easting = this.projection.Offset.East + rho  * Math.Sin(longitude - this.projection.NaturalOrigin.Longitude);
            double northing = Double.NaN;
            // The same pole test as for t decides the northing sign: rho is subtracted at the
            // north pole and added at the south pole.
            if (this.projection.NaturalOrigin.Latitude == Math.PI / 2D)
            {
                northing = this.projection.Offset.North - rho * Math.Cos(longitude - this.projection.NaturalOrigin.Longitude);
            }
            else if (this.projection.NaturalOrigin.Latitude == -Math.PI / 2D)
            {
                northing = this.projection.Offset.North + rho * Math.Cos(longitude - this.projection.NaturalOrigin.Longitude);
            }
            // Altitude is passed through unchanged; the projection only moves the horizontal
            // position.
            return new CoordinatesTopocentric(easting, northing, coordinates.Altitude);
        }
    }
}
