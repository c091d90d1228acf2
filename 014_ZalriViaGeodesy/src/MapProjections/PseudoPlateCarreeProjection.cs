using System;
namespace ZalriVia.Geodesy.MapProjections
{
	///<summary>Provides methods to implement the Pseudo Plate Carrée map projection.</summary>
	[MapProjection(MapProjectionSurface.Other, MapProjectionProperty.Other, Forward = true, Reverse = true)]
	[CoordinateOperationMethodAttribute(CoordinateOperationMethod.PseudoPlateCarree)]
	public sealed class PseudoPlateCarreeProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="PseudoPlateCarreeProjection"/> class; it uses no ellipsoid.
		/// </summary>
		public PseudoPlateCarreeProjection() : base(new NoCoordinateOperationParameters(), default(EllipsoidParameters), CoordinateOperationMethod.PseudoPlateCarree)
		{
		}

		/// <summary>Transforms a geographic point into a topocentric point.</summary>
		public TopocentricPoint ConvertForward( GeographicPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283714) );
			}
			// The axes are swapped without scaling or offset. Easting takes the longitude and
			// northing takes the latitude, both as stored angle values.
			TopocentricPoint result = new TopocentricPoint( point.Longitude, point.Latitude, point.Altitude, point.Epoch, base.SystemParameters );
			return result;
		}
		
		/// <summary>Transforms a topocentric point into a geographic point.</summary>
		public GeographicPoint ConvertReverse( TopocentricPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283725) );
			}
			// This swaps back: northing becomes latitude and easting becomes longitude. No
			// ellipsoid is involved.
			GeographicPoint result = new GeographicPoint( ( Angle ) point.Northing, ( Angle ) point.Easting, ( Length ) point.Height, point.Epoch );
			return result;
		}
	}
}
