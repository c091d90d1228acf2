/*
 * Weights the four values of a two-by-two grid by the inverse of their distance to the point, with
 * the corners at 0 and 1 on each axis.
 */
using System;
using System.Diagnostics;
using static System.Math;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public class InverseDistanceWeightingInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[][] grid;

        public InverseDistanceWeightingInterpolator(double[][] grid) {
            this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        }

        public byte Size => 2;

        public double Interpolate(double abscissa, double ordinate) {
            double sum = 0;
            double dist = 0;

            for(int j = 0; j < 2; j++) {
                for(int i = 0; i < 2; i++) {
                    double distance = Sqrt(Pow(i - abscissa, 2) + Pow(j - ordinate, 2));

                    // A point on a corner would divide by zero, so that corner's value is returned
                    // directly.
                    if(distance < double.Epsilon) return grid[j][i];

                    sum += grid[j][i] / distance;
                    dist += 1.0 / distance;
                }
            }

            // At (0.5, 0.5) all four distances are equal, so the result is the plain mean.
            double result = sum / dist;

            return result;
        }
    }
}
