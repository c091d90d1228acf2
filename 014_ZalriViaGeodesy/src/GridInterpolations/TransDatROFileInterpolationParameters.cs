/*
 * Holds the immutable settings for the grid-file interpolation: the grid file path, interpolation
 * method, direction and an optional spatial reference string. The constructor checks only the
 * direction. File name, method and direction are exposed only through the
 * IGridInterpolationParameters interface, so Parameters, Equals and GetHashCode reach them by
 * casting. All ToString overloads end up formatting the Parameters collection.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct TransDatROFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<TransDatROFileInterpolationParameters>
    {
        /// <summary>
        /// Each attribute ties a constructor argument position to the parameter kind it carries, in
        /// order: file, method, direction, spatial reference id.
        /// </summary>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.TransDatROFileInterpolation)]
        public TransDatROFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Any direction other than Forward or Reverse throws ArgumentOutOfRangeException. The
            // file name and spatial reference id are stored unchecked, so either may be null.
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

        /// <summary>
        /// Gets the spatial reference property string of the coordinate operation to be added to the
        /// spatial reference information metadata property of the source geospatial file/dataset.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// A new collection is built on each read. It records only the file's name, since
        /// Path.GetFileName drops the directory, plus the method and direction, and leaves out
        /// SpatialReferenceId. Two values with different directories can therefore print alike yet
        /// compare unequal, because Equals uses the full stored path.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var parameters = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection)
                };

                return parameters;
            }
        }

        /// <summary>
        /// These explicit implementations are visible only through an IGridInterpolationParameters
        /// reference, which is why the rest of the struct casts to reach them.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        public static bool operator ==(TransDatROFileInterpolationParameters left, TransDatROFileInterpolationParameters right)
            => left.Equals(right);

        public static bool operator !=(TransDatROFileInterpolationParameters left, TransDatROFileInterpolationParameters right)
            => !left.Equals(right);

        public override bool Equals(object obj) => obj is TransDatROFileInterpolationParameters other && Equals(other);

        /// <summary>
        /// Compares the stored paths ordinally (case-sensitive), then direction and method;
        /// SpatialReferenceId plays no part. The call goes through this value's file name, so a
        /// default struct or a null name throws NullReferenceException here.
        /// </summary>
        public bool Equals(TransDatROFileInterpolationParameters other)
            => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
                ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
                 ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// The hash leaves out SpatialReferenceId, as Equals does, so equal values hash alike;
        /// a null file name throws.
        /// </summary>
        public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^
            ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
            ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// The shorter overloads supply an empty format or the current culture and defer to
        /// ToString(string, IFormatProvider).
        /// </summary>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// The provider is cast to CultureInfo, so any other IFormatProvider throws
        /// InvalidCastException. The format text is spliced into a composite format item, so an
        /// empty format yields "{0:}".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
            => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);

        #region Private Fields
        /// <summary>
        /// DebuggerBrowsable Never hides each backing field from debugger variable windows.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        #endregion
    }
}
