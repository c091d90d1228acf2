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
	/// Represents Lambert Conic Conformal (1SP) map projection parameters.
	/// </summary>
	public readonly struct LambertConicConformal1SPProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LambertConicConformal1SPProjectionParameters>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint naturalOrigin;

		/// <summary>
		/// The scale factor multiplies every radius in the projection; zero makes the reverse
		/// division fail.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaleFactor;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint falseOrigin;

		/// <summary>
		/// Initializes a new <see cref="LambertConicConformal1SPProjectionParameters" />.
		/// </summary>
		/// <param name="naturalOrigin">The geographic coordinates of the natural origin.</param>
		/// <param name="scaleFactor">The scale factor of the central meridian.</param>
		/// <param name="falseOrigin">The topocentric coordinates of the false origin.</param>
		/// <param name="spatialReferenceId">The EPSG identifier.</param>
		public LambertConicConformal1SPProjectionParameters([NotNull] GeographicPoint naturalOrigin, double scaleFactor, [NotNull] TopocentricPoint falseOrigin, [NotNull] string spatialReferenceId = "")
		{
			this.naturalOrigin = naturalOrigin;
			this.scaleFactor = scaleFactor;
			this.falseOrigin = falseOrigin;
			this.spatialReferenceId = spatialReferenceId;
		}

		/// <summary>
		/// The set from the values the coordinate operation factory hands on (a localisation file):
		/// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
		/// </summary>
		[CoordinateOperationMethod(CoordinateOperationMethod.LambertConicConformal1SP)]
		[CoordinateOperationMethod(CoordinateOperationMethod.LambertConicConformalWestOrientated)]
		[CoordinateOperationParameter(0, LatitudeOfNaturalOrigin)]
		[CoordinateOperationParameter(1, LongitudeOfNaturalOrigin)]
		[CoordinateOperationParameter(2, ScaleFactorAtNaturalOrigin)]
		[CoordinateOperationParameter(3, FalseEasting)]
		[CoordinateOperationParameter(4, FalseNorthing)]
		[CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
		internal LambertConicConformal1SPProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double scaleFactorAtNaturalOrigin,
			double falseEasting, double falseNorthing, string spatialReferenceId)
			: this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), scaleFactorAtNaturalOrigin, new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
		{
		}

		/// <inheritdoc />
		public string SpatialReferenceId => spatialReferenceId;

		/// <inheritdoc />
		public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
		{
			new CoordinateOperationParameterEntry(LatitudeOfNaturalOrigin, NaturalOrigin.Latitude),
			new CoordinateOperationParameterEntry(LongitudeOfNaturalOrigin, NaturalOrigin.Longitude),
			new CoordinateOperationParameterEntry(ScaleFactorAtNaturalOrigin, ScaleFactor),
			new CoordinateOperationParameterEntry(FalseEasting, falseOrigin.Easting),
			new CoordinateOperationParameterEntry(FalseNorthing, FalseOrigin.Northing)
		};

		[NotNull]
		internal GeographicPoint NaturalOrigin => naturalOrigin;

		internal double ScaleFactor => scaleFactor;

		[NotNull]
		internal TopocentricPoint FalseOrigin => falseOrigin;

		/// <summary>
		/// Determines whether two specified instances of <see cref="LambertConicConformal1SPProjectionParameters" /> are equal.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns><see langword="true"/> if left and right are equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator ==(LambertConicConformal1SPProjectionParameters left, LambertConicConformal1SPProjectionParameters right)
		{
			// The operators delegate to Equals, so the identifier is ignored here as well.
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether two specified instances of <see cref="LambertConicConformal1SPProjectionParameters" /> are not equal.
		/// </summary>
		/// <param name="left">The first object to compare.</param>
		/// <param name="right">The second object to compare.</param>
		/// <returns><see langword="true"/> if left and right are not equal; otherwise, <see langword="false"/>.</returns>
		public static bool operator !=(LambertConicConformal1SPProjectionParameters left, LambertConicConformal1SPProjectionParameters right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current instance.
		/// </summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns><see langword="true"/> if obj and this object are the same type and represent the same value; otherwise, <see langword="false"/>.</returns>
		public override bool Equals([NotNullWhen(true)] object obj)
		{
			return obj is LambertConicConformal1SPProjectionParameters other && Equals(other);
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current instance.
		/// </summary>
		/// <param name="other">The object to compare.</param>
		/// <returns><see langword="true"/> if obj and this instance are the same type and represent the same value; otherwise, <see langword="false"/>.</returns>
		public bool Equals(LambertConicConformal1SPProjectionParameters other)
		{
			// Equality covers origin, scale factor and false origin, but not SpatialReferenceId.
			// Scale factors are compared exactly, so values that differ only by rounding are
			// unequal.
			return NaturalOrigin.Equals(other.NaturalOrigin) && ScaleFactor.Equals(other.ScaleFactor) && FalseOrigin.Equals(other.FalseOrigin);
		}

		/// <summary>
		/// Returns the hash code for this instance.
		/// </summary>
		/// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
		public override int GetHashCode()
		{
			// Like Equals, the hash excludes SpatialReferenceId.
			var hashCode = NaturalOrigin.GetHashCode() ^ ScaleFactor.GetHashCode() ^ FalseOrigin.GetHashCode();
			return hashCode;
		}

		/// <inheritdoc />
		public override string ToString()
		{
			// With an empty format the collection's default layout is used, in the current
			// culture.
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
			// An IFormatProvider that is not a CultureInfo is replaced by the current culture, so
			// custom providers are not honoured.
			var formatInfo = formatProvider as CultureInfo ?? CultureInfo.CurrentCulture;
			var textFormatInfo = new CoordinateOperationParameterCollectionFormatInfo(formatInfo);
			// The format string is placed inside a composite format item, so it must not contain
			// unescaped braces.
			var rawString = "{0:" + format + "}";

			return string.Format(textFormatInfo, rawString, Parameters);
		}
	}
}
