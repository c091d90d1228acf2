/*
 * Interpolates in a four-by-four block with the Catmull-Rom cubic, applied as a tensor product
 * over both axes.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class OverhauserSplineInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[][] grid;

        public OverhauserSplineInterpolator(double[][] grid) {
            this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        }

        public byte Size => 4;

        public double Interpolate(double abscissa, double ordinate) {
            // These are the weights of the samples at -1, 0, 1 and 2 along the axis. They sum to 1
            // for any value, and at 0.5 they are -0.0625, 0.5625, 0.5625 and -0.0625.
            double[] abscissaPolynomial =
            {
                abscissa * (-0.5 + abscissa * (1 - abscissa * 0.5)),
                1 + abscissa * abscissa * (-2.5 + abscissa * 1.5),
                abscissa * (0.5 + abscissa * (2 - abscissa * 1.5)),
                abscissa * abscissa * (-0.5 + 0.5 * abscissa)
            };

            double[] ordinatePolynomial =
            {
                ordinate * (-0.5 + ordinate * (1 - ordinate * 0.5)),
                1 + ordinate * ordinate * (-2.5 + ordinate * 1.5),
                ordinate * (0.5 + ordinate * (2 - ordinate * 1.5)),
                ordinate * ordinate * (-0.5 + 0.5 * ordinate)
            };

            double result = 0;

            for(int index1 = 0; index1 < 4; index1++) {
                // Row index1 takes its ordinate weight and column index2 its abscissa weight, so
                // grid[1][1] is the point (0, 0).
                for(int index2 = 0; index2 < 4; index2++) result += abscissaPolynomial[index2] * ordinatePolynomial[index1] * grid[index1][index2];
            }

            return result;
        }
    }
}
