using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using ZalriVia.GnssPositioning.Geodesy;
using System.Runtime.InteropServices;

namespace ZalriVia.GnssPositioning
{
	/// <summary>
	/// Earth-Centred Earth-Fixed (ECEF).
	/// </summary>
	[SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Coordinates comparison is simple comparison"), Serializable, StructLayout(LayoutKind.Sequential)]
	public struct CoordinatesCartesian : ICoordinates, IEquatable<CoordinatesCartesian>, IFormattable
	{
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        /// <param name="x">Initial x.</param>
        /// <param name="y">Initial y.</param>
        /// <param name="z">Initial z.</param>
        /// <remarks>
        /// <para>
        /// they measure distance or length. 
        /// These axes are labeled x, y, and z in 3-D space; the space coordinates(x, y, z) can be used to trace the space position of any point in 3-D space.
        /// </para>
        /// </remarks>
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "z", Justification = "Valid axis name."), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "x", Justification = "Valid axis name."), SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "y", Justification = "Valid axis name.")]
        public CoordinatesCartesian(double x, double y, double z)
		{
			// The constructor always sets the unit to Meter. A default(CoordinatesCartesian) keeps
			// the enum's zero value instead, so it equals a constructed origin only if Meter is
			// that value.
			this.x = x;
			this.y = y;
			this.z = z;
			unit = UnitOfLength.Meter;
		}

        /// <summary>
        /// Gets the Spatial Diagonal.
        /// </summary>
        /// <returns>The Spatial Diagonal of a rectangular prism.</returns>
        /// <remarks>
        /// <para>
        /// The Spatial Diagonal of a rectangular prism is a diagonal joining two <see cref="CoordinatesCartesian"/> coordinates.
        /// </para>
        /// <para>
        /// Spatial Diagonal property provides the magnitudes of those Cartesian vectors from the point O to the corresponding points P.
        /// </para>
        /// </remarks>
        public double SpaceDiagonal
		{
			get
			{
				// This is the distance from the Earth's centre. For example, (3, 4, 12) gives
				// sqrt(9 + 16 + 144) = 13. Components beyond about 1.3e154 overflow when squared
				// and give Infinity.
				return Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2) + Math.Pow(z, 2));
			}
		}

        /// <summary>
        /// Gets the X coordinates of OZ normal to the YZ equatorial plane.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "X", Justification = "X is an ECEF system axis.")]
		public double X
		{
			get
			{
				return x;
			}
		}

        /// <summary>
        /// Gets the Y coordinates of OZ normal to the XZ equatorial plane.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Y", Justification = "Y is an ECEF system axis.")]
		public double Y
		{
			get
			{
				return y;
			}
		}

        /// <summary>
        /// Gets the Z coordinates normal to the XY <see cref="ReferenceEllipsoid"/> equatorial plane.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Z", Justification = "Z is an ECEF system axis.")]
		public double Z
		{
			get
			{
				return z;
			}
		}

        // Compares equality.
		public static bool operator ==(CoordinatesCartesian left, CoordinatesCartesian right)
		{
			return left.Equals(right);
		}

        // Compares inequality.
		public static bool operator !=(CoordinatesCartesian left, CoordinatesCartesian right)
		{
			return !left.Equals(right);
		}

        /// <summary>
        /// Converts the ECEF (<see cref="CoordinatesCartesian"/>) to the <see cref="CoordinatesGeodetic"/> latitude, longitude, altitude based on the WGS84 <see cref="OblateSpheroid"/>.
        /// </summary>
        /// <returns>A <see cref="CoordinatesGeodetic"/> coordinate.</returns>
        public CoordinatesGeodetic ToGeodetic()
        {
            // This uses the WGS84 entry of the shared ellipsoid table.
            return ToGeodetic(GeodeticParameters.ReferenceEllipsoids[ReferenceEllipsoid.Wgs84]);
        }

        /// <summary>
        /// Converts the ECEF (<see cref="CoordinatesCartesian"/>) to the <see cref="CoordinatesGeodetic"/> latitude, longitude, altitude based on the specified <see cref="OblateSpheroid"/>.
        /// </summary>
        /// <param name="spheroid">An oblate spheroid used for the geodetic data conversion.</param>
        /// <returns>A <see cref="CoordinatesGeodetic"/> coordinate.</returns>
        public CoordinatesGeodetic ToGeodetic(OblateSpheroid spheroid)
        {
            double eccentricitySquared = spheroid.EccentricitySquared;
            // p is the distance from the Z (polar) axis, and it is 0 for points on that axis.
            double p = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            // This starting latitude is exact for a point on the ellipsoid surface, where tan(lat)
            // = z / (p(1 - e²)). The loop then corrects it for altitude.
            double latitude = Math.Atan2(z, p * (1 - eccentricitySquared));
            // Longitude needs no iteration. Atan2 returns it in the range -π to π, and gives 0
            // when x and y are both 0.
            double longitude = Math.Atan2(y, x);
            // This initial value is always overwritten, because the loop below runs its full five
            // passes with no convergence test.
            double altitudeMetres = 0.0;
            // Five iterations are sufficient.
            const int maximumIterations = 5;
            // The order within each pass matters: the radius and altitude come from the current
            // latitude, then the latitude is recomputed from that altitude.
            for (int iterations = 0; iterations < maximumIterations; iterations++)
            {
                // c is the prime vertical radius of curvature, a / sqrt(1 - e² sin²(lat)). At the
                // equator it equals the semi-major axis. For WGS84, the point (6378237, 0, 0)
                // gives lat 0, c = 6378137 and an altitude of 100 m, and it stays there on every
                // pass.
                double c = spheroid.SemiMajorAxis / Math.Sqrt(1 - eccentricitySquared * Math.Pow(Math.Sin(latitude), 2));
                // Near the poles cos(latitude) tends to 0, so this quotient loses precision as the
                // point approaches the Z axis.
                altitudeMetres = p / Math.Cos(latitude) - c;
                // Scaling e² by c / (c + h) accounts for the height above the ellipsoid. At h = 0
                // this reduces to the starting formula.
                latitude = Math.Atan2(z, p * (1 - (eccentricitySquared * (c / (c + altitudeMetres)))));
            }
            // Latitude and longitude are in radians and altitude is in metres above the given
            // spheroid.
            return new CoordinatesGeodetic(latitude, longitude, altitudeMetres, UnitOfAngle.Radian);
        }

        /// <summary>
        /// Converts the ECEF (<see cref="CoordinatesCartesian"/>) to the <see cref="CoordinatesGeodetic"/> latitude, longitude, altitude based on the specified <see cref="ReferenceEllipsoid"/> referenceEllipsoid.
        /// </summary>
        /// <param name="referenceEllipsoid">A reference ellipsoid used for the geodetic data conversion.</param>
        /// <returns>A <see cref="CoordinatesGeodetic"/> coordinate, or one with NaN latitude and longitude if the reference ellipsoid is unknown.</returns>
        public CoordinatesGeodetic ToGeodetic(ReferenceEllipsoid referenceEllipsoid)
        {
            // An ellipsoid missing from the table yields NaN latitude and longitude instead of an
            // exception. Callers must test with double.IsNaN, since NaN never compares equal.
            if (!GeodeticParameters.ReferenceEllipsoids.ContainsKey(referenceEllipsoid))
            {
                return new CoordinatesGeodetic(double.NaN, double.NaN);
            }
            return ToGeodetic(GeodeticParameters.ReferenceEllipsoids[referenceEllipsoid]);
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="obj"/> is <see cref="CoordinatesCartesian"/> and it has the same value as this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is CoordinatesCartesian))
            {
                return false;
            }
            return Equals((CoordinatesCartesian)obj);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(CoordinatesCartesian other)
        {
            // The coordinates are compared as exact doubles and include the unit. A NaN component
            // makes Equals false even against a copy of itself.
            return (x == other.x && y == other.y && z == other.z && unit == other.unit);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // XOR ignores order, so (1, 2, 3) and (2, 1, 3) hash alike. This is allowed, because
            // only equal values are required to share a hash.
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode() ^ unit.GetHashCode();
        }

        /// <summary>
        /// Converts this instance to its string representation.
        /// </summary>
        /// <returns>The <see cref="T:System.String"/> representation of this instance.</returns>
        public override string ToString()
        {
            // The default is three decimals with group separators in the current culture, for
            // example "X=4,027,894.006 m" under en-US.
            return ToString("N3", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the <see cref="T:System.String"/> representation of this instance, using the given format.
        /// </summary>
        /// <param name="format">A <see cref="T:System.String"/> specifying the format to use.</param>
        /// <returns>A string containing the formatted value of this instance.</returns>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the <see cref="T:System.String"/> representation of this instance, using the given format.
        /// </summary>
        /// <param name="formatProvider">An <see cref="T:System.IFormatProvider"/> implementation.</param>
        /// <returns>A string containing the formatted value of this instance.</returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Returns the <see cref="T:System.String"/> representation of this instance, using the given format.
        /// </summary>
        /// <param name="format">A <see cref="T:System.String"/> specifying the format to use.</param>
        /// <param name="formatProvider">An <see cref="T:System.IFormatProvider"/> implementation.</param>
        /// <returns>A string containing the formatted value of this instance.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Any unit other than Meter leaves the unit name empty, but the separating spaces are
            // still written.
            string unitName = string.Empty;
            switch (unit)
            {
                case UnitOfLength.Meter:
                    unitName = "m";
                    break;
            }
            // A null or empty format gives the general "G" form for each axis.
            return "X=" + x.ToString(format, formatProvider) + ' ' + unitName + " Y=" + y.ToString(format, formatProvider) + ' ' + unitName + " Z=" + z.ToString(format, formatProvider) + ' ' + unitName;
        }

        /// <summary>
        /// With sequential layout the fields sit in memory in the order x, z, y. Anything that
        /// marshals this struct sees that order, not x, y, z.
        /// </summary>
        private double x;
        private double z;
        private double y;
        private UnitOfLength unit;
    }
}
