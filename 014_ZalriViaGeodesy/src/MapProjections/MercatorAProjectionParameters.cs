using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Defines the parameters that specify a Mercator's projection with one standard paralllel
	/// or a Mercator's cylindrical projection on a spherical surface.
	/// </summary>
	/// <preliminary/>
	/// <seealso cref="ICoordinateOperationParameters"/>
	public readonly struct MercatorAProjectionParameters : ICoordinateOperationParameters,
		IFormattable, IEquatable<MercatorAProjectionParameters>
	{
		/// <summary>
		/// The constructor used decides the method. Without a scale factor the set is
		/// MercatorSpherical and stores NaN; with one it is MercatorA. The method field itself is
		/// neither compared nor hashed, so in Equals it is the NaN-versus-number scale factor that
		/// separates the two kinds.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly CoordinateOperationMethod method;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint naturalOrigin;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaleFactor;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint falseOrigin;


		/// <summary>
		/// Initializes a new instance of the <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <param name="naturalOrigin">
		/// The object that defines the coordinate values of the natural origin of a Mercator's cylindrical
		/// projection on a spherical surface.
		/// </param>
		/// <param name="offset">
		/// The object that defines the coordinate values of the false origin of this map projection.
		/// </param>
		/// <param name="spatialReferenceId">
		/// The string that identifies the spatial reference of this map projection.
		/// </param>
		public MercatorAProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset,
			string spatialReferenceId = "")
		{
			this.naturalOrigin = naturalOrigin;
			// NaN stands for "no scale factor". The spherical conversion branch never reads it,
			// and Parameters leaves it out for this method.
			this.scaleFactor = double.NaN;
			this.falseOrigin = offset;
			this.spatialReferenceId = spatialReferenceId;
			this.method = CoordinateOperationMethod.MercatorSpherical;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <param name="naturalOrigin">
		/// The object that defines the coordinate values of the natural origin of a Mercator's projection
		/// with one standard paralllel.
		/// </param>
		/// <param name="scaleFactor">
		/// The object that defines the value of the factor by which the map scale is reduced at the natural origin
		/// of a Mercator's projection with one standard paralllel.
		/// </param>
		/// <param name="offset">
		/// The object that defines the coordinate values of the false origin of this map projection.
		/// </param>
		/// <param name="spatialReferenceId">
		/// The string that identifies the spatial reference of this map projection.
		/// </param>
		public MercatorAProjectionParameters(GeographicPoint naturalOrigin, ScaleFactor scaleFactor,
			TopocentricPoint offset, string spatialReferenceId = "")
		{
			this.naturalOrigin = naturalOrigin;
			this.scaleFactor = (double)scaleFactor;
			this.falseOrigin = offset;
			this.spatialReferenceId = spatialReferenceId;
			this.method = CoordinateOperationMethod.MercatorA;
		}

		/// <summary>
		/// The set from the values the coordinate operation factory hands on (a localisation file):
		/// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
		/// </summary>
		[CoordinateOperationMethod(CoordinateOperationMethod.MercatorA)]
		[CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
		[CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
		[CoordinateOperationParameter(2, CoordinateOperationParameter.ScaleFactorAtNaturalOrigin)]
		[CoordinateOperationParameter(3, CoordinateOperationParameter.FalseEasting)]
		[CoordinateOperationParameter(4, CoordinateOperationParameter.FalseNorthing)]
		[CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
		internal MercatorAProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double scaleFactorAtNaturalOrigin, double falseEasting, double falseNorthing, string spatialReferenceId)
			: this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), scaleFactorAtNaturalOrigin, new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
		{
		}


		/// <summary>
		/// Gets the string that represents a spatial reference.
		/// </summary>
		public string SpatialReferenceId
		{
			get
			{
				return this.spatialReferenceId;
			}
		}

		/// <summary>
		/// Gets the collection of the parameters of a Mercator's projection
		/// with one standard paralllel or a Mercator's cylindrical projection
		/// on a spherical surface.
		/// </summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				// Entries always come in this order: latitude, longitude, scale factor (MercatorA
				// only), false easting, false northing. A new collection is built on every read,
				// so changes made to it never reach this struct.
				var result = new CoordinateOperationParameterCollection()
				{
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, naturalOrigin.Latitude),
					new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.naturalOrigin.Longitude)
				};
				if(this.method == CoordinateOperationMethod.MercatorA)
				{
					result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, this.scaleFactor));
				}
				result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.falseOrigin.Easting));
				result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.falseOrigin.Northing));
				return result;
			}
		}


		/// <summary>
		/// These internal accessors hand the projection classes the stored values as they are,
		/// including the NaN scale factor of spherical sets.
		/// </summary>
		internal GeographicPoint GetNaturalOrigin()
		{
			return this.naturalOrigin;
		}

		internal double GetScaleFactorValue()
		{
			return this.scaleFactor;
		}

		internal TopocentricPoint GetFalseOrigin()
		{
			return this.falseOrigin;
		}


		/// <summary>
		/// Determines whether the specified <see cref="MercatorAProjectionParameters"/> structures are equal.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MercatorAProjectionParameters"/> structure.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MercatorAProjectionParameters"/> structure.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="MercatorAProjectionParameters"/> structures are equal;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator ==(MercatorAProjectionParameters left, MercatorAProjectionParameters right)
		{
			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether the specified <see cref="MercatorAProjectionParameters"/> structures are not equal.
		/// </summary>
		/// <param name="left">
		/// The first <see cref="MercatorAProjectionParameters"/> structure.
		/// </param>
		/// <param name="right">
		/// The second <see cref="MercatorAProjectionParameters"/> structure.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="MercatorAProjectionParameters"/> structures are not equal;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		public static bool operator !=(MercatorAProjectionParameters left, MercatorAProjectionParameters right)
		{
			return !left.Equals(right);
		}


		/// <summary>
		/// Determines whether the specified <see cref="System.Object"/> is equal
		/// to the current <see cref="MercatorAProjectionParameters"/> instance.
		/// </summary>
		/// <param name="obj">
		/// The object to compare to the current instance.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="System.Object"/> is equal
		/// to the current <see cref="MercatorAProjectionParameters"/> instance;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <remarks>
		/// The <see cref="MercatorAProjectionParameters.SpatialReferenceId"/> property value is not compared.
		/// </remarks>
		public override bool Equals(object obj)
		{
			return obj is MercatorAProjectionParameters that && this.Equals(that);
		}

		/// <summary>
		/// Determines whether the specified <see cref="MercatorAProjectionParameters"/> structures are equal.
		/// </summary>
		/// <param name="other">
		/// The structure to compare to the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </param>
		/// <returns>
		/// <see langword="true"/> if the specified <see cref="MercatorAProjectionParameters"/> structures are equal;
		/// otherwise, <see langword="false"/>.
		/// </returns>
		/// <remarks>
		/// The <see cref="MercatorAProjectionParameters.SpatialReferenceId"/> property value is not compared.
		/// </remarks>
		public bool Equals(MercatorAProjectionParameters other)
		{
			if(this.GetNaturalOrigin().Equals(other.GetNaturalOrigin()))
			{
				// double.Equals treats NaN as equal to NaN, unlike ==. Two spherical sets with the
				// same origins therefore compare equal, while a spherical set and a MercatorA set
				// always differ at this step.
				if(this.GetScaleFactorValue().Equals(other.GetScaleFactorValue()))
				{
					if(this.GetFalseOrigin().Equals(other.GetFalseOrigin()))
					{
						return true;
					}
				}
			}
			return false;
		}


		/// <summary>
		/// Returns the hashcode of the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <returns>
		/// The hashcode of the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </returns>
		/// <remarks>
		/// The <see cref="MercatorAProjectionParameters.SpatialReferenceId"/> property value is not compared.
		/// </remarks>
		public override int GetHashCode()
		{
			// This hashes the same three members that Equals compares. NaN always hashes to the
			// same value, so equal spherical sets hash alike.
			return GetNaturalOrigin().GetHashCode() ^ GetScaleFactorValue().GetHashCode() ^ GetFalseOrigin().GetHashCode();
		}

		/// <summary>
		/// Returns the string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <returns>
		/// The string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </returns>
		public override string ToString()
		{
			var z = this.ToString(string.Empty, CultureInfo.CurrentCulture);
			return z;
		}

		/// <summary>
		/// Returns the string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <param name="format">
		/// The format to use.
		/// </param>
		/// <returns>
		/// The string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </returns>
		public string ToString(string format)
		{
			var z = this.ToString(format, CultureInfo.CurrentCulture);
			return z;
		}

		/// <summary>
		/// Returns the string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <param name="formatProvider">
		/// The format provider to use.
		/// </param>
		/// <returns>
		/// The string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </returns>
		public string ToString(IFormatProvider formatProvider)
		{
			var z = this.ToString(string.Empty, formatProvider);
			return z;
		}

		/// <summary>
		/// Returns the string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </summary>
		/// <param name="format">
		/// The format to use.
		/// </param>
		/// <param name="formatProvider">
		/// The format provider to use.
		/// </param>
		/// <returns>
		/// The string that represents the current <see cref="MercatorAProjectionParameters"/> structure.
		/// </returns>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// formatProvider must be a CultureInfo; any other IFormatProvider makes this cast
			// throw InvalidCastException.
			var cultureInfo = (CultureInfo)formatProvider;
			var formatInfo = new CoordinateOperationParameterCollectionFormatInfo(cultureInfo);
			// The format is wrapped in braces and used as a composite format whose only argument
			// is Parameters. For example, format "0" becomes "{0}".
			var zFormat = 
			"{" + (string.IsNullOrEmpty(format) ? "0" : format) + "}";
			// The parameter collection is formatted through a format info built from the culture,
			// so the culture affects how the numbers are written.
			var z = string.Format(formatInfo, zFormat, this.Parameters);
			return z;
		}
	}
}
