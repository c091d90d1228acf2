/*
 * Holds the settings of a Mercator variant that is defined by a first standard parallel. The
 * standard parallel and the longitude of natural origin are packed into one geographic point, next
 * to a false easting/northing pair and an optional spatial reference id. Projection code reads the
 * values through the internal getters. Parameters rebuilds a named collection on every read, and
 * ToString formats that collection. Equality, the operators and the hash use only the point and
 * the offset.
 */
using System;
using System.Diagnostics;
using System.Globalization;
namespace ZalriVia.Geodesy.MapProjections
{
	public readonly struct MercatorBProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<MercatorBProjectionParameters>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint origin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string srid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint gridOffset;

		public string SpatialReferenceId => srid;

		/// <summary>
		/// Builds a new collection on each read with four entries in a fixed order: standard
		/// parallel, origin longitude, false easting and false northing. Changing the returned
		/// collection therefore never touches this value.
		/// </summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFirstStandardParallel, origin.Latitude));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, origin.Longitude));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, GetOffset().Easting));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, GetOffset().Northing));
				return coordinateOperationParameterCollection;
			}
		}

		/// <summary>
		/// Both angles are cast to double and handed to the point tagged as radians. The latitude
		/// slot of that point holds the standard parallel, not an origin latitude. The id defaults
		/// to empty and is not checked.
		/// </summary>
		public MercatorBProjectionParameters(Angle latitudeOfFirstStandardParallel, Angle longitudeOfNaturalOrigin, TopocentricPoint offset, string spatialReferenceId = "")
		{
			origin = new GeographicPoint((double)latitudeOfFirstStandardParallel, (double)longitudeOfNaturalOrigin, AngleUnit.Radian);
			gridOffset = offset;
			srid = spatialReferenceId;
		}

		internal double GetLatitudeOfFirstStandardParallel()
		{
			return origin.Latitude;
		}

		internal double GetLongitudeOfNaturalOrigin()
		{
			return origin.Longitude;
		}

		internal TopocentricPoint GetOffset()
		{
			return gridOffset;
		}

		/// <summary>
		/// Both operators delegate to Equals(MercatorBProjectionParameters), so they also ignore
		/// the spatial reference id.
		/// </summary>
		public static bool operator ==(MercatorBProjectionParameters left, MercatorBProjectionParameters right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(MercatorBProjectionParameters left, MercatorBProjectionParameters right)
		{
			return !left.Equals(right);
		}

		/// <summary>
		/// Any other type, including null or a boxed value of a different struct, yields false
		/// without throwing.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is MercatorBProjectionParameters)
			{
				return Equals((MercatorBProjectionParameters)obj);
			}
			return false;
		}

		/// <summary>
		/// The origin point is compared first, and the offset only when the points match. Two
		/// values that differ only in their id are equal.
		/// </summary>
		public bool Equals(MercatorBProjectionParameters other)
		{
			if (origin.Equals(other.origin))
			{
				return GetOffset().Equals(other.GetOffset());
			}
			return false;
		}

		/// <summary>
		/// The hash mixes origin and offset only, so values that compare equal hash alike whatever
		/// their ids.
		/// </summary>
		public override int GetHashCode()
		{
			// The spatial reference id is left out, as in equality.
			return origin.GetHashCode() ^ GetOffset().GetHashCode();
		}

		public override string ToString()
		{
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		/// <summary>
		/// The provider is cast to CultureInfo, so a provider of any other kind throws
		/// InvalidCastException. The caller's format is concatenated between two other strings to
		/// form the composite format that is applied to the Parameters collection.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			CoordinateOperationParameterCollectionFormatInfo coordinateOperationParameterCollectionFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
			string provider = d.gk(-88285958) + format + d.gk(-88285968);
			return string.Format(coordinateOperationParameterCollectionFormatInfo, provider, Parameters);
		}
	}
}
