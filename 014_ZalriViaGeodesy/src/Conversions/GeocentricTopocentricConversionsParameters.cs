using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Defines coordinate operation parameters of the conversions between geocentric coordinates and topocentric coordinates.
    /// </summary>
    public readonly struct GeocentricTopocentricConversionsParameters
        : IEquatable<GeocentricTopocentricConversionsParameters>, ICoordinateOperationParameters, IFormattable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricPoint _origin;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeocentricTopocentricConversionsParameters" /> structure.
        /// </summary>
        /// <param name="origin">
        /// The origin point of the topocentric system.
        /// </param>
        public GeocentricTopocentricConversionsParameters(GeocentricPoint origin) => _origin = origin;

        /// <summary>
        /// Gets the Spatial Reference System (SRS) identifier.
        /// </summary>
        public string SpatialReferenceId => string.Empty;

        /// <summary>
        /// Gets the collection of coordinate operation parameters.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on every read, so callers can change it without
                // affecting this value.
                var collection = new CoordinateOperationParameterCollection();
                // Abscissa, ordinate and applicate correspond to the origin's X, Y and Z, in that
                // order.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeocentricXOfTopocentricOrigin, Origin.X));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeocentricYOfTopocentricOrigin, Origin.Y));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeocentricZOfTopocentricOrigin,  Origin.Z));
                return collection;
            }
        }

        /// <summary>
        /// Equality and the hash code rest only on the origin, so two parameter sets with equal
        /// origins are interchangeable.
        /// </summary>
        internal GeocentricPoint Origin => _origin;
        
        /// <summary>
        /// Indicates whether two instances of <see cref="GeocentricTopocentricConversionsParameters" /> are equal.
        /// </summary>
        /// <param name="left">
        /// The first object to compare.
        /// </param>
        /// <param name="right">
        /// The second object to compare.
        /// </param>
        /// <returns>
        /// True if the objects are equal; otherwise, false.
        /// </returns>
        public static bool operator ==(GeocentricTopocentricConversionsParameters left, GeocentricTopocentricConversionsParameters right) => left.Equals(right);

        /// <summary>
        /// Indicates whether two instances of <see cref="GeocentricTopocentricConversionsParameters" /> are different.
        /// </summary>
        /// <param name="left">
        /// The first object to compare.
        /// </param>
        /// <param name="right">
        /// The second object to compare.
        /// </param>
        /// <returns>
        /// True if the objects are different; otherwise, false.
        /// </returns>
        public static bool operator !=(GeocentricTopocentricConversionsParameters left, GeocentricTopocentricConversionsParameters right) => !left.Equals(right);

        /// <summary>
        /// Indicates whether the current object is equal to a specified object.
        /// </summary>
        /// <param name="obj">
        /// The object to compare against the current object.
        /// </param>
        /// <returns>
        /// True if the specified object is equal to the current object; otherwise, false.
        /// </returns>
        public override bool Equals(object obj) => (obj is GeocentricTopocentricConversionsParameters o) ? Equals(o) : false;

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        /// An object to compare against the current object.
        /// </param>
        /// <returns>
        /// True if the current object is equal to the <i>other</i> parameter; otherwise, false.
        /// </returns>
        public bool Equals(GeocentricTopocentricConversionsParameters other) => Origin.Equals(other.Origin);

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode() => Origin.GetHashCode();

        /// <summary>
        /// Gets the <see cref="String" /> that represents the spatial reference.
        /// </summary>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets the <see cref="String" /> that represents the spatial reference.
        /// </summary>
        /// <param name="format">
        /// The format to use, or null to use the default format.
        /// </param>
        public string ToString(string format) => ToString(format ?? string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets the <see cref="String" /> that represents the spatial reference.
        /// </summary>
        /// <param name="formatProvider">
        /// The format provider to use, or null to use the current format provider.
        /// </param>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Gets the <see cref="String" /> that represents the spatial reference.
        /// </summary>
        /// <param name="format">
        /// The format to use, or null to use the default format.
        /// </param>
        /// <param name="formatProvider">
        /// The format provider to use, or null to use the current format provider.
        /// </param>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast throws when formatProvider is not a CultureInfo. A null provider is passed
            // through as null.
            var info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The format string is placed into the output text itself and is then used as a
            // composite format with the parameter collection as the only argument. Any braces in
            // it are therefore read as format items.
            string s = "{{method=geocenter-to-geodetic;epsg=" + format + "}}";
            return string.Format(info, s, Parameters);
        }
    }
}
