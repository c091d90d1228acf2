/*
 * Interpolates in a three-by-three block with quadratics. The constructor gives each row a
 * quadratic. Interpolate evaluates the three at the abscissa, fits a quadratic through those
 * results and evaluates it at the ordinate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class BiquadraticInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[][] polynomials;

        public BiquadraticInterpolator(double[][] grid) {
            if(grid == null) throw new ArgumentNullException(nameof(grid));

            // Requires three rows of three values each; fewer throw IndexOutOfRangeException.
            polynomials = new double[][] { GetPolynomials(grid[0]), GetPolynomials(grid[1]), GetPolynomials(grid[2]) };
        }

        public byte Size => 3;

        public double Interpolate(double abscissa, double ordinate) {
            double polynomial1 = GetPolynomialValue(polynomials[0], abscissa);
            double polynomial2 = GetPolynomialValue(polynomials[1], abscissa);
            double polynomial3 = GetPolynomialValue(polynomials[2], abscissa);

            double[] polynomial4 = GetPolynomials(new[] { polynomial1, polynomial2, polynomial3 });
            double interpolated = GetPolynomialValue(polynomial4, ordinate);

            return interpolated;
        }

        // Evaluating a polynomial at the point x:
        //
        // P(x) = p(0) + x * (p(1) + x * (p(2)))
        private static double[] GetPolynomials(IReadOnlyList<double> data) {
            // This is the quadratic through data[0..2] at x = -1, 0 and 1, so 0 is the centre
            // sample. {1, 0, 1} gives {0, 0, 1}, which is x squared.
            double[] result = new [] {
                data[1],
                -0.5 * data[0] + 0.5 * data[2],
                0.5 * data[0] - data[1] + 0.5 * data[2],
            };

            return result;
        }

        private static double GetPolynomialValue(IReadOnlyList<double> polynomial, double value) =>
            polynomial[0] + value * (polynomial[1] + value * polynomial[2]);
    }
}
