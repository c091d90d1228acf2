/*
 * Holds the single input of a vertical offset coordinate operation, a spatial reference id and an
 * offset stored as a double converted from Length. The public constructor takes a Length, while
 * the attributed internal one takes a plain double and forwards to it. Parameters exposes the
 * offset as a one-entry collection, and all ToString overloads route through the composite-format
 * overload.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    public readonly struct VerticalOffsetParameters : ICoordinateOperationParameters, IFormattable, IEquatable<VerticalOffsetParameters>
    {
        #region Construction

        /// <summary>
        /// The Length cast happens only here; the internal double constructor reaches it by casting
        /// its argument to Length first, so both paths store the value the same way.
        /// </summary>
        public VerticalOffsetParameters(Length verticalOffset, string spatialReferenceId = "")
        {
            this.verticalOffset = (double)verticalOffset;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.VerticalOffset)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.VerticalOffset)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.SpatialReferenceId)]
        internal VerticalOffsetParameters(double verticalOffset, string spatialReferenceId)
            : this((Length)verticalOffset, spatialReferenceId)
        {
        }

        #endregion // Construction

        #region Properties

        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Built anew on each read; it holds only the offset, and the spatial reference id stays
        /// out of it.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters =>
            new CoordinateOperationParameterCollection
            {
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffset, GetVerticalOffset())
            };

        #endregion // Properties

        #region State

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double verticalOffset;

        #endregion // State

        #region Implementation

        internal double GetVerticalOffset() => verticalOffset;

        #endregion // Implementation

        #region Framework overridables

        public static bool operator ==(VerticalOffsetParameters left, VerticalOffsetParameters right) =>
            left.Equals(right);

        public static bool operator !=(VerticalOffsetParameters left, VerticalOffsetParameters right) =>
            !left.Equals(right);

        public override bool Equals(object obj) =>
            obj is VerticalOffsetParameters other ? Equals(other) : false;

        /// <summary>
        /// Only the offset decides equality, so two instances with different spatial reference ids
        /// but the same offset compare equal.
        /// </summary>
        public bool Equals(VerticalOffsetParameters other) =>
            GetVerticalOffset().Equals(other.GetVerticalOffset());

        /// <summary>
        /// Matches Equals by hashing the offset alone.
        /// </summary>
        public override int GetHashCode() => GetVerticalOffset().GetHashCode();

        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast requires a CultureInfo; a different IFormatProvider throws
            // InvalidCastException.
            var parameterCollectionFormat = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

            // Doubled braces stay as literal braces, so the caller's format becomes the body of a
            // format item applied to Parameters. For example, format "0" gives "{0:0}".
            string composedFormat = "{{0:{0}}}";

            composedFormat = string.Format(CultureInfo.InvariantCulture, composedFormat, format);

            // Renders the one-entry collection through
            // CoordinateOperationParameterCollectionFormatInfo using the composed format item.
            return string.Format(parameterCollectionFormat, composedFormat, Parameters);
        }

        #endregion // Framework overridables
    }
}
