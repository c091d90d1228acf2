using System;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    ///     Describes the parameters of a Finnish Triangle-wise Affine Transformation Intersection.
    /// </summary>
    /// <seealso cref="CoordinateOperationParameterCollection" />
    public readonly struct FinnishTriangleWiseAffineTransformationParameters : IEquatable<FinnishTriangleWiseAffineTransformationParameters>, ICoordinateOperationParameters, IGridInterpolationParameters, IFormattable
    {
        /// <summary>
        ///     The file name.
        /// </summary>
        private readonly string _fileName;

        /// <summary>
        ///     The SREF identifier.
        /// </summary>
        private readonly string _spatialReferenceId;

        /// <summary>
        ///     Initializes a new instance of the <see cref="FinnishTriangleWiseAffineTransformationParameters" /> structure.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="spatialReferenceId">The SREF identifier.</param>
        [CoordinateOperationMethod(CoordinateOperationMethod.FinnishTriangleWiseAffineTransformation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.SpatialReferenceId)]
        public FinnishTriangleWiseAffineTransformationParameters(string fileName, string spatialReferenceId = "")
        {
            // The file name is kept as given, full path included; only Parameters trims it to the
            // bare name, so two instances pointing at the same file by different paths are not
            // equal.
            _fileName = fileName;
            // The identifier is stored but neither Equals nor GetHashCode uses it. Two instances
            // that differ only here are therefore equal and hash alike.
            _spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        ///     Gets the coordinate operation parameters.
        /// </summary>
        /// <value>The coordinate operation parameters.</value>
        /// <seealso cref="CoordinateOperationParameterCollection" />
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
        {
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, Path.GetFileName(_fileName)),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters) this).InterpolationMethod),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters) this).OperationDirection),
        };

        /// <summary>
        ///     Gets the name of the file.
        /// </summary>
        /// <value>The name of the file.</value>
        string IGridInterpolationParameters.FileName => _fileName;

        /// <summary>
        ///     Gets the coordinate operation direction (forward, or reverse/inverse).
        /// </summary>
        /// <value>The coordinate operation direction.</value>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => CoordinateOperationDirection.Forward;

        /// <summary>
        ///     Gets the grid interpolation method.
        /// </summary>
        /// <value>The grid interpolation method.</value>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => GridInterpolationMethod.Unknown;

        /// <summary>
        ///     Gets the spatial reference identifier.
        /// </summary>
        /// <value>The spatial reference identifier.</value>
        public string SpatialReferenceId => _spatialReferenceId;

        /// <summary>
        ///     Determines whether the specified instances are considered equal.
        /// </summary>
        /// <param name="left">The left reference to compare.</param>
        /// <param name="right">The right reference to compare.</param>
        /// <returns>
        ///     <c>true</c> if both instances are considered equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(FinnishTriangleWiseAffineTransformationParameters left, FinnishTriangleWiseAffineTransformationParameters right) => left.Equals(right);

        /// <summary>
        ///     Determines whether the specified instances are considered not equal.
        /// </summary>
        /// <param name="left">The left reference to compare.</param>
        /// <param name="right">The right reference to compare.</param>
        /// <returns>
        ///     <c>true</c> if both instances are not considered equal; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(FinnishTriangleWiseAffineTransformationParameters left, FinnishTriangleWiseAffineTransformationParameters right) => !left.Equals(right);

        /// <summary>
        ///     Determines whether the specified <see cref="System.Object" /> is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>
        ///     <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object? obj) => (obj is FinnishTriangleWiseAffineTransformationParameters o) && Equals(o);

        /// <summary>
        ///     Determines whether the specified <see cref="FinnishTriangleWiseAffineTransformationParameters" />
        ///     is equal to this instance.
        /// </summary>
        /// <param name="other">
        ///     The <see cref="FinnishTriangleWiseAffineTransformationParameters" /> to compare with the current instance.
        /// </param>
        /// <returns>
        ///     <c>true</c> if the specified <see cref="FinnishTriangleWiseAffineTransformationParameters" /> is equal to this
        ///     instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(FinnishTriangleWiseAffineTransformationParameters other) => ((IGridInterpolationParameters) this).FileName.Equals(((IGridInterpolationParameters) other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters) this).OperationDirection.Equals(((IGridInterpolationParameters) other).OperationDirection) && ((IGridInterpolationParameters) this).InterpolationMethod.Equals(((IGridInterpolationParameters) other).InterpolationMethod);

        /// <summary>
        ///     Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        ///     A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode() => ((IGridInterpolationParameters) this).FileName.GetHashCode() ^ ((IGridInterpolationParameters) this).OperationDirection.GetHashCode() ^ ((IGridInterpolationParameters) this).InterpolationMethod.GetHashCode();

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance using current culture settings.
        /// </summary>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance using current culture settings
        ///     based on the <paramref name="format" />.
        /// </summary>
        /// <param name="format">The format to use.</param>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance using format provider options.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        ///     Returns a <see cref="System.String" /> that represents this instance using specified format and format provider
        ///     options.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        ///     A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast throws InvalidCastException for any provider that is not a CultureInfo,
            // such as a NumberFormatInfo. A null provider gets past the cast and is passed on as
            // null.
            CoordinateOperationParameterCollectionFormatInfo formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The format string becomes "{0:" + format + "}", so an empty format yields "{0:}". A
            // format containing braces would make string.Format throw FormatException.
            string value = string.Format(
                formatInfo,
                string.Concat("{0:", format, "}"),
                this.Parameters);

            // The text is built from Parameters and so shows the bare file name, the interpolation
            // method and the direction. It never includes the spatial reference identifier.
            return value;
        }
    }
}
