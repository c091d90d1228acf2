/*
 * Holds the file name, interpolation method, direction and spatial reference id for the New
 * Zealand geoid file interpolation method, and reports them as a parameter collection that the
 * formatting methods render as text. The constructor checks only the direction. Equality, hashing
 * and Parameters all read the fields through the explicit IGridInterpolationParameters members, so
 * the spatial reference id is reachable only through its own property.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Immutable settings for interpolating heights from a New Zealand geoid file. Equality
    /// compares file name, direction and interpolation method only; the spatial reference id is
    /// left out of both Equals and GetHashCode.
    /// </summary>
    [PublicAPI]
    public readonly struct NewZealandGeoidFileInterpolationParameters :
      ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters,
      IEquatable<NewZealandGeoidFileInterpolationParameters>
    {
        [UsedImplicitly]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string
          fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly
          GridInterpolationMethod interpolationMethod;

        [UsedImplicitly]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly
          CoordinateOperationDirection direction;

        [UsedImplicitly]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string
          spatialReferenceId;

        /// <summary>
        /// The attribute indexes 0 to 3 follow the order of the constructor arguments. Direction
        /// defaults to Forward and the spatial reference id to an empty string; fileName and
        /// interpolationMethod are stored without any check.
        /// </summary>
        [CoordinateOperationParameter(0,
          CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1,
          CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationMethod(CoordinateOperationMethod
          .NewZealandGeoidFileInterpolation)]
        [CoordinateOperationParameter(2,
          CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3,
          CoordinateOperationParameter.SpatialReferenceId)]
        public NewZealandGeoidFileInterpolationParameters(string fileName,
          GridInterpolationMethod interpolationMethod,
          CoordinateOperationDirection direction =
            CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse pass. Any other value, including an integer cast to the
            // enum that is out of its range, throws ArgumentOutOfRangeException before any field
            // is set.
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

        public string SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Builds a new collection on each read, with three entries in a fixed order: geoid file,
        /// interpolation method, direction. The spatial reference id is not added.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var collection = new CoordinateOperationParameterCollection();

                // Only the last path segment is kept, so "grids/model.bin" is listed as
                // "model.bin". Two instances whose paths differ only in directory show the same
                // entry, yet Equals still tells them apart because it compares the full stored
                // name.
                collection.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.GeoidModelFile,
                    Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                collection.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.InterpolationMethod,
                    ((IGridInterpolationParameters)this).InterpolationMethod));
                collection.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.OperationDirection,
                    ((IGridInterpolationParameters)this).OperationDirection));

                return collection;
            }
        }

        string IGridInterpolationParameters.FileName => this.fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod =>
          this.interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection =>
          this.direction;

        public static bool operator ==(
          NewZealandGeoidFileInterpolationParameters left,
          NewZealandGeoidFileInterpolationParameters right) => left.Equals(right);

        public static bool operator !=(
          NewZealandGeoidFileInterpolationParameters left,
          NewZealandGeoidFileInterpolationParameters right) => !left.Equals(right);

        public override bool Equals(object obj) =>
          obj is NewZealandGeoidFileInterpolationParameters other && this.Equals(other);

        /// <summary>
        /// File names are compared ordinally, so "Model.bin" and "model.bin" count as different
        /// parameters.
        /// </summary>
        public bool Equals(NewZealandGeoidFileInterpolationParameters other) =>
          ((IGridInterpolationParameters)this).FileName.Equals(
            ((IGridInterpolationParameters)other).FileName,
            StringComparison.Ordinal) && ((IGridInterpolationParameters)this)
          .OperationDirection == ((IGridInterpolationParameters)other)
          .OperationDirection && ((IGridInterpolationParameters)this)
          .InterpolationMethod == ((IGridInterpolationParameters)other)
          .InterpolationMethod;

        /// <summary>
        /// Equal instances produce equal hash codes; the spatial reference id is not included,
        /// matching Equals.
        /// </summary>
        public override int GetHashCode() =>
          ((IGridInterpolationParameters)this).FileName.GetHashCode() ^
          ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
          ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// The parameterless and single-argument overloads fill in an empty format and the current
        /// culture.
        /// </summary>
        public override string ToString() => this.ToString(string.Empty,
          CultureInfo.CurrentCulture);

        public string ToString(string format) =>
          this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) =>
          this.ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other IFormatProvider throws
            // InvalidCastException here.
            var formatInfo =
              new CoordinateOperationParameterCollectionFormatInfo(
                (CultureInfo)formatProvider);

            // The format is wrapped as a composite item, so "X" gives "{0:X}" and an empty format
            // gives "{0:}". The collection's format info then decides the layout.
            var formatString = @"{0:" + format + @"}";

            var result =
              string.Format(formatInfo, formatString, this.Parameters);

            return result;
        }
    }
}
