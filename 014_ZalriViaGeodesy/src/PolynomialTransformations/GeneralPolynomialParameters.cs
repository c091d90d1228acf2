using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;

namespace ZalriVia.Geodesy.PolynomialTransformations
{
    #region Constructor and parameters.

    /// <summary>
    /// Parameters necessary to apply Polynomial transformations.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This structure is used to pass the general polynomial parameters to a polynomial coordinate operation.
    /// </para>
    /// <para>
    /// Objects of this structure, that are instances of <see cref="System.IEquatable{T}" />,
    /// <see cref="object.Equals(object)" /> and <see cref="object.GetHashCode" />, and thus can
    /// be compared and/or used as keys in dictionaries.
    /// </para>
    /// <para>
    /// The structure implements <see cref="IFormattable" />: respectively, the
    /// <see cref="object.ToString()">ToString()</see> methods produce a representation of the
    /// entry in name/value pairs.
    /// </para>
    /// </remarks>
    public readonly struct GeneralPolynomialParameters : ICoordinateOperationParameters, IFormattable, IEquatable<GeneralPolynomialParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double ordinate1OfEvaluationPointInSourceCrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double ordinate2OfEvaluationPointInSourceCrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double ordinate1OfEvaluationPointInTargetCrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double ordinate2OfEvaluationPointInTargetCrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double scalingFactorForSourceCrsCoordinateDifferences;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double scalingFactorForTargetCrsCoordinateDifferences;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double[] coefficientsA;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double[] coefficientsB;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly CoordinateOperationDirection direction;

