/*
 * Holds the settings that pick and identify a GRAVSOFT grid operation: file name, interpolation
 * method, direction and a spatial reference id. The constructor rejects any direction other than
 * Forward or Reverse and stores the other values unchecked. The Parameters collection shows the
 * file name without its directory, the method and the direction, and it drives the formatted text.
 * Equality and hashing use the full file name, the method and the direction, so the spatial
 * reference id affects neither.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct GravsoftFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<GravsoftFileInterpolationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly GridInterpolationMethod interpolationMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly CoordinateOperationDirection direction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string spatialReferenceId;
        /// <summary>
        /// Binary file interpolation parameters
        /// </summary>
        /// <param name="fileName">The name of the file containing grid model to use for transformation, see manual for the directory and environment variable settings for the file location search.</param>
        /// <param name="interpolationMethod">Interpolation method to use.</param>
        /// <param name="direction">The transformation in forward or reverse direction, 0 for the model datum to EPSG 4937, 1 for the EPSG 4937 to model datum.</param>
        /// <param name="spatialReferenceId">
        /// The spatial reference identifier for an operation, admitting the multiple
        /// operation definitions sharing the file.
        /// </param>
        [CoordinateOperationMethod(CoordinateOperationMethod.GravsoftAsciiFileInterpolation)]
        [CoordinateOperationMethod(CoordinateOperationMethod.GravsoftBinaryFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public GravsoftFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only the two defined directions pass; any other value, such as a cast integer,
            // throws ArgumentOutOfRangeException.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            this.spatialReferenceId = spatialReferenceId;
        }
        public string SpatialReferenceId => spatialReferenceId;
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var parameters = new CoordinateOperationParameterCollection();
                // Path.GetFileName drops the directory, so two instances naming the same file in
                // different folders print the same parameters but still compare unequal.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }
        /// <summary>
        /// These grid members are explicit interface implementations, so the other members cast
        /// this to IGridInterpolationParameters to reach them.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        public static bool operator ==(GravsoftFileInterpolationParameters left, GravsoftFileInterpolationParameters right) => left.Equals(right);
        public static bool operator !=(GravsoftFileInterpolationParameters left, GravsoftFileInterpolationParameters right) => !left.Equals(right);
        public override bool Equals(object obj) => obj is GravsoftFileInterpolationParameters other && Equals(other);
        /// <summary>
        /// File names compare ordinally, so any difference in case or path spelling makes two
        /// instances unequal.
        /// </summary>
        public bool Equals(GravsoftFileInterpolationParameters other) => ((IGridInterpolationParameters)(this)).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
                                                                  ((IGridInterpolationParameters)(this)).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
                                                                  ((IGridInterpolationParameters)(this)).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
        /// <summary>
        /// The hash XORs the same three members that Equals compares, so equal instances hash
        /// alike.
        /// </summary>
        public override int GetHashCode() =>
            ((IGridInterpolationParameters)this).FileName.GetHashCode()
                ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode()
                ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();
        /// <summary>
        /// The parameterless form uses an empty format and the current culture.
        /// </summary>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);
        public string ToString(string format) => ((IFormattable)this).ToString(format, CultureInfo.CurrentCulture);
        public string ToString(IFormatProvider formatProvider) => ((IFormattable)this).ToString(string.Empty, formatProvider);
        /// <summary>
        /// The built format string is {{{0:format}}}, which wraps the formatted Parameters
        /// collection in literal braces; an empty format gives {{{0:}}} and output such as {…}. The
        /// provider is cast to CultureInfo for the collection's format info.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
            => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{{{0:" + format + "}}}", Parameters);
    }
}
