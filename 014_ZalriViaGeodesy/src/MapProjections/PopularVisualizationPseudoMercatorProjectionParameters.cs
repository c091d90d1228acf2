/*
 * Holds the natural origin, the false offset and a spatial reference identifier as an immutable
 * value. It exposes them as a parameter collection, through equality and hashing, and as formatted
 * text. Equality and the hash cover only the origin and the offset, so two instances that differ
 * only in their identifier compare equal. Every ToString overload ends in the two-argument one,
 * which renders the Parameters collection.
 */
using System;
using System.Diagnostics;
using System.Globalization;
namespace ZalriVia.Geodesy.MapProjections
{
	///<summary>Defines parameters used in the Popular Visualization Pseudo Mercator (spherical Mercator) map projection.</summary>
	public readonly struct PopularVisualizationPseudoMercatorProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<PopularVisualizationPseudoMercatorProjectionParameters>
	{
		///<summary>Gets the spatial reference identifier of the projection parameters.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;
		
		///<summary>Gets the geographic coordinates of natural origin.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint naturalOrigin;
		
		///<summary>Gets the false easting and northing at the natural origin.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint falseOffset;
		
		///<summary>Initializes a new instance of the PopularVisualizationPseudoMercatorProjectionParameters struct.</summary>
		public PopularVisualizationPseudoMercatorProjectionParameters( GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "" )
		{
			// Stored as given, with no validation. The projection reads only the origin's
			// longitude.
			this.naturalOrigin = naturalOrigin;
			falseOffset = offset;
			this.spatialReferenceId = spatialReferenceId;
		}
		
		/// <summary>Gets the Spatial Reference Identifier EPSG code of projection parameters.</summary>
		public string SpatialReferenceId => spatialReferenceId;

		/// <summary>
		/// Builds a new collection on each read, in the fixed order origin latitude, origin
		/// longitude, false easting, false northing. Changing a returned collection does not touch
		/// this struct's fields.
		/// </summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.LatitudeOfNaturalOrigin, NaturalOrigin().Latitude ) );
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.LongitudeOfNaturalOrigin, NaturalOrigin().Longitude ) );
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.FalseEasting, FalseOffset().Easting ) );
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.FalseNorthing, FalseOffset().Northing ) );
				return coordinateOperationParameterCollection;
			}
		}
		
		///<summary>Gets the geographic coordinates of natural origin.</summary>
		internal GeographicPoint NaturalOrigin()
		{
			return naturalOrigin;
		}
		
		///<summary>Gets the false easting and northing at the natural origin.</summary>
		internal TopocentricPoint FalseOffset()
		{
			return falseOffset;
		}
		
		/// <summary>
		/// Both operators delegate to Equals, so every comparison path gives the same answer.
		/// </summary>
		public static bool operator ==( PopularVisualizationPseudoMercatorProjectionParameters left, PopularVisualizationPseudoMercatorProjectionParameters right )
		{
			return left.Equals( right );
		}
		
		public static bool operator !=( PopularVisualizationPseudoMercatorProjectionParameters left, PopularVisualizationPseudoMercatorProjectionParameters right )
		{
			return !left.Equals( right );
		}
		
		/// <summary>
		/// Returns false for null or for any other type, and otherwise unboxes and compares.
		/// </summary>
		public override bool Equals( object obj )
		{
			bool result = false;
			if ( obj is PopularVisualizationPseudoMercatorProjectionParameters )
			{
				PopularVisualizationPseudoMercatorProjectionParameters other = (PopularVisualizationPseudoMercatorProjectionParameters)obj;
				result = Equals( other );
			}
			return result;
		}
		
		/// <summary>
		/// Compares origin and offset with their own Equals. The identifier is excluded.
		/// </summary>
		public bool Equals( PopularVisualizationPseudoMercatorProjectionParameters other )
		{
			bool flag = NaturalOrigin().Equals( other.NaturalOrigin() ) && FalseOffset().Equals( other.FalseOffset() );
			return flag;
		}
		
		/// <summary>
		/// XORs the hashes of the same two fields Equals compares, so equal instances hash equally.
		/// </summary>
		public override int GetHashCode()
		{
			int result = NaturalOrigin().GetHashCode() ^ FalseOffset().GetHashCode();
			return result;
		}
		
		/// <summary>
		/// Uses an empty format with the current culture.
		/// </summary>
		public override string ToString()
		{
			return ToString( string.Empty, CultureInfo.CurrentCulture );
		}
		
		public string ToString( string format )
		{
			return ToString( format, CultureInfo.CurrentCulture );
		}
		
		public string ToString( IFormatProvider formatProvider )
		{
			return ToString( string.Empty, formatProvider );
		}
		
		public string ToString( string format, IFormatProvider formatProvider )
		{
			// formatProvider is cast to CultureInfo, so a provider of any other type throws
			// InvalidCastException. The format text is wrapped between two resolved fragments and
			// applied to the Parameters collection through a
			// CoordinateOperationParameterCollectionFormatInfo.
			return string.Format( new CoordinateOperationParameterCollectionFormatInfo( (CultureInfo)formatProvider ), StringResolver.gk(-88285958) + format + StringResolver.gk(-88285968), Parameters );
		}
	}
}
