/*
 * Interpolates a value inside a four-by-four block of samples with cubic polynomials. The
 * constructor fits one cubic to each grid row. Interpolate evaluates the four row cubics at the
 * abscissa, fits a fifth cubic through those four results and evaluates it at the ordinate.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class BicubicInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly double[][] polynomials;

        public BicubicInterpolator(double[][] grid) {
            if(grid == null) throw new ArgumentNullException(nameof(grid));

            // Needs at least four rows of at least four values each; shorter input throws
            // IndexOutOfRangeException.
            polynomials = new double[4][] { GetPolynomials(grid[0]), GetPolynomials(grid[1]), GetPolynomials(grid[2]), GetPolynomials(grid[3]) };
        }

        public byte Size => 4;

        public double Interpolate(double abscissa, double ordinate) {
            double polynomial1 = GetPolynomialValue(polynomials[0], abscissa);
            double polynomial2 = GetPolynomialValue(polynomials[1], abscissa);
            double polynomial3 = GetPolynomialValue(polynomials[2], abscissa);
            double polynomial4 = GetPolynomialValue(polynomials[3], abscissa);

            double[] polynomial5 = GetPolynomials(new double[] { polynomial1, polynomial2, polynomial3, polynomial4 });
            double interpolated = GetPolynomialValue(polynomial5, ordinate);

            return interpolated;
        }

        private static double GetPolynomialValue(IReadOnlyList<double> polynomial, double value) =>
            polynomial[0] + value * (polynomial[1] + value * (polynomial[2] + value * polynomial[3]));

        // Evaluating a polynomial at the point x:
        //
        // P(x) = p(0) + x * (p(1) + x * (p(2) + x * p(3)))
        private static double[] GetPolynomials(IReadOnlyList<double> data) {
            // These are the coefficients of the cubic through data[0..3] taken at x = -1, 0, 1 and
            // 2, so x from 0 to 1 spans data[1] to data[2]. For {0, 1, 4, 9} they are {1, 2, 1,
            // 0}, which is (x + 1) squared.
            double[] result = new double[4] {
                data[1],
                -data[0] / 3.0 - 0.5 * data[1] + data[2] - data[3] / 6.0,
                0.5 * data[0] - data[1] + data[2] / 2.0,
                -data[0] / 6.0 + 0.5 * data[1] - 0.5 * data[2] + data[3] / 6.0
            };

            return result;
        }
    }
}
