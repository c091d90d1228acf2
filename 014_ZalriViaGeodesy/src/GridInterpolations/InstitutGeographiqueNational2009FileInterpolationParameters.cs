/*
 * Holds the settings for one grid interpolation that reads a geoid model file: the file name, the
 * interpolation method, the direction and a spatial reference id. The constructor checks the
 * direction and stores the four values in read-only fields, so an instance never changes after it
 * is created. Grid code reads the first three through the IGridInterpolationParameters interface.
 * Parameters exposes those three as a collection, and ToString formats that collection with the
 * given culture. Equality and hashing use the file name, the method and the direction only.
 */
using System;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations {
    public readonly struct InstitutGeographiqueNational2009FileInterpolationParameters :
        ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters,
        IEquatable<InstitutGeographiqueNational2009FileInterpolationParameters> {
        /// <summary>
        /// Attribute indices 0 to 3 follow the constructor's argument order; the spatial reference
        /// id at index 3 has no entry in Parameters.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.InstitutGeographiqueNational2009FileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public InstitutGeographiqueNational2009FileInterpolationParameters(string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "") {
            // Only Forward and Reverse pass; any other value, such as an integer cast to the enum,
            // throws before a field is set.
            switch(direction) {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// These explicit members are visible only through the interface; Parameters reaches them
        /// by casting this, and each cast boxes a copy of the struct.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => operationDirection;

        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Each get builds a new collection with three entries in the order file, method,
        /// direction.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters {
            get {
                var parameters = new CoordinateOperationParameterCollection();

                // Path.GetFileName keeps only the last path component, so "grids/model.txt" shows
                // as "model.txt"; two values that differ only in directory print alike yet compare
                // unequal, because Equals uses the full stored name.
                parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters) this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters) this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters) this).OperationDirection));

                return parameters;
            }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection operationDirection;

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        #region Equalit√© et comparaison

        public static bool operator ==(InstitutGeographiqueNational2009FileInterpolationParameters left,
            InstitutGeographiqueNational2009FileInterpolationParameters right) => left.Equals(right);

        public static bool operator !=(InstitutGeographiqueNational2009FileInterpolationParameters left,
            InstitutGeographiqueNational2009FileInterpolationParameters right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is
            InstitutGeographiqueNational2009FileInterpolationParameters ghostGridParameters && Equals(ghostGridParameters);

        /// <summary>
        /// The file name is compared ordinally, so names that differ only in letter case are
        /// unequal; the spatial reference id is ignored, so values that differ only in it are
        /// equal.
        /// </summary>
        public bool Equals(InstitutGeographiqueNational2009FileInterpolationParameters other) =>
            fileName.Equals(other.fileName, StringComparison.Ordinal) &&
            other.interpolationMethod.Equals(interpolationMethod) &&
            other.operationDirection.Equals(operationDirection);

        /// <summary>
        /// The hash uses the same fields as Equals, so the spatial reference id is left out and
        /// equal values hash alike.
        /// </summary>
        public override int GetHashCode() => fileName.GetHashCode() ^ interpolationMethod.GetHashCode() ^
            operationDirection.GetHashCode();

        #endregion

        #region Affichage

        /// <summary>
        /// The empty format becomes "{0:}" in the composite format, which applies the collection
        /// formatter's default output for the current culture.
        /// </summary>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string? format) => ToString(format, CultureInfo.CurrentCulture);
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// The format string is inserted into the collection's format item, so "G" yields
        /// "{0:G}" formatting. The provider is cast to CultureInfo, so a provider of any
        /// other type throws InvalidCastException.
        /// </summary>
        public string ToString(string? format, IFormatProvider? formatProvider) =>
            string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo) formatProvider),
                "{0:" + format + "}", Parameters);

        #endregion
    }
}
