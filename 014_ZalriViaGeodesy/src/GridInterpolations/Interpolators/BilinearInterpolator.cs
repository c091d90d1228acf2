/*
 * Interpolates linearly in a two-by-two grid: along each row at the abscissa, then between the two
 * row results at the ordinate.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class BilinearInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[][] polynomials;

        public BilinearInterpolator(double[][] grid) {
            // Stores the caller's array, not a copy.
            polynomials = grid ?? throw new ArgumentNullException(nameof(grid));
        }

        public byte Size => 2;

        public double Interpolate(double abscissa, double ordinate) {
            double polynomial1 = GetPolynomialValue(polynomials[0], abscissa);
            double polynomial2 = GetPolynomialValue(polynomials[1], abscissa);

            return GetPolynomialValue(new[] { polynomial1, polynomial2 }, ordinate);
        }

        /// <summary>
        /// A straight line from polynomial[0] at 0 to polynomial[1] at 1: {2, 6} at 0.25 gives 3.
        /// </summary>
        internal static double GetPolynomialValue(double[] polynomial, double value) =>
            polynomial[0] + value * (-polynomial[0] + polynomial[1]);
    }
}
