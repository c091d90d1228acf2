/*
 * Holds the inputs of a reversible polynomial coordinate operation as an immutable struct: an
 * evaluation point, a scale factor, two coefficient sets, a direction and a spatial reference id.
 * Coefficients come in one of two layouts. A sparse set of 15 A and 30 B values is scattered into
 * 105-slot arrays, with each value placed at the slot AUV computes from its exponents. A dense set
 * of 6, 10 or 15 values per side is kept in full triangular order. The static index and name
 * tables are shared by every instance and are rebuilt by InitializeConversionStuff inside each
 * sparse constructor before any value is placed. Parameters reads those tables back to list named
 * entries, and the text forms format that collection, while equality and hashing use the point,
 * the scale and both coefficient arrays.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography.X509Certificates;

namespace ZalriVia.Geodesy.PolynomialTransformations
{
    /// <summary>
    /// Contains the set of parameters that can be used to construct the reversible polynomial transformation.
    /// <remarks>This set of parameters represent the "General" projection or projection that is based on arbitrary
    /// chosen reference lines (circles, or points) which are the lines that are used to convert the XYZ values
    /// into the final 2D coordinates. As a rule, these coordinates are not orthogonal, which is the indicator
    /// of the "General" projection. The set of parameters cannot be used to create the projection, which
    /// preserves the complete orthogonality of the 2D plain, which is the result of the ("Conformal") projection.</remarks>
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    public readonly struct ReversiblePolynomialParameters : ICoordinateOperationParameters, IFormattable, IEquatable<ReversiblePolynomialParameters>
    {
        /// <summary>
        /// Gives, for the i-th value of a 15-value sparse A set, its slot in the 105-slot array;
        /// entry i here and entry i of UVdefinitionA describe the same term.
        /// </summary>
        private static byte[] UVconversionA;
        /// <summary>
        /// Same role for the 30-value sparse B set, paired index by index with UVdefinitionB.
        /// </summary>
        private static byte[] UVconversionB;
        /// <summary>
        /// Parameter names for the sparse A and B sets, in the same order as the conversion tables,
        /// so Parameters can label each stored slot.
        /// </summary>
        private static CoordinateOperationParameter[] UVdefinitionA;
        private static CoordinateOperationParameter[] UVdefinitionB;
        
        /// <summary>
        /// Empty by default from the public constructor; it is returned by SpatialReferenceId but
        /// takes no part in Equals or GetHashCode.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string StoredSpatialReference;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double StoredEvaluationOrdinate1;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double StoredEvaluationOrdinate2;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double StoredScalingFactor;
        /// <summary>
        /// Holds either 6, 10 or 15 dense values in triangular order, or 105 slots with the sparse
        /// terms scattered in and zeros everywhere else; the array length is what tells the two
        /// apart.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] StoredCoefficientsA;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] StoredCoefficientsB;
        /// <summary>
        /// Returned by OperationDirection, but like the spatial reference it is not compared by
        /// Equals.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection storedOperationDirection;

        /// <summary>
        /// Initializes the new set of parameters for the "Reversible Polynomial" coordinate operation.
        /// <remarks>
        /// This set of parameters represent the "General" projection or projection that is based on arbitrary
        /// chosen reference lines (circles, or points) which are the lines that are used to convert the XYZ values
        /// into the final 2D coordinates. As a rule, these coordinates are not orthogonal, which is the indicator
        /// of the "General" projection. The set of parameters cannot be used to create the projection, which
        /// preserves the complete orthogonality of the 2D plain, which is the result of the ("Conformal") projection.</remarks>
        /// </summary>
        /// <param name="ordinate1OfEvaluationPoint">The value of the x-component of the point of interest
        /// in the resulting 2D coordinate plane against the x-component of the point of interest in the current coordinate plane.</param>
        /// <param name="ordinate2OfEvaluationPoint">The value of the y-component of the point of interest
        /// in the resulting 2D coordinate plane with the y-component of the point of interest in the current coordinate plane.</param>
        /// <param name="scalingFactorForCoordinateDifferences">The additional scale factor for the device coordinate units.</param>
        /// <param name="coefficientsA">The collection of doubles which represent the values for the coefficients of the polynomial
        /// to convert the geodetic coordinates to plane.</param>
        /// <param name="coefficientsB">The collection of doubles which represent the values for the coefficients of the polynomial
        /// to convert the geodetic coordinates to plane.</param>
        /// <param name="direction">The direction of the coordinate conversion operation.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier</param>
        public ReversiblePolynomialParameters(double ordinate1OfEvaluationPoint, double ordinate2OfEvaluationPoint,
            ScaleFactor scalingFactorForCoordinateDifferences, ICollection<double> coefficientsA, ICollection<double> coefficientsB, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // The null checks come first because Count is read on both collections right after.
            if (coefficientsA is null)
            {
                throw new ArgumentNullException(nameof(coefficientsA));
            }
            if (coefficientsB is null)
            {
                throw new ArgumentNullException(nameof(coefficientsB));
            }

            // Only the exact pair 15 and 30 selects the sparse layout; any other pair, including
            // 15 and 15, falls through to the dense checks below.
            if (coefficientsA.Count == 15 && coefficientsB.Count == 30)
            {
                // Must run before the scatter loops, since they index the static tables it
                // assigns.
                InitializeConversionStuff();
                StoredEvaluationOrdinate1 = ordinate1OfEvaluationPoint;
                StoredEvaluationOrdinate2 = ordinate2OfEvaluationPoint;
                StoredScalingFactor = (double)scalingFactorForCoordinateDifferences;
                // 105 is 14·15/2, the number of terms u^i·v^j with i + j ≤ 13, which covers every
                // slot AUV can give for the exponents in the tables; unnamed slots stay 0.
                StoredCoefficientsA = new double[105];
                StoredCoefficientsB = new double[105];
                var i = 0;
                foreach (var coefficientValue in coefficientsA)
                {
                    // The collection's enumeration order decides which term each value becomes:
                    // the i-th value goes to slot UVconversionA[i], e.g. the eighth value (i = 7)
                    // goes to AUV(4, 0) = 10.
                    StoredCoefficientsA[UVconversionA[i++]] = coefficientValue;
                }

                i = 0;
                foreach (var coefficientValue in coefficientsB)
                {
                    // For example the last value (i = 29) lands in AUV(4, 9) = 91 + 9 = 100, the
                    // highest slot either table uses.
                    StoredCoefficientsB[UVconversionB[i++]] = coefficientValue;
                }

                this.storedOperationDirection = direction;
                this.StoredSpatialReference = spatialReferenceId;
            }
            else
            {
                // The dense layout needs one A value for every B value, because both polynomials
                // share the same term list.
                if (coefficientsA.Count != coefficientsB.Count)
                {
                    throw new ArgumentException(Resources.Interaction.ParameterCollectionMustHaveTheSameNumberOfElements);
                }

                // 6, 10 and 15 are the term counts (d+1)(d+2)/2 of complete polynomials of degree
                // 2, 3 and 4.
                switch (coefficientsA.Count)
                {
                    case 6:
                    case 10:
                    case 15:
                        break;
                    default:
                        throw new ArgumentException(Resources.Interaction.WrongNumberOfCoefficients);
                };

                this.StoredEvaluationOrdinate1 = ordinate1OfEvaluationPoint;
                this.StoredEvaluationOrdinate2 = ordinate2OfEvaluationPoint;
                this.StoredScalingFactor = (double)scalingFactorForCoordinateDifferences;
                // Copies the values into new arrays, so later changes to the caller's collections
                // do not reach this instance.
                this.StoredCoefficientsA = new List<double>(coefficientsA).ToArray();
                this.StoredCoefficientsB = new List<double>(coefficientsB).ToArray();
                this.storedOperationDirection = direction;
                this.StoredSpatialReference = spatialReferenceId;
            }
        }

        /// <summary>
        /// Each attribute ties an argument position (0 to 49) to a parameter name; the attributes
        /// may be listed in any order, because the number is what matches them to arguments: 0 to 2
        /// are Xo, Yo and the scale, 3 to 17 are the A terms, 18 to 47 are the B terms, 48 is the
        /// direction and 49 is the spatial reference.
        /// </summary>
        [CoordinateOperationParameter(10, CoordinateOperationParameter.AU4V0)]
        [CoordinateOperationParameter(9, CoordinateOperationParameter.AU2V1)]
        [CoordinateOperationParameter(8, CoordinateOperationParameter.AU3V0)]
        [CoordinateOperationParameter(7, CoordinateOperationParameter.AU1V1)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.A0)]
        [CoordinateOperationParameter(25, CoordinateOperationParameter.BU4V0)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.AU1V0)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.Ordinate2OfEvaluationPoint, Kind = ParameterKind.Undefined, Symbol = "Yo")]
        [CoordinateOperationParameter(11, CoordinateOperationParameter.AU4V1)]
        [CoordinateOperationParameter(6, CoordinateOperationParameter.AU2V0)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.AU0V1)]
        [CoordinateOperationParameter(21, CoordinateOperationParameter.BU2V0)]
        [CoordinateOperationParameter(14, CoordinateOperationParameter.AU9V0)]
        [CoordinateOperationParameter(15, CoordinateOperationParameter.AU2V7)]
        [CoordinateOperationParameter(16, CoordinateOperationParameter.AU1V9)]
        [CoordinateOperationParameter(17, CoordinateOperationParameter.AU3V9)]
        [CoordinateOperationParameter(18, CoordinateOperationParameter.B0)]
        [CoordinateOperationParameter(19, CoordinateOperationParameter.BU1V0)]
        [CoordinateOperationParameter(20, CoordinateOperationParameter.BU0V1)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.Ordinate1OfEvaluationPoint, Kind = ParameterKind.Undefined, Symbol = "Xo")]
        [CoordinateOperationParameter(22, CoordinateOperationParameter.BU1V1)]
        [CoordinateOperationParameter(23, CoordinateOperationParameter.BU0V2)]
        [CoordinateOperationParameter(13, CoordinateOperationParameter.AU0V8)]
        [CoordinateOperationParameter(24, CoordinateOperationParameter.BU3V0)]
        [CoordinateOperationParameter(12, CoordinateOperationParameter.AU5V2)]
        [CoordinateOperationParameter(26, CoordinateOperationParameter.BU1V3)]
        [CoordinateOperationParameter(28, CoordinateOperationParameter.BU2V3)]
        [CoordinateOperationParameter(35, CoordinateOperationParameter.BU7V0)]
        [CoordinateOperationParameter(34, CoordinateOperationParameter.BU1V5)]
        [CoordinateOperationParameter(33, CoordinateOperationParameter.BU2V4)]
        [CoordinateOperationParameter(31, CoordinateOperationParameter.BU6V0)]
        [CoordinateOperationParameter(29, CoordinateOperationParameter.BU1V4)]
        [CoordinateOperationParameter(30, CoordinateOperationParameter.BU0V5)]
        [CoordinateOperationParameter(37, CoordinateOperationParameter.BU4V4)]
        [CoordinateOperationParameter(32, CoordinateOperationParameter.BU3V3)]
        [CoordinateOperationParameter(38, CoordinateOperationParameter.BU8V1)]
        [CoordinateOperationParameter(47, CoordinateOperationParameter.BU4V9)]
        [CoordinateOperationParameter(36, CoordinateOperationParameter.BU6V1)]
        [CoordinateOperationParameter(41, CoordinateOperationParameter.BU0V9)]
        [CoordinateOperationParameter(40, CoordinateOperationParameter.BU2V7)]
        [CoordinateOperationParameter(39, CoordinateOperationParameter.BU7V2)]
        [CoordinateOperationParameter(27, CoordinateOperationParameter.BU5V0)]
        [CoordinateOperationMethod(CoordinateOperationMethod.ReversiblePolynomialOfDegree13)]
        [CoordinateOperationParameter(49, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ScalingFactorForCoordinateDifferences)]
        [CoordinateOperationParameter(46, CoordinateOperationParameter.BU9V4)]
        [CoordinateOperationParameter(45, CoordinateOperationParameter.BU5V7)]
        [CoordinateOperationParameter(44, CoordinateOperationParameter.BU8V3)]
        [CoordinateOperationParameter(43, CoordinateOperationParameter.BU9V2)]
        [CoordinateOperationParameter(42, CoordinateOperationParameter.BU4V6)]
        [CoordinateOperationParameter(48, CoordinateOperationParameter.OperationDirection)]
        [SuppressMessage("ReSharper", "UnusedMember.Local", Justification = "Accessed from the generated code")]
        private ReversiblePolynomialParameters(
            double a, double x, double y, double z, double @as, double by, double @do, double @if, double @in, 
            double @is, double on, double @or, double @add, double @and, double arg, double edr, double eds, double edt, 
            double edu, double edv, double edw, double edx, double edy, double edz, double eea, double eeb, double eec, 
            double eed, double eee, double eef, double eeg, double eeh, double eei, double eej, double eek, double eel, 
            double eem, double een, double eeo, double eep, double eeq, double eer, double ees, double eet, double eeu, 
            double eev, double eew, double eex, CoordinateOperationDirection eey,string eez)
        {
            // Positions 0, 1 and 2 give the evaluation point and the scale factor, here already as
            // a plain double.
            this.StoredEvaluationOrdinate1 = a;
            this.StoredEvaluationOrdinate2 = x;
            this.StoredScalingFactor = y;
            // Positions 3 to 17 form the 15 A values in the same order as UVdefinitionA.
            var coeffsA = new []
            {
                z, @as, by, @do, @if, @in, @is, on, @or, @add, @and, arg, edr, eds, edt
            };
            // Positions 18 to 47 form the 30 B values in the same order as UVdefinitionB.
            var coeffsB = new[]
            {
                edu, edv, edw, edx, edy, edz, eea, eeb, eec, eed, eee, eef, eeg, eeh, eei, eej, eek, eel, eem, een,
                eeo, eep, eeq, eer, ees, eet, eeu, eev, eew, eex
            };
            // As in the public sparse path, the tables must exist before the scatter below.
            InitializeConversionStuff();
            this.StoredCoefficientsA = new double[105];
            this.StoredCoefficientsB = new double[105];
            var i = 0;
            while(i < coeffsA.Length)
            {
                // The slot index UVconversionA[i] on the left is evaluated before the right-hand
                // i++, so both sides use the same i before it advances.
                this.StoredCoefficientsA[UVconversionA[i]] = coeffsA[i++];
            }
            i = 0;
            while (i < coeffsB.Length)
            {
                this.StoredCoefficientsB[UVconversionB[i]] = coeffsB[i++];
            }
            // Positions 48 and 49 give the direction and the spatial reference id.
            this.storedOperationDirection = eey;
            this.StoredSpatialReference = eez;
        }

        /// <summary>
        /// Gets the spatial reference id.
        /// </summary>
        /// <value>The spatial reference id.</value>
        public string SpatialReferenceId { get => this.StoredSpatialReference; }

        /// <summary>
        /// Gets the collection of the coordinate operation parameters for the current configuration.
        /// </summary>
        /// <value>The collection of the coordinate operation parameters for the current configuration.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on each read; it always starts with Xo, Yo and the
                // scale factor, and then the coefficients follow in the form that matches the
                // stored layout.
                var results = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPoint, Ordinate1OfEvaluationPoint(), ParameterKind.Undefined, "Xo"),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPoint, Ordinate2OfEvaluationPoint(), ParameterKind.Undefined, "Yo"),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScalingFactorForCoordinateDifferences, ScalingFactorForCoordinateDifferences()),
                };
                // Length 105 can only come from a sparse constructor, which has already filled the
                // static tables; each table index i yields the name UVdefinitionA[i] with the
                // value at slot UVconversionA[i], so the 45 named terms are listed and the zero
                // slots are not.
                if (this.CoefficientsA.Length == 105)
                {
                    for (var i = 0; i < UVconversionA.Length; i++)
                    {
                        results.Add(new CoordinateOperationParameterEntry(UVdefinitionA[i], CoefficientsA[UVconversionA[i]]));
                    }

                    for (var i = 0; i < UVconversionB.Length; i++)
                    {
                        results.Add(new CoordinateOperationParameterEntry(UVdefinitionB[i], CoefficientsB[UVconversionB[i]]));
                    }
                }
                else
                {
                    // Names for all 15 terms up to degree 4 in triangular order; a dense set of 6
                    // or 10 values uses only the first 6 or 10, e.g. six values end at AU0V2.
                    var n = new[]
                    {
                        CoordinateOperationParameter.A0, CoordinateOperationParameter.AU1V0,
                        CoordinateOperationParameter.AU0V1, CoordinateOperationParameter.AU2V0, CoordinateOperationParameter.AU1V1, CoordinateOperationParameter.AU0V2, CoordinateOperationParameter.AU3V0, CoordinateOperationParameter.AU2V1, CoordinateOperationParameter.AU1V2, CoordinateOperationParameter.AU0V3, CoordinateOperationParameter.AU4V0, CoordinateOperationParameter.AU3V1, CoordinateOperationParameter.AU2V2, CoordinateOperationParameter.AU1V3, CoordinateOperationParameter.AU0V4
                    };
                    var m = new[]
                    {
                        CoordinateOperationParameter.B0, CoordinateOperationParameter.BU1V0,
                        CoordinateOperationParameter.BU0V1, CoordinateOperationParameter.BU2V0, CoordinateOperationParameter.BU1V1, CoordinateOperationParameter.BU0V2, CoordinateOperationParameter.BU3V0, CoordinateOperationParameter.BU2V1, CoordinateOperationParameter.BU1V2, CoordinateOperationParameter.BU0V3, CoordinateOperationParameter.BU4V0, CoordinateOperationParameter.BU3V1, CoordinateOperationParameter.BU2V2, CoordinateOperationParameter.BU1V3, CoordinateOperationParameter.BU0V4
                    };
                    var i = 0;
                    foreach (var u84 in CoefficientsA)
                    {
                        results.Add(new CoordinateOperationParameterEntry(n[i++], u84));
                    }
                    
                    i = 0;
                    foreach (var v84 in CoefficientsB)
                    {
                        results.Add(new CoordinateOperationParameterEntry(m[i++], v84));
                    }

                    // In this branch the direction is appended after the coefficient entries.
                    results.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, OperationDirection()));
                }

                return results;
            }
        }

        internal double Ordinate1OfEvaluationPoint() => this.StoredEvaluationOrdinate1;

        internal double Ordinate2OfEvaluationPoint() => StoredEvaluationOrdinate2;

        internal double ScalingFactorForCoordinateDifferences() => StoredScalingFactor;

        /// <summary>
        /// Returns the stored array reference itself; its length of 6, 10, 15 or 105 shows which
        /// layout is in use.
        /// </summary>
        internal double[] CoefficientsA => StoredCoefficientsA;

        internal double[] CoefficientsB => StoredCoefficientsB;

        internal CoordinateOperationDirection OperationDirection() => storedOperationDirection;

        /// <summary>
        /// Both operators defer to Equals(ReversiblePolynomialParameters), so they follow its rules
        /// exactly.
        /// </summary>
        public static bool operator ==(ReversiblePolynomialParameters left, ReversiblePolynomialParameters right) => 
            left.Equals(right);

        public static bool operator !=(ReversiblePolynomialParameters left, ReversiblePolynomialParameters right) =>
            !left.Equals(right);
        /// <summary>
        /// Null or any other type yields false; a boxed instance of this struct is unboxed and
        /// compared by value.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ReversiblePolynomialParameters rhs)
            {
                return this.Equals(rhs);
            }

            return false;
        }

        /// <summary>
        /// Direction and spatial reference take no part in the comparison; SequenceEqual also
        /// compares lengths, so a dense set of 15 and a sparse set of 105 never match, even when
        /// the values agree.
        /// </summary>
        public bool Equals(ReversiblePolynomialParameters other) =>
            this.Ordinate1OfEvaluationPoint().Equals(other.Ordinate1OfEvaluationPoint())
            && this.Ordinate2OfEvaluationPoint().Equals(other.Ordinate2OfEvaluationPoint())
            && this.ScalingFactorForCoordinateDifferences().Equals(other.ScalingFactorForCoordinateDifferences())
            && this.CoefficientsA.SequenceEqual(other.CoefficientsA)
            && this.CoefficientsB.SequenceEqual(other.CoefficientsB);

        /// <summary>
        /// Combines exactly the members Equals compares, so equal sets hash alike; each array folds
        /// as h·31 + value hash in unchecked arithmetic, so overflow wraps instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            var result = Ordinate1OfEvaluationPoint().GetHashCode();
            result ^= Ordinate2OfEvaluationPoint().GetHashCode();
            result ^= ScalingFactorForCoordinateDifferences().GetHashCode();
            result ^= CoefficientsA.Aggregate(0, (h, v) => unchecked(h * 31 + v.GetHashCode()));
            result ^= CoefficientsB.Aggregate(0, (h, v) => unchecked(h * 31 + v.GetHashCode()));
            return result;
        }

        /// <summary>
        /// Uses an empty format and the current culture.
        /// </summary>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) =>
            this.ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider must be a CultureInfo; any other IFormatProvider makes this cast throw.
            var formatter = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // Wraps the caller's format in F(...) for the custom formatter, e.g. "N3" becomes
            // "{0:F(N3)}", and the empty format becomes "{0:F()}".
            var innerFormat = "{0:F(" + format + ")}";
            return string.Format(formatter, innerFormat, this.Parameters);
        }

        /// <summary>
        /// Reassigns all four static tables on each call with the same contents; the constructors
        /// call it before they read the tables.
        /// </summary>
        private static void InitializeConversionStuff()
        {
            // Slots computed by AUV, e.g. AUV(2, 1) = 7, AUV(5, 2) = 28 + 2 = 30 and AUV(3, 9) =
            // 78 + 9 = 87; (0, 2), slot 5, is absent here, so that slot stays 0 for A.
            UVconversionA = new []
            {
                AUV(0, 0), AUV(1, 0), AUV(0, 1), 
                AUV(2, 0), AUV(1, 1), 
                AUV(3, 0), AUV(2, 1), 
                AUV(4, 0), AUV(4, 1), AUV(5, 2), AUV(0, 8), 
                AUV(9, 0), AUV(2, 7), AUV(1, 9), AUV(3, 9)
            };
            UVconversionB = new []
            {
                AUV(0, 0), AUV(1, 0), AUV(0, 1), 
                AUV(2, 0), AUV(1, 1), AUV(0, 2), 
                AUV(3, 0), AUV(4, 0), AUV(1, 3),
                AUV(5, 0), AUV(2, 3), AUV(1, 4), AUV(0, 5), 
                AUV(6, 0), AUV(3, 3), AUV(2, 4), AUV(1, 5), 
                AUV(7, 0), AUV(6, 1), AUV(4, 4), AUV(8, 1), AUV(7, 2), AUV(2, 7), AUV(0, 9), AUV(4, 6), 
                AUV(9, 2), AUV(8, 3), AUV(5, 7), AUV(9, 4), AUV(4, 9)
            };
            UVdefinitionA = new []
            {
                CoordinateOperationParameter.A0, 
                CoordinateOperationParameter.AU1V0, CoordinateOperationParameter.AU0V1, 
                CoordinateOperationParameter.AU2V0, CoordinateOperationParameter.AU1V1,
                CoordinateOperationParameter.AU3V0, CoordinateOperationParameter.AU2V1,
                CoordinateOperationParameter.AU4V0, CoordinateOperationParameter.AU4V1,
                CoordinateOperationParameter.AU5V2, CoordinateOperationParameter.AU0V8,
                CoordinateOperationParameter.AU9V0, CoordinateOperationParameter.AU2V7,
                CoordinateOperationParameter.AU1V9, CoordinateOperationParameter.AU3V9
            };
            UVdefinitionB = new []
            {
                CoordinateOperationParameter.B0, 
                CoordinateOperationParameter.BU1V0, CoordinateOperationParameter.BU0V1,
                CoordinateOperationParameter.BU2V0, CoordinateOperationParameter.BU1V1, CoordinateOperationParameter.BU0V2, 
                CoordinateOperationParameter.BU3V0,  CoordinateOperationParameter.BU4V0, CoordinateOperationParameter.BU1V3, 
                CoordinateOperationParameter.BU5V0, CoordinateOperationParameter.BU2V3, CoordinateOperationParameter.BU1V4, CoordinateOperationParameter.BU0V5,
                CoordinateOperationParameter.BU6V0, CoordinateOperationParameter.BU3V3, CoordinateOperationParameter.BU2V4, CoordinateOperationParameter.BU1V5,
                CoordinateOperationParameter.BU7V0, CoordinateOperationParameter.BU6V1, CoordinateOperationParameter.BU4V4, CoordinateOperationParameter.BU8V1,
                CoordinateOperationParameter.BU7V2, CoordinateOperationParameter.BU2V7, CoordinateOperationParameter.BU0V9, CoordinateOperationParameter.BU4V6, 
                CoordinateOperationParameter.BU9V2, CoordinateOperationParameter.BU8V3, CoordinateOperationParameter.BU5V7,
                CoordinateOperationParameter.BU9V4, CoordinateOperationParameter.BU4V9
            };
        }

        /// <summary>
        /// Gives the triangular slot of the term u^a·v^b: all terms of lower total degree come
        /// first, (a+b)(a+b+1)/2 of them, and within a degree the terms are ordered by b. For
        /// example, AUV(4, 1) gives n = 5 and m = 15, so the slot is 16. The largest exponents the
        /// tables use give 100, which fits in a byte.
        /// </summary>
        private static byte AUV(byte a, byte b)
        {
            var n = a + b;
            var m = n * (n + 1) / 2;
            var r = (byte)(m + b);
            return r;
        }
    }
}
