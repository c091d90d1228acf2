/*
 * Abstract base for map projections: radian longitude/latitude to north/east grid values and back.
 */
namespace TorlaLin.Mathematics.Projections
{
	public abstract class ProjectionInterface
	{
		/// <summary>
		/// Longitude comes before latitude; the results come back through the ref pair, north
		/// first.
		/// </summary>
		public abstract void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double east_coordinate);

		public abstract void GetLatLongFromXY(double dNorth, double dEast, out double dLongitudeIncoming, out double dLatitudeIncoming);
	}
}
