/*
 * An immutable value holding the settings for the grid interpolation: the grid file path, the
 * interpolation method, the direction and a spatial reference id. The constructor accepts only the
 * Forward and Reverse directions. The interpolation reads the file name, method and direction
 * through explicit interface properties. Parameters lists them as a collection, which the ToString
 * overloads format.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct Surfer7GridFileInterpolationParameters
        : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<Surfer7GridFileInterpolationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection operationDirection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationMethod(CoordinateOperationMethod.Surfer7GridFileInterpolation)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        public Surfer7GridFileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted; any other direction value throws
            // ArgumentOutOfRangeException before a field is set.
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
            this.operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// These are explicit interface implementations, so the file name, method and direction can
        /// be read only through IGridInterpolationParameters.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => operationDirection;

        public string SpatialReferenceId => spatialReferenceId;

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Only the file name part of the path is listed, for example "grids/geoid.grd"
                // becomes "geoid.grd". The spatial reference id is not included.
                var parameters = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(this.fileName)),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, this.interpolationMethod),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, this.operationDirection)
                };

                return parameters;
            }
        }

        /// <summary>
        /// Both operators delegate to Equals; since this is a struct, neither operand can be null.
        /// </summary>
        public static bool operator == (Surfer7GridFileInterpolationParameters left, Surfer7GridFileInterpolationParameters right) =>
            left.Equals(right);

        public static bool operator != (Surfer7GridFileInterpolationParameters left, Surfer7GridFileInterpolationParameters right) =>
            !left.Equals(right);

        public override bool Equals(object obj) => obj is Surfer7GridFileInterpolationParameters other && this.Equals(other);

        public bool Equals(Surfer7GridFileInterpolationParameters other)
        {
            // The full stored paths are compared ordinally, so "a/x.grd" and "b/x.grd" differ even
            // though Parameters shows the same name for both. The spatial reference id plays no
            // part in equality.
            return this.fileName.Equals(other.fileName, StringComparison.Ordinal) &&
                this.operationDirection.Equals(other.operationDirection) &&
                this.interpolationMethod.Equals(other.interpolationMethod);
        }

        public override int GetHashCode()
        {
            // The hash combines the same three fields that Equals compares, so equal values give
            // equal hashes.
            return
                this.fileName.GetHashCode() ^
                this.interpolationMethod.GetHashCode() ^
                this.operationDirection.GetHashCode();
        }

        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast directly to CultureInfo, so it must be a culture.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The format is wrapped as a composite item; for example "G" becomes "{0:G}" and an
            // empty format becomes "{0:}".
            var collectionFormat = "{0:" + format + "}";
            return string.Format(formatInfo, collectionFormat, this.Parameters);
        }
    }
}
