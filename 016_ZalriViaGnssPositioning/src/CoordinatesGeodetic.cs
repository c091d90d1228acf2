namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Globalization;

    using ZalriVia.GnssPositioning.Geodesy;

    /// <summary>
    /// Static utility class for transforming geodetic coordinates between geodetic and cartesian coordinates.
    /// </summary>
    public struct CoordinatesGeodetic : ICoordinates, IEquatable<CoordinatesGeodetic>, IFormattable, IComparable<CoordinatesGeodetic>
    {
        /// <summary>
        /// Values carry their own units and are never normalised. NaN in any of the three
        /// components marks that component as absent for formatting. Fields are assigned only in
        /// the constructor, so an instance never changes after creation, and Shift returns a new
        /// value.
        /// </summary>
        private double altitude;
        private double latitude;
        private double longitude;
        private UnitOfAngle unitOfAngle;
        private UnitOfLength unitOfAltitude;

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesGeodetic" /> structure using values specified in degrees.
        /// </summary>
        /// <param name="latitude">The latitude in degrees.</param>
        /// <param name="longitude">The longitude in degrees.</param>
        public CoordinatesGeodetic(double latitude, double longitude)
            : this(latitude, longitude, double.NaN, UnitOfAngle.Degree, UnitOfLength.Unknown)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesGeodetic" /> structure using values specified in degrees.
        /// </summary>
        /// <param name="latitude">The latitude in degrees.</param>
        /// <param name="longitude">The longitude in degrees.</param>
        /// <param name="altitude">The altitude in meters.</param>
        public CoordinatesGeodetic(double latitude, double longitude, double altitude)
            : this(latitude, longitude, altitude, UnitOfAngle.Degree, UnitOfLength.Meter)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesGeodetic" /> structure.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="unit">The unit of angle.</param>
        public CoordinatesGeodetic(double latitude, double longitude, UnitOfAngle unit)
            : this(latitude, longitude, double.NaN, unit, UnitOfLength.Unknown)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesGeodetic" /> structure.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="altitude">The altitude.</param>
        /// <param name="unit">The common unit of angles and altitude.</param>
        public CoordinatesGeodetic(double latitude, double longitude, double altitude, UnitOfAngle unit)
            : this(latitude, longitude, altitude, unit, UnitOfLength.Meter)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesGeodetic" /> structure.
        /// </summary>
        /// <param name="latitude">The latitude in degrees.</param>
        /// <param name="longitude">The longitude in degrees.</param>
        /// <param name="altitude">The altitude.</param>
        /// <param name="unit">The unit of altitude.</param>
        public CoordinatesGeodetic(double latitude, double longitude, double altitude, UnitOfLength unit)
            : this(latitude, longitude, altitude, UnitOfAngle.Degree, unit)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CoordinatesGeodetic" /> structure.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        /// <param name="altitude">The altitude.</param>
        /// <param name="unitOfAngle">The unit of angles.</param>
        /// <param name="unitOfAltitude">The unit of altitude.</param>
        public CoordinatesGeodetic(double latitude, double longitude, double altitude, UnitOfAngle unitOfAngle, UnitOfLength unitOfAltitude)
        {
            // Stored exactly as given: there is no range check, wrapping or unit conversion, so a
            // latitude of 100 or NaN is accepted.
            this.latitude = latitude;
            this.longitude = longitude;
            this.altitude = altitude;
            this.unitOfAngle = unitOfAngle;
            this.unitOfAltitude = unitOfAltitude;
        }

        /// <summary>
        /// Gets the altitude.
        /// </summary>
        public double Altitude
        {
            get
            {
                return this.altitude;
            }
        }

        /// <summary>
        /// Gets the latitude.
        /// </summary>
        public double Latitude
        {
            get
            {
                return this.latitude;
            }
        }

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        public double Longitude
        {
            get
            {
                return this.longitude;
            }
        }

        /// <summary>
        /// Gets the unit of angle.
        /// </summary>
        public UnitOfAngle UnitOfAngle
        {
            get
            {
                return this.unitOfAngle;
            }
        }

        /// <summary>
        /// Gets the unit of altitude.
        /// </summary>
        public UnitOfLength UnitOfAltitude
        {
            get
            {
                return this.unitOfAltitude;
            }
        }

        /// <summary>
        /// Implements the operator that compares two <see cref="CoordinatesGeodetic" /> objects for equality.
        /// </summary>
        /// <param name="left">The first <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <param name="right">The second <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <returns>If the objects are identically values, returns <c>true</c>; otherwise, returns <c>false</c>.</returns>
        public static bool operator ==(CoordinatesGeodetic left, CoordinatesGeodetic right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator that compares two <see cref="CoordinatesGeodetic" /> objects for inequality.
        /// </summary>
        /// <param name="left">The first <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <param name="right">The second <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <returns>If the objects are non-identical, returns <c>true</c>; otherwise, returns <c>false</c>.</returns>
        public static bool operator !=(CoordinatesGeodetic left, CoordinatesGeodetic right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Implements the operator that determines if one <see cref="CoordinatesGeodetic" /> object is less than another
        /// <see cref="CoordinatesGeodetic" /> object.
        /// </summary>
        /// <param name="left">The first <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <param name="right">The second <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <returns>
        /// If <c>left</c> is less than <c>right</c> (i.e., <c>left.CompareTo(right) &lt; 0</c>), returns <c>true</c>;
        /// otherwise, returns <c>false</c>.
        /// </returns>
        public static bool operator <(CoordinatesGeodetic left, CoordinatesGeodetic right)
        {
            return left.CompareTo(right) < 0;
        }

        /// <summary>
        /// Implements the operator that determines if one <see cref="CoordinatesGeodetic" /> object is greater than another
        /// <see cref="CoordinatesGeodetic" /> object.
        /// </summary>
        /// <param name="left">The first <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <param name="right">The second <see cref="CoordinatesGeodetic" /> presented for comparison.</param>
        /// <returns>
        /// If <c>left</c> is greater than <c>right</c> (i.e., <c>left.CompareTo(right) &gt; 0</c>), returns
        /// <c>true</c>; otherwise, returns <c>false</c>.
        /// </returns>
        public static bool operator >(CoordinatesGeodetic left, CoordinatesGeodetic right)
        {
            return left.CompareTo(right) > 0;
        }

        /// <summary>
        /// Converts from geodetic to cartesian coordinates using the WGS-84 geodetic reference ellipsoid.
        /// </summary>
        /// <returns>A <see cref="CoordinatesCartesian" /> structure.</returns>
        public CoordinatesCartesian ToCartesian()
        {
            return this.ToCartesian(GeodeticParameters.ReferenceEllipsoids[ReferenceEllipsoid.Wgs84]);
        }

        /// <summary>
        /// Converts from geodetic to cartesian coordinates using the specified oblate spheroid.
        /// </summary>
        /// <param name="spheroid">The oblate spheroid.</param>
        /// <returns>A <see cref="CoordinatesCartesian" /> structure.</returns>
        public CoordinatesCartesian ToCartesian(OblateSpheroid spheroid)
        {
            // Any angle unit other than Degree or Radian leaves both angles NaN. Every cartesian
            // component then comes out NaN rather than throwing.
            double latitude = double.NaN;
            double longitude = double.NaN;

            ////Only transforming from degrees and radians is supported.
            if (this.unitOfAngle == UnitOfAngle.Degree)
            {
                // Degrees to radians, e.g. 90 becomes pi/2, about 1.5708.
                latitude = this.latitude * Math.PI / 180.0;
                longitude = this.longitude * Math.PI / 180.0;
            }
            else if (this.unitOfAngle == UnitOfAngle.Radian)
            {
                latitude = this.latitude;
                longitude = this.longitude;
            }

            // n is the prime vertical radius of curvature at this latitude. The altitude is added
            // to it with no unit conversion, so it must be in the same length unit as the
            // spheroid's semi-major axis. Example: latitude 0, longitude 0 and altitude 0 on
            // WGS-84 give n equal to the semi-major axis, 6378137, so x = 6378137 and y = z = 0. A
            // NaN altitude, as set by the constructors that take none, makes all three results
            // NaN.
            double n = spheroid.SemiMajorAxis / Math.Sqrt(1.0 - (spheroid.EccentricitySquared * Math.Pow(Math.Sin(latitude), 2.0)));
            var x = (n + this.altitude) * Math.Cos(latitude) * Math.Cos(longitude);
            var y = (n + this.altitude) * Math.Cos(latitude) * Math.Sin(longitude);
            var z = (((1.0 - spheroid.EccentricitySquared) * n) + this.altitude) * Math.Sin(latitude);

            return new CoordinatesCartesian(x, y, z);
        }

        /// <summary>
        /// Converts from geodetic to cartesian coordinates using the specified reference ellipsoid.
        /// </summary>
        /// <param name="referenceEllipsoid">The reference ellipsoid.</param>
        /// <returns>If the specified reference ellipsoid is defined, a <see cref="CoordinatesCartesian" /> structure; otherwise, <c>NaN</c> values.</returns>
        public CoordinatesCartesian ToCartesian(ReferenceEllipsoid referenceEllipsoid)
        {
            // An ellipsoid missing from the table yields NaN components rather than a
            // KeyNotFoundException from the indexer.
            if (!GeodeticParameters.ReferenceEllipsoids.ContainsKey(referenceEllipsoid))
            {
                return new CoordinatesCartesian(double.NaN, double.NaN, double.NaN);
            }

            return this.ToCartesian(GeodeticParameters.ReferenceEllipsoids[referenceEllipsoid]);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is CoordinatesGeodetic))
            {
                return false;
            }

            return this.Equals((CoordinatesGeodetic)obj);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(CoordinatesGeodetic other)
        {
            // Raw stored numbers and units are compared, so the same position given once in
            // degrees and once in radians is not equal.
            return this.altitude.Equals(other.altitude) && this.latitude.Equals(other.latitude) && this.longitude.Equals(other.longitude) && this.unitOfAltitude == other.unitOfAltitude && this.unitOfAngle == other.unitOfAngle;
        }

        /// <summary>
        /// Compares the current instance with another object of the same type and returns an 32-bit signed integer that indicates
        /// whether the current instance precedes, follows, or occurs in the same position in the sort order as the other object.
        /// </summary>
        /// <param name="other">A <see cref="CoordinatesGeodetic" /> object to compare.</param>
        /// <returns>
        /// A value that indicates the relative order of the objects being compared. The return value has these meanings: Less
        /// than zero - This instance precedes obj in the sort order. Zero This instance occurs in the same position in the sort
        /// order as obj. Greater than zero This instance follows obj in the sort order.
        /// </returns>
        public int CompareTo(CoordinatesGeodetic other)
        {
            // Comparing altitudes held in different units would be meaningless, so mismatched
            // units throw instead.
            if (this.UnitOfAltitude != other.UnitOfAltitude)
            {
                throw new ArgumentException("Must compare instances with equal units of altitude.");
            }

            // Ordering uses the altitude alone. Latitude, longitude and angle unit are ignored, so
            // a result of zero does not imply Equals is true. Following double.CompareTo, a NaN
            // altitude sorts before every number and ties with another NaN.
            return this.Altitude.CompareTo(other.Altitude);
        }

        /// <summary>
        /// Returns a hash code as an <see cref="Int32" /> value for the current object.
        /// </summary>
        /// <returns>A value that can be used for indexing objects in collections based on system hash tables.</returns>
        public override int GetHashCode()
        {
            return this.altitude.GetHashCode() ^ this.latitude.GetHashCode() ^ this.longitude.GetHashCode() ^ this.unitOfAltitude.GetHashCode() ^ this.unitOfAngle.GetHashCode();
        }

        /// <summary>
        /// Specifies a delta by which to increase the values of the <see cref="CoordinatesGeodetic" />.
        /// </summary>
        /// <param name="delta">The delta.</param>
        /// <returns>Returns a value of the <see cref="CoordinatesGeodetic" /> increased by the specified delta value.</returns>
        public CoordinatesGeodetic Shift(CoordinatesGeodetic delta)
        {
            // Every branch builds the result with the (latitude, longitude, altitude, UnitOfAngle)
            // constructor, so the returned altitude unit is always Meter whatever either operand
            // carried. Altitudes are added as plain numbers.
            if (this.UnitOfAngle == delta.UnitOfAngle)
            {
                return new CoordinatesGeodetic(this.Latitude + delta.Latitude, this.Longitude + delta.Longitude, this.Altitude + delta.Altitude, this.UnitOfAngle);
            }

            if (this.UnitOfAngle == UnitOfAngle.Radian)
            {
                // The units differ and this value is in radians, so the delta is taken as degrees
                // and converted. Example: a delta of 180 adds pi.
                return new CoordinatesGeodetic(this.Latitude + ((delta.Latitude * Math.PI) / 180.0), this.Longitude + ((delta.Longitude * Math.PI) / 180.0), this.Altitude + delta.Altitude, UnitOfAngle.Radian);
            }

            // All remaining cases treat the delta as radians and this value as degrees, and the
            // result is labelled Degree. Example: a delta of pi/2 adds 90.
            return new CoordinatesGeodetic(this.Latitude + ((delta.Latitude * 180.0) / Math.PI), this.Longitude + ((delta.Longitude * 180.0) / Math.PI), this.Altitude + delta.Altitude, UnitOfAngle.Degree);
        }

        /// <summary>
        /// Specifies a delta by which to increase the values of the <see cref="CoordinatesGeodetic" />.
        /// </summary>
        /// <param name="deltaAltitude">The delta altitude.</param>
        /// <returns>Returns a value of the <see cref="CoordinatesGeodetic" /> increased by the specified delta value.</returns>
        public CoordinatesGeodetic Shift(double deltaAltitude)
        {
            // The angles keep their unit, but the altitude unit becomes Meter, as in the other
            // Shift.
            return new CoordinatesGeodetic(this.Latitude, this.Longitude, this.Altitude + deltaAltitude, this.UnitOfAngle);
        }

        /// <summary>
        /// Formats the altitude as a string.
        /// </summary>
        /// <returns>A specially-formatted string representing the altitude.</returns>
        public string FormatAltitude()
        {
            // This overload uses "F4", which has no group separators, while the provider-only
            // overload uses "N4", which groups thousands. Under the invariant culture 1234.5 gives
            // "1234.5000" here and "1,234.5000" there.
            return this.FormatAltitude("F4", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the altitude as a string using the specified format provider.
        /// </summary>
        /// <param name="provider">The format provider used during formatting.</param>
        /// <returns>A specially-formatted string representing the altitude.</returns>
        public string FormatAltitude(IFormatProvider provider)
        {
            return this.FormatAltitude("N4", provider);
        }

        /// <summary>
        /// Formats the altitude as a string.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <returns>A specially-formatted string representing the altitude.</returns>
        public string FormatAltitude(string format)
        {
            return this.FormatAltitude(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the altitude as a string using the specified format provider.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <param name="provider">The format provider to use.</param>
        /// <returns>A specially-formatted string representing the altitude.</returns>
        public string FormatAltitude(string format, IFormatProvider provider)
        {
            // A missing (NaN) altitude yields an empty string, and ToString relies on this to
            // leave the altitude out.
            if (double.IsNaN(this.altitude))
            {
                return string.Empty;
            }

            // Only Meter has a suffix. Any other unit leaves it empty, so the result still ends
            // with the separating space. Example: 12.5 metres with "F4" under the invariant
            // culture gives "12.5000 m".
            string suffix = string.Empty;
            switch (this.unitOfAltitude)
            {
                case UnitOfLength.Meter:
                    suffix = "m";
                    break;
            }

            return this.altitude.ToString(format, provider) + ' ' + suffix;
        }

        /// <summary>
        /// Formats the latitude as a string.
        /// </summary>
        /// <returns>A specially-formatted string representing the latitude.</returns>
        public string FormatLatitude()
        {
            return this.FormatLatitude(new GeodeticCoordinateFormatInfo(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Formats the latitude as a string using the specified format provider.
        /// </summary>
        /// <param name="provider">The format provider used during formatting.</param>
        /// <returns>A specially-formatted string representing the latitude.</returns>
        public string FormatLatitude(GeodeticCoordinateFormatInfo provider)
        {
            if (double.IsNaN(this.latitude))
            {
                return string.Empty;
            }

            string result = string.Empty;
            // A null provider, or one that supplies no ICustomFormatter for this type, also yields
            // an empty string.
            if (provider != null)
            {
                var formatter = provider.GetFormat(this.GetType()) as ICustomFormatter;
                if (formatter == null)
                {
                    return string.Empty;
                }

                // The magnitude is formatted and the sign becomes the hemisphere suffix. Radians
                // are converted to degrees first, and every other unit is passed through
                // unchanged. Example: -33.5 degrees formats 33.5 followed by the South suffix.
                double value = Math.Abs(this.latitude);
                switch (this.unitOfAngle)
                {
                    case UnitOfAngle.Radian:
                        value *= (180.0 / Math.PI);
                        break;
                }

                // The formatter gets a null format string, so the provider alone decides the
                // layout.
                result = formatter.Format(null, value, provider);
                // Zero, including negative zero (which compares equal to 0.0), takes the North
                // suffix.
                string suffix = this.latitude >= 0.0 ? Resources.Strings.NorthSuffix : Resources.Strings.SouthSuffix;
                return result + ' ' + suffix;
            }

            return string.Empty;
        }

        /// <summary>
        /// Formats the longitude as a string.
        /// </summary>
        /// <returns>A specially-formatted string representing the longitude.</returns>
        public string FormatLongitude()
        {
            return this.FormatLongitude(new GeodeticCoordinateFormatInfo(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// Formats the longitude as a string using the specified format provider.
        /// </summary>
        /// <param name="provider">The format provider used during formatting.</param>
        /// <returns>A specially-formatted string representing the longitude.</returns>
        public string FormatLongitude(GeodeticCoordinateFormatInfo provider)
        {
            if (double.IsNaN(this.longitude))
            {
                return string.Empty;
            }

            string result = string.Empty;
            if (provider != null)
            {
                var formatter = provider.GetFormat(this.GetType()) as ICustomFormatter;
                if (formatter == null)
                {
                    return string.Empty;
                }

                // The same rules apply as for latitude. The magnitude is shown in degrees, the
                // sign becomes the East or West suffix, and zero takes East.
                double value = Math.Abs(this.longitude);
                switch (this.unitOfAngle)
                {
                    case UnitOfAngle.Radian:
                        value *= (180.0 / Math.PI);
                        break;
                }

                result = formatter.Format(null, value, provider);
                string suffix = this.longitude >= 0.0 ? Resources.Strings.EastSuffix : Resources.Strings.WestSuffix;
                return result + ' ' + suffix;
            }

            return string.Empty;
        }

        /// <summary>
        /// Formats the coordinate as a string.
        /// </summary>
        /// <returns>A specially-formatted string representing the coordinate.</returns>
        ////<remarks>
        ////Blank values of Latitude and Longitude are left blank to accomodate the CoordinatesGeodetic object containing only Altitude data.
        ////</remarks>
        public override string ToString()
        {
            return this.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the coordinate as a string using the specified format provider.
        /// </summary>
        /// <param name="formatProvider">The format provider used during formatting.</param>
        /// <returns>A specially-formatted string representing the coordinate.</returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return this.ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Formats the coordinate as a string.
        /// </summary>
        /// <param name="format">The format to use. This parameter is ignored.</param>
        /// <param name="formatProvider">The format provider used during formatting.</param>
        /// <returns>A specially-formatted string representing the coordinate.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A GeodeticCoordinateFormatInfo is used as is and a CultureInfo is wrapped in one.
            // Any other provider, including null, falls back to the current culture.
            GeodeticCoordinateFormatInfo info = formatProvider as GeodeticCoordinateFormatInfo;
            if (info == null)
            {
                var culture = formatProvider as CultureInfo;
                if (culture == null)
                {
                    info = new GeodeticCoordinateFormatInfo(CultureInfo.CurrentCulture);
                }
                else
                {
                    info = new GeodeticCoordinateFormatInfo(culture);
                }
            }

            string latitude = this.FormatLatitude(info);

            string longitude = string.Empty;
            // The space before the longitude is added only when both angles are present, so a
            // value holding just one angle has no leading space.
            if (!double.IsNaN(this.latitude) && !double.IsNaN(this.longitude))
            {
                longitude = " ";
            }

            longitude += this.FormatLongitude(info);

            string altitude = string.Empty;
            if (!double.IsNaN(this.altitude))
            {
                // The altitude gets a leading space when at least one angle precedes it. An
                // altitude-only value starts with the number itself.
                if (!double.IsNaN(this.latitude) || !double.IsNaN(this.longitude))
                {
                    altitude = " ";
                }

                // The precision becomes an "N" format, e.g. 2 gives "N2": two decimals with group
                // separators.
                byte decimalPlaces = info.AltitudePrecision;
                altitude += this.FormatAltitude("N" + decimalPlaces, info);
            }

            return latitude + longitude + altitude;
        }
    }
}
