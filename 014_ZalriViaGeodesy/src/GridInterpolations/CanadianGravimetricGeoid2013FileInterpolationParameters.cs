namespace ZalriVia.Geodesy.GridInterpolations
{
    using System;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;

    /// <summary>
    /// Canadian Gravimetric Geoid 2013 file interpolation parameters
    /// </summary>
    /// <remarks>
    /// Coordinate operation: <see href="https://epsg.io/9846"/>
    /// </remarks>
    public readonly struct CanadianGravimetricGeoid2013FileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<CanadianGravimetricGeoid2013FileInterpolationParameters>
    {
        #region Private fields

        /// <summary>
        /// Grid file name
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        /// <summary>
        /// Grid interpolation method
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        /// <summary>
        /// Operation direction
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;

        /// <summary>
        /// Spatial reference identifier (SRID) or an empty string if no respective parameter exists
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        #endregion

        #region Constructor

        /// <summary>
        /// Initalizes new instance of Canadian Gravimetric Geoid 2013 file interpolation parameters structure
        /// </summary>
        /// <param name="fileName">Grid file name</param>
        /// <param name="interpolationMethod">Grid interpolation method</param>
        /// <param name="direction">Operation direction (default = <see cref="CoordinateOperationDirection.Forward"/>)</param>
        /// <param name="spatialReferenceId">The spatial reference identifier (SRID) or empty string if no respective parameter exists (default = "")</param>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.CanadianGravimetricGeoid2013FileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public CanadianGravimetricGeoid2013FileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted; any other enum value, including an undefined
            // cast, throws.
            if (direction != CoordinateOperationDirection.Forward
                && direction != CoordinateOperationDirection.Reverse)
                throw new ArgumentOutOfRangeException(nameof(direction));

            // fileName is not checked here; a null name makes Equals and GetHashCode throw.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets spatial reference identifier (SRID) or an empty string if no respective parameter exists
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Gets coordinate operation parameters
        /// </summary>
        public CoordinateOperationParameterCollection Parameters =>
            new CoordinateOperationParameterCollection
            {
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(fileName)),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, interpolationMethod),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, direction)
            };

        /// <summary>
        /// Gets grid file name
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        /// <summary>
        /// Gets grid interpolation method
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        /// <summary>
        /// Gets operation direction
        /// </summary>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        #endregion

        #region Operators

        /// <summary>
        /// Indicates whether left value equals the right one
        /// </summary>
        /// <param name="left">Left value to compare</param>
        /// <param name="right">Right value to compare</param>
        /// <returns>True if values are equal, false otherwise</returns>
        public static bool operator ==(CanadianGravimetricGeoid2013FileInterpolationParameters left, CanadianGravimetricGeoid2013FileInterpolationParameters right) =>
            left.Equals(right);

        /// <summary>
        /// Indicates whether left value equals the right one
        /// </summary>
        /// <param name="left">Left value to compare</param>
        /// <param name="right">Right value to compare</param>
        /// <returns>True if values are equal, false otherwise</returns>
        public static bool operator !=(CanadianGravimetricGeoid2013FileInterpolationParameters left, CanadianGravimetricGeoid2013FileInterpolationParameters right) =>
            !left.Equals(right);

        #endregion

        #region Methods

        /// <summary>
        /// Indicates whether the current CanadianGravimetricGeoid2013FileInterpolationParameters is equal to another value
        /// </summary>
        /// <param name="obj">Object to compare</param>
        /// <returns>True if values are equal, false otherwise</returns>
        public override bool Equals(object obj) =>
            obj is CanadianGravimetricGeoid2013FileInterpolationParameters other && Equals(other);

        /// <summary>
        /// Indicates whether the current CanadianGravimetricGeoid2013FileInterpolationParameters is equal to another value
        /// </summary>
        /// <param name="other">An CanadianGravimetricGeoid2013FileInterpolationParameters to compare with this CanadianGravimetricGeoid2013FileInterpolationParameters</param>
        /// <returns>True if values are equal, false otherwise</returns>
        public bool Equals(CanadianGravimetricGeoid2013FileInterpolationParameters other) =>
            fileName.Equals(other.fileName, StringComparison.Ordinal) &&
            direction.Equals(other.direction) &&
            interpolationMethod.Equals(other.interpolationMethod);

        /// <summary>
        /// Returns a hash code for this instance
        /// </summary>
        /// <returns>Hash code value</returns>
        public override int GetHashCode() =>
            fileName.GetHashCode() ^ interpolationMethod.GetHashCode() ^ direction.GetHashCode();

        /// <summary>
        /// Returns a string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters
        /// </summary>
        /// <returns>A string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters
        /// </summary>
        /// <param name="format">Format specification used to display current CanadianGravimetricGeoid2013FileInterpolationParameters</param>
        /// <returns>A string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters</returns>
        public string ToString(string format) =>
            ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters
        /// </summary>
        /// <param name="formatProvider">Format provider to use for CanadianGravimetricGeoid2013FileInterpolationParameters value representation</param>
        /// <returns>A string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters</returns>
        public string ToString(IFormatProvider formatProvider) =>
            ToString(string.Empty, formatProvider);

        /// <summary>
        /// Returns a string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters
        /// </summary>
        /// <param name="format">Format specification used to display current CanadianGravimetricGeoid2013FileInterpolationParameters</param>
        /// <param name="formatProvider">Format provider to use for CanadianGravimetricGeoid2013FileInterpolationParameters value representation</param>
        /// <returns>A string that represents the current CanadianGravimetricGeoid2013FileInterpolationParameters</returns>
        public string ToString(string format, IFormatProvider formatProvider) =>
            string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), $"{{0:{format}}}", Parameters);

        #endregion
    }
}
