/*
 * Holds the single value of a longitude rotation, an offset taken from an Angle, together with an
 * optional spatial reference id. LongitudeRotation reads the offset through the internal
 * LongitudeOffset accessor, while Parameters exposes it as a named entry for formatting. The
 * struct provides value equality and culture-aware formatting.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Base interface is not implemented")]
    public readonly struct LongitudeRotationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LongitudeRotationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double longitudeOffset;

        public LongitudeRotationParameters(
            Angle longitudeOffset,
            string spatialReferenceId = "")
        {
            // The explicit cast stores the Angle as a plain double, and LongitudeRotation adds
            // that number directly to a point's longitude.
            this.longitudeOffset = (double)longitudeOffset;
            this.spatialReferenceId = spatialReferenceId;
        }

        public string SpatialReferenceId
        {
            get
            {
                return this.spatialReferenceId;
            }
        }

        /// <summary>
        /// Builds a new one-entry collection on each read, labelling the offset as
        /// CoordinateOperationParameter.LongitudeOffset; the ToString overloads format this
        /// collection.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var result = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.LongitudeOffset,
                        this.LongitudeOffset())
                };

                return result;
            }
        }

        internal double LongitudeOffset()
        {
            return this.longitudeOffset;
        }

        public static bool operator ==(LongitudeRotationParameters left, LongitudeRotationParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(LongitudeRotationParameters left, LongitudeRotationParameters right)
        {
            return !left.Equals(right);
        }

        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public override bool Equals(object obj)
        {
            return obj is LongitudeRotationParameters && this.Equals((LongitudeRotationParameters)obj);
        }

        /// <summary>
        /// Only the offset takes part in equality, compared with double.Equals, so instances with
        /// equal offsets are equal whatever their spatial reference ids.
        /// </summary>
        public bool Equals(LongitudeRotationParameters other)
        {
            return this.LongitudeOffset().Equals(other.LongitudeOffset());
        }

        public override int GetHashCode()
        {
            var result =
                this.LongitudeOffset().GetHashCode() ^
                this.SpatialReferenceId.GetHashCode();

            return result;
        }

        public override string ToString()
        {
            var result = this.ToString(string.Empty, CultureInfo.CurrentCulture);

            return result;
        }

        public string ToString(string format)
        {
            var result = this.ToString(format, CultureInfo.CurrentCulture);

            return result;
        }

        public string ToString(IFormatProvider formatProvider)
        {
            var result = this.ToString(string.Empty, formatProvider);

            return result;
        }

        /// <summary>
        /// The provider is cast to CultureInfo, so it must be one. format is not applied to the
        /// collection but appended as literal text after it. With the empty format used by
        /// ToString(), the result is "Parameters: " followed by the collection and a newline.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var groupFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

            var result = string.Format(
                groupFormatInfo,
                "Parameters: {0}" + format + Environment.NewLine,
                this.Parameters);

            return result;
        }
    }
}
