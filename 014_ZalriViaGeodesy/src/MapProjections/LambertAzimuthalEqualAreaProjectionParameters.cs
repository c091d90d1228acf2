/*
 * Holds the natural origin, false origin and spatial reference id that
 * LambertAzimuthalEqualAreaProjection reads through NaturalOrigin and FalseOrigin. The internal
 * constructor builds both points from raw numbers and forwards them to the public one, which
 * stores them without checks. Equality and hashing look only at the two origins. Every ToString
 * overload ends in a composite format of the Parameters collection, so the id takes part in
 * neither comparison nor text.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

using static ZalriVia.Geodesy.CoordinateOperationParameter;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Represents Lambert Azimuthal Equal-Area map projection parameters.
	/// </summary>
	public readonly struct LambertAzimuthalEqualAreaProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LambertAzimuthalEqualAreaProjectionParameters>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint naturalOrigin;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint falseOrigin;

		/// <summary>
		/// Both points are stored as passed, without checks, and the offset argument becomes the
		/// false origin.
		/// </summary>
		public LambertAzimuthalEqualAreaProjectionParameters(
			[NotNull] GeographicPoint naturalOrigin, [NotNull] TopocentricPoint offset, [NotNull] string spatialReferenceId = "")
		{
			this.naturalOrigin = naturalOrigin;
			this.falseOrigin = offset;
			this.spatialReferenceId = spatialReferenceId;
		}

		/// <summary>
		/// The set from the values the coordinate operation factory hands on (a localisation file):
		/// radians and metres, in the order of <see cref="Parameters"/>.
		/// </summary>
		[CoordinateOperationMethod(CoordinateOperationMethod.LambertAzimuthalEqualArea)]
		[CoordinateOperationMethod(CoordinateOperationMethod.LambertAzimuthalEqualAreaSpherical)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.FalseEasting)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.FalseNorthing)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.SpatialReferenceId)]
		internal LambertAzimuthalEqualAreaProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double falseEasting, double falseNorthing, string spatialReferenceId)
			: this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
		{
		}

		/// <inheritdoc />
		public string SpatialReferenceId => spatialReferenceId;

		/// <inheritdoc />
		public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
		{
			new CoordinateOperationParameterEntry(LatitudeOfNaturalOrigin, NaturalOrigin.Latitude),
			new CoordinateOperationParameterEntry(LongitudeOfNaturalOrigin, NaturalOrigin.Longitude),
			new CoordinateOperationParameterEntry(FalseEasting, falseOrigin.Easting),
			new CoordinateOperationParameterEntry(FalseNorthing, FalseOrigin.Northing)
		};

		[NotNull]
		internal GeographicPoint NaturalOrigin => naturalOrigin;
		[NotNull]
		internal TopocentricPoint FalseOrigin => falseOrigin;

		/// <summary>
		/// Both operators delegate to the typed Equals, so they share its exclusion of the id.
		/// </summary>
		public static bool operator ==(LambertAzimuthalEqualAreaProjectionParameters left, LambertAzimuthalEqualAreaProjectionParameters right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(LambertAzimuthalEqualAreaProjectionParameters left, LambertAzimuthalEqualAreaProjectionParameters right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Null or any other type gives false; a boxed instance of this struct is compared through
		/// the typed Equals.
		/// </summary>
		public override bool Equals([NotNullWhen(true)] object obj)
		{
			return obj is LambertAzimuthalEqualAreaProjectionParameters other && Equals(other);
		}

		/// <summary>
		/// Two sets that differ only in SpatialReferenceId compare equal, and each point is
		/// compared through its own Equals.
		/// </summary>
		public bool Equals(LambertAzimuthalEqualAreaProjectionParameters other)
		{
			return NaturalOrigin.Equals(other.NaturalOrigin) && FalseOrigin.Equals(other.FalseOrigin);
		}

		public override int GetHashCode()
		{
			// The hash uses only the natural and false origins, matching Equals.
			var hashCode = NaturalOrigin.GetHashCode() ^ FalseOrigin.GetHashCode();
			return hashCode;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		/// <inheritdoc cref="object.ToString()" />
		public string ToString([CanBeNull] string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <param name="formatProvider">The format provider.</param>
		/// <returns>A string that represents the current object.</returns>
		public string ToString([CanBeNull] IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		/// <inheritdoc cref="object.ToString()" />
		[SuppressMessage("ReSharper", "UsePatternMatching")]
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// A provider that is not a CultureInfo, including null, falls back to the current
			// culture, and any other formatting it carries is not used.
			var formatInfo = formatProvider as CultureInfo ?? CultureInfo.CurrentCulture;
			var textFormatInfo = new CoordinateOperationParameterCollectionFormatInfo(formatInfo);
			// The caller's format is placed inside a composite item, so an empty format gives
			// "{0:}" and the format info formats the whole collection.
			var rawString = "{0:" + format + "}";

			// Parameters holds four entries: the origin latitude and longitude and the false
			// easting and northing, so the text leaves out SpatialReferenceId.
			return string.Format(textFormatInfo, rawString, Parameters);
		}
	}
}
