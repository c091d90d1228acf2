using System;
using System.Diagnostics;
using System.Globalization;
using ZalriVia.Geodesy.GridInterpolations;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents the input parameters for an SKTrans transformation.
    /// </summary>
    public readonly struct SKTransTransformationParameters : IGridInterpolationParameters,
                                                             ICoordinateOperationParameters,
                                                             IFormattable,
                                                             IEquatable<SKTransTransformationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileNames;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string transformationIdentifier;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="SKTransTransformationParameters" /> structure.
        /// </summary>
        /// <param name="fileNames">
        /// The file names of the latitude and longitude difference files, without extensions,
        /// separated by a pipe (|) character. <b>Required parameter.</b>
        /// </param>
        /// <param name="transformationIdentifier">
        /// The identifier for the transformation to be used. <b>Required parameter.</b>
        /// </param>
        /// <param name="spatialReferenceId">
        /// The SRID of the grids. <b>Required parameter.</b>
        /// </param>
        [CoordinateOperationParameter(
            1,
            CoordinateOperationParameter.TransformationIdentifier,
            Kind = ParameterKind.Text,
            Symbol = "SOSI")]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.SKTransTransformation)]
        public SKTransTransformationParameters(
            [NotNull] string fileNames,
            [NotNull] string transformationIdentifier,
            string spatialReferenceId = "")
        {
            // Arguments are stored without checks. A null file name or identifier is accepted here.
            this.fileNames = fileNames;
            this.transformationIdentifier = transformationIdentifier;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Both grid files are supplied as one pipe-separated string, for example "lat|lon", with
        /// no extensions, as the constructor documents.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileNames;

        /// <summary>
        /// These parameters carry no interpolation method, so Unknown is reported.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod =>
            GridInterpolationMethod.Unknown;

        /// <summary>
        /// The operation is always reported as forward; no inverse direction can be expressed
        /// through these parameters.
        /// </summary>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection =>
            CoordinateOperationDirection.Forward;

        /// <summary>
        /// Gets the SRID of the grids.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Gets the identifier for the transformation.
        /// </summary>
        [CanBeNull]
        public string TransformationIdentifier => transformationIdentifier;

        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var result = new CoordinateOperationParameterCollection();

                // Entries are added in the same order as the attribute indices: file names first,
                // then the transformation identifier.
                result.Add(
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile,
                        fileNames));

                // The spatial reference id is not added to the collection, so it never appears in
                // the formatted text. The identifier entry is tagged as text with the symbol
                // "SOSI", matching the constructor's parameter attribute.
                result.Add(
                    new CoordinateOperationParameterEntry(
                        CoordinateOperationParameter.TransformationIdentifier,
                        TransformationIdentifier,
                        ParameterKind.Text,
                        "SOSI",
                        string.Empty));

                return result;
            }
        }

        /// <summary>
        /// Checks two objects for equality.
        /// </summary>
        /// <param name="left">The left object.</param>
        /// <param name="right">The right object.</param>
        /// <returns>True if the two objects are equal; otherwise false.</returns>
        public static bool operator ==(
            SKTransTransformationParameters left,
            SKTransTransformationParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Checks two objects for inequality.
        /// </summary>
        /// <param name="left">The left object.</param>
        /// <param name="right">The right object.</param>
        /// <returns>True if the two objects are not equal; otherwise false.</returns>
        public static bool operator !=(
            SKTransTransformationParameters left,
            SKTransTransformationParameters right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc cref="object.Equals(object)" />
        public override bool Equals(object obj)
        {
            // The type test keeps boxed values of other types and null from reaching the typed
            // Equals, so both return false instead of throwing.
            return obj is SKTransTransformationParameters && Equals((SKTransTransformationParameters) obj);
        }

        /// <inheritdoc />
        public bool Equals(SKTransTransformationParameters other)
        {
            // Only the file names and the transformation identifier are compared; two instances
            // that differ only in SpatialReferenceId are equal. Comparison is ordinal, so case
            // differences make instances unequal.
            return string.Equals(fileNames, other.fileNames, StringComparison.Ordinal) &&
                   string.Equals(TransformationIdentifier, other.TransformationIdentifier, StringComparison.Ordinal);
        }

        /// <inheritdoc cref="object.GetHashCode" />
        public override int GetHashCode()
        {
            // Hashes the same two fields that Equals compares, which keeps equal instances on
            // equal hash codes. A null field, including the null fields of a default struct,
            // contributes zero to the hash.
            return (fileNames?.GetHashCode() ?? 0) ^ (TransformationIdentifier?.GetHashCode() ?? 0);
        }

        /// <inheritdoc cref="object.ToString()" />
        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Gets a string representation of this transformation, formatted as specified.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <returns>
        /// A string representation of this instance, as specified
        /// by <paramref name="format" />.
        /// </returns>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Gets a string representation of this transformation, using the
        /// specified format provider.
        /// </summary>
        /// <param name="formatProvider">The format provider to use.</param>
        /// <returns>
        /// A string representation of the current instance, as specified
        /// by <paramref name="formatProvider" />.
        /// </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider formatProvider)
        {
            IFormatProvider fp = formatProvider;
            // The provider is cast straight to CultureInfo, so any other IFormatProvider passed
            // here throws InvalidCastException before formatting starts.
            var cfpi = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo) fp);
            var fmt = "{0:" + format + "}";

            // Formats the whole Parameters collection through a single placeholder, so format "X"
            // becomes "{0:X}" and an empty format becomes "{0:}"; how the text looks is decided by
            // the collection's own formatting.
            return string.Format(cfpi, fmt, Parameters);
        }
    }
}
