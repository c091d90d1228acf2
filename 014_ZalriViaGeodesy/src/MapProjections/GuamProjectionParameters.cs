using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	///   Parameters for Guam coordinate operation.
	/// </summary>
	/// <remarks>
	///   <para type="description">
	///     Azimuthal Equidistant Projection.
	///   </para>
	/// </remarks>
	/// <seealso href="https://epsg.org/coord-operation-method-details/1044/guam-projection.html"/>
	public readonly struct GuamProjectionParameters
		: ICoordinateOperationParameters, IFormattable, IEquatable<GuamProjectionParameters>
	{
		/// <summary>
		///   Construct parameters for Guam projection operation.
		/// </summary>
		/// <param name="naturalOrigin">
		///   Natural origin <see cref="GeographicPoint"/> defined as longitude-latitude.
		/// </param>
		/// <param name="offset">
		///   Offset <see cref="TopocentricPoint"/> defining easting and northing.
		/// </param>
		/// <param name="spatialReferenceId">
		///   Identifier for spatial reference.
		/// </param>
		public GuamProjectionParameters(GeographicPoint naturalOrigin,
			TopocentricPoint offset,
			string spatialReferenceId = "")
		{
			// The origin is a GeographicPoint, and the projection reads its latitude and
			// longitude.
			this.naturalOrigin = naturalOrigin;
			this.offset = offset;
			// The default spatial reference id is an empty string. It is stored as given, with no
			// null check.
			this.spatialReferenceId = spatialReferenceId;
		}


		/// <summary>
		///   Provide user friendly identifier for spatial reference.
		/// </summary>
		public string SpatialReferenceId => spatialReferenceId;


		/// <summary>
		///   Get collection of parameters for coordinate operation.
		/// </summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				// A new collection is built on every read of this property. The entry order here
				// (origin latitude, origin longitude, false easting, false northing) is the order
				// in which ToString prints them.
				CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection
				{
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, NaturalOrigin.Latitude),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, NaturalOrigin.Longitude),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, Offset.Easting),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, Offset.Northing)
				};
				return parameters;
			}
		}


		/// <summary>
		/// The Guam projection reads these internal accessors directly, not through the Parameters
		/// collection.
		/// </summary>
		internal GeographicPoint NaturalOrigin => naturalOrigin;

		internal TopocentricPoint Offset => offset;


		#region Equality

		/// <summary>
		/// Equality operator.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static bool operator ==(GuamProjectionParameters left, GuamProjectionParameters right) => left.Equals(right);


		/// <summary>
		/// Inequality operator.
		/// </summary>
		/// <param name="left"></param>
		/// <param name="right"></param>
		/// <returns></returns>
		public static bool operator !=(GuamProjectionParameters left, GuamProjectionParameters right) => !left.Equals(right);


		/// <summary>
		///   Test for equality.
		/// </summary>
		/// <param name="obj">
		///   Instance to test for equality.
		/// </param>
		/// <returns>
		///   <see langword="true"/> if <see langword="this"/> and <paramref name="obj"/> are "equal" to each other; 
		///   otherwise <see langword="false"/>.
		/// </returns>
		public override bool Equals(object obj)
			=> obj is GuamProjectionParameters parameters && Equals(parameters);


		/// <summary>
		///   Test for equality.
		/// </summary>
		/// <param name="other">
		///   Instance to test for equality.
		/// </param>
		/// <returns>
		///   <see langword="true"/> if <see langword="this"/> and <paramref name="other"/> are "equal" to each other; otherwise <see langword="false"/>.
		/// </returns>
		public bool Equals(GuamProjectionParameters other)
			=> NaturalOrigin.Equals(other.NaturalOrigin) && Offset.Equals(other.Offset);

		/// <summary>
		///    Serves as a hash function for this instance.
		/// </summary>
		/// <returns>
		///   <para>
		///     A hash code for the current instance.
		///   </para>
		/// </returns>
		public override int GetHashCode()
			=> NaturalOrigin.GetHashCode() ^ Offset.GetHashCode();

		#endregion

		#region ToString Methods

		/// <summary>
		///   Get culture specific string representation.
		/// </summary>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);


		/// <summary>
		///   Get string representation.
		/// </summary>
		/// <param name="format">
		///   Format applied to the collection of parameters, written as the text that follows the colon
		///   of the format item "{0:format}".
		/// </param>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		/// <exception cref="FormatException">
		///   <paramref name="format" /> is invalid.
		/// </exception>
		public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);


		/// <summary>
		///   Get culture specific string representation.
		/// </summary>
		/// <param name="formatProvider">
		///   An object that supplies culture-specific formatting information.
		/// </param>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);


		/// <summary>
		///   Get culture specific formatted string representation.
		/// </summary>
		/// <param name="format">
		///   Format applied to the collection of parameters, written as the text that follows the colon
		///   of the format item "{0:format}".
		/// </param>
		/// <param name="formatProvider">
		///   An object that supplies culture-specific formatting information.
		/// </param>
		/// <returns>
		///   Returns a <see cref="string" /> that represents this instance.
		/// </returns>
		/// <exception cref="FormatException">
		///   <paramref name="format" /> is invalid.
		/// </exception>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// The provider is cast to CultureInfo, so any other IFormatProvider throws
			// InvalidCastException. A null provider passes through the cast as null.
			IFormatProvider colParameterFormat = formatProvider;
			CoordinateOperationParameterCollectionFormatInfo colParameterFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)colParameterFormat);

			// For example, format "G" builds the pattern "{0:G}". An empty format yields "{0:}",
			// which defers the choice of format to the parameter collection's formatter.
			string formatParameters = "{0:" + format + "}";

			// The custom format info formats the whole parameter collection as the single argument
			// {0}.
			string result = string.Format(colParameterFormatInfo, formatParameters, Parameters);

			return result;
		}

		#endregion

		#region Internal Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint naturalOrigin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint offset;

		#endregion
	}

}
