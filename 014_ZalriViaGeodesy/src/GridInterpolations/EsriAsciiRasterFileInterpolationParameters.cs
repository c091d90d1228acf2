/*
 * Holds the settings for interpolating from an ESRI ASCII raster grid file: a file path, an
 * interpolation method, a direction and a spatial reference id. The constructor rejects any
 * direction other than Forward or Reverse. The other values are read back through explicit
 * interface members, and those members feed the parameter list, equality and text formatting. The
 * spatial reference id is stored and exposed, but it takes no part in equality or in the parameter
 * list.
 */
using System;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct EsriAsciiRasterFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<EsriAsciiRasterFileInterpolationParameters>
    {
        /// <summary>
        /// The full path as passed in. Only its file-name part appears in Parameters, while
        /// equality compares the whole string ordinally.
        /// </summary>
        private readonly string _fileName;
        private readonly GridInterpolationMethod _interpolationMethod;
        private readonly CoordinateOperationDirection _direction;
        /// <summary>
        /// Exposed only through SpatialReferenceId. It defaults to an empty string and is left out
        /// of Equals, GetHashCode and Parameters.
        /// </summary>
        private readonly string _spatialReferenceId;

        /// <summary>
        /// Each parameter attribute pairs an index with a parameter kind, in the same order as the
        /// constructor's arguments.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.EsriAsciiRasterFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public EsriAsciiRasterFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse pass. Any other value, such as an integer cast to the enum,
            // throws before any field is set.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }
            _fileName = fileName;
            _interpolationMethod = interpolationMethod;
            _direction = direction;
            _spatialReferenceId = spatialReferenceId;
        }

        public string SpatialReferenceId => _spatialReferenceId;

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var collection = new CoordinateOperationParameterCollection();
                // Path.GetFileName drops the directory, so "grids/geoid.asc" is listed as
                // "geoid.asc". Two instances that differ only in directory therefore list alike
                // but compare unequal.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return collection;
            }
        }

        string IGridInterpolationParameters.FileName => _fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => _interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => _direction;

        public static bool operator ==(EsriAsciiRasterFileInterpolationParameters left, EsriAsciiRasterFileInterpolationParameters right) => left.Equals(right);

        public static bool operator !=(EsriAsciiRasterFileInterpolationParameters left, EsriAsciiRasterFileInterpolationParameters right) => !left.Equals(right);

        public override bool Equals(object obj) => (obj is EsriAsciiRasterFileInterpolationParameters parameters) && Equals(parameters);

        /// <summary>
        /// Compares the file name ordinally and case-sensitively, then the direction, then the
        /// method. The spatial reference id is ignored, so two instances that differ only there are
        /// equal.
        /// </summary>
        public bool Equals(EsriAsciiRasterFileInterpolationParameters other) => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// The hash mixes only the fields compared by Equals, so equal values hash alike;
        /// a null file name throws here.
        /// </summary>
        public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// The shorter overloads fill in an empty format and the current culture where missing, and
        /// defer to the full overload.
        /// </summary>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// The format is wrapped as {0:format} and applied to the Parameters collection through its
        /// own format info. formatProvider is cast to CultureInfo, so a provider of any other type
        /// throws InvalidCastException.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), $"{{0:{format}}}", Parameters);
    }
}
