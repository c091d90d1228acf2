using System;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents the parameters of the <see cref="NationalGeodeticSurveyGeoidFileInterpolation"/> operation.
    /// </summary>
    public readonly struct NationalGeodeticSurveyGeoidFileInterpolationParameters
        : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<NationalGeodeticSurveyGeoidFileInterpolationParameters>
    {
        private readonly string fileName;
        private readonly GridInterpolationMethod interpolationMethod;
        private readonly CoordinateOperationDirection direction;
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> structure
        /// using the provided <paramref name="fileName"/>, <paramref name="interpolationMethod"/> and <paramref name="direction"/>.
        /// </summary>
        /// <param name="fileName">
        /// The name of the grid interpolation file.
        /// </param>
        /// <param name="interpolationMethod">
        /// The grid interpolation method to use in the grid interpolation.
        /// </param>
        /// <param name="direction">
        /// The direction of the grid interpolation operation.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The optional spatial reference identifier associated to the resources and operations being parameterized.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// If the provided <paramref name="direction"/> is not either
        /// <see cref="CoordinateOperationDirection.Forward"/> or
        /// <see cref="CoordinateOperationDirection.Reverse"/>.
        /// </exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.NationalGeodeticSurveyGeoidFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public NationalGeodeticSurveyGeoidFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only the two directions are accepted; any other value, including an undefined cast,
            // throws before any field is set.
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

        #region ICoordinateOperationParameters Implementation

        /// <summary>
        /// Returns the empty string when none was supplied, since the constructor defaults it to
        /// that.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Each read builds a new collection. It holds only the file name without its directory,
        /// the method and the direction; the spatial reference id is left out.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection();
                // Path.GetFileName drops the directory, so two parameter sets that differ only by
                // folder print the same text here, even though Equals tells them apart.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }

		#endregion

		#region IGridInterpolationParameters Implementation

		/// <summary>
		/// Explicit implementations keep these members off the public surface of the struct; the
		/// code in this struct reaches them by casting to the interface.
		/// </summary>
		string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

		#endregion

		/// <summary>
		/// Determines whether the provided <paramref name="left"/> and <paramref name="right"/> structures are equal.
		/// </summary>
		/// <param name="left">
		/// The first structure of type <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> to compare with <paramref name="right"/>.
		/// </param>
		/// <param name="right">
		/// The second structure of type <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> to compare with <paramref name="left"/>.
		/// </param>
		/// <returns>
		/// True if the <paramref name="left"/> and <paramref name="right"/> structures are equal;
		/// otherwise false.
		/// </returns>
		public static bool operator ==(NationalGeodeticSurveyGeoidFileInterpolationParameters left, NationalGeodeticSurveyGeoidFileInterpolationParameters right) => left.Equals(right);

		/// <summary>
		/// Determines whether the provided <paramref name="left"/> and <paramref name="right"/> structures are not equal.
		/// </summary>
		/// <param name="left">
		/// The first structure of type <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> to compare with <paramref name="right"/>.
		/// </param>
		/// <param name="right">
		/// The second structure of type <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> to compare with <paramref name="left"/>.
		/// </param>
		/// <returns>
		/// True if the <paramref name="left"/> and <paramref name="right"/> structures are not equal;
		/// otherwise false.
		/// </returns>
		public static bool operator !=(NationalGeodeticSurveyGeoidFileInterpolationParameters left, NationalGeodeticSurveyGeoidFileInterpolationParameters right) => !left.Equals(right);

		/// <summary>
		/// Determines whether this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> and the provided <paramref name="obj"/> object are equal.
		/// </summary>
		/// <param name="obj">
		/// The other object to compare with this instance.
		/// </param>
		/// <returns>
		/// True if this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> and <paramref name="obj"/> are equal;
		/// otherwise false.
		/// </returns>
		public override bool Equals(object obj) => obj is NationalGeodeticSurveyGeoidFileInterpolationParameters otherNationalGeodeticSurveyGeoidFileInterpolationParameters ? Equals(otherNationalGeodeticSurveyGeoidFileInterpolationParameters) : false;

		/// <summary>
		/// Determines whether this instance of type <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> and the
		/// provided <paramref name="other"/> structure are equal.
		/// </summary>
		/// <param name="other">
		/// The other <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> structure to compare to this instance.
		/// </param>
		/// <returns>
		/// True if this instance of type <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/> and <paramref name="other"/> are 
		/// equal; otherwise false.
		/// </returns>
		public bool Equals(NationalGeodeticSurveyGeoidFileInterpolationParameters other) => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

		/// <summary>
		/// Computes a hash code for this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>.
		/// </summary>
		/// <returns>
		/// The hash code for this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>.
		/// </returns>
		public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

		/// <summary>
		/// Returns the textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>
		/// using <see cref="CultureInfo.CurrentCulture"/> and an empty format.
		/// </summary>
		/// <returns>
		/// The textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>.
		/// </returns>
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

		/// <summary>
		/// Returns the textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>
		/// using the provided <paramref name="format"/> and <see cref="CultureInfo.CurrentCulture"/>.
		/// </summary>
		/// <param name="format">
		/// The format.
		/// </param>
		/// <returns>
		/// The textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>.
		/// </returns>
		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

		/// <summary>
		/// Returns the textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>
		/// using the provided <paramref name="formatProvider"/> and an empty format.
		/// </summary>
		/// <param name="formatProvider">
		/// The format provider.
		/// </param>
		/// <returns>
		/// The textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>.
		/// </returns>
		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

		/// <summary>
		/// Returns the textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>
		/// using the provided <paramref name="format"/> and <paramref name="formatProvider"/>.
		/// </summary>
		/// <param name="format">
		/// The format.
		/// </param>
		/// <param name="formatProvider">
		/// The format provider.
		/// </param>
		/// <returns>
		/// The textual representation of this <see cref="NationalGeodeticSurveyGeoidFileInterpolationParameters"/>.
		/// </returns>
		public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);
    }
}
