using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Immutable value type, so copies never share state. Equality uses the transformation
    /// identifier and direction, compared ordinally.
    /// </summary>
    public readonly struct NorwegianChartDatumTransformationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<NorwegianChartDatumTransformationParameters>
    {
        /// <summary>
        /// The attribute indexes give the order of the constructor arguments: identifier at 0,
        /// direction at 1, spatial reference id at 2.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.NorwegianChartDatumTransformation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.TransformationIdentifier)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.SpatialReferenceId)]
        public NorwegianChartDatumTransformationParameters(string transformationIdentifier, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted. Any other value, including an undefined cast
            // integer, throws before a field is set.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The identifier and spatial reference id are stored as given, with no check for null
            // or empty.
            this.transformationIdentifier = transformationIdentifier;
            operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection operationDirection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string transformationIdentifier;

        /// <summary>
        /// Gets the spatial reference id.
        /// </summary>
        /// <value>Spatial reference id.</value>
        public string SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Gets the transformation identifier.
        /// </summary>
        /// <value>Transformation identifier.</value>
        public string TransformationIdentifier => this.transformationIdentifier;

        /// <summary>
        /// Gets the coordinate operation parameters.
        /// </summary>
        /// <value>Coordinate operation parameters.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            // Each read builds a new collection, so callers can change the result without
            // affecting this value.
            get
            {
                // The collection holds the identifier and then the direction. The spatial
                // reference id is not listed.
                var list = new CoordinateOperationParameterCollection();
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.TransformationIdentifier, this.TransformationIdentifier));
                // The direction is read through the interface because the field has no public
                // property of its own.
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return list;
            }
        }

        /// <summary>
        /// This operation has no grid file, so the file name is always empty.
        /// </summary>
        string IGridInterpolationParameters.FileName => string.Empty;

        /// <summary>
        /// No grid interpolation method applies, so Unknown is always reported.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => GridInterpolationMethod.Unknown;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => operationDirection;

        /// <summary>
        /// Returns a value indicating whether the left and right parameters are equal.
        /// </summary>
        /// <param name="right">Second coordinate operation value.</param>
        /// <param name="left">First coordinate operation value.</param>
        /// <returns>Value indicating whether the parameters are equal.</returns>
        public static bool operator ==(NorwegianChartDatumTransformationParameters left, NorwegianChartDatumTransformationParameters right) => left.Equals(right);

        /// <summary>
        /// Returns a value indicating whether the left and right parameters are not equal.
        /// </summary>
        /// <param name="right">Second coordinate operation value.</param>
        /// <param name="left">First coordinate operation value.</param>
        /// <returns>Value indicating whether the parameters are not equal.</returns>
        public static bool operator !=(NorwegianChartDatumTransformationParameters left, NorwegianChartDatumTransformationParameters right) => !left.Equals(right);

        /// <summary>
        /// Determines whether the 2 parameters are equal.
        /// </summary>
        /// <param name="other">Other parameters.</param>
        /// <returns>Value indicating whether the parameters are equal.</returns>
        public bool Equals(NorwegianChartDatumTransformationParameters other) => TransformationIdentifier.Equals(other.TransformationIdentifier, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection);

        /// <summary>
        /// Determines whether the 2 parameters are equal.
        /// </summary>
        /// <param name="obj">Other parameters.</param>
        /// <returns>Value indicating whether the parameters are equal.</returns>
        public override bool Equals(object obj) => obj is NorwegianChartDatumTransformationParameters repository && Equals(repository);

        /// <inheritdoc/>
        public override int GetHashCode() => TransformationIdentifier.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <inheritdoc/>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo. Any other IFormatProvider type throws
            // InvalidCastException.
            var info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The caller's format goes into the single format item; the collection is its argument.
            return string.Format(info, "{0:" + format + "}", Parameters);
        }
    }
}
