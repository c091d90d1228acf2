/*
 * Maps geodetic points to grid coordinates as a distance and an azimuth measured from a natural
 * origin on the ellipsoid, and maps them back. The constructor fixes the prime-vertical radius of
 * curvature at the origin latitude, and both directions use it to scale between angular arc and
 * ground distance. ConvertForward turns the point into an auxiliary latitude psi, an azimuth and
 * an arc, then expands the arc into a distance with a power series in the terms G and H.
 * ConvertReverse takes the grid distance and bearing from the false origin and inverts them
 * through the terms A, B, D, J and K.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
	[MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Equidistant, Forward = true, Reverse = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.ModifiedAzimuthalEquidistant)]
	[CoordinateOperationEllipsoid]
	public sealed class ModifiedAzimuthalEquidistantProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ModifiedAzimuthalEquidistantProjectionParameters projectionParameters;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid referenceEllipsoid;

		/// <summary>
		/// Holds ν0, the prime-vertical radius at the origin latitude. Forward multiplies the arc
		/// by it, and reverse divides the distance by it.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double originRadius;

		public ModifiedAzimuthalEquidistantProjection(ModifiedAzimuthalEquidistantProjectionParameters projection, EllipsoidParameters ellipsoid)
			: base(projection, ellipsoid, CoordinateOperationMethod.ModifiedAzimuthalEquidistant)
		{
			projectionParameters = projection;
			referenceEllipsoid = new Ellipsoid(ellipsoid);
			originRadius = referenceEllipsoid.GetRadiusOfCurvatureInThePrimeVertical(projection.NaturalOrigin.Latitude);
		}

		public TopocentricPoint ConvertForward(GeographicPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(d.gk(-88284025));
			}
			double radiusOfCurvatureInThePrimeVertical = referenceEllipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
			// At the origin itself, ν equals ν0 and tan ψ reduces to (1 − e²)·tan φ0 + e²·tan φ0 =
			// tan φ0. This gives ψ = φ0, and the arc and the distance both come out as zero.
			double psi = System.Math.Atan((1.0 - referenceEllipsoid.EccentricitySquared) * System.Math.Tan(point.Latitude) + referenceEllipsoid.EccentricitySquared * originRadius * System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) / (radiusOfCurvatureInThePrimeVertical * System.Math.Cos(point.Latitude)));
			// Atan, not Atan2, keeps the azimuth within (−π/2, π/2), so cos(azimuth) is never
			// negative. For points on the far side of the origin, the direction is carried instead
			// by the sign of the arc.
			double azimuth = System.Math.Atan(System.Math.Sin(point.Longitude - projectionParameters.NaturalOrigin.Longitude) / (System.Math.Cos(projectionParameters.NaturalOrigin.Latitude) * System.Math.Tan(psi) - System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) * System.Math.Cos(point.Longitude - projectionParameters.NaturalOrigin.Longitude)));
			double termG = referenceEllipsoid.Eccentricity * System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) / System.Math.Sqrt(1.0 - referenceEllipsoid.EccentricitySquared);
			double termH = referenceEllipsoid.Eccentricity * System.Math.Cos(projectionParameters.NaturalOrigin.Latitude) * System.Math.Cos(azimuth) / System.Math.Sqrt(1.0 - referenceEllipsoid.EccentricitySquared);
			double arc;
			// This is the case of a point on the origin meridian. The general formula would divide
			// by zero, so the arc becomes asin(sin(ψ − φ0)). For example, ψ = 9° with φ0 = 10°
			// gives −1°, and the point plots south of the false northing.
			if (System.Math.Sin(azimuth) == 0.0)
			{
				arc = System.Math.Asin(System.Math.Cos(projectionParameters.NaturalOrigin.Latitude) * System.Math.Sin(psi) - System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) * System.Math.Cos(psi)) * System.Math.Sign(System.Math.Cos(azimuth));
			}
			else
			{
				arc = System.Math.Asin(System.Math.Sin(point.Longitude - projectionParameters.NaturalOrigin.Longitude) * System.Math.Cos(psi) / System.Math.Sin(azimuth));
			}
			// The arc in radians is scaled by ν0 and corrected by a series in arc powers two to
			// five. For a zero arc, the distance is exactly 0.
			double distance = originRadius * arc * (1.0 - System.Math.Pow(arc, 2.0) * System.Math.Pow(termH, 2.0) * (1.0 - System.Math.Pow(termH, 2.0)) / 6.0 + System.Math.Pow(arc, 3.0) / 8.0 * termG * termH * (1.0 - 2.0 * System.Math.Pow(termH, 2.0)) + (System.Math.Pow(arc, 4.0) / 120.0 * (System.Math.Pow(termH, 2.0) * (4.0 - 7.0 * System.Math.Pow(termH, 2.0)) - 3.0 * System.Math.Pow(termG, 2.0) * (1.0 - 7.0 * System.Math.Pow(termH, 2.0))) - System.Math.Pow(arc, 5.0) / 48.0 * termG * termH));
			double easting = projectionParameters.Offset.Easting + distance * System.Math.Sin(azimuth);
			double northing = projectionParameters.Offset.Northing + distance * System.Math.Cos(azimuth);
			return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
		}

		public GeographicPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(d.gk(-88284004));
			}
			double distance = System.Math.Sqrt(System.Math.Pow(point.Easting - projectionParameters.Offset.Easting, 2.0) + System.Math.Pow(point.Northing - projectionParameters.Offset.Northing, 2.0));
			// Atan2 with easting first measures the bearing clockwise from grid north over the
			// full circle, unlike the forward atan.
			double azimuth = System.Math.Atan2(point.Easting - projectionParameters.Offset.Easting, point.Northing - projectionParameters.Offset.Northing);
			double termA = -referenceEllipsoid.EccentricitySquared * System.Math.Pow(System.Math.Cos(projectionParameters.NaturalOrigin.Latitude), 2.0) * System.Math.Pow(System.Math.Cos(azimuth), 2.0) / (1.0 - referenceEllipsoid.EccentricitySquared);
			double termB = 3.0 * referenceEllipsoid.EccentricitySquared * (1.0 - termA) * System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) * System.Math.Cos(projectionParameters.NaturalOrigin.Latitude) * System.Math.Cos(azimuth) / (1.0 - referenceEllipsoid.EccentricitySquared);
			// Converts the grid distance back into an angular arc at the origin radius.
			double termD = distance / originRadius;
			double termJ = termD - termA * (1.0 + termA) * System.Math.Pow(termD, 3.0) / 6.0 - termB * (1.0 + 3.0 * termA) * System.Math.Pow(termD, 4.0) / 24.0;
			double termK = 1.0 - termA * System.Math.Pow(termJ, 2.0) * 0.5 - termB * System.Math.Pow(termJ, 3.0) / 6.0;
			// At the false origin, the distance is zero, so J = 0, K = 1 and ψ = asin(sin φ0) =
			// φ0. The latitude formula then returns φ0, and the longitude returns the origin
			// longitude.
			double psi = System.Math.Asin(System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) * System.Math.Cos(termJ) + System.Math.Cos(projectionParameters.NaturalOrigin.Latitude) * System.Math.Sin(termJ) * System.Math.Cos(azimuth));
			double latitude = System.Math.Atan((1.0 - referenceEllipsoid.EccentricitySquared * termK * System.Math.Sin(projectionParameters.NaturalOrigin.Latitude) / System.Math.Sin(psi)) * System.Math.Tan(psi) / (1.0 - referenceEllipsoid.EccentricitySquared));
			// Height and epoch are copied unchanged. The longitude offset comes from asin and is
			// limited to ±π/2 around the origin longitude.
			double longitude = projectionParameters.NaturalOrigin.Longitude + System.Math.Asin(System.Math.Sin(azimuth) * System.Math.Sin(termJ) / System.Math.Cos(psi));
			return new GeographicPoint((Angle)latitude, (Angle)longitude, (Length)point.Height, point.Epoch);
		}
	}
}
