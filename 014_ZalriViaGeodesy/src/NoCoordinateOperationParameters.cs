using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents neutral coordinate operation parameters.
    /// </summary>
    public readonly struct NoCoordinateOperationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<NoCoordinateOperationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly String spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="NoCoordinateOperationParameters"/> structure.
        /// </summary>
        /// <param name="spatialReferenceId">Spatial reference identifier present only for backwards compatibility reasons.</param>
        /// <exception cref="ArgumentNullException"><paramref name="spatialReferenceId"/> is <see langword="null"/>.</exception>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.SpatialReferenceId)]
        public NoCoordinateOperationParameters(String spatialReferenceId = "")
        {
            // Null is rejected, so the stored identifier is null only for a default-constructed
            // struct.
            this.spatialReferenceId = spatialReferenceId ?? throw new ArgumentNullException(nameof(spatialReferenceId));
        }

        /// <inheritdoc/>
        public String SpatialReferenceId
        {
            get
            {
                ref readonly NoCoordinateOperationParameters noCoordinateOperationParameters = ref this;
                var value = noCoordinateOperationParameters.spatialReferenceId;
                // A default struct has a null field, so the getter substitutes an empty string.
                return value ??= String.Empty;
            }
        }

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters
        {
            // A neutral operation has no parameters, so an empty collection is returned every
            // time.
            get { return new CoordinateOperationParameterCollection(); }
        }

        /// <summary>
        /// Compares this instance with another operation method.
        /// </summary>
        /// <param name="left">This instance.</param>
        /// <param name="right">This instance.</param>
        /// <returns><see langword="true"/> if both instances are equal; otherwise, <see langword="false"/>.</returns>
        public static Boolean operator ==(NoCoordinateOperationParameters left, NoCoordinateOperationParameters right)
        {
            NoCoordinateOperationParameters otherObject = right;
            return left.Equals(otherObject);
        }

        /// <summary>
        /// Compares this instance with another operation method.
        /// </summary>
        /// <param name="left">Another instance.</param>
        /// <param name="right">This instance.</param>
        /// <returns><see langword="true"/> if both instances are not equal; otherwise, <see langword="false"/>.</returns>
        public static Boolean operator !=(NoCoordinateOperationParameters left, NoCoordinateOperationParameters right)
        {
            NoCoordinateOperationParameters otherObject = right;
            return !left.Equals(otherObject);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
        public override Boolean Equals(Object obj)
        {
            if (obj is NoCoordinateOperationParameters otherParameters)
            {
                return this.Equals(otherParameters);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
        public Boolean Equals(NoCoordinateOperationParameters other)
        {
            // All instances compare equal whatever their spatial reference identifier.
            return true;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override Int32 GetHashCode()
        {
            ref readonly NoCoordinateOperationParameters noCoordinateOperationParameters = ref this;
            // The hash depends on the identifier, although Equals treats all instances as equal.
            return noCoordinateOperationParameters.SpatialReferenceId.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current object.
        /// </summary>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public override String ToString()
        {
            ref readonly NoCoordinateOperationParameters noCoordinateOperationParameters = ref this;
            return noCoordinateOperationParameters.ToString(String.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the value of the current object using the specified format.
        /// </summary>
        /// <param name="format">A standard or custom format string.</param>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public String ToString(String format)
        {
            ref readonly NoCoordinateOperationParameters noCoordinateOperationParameters = ref this;
            return noCoordinateOperationParameters.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="formatProvider">An object that provides culture-specific formatting information.</param>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public String ToString(IFormatProvider formatProvider)
        {
            ref readonly NoCoordinateOperationParameters noCoordinateOperationParameters = ref this;
            return noCoordinateOperationParameters.ToString(String.Empty, formatProvider);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="format">A standard or custom format string.</param>
        /// <param name="formatProvider">An object that provides culture-specific formatting information.</param>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public String ToString(String format, IFormatProvider formatProvider)
        {
            IFormatProvider formatProvider1 = formatProvider;
            // A provider that is not a CultureInfo throws InvalidCastException at this cast.
            CoordinateOperationParameterCollectionFormatInfo formatter = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo) formatProvider1);
            String formatString = "{0:" + format + "}";
            ref readonly NoCoordinateOperationParameters noCoordinateOperationParameters = ref this;
            return String.Format(formatter, formatString, noCoordinateOperationParameters.Parameters);
        }
    }
}
