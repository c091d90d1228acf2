/*
 * Immutable event data pairing a grid convergence angle, kept as a plain double, with a geographic
 * point; the internal constructor means only code in this assembly can create it.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy
{
    public sealed class GridConvergenceUpdatedEventArgs : EventArgs
    {
        #region Construction

        internal GridConvergenceUpdatedEventArgs(GeographicPoint point, double angle)
        {
            this.point = point;
            this.angle = angle;
        }

        #endregion // Construction

        #region Properties

        public double Angle => angle;

        public GeographicPoint Point => point;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double angle;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint point;

        #endregion // Properties
    }
}
