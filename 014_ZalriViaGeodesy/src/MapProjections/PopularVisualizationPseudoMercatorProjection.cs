/*
 * Maps geographic points onto a spherical Mercator grid and back. The sphere's radius is the
 * ellipsoid's semi-major axis, and eccentricity is not used. The forward method rejects latitudes
 * beyond 85.06 degrees on either side, while the reverse method applies no limit. Easting depends
 * only on longitude, which is why grid convergence is reported as zero.
 */
using System;
using System.Diagnostics;
namespace ZalriVia.Geodesy.MapProjections
{
	///<summary>Provides methods to implement the Popular Visualization Pseudo Mercator (spherical Mercator) map projection.</summary>
	[CoordinateOperationEllipsoidAttribute]
	[MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Other, Forward = true, Reverse = true, GridConvergence = true)]
	[CoordinateOperationMethodAttribute(CoordinateOperationMethod.PopularVisualizationPseudoMercator)]
	public sealed class PopularVisualizationPseudoMercatorProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		///<summary>Gets the projection parameters.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly PopularVisualizationPseudoMercatorProjectionParameters projectionParameters;
		
		///<summary>Gets the ellipsoid parameters.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoidModel;
		
		///<summary>Initializes a new instance of the PopularVisualizationPseudoMercatorProjection class.</summary>
		public PopularVisualizationPseudoMercatorProjection( PopularVisualizationPseudoMercatorProjectionParameters projection, EllipsoidParameters ellipsoid ) : base( projection, ellipsoid, CoordinateOperationMethod.PopularVisualizationPseudoMercator )
		{
			projectionParameters = projection;
			// Only SemiMajorAxis is read from this model.
			ellipsoidModel = new Ellipsoid( ellipsoid );
		}
		
		/// <summary>Transforms a geographic point into a topocentric point.</summary>
		public TopocentricPoint ConvertForward( GeographicPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283756) );
			}
			// The radian latitude is converted to degrees for the test. Beyond ±85.06 degrees an
			// ArithmeticException with no message is thrown.
			if ( Math.Abs( Angle.FromRadian( point.Latitude, AngleUnit.Degree ) ) > 85.06 )
			{
				throw new ArithmeticException();
			}
			double easting = projectionParameters.FalseOffset().Easting + ellipsoidModel.SemiMajorAxis * ( point.Longitude - projectionParameters.NaturalOrigin().Longitude );
			// N = FN + a·ln tan(π/4 + φ/2). The origin latitude is not used, so the equator always
			// maps to FN: φ = 0 gives ln tan(π/4) = ln 1 = 0.
			double northing = projectionParameters.FalseOffset().Northing + ellipsoidModel.SemiMajorAxis * Math.Log( Math.Tan( 0.7853981633974483 + point.Latitude * 0.5 ) );
			TopocentricPoint result = new TopocentricPoint( easting, northing, point.Altitude, point.Epoch, base.SystemParameters );
			return result;
		}
		
		/// <summary>Transforms a topocentric point into a geographic point.</summary>
		public GeographicPoint ConvertReverse( TopocentricPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283735) );
			}
			double num = ( projectionParameters.FalseOffset().Northing - point.Northing ) / ellipsoidModel.SemiMajorAxis;
			// φ = π/2 − 2·atan(e^D) with D = (FN − N)/a. Because e^D is positive, φ stays strictly
			// inside (−π/2, π/2). Example: N = FN gives D = 0, atan(1) = π/4, so φ = 0.
			double num2 = Math.PI / 2.0 - 2.0 * Math.Atan( Math.Pow( 2.718281828459045, num ) );
			// Longitude is the scaled easting offset plus λ0, with no wrapping.
			double num3 = ( point.Easting - projectionParameters.FalseOffset().Easting ) / ellipsoidModel.SemiMajorAxis + projectionParameters.NaturalOrigin().Longitude;
			GeographicPoint result = new GeographicPoint( ( Angle ) num2, ( Angle ) num3, ( Length ) point.Height, point.Epoch );
			return result;
		}
		
		/// <summary>Calculates the meridian grid convergence at a given geographic position.</summary>
		public override double GetGridConvergence( GeographicPoint point )
		{
			// Returns zero for every input without reading the point.
			return 0.0;
		}
	}
}
