/*
 * Evaluates a two-variable polynomial of degree 2, 3, 4 or 13 to shift an abscissa and ordinate
 * pair, and plugs that into PolynomialTransformationBase through ConvertDirect and
 * ConvertIteration. The constructor accepts only the four reversible-polynomial methods and checks
 * the coefficient count against the method. ConvertDirect adds the polynomial shift, and
 * ConvertIteration subtracts the same shift computed at the input point, so neither direction
 * loops.
 */
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.TopocentricTransformations;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy.PolynomialTransformations
{
    /// <summary>
    /// Converts geographic or topocentric coordinates using reversible polynomials of degree 2, 3, 4 or 13.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.ReversiblePolynomialOfDegree3)]
    [CoordinateOperationMethod(CoordinateOperationMethod.ReversiblePolynomialOfDegree13)]
    [CoordinateOperationMethod(CoordinateOperationMethod.ReversiblePolynomialOfDegree2)]
    [CoordinateOperationMethod(CoordinateOperationMethod.ReversiblePolynomialOfDegree4)]
    [TopocentricTransformation(Forward = true, Reverse = true)]
    public sealed class ReversiblePolynomial : PolynomialTransformationBase
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly ReversiblePolynomialParameters parameters;

        /// <summary> 
		/// Initializes a new instance of the <see cref="ReversiblePolynomial" /> class.
		/// </summary>
		/// <param name="parameters">The parameters.</param>
		/// <param name="method">The method.</param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="method"/> contains an invalid value.</exception>
		/// <exception cref="ArgumentException"><paramref name="parameters"/> contains an invalid number of coefficients.</exception>
		public ReversiblePolynomial(ReversiblePolynomialParameters parameters, CoordinateOperationMethod method) : base (parameters, method)
        {
            switch (method)
            {
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree2:
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree3:
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree4:
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree13:
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(method));
            }

            // A full polynomial of degree n has (n + 1)(n + 2) / 2 terms. For example, degree 3
            // gives 4 × 5 / 2 = 10 and degree 13 gives 14 × 15 / 2 = 105.
            Dictionary<CoordinateOperationMethod, int> coefficientNumbers = new Dictionary<CoordinateOperationMethod, int>()
            {
                {CoordinateOperationMethod.ReversiblePolynomialOfDegree2, 6},
                {CoordinateOperationMethod.ReversiblePolynomialOfDegree3, 10},
                {CoordinateOperationMethod.ReversiblePolynomialOfDegree4, 15},
                {CoordinateOperationMethod.ReversiblePolynomialOfDegree13, 105}
            };

            // Only the length of CoefficientsA is compared here. A mismatch throws before the
            // parameters are stored.
            if (parameters.CoefficientsA.Length != coefficientNumbers[method]) throw new ArgumentException(ErrorMessages.InvalidCoefficientCount());

            this.parameters = parameters;
        }

        /// <inheritdoc/>
        protected override (double abscissa, double ordinate) ConvertDirect(double abscissa, double ordinate)
        {
            double scale = parameters.ScalingFactorForCoordinateDifferences();
            int k3m = 0;
            double g;
            double w;
            g = abscissa;
            w = ordinate;
            // u and v are the offsets from the evaluation point, multiplied by the scale factor.
            double u = scale * (g - parameters.Ordinate1OfEvaluationPoint());
            double v = scale * (w - parameters.Ordinate2OfEvaluationPoint());
            k3m = 0;
            double du = 0;
            double dv = 0;

            int polynomialDegree;
            // The degree comes from Method, not from the array length, so it must agree with the
            // count checked in the constructor. Degree 0 would use only the constant term.
            switch (Method)
            {
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree2:
                    polynomialDegree = 2;
                    break;
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree3:
                    polynomialDegree = 3;
                    break;
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree4:
                    polynomialDegree = 4;
                    break;
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree13:
                    polynomialDegree = 13;
                    break;
                default: polynomialDegree = 0; break;
            }

            int n = polynomialDegree;
            for (int j = 0; j <= n; j++)
            {
                // Terms are visited by total degree j, then by rising power of v, giving the order
                // 1, u, v, u², uv, v², u³ and so on. k3m walks both coefficient arrays together in
                // that order.
                for (int l = 0; l <= j; l++)
                {
                    // Math.Pow(0, 0) is 1, so the constant term and the pure powers still count
                    // when u or v is zero.
                    du += parameters.CoefficientsA[k3m] * Math.Pow(u, j - l) * Math.Pow(v, l);
                    dv += parameters.CoefficientsB[k3m++] * Math.Pow(u, j - l) * Math.Pow(v, l);
                }
            }

            // The shift is divided back by the scale before it is added. Example with scale 1,
            // evaluation point (0, 0), A0 = 0.1 and all other coefficients 0: the point (5, 7)
            // gets du = 0.1 and becomes (5.1, 7).
            du = du / scale;
            dv = dv / scale;
            var x = g + du;
            var y = w + dv;

            return (x,y);
        }

        /// <inheritdoc/>
        protected override (double abscissa, double ordinate) ConvertIteration(double abscissa, double ordinate, double accuracy)
        {
            // Same evaluation as ConvertDirect, with the shift computed at the input point and
            // subtracted. With the example above, (5.1, 7) gives du = -0.1 and returns (5.0, 7).
            double scale = parameters.ScalingFactorForCoordinateDifferences();
            int k3m = 0;
            double g;
            double w;
            g = abscissa;
            w = ordinate;
            double u = scale * (g - parameters.Ordinate1OfEvaluationPoint());
            double v = scale * (w - parameters.Ordinate2OfEvaluationPoint());
            k3m = 0;
            double du = 0;
            double dv = 0;

            int polynomialDegree;
            switch (Method)
            {
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree2:
                    polynomialDegree = 2;
                    break;
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree3:
                    polynomialDegree = 3;
                    break;
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree4:
                    polynomialDegree = 4;
                    break;
                case CoordinateOperationMethod.ReversiblePolynomialOfDegree13:
                    polynomialDegree = 13;
                    break;
                default: polynomialDegree = 0; break;
            }

            int n = polynomialDegree;
            for (int j = 0; j <= n; j++)
            {
                for (int l = 0; l <= j; l++)
                {
                    // Subtracting inside the sum yields the negated shift, so x = g + du moves the
                    // point the opposite way from ConvertDirect.
                    du -= parameters.CoefficientsA[k3m] * Math.Pow(u, j - l) * Math.Pow(v, l);
                    dv -= parameters.CoefficientsB[k3m++] * Math.Pow(u, j - l) * Math.Pow(v, l);
                }
            }

            du = du / scale;
            dv = dv / scale;
            var x = g + du;
            var y = w + dv;


            return (x, y);
        }
    }
}
