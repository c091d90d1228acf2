using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Represents the parameters for converting geographic coordinates to other type of geographic coordinates.
    /// </summary>
    public readonly struct GeographicOffsetsParameters :
        ICoordinateOperationParameters,
        IFormattable,
        IEquatable<GeographicOffsetsParameters>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly String _spatialReferenceId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeographicPoint _offsets;

        /// <summary>
        /// Initializes a new instance of <see cref="GeographicOffsetsParameters"/> struct with the specified parameters.
        /// </summary>
        /// <param name="offsets">A <see cref="GeographicPoint"/> that specifies geographic coordinate offsets.</param>
        /// <param name="spatialReferenceId">Spatial reference system identifier (optional).</param>
        public GeographicOffsetsParameters(GeographicPoint offsets, String spatialReferenceId = "")
        {
            // The offsets are one point holding latitude, longitude and height shifts; a NaN
            // height marks a 2D set.
            _offsets = offsets;
            // The identifier is kept for reference only; Equals and the hash ignore it.
            _spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets spatial reference system identifier.
        /// </summary>
        /// <value>String containing spatial reference system identifier.</value>
        public String SpatialReferenceId => _spatialReferenceId;

        /// <summary>
        /// Gets a collection of the parameter entries.
        /// </summary>
        /// <value>A <see cref="CoordinateOperationParameterCollection"/> that contains information about parameters
        /// and their values, types and measurement units.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A NaN height offset means no vertical shift, so only the two horizontal entries
                // are listed and no meaningless NaN entry is printed.
                if (Double.IsNaN(Offsets.Altitude))
                    return new CoordinateOperationParameterCollection()
                    {
                        new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOffset, Offsets.Latitude),
                        new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOffset, Offsets.Longitude)
                    };
                
                // With a real height offset, three entries are listed in the order latitude,
                // longitude, vertical.
                return new CoordinateOperationParameterCollection()
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOffset, Offsets.Latitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOffset, Offsets.Longitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffset, Offsets.Altitude)
                };
            }
        }

        internal GeographicPoint Offsets => _offsets;

        /// <summary>
        /// Returns true if left parameters are identical to right parameters.
        /// </summary>
        /// <param name="left">Left parameters to compare.</param>
        /// <param name="right">Right parameters to compare.</param>
        /// <returns>Boolean value that indicates whether left parameters are identical to right parameters.</returns>
        public static Boolean operator ==(GeographicOffsetsParameters left, GeographicOffsetsParameters right) => left.Equals(right);

        /// <summary>
        /// Returns true if left parameters aren't identical to right parameters.
        /// </summary>
        /// <param name="left">Left parameters to compare.</param>
        /// <param name="right">Right parameters to compare.</param>
        /// <returns>Boolean value that indicates whether left parameters aren't identical to right parameters.</returns>
        public static Boolean operator !=(GeographicOffsetsParameters left, GeographicOffsetsParameters right) => !left.Equals(right);

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><strong>true</strong> if the specified object is equal to the current object, 
        /// otherwise, <strong>false</strong>.</returns>
        public override bool Equals(object obj) => obj is GeographicOffsetsParameters && Equals((GeographicOffsetsParameters)obj);

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The <see cref="GeographicOffsetsParameters"/> object to compare with the current object.</param>
        /// <returns><strong>true</strong> if the specified <see cref="GeographicOffsetsParameters"/> 
        /// is equal to the current object, otherwise, <strong>false</strong>.</returns>
        public Boolean Equals(GeographicOffsetsParameters other) => Offsets.Equals(other.Offsets);

        /// <summary>
        /// Returns a hash code for this <see cref="GeographicOffsetsParameters"/> object.
        /// </summary>
        /// <returns>An integer value that specifies a hash value for this 
        /// <see cref="GeographicOffsetsParameters"/> object.</returns>
        public override int GetHashCode()
        {
            // Like Equals, the hash uses only the offsets, so equal values hash alike.
            var hash = Offsets.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <returns>string representation of the current object.</returns>
        public override String ToString() => ToString(String.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <returns>string representation of the current object.</returns>
        public String ToString(String format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <param name="formatProvider">The format provider object.</param>
        /// <returns>string representation of the current object.</returns>
        public String ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <param name="format">The <see cref="String"/> that contains the unit abbreviation.</param>
        /// <param name="formatProvider">The format provider object.</param>
        /// <returns>string representation of the current object.</returns>
        public String ToString(String format, IFormatProvider formatProvider)
        {
            // The format provider must be a CultureInfo; any other provider throws on this cast.
            var cfi = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            String fmt = "{0:" + format + "}";
            var result = String.Format(cfi, fmt, Parameters);
            return result;
        }
    }
}
