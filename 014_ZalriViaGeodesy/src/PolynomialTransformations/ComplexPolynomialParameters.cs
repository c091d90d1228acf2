/*
 * Holds the immutable inputs for the complex polynomial operation: source and target evaluation
 * points, two scale factors, 6 or 8 coefficients, a direction and a spatial reference id. The
 * constructor validates the coefficient count and direction before any field is set, and it copies
 * the coefficients into a private array. ComplexPolynomial reads the values through the internal
 * accessors. Parameters turns the same values into a named collection that ToString formats, while
 * equality and hashing compare them field by field.
 */
namespace ZalriVia.Geodesy.PolynomialTransformations
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public readonly struct ComplexPolynomialParameters : ICoordinateOperationParameters, IFormattable, IEquatable<ComplexPolynomialParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double sourceOrdinate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double sourceOrdinate2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double targetOrdinate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double targetOrdinate2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double sourceScale;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double targetScale;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] coefficients;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;
        /// <summary>
        /// Validation order is a null collection first, then a count other than 6 or 8, then a
        /// direction other than Forward or Reverse; the count is not tied to a degree here, so
        /// ComplexPolynomial repeats the check against its method.
        /// </summary>
        public ComplexPolynomialParameters(double ordinate1OfEvaluationPointInSourceCrs, double ordinate2OfEvaluationPointInSourceCrs, double ordinate1OfEvaluationPointInTargetCrs, double ordinate2OfEvaluationPointInTargetCrs, ScaleFactor scalingFactorForSourceCrsCoordinateDifferences, ScaleFactor scalingFactorForTargetCrsCoordinateDifferences, ICollection<double> coefficients, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            if (coefficients == null)
            {
                throw new ArgumentNullException(d.gk(-88301734));
            }
            switch (coefficients.Count)
            {
                case 6:
                case 8:
                    switch (direction)
                    {
                        case CoordinateOperationDirection.Forward:
                        case CoordinateOperationDirection.Reverse:
                            this.sourceOrdinate1 = ordinate1OfEvaluationPointInSourceCrs;
                            this.sourceOrdinate2 = ordinate2OfEvaluationPointInSourceCrs;
                            this.targetOrdinate1 = ordinate1OfEvaluationPointInTargetCrs;
                            this.targetOrdinate2 = ordinate2OfEvaluationPointInTargetCrs;
                            // ScaleFactor values are stored as plain doubles through their
                            // explicit conversion; the polynomial multiplies source differences by
                            // the first and divides sums by the second.
                            this.sourceScale = (double) scalingFactorForSourceCrsCoordinateDifferences;
                            this.targetScale = (double) scalingFactorForTargetCrsCoordinateDifferences;
                            // Copying through a new list gives the struct its own array, so later
                            // changes to the caller's collection do not reach it.
                            this.coefficients = new List<double>(coefficients).ToArray();
                            this.direction = direction;
                            this.spatialReferenceId = spatialReferenceId;
                            return;
                    }
                    // Reached when the count is valid but the direction is neither Forward nor
                    // Reverse.
                    throw new ArgumentOutOfRangeException(d.gk(-88301713));
            }
            // Reached for any count other than 6 or 8, including an empty collection.
            throw new ArgumentException(bb.aiu());
        }

        public string SpatialReferenceId =>
            this.spatialReferenceId;

        /// <summary>
        /// Builds a fresh collection on every read: the four evaluation-point ordinates, both scale
        /// factors, one entry per coefficient and finally the direction, so 6 coefficients give 13
        /// entries and 8 give 15.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                CoordinateOperationParameterCollection items = new CoordinateOperationParameterCollection {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPointInSourceCrs, this.SourceOrdinate1(), ParameterKind.Undefined, d.gk(-88301724), string.Empty),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPointInSourceCrs, this.SourceOrdinate2(), ParameterKind.Undefined, d.gk(-88301702), string.Empty),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs, this.TargetOrdinate1(), ParameterKind.Undefined, d.gk(-88301712), string.Empty),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs, this.TargetOrdinate2(), ParameterKind.Undefined, d.gk(-88301818), string.Empty),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScalingFactorForSourceCrsCoordinateDifferences, this.SourceScale()),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScalingFactorForTargetCrsCoordinateDifferences, this.TargetScale())
                };
                // Coefficients are named A1 onward in stored order; since the constructor limits
                // the count to 6 or 8, a six-value set stops at A6 and the index never passes A8.
                CoordinateOperationParameter[] coefficientParameters = new CoordinateOperationParameter[] { CoordinateOperationParameter.A1, CoordinateOperationParameter.A2, CoordinateOperationParameter.A3, CoordinateOperationParameter.A4, CoordinateOperationParameter.A5, CoordinateOperationParameter.A6, CoordinateOperationParameter.A7, CoordinateOperationParameter.A8 };
                int index = 0;
                foreach (double coefficient in this.Coefficients())
                {
                    CoordinateOperationParameter parameter = coefficientParameters[index];
                    index++;
                    items.Add(new CoordinateOperationParameterEntry(parameter, coefficient));
                }
                items.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, this.Direction()));
                return items;
            }
        }
        internal double SourceOrdinate1() =>
            this.sourceOrdinate1;

        internal double SourceOrdinate2() =>
            this.sourceOrdinate2;

        internal double TargetOrdinate1() =>
            this.targetOrdinate1;

        internal double TargetOrdinate2() =>
            this.targetOrdinate2;

        internal double SourceScale() =>
            this.sourceScale;

        internal double TargetScale() =>
            this.targetScale;

        /// <summary>
        /// Returns the struct's own array rather than a copy; ComplexPolynomial indexes it twice
        /// per term.
        /// </summary>
        internal double[] Coefficients() =>
            this.coefficients;

        internal CoordinateOperationDirection Direction() =>
            this.direction;

        public static bool operator ==(ComplexPolynomialParameters left, ComplexPolynomialParameters right) => 
            left.Equals(right);

        public static bool operator !=(ComplexPolynomialParameters left, ComplexPolynomialParameters right) => 
            !left.Equals(right);

        /// <summary>
        /// Any object that is not a boxed ComplexPolynomialParameters, including null, compares
        /// unequal.
        /// </summary>
        public override bool Equals(object obj) => 
            ((obj is ComplexPolynomialParameters parameters) ? this.Equals(parameters) : false);

        /// <summary>
        /// Coefficients are compared element by element, and direction and
        /// spatial reference id are not compared here, nor does GetHashCode include them.
        /// </summary>
        public bool Equals(ComplexPolynomialParameters other) => 
            ((((this.SourceOrdinate1().Equals(other.SourceOrdinate1()) && this.SourceOrdinate2().Equals(other.SourceOrdinate2())) && (this.TargetOrdinate1().Equals(other.TargetOrdinate1()) && this.TargetOrdinate2().Equals(other.TargetOrdinate2()))) && (this.SourceScale().Equals(other.SourceScale()) && this.TargetScale().Equals(other.TargetScale()))) && this.Coefficients().SequenceEqual(other.Coefficients()));

        /// <summary>
        /// Scalar fields are combined by XOR, and the coefficients are folded as h*31 + hash in
        /// unchecked arithmetic, so overflow wraps and coefficient order changes the hash; it draws
        /// on the same fields as Equals, so equal values hash equally.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override int GetHashCode() => 
            ((((((this.SourceOrdinate1().GetHashCode() ^ this.SourceOrdinate2().GetHashCode()) ^ this.TargetOrdinate1().GetHashCode()) ^ this.TargetOrdinate2().GetHashCode()) ^ this.SourceScale().GetHashCode()) ^ this.TargetScale().GetHashCode()) ^ this.Coefficients().Aggregate(0, (h, v) => unchecked(h * 31 + v.GetHashCode())));

        /// <summary>
        /// The shorter overloads fill in an empty format and the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public override string ToString() => 
            this.ToString(string.Empty, CultureInfo.CurrentCulture);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public string ToString(string format) => 
            this.ToString(format, CultureInfo.CurrentCulture);

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public string ToString(IFormatProvider formatProvider) => 
            this.ToString(string.Empty, formatProvider);

        /// <summary>
        /// The caller's format is placed between two fixed pieces to form a composite format
        /// string, which string.Format applies to the Parameters collection using format info built
        /// from the provider cast to CultureInfo.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            CoordinateOperationParameterCollectionFormatInfo info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo) formatProvider);
            string str = d.gk(-88285958) + format + d.gk(-88285968);
            return string.Format(info, str, this.Parameters);
        }
    }
}
