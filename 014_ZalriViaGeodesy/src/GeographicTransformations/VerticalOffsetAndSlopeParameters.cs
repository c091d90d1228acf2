/*
 * Holds the inputs of a vertical offset and slope coordinate operation: an evaluation point, a
 * vertical offset and inclinations in latitude and longitude, stored as doubles after explicit
 * conversion from Length and Angle. Parameters turns these into a fresh
 * CoordinateOperationParameterCollection on every access. The formatting overloads all funnel into
 * ToString(string, IFormatProvider), which renders that collection. Equality and the operators
 * compare the stored values through the internal getters, which code in the same assembly can also
 * call.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    public readonly struct VerticalOffsetAndSlopeParameters : ICoordinateOperationParameters, IFormattable, IEquatable<VerticalOffsetAndSlopeParameters>
    {
        #region Construction

        /// <summary>
        /// Each quantity is cast to double once here, so later reads never convert again;
        /// spatialReferenceId defaults to an empty string and is stored as given, null included.
        /// </summary>
        public VerticalOffsetAndSlopeParameters(GeographicPoint evaluationPoint, Length verticalOffset, Angle inclinationInLatitude, Angle inclinationInLongitude, string spatialReferenceId = "")
        {
            this.evaluationPoint = evaluationPoint;
            this.verticalOffset = (double)verticalOffset;
            this.inclinationInLatitude = (double)inclinationInLatitude;
            this.inclinationInLongitude = (double)inclinationInLongitude;
            this.spatialReferenceId = spatialReferenceId;
        }

        #endregion // Construction

        #region Properties

        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Entries follow a fixed order: latitude and longitude of the evaluation point, both
        /// marked as angles, then the offset and the two inclinations; a new collection is built on
        /// each read.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters =>
            new CoordinateOperationParameterCollection
            {
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPoint, GetEvaluationPoint().Latitude, ParameterKind.Angle, StringResolver.gk(-88290751), string.Empty),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPoint, GetEvaluationPoint().Longitude, ParameterKind.Angle, StringResolver.gk(-88290732), string.Empty),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffset, GetVerticalOffset()),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInLatitude, GetInclinationInLatitude()),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInLongitude, GetInclinationInLongitude())
            };

        #endregion // Properties

        #region State

        /// <summary>
        /// Reported by SpatialReferenceId and folded into GetHashCode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double verticalOffset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint evaluationPoint;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double inclinationInLatitude;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double inclinationInLongitude;

        #endregion // State

        #region Implementation

        internal double GetVerticalOffset() => verticalOffset;

        internal GeographicPoint GetEvaluationPoint() => evaluationPoint;

        internal double GetInclinationInLatitude() => inclinationInLatitude;

        internal double GetInclinationInLongitude() => inclinationInLongitude;

        #endregion // Implementation

        #region Framework overridables

        public static bool operator ==(VerticalOffsetAndSlopeParameters left, VerticalOffsetAndSlopeParameters right) =>
            left.Equals(right);

        public static bool operator !=(VerticalOffsetAndSlopeParameters left, VerticalOffsetAndSlopeParameters right) =>
            !left.Equals(right);

        public override bool Equals(object obj) =>
            obj is VerticalOffsetAndSlopeParameters other ? Equals(other) : false;

        /// <summary>
        /// Compares evaluation point, vertical offset and both inclinations, stopping at the first
        /// mismatch; double.Equals treats two NaN values as equal.
        /// </summary>
        public bool Equals(VerticalOffsetAndSlopeParameters other) =>
            GetEvaluationPoint().Equals(other.GetEvaluationPoint()) &&
            GetVerticalOffset().Equals(other.GetVerticalOffset()) &&
            GetInclinationInLatitude().Equals(other.GetInclinationInLatitude()) &&
            GetInclinationInLongitude().Equals(other.GetInclinationInLongitude());

        /// <summary>
        /// XORs the component hashes, so their order does not matter; a null spatial reference id
        /// contributes 0.
        /// </summary>
        public override int GetHashCode() =>
            GetEvaluationPoint().GetHashCode() ^
            GetVerticalOffset().GetHashCode() ^
            GetInclinationInLatitude().GetHashCode() ^
            GetInclinationInLongitude().GetHashCode() ^
            (SpatialReferenceId?.GetHashCode() ?? 0);

        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // formatProvider must be a CultureInfo, because the cast throws InvalidCastException
            // for any other provider type.
            var parameterCollectionFormat = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

            // Doubled braces stay as literal braces, so the caller's format becomes the body of a
            // format item applied to Parameters. For example, format "0" gives "{0:0}".
            string composedFormat = "{{0:{0}}}";

            composedFormat = string.Format(CultureInfo.InvariantCulture, composedFormat, format);

            // The composed format item is applied to the Parameters collection with
            // CoordinateOperationParameterCollectionFormatInfo as provider, so how each entry is
            // rendered is left to that format info.
            return string.Format(parameterCollectionFormat, composedFormat, Parameters);
        }

        #endregion // Framework overridables
    }
}
