using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// NTv2 file interpolation parameters
    /// </summary>
    public readonly struct Ntv2FileInterpolationParameters :
        ICoordinateOperationParameters,
        IGridInterpolationParameters,
        IEquatable<Ntv2FileInterpolationParameters>,
        IFormattable
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of Ntv2FileInterpolationParameters struct 
        /// </summary>
        /// <param name="fileName">NTv2 file name</param>
        /// <param name="interpolationMethod">Interpolation method</param>
        /// <param name="direction">Operation direction</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="direction"/> is out of
        /// range.</exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.Ntv2BinaryFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public Ntv2FileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted, so any other enum value, including an
            // undefined cast integer, is rejected here rather than surfacing later during
            // interpolation.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // No null check is made on fileName; Equals and GetHashCode dereference it, so a null
            // name fails there rather than in the constructor.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            // The spatial reference id is stored but is left out of both Parameters and Equals.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <inheritdoc />
        public string SpatialReferenceId => this.spatialReferenceId;
        
        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // The collection is rebuilt on every read, so callers never share or mutate cached
                // state.
                var parameters = new CoordinateOperationParameterCollection();
                // Only the file name without its directory is exposed, so two instances pointing
                // at the same file in different folders list identical parameters.
                parameters.Add(
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile,
                        Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                // Entries are added in the same order as the parameter indices declared on the
                // constructor, up to index 2.
                parameters.Add(
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.InterpolationMethod,
                        ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.OperationDirection,
                        ((IGridInterpolationParameters)this).OperationDirection));

                // The spatial reference id, declared as parameter 3, is not included in this
                // collection.
                return parameters;
            }
        }

        /// <inheritdoc />
        string IGridInterpolationParameters.FileName => this.fileName;

        /// <inheritdoc />
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => this.interpolationMethod;

        /// <inheritdoc />
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => this.direction;

        /// <summary>
        /// Determines whether two specified <see cref="Ntv2FileInterpolationParameters"/> structures
        /// are equal
        /// </summary>
        /// <param name="left">The first <see cref="Ntv2FileInterpolationParameters"/> structure to
        /// compare</param>
        /// <param name="right">The second <see cref="Ntv2FileInterpolationParameters"/> structure
        /// to compare</param>
        /// <returns><strong>true</strong> if the values of the <paramref name="left"/> and
        /// <paramref name="right"/> parameters are equal; otherwise, <strong>false</strong></returns>
        public static bool operator ==(Ntv2FileInterpolationParameters left, Ntv2FileInterpolationParameters right) => left.Equals(right);

        /// <summary>
        /// Determines whether two specified <see cref="Ntv2FileInterpolationParameters"/> structures
        /// are not equal
        /// </summary>
        /// <param name="left">The first <see cref="Ntv2FileInterpolationParameters"/> structure to
        /// compare</param>
        /// <param name="right">The second <see cref="Ntv2FileInterpolationParameters"/> structure
        /// to compare</param>
        /// <returns><strong>true</strong> if the values of the <paramref name="left"/> and
        /// <paramref name="right"/> parameters are not equal; otherwise, <strong>false</strong></returns>
        public static bool operator !=(Ntv2FileInterpolationParameters left, Ntv2FileInterpolationParameters right) => !left.Equals(right);

        /// <summary>
        /// Determines whether the specified object is equal to a <see cref="Ntv2FileInterpolationParameters"/>
        /// structure
        /// </summary>
        /// <param name="obj">The object to compare with the current
        /// <see cref="Ntv2FileInterpolationParameters"/> structure</param>
        /// <returns><strong>true</strong> if the <paramref name="obj"/> parameter is a
        /// <see cref="Ntv2FileInterpolationParameters"/> structure and contains the same values as
        /// the current <see cref="Ntv2FileInterpolationParameters"/> structure; otherwise,
        /// <strong>false</strong></returns>
        public override bool Equals(object obj) => obj is Ntv2FileInterpolationParameters parameters && Equals(parameters);

        /// <inheritdoc />
        public bool Equals(Ntv2FileInterpolationParameters other) =>
#pragma warning disable CA1309 // Use ordinal comparison
            ((IGridInterpolationParameters) this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
#pragma warning restore CA1309 // Use ordinal comparison
            ((IGridInterpolationParameters) this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
            ((IGridInterpolationParameters) this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// Returns the hash code for the <see cref="Ntv2FileInterpolationParameters"/> structure
        /// </summary>
        /// <returns>Hash code for the <see cref="Ntv2FileInterpolationParameters"/> structure</returns>
        public override int GetHashCode() =>
            ((IGridInterpolationParameters) this).FileName.GetHashCode() ^
            ((IGridInterpolationParameters) this).InterpolationMethod.GetHashCode() ^
            ((IGridInterpolationParameters) this).OperationDirection.GetHashCode();

        /// <summary>
        /// Returns a string that represents the current <see
        /// cref="Ntv2FileInterpolationParameters"/>
        /// object
        /// </summary>
        /// <returns>A string that represents the current <see cref="Ntv2FileInterpolationParameters"/>
        /// object.</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string that represents the current <see
        /// cref="Ntv2FileInterpolationParameters"/>
        /// object
        /// </summary>
        /// <param name="format">The format specifier</param>
        /// <returns>A string that represents the current <see cref="Ntv2FileInterpolationParameters"/>
        /// object.</returns>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);
        
        /// <summary>
        /// Returns a string that represents the current <see
        /// cref="Ntv2FileInterpolationParameters"/>
        /// object
        /// </summary>
        /// <param name="formatProvider">The format provider to use</param>
        /// <returns>A string that represents the current <see cref="Ntv2FileInterpolationParameters"/>
        /// object.</returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Returns a string that represents the current <see
        /// cref="Ntv2FileInterpolationParameters"/>
        /// object
        /// </summary>
        /// <param name="format">The format specifier</param>
        /// <param name="formatProvider">The format provider to use</param>
        /// <returns>A string that represents the current <see cref="Ntv2FileInterpolationParameters"/>
        /// object.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast requires a CultureInfo; any other IFormatProvider throws
            // InvalidCastException, and a null provider reaches the format info constructor as
            // null.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

            // The format specifier is spliced into the composite pattern, so a format containing
            // braces or a quote changes the pattern's structure.
            var formatString = "{Description[number]|{Description}|{0:" + format + "}'";
            formatString += "}";

            // The whole parameter collection is passed as the single argument to the custom format
            // info, which expands it entry by entry.
            return string.Format(formatInfo, formatString, this.Parameters);
        }
    }
}
