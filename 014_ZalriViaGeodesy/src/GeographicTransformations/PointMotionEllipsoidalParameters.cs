using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// The ellipsoidal height and location at a specified epoch of a point in time.
    /// </summary>
    public readonly struct PointMotionEllipsoidalParameters : ICoordinateOperationParameters, IFormattable, IEquatable<PointMotionEllipsoidalParameters>
    {
        /// <summary>
        /// The spatial reference system identifier.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string id;

        /// <summary>
        /// The rates of change of the X, Y, and Z-axis of a topocentric coordinate system.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint point;

        /// <summary>
        /// The epoch of the observation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double ep;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMotionEllipsoidalParameters"/> structure with a velocity vector and a time reference
        /// for a specified spatial reference system.
        /// </summary>
        /// <param name="velocity">
        /// The rates of change of X, Y, and Z-axis of a topocentric coordinate system defining a velocity vector.
        /// </param>
        /// <param name="timeReference">
        /// The epoch at which the observation was made.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The spatial reference system identifier.
        /// </param>
        public PointMotionEllipsoidalParameters(TopocentricPoint velocity, double timeReference, string spatialReferenceId = "")
        {
            // The velocity is stored as given; its components are later read as northing, easting
            // and height rates.
            point = velocity;
            ep = timeReference;
            // A null identifier is stored as is.
            id = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference system identifier.
        /// </summary>
        public string SpatialReferenceId
        {
            get { return id; }
        }

        /// <summary>
        /// Gets the collection of associated parameters.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            // Builds a new collection on every read, so callers may alter the result without
            // affecting this instance.
            get
            {
                var result = new CoordinateOperationParameterCollection();
                // Order is north, east, up, then epoch; the formatted text lists the entries in
                // this order.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointMotionVelocityNorth, point.Northing));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointMotionVelocityEast, point.Easting));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointMotionVelocityUp, point.Height));
                // The epoch shares its entry with the time reference used by the transformation
                // parameters.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.TimeReference, ep));
                return result;
            }
        }

        /// <summary>
        /// Internal accessor used by equality and hashing so both read the same stored velocity.
        /// </summary>
        internal TopocentricPoint Vector
        {
            get { return point; }
        }

        internal double Epoch
        {
            get { return ep; }
        }

        /// <summary>
        /// Compares two objects for equality.
        /// </summary>
        /// <param name="left">
        /// The left object.
        /// </param>
        /// <param name="right">
        /// The right object.
        /// </param>
        /// <returns>
        /// <b>true</b> if both instances of the <see cref="PointMotionEllipsoidalParameters"/> structure are identical; otherwise <b>false</b>.
        /// </returns>
        public static bool operator ==(PointMotionEllipsoidalParameters left, PointMotionEllipsoidalParameters right)
        {
            // Delegates to the typed Equals, so the operators follow the same rules as Equals.
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two objects for inequality.
        /// </summary>
        /// <param name="left">
        /// The left object.
        /// </param>
        /// <param name="right">
        /// The right object.
        /// </param>
        /// <returns>
        /// <b>true</b> if two instances of the <see cref="PointMotionEllipsoidalParameters"/> structure are different; otherwise <b>false</b>.
        /// </returns>
        public static bool operator !=(PointMotionEllipsoidalParameters left, PointMotionEllipsoidalParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Returns a value indicating whether the current instance of the <see cref="PointMotionEllipsoidalParameters"/> structure is equal to another object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare to the current instance.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>obj</i> is an instance of <see cref="PointMotionEllipsoidalParameters"/> and equals the value of the current instance; otherwise <b>false</b>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A boxed instance of another type, or null, yields false rather than throwing.
            return obj is PointMotionEllipsoidalParameters && Equals((PointMotionEllipsoidalParameters)obj);
        }

        /// <summary>
        /// Returns a value indicating whether the current instance of the <see cref="PointMotionEllipsoidalParameters"/> structure is equal to another object.
        /// </summary>
        /// <param name="other">
        /// The object to compare to the current instance.
        /// </param>
        /// <returns>
        /// <b>true</b> if <i>other</i> equals the value of the current instance; otherwise <b>false</b>.
        /// </returns>
        public bool Equals(PointMotionEllipsoidalParameters other)
        {
            // The spatial reference identifier is not compared, so instances differing only in
            // identifier are equal.
            return Vector.Equals(other.Vector)
                && Epoch.Equals(other.Epoch);
        }

        /// <summary>
        /// Returns the hash code for the current instance of the <see cref="PointMotionEllipsoidalParameters"/> structure.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // The identifier is left out of the hash, as equality ignores it.
            return Vector.GetHashCode()
                ^ Epoch.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="PointMotionEllipsoidalParameters"/> object.
        /// </summary>
        /// <returns>
        /// The string representation.
        /// </returns>
        public override string ToString()
        {
            // Uses the current culture, so decimal separators in the text vary with the thread's
            // culture.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="PointMotionEllipsoidalParameters"/> object using the specified format.
        /// </summary>
        /// <param name="format">
        /// The format to use or <b>null</b> to use the default format.
        /// </param>
        /// <returns>
        /// The string representation.
        /// </returns>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="PointMotionEllipsoidalParameters"/> object using a specified culture-specific format.
        /// </summary>
        /// <param name="formatProvider">
        /// An <see cref="IFormatProvider"/> to supply culture-specific formatting information, or <b>null</b> to obtain the format information from the current locale setting of the operating system.
        /// </param>
        /// <returns>
        /// The string representation.
        /// </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Returns a <see cref="String"/> representation of the value of the current <see cref="PointMotionEllipsoidalParameters"/> object using the specified format and format provider.
        /// </summary>
        /// <param name="format">
        /// The format to use or <b>null</b> to use the default format.
        /// </param>
        /// <param name="formatProvider">
        /// An <see cref="IFormatProvider"/> to supply culture-specific formatting information, or <b>null</b> to obtain the format information from the current locale setting of the operating system.
        /// </param>
        /// <returns>
        /// The string representation.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A provider that is not a CultureInfo becomes null here, and the formatter receives
            // null.
            var numberFormatInfo = formatProvider as CultureInfo;
            var formatter = new CoordinateOperationParameterCollectionFormatInfo(numberFormatInfo);
            // The format is wrapped as a composite item; an empty or null format gives "{0:}", the
            // default parameter list format.
            var parameterListFormat = "{0:" + format + "}";
            // Formatting goes through the collection formatter, which renders every entry from
            // Parameters.
            return string.Format(formatter, parameterListFormat, Parameters);
        }

    }
}
