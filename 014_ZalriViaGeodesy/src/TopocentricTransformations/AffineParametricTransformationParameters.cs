/*
 * Stores the A and B coefficient lists of an affine parametric transformation as an immutable
 * value and exposes them to the transformation class, which evaluates and inverts them. The
 * constructor copies both sequences into private arrays. Parameters reports the first three
 * coefficients of each, and equality and hashing compare array contents rather than references.
 */
namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;

    public readonly struct AffineParametricTransformationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<AffineParametricTransformationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] parameterA;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] parameterB;

        /// <summary>
        /// Each sequence is copied through a List, so later changes to the caller's collection do
        /// not reach the stored array, and a null sequence makes the List constructor throw
        /// ArgumentNullException. Any length is accepted here, but the members reading indexes 0 to
        /// 2 need at least three elements.
        /// </summary>
        public AffineParametricTransformationParameters(IEnumerable<double> coefficientsA, IEnumerable<double> coefficientsB, string spatialReferenceId = "")
        {
            this.parameterA = new List<double>(coefficientsA).ToArray();
            this.parameterB = new List<double>(coefficientsB).ToArray();
            this.spatialReferenceId = spatialReferenceId;
        }

        public string SpatialReferenceId => this.spatialReferenceId;

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Each read builds a fresh collection. The constant terms A0 and B0 are tagged as
                // lengths with labels, while the four multipliers use the shorter entry overload.
                // Only indexes 0 to 2 are read, so a fourth coefficient is kept but not listed,
                // and fewer than three throw IndexOutOfRangeException.
                var parameters = new CoordinateOperationParameterCollection();
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.A0, this.CoefficientsA[0], ParameterKind.Length, "A0"));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.A1, this.CoefficientsA[1]));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.A2, this.CoefficientsA[2]));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.B0, this.CoefficientsB[0], ParameterKind.Length, "B0"));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.B1, this.CoefficientsB[1]));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.B2, this.CoefficientsB[2]));
                return parameters;
            }
        }

        /// <summary>
        /// Returns the stored array itself, so code in the assembly that writes into it changes
        /// this value's coefficients, its equality and its hash.
        /// </summary>
        internal double[] CoefficientsA => this.parameterA;

        internal double[] CoefficientsB => this.parameterB;

        public static bool operator ==(AffineParametricTransformationParameters left, AffineParametricTransformationParameters right) => left.Equals(right);

        public static bool operator !=(AffineParametricTransformationParameters left, AffineParametricTransformationParameters right) => !left.Equals(right);

        /// <summary>
        /// Null or a boxed value of another type gives false.
        /// </summary>
        public override bool Equals(object obj) => obj is AffineParametricTransformationParameters && this.Equals((AffineParametricTransformationParameters)obj);

        /// <summary>
        /// Compares the coefficient arrays element by element, so two parameter sets built from the
        /// same numbers are equal. The spatial reference id is ignored.
        /// </summary>
        public bool Equals(AffineParametricTransformationParameters other) => StructuralComparisons.StructuralEqualityComparer.Equals(this.CoefficientsA, other.CoefficientsA) && StructuralComparisons.StructuralEqualityComparer.Equals(this.CoefficientsB, other.CoefficientsB);

        /// <summary>
        /// Content hashes of the arrays; the id is left out, as Equals ignores it.
        /// </summary>
        public override int GetHashCode() => StructuralComparisons.StructuralEqualityComparer.GetHashCode(this.CoefficientsA)
                                                                                 ^ StructuralComparisons.StructuralEqualityComparer.GetHashCode(this.CoefficientsB);

        /// <summary>
        /// Overloads without a provider use the current culture, and those without a format pass an
        /// empty one.
        /// </summary>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <summary>
        /// The provider must be a CultureInfo or the cast throws. The format text becomes the item
        /// format, so "G" gives "{0:G}".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var parameterFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            return string.Format(parameterFormatInfo, "{0:" + format + "}", this.Parameters);
        }
    }
}
