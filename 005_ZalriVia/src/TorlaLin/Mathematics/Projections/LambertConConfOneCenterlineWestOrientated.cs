using ZalriVia;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
	// när visar longitude - denna måste wrappas i rangen -pi <= longitude < pi
	// när visar latitude - måste ligga i rangen -pi/2 <= latitude <= pi/2

	// OBS. Vi arbetar med x=east, y=north INTE x = north och y=east!!!!!
	public class LambertConConfOneCenterlineWestOrientated : ProjectionInterface
	{
		private EllipsoidParameters ellipsoidParameters;
		

		private double dLongitudeNaturalOrigin;
		private double dLatitudeNaturalOrigin;

		private double scaleFactorNaturalOrigin;

		private double m_NaturalOrigin;

		private double t_NaturalOrigin;

		private double n;
		private double F;
		private double dFalseEastingAtOrigin;
		private double dFalseNorthingAtOrigin;
		private double t;
		private double r;
		private double r_NaturalOrigin;
		private double theta;
		private MainMenuForm mainMenuForm;

		/**********************************************
		 * 
		 * Standardkonstruktorn för att skapa Lambertprojektionen med en standardparallell
		 *
		 * ellipIncoming            inkommande ellipsoid
		 * scaleFactorNaturalOrigin inkommande skalfaktor i origo
		 * dLongitudeNaturalOrigin  inkommande longitud för origo[rad]
		 * dLatitudeNaturalOrigin   inkommande latitud för origo[rad]
		 * dFalseNorthingAtOrigin   inkommande false northing
		 * dFalseEastingAtOrigin    inkommande false easting
		 **********************************************/
		public LambertConConfOneCenterlineWestOrientated(Ellipsoid ellipIncoming, double scaleFactorNaturalOrigin, double dLongitudeNaturalOrigin, double dLatitudeNaturalOrigin, double dFalseNorthingAtOrigin, double dFalseEastingAtOrigin, MainMenuForm mainMenuForm) : base()
		{
			this.mainMenuForm = mainMenuForm;

			ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);

			this.scaleFactorNaturalOrigin = scaleFactorNaturalOrigin;
			this.dLatitudeNaturalOrigin = dLatitudeNaturalOrigin;
			this.dLongitudeNaturalOrigin = dLongitudeNaturalOrigin;

			this.dFalseEastingAtOrigin = dFalseEastingAtOrigin;
			this.dFalseNorthingAtOrigin = dFalseNorthingAtOrigin;

			m_NaturalOrigin = Calculate_M(dLatitudeNaturalOrigin);//.... (15.3)
			t_NaturalOrigin = Calculate_T(dLatitudeNaturalOrigin);//.... (15.4)

			// n = sin(latitude of origin). An origin on the equator gives n = 0 and makes F
			// infinite.
			n = Math.Sin(dLatitudeNaturalOrigin);
			F = m_NaturalOrigin / (n * Math.Pow(t_NaturalOrigin, n));//.... (15.6)
			// The radius at the origin is used to put the origin at the false northing.
			r_NaturalOrigin = ellipsoidParameters.a * Math.Pow(t_NaturalOrigin, n) * F * scaleFactorNaturalOrigin;//.... (15.7)
			// A NaN radius becomes 0 so that the northing stays finite.
			if (double.IsNaN(r_NaturalOrigin))
			{
				r_NaturalOrigin = 0;
			}
		}


		//(15.2)
		/**********************************************
		 * 
		 * Metoden används för att utföra beräkningen av Longitud Lattitud i WGS84 till N E
		 * 
		 * @_LongitudeIncomingRad    inkommande Longitud[rad]   som används vid omvandling av Lat Long
		 * @_LatitudeIncomingRad     inkommande Latitud[rad]   
		 * @north_coordinate    resultatet av omvandlingen
		 * @east_coordinate     resultatet av omvandlingen
		 * 
		 * 
		 **********************************************/
		public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE,double dLatitude, ref double north_coordinate, ref double eastcoordinate)
		{
			// t, r and theta are shared fields rewritten on each call, so calls must not overlap
			// on one instance.
			t = Calculate_T(dLatitude);//.... (15.4)
			r = ellipsoidParameters.a * F * Math.Pow(t, n) * scaleFactorNaturalOrigin;

			// The longitude is used unwrapped, so it must be in the same range as the origin
			// longitude.
			theta = n * (dLongitude_Incoming_USEONLYONCE - dLongitudeNaturalOrigin);

			// The sign of the sine term is negated, so easting grows toward the west. Everything
			// else matches LambertConConfOneCenterline.
			eastcoordinate = dFalseEastingAtOrigin - r * Math.Sin(theta);//.... (15.10) minus in this instance
			north_coordinate = dFalseNorthingAtOrigin + r_NaturalOrigin - r * Math.Cos(theta);//... (15.11)
            // The conversion is last because the false offsets are in metres.
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
		}

		//(15.2)
		//LambertConConf METHODS

		/**********************************************
		 * 
		 * Metoden används för att utföra beräkningen Calculate_M
		 * 
		 * @_dLatitudeIncoming    inkommande  
		 *                   
		 * double   resultatet av omvandlingen
		 * 
		 * 
		 **********************************************/
		private double Calculate_M(double dLatitudeIncoming)
		{
			return Math.Cos(dLatitudeIncoming) / (Math.Pow(1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dLatitudeIncoming), 2.0), 0.5));
		}//.... (15.3)

		/**********************************************
		 * 
		 * Metoden används för att utföra beräkningen Calculate_T
		 * 
		 * @_dLatitideIncoming    inkommande  
		 *                   
		 * double   resultatet av omvandlingen
		 * 
		 * 
		 **********************************************/
		private double Calculate_T(double dLatitideIncoming)
		{
			return Math.Tan(Math.PI / 4 - dLatitideIncoming / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dLatitideIncoming)) / (1 + ellipsoidParameters.e * Math.Sin(dLatitideIncoming)), ellipsoidParameters.e / 2);
		}

        /**********************************************
		 * 
		 * Metod used to transform Northing/Easting to Latitude/Longitude in WGS84
		 * 
		 * @_LongitudeIncomingRad    out parameter Longitude   
		 * @_LatitudeIncomingRad     out parameter Latitude  
		 * @north_coordinate    passed northing      converted to meters
		 * @east_coordinate     passed easting       converted to meters
		 **********************************************/
		public override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
		{
			// The inputs are converted to metres, but both outputs are always zero.
			dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
			dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);
			dLongitudeIncoming = 0;
			dLatitudeIncoming = 0;
		}
    }
}
