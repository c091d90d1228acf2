/*
 * Holds the four settings of a geocentric-translation grid interpolation: grid file name,
 * interpolation method, direction and spatial reference id. The constructor checks only the
 * direction. The file name, method and direction are exposed through explicit interface members,
 * and Parameters reads them back through casts to build a fresh three-entry collection on each
 * read. Equality and hashing use those same three values. Every ToString overload ends in the
 * four-argument one, which formats Parameters inside braces.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct FranceGeocentricInterpolationFileInterpolationParameters :
               ICoordinateOperationParameters,
               IFormattable,
               IGridInterpolationParameters,
               IEquatable<FranceGeocentricInterpolationFileInterpolationParameters>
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
        /// The indexed attributes pair constructor argument positions 0 to 3 with named operation
        /// parameters, and the method attribute ties the constructor to its operation method, so
        /// the indexes follow the argument list.
        /// </summary>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeocentricTranslationFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.FranceGeocentricInterpolationFileInterpolation)]
        public FranceGeocentricInterpolationFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse pass; any other value, such as one cast from an
            // out-of-range integer, throws before any field is set. The file name is stored as
            // given, null included.
            if (direction != CoordinateOperationDirection.Forward && direction != CoordinateOperationDirection.Reverse)
                throw new ArgumentOutOfRangeException(nameof(direction));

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
                // A new collection is built on every read, so callers may change it without
                // touching this value. The path is cut to its last segment, so "data/grid.txt" is
                // listed as "grid.txt", and the spatial reference id is not listed.
                CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection();
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeocentricTranslationFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }

        /// <summary>
        /// Explicit implementations make these readable only through the interface, which is why
        /// the members here cast this to IGridInterpolationParameters.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        public static bool operator ==(FranceGeocentricInterpolationFileInterpolationParameters left, FranceGeocentricInterpolationFileInterpolationParameters right) { return left.Equals(right); }

        public static bool operator !=(FranceGeocentricInterpolationFileInterpolationParameters left, FranceGeocentricInterpolationFileInterpolationParameters right) { return !left.Equals(right); }

        /// <summary>
        /// A boxed value of another type, or null, gives false.
        /// </summary>
        public override bool Equals(object obj) { return obj is FranceGeocentricInterpolationFileInterpolationParameters && Equals((FranceGeocentricInterpolationFileInterpolationParameters)obj); }

        /// <summary>
        /// Spatial reference id is left out of equality, and out of the hash below as well.
        /// </summary>
        public bool Equals(FranceGeocentricInterpolationFileInterpolationParameters other) { return ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod); }

        /// <summary>
        /// Throws NullReferenceException when the file name is null, since it is not checked in
        /// the constructor.
        /// </summary>
        public override int GetHashCode() { return ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode(); }



        [SuppressMessage("Microsft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Base class Parameters handles na.")]
        public override string ToString() { return ToString(string.Empty, CultureInfo.CurrentCulture); }

        [SuppressMessage("Microsft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Base class Parameters handles na.")]
        public string ToString(string format) { return ToString(format, CultureInfo.CurrentCulture); }

        public string ToString(IFormatProvider formatProvider) { return ToString(string.Empty, formatProvider); }

        /// <summary>
        /// The format argument is not used. formatProvider must be a CultureInfo, or the cast
        /// throws InvalidCastException. The doubled braces in the pattern are literal, so a
        /// parameter text P comes back as "{ P }".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            CoordinateOperationParameterCollectionFormatInfo info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            return string.Format(info, "{{ {0} }}", Parameters);
        }
    }
}
