using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using static System.StringComparison;

namespace ZalriVia.Geodesy.GridInterpolations 
{
    /// <summary>
    /// Describes how to transform coordinates by interpolating in a GUGiK transformation file.
    /// </summary>
    public readonly struct GugikTransformationFileInterpolationParameters : 
        ICoordinateOperationParameters, 
        IFormattable, 
        IGridInterpolationParameters,
        IEquatable<GugikTransformationFileInterpolationParameters>
    {
        /// <summary>
        /// Initializes new operation parameters.
        /// </summary>
        /// <param name="fileName">The data file name.</param>
        /// <param name="interpolationMethod">The interpolation method to use.</param>
        /// <param name="direction">The operation direction.</param>
        /// <param name="spatialReferenceId">The target spatial reference identifier or operation method name.</param>
        [CoordinateOperationMethod(CoordinateOperationMethod.Gugik2DTransformationFileInterpolation)]
        [CoordinateOperationMethod(CoordinateOperationMethod.Gugik3DTransformationFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public GugikTransformationFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, 
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // An enum parameter can hold any integer cast to it, so the direction is checked here
            // before anything is stored. Only Forward and Reverse are accepted.
            switch (direction) 
            {
                case CoordinateOperationDirection.Forward: 
                case CoordinateOperationDirection.Reverse: break;
                // Any other value throws, including undefined integers cast to the enum, so a
                // constructed instance never carries an unknown direction.
                default: throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The name is stored exactly as given, with no null or path check, and may include
            // directories.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            // This defaults to an empty string. It is not part of the Parameters list, and Equals
            // does not compare it, nor does the hash code; the SpatialReferenceId property uses it.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// These fields are hidden in the debugger so that only the properties are shown, and each
        /// value does not appear twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
        {
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile, Path.GetFileName(fileName)),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection)
        };

        /// <inheritdoc />
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// This returns the full stored path. Parameters shows only the part after the last
        /// directory separator, so two paths in different folders list the same text.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        /// <summary>
        /// This is an explicit interface member, reachable only through a cast to
        /// IGridInterpolationParameters. That is why Parameters, Equals and GetHashCode cast this
        /// before reading it.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        /// <summary>
        /// Because the constructor checks the direction, this only ever returns Forward or Reverse,
        /// except on a default instance, which skips the constructor.
        /// </summary>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        /// <inheritdoc />
        public override bool Equals(object obj) => obj is GugikTransformationFileInterpolationParameters other && Equals(other);

        /// <inheritdoc />
        public bool Equals(GugikTransformationFileInterpolationParameters other) => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, Ordinal) &&
            ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
            ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <inheritdoc />
        public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode()
            ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <inheritdoc />
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <inheritdoc />
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <inheritdoc />
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:/" + format + "}", this.Parameters);

        /// <summary>
        /// Determines if two <see cref="GugikTransformationFileInterpolationParameters"/> are equal.
        /// </summary>
        /// <param name="left">The first instance.</param>
        /// <param name="right">The second instance.</param>
        /// <returns><c>True</c> if the two <see cref="GugikTransformationFileInterpolationParameters"/> are equal; otherwise, false.</returns>
        public static bool operator ==(GugikTransformationFileInterpolationParameters left, GugikTransformationFileInterpolationParameters right) => left.Equals(right);

        /// <summary>
        /// Determines if two <see cref="GugikTransformationFileInterpolationParameters"/> are not equal.
        /// </summary>
        /// <param name="left">The first instance.</param>
        /// <param name="right">The second instance.</param>
        /// <returns><c>True</c> if the two <see cref="GugikTransformationFileInterpolationParameters"/> are not equal; otherwise, false.</returns>
        public static bool operator !=(GugikTransformationFileInterpolationParameters left, GugikTransformationFileInterpolationParameters right) => !left.Equals(right);
    }
}
