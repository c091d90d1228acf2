using System;
using System.Diagnostics;
using System.Globalization;
namespace ZalriVia.Geodesy.MapProjections
{
	///<summary>Defines parameters used in the Polar Stereographic (variant C) map projection.</summary>
	public readonly struct PolarStereographicCProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<PolarStereographicCProjectionParameters>
	{
		///<summary>Gets the spatial reference identifier of the projection parameters.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string spatialReferenceId;
		
		///<summary>Gets the latitude of standard parallel.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double standardParallelLatitude;
		
		///<summary>Gets the false easting and northing at the natural origin.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint falseOffset;
		
		///<summary>Gets the geographic coordinates of natural origin.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint naturalOrigin;
		
		///<summary>Initializes a new instance of the PolarStereographicCProjectionParameters structure.</summary>
		public PolarStereographicCProjectionParameters( Angle latitudeOfStandardParallel, Angle longitudeOfOrigin, TopocentricPoint offset, string spatialReferenceId = "" )
		{
			// The natural origin is always a pole, on the side given by the sign of the standard
			// parallel, and zero counts as north. This latitude decides IsNorthernHemisphere for
			// every projection formula.
			double latitude = ( ( (double) latitudeOfStandardParallel >= 0.0 ) ? ( Math.PI / 2.0 ) : ( -Math.PI / 2.0 ) );
			standardParallelLatitude = (double) latitudeOfStandardParallel;
			// The Angle values are cast to plain doubles and stored with the radian unit.
			naturalOrigin = new GeographicPoint( latitude, (double) longitudeOfOrigin, AngleUnit.Radian );
			falseOffset = offset;
			this.spatialReferenceId = spatialReferenceId;
		}
		
		/// <summary>Gets the Spatial Reference Identifier EPSG code of projection parameters.</summary>
		public string SpatialReferenceId => spatialReferenceId;
		
		/// <summary>Gets a collection of map projection parameters.</summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				// A new collection is built on every read, so changes to a returned collection
				// never reach this instance.
				CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.LatitudeOfStandardParallel, StandardParallelLatitude() ) );
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.LongitudeOfNaturalOrigin, NaturalOrigin().Longitude ) );
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.EastingAtFalseOrigin, FalseOffset().Easting ) );
				coordinateOperationParameterCollection.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.NorthingAtFalseOrigin, FalseOffset().Northing ) );
				return coordinateOperationParameterCollection;
			}
		}
		
		internal double StandardParallelLatitude()
		{
			return standardParallelLatitude;
		}
		
		internal TopocentricPoint FalseOffset()
		{
			return falseOffset;
		}
		
		internal GeographicPoint NaturalOrigin()
		{
			return naturalOrigin;
		}
		
		///<summary>Determines whether two specified instances are equal.</summary>
		public static bool operator ==( PolarStereographicCProjectionParameters left, PolarStereographicCProjectionParameters right )
		{
			return left.Equals( right );
		}
		
		/// <summary>Determines whether two specified instances are not equal.</summary>
		public static bool operator !=( PolarStereographicCProjectionParameters left, PolarStereographicCProjectionParameters right )
		{
			return !left.Equals( right );
		}
		
		/// <summary>Indicates whether this instance is equal to a specified object.</summary>
		public override bool Equals( object obj )
		{
			bool result = false;
			// A null or an object of any other type gives false.
			if ( obj is PolarStereographicCProjectionParameters )
			{
				PolarStereographicCProjectionParameters other = (PolarStereographicCProjectionParameters)obj;
				result = Equals( other );
			}
			return result;
		}
		
		/// <summary>Indicates whether this instance is equal to a specified PolarStereographicCProjectionParameters structures.</summary>
		public bool Equals( PolarStereographicCProjectionParameters other )
		{
			// The spatial reference identifier is not compared, so sets that differ only in
			// identifier are equal.
			bool result = NaturalOrigin().Equals( other.NaturalOrigin() ) && StandardParallelLatitude().Equals( other.StandardParallelLatitude() ) && FalseOffset().Equals( other.FalseOffset() );
			return result;
		}
		
		/// <summary>Returns the hash code for this instance.</summary>
		public override int GetHashCode()
		{
			double latitudeOfStandardParallel = StandardParallelLatitude();
			int num2 = NaturalOrigin().GetHashCode() ^ latitudeOfStandardParallel.GetHashCode() ^ FalseOffset().GetHashCode();
			return num2;
		}
		
		/// <summary>Returns a string that represents the value of this PolarStereographicCProjectionParameters objects.</summary>
		public override string ToString()
		{
			// Without a provider, the current culture formats the numbers.
			return ToString( string.Empty, CultureInfo.CurrentCulture );
		}
		
		/// <summary>Returns a String that represents the current PolarStereographicCProjectionParameters object.</summary>
		public string ToString( string format )
		{
			return ToString( format, CultureInfo.CurrentCulture );
		}
		
		/// <summary>Returns a String that represents the current PolarStereographicCProjectionParameters object.</summary>
		public string ToString( IFormatProvider formatProvider )
		{
			return ToString( string.Empty, formatProvider );
		}
		
		/// <summary>Returns a String that represents the current PolarStereographicCProjectionParameters object.</summary>
		public string ToString( string format, IFormatProvider formatProvider )
		{
			// formatProvider is cast to CultureInfo. A provider of any other type throws
			// InvalidCastException. The caller's format is placed between two fixed pieces of the
			// composite format.
			return string.Format( new CoordinateOperationParameterCollectionFormatInfo( (CultureInfo)formatProvider ), StringResolver.gk(-88285958) + format + StringResolver.gk(-88285968), Parameters );
		}
	}
}
