using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Implements a read-only coordinate operation parameter set for a geodetic geoid height separation transformation using HEPOS transformation file grid interpolation.
    /// </summary>
    public readonly struct HeposGeoidFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<HeposGeoidFileInterpolationParameters>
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
        /// Initializes a new instance of this type with the specified correction file, grid interpolation method, operation direction, and spatial reference identifier.
        /// </summary>
        /// <param name="fileName">A <see cref="string"/> that represents the <see cref="GridInterpolationParameter.Filename"/> parameter for this instance.</param>
        /// <param name="interpolationMethod">A <see cref="GridInterpolationMethod"/> value that represents the <see cref="GridInterpolationParameter.InterpolationMethod"/> parameter for this instance.</param>
        /// <param name="direction">A <see cref="CoordinateOperationDirection"/> value that represents the <see cref="GridInterpolationParameter.OperationDirection"/> parameter for this instance. The default is <see cref="CoordinateOperationDirection.Forward"/>.</param>
        /// <param name="spatialReferenceId">A <see cref="string"/> value that represents the spatial reference identifier parameter for this instance. The default is an empty string.</param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <paramref name="direction"/> is not defined in <see cref="CoordinateOperationDirection"/>.
        /// </exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.HeposGeoidFileInterpolation)]
        [CoordinateOperationMethod(CoordinateOperationMethod.HeposKastellorizoFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public HeposGeoidFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only the two defined directions are accepted, so an undefined cast value fails here
            // instead of reaching the interpolation later.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    this.fileName = fileName;
                    this.interpolationMethod = interpolationMethod;
                    this.direction = direction;
                    this.spatialReferenceId = spatialReferenceId;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }
        }

        /// <inheritdoc />
        public string SpatialReferenceId => spatialReferenceId;

        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var collection = new CoordinateOperationParameterCollection();
                // Only the file name without its directory goes into the collection, so the
                // formatted output never shows the full path.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return collection;
            }
        }

        string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        /// <summary>
        /// Determines whether the first specified value is the same as the second specified value.
        /// </summary>
        /// <param name="left">The first value.</param>
        /// <param name="right">The second value.</param>
        /// <returns>
        /// <c>true</c> if the two parameters are the same; otherwise <c>false</c>.
        /// </returns>
        public static bool operator ==(HeposGeoidFileInterpolationParameters left, HeposGeoidFileInterpolationParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether the first specified value is not the same as the second specified value.
        /// </summary>
        /// <param name="left">The first value.</param>
        /// <param name="right">The second value.</param>
        /// <returns>
        /// <c>true</c> if the two parameters are the not the same; otherwise <c>false</c>.
        /// </returns>
        public static bool operator !=(HeposGeoidFileInterpolationParameters left, HeposGeoidFileInterpolationParameters right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is HeposGeoidFileInterpolationParameters other && Equals(other);
        }

        /// <inheritdoc />
        public bool Equals(HeposGeoidFileInterpolationParameters other)
        {
            // Equality compares the file name ordinally, so names that differ only in letter case
            // count as different. The spatial reference identifier takes no part in equality.
            return ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal)
                && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection)
                && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // A null file name throws here and in Equals. A default instance of this struct also
            // has a null file name.
            int hashCode = ((IGridInterpolationParameters)this).FileName.GetHashCode();
            hashCode ^= ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode();
            hashCode ^= ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();
            return hashCode;
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast needs a CultureInfo. Any other IFormatProvider throws InvalidCastException,
            // and a null provider reaches the constructor as null.
            var info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // This wraps the caller's format in a \P{...} specifier for the collection formatter.
            // For example, "x" becomes "{0:\P{x}}". The backslash makes string.Format pass the P
            // through literally.
            format = "{0:\\P{" + format + "}}";
            return string.Format(info, format, Parameters);
        }
    }
}
