/*
 * Event data for an interpolator update: the interpolator's origin point and its grid of values.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GridInterpolations {
    public sealed class InterpolatorUpdatedEventArgs<T> : EventArgs where T : IPoint, ICoordinatePair<double>, new() {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[][] grid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly T interpolatorOrigin;

        public InterpolatorUpdatedEventArgs(T interpolatorOrigin, double[][] grid) {
            this.interpolatorOrigin = interpolatorOrigin;
            this.grid = grid;
        }

        public T InterpolatorOrigin => interpolatorOrigin;
        /// <summary>
        /// Clone copies only the outer array, so the returned row arrays are the same objects this
        /// instance holds.
        /// </summary>
        public double[][] GetGrid() => (double[][]) grid.Clone();
    }
}