        /// <summary>
        /// Initializes a new instance  of the <see cref="GeneralPolynomialParameters" /> structure.
        /// </summary>
        /// <param name="ordinate1OfEvaluationPointInSourceCrs">The first coordinate of the evaluation point in the source CRS.</param>
        /// <param name="ordinate2OfEvaluationPointInSourceCrs">The second coordinate of the evaluation point in the source CRS.</param>
        /// <param name="ordinate1OfEvaluationPointInTargetCrs">The first coordinate of the evaluation point in the target CRS.</param>
        /// <param name="ordinate2OfEvaluationPointInTargetCrs">The second coordinate of the evaluation point in the target CRS.</param>
        /// <param name="scalingFactorForSourceCrsCoordinateDifferences">The scaling factor for the source CRS coordinate difference.</param>
        /// <param name="scalingFactorForTargetCrsCoordinateDifferences">The scaling factor for the target CRS coordinate difference.</param>
        /// <param name="coefficientsA">The factors for A.</param>
        /// <param name="coefficientsB">The factors for B.</param>
        /// <param name="direction">The direction of the operation</param>
        /// <param name="spatialReferenceId">The id of the spatial reference.</param>
        /// <exception cref="ArgumentNullException"><paramref name="coefficientsA"/> or <paramref name="coefficientsB"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="direction"/> contains an invalid value.</exception>
        /// <exception cref="ArgumentException">The number of coefficients in <paramref name="coefficientsA"/> and <paramref name="coefficientsB"/> don't have the same number of coefficients or the number of coefficients isn't valid.</exception>
        public GeneralPolynomialParameters(double ordinate1OfEvaluationPointInSourceCrs, double ordinate2OfEvaluationPointInSourceCrs,
            double ordinate1OfEvaluationPointInTargetCrs, double ordinate2OfEvaluationPointInTargetCrs,
            ScaleFactor scalingFactorForSourceCrsCoordinateDifferences, ScaleFactor scalingFactorForTargetCrsCoordinateDifferences,
            ICollection<double> coefficientsA, ICollection<double> coefficientsB,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = ""
            )
        {
            if (coefficientsA == null) throw new ArgumentNullException(nameof(coefficientsA));
            if (coefficientsB == null) throw new ArgumentNullException(nameof(coefficientsB));
            // Counts must match because each A coefficient is named by the same position in the A
            // table as its B partner in the B table.
            if (coefficientsA.Count != coefficientsB.Count) throw new ArgumentException(ErrorMessages.CoefficientCountMismatch());

            // Only the two defined directions are accepted, so an out-of-range value cast to the
            // enum throws here rather than later when the transformation runs.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // Accepted counts are the term counts of a full two-variable polynomial, (n+1)(n+2)/2
            // for degree n: degree 2 gives 6, 3 gives 10, 4 gives 15 and 6 gives 28. Any other
            // count, including zero, throws.
            switch (coefficientsA.Count)
            {
                case 6:
                case 10:
                case 15:
                case 28:
                    break;
                default:
					throw new ArgumentException(ErrorMessages.InvalidCoefficientCount());
            }

            this.ordinate1OfEvaluationPointInSourceCrs = ordinate1OfEvaluationPointInSourceCrs;
            this.ordinate2OfEvaluationPointInSourceCrs = ordinate2OfEvaluationPointInSourceCrs;
            this.ordinate1OfEvaluationPointInTargetCrs = ordinate1OfEvaluationPointInTargetCrs;
            this.ordinate2OfEvaluationPointInTargetCrs = ordinate2OfEvaluationPointInTargetCrs;
            this.scalingFactorForSourceCrsCoordinateDifferences = (double)scalingFactorForSourceCrsCoordinateDifferences;
            this.scalingFactorForTargetCrsCoordinateDifferences = (double)scalingFactorForTargetCrsCoordinateDifferences;
            // Copying into new arrays means later edits to the caller's collections do not change
            // this instance.
            this.coefficientsA = new List<double>(coefficientsA).ToArray();
            this.coefficientsB = new List<double>(coefficientsB).ToArray();
            this.direction = direction;
            // Stored as given; it is an empty string when the argument is omitted.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <inheritdoc/>.
        public string SpatialReferenceId { get { return this.spatialReferenceId; } }

        /// <inheritdoc/>.
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on every read, so each access allocates, and changing
                // the returned collection does not affect this instance.
                CoordinateOperationParameterCollection result = new CoordinateOperationParameterCollection();

                // The evaluation-point ordinates are added with ParameterKind.Undefined and empty
                // unit strings, so no unit is attached to them. The scale entries use the shorter
                // overload.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPointInSourceCrs, this.GetSourceOrdinate1(), ParameterKind.Undefined, "", string.Empty));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPointInSourceCrs, this.GetSourceOrdinate2(), ParameterKind.Undefined, "", string.Empty));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs, this.GetTargetOrdinate1(), ParameterKind.Undefined, "", string.Empty));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs, this.GetTargetOrdinate2(), ParameterKind.Undefined, "", string.Empty));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScalingFactorForSourceCrsCoordinateDifferences, this.GetSourceScale()));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScalingFactorForTargetCrsCoordinateDifferences, this.GetTargetScale()));

                // Names are ordered by total degree, and within one degree from the highest power
                // of U down to the highest power of V. For degree 2 this gives A0, AU1V0, AU0V1,
                // AU2V0, AU1V1, AU0V2. The 28 names cover the largest count the constructor
                // accepts, so the index below stays inside the table.
                CoordinateOperationParameter[] CoordinateOperationParametersA =
                {
                    CoordinateOperationParameter.A0,
                    CoordinateOperationParameter.AU1V0,
                    CoordinateOperationParameter.AU0V1,
                    CoordinateOperationParameter.AU2V0,
                    CoordinateOperationParameter.AU1V1,
                    CoordinateOperationParameter.AU0V2,
                    CoordinateOperationParameter.AU3V0,
                    CoordinateOperationParameter.AU2V1,
                    CoordinateOperationParameter.AU1V2,
                    CoordinateOperationParameter.AU0V3,
                    CoordinateOperationParameter.AU4V0,
                    CoordinateOperationParameter.AU3V1,
                    CoordinateOperationParameter.AU2V2,
                    CoordinateOperationParameter.AU1V3,
                    CoordinateOperationParameter.AU0V4,
                    CoordinateOperationParameter.AU5V0,
                    CoordinateOperationParameter.AU4V1,
                    CoordinateOperationParameter.AU3V2,
                    CoordinateOperationParameter.AU2V3,
                    CoordinateOperationParameter.AU1V4,
                    CoordinateOperationParameter.AU0V5,
                    CoordinateOperationParameter.AU6V0,
                    CoordinateOperationParameter.AU5V1,
                    CoordinateOperationParameter.AU4V2,
                    CoordinateOperationParameter.AU3V3,
                    CoordinateOperationParameter.AU2V4,
                    CoordinateOperationParameter.AU1V5,
                    CoordinateOperationParameter.AU0V6
                };

                // Same ordering as the A table; the name at position i belongs to the B
                // coefficient paired with the A coefficient at position i.
                CoordinateOperationParameter[] CoordinateOperationParametersB =
                {
                    CoordinateOperationParameter.B0,
                    CoordinateOperationParameter.BU1V0,
                    CoordinateOperationParameter.BU0V1,
                    CoordinateOperationParameter.BU2V0,
                    CoordinateOperationParameter.BU1V1,
                    CoordinateOperationParameter.BU0V2,
                    CoordinateOperationParameter.BU3V0,
                    CoordinateOperationParameter.BU2V1,
                    CoordinateOperationParameter.BU1V2,
                    CoordinateOperationParameter.BU0V3,
                    CoordinateOperationParameter.BU4V0,
                    CoordinateOperationParameter.BU3V1,
                    CoordinateOperationParameter.BU2V2,
                    CoordinateOperationParameter.BU1V3,
                    CoordinateOperationParameter.BU0V4,
                    CoordinateOperationParameter.BU5V0,
                    CoordinateOperationParameter.BU4V1,
                    CoordinateOperationParameter.BU3V2,
                    CoordinateOperationParameter.BU2V3,
                    CoordinateOperationParameter.BU1V4,
                    CoordinateOperationParameter.BU0V5,
                    CoordinateOperationParameter.BU6V0,
                    CoordinateOperationParameter.BU5V1,
                    CoordinateOperationParameter.BU4V2,
                    CoordinateOperationParameter.BU3V3,
                    CoordinateOperationParameter.BU2V4,
                    CoordinateOperationParameter.BU1V5,
                    CoordinateOperationParameter.BU0V6
                };

                // The position of each stored coefficient selects its name. With 6 coefficients
                // only the first 6 names are used.
                int index = 0;
                foreach (double value in this.GetSourceCoefficients())
                {
                    result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParametersA[index++], value));
                }

                index = 0;
                foreach (double value in this.GetTargetCoefficients())
                {
                    result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParametersB[index++], value));
                }

                // The direction, an enum, binds to the object overload and is stored as a non-numerical value.
                // PolynomialTransformationBase reads OperationDirection back from
                // NonNumericalValue and only accepts a CoordinateOperationDirection there.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, this.GetDirection()));

                return result;
            }
        }

        internal double GetSourceOrdinate1() { return this.ordinate1OfEvaluationPointInSourceCrs; }

        internal double GetSourceOrdinate2() { return this.ordinate2OfEvaluationPointInSourceCrs; }

        internal double GetTargetOrdinate1() { return this.ordinate1OfEvaluationPointInTargetCrs; }

        internal double GetTargetOrdinate2() { return this.ordinate2OfEvaluationPointInTargetCrs; }

        internal double GetSourceScale() { return this.scalingFactorForSourceCrsCoordinateDifferences; }

        internal double GetTargetScale() { return this.scalingFactorForTargetCrsCoordinateDifferences; }

        /// <summary>
        /// These getters return the stored arrays themselves, not copies, so callers inside the
        /// assembly must not write into them.
        /// </summary>
        internal double[] GetSourceCoefficients() { return this.coefficientsA; }

        internal double[] GetTargetCoefficients() { return this.coefficientsB; }

        internal CoordinateOperationDirection GetDirection() { return this.direction; }

        /// <summary>
        ///  Determines whether two specified instances of <see cref="GeneralPolynomialParameters"/> are equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are equal; otherwise, <see langword="false"/>.</returns>
        public static bool operator ==(GeneralPolynomialParameters left, GeneralPolynomialParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        ///  Determines whether two specified instances of <see cref="GeneralPolynomialParameters"/> are not equal.
        /// </summary>
        /// <param name="left">The first object to compare.</param>
        /// <param name="right">The second object to compare.</param>
        /// <returns><see langword="true"/> if <paramref name="left" /> and <paramref name="right" /> are unequal; otherwise, <see langword="false"/>.</returns>
        public static bool operator !=(GeneralPolynomialParameters left, GeneralPolynomialParameters right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            // The type test runs before the unboxing cast, so null or a value of any other type
            // yields false instead of throwing.
            return ((obj is GeneralPolynomialParameters) && this.Equals((GeneralPolynomialParameters)obj));
        }

        /// <inheritdoc/>
        public bool Equals(GeneralPolynomialParameters other)
        {
            return (this.GetSourceOrdinate1().Equals(other.GetSourceOrdinate1())
                && this.GetSourceOrdinate2().Equals(other.GetSourceOrdinate2())
                && this.GetTargetOrdinate1().Equals(other.GetTargetOrdinate1())
                && this.GetTargetOrdinate2().Equals(other.GetTargetOrdinate2())
                && this.GetSourceScale().Equals(other.GetSourceScale())
                && this.GetTargetScale().Equals(other.GetTargetScale())
                && this.GetSourceCoefficients().SequenceEqual(other.GetSourceCoefficients())
                && this.GetTargetCoefficients().SequenceEqual(other.GetTargetCoefficients()));
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return (((((((this.GetSourceOrdinate1().GetHashCode()
                ^ this.GetSourceOrdinate2().GetHashCode())
                ^ this.GetTargetOrdinate1().GetHashCode())
                ^ this.GetTargetOrdinate2().GetHashCode())
                ^ this.GetSourceScale().GetHashCode())
                ^ this.GetTargetScale().GetHashCode())
                ^ this.GetSourceCoefficients().Aggregate(0, (h, v) => unchecked(h * 31 + v.GetHashCode())))
                ^ this.GetTargetCoefficients().Aggregate(0, (h, v) => unchecked(h * 31 + v.GetHashCode())));
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // With no arguments, formatting uses an empty format string and the current culture.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }
        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null provider falls back to the current culture. Any provider must be a
            // CultureInfo, because the cast on the next line throws InvalidCastException for other
            // IFormatProvider types such as NumberFormatInfo.
            IFormatProvider provider = formatProvider ?? CultureInfo.CurrentCulture;
            CoordinateOperationParameterCollectionFormatInfo coopColFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)provider);

            // The format is wrapped in a composite item, so "G" becomes "{0:G}". That item is then
            // formatted through coopColFormatInfo against the parameter collection.
            string message = "{0:" + format + "}";

            return string.Format(coopColFormatInfo, message, this.Parameters);
        }
    }

    #endregion Constructor and parameters.
}
