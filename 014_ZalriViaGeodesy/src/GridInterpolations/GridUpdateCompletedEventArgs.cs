namespace ZalriVia.Geodesy.GridInterpolations
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Represents grid interpolation event data for completed grid update.
    /// </summary>
    /// <typeparam name="T">
    /// The type of grid input/output points.
    /// </typeparam>
    public sealed class GridUpdateCompletedEventArgs<T> : EventArgs
        where T : IPoint, ICoordinatePair<double>, new()
    {
        /// <summary>
        /// Raised once a block of grid corrections has been loaded; the data is handed on as read,
        /// with the method and file name that produced it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod method;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridData<T> data;

        /// <summary>
        /// Arguments are stored without checks, so a null file name or data passes through to
        /// handlers unchanged.
        /// </summary>
        internal GridUpdateCompletedEventArgs(CoordinateOperationMethod method, string fileName, GridData<T> data)
        {
            this.method = method;
            this.fileName = fileName;
            this.data = data;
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
        /// Gets the updated grid data.
        /// </summary>
        /// <value>
        /// A <see cref="GridData{T}"/> value which represents updated grid data.
        /// </value>
        public GridData<T> GridData => data;
    }
}
