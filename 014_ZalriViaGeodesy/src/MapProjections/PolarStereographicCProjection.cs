/*
 * Projects geographic points to grid eastings and northings and back using the ellipsoidal polar
 * stereographic projection, variant C, where the false easting and northing sit on the standard
 * parallel rather than at the pole. The constructor derives three constants from the standard
 * parallel and the ellipsoid eccentricity, and the forward, reverse, scale-factor and radius
 * methods all reuse them. Every formula branches on whether the natural origin is northern. The
 * parameters constructor puts that origin at +π/2 for a zero or positive standard parallel and at
 * −π/2 otherwise. All angles are in radians.
 */
using System;
using System.Diagnostics;
namespace ZalriVia.Geodesy.MapProjections
{
	///<summary>Provides methods to implement the Polar Stereographic (variant C) map projection.</summary>
	[CoordinateOperationEllipsoidAttribute]
	[CoordinateOperationMethodAttribute(CoordinateOperationMethod.PolarStereographicC)]
	[MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
	public sealed class PolarStereographicCProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection, IPolarAzimuthalMapProjection
	{
		///<summary>Gets the projection parameters.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly PolarStereographicCProjectionParameters projectionParameters;
		
		///<summary>Gets the ellipsoid parameters.</summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoidModel;
		
		/// <summary>
		/// Conformal quantity tF at the standard parallel. The forward and reverse methods scale
		/// each distance from the pole by dividing or multiplying by it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double standardParallelT;
		
		/// <summary>
		/// Scale factor at the pole, derived from the standard parallel. Only
		/// GetRadiusOfLatitudeCircle reads it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double scaleFactorAtOrigin;
		
		/// <summary>
		/// Radius ρF = a·mF of the standard parallel on the map. This is its distance from the
		/// projected pole, which lies this far from the false origin along the origin meridian.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double standardParallelRadius;
		
		///<summary>Initializes a new instance of the PolarStereographicCProjection class.</summary>
		public PolarStereographicCProjection( PolarStereographicCProjectionParameters projection, EllipsoidParameters ellipsoid ) : base( projection, ellipsoid, CoordinateOperationMethod.PolarStereographicC )
		{
			projectionParameters = projection;
			// The Ellipsoid wrapper supplies the eccentricity, the semi-major axis, the
			// prime-vertical radius and the conformal-to-geodetic latitude conversion used below.
			ellipsoidModel = new Ellipsoid( ellipsoid );
			// t = tan(π/4 − φ/2)·((1 + e sin φ)/(1 − e sin φ))^(e/2) shrinks toward zero at the
			// north pole. The southern branch uses +φ/2 and divides by the eccentricity term, so t
			// also tends to zero at the south pole.
			standardParallelT = ( ( projectionParameters.NaturalOrigin().IsNorthernHemisphere ) ? ( Math.Tan( 0.7853981633974483 - projectionParameters.StandardParallelLatitude() * 0.5 ) * Math.Pow( ( 1.0 + ellipsoidModel.Eccentricity * Math.Sin( projectionParameters.StandardParallelLatitude() ) ) / ( 1.0 - ellipsoidModel.Eccentricity * Math.Sin( projectionParameters.StandardParallelLatitude() ) ), ellipsoidModel.Eccentricity * 0.5 ) ) : ( Math.Tan( 0.7853981633974483 + projectionParameters.StandardParallelLatitude() * 0.5 ) / Math.Pow( ( 1.0 + ellipsoidModel.Eccentricity * Math.Sin( projectionParameters.StandardParallelLatitude() ) ) / ( 1.0 - ellipsoidModel.Eccentricity * Math.Sin( projectionParameters.StandardParallelLatitude() ) ), ellipsoidModel.Eccentricity * 0.5 ) ) );
			// mF = cos φF / sqrt(1 − e² sin² φF), the radius of the standard parallel divided by
			// the semi-major axis.
			double standardParallelFactor = Math.Cos( projectionParameters.StandardParallelLatitude() ) / Math.Sqrt( 1.0 - Math.Pow( ellipsoidModel.Eccentricity, 2.0 ) * Math.Pow( Math.Sin( projectionParameters.StandardParallelLatitude() ), 2.0 ) );
			// k0 = mF·sqrt((1+e)^(1+e)(1−e)^(1−e)) / (2·tF). Substituting it into
			// GetRadiusOfLatitudeCircle cancels the root and reduces that radius to ρF·t/tF, the
			// same value ConvertForward computes directly.
			scaleFactorAtOrigin = standardParallelFactor * Math.Sqrt( Math.Pow( 1.0 + ellipsoidModel.Eccentricity, 1.0 + ellipsoidModel.Eccentricity ) * Math.Pow( 1.0 - ellipsoidModel.Eccentricity, 1.0 - ellipsoidModel.Eccentricity ) ) / ( 2.0 * standardParallelT );
			standardParallelRadius = ellipsoidModel.SemiMajorAxis * standardParallelFactor;
		}
		
		///<summary>Transforms a geographic point into a topocentric point.</summary>
		public TopocentricPoint ConvertForward( GeographicPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283680) );
			}
			// Same t formula as the constructor, evaluated at the point's latitude.
			double num = projectionParameters.NaturalOrigin().IsNorthernHemisphere ? ( Math.Tan( 0.7853981633974483 - 0.5 * point.Latitude ) * Math.Pow( ( 1.0 + ellipsoidModel.Eccentricity * Math.Sin( point.Latitude ) ) / ( 1.0 - ellipsoidModel.Eccentricity * Math.Sin( point.Latitude ) ), ellipsoidModel.Eccentricity * 0.5 ) ) : ( Math.Tan( 0.7853981633974483 + 0.5 * point.Latitude ) / Math.Pow( ( 1.0 + ellipsoidModel.Eccentricity * Math.Sin( point.Latitude ) ) / ( 1.0 - ellipsoidModel.Eccentricity * Math.Sin( point.Latitude ) ), ellipsoidModel.Eccentricity * 0.5 ) );
			// ρ = ρF·t/tF. On the standard parallel t equals tF, so ρ equals ρF. At the pole t is
			// 0, so ρ is 0.
			double num2 = standardParallelRadius * num / standardParallelT;
			double easting = projectionParameters.FalseOffset().Easting + num2 * Math.Sin( point.Longitude - projectionParameters.NaturalOrigin().Longitude );
			double northing;
			// Northern grids measure ρ downward from the pole's image at FN + ρF, and southern
			// grids measure it upward from FN − ρF. Example in the north: a point on the standard
			// parallel and the origin meridian has ρ = ρF and cos 0 = 1, so its northing is FN +
			// ρF − ρF = FN. The pole itself gets FN + ρF.
			if ( projectionParameters.NaturalOrigin().IsNorthernHemisphere )
			{
				northing = projectionParameters.FalseOffset().Northing + standardParallelRadius - num2 * Math.Cos( point.Longitude - projectionParameters.NaturalOrigin().Longitude );
			}
			else
			{
				northing = projectionParameters.FalseOffset().Northing - standardParallelRadius + num2 * Math.Cos( point.Longitude - projectionParameters.NaturalOrigin().Longitude );
			}
			// Altitude and epoch pass through unchanged. Only the horizontal position is
			// projected.
			TopocentricPoint result = new TopocentricPoint( easting, northing, point.Altitude, point.Epoch, base.SystemParameters );
			return result;
		}
		
		///<summary>Transforms a topocentric point into a geographic point.</summary>
		public GeographicPoint ConvertReverse( TopocentricPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283659) );
			}
			// ρ' is the distance from the projected pole, which lies at (FE, FN + ρF) in the north
			// and at (FE, FN − ρF) in the south.
			double num = projectionParameters.NaturalOrigin().IsNorthernHemisphere ? Math.Sqrt( Math.Pow( point.Easting - projectionParameters.FalseOffset().Easting, 2.0 ) + Math.Pow( point.Northing - projectionParameters.FalseOffset().Northing - standardParallelRadius, 2.0 ) ) : Math.Sqrt( Math.Pow( point.Easting - projectionParameters.FalseOffset().Easting, 2.0 ) + Math.Pow( point.Northing - projectionParameters.FalseOffset().Northing + standardParallelRadius, 2.0 ) );
			// t' = ρ'·tF/ρF inverts the forward scaling.
			double num2 = num * standardParallelT / standardParallelRadius;
			// Conformal latitude χ from t'. When t' is 0 the northern branch gives π/2 and the
			// southern branch gives −π/2.
			double num3 = projectionParameters.NaturalOrigin().IsNorthernHemisphere ? ( Math.PI / 2.0 - 2.0 * Math.Atan( num2 ) ) : ( 2.0 * Math.Atan( num2 ) - Math.PI / 2.0 );
			// The ellipsoid converts conformal latitude to geodetic latitude, undoing the
			// eccentricity term applied in t.
			double num4 = ellipsoidModel.GetLatitudeFromConformalLatitude( num3 );
			double num6;
			// At the pole both the numerator and the denominator of the arctangent below are zero.
			// A point within 1e-6 of the pole takes the origin longitude directly,
			// which avoids 0/0.
			if ( num < 1e-06 )
			{
				num6 = projectionParameters.NaturalOrigin().Longitude;
			}
			else
			{
				// Atan2 of the easting offset and the signed distance from the pole image gives λ
				// − λ0. The denominator's sign differs between hemispheres so that a point on the
				// origin meridian gets 0 in both. The sum with λ0 is not wrapped, so it can fall
				// outside (−π, π].
				num6 = projectionParameters.NaturalOrigin().IsNorthernHemisphere ? ( projectionParameters.NaturalOrigin().Longitude + Math.Atan2( ( point.Easting - projectionParameters.FalseOffset().Easting ), ( projectionParameters.FalseOffset().Northing + standardParallelRadius - point.Northing ) ) ) : ( projectionParameters.NaturalOrigin().Longitude + Math.Atan2( ( point.Easting - projectionParameters.FalseOffset().Easting ), ( point.Northing - projectionParameters.FalseOffset().Northing + standardParallelRadius ) ) );
			}
			// Height and epoch are carried over, and the two angles are cast to Angle.
			GeographicPoint result = new GeographicPoint( ( Angle ) num4, ( Angle ) num6, ( Length ) point.Height, point.Epoch );
			return result;
		}
		
		/// <summary>Calculates the scale factor at a given geographic position.</summary>
		public override double GetScaleFactor( GeographicPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283766) );
			}
			// Map radius ρ of the point's parallel, equal to the forward ρ.
			double num = GetRadiusOfLatitudeCircle( point.Latitude );
			// k = ρ / (ν cos φ), where ν is the prime-vertical radius of curvature. On the
			// standard parallel, ν cos φF = a·mF = ρF = ρ, so k = 1.
			double num2 = num / ( ellipsoidModel.GetRadiusOfCurvatureInThePrimeVertical( point.Latitude ) * Math.Cos( point.Latitude ) );
			return num2;
		}
		
		///<summary>Calculates the meridian grid convergence at a given geographic position.</summary>
		public override double GetGridConvergence( GeographicPoint point )
		{
			if ( point == null )
			{
				throw new ArgumentNullException( StringResolver.gk(-88283745) );
			}
			// Convergence equals the longitude difference in radians, with the sign reversed for
			// the southern hemisphere.
			double result = projectionParameters.NaturalOrigin().IsNorthernHemisphere ? ( point.Longitude - projectionParameters.NaturalOrigin().Longitude ) : ( projectionParameters.NaturalOrigin().Longitude - point.Longitude );
			return result;
		}
		
		///<summary>Computes the radius of a given topocentric latitude circle.</summary>
		public double GetRadiusOfLatitudeCircle( double geographicLatitude )
		{
			// Same t formula as ConvertForward.
			double num = projectionParameters.NaturalOrigin().IsNorthernHemisphere ? ( Math.Tan( 0.7853981633974483 - 0.5 * geographicLatitude ) * Math.Pow( ( 1.0 + ellipsoidModel.Eccentricity * Math.Sin( geographicLatitude ) ) / ( 1.0 - ellipsoidModel.Eccentricity * Math.Sin( geographicLatitude ) ), ellipsoidModel.Eccentricity * 0.5 ) ) : ( Math.Tan( 0.7853981633974483 + 0.5 * geographicLatitude ) / Math.Pow( ( 1.0 + ellipsoidModel.Eccentricity * Math.Sin( geographicLatitude ) ) / ( 1.0 - ellipsoidModel.Eccentricity * Math.Sin( geographicLatitude ) ), ellipsoidModel.Eccentricity * 0.5 ) );
			// Through k0 this equals ρF·t/tF, matching the forward radius.
			double result = 2.0 * ellipsoidModel.SemiMajorAxis * scaleFactorAtOrigin * num / Math.Sqrt( Math.Pow( 1.0 + ellipsoidModel.Eccentricity, 1.0 + ellipsoidModel.Eccentricity ) * Math.Pow( 1.0 - ellipsoidModel.Eccentricity, 1.0 - ellipsoidModel.Eccentricity ) );
			return result;
		}
	}
}
