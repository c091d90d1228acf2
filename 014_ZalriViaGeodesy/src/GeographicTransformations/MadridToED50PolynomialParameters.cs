/*
 * Holds the coefficients of the Madrid-to-ED50 polynomial: four A terms for the latitude
 * correction, four B terms and a longitude offset for the longitude correction, plus an optional
 * spatial reference id. MadridToED50Polynomial reads the raw values through the internal
 * accessors. Parameters presents them as nine named entries for formatting. Equality and hashing
 * cover the coefficients and the offset but not the id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "Base interface is not implemented")]
    public readonly struct MadridToED50PolynomialParameters : ICoordinateOperationParameters, IFormattable, IEquatable<MadridToED50PolynomialParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Index 0 is the constant term, and indices 1 to 3 multiply latitude, longitude and
        /// altitude.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] coefficientsA;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double longitudeOffset;

        /// <summary>
        /// Same layout as coefficientsA, used for the longitude polynomial; the longitude offset is
        /// held separately.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] coefficientsB;

        public MadridToED50PolynomialParameters(
            IEnumerable<double> coefficientsA,
            Angle longitudeOffset,
            IEnumerable<double> coefficientsB,
            string spatialReferenceId = "")
        {
            // The sequences are copied into new arrays, so later changes to the caller's
            // collection do not reach this struct. A null sequence makes the List constructor
            // throw ArgumentNullException.
            this.coefficientsA = new List<double>(coefficientsA).ToArray();
            this.longitudeOffset = (double)longitudeOffset;
            this.coefficientsB = new List<double>(coefficientsB).ToArray();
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
        /// Each read builds nine entries in a fixed order, with the longitude offset labelled B00
        /// between A3 and B0. Indexing needs at least four coefficients in each array, and any
        /// beyond index 3 are not shown.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var result = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.A0,
                        this.CoefficientsA()[0]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.A1,
                        this.CoefficientsA()[1]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.A2,
                        this.CoefficientsA()[2]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.A3,
                        this.CoefficientsA()[3]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.B00,
                        this.LongitudeOffset()),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.B0,
                        this.CoefficientsB()[0]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.B1,
                        this.CoefficientsB()[1]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.B2,
                        this.CoefficientsB()[2]),
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.B3,
                        this.CoefficientsB()[3])
                };

                return result;
            }
        }

        /// <summary>
        /// Returns the stored array itself, not a copy.
        /// </summary>
        internal double[] CoefficientsA()
        {
            return this.coefficientsA;
        }

        internal double LongitudeOffset()
        {
            return this.longitudeOffset;
        }

        internal double[] CoefficientsB()
        {
            return this.coefficientsB;
        }

        public static bool operator ==(MadridToED50PolynomialParameters left, MadridToED50PolynomialParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(MadridToED50PolynomialParameters left, MadridToED50PolynomialParameters right)
        {
            return !left.Equals(right);
        }

        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        public override bool Equals(object obj)
        {
            return obj is MadridToED50PolynomialParameters && this.Equals((MadridToED50PolynomialParameters)obj);
        }

        /// <summary>
        /// Arrays are compared element by element with SequenceEqual, so instances built from
        /// separate but equal sequences are equal. Coefficients beyond index 3 also count.
        /// </summary>
        public bool Equals(MadridToED50PolynomialParameters other)
        {
            return
                this.CoefficientsA().SequenceEqual(other.CoefficientsA()) &&
                this.LongitudeOffset().Equals(other.LongitudeOffset()) &&
                this.CoefficientsB().SequenceEqual(other.CoefficientsB());
        }

        /// <summary>
        /// Each array is folded with the multiply-by-31 scheme, so A = [a0, a1] gives h(a0)·31 +
        /// h(a1). The two array hashes and the offset hash are then combined with XOR, and int
        /// overflow wraps in the default unchecked context.
        /// </summary>
        public override int GetHashCode()
        {
            var result =
                this.CoefficientsA().Aggregate(0, (hash, value) => (hash * 31) + value.GetHashCode()) ^
                this.LongitudeOffset().GetHashCode() ^
                this.CoefficientsB().Aggregate(0, (hash, value) => (hash * 31) + value.GetHashCode());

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
        /// formatProvider is cast to CultureInfo and must be one. format is appended as literal
        /// text after the formatted collection rather than applied to it.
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
