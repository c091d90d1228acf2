using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Parameters for Bulgarian Geoid interpolation model loaded from file.
    /// </summary>
    public readonly struct BulgarianGeoidFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<BulgarianGeoidFileInterpolationParameters>, IGridInterpolationParameters
    {
        #region Private fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod _interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection _operationDirection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string _referenceSystemId;

        #endregion

        #region Initialization

        /// <summary>
        /// Parametrized constructor.
        /// </summary>
        /// <param name="fileName">The path for the grid interpolation data file.</param>
        /// <param name="interpolationMethod">The grid coordinate interpolation method to be used.</param>
        /// <param name="direction">The transformation direction between local and global Earth-bound coordinate reference systems.</param>
        /// <param name="spatialReferenceId">Unique identifier of a geographic target coordinate reference system.</param>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.BulgarianGeoidFileInterpolation)]
        public BulgarianGeoidFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted, because Convert handles only these two when
            // flipping the sign.
            if (direction != CoordinateOperationDirection.Forward && direction != CoordinateOperationDirection.Reverse)
                throw new ArgumentOutOfRangeException(nameof(direction));

            // The file name is stored without checks; Initialize later validates its name and
            // size.
            _fileName = fileName;
            _interpolationMethod = interpolationMethod;
            _operationDirection = direction;
            _referenceSystemId = spatialReferenceId;
        }

        #endregion

        #region Public properties

        /// <inheritdoc />
        public string SpatialReferenceId => _referenceSystemId;

        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var parameters = new CoordinateOperationParameterCollection();
                // Only the bare file name is exposed, so the directory does not appear in
                // formatted output.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile,
                    Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod,
                    ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection,
                    ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }

        /// <inheritdoc />
        string IGridInterpolationParameters.FileName => _fileName;

        /// <inheritdoc />
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => _interpolationMethod;

        /// <inheritdoc />
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => _operationDirection;

        #endregion

        #region Overloaded operators

        /// <summary>
        /// Compares two <see cref="BulgarianGeoidFileInterpolationParameters" /> for equality.
        /// </summary>
        /// <param name="left">The first parameter to compare.</param>
        /// <param name="right">The second parameter to compare.</param>
        /// <returns><c>true</c> if the two parameters are identical; otherwise <c>false</c>.</returns>
        public static bool operator ==(BulgarianGeoidFileInterpolationParameters left, BulgarianGeoidFileInterpolationParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two <see cref="BulgarianGeoidFileInterpolationParameters" /> for inequality.
        /// </summary>
        /// <param name="left">The first <see cref="BulgarianGeoidFileInterpolationParameters" />.</param>
        /// <param name="right">The second <see cref="BulgarianGeoidFileInterpolationParameters" />.</param>
        /// <returns><c>true</c> if two <see cref="BulgarianGeoidFileInterpolationParameters" /> are different; otherwise <c>false</c>.</returns>
        public static bool operator !=(BulgarianGeoidFileInterpolationParameters left, BulgarianGeoidFileInterpolationParameters right)
        {
            return !left.Equals(right);
        }

        #endregion

        #region Overridden methods

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is BulgarianGeoidFileInterpolationParameters parameters && Equals(parameters);
        }

        /// <inheritdoc />
        public bool Equals(BulgarianGeoidFileInterpolationParameters other)
        {
            // Equality compares file name ordinally, meaning case-sensitively, and ignores the
            // spatial reference id. A null file name throws here.
            return ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
                   ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
                   ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash leaves out SpatialReferenceId, as Equals ignores it, so equal values with
            // different ids hash alike.
            var num = ((IGridInterpolationParameters)this).FileName.GetHashCode();
            return num ^
                   ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
                   ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc />
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc />
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo directly, so any other IFormatProvider throws
            // InvalidCastException.
            var info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The caller's format is wrapped in the asterisk markers that the parameter-collection
            // formatter expects.
            var formatString = "{0:**" + format + "****}";
            return string.Format(info, formatString, Parameters);
        }
        #endregion
    }
}
