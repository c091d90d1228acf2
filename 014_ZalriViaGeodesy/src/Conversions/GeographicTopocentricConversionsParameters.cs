using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Represents parameters for a conversion between a <see cref="GeographicPoint"/> and a <see cref="TopocentricPoint"/>.
    /// </summary>
    public readonly struct GeographicTopocentricConversionsParameters : IEquatable<GeographicTopocentricConversionsParameters>, ICoordinateOperationParameters, IFormattable
    {
        /// <summary>
        /// The origin is the only state, so equality, hashing and formatting all derive from it and
        /// must stay in step if another field is added.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint origin;

        /// <summary>
        /// Creates and initializes a new instance of the <see cref="GeographicTopocentricConversionsParameters"/> struct.
        /// </summary>
        /// <param name="origin">The origin point.</param>
        public GeographicTopocentricConversionsParameters(GeographicPoint origin) =>
            this.origin = origin;

        /// <inheritdoc/>
        public string SpatialReferenceId => string.Empty;

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
        {
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfTopocentricOrigin, Origin.Latitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfTopocentricOrigin, Origin.Longitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.EllipsoidalHeightOfTopocentricOrigin, Origin.Altitude)
        };

        /// <summary>
        /// Internal accessor used by Equals, GetHashCode and Parameters; a default instance holds a
        /// default origin, which these members use like any other value.
        /// </summary>
        internal GeographicPoint Origin => origin;

        /// <summary>
        /// Test whether two <see cref="GeographicTopocentricConversionsParameters"/> are the same.
        /// </summary>
        /// <param name="left">The <see cref="GeographicTopocentricConversionsParameters"/> instance to compare.</param>
        /// <param name="right">The other <see cref="GeographicTopocentricConversionsParameters"/> instance to use in the comparison.</param>
        /// <returns><b>true</b> if the specified instances are equal, otherwise <b>false</b>.</returns>
        public static bool operator ==(GeographicTopocentricConversionsParameters left, GeographicTopocentricConversionsParameters right) =>
            left.Equals(right);

        /// <summary>
        /// Test whether two <see cref="GeographicTopocentricConversionsParameters"/> are different.
        /// </summary>
        /// <param name="left">The <see cref="GeographicTopocentricConversionsParameters"/> instance to compare.</param>
        /// <param name="right">The other <see cref="GeographicTopocentricConversionsParameters"/> instance to use in the comparison.</param>
        /// <returns><b>true</b> if the specified instances are not equal, otherwise <b>false</b>.</returns>
        public static bool operator !=(GeographicTopocentricConversionsParameters left, GeographicTopocentricConversionsParameters right) =>
            !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is GeographicTopocentricConversionsParameters value && Equals(value);

        /// <inheritdoc/>
        public bool Equals(GeographicTopocentricConversionsParameters other) => Origin.Equals(other.Origin);

        /// <inheritdoc/>
        public override int GetHashCode() => Origin.GetHashCode();

        /// <summary>
        /// Gets a string that represents the value of this <see cref="GeographicTopocentricConversionsParameters"/> instance.
        /// </summary>
        /// <returns>The string representation of this instance.</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets a string that represents the value of this <see cref="GeographicTopocentricConversionsParameters"/> instance in a specified format.
        /// </summary>
        /// <param name="format">The format to use when converting the value of this instance.</param>
        /// <returns>The string representation of this instance.</returns>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets a string that represents the value of this <see cref="GeographicTopocentricConversionsParameters"/> instance in the specified culture-specific format.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of this instance.</returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Gets a string that represents the value of this <see cref="GeographicTopocentricConversionsParameters"/> instance in the specified format and culture-specific format.
        /// </summary>
        /// <param name="format">The format to use when converting the value of this instance.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of this instance.</returns>
        public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), $"{{0,8:{format}}}", Parameters);
    }
}
