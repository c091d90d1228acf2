namespace ZalriVia.Geodesy.GridInterpolations
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Represents grid interpolation event data for started grid update.
    /// </summary>
    public sealed class GridUpdateStartedEventArgs : EventArgs
    {
        /// <summary>
        /// Raised before a grid update begins, carrying the point whose lookup triggered the
        /// update.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod method;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ICoordinatePair<double> point;

        /// <summary>
        /// Arguments are stored without validation; a null point reaches event handlers as null.
        /// </summary>
        internal GridUpdateStartedEventArgs(CoordinateOperationMethod method, string fileName, ICoordinatePair<double> point)
        {
            this.method = method;
            this.fileName = fileName;
            this.point = point;
        }

        /// <summary>
        /// Gets the grid interpolation method.
        /// </summary>
        /// <value>
        /// A <see cref="CoordinateOperationMethod"/> value which represents grid interpolation method.
        /// </value>
        public CoordinateOperationMethod Method => method;

        /// <summary>
        /// Gets the name of the grid interpolation file.
        /// </summary>
        /// <value>
        /// A <see cref="string"/> value which represents grid interpolation file name.
        /// </value>
        public string FileName => fileName;

        /// <summary>
        /// Gets the transformed point.
        /// </summary>
        /// <value>
        /// A <see cref="ICoordinatePair{Double}"/> value which represents transformed point.
        /// </value>
        public ICoordinatePair<double> Point => point;
    }
}
