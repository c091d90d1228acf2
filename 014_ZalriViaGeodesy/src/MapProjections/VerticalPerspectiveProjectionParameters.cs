#pragma warning disable

using ZalriVia.Geodesy.MapProjections;
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the parameters of the <see cref="CoordinateOperationMethod.VerticalPerspective"/> and <see cref="CoordinateOperationMethod.VerticalPerspectiveOrthographicCase"/> coordinate
    /// operation methods.
    /// </summary>
    public readonly struct VerticalPerspectiveProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<VerticalPerspectiveProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Length viewpointHeight;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly String spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint topocentricOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod operationMethod;

        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalPerspectiveProjectionParameters"/> structure.
        /// </summary>
        /// <param name="topocentricOrigin">Origin of topocentric coordinates.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier.</param>
        public VerticalPerspectiveProjectionParameters(GeographicPoint topocentricOrigin, String spatialReferenceId = "")
        {
            // This constructor selects the orthographic case, which has no finite viewpoint.
            this.topocentricOrigin = topocentricOrigin;
            // Positive infinity stands for a viewpoint infinitely far away; the orthographic case
            // never reports this value through Parameters.
            this.viewpointHeight = (Length)Double.PositiveInfinity;
            this.spatialReferenceId = spatialReferenceId;
            // The method recorded here decides which entries Parameters returns, so each
            // constructor fixes it to match the fields it sets.
            this.operationMethod = CoordinateOperationMethod.VerticalPerspectiveOrthographicCase;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalPerspectiveProjectionParameters"/> structure.
        /// </summary>
        /// <param name="topocentricOrigin">Origin of topocentric coordinates.</param>
        /// <param name="viewpointHeight">Viewpoint height.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier.</param>
        public VerticalPerspectiveProjectionParameters(GeographicPoint topocentricOrigin, Length viewpointHeight, String spatialReferenceId = "")
        {
            // This constructor selects the general vertical perspective method, whose viewpoint
            // height is finite and reported.
            this.topocentricOrigin = topocentricOrigin;
            this.viewpointHeight = viewpointHeight;
            this.spatialReferenceId = spatialReferenceId;
            // Unlike the other constructor, the spatial reference identifier is stored as given
            // here, without a null check.
            this.operationMethod = CoordinateOperationMethod.VerticalPerspective;
        }

        /// <inheritdoc/>
        public String SpatialReferenceId
        {
            get
            {
                ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
                return verticalPerspectiveProjectionParameters.spatialReferenceId;
            }
        }

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Latitude and longitude of the topocentric origin are present for both methods,
                // so they open the collection in this order.
                CoordinateOperationParameterCollection collection = new CoordinateOperationParameterCollection()
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfTopocentricOrigin,    this.GetTopocentricOrigin().Latitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfTopocentricOrigin,   this.GetTopocentricOrigin().Longitude)
                };

                // Any method other than the general vertical perspective returns only the two
                // origin entries, leaving out height and viewpoint.
                if (this.operationMethod != CoordinateOperationMethod.VerticalPerspective)
                {
                    // Vertical Perspective Orthographic case is a special case.
                    return collection;
                }

                // Ellipsoidal height comes before the viewpoint height, so consumers that read
                // entries by position see a fixed order.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EllipsoidalHeightOfTopocentricOrigin, this.GetTopocentricOrigin().Altitude));
                // The viewpoint height is converted to a Double, in the same way
                // GetViewpointHeight converts it.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ViewpointHeight,                        (Double)this.viewpointHeight));

                return collection;
            }
        }

        internal GeographicPoint GetTopocentricOrigin()
        {
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return verticalPerspectiveProjectionParameters.topocentricOrigin;
        }

        internal Double GetViewpointHeight()
        {
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return (Double)verticalPerspectiveProjectionParameters.viewpointHeight;
        }

        internal CoordinateOperationMethod GetOperationMethod()
        {
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return verticalPerspectiveProjectionParameters.operationMethod;
        }

        /// <summary>
        /// Compares this instance with another operation method.
        /// </summary>
        /// <param name="left">This instance.</param>
        /// <param name="right">This instance.</param>
        /// <returns><see langword="true"/> if both instances are equal; otherwise, <see langword="false"/>.</returns>
        public static Boolean operator ==(VerticalPerspectiveProjectionParameters left, VerticalPerspectiveProjectionParameters right)
        {
            VerticalPerspectiveProjectionParameters otherObject = right;
            return left.Equals(otherObject);
        }

        /// <summary>
        /// Compares this instance with another operation method.
        /// </summary>
        /// <param name="left">Another instance.</param>
        /// <param name="right">This instance.</param>
        /// <returns><see langword="true"/> if both instances are not equal; otherwise, <see langword="false"/>.</returns>
        public static Boolean operator !=(VerticalPerspectiveProjectionParameters left, VerticalPerspectiveProjectionParameters right)
        {
            VerticalPerspectiveProjectionParameters otherObject = right;
            return !left.Equals(otherObject);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><see langword="true"/> if the specified object is equal to the current object; otherwise, <see langword="false"/>.</returns>
        public override Boolean Equals(Object obj)
        {
            if (obj is VerticalPerspectiveProjectionParameters otherParameters)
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
        public Boolean Equals(VerticalPerspectiveProjectionParameters other)
        {
            // Equality compares only the topocentric origin and the viewpoint height; the
            // operation method and spatial reference identifier are not part of it.
            Boolean value = this.GetTopocentricOrigin().Equals(other.GetTopocentricOrigin()) && this.viewpointHeight.Equals(other.viewpointHeight);

            return value;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
        public override Int32 GetHashCode()
        {
            // The spatial reference identifier is left out of the hash, as Equals ignores it.
            return this.GetTopocentricOrigin().GetHashCode() ^ this.viewpointHeight.GetHashCode();
        }

        /// <summary>
        /// Returns a <see cref="String"/> that represents the current object.
        /// </summary>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public override String ToString()
        {
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return verticalPerspectiveProjectionParameters.ToString(String.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the value of the current object using the specified format.
        /// </summary>
        /// <param name="format">A standard or custom format string.</param>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public String ToString(String format)
        {
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return verticalPerspectiveProjectionParameters.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Formats the value of the current instance using the specified format.
        /// </summary>
        /// <param name="formatProvider">An object that provides culture-specific formatting information.</param>
        /// <returns>A comma-separated list of name-value pairs denoting the coordinate operation parameters.</returns>
        public String ToString(IFormatProvider formatProvider)
        {
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return verticalPerspectiveProjectionParameters.ToString(String.Empty, formatProvider);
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
            // The provider is cast to CultureInfo, so passing any other IFormatProvider throws
            // InvalidCastException; a null provider passes the cast as null.
            CoordinateOperationParameterCollectionFormatInfo formatter = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo) formatProvider1);
            // The format is wrapped as a composite item, so an empty format yields "{0:}" and the
            // collection formatter receives an empty format string.
            String formatString = "{0:" + format + "}";
            ref readonly VerticalPerspectiveProjectionParameters verticalPerspectiveProjectionParameters = ref this;
            return String.Format(formatter, formatString, verticalPerspectiveProjectionParameters.Parameters);
        }
    }
}
