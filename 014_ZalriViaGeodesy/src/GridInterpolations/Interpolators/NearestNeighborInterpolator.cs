/*
 * Returns the grid value at the cell nearest the point in a two-by-two grid.
 */
using System;
using System.Diagnostics;
using static System.Math;

namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class NearestNeighborInterpolator : IInterpolator {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[][] grid;

        public NearestNeighborInterpolator(double[][] grid) {
            this.grid = grid ?? throw new ArgumentNullException(nameof(grid));
        }

        public byte Size => 2;

        public double Interpolate(double abscissa, double ordinate) {
            // Halves round away from zero: 0.5 picks index 1 and 0.49 picks 0; a coordinate that
            // rounds past the grid's bounds throws IndexOutOfRangeException.
            int x = (int) Round(abscissa, MidpointRounding.AwayFromZero);
            int y = (int) Round(ordinate, MidpointRounding.AwayFromZero);

            double result = grid[y][x];

            return result;
        }
    }
}
