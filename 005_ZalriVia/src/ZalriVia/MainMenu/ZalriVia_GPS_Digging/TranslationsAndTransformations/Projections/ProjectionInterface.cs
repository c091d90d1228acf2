/*
 * Declares the abstract contract that each map projection implements: convert longitude and
 * latitude to north/east grid coordinates, and back.
 */
using System.Data.SqlClient;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.TransmercatorProjection;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.MecatorProjection;
using ZalriVia.MainMenu.  ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.DecimalDegrees;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.LambertProjection;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
	abstract internal class ProjectionInterface
	{

		/// <summary>
		/// Results return through ref parameters, so callers pass initialised variables. The
		/// reverse method uses out parameters, so every implementation must assign both.
		/// </summary>
		internal abstract void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double east_coordinate);

		internal abstract void GetLatLongFromXY(double dNorth, double dEast, out double dLongitudeIncoming, out double dLatitudeIncoming);
	
	}
}
