using System;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Geographic coordinates on an ellipsoid: latitude and longitude in radians, altitude (the
    /// ellipsoidal height) in meters, and the epoch of the data.
    /// </summary>
    public sealed class GeographicPoint : IPoint, IFormattable, ICoordinatePair<double>, IEquatable<GeographicPoint>
    {
        /// <summary>
        /// The point at latitude 0, longitude 0; Altitude and Epoch stay NaN.
        /// </summary>
        public GeographicPoint()
        {
        }

        /// <summary>
        /// A 2D point: Altitude stays NaN.
        /// </summary>
        /// <param name="latitude">Latitude.</param>
        /// <param name="longitude">Longitude.</param>
        public GeographicPoint(Angle latitude, Angle longitude)
        {
            Latitude = latitude.Value;
            Longitude = longitude.Value;
        }

        /// <summary>
        /// A 2D point from values in <paramref name="angleUnit"/>.
        /// </summary>
        public GeographicPoint(double latitude, double longitude, AngleUnit angleUnit)
            : this(new Angle(latitude, angleUnit), new Angle(longitude, angleUnit))
        {
        }

        public GeographicPoint(Angle latitude, Angle longitude, Length altitude)
            : this(latitude, longitude)
        {
            Altitude = altitude.Value;
        }

        public GeographicPoint(Angle latitude, Angle longitude, Length altitude, double epoch)
            : this(latitude, longitude, altitude)
        {
            Epoch = epoch;
        }

        /// <param name="longitudeFirst">Whether the point is written and read longitude first.</param>
        /// <param name="altitudeIsDepth">Whether the altitude is shown as a depth. The value is kept
        /// as given: a depth is a negative altitude.</param>
        public GeographicPoint(Angle latitude, Angle longitude, Length altitude, double epoch, bool longitudeFirst, bool altitudeIsDepth)
            : this(latitude, longitude, altitude, epoch)
        {
            LongitudeFirst = longitudeFirst;
            AltitudeIsDepth = altitudeIsDepth;
        }

        /// <summary>
        /// A 3D point from values in <paramref name="angleUnit"/> and <paramref name="lengthUnit"/>.
        /// </summary>
        public GeographicPoint(double latitude, double longitude, double altitude, AngleUnit angleUnit, LengthUnit lengthUnit)
            : this(new Angle(latitude, angleUnit), new Angle(longitude, angleUnit), new Length(altitude, lengthUnit))
        {
        }

        /// <summary>
        /// Latitude 0, longitude 0.
        /// </summary>
        public static GeographicPoint NullIsland => new GeographicPoint(0d, 0d);

        public static GeographicPoint NorthPole => new GeographicPoint(90d, 0d, AngleUnit.Degree);

        public static GeographicPoint SouthPole => new GeographicPoint(-90d, 0d, AngleUnit.Degree);

        /// <summary>
        /// Latitude in radians.
        /// </summary>
        public double Latitude { get; }

        /// <summary>
        /// Longitude in radians.
        /// </summary>
        public double Longitude { get; }

        /// <summary>
        /// Ellipsoidal height in meters; NaN for a 2D point.
        /// </summary>
        public double Altitude { get; } = double.NaN;

        /// <summary>
        /// The same value as <see cref="Altitude"/>.
        /// </summary>
        public double Height => Altitude;

        public double Epoch { get; } = double.NaN;

        public bool LongitudeFirst { get; }

        public bool AltitudeIsDepth { get; }

        /// <summary>
        /// The grid abscissa of a geographic point is its longitude.
        /// </summary>
        public double Abscissa => Longitude;

        /// <summary>
        /// The grid ordinate of a geographic point is its latitude.
        /// </summary>
        public double Ordinate => Latitude;

        /// <summary>
        /// Latitude 0 counts as north.
        /// </summary>
        public bool IsNorthernHemisphere => Latitude >= 0d;

        /// <summary>
        /// Longitude 0 counts as east.
        /// </summary>
        public bool IsEasternHemisphere => Longitude >= 0d;

        public bool IsNorthPole => Math.Abs(Latitude - Math.PI / 2d) < 1e-12;

        public bool IsSouthPole => Math.Abs(Latitude + Math.PI / 2d) < 1e-12;

        /// <summary>
        /// The same point with its longitude brought into [-pi, pi).
        /// </summary>
        public GeographicPoint Shorten()
        {
            var longitude = Longitude - 2d * Math.PI * Math.Floor((Longitude + Math.PI) / (2d * Math.PI));
            return new GeographicPoint(Latitude, longitude, Altitude, Epoch, LongitudeFirst, AltitudeIsDepth);
        }

        /// <summary>
        /// Adds latitude, longitude and altitude of <paramref name="addend"/>; epoch and axis flags come from <paramref name="augend"/>.
        /// </summary>
        public static GeographicPoint operator +(GeographicPoint augend, GeographicPoint addend) =>
            new GeographicPoint(augend.Latitude + addend.Latitude, augend.Longitude + addend.Longitude, augend.Altitude + addend.Altitude, augend.Epoch, augend.LongitudeFirst, augend.AltitudeIsDepth);

        /// <summary>
        /// Subtracts latitude, longitude and altitude of <paramref name="subtrahend"/>; epoch and axis flags come from <paramref name="minuend"/>.
        /// </summary>
        public static GeographicPoint operator -(GeographicPoint minuend, GeographicPoint subtrahend) =>
            new GeographicPoint(minuend.Latitude - subtrahend.Latitude, minuend.Longitude - subtrahend.Longitude, minuend.Altitude - subtrahend.Altitude, minuend.Epoch, minuend.LongitudeFirst, minuend.AltitudeIsDepth);

        public static bool operator ==(GeographicPoint left, GeographicPoint right)
        {
            // The casts to object keep the null checks from calling this operator again.
            return (object)left == null ? (object)right == null : left.Equals(right);
        }

        public static bool operator !=(GeographicPoint left, GeographicPoint right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as GeographicPoint);
        }

        /// <summary>
        /// Exact comparison of position, altitude and epoch; double.Equals takes two NaN as equal.
        /// The axis order and depth flags only change how the point is shown.
        /// </summary>
        public bool Equals(GeographicPoint other)
        {
            return (object)other != null && Latitude.Equals(other.Latitude) && Longitude.Equals(other.Longitude) && Altitude.Equals(other.Altitude) && Epoch.Equals(other.Epoch);
        }

        public override int GetHashCode()
        {
            return Latitude.GetHashCode() ^ Longitude.GetHashCode() ^ Altitude.GetHashCode() ^ Epoch.GetHashCode();
        }

        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Angles are shown in degrees and the altitude in meters; as with the other points,
        /// <paramref name="formatProvider"/> must be a CultureInfo.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            return string.Format(new AngleAndLengthFormatInfo(AngleUnit.Degree, LengthUnit.Meter, false, (CultureInfo)formatProvider), "{0:" + format + "}", this);
        }

        public void Deconstruct(out double latitude, out double longitude)
        {
            latitude = Latitude;
            longitude = Longitude;
        }

        public void Deconstruct(out double latitude, out double longitude, out double altitude)
        {
            latitude = Latitude;
            longitude = Longitude;
            altitude = Altitude;
        }

        public void Deconstruct(out double latitude, out double longitude, out double altitude, out double epoch)
        {
            latitude = Latitude;
            longitude = Longitude;
            altitude = Altitude;
            epoch = Epoch;
        }
    }
}
