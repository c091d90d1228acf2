using System;
using System.Diagnostics;
using System.IO;



namespace ZalriVia.Geodesy.GridInterpolations {
    /// <summary>
    ///     Represents a set of parameters that can be used to initialize the
    ///     <see cref="Topocentric2DSurfer6GridBinaryFileInterpolation" />
    ///     coordinate operation. This structure can not be inherited.
    /// </summary>
    public readonly struct Topocentric2DSurfer6GridBinaryFileInterpolationParameters :
        ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<Topocentric2DSurfer6GridBinaryFileInterpolationParameters> {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" />
        ///     structure.
        /// </summary>
        /// <param name="fileName">Specifies the source filename.</param>
        /// <param name="interpolationMethod">Specifies the interpolation method.</param>
        /// <param name="direction">
        ///     Specifies the intended <see cref="CoordinateOperationDirection" />. This argument is optional,
        ///     the default value is <see cref="CoordinateOperationDirection.Forward" />.
        /// </param>
        /// <param name="spatialReferenceId">Specifies the spatial reference identifier (SRID). This argument is optional.</param>
        [CoordinateOperationParameter(0,CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
        [CoordinateOperationParameter(1,CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2,CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationMethod(CoordinateOperationMethod.Topocentric2DSurfer6GridBinaryFileInterpolation)]
        [CoordinateOperationParameter(3,CoordinateOperationParameter.SpatialReferenceId)]
        public Topocentric2DSurfer6GridBinaryFileInterpolationParameters(string fileName,GridInterpolationMethod interpolationMethod,CoordinateOperationDirection direction=CoordinateOperationDirection.Forward,string spatialReferenceId="") {
            // Only Forward and Reverse are accepted; any other value throws before a field is set.
            switch(direction) {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof (direction));
            }
            // The name is stored as given. For the two-file operation it holds two comma-separated
            // names, easting first.
            this.fileName=fileName;
            this.interpolationMethod=interpolationMethod;
            this.direction=direction;
            this.spatialReferenceId=spatialReferenceId;
        }
        /// <inheritdoc />
        public string SpatialReferenceId => spatialReferenceId;
        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters {
            get {
                // The collection lists the file name, interpolation method and direction; the
                // spatial reference identifier is not included.
                var result = new CoordinateOperationParameterCollection();
                // Only the name part returned by Path.GetFileName is listed; directories are
                // dropped from the display.
                result.Add(new
                    CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile,
                        Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                result.Add(new
                    CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod,
                        ((IGridInterpolationParameters)this).InterpolationMethod));
                result.Add(new
                    CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection,
                        ((IGridInterpolationParameters)this).OperationDirection));
                return result;
            }
        }
        /// <inheritdoc />
        string IGridInterpolationParameters.FileName => fileName;
        /// <inheritdoc />
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        /// <inheritdoc />
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        /// <summary>
        ///     Determines whether the two specified <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" />
        ///     structures are equal.
        /// </summary>
        /// <param name="left">The first structure to compare.</param>
        /// <param name="right">The second structure to compare.</param>
        /// <returns><c>true</c> if the structures are equal, <c>false</c> otherwise.</returns>
        public static bool operator ==(Topocentric2DSurfer6GridBinaryFileInterpolationParameters left,Topocentric2DSurfer6GridBinaryFileInterpolationParameters right) {
            // Equality is delegated to the typed Equals, so both operators use the same fields.
            return left.Equals(right);
        }
        /// <summary>
        ///     Determines whether the two specified <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" />
        ///     structures are not equal.
        /// </summary>
        /// <param name="left">The first structure to compare.</param>
        /// <param name="right">The second structure to compare.</param>
        /// <returns><c>true</c> if the structures are not equal, <c>false</c> otherwise.</returns>
        public static bool operator !=(Topocentric2DSurfer6GridBinaryFileInterpolationParameters left,Topocentric2DSurfer6GridBinaryFileInterpolationParameters right) {
            return !left.Equals(right);
        }
        /// <summary>
        ///     Determines whether the specified object and this structure are equal.
        /// </summary>
        /// <param name="obj">The object to compare.</param>
        /// <returns><c>true</c> if the objects are equal, <c>false</c> otherwise.</returns>
        public override bool Equals(object obj) {
            // Only a boxed instance of this structure can compare equal; any other type, or null,
            // gives false.
            return obj is Topocentric2DSurfer6GridBinaryFileInterpolationParameters other && Equals(other);
        }
        /// <summary>
        ///     Determines whether the specified <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" /> and
        ///     this one are equal.
        /// </summary>
        /// <param name="other">The <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" /> to compare.</param>
        /// <returns><c>true</c> if the structures are equal, <c>false</c> otherwise.</returns>
        public bool Equals(Topocentric2DSurfer6GridBinaryFileInterpolationParameters other) {
            // The file name is compared ordinally, so case differences make two sets unequal. The
            // direction and interpolation method must also match; the spatial reference identifier
            // is not compared.
            return ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName,StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
        }
        /// <summary>
        ///     Returns the hash code for the current instance of the
        ///     <see cref="Topocentric2DSurfer6GridBinaryFileInterpolationParameters" />
        ///     structure. This method overrides
        ///     <see cref="Object.GetHashCode" />.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int GetHashCode() {
            // The three compared component hashes are combined with XOR.
            return ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();
        }
        /// <summary>
        ///     Converts the structure to its string representation, using the general format and the formatting conventions of the
        ///     current culture. This method overrides
        ///     <see cref="Object.ToString()" />
        /// </summary>
        /// <returns>
        ///     A <see cref="string" /> that contains the structure's string representation in the general format using
        ///     the formatting conventions of the current culture.
        /// </returns>
        public override string ToString() {
            // An empty format with the current culture gives the general representation.
            return ToString(string.Empty,System.Globalization.CultureInfo.CurrentCulture);
        }
        /// <summary>
        ///     Converts the structure to its string representation, in the specified format and using the formatting conventions
        ///     of the current culture.
        /// </summary>
        /// <param name="format">
        ///     A standard format string that is used to format the value. It can be
        ///     <see cref="string.Empty" /> or <c>null</c>, or a combination of the following characters: 'G', 'I'. This argument
        ///     is optional and the default value is <see cref="string.Empty" />, <c>null</c> represent no formatting.
        /// </param>
        /// <returns>
        ///     A <see cref="string" /> that contains the structure's string representation in the format specified using the
        ///     formatting conventions of the current culture.
        /// </returns>
        public string ToString(string format) {
            // The current culture supplies the formatting conventions; only the format string
            // varies.
            return ToString(format,System.Globalization.CultureInfo.CurrentCulture);
        }
        /// <summary>
        ///     Converts the structure to its string representation, in the general format using the specified culture-specific
        ///     formatting information.
        /// </summary>
        /// <param name="formatProvider">
        ///     An <see cref="IFormatProvider" /> object that provides culture-specific formatting
        ///     information. This argument is optional, if it is omitted or <c>null</c> the default <see cref="IFormatProvider" />
        ///     object is used.
        /// </param>
        /// <returns>
        ///     A <see cref="string" /> that contains the structure's string representation in the general format using
        ///     the specified culture-specific format information.
        /// </returns>
        public string ToString(IFormatProvider formatProvider) {
            // The given provider is used together with the general (empty) format.
            return ToString(string.Empty,formatProvider);
        }
        /// <summary>
        ///     Converts the structure to its string representation, using the specified format and culture-specific format
        ///     information.
        /// </summary>
        /// <param name="format">
        ///     A standard format string that is used to format the value. It can be
        ///     <see cref="string.Empty" /> or <c>null</c>, or a combination of the following characters: 'G', 'I'. This argument
        ///     is optional and the default value is <see cref="string.Empty" />, <c>null</c> represents no formatting.
        /// </param>
        /// <param name="formatProvider">
        ///     An <see cref="IFormatProvider" /> object that provides culture-specific formatting
        ///     information. This argument is optional, if it is omitted or <c>null</c> the default <see cref="IFormatProvider" />
        ///     object is used.
        /// </param>
        /// <returns>
        ///     A <see cref="string" /> that contains the structure's string representation in the specified format using
        ///     the specified culture-specific format information.
        /// </returns>
        public string ToString(string format,IFormatProvider formatProvider) {
            // The provider is cast to CultureInfo, so a provider of any other type throws
            // InvalidCastException.
            return string.Format(new
                CoordinateOperationParameterCollectionFormatInfo((System.Globalization.CultureInfo)formatProvider),
                "{0:" + format + "}",Parameters);
        }
    }
}
