using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Australian Height Datum Geoid Model 2006 Grid file height interpolation
    /// parameters.
    /// </summary>
    public readonly struct AustralianGeoidV2FileInterpolationParameters
        : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<AustralianGeoidV2FileInterpolationParameters>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fileName">Name of file to use for interpolation in Australian Height Datum Geoid Model 2006 format.</param>
        /// <param name="interpolationMethod">Method to use for interpolation within the grid file.</param>
        /// <param name="direction">Direction of the transformation.</param>
        /// <param name="spatialReferenceId">Spatial reference ID (e.g. SRID, ADO, etc.) for the source and target coordinate systems, if known.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="direction"/> does not have a defined <see cref="CoordinateOperationDirection"/> value.</exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.AustralianGeoidV2FileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public AustralianGeoidV2FileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Forward and Reverse are the only accepted directions. Besides the parameter
            // attributes numbered 0 to 3 in declaration order, this constructor carries the
            // CoordinateOperationMethod attribute that ties it to
            // AustralianGeoidV2FileInterpolation. The attribute numbers must follow any reordering
            // of the parameters. default(AustralianGeoidV2FileInterpolationParameters) never runs
            // this constructor and holds a null file name.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;

                // Values outside the two named members, for example an integer cast to the enum,
                // throw ArgumentOutOfRangeException naming direction.
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }
            // No validation is applied to the file name, the interpolation method or the reference
            // id. They are kept exactly as passed, including null or empty strings.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The backing fields are hidden in the debugger. Their values surface through
        /// SpatialReferenceId and the explicit IGridInterpolationParameters members instead.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly CoordinateOperationDirection operationDirection;

        /// <summary>
        /// The reference id is left out of the Parameters collection, so the formatted ToString
        /// output does not show it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string spatialReferenceId;

        /// <summary>
        /// Spatial reference ID (e.g. SRID, ADO, etc.) for the source and target coordinate systems, if known.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Parameters used by the method.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters =>
            new CoordinateOperationParameterCollection
            {
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection)
            };

        /// <summary>
        /// These members are explicit interface implementations, so they are reachable only through
        /// IGridInterpolationParameters. This is why Parameters, Equals and GetHashCode cast this
        /// to the interface before reading them. The file name is returned as passed, path
        /// included. Parameters reduces it to Path.GetFileName for display, whereas Equals compares
        /// the whole string ordinally.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => operationDirection;

        /// <summary>
        /// Tests for equality between two <see cref="AustralianGeoidV2FileInterpolationParameters"/> objects.
        /// </summary>
        /// <param name="left">The left <see cref="AustralianGeoidV2FileInterpolationParameters"/> to compare.</param>
        /// <param name="right">The right <see cref="AustralianGeoidV2FileInterpolationParameters"/> to compare.</param>
        /// <returns><c>True</c> if the objects are equal, <c>false</c> otherwise.</returns>
        public static bool operator ==(AustralianGeoidV2FileInterpolationParameters left, AustralianGeoidV2FileInterpolationParameters right)
            => left.Equals(right);

        /// <summary>
        /// Tests for inequality between two <see cref="AustralianGeoidV2FileInterpolationParameters"/> objects.
        /// </summary>
        /// <param name="left">The left <see cref="AustralianGeoidV2FileInterpolationParameters"/> to compare.</param>
        /// <param name="right">The right <see cref="AustralianGeoidV2FileInterpolationParameters"/> to compare.</param>
        /// <returns><c>True</c> if the objects are not equal, <c>false</c> otherwise.</returns>
        public static bool operator !=(AustralianGeoidV2FileInterpolationParameters left, AustralianGeoidV2FileInterpolationParameters right)
            => !(left == right);

        /// <summary>
        /// Tests whether the specified object is a <see cref="AustralianGeoidV2FileInterpolationParameters"/> and is equal to this
        /// <see cref="AustralianGeoidV2FileInterpolationParameters"/>.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare.</param>
        /// <returns><c>True</c> if the specified <see cref="Object"/> is equal to this <see cref="AustralianGeoidV2FileInterpolationParameters"/>, <c>false</c> otherwise.</returns>
        public override bool Equals(object obj)
            => obj is AustralianGeoidV2FileInterpolationParameters && Equals((AustralianGeoidV2FileInterpolationParameters)obj);

        /// <summary>
        /// Tests whether the specified <see cref="AustralianGeoidV2FileInterpolationParameters"/> is equal to this <see cref="AustralianGeoidV2FileInterpolationParameters"/>.
        /// </summary>
        /// <param name="other">The <see cref="AustralianGeoidV2FileInterpolationParameters"/> to compare.</param>
        /// <returns><c>True</c> if the specified <see cref="AustralianGeoidV2FileInterpolationParameters"/> is equal to this <see cref="AustralianGeoidV2FileInterpolationParameters"/>, <c>false</c> otherwise.</returns>
        public bool Equals(AustralianGeoidV2FileInterpolationParameters other)
            => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal)
                && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection)
                && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// Serves as a hash function for this type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="AustralianGeoidV2FileInterpolationParameters"/>.</returns>
        public override int GetHashCode()
            => ((IGridInterpolationParameters)this).FileName.GetHashCode()
                ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode()
                ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.</returns>
        public override string ToString()
            => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.
        /// </summary>
        /// <param name="format">The format to use when serializing the value.</param>
        /// <returns>A <see cref="String"/> that represents the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.</returns>
        public string ToString(string format)
            => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.
        /// </summary>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> that represents the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.</returns>
        public string ToString(IFormatProvider formatProvider)
            => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.
        /// </summary>
        /// <param name="format">The format to use when serializing the value.</param>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> that represents the <see cref="AustralianGeoidV2FileInterpolationParameters"/>.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
            => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), $@"{{0:{format}}}", Parameters);
    }
}
