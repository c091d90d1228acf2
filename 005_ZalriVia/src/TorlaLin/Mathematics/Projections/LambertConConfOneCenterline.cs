using ZalriVia;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
	// when displaying longitude - this must be wrapped into the range -pi <= longitude < pi
	// when displaying latitude it must lie within the range -pi/2 <= latitude <= pi/2

	// NOTE: We are really working with x=easting, y=northing NOT x=northing, y=easting

	public class LambertConConfOneCenterline : ProjectionInterface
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
		 * Standard constructor used to create Lambertprojection with one standard parallel
		 *
		 * ellipIncoming            incoming ellipsoid
		 * scaleFactorNaturalOrigin incoming scale factor at natural origin
		 * dLongitudeNaturalOrigin  incoming longitude of natural origin[rad]
		 * dLatitudeNaturalOrigin   incoming latitude of natural origin[rad]
		 * dFalseNorthingAtOrigin   incoming false northing
		 * dFalseEastingAtOrigin    incoming false easting
		 **********************************************/
		public LambertConConfOneCenterline(Ellipsoid ellipIncoming, double scaleFactorNaturalOrigin, double dLongitudeNaturalOrigin, double dLatitudeNaturalOrigin, double dFalseNorthingAtOrigin, double dFalseEastingAtOrigin, MainMenuForm mainMenuForm) : base()
		{
			this.mainMenuForm = mainMenuForm;

			ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);

			this.scaleFactorNaturalOrigin = scaleFactorNaturalOrigin;
			this.dLatitudeNaturalOrigin = dLatitudeNaturalOrigin;
			this.dLongitudeNaturalOrigin = dLongitudeNaturalOrigin;

			this.dFalseEastingAtOrigin = dFalseEastingAtOrigin;
			this.dFalseNorthingAtOrigin = dFalseNorthingAtOrigin;

			// m and t at the natural origin set the cone constant F for the single standard
			// parallel.
			m_NaturalOrigin = Calculate_M(dLatitudeNaturalOrigin);//.... (15.3)
			t_NaturalOrigin = Calculate_T(dLatitudeNaturalOrigin);//.... (15.4)

			// With one standard parallel, the cone constant is sin(latitude of origin). A latitude
			// of 0 gives n = 0, and F divides by zero.
			n = Math.Sin(dLatitudeNaturalOrigin);
			// dividing by n here gives infinity when the origin lies on the equator.
			F = m_NaturalOrigin / (n * Math.Pow(t_NaturalOrigin, n));//.... (15.6)
			r_NaturalOrigin = ellipsoidParameters.a * Math.Pow(t_NaturalOrigin, n) * F * scaleFactorNaturalOrigin;//.... (15.7)
			// A NaN radius is replaced by 0 so that northing does not become NaN for every point.
			if (double.IsNaN(r_NaturalOrigin))
			{
				r_NaturalOrigin = 0;
			}
		}


		//(15.2)
		/**********************************************
		 * 
		 * Metod used to transform Latitude/Longitude in WGS84 to Northing/Easting
		 * 
		 * @_LongitudeIncomingRad    passed Longitude[rad]   used to transform latitude and longitude to Northing/Easting 
		 * @_LatitudeIncomingRad     passed Latitude[rad]   
		 * @north_coordinate    result of transformation
		 * @east_coordinate     result of transformation
		 **********************************************/
		public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE,double dLatitude, ref double north_coordinate, ref double eastcoordinate)
		{
			// t, r and theta are instance fields overwritten on each call, so concurrent calls on
			// one instance would mix values.
			t = Calculate_T(dLatitude);//.... (15.4)
			r = ellipsoidParameters.a * F * Math.Pow(t, n) * scaleFactorNaturalOrigin;

			// The longitude difference is not wrapped, so input and origin longitudes must share a
			// range.
			theta = n * (dLongitude_Incoming_USEONLYONCE - dLongitudeNaturalOrigin);
			eastcoordinate = dFalseEastingAtOrigin + r * Math.Sin(theta);//.... (15.10)
			// At the natural origin r equals r_NaturalOrigin and theta is 0, so the northing
			// reduces to the false northing.
			north_coordinate = dFalseNorthingAtOrigin + r_NaturalOrigin - r * Math.Cos(theta);//... (15.11)
            // The conversion is applied after the offsets because they are in metres.
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
		}

		//(15.2)
		//LambertConConf METHODS

		/**********************************************
		 * 
		 * Metod used to transform Calculate_M
		 * 
		 * @_dLatitudeIncoming    passed  
		 *                   
		 * double   result of transformation
		 **********************************************/
		private double Calculate_M(double dLatitudeIncoming)
		{
			return Math.Cos(dLatitudeIncoming) / (Math.Pow(1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dLatitudeIncoming), 2.0), 0.5));
		}//.... (15.3)

		/**********************************************
		 * 
		 * Metod used to transform Calculate_T
		 * 
		 * @_dLatitideIncoming    passed  
		 *                   
		 * double   result of transformation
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
			// The inputs are converted to metres, but the outputs are always zero.
			dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
			dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);
			dLongitudeIncoming = 0;
			dLatitudeIncoming = 0;
			
		}
	}
}
