/*
 * Stores the immutable settings used to open and interpolate an EGM2008 grid file: file name,
 * interpolation method, operation direction and a spatial reference ID. Construction fails for any
 * direction other than forward or reverse; nothing else is checked. Grid code reads the file name,
 * method and direction through explicit IGridInterpolationParameters members, and those three
 * values alone define equality and the hash code. Formatting turns them into a
 * CoordinateOperationParameterCollection and formats that with a culture-based collection format
 * info.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Parameters for the interpolation of an EGM2008 binary grid file
    /// </summary>
    public readonly struct EarthGravitationalModel2008FileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<EarthGravitationalModel2008FileInterpolationParameters>
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="EarthGravitationalModel2008FileInterpolationParameters"/> readonly struct.
        /// </summary>
        /// <param name="fileName">The grid file name with extension</param>
        /// <param name="interpolationMethod">The grid interpolation method.</param>
        /// <param name="direction">The operation direction.</param>
        /// <param name="spatialReferenceId">
        /// The spatial reference ID, e.g. EPSG ID
        /// e.g. "EPSG:4258", “EPSG:31466” or “EPSG:31467”
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when parameters are incorrect</exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.EarthGravitationalModel2008FileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public EarthGravitationalModel2008FileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // The switch admits exactly Forward and Reverse. An undefined enum value throws
            // ArgumentOutOfRangeException naming the direction parameter before any field is
            // assigned.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The file name is kept exactly as passed, including any directory part. Neither the
            // file name nor the spatial reference ID is checked for null or empty.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            OperationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>Gets the spatial reference ID</summary>
        public string SpatialReferenceId => spatialReferenceId;

        #region Implementation of ICoordinateOperationParameters

        /// <summary>
        /// Value object equality for EarthGravitationalModel2008FileInterpolationParameters
        /// </summary>
        public static bool operator ==(EarthGravitationalModel2008FileInterpolationParameters left, EarthGravitationalModel2008FileInterpolationParameters right) =>
            left.Equals(right);
        /// <summary>
        /// Value object unequality for EarthGravitationalModel2008FileInterpolationParameters
        /// </summary>
        public static bool operator !=(EarthGravitationalModel2008FileInterpolationParameters left, EarthGravitationalModel2008FileInterpolationParameters right) =>
            !left.Equals(right);

        /// <inheritdoc />
        public override bool Equals(object? obj) => obj is EarthGravitationalModel2008FileInterpolationParameters other && Equals(other);

        /// <inheritdoc />
        public bool Equals(EarthGravitationalModel2008FileInterpolationParameters other) =>
            ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
            ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
            ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>Returns the hash code for this instance.</summary>
        public override int GetHashCode() =>
            ((IGridInterpolationParameters)this).FileName.GetHashCode() ^
            ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
            ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// The fields are hidden from debugger variable windows. spatialReferenceId is ignored by
        /// Equals and GetHashCode, so instances that differ only in it are equal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly GridInterpolationMethod interpolationMethod;
        /// <summary>
        /// Private field returned by the explicit OperationDirection interface member and compared,
        /// hashed and listed through that member.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly CoordinateOperationDirection OperationDirection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string spatialReferenceId;

        /// <inheritdoc />
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);
        /// <inheritdoc />
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        #endregion

        #region Implementation of IFormattable

        /// <inheritdoc />
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <inheritdoc />
        [SuppressMessage("Globalization", "CA1305:Specify IFormatProvider", Justification = "We use the CoordinateOperationParameterCollectionFormatInfo as format provider")]
        public string ToString(string format, IFormatProvider? formatProvider)
        {
            // formatProvider must be a CultureInfo, or the cast throws. The parameterless and
            // string overloads supply CultureInfo.CurrentCulture.
            var collectionFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider!);
            // The caller's format becomes the format of the single placeholder; an empty format,
            // as ToString() passes, gives {0:}.
            var formatString = "{0:" + format + "}";
            // The output is built from Parameters, so it shows the file name without its
            // directory, the method and the direction, and not the spatial reference ID.
            return string.Format(collectionFormatInfo, formatString, Parameters);
        }

        #endregion
        /// <inheritdoc />
        string IGridInterpolationParameters.FileName => fileName;

        ///<inheritdoc />
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        ///<inheritdoc />
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => OperationDirection;
        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Each read allocates a fresh collection filled in the order of attribute indices
                // 0 to 2. Index 3, the spatial reference ID, is left out.
                var parameters = new CoordinateOperationParameterCollection();
                // Only the last path component is listed: grids/egm08.bin appears as egm08.bin.
                // Two instances pointing at different directories can therefore print the same
                // text while Equals, which compares full names ordinally, says they differ.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, System.IO.Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }
    }
}
