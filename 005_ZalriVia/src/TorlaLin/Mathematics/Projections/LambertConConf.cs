using ZalriVia;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
	// when displaying longitude - this must be wrapped into the range -pi <= longitude < pi
	// when displaying latitude it must lie within the range -pi/2 <= latitude <= pi/2
	
	// NOTE: We are really working with x=easting, y=northing NOT x=northing, y=easting

	public class LambertConConf : ProjectionInterface
	{
		private EllipsoidParameters ellipsoidParameters;
	
		private double m1;
		private double t1;
		
		private double m2;
		private double t2;
		
		private double tf;

		private double n;
		private double F;

		private double dFalseEastingAtOrigin;
		private double dFalseNorthingAtOrigin;
		private double t;
		private double r;
		private double rF;
		private double theta;
		private MainMenuForm mainMenuForm;


		/// <summary>
		/// These defaults stay in place only if sProjection matches neither known name. In that
		/// case the derived constants below keep their zero defaults.
		/// </summary>
		private double dLongitudeAtFalseOrigin = 0.07604294;
		private double dLatFalseOrigin = 1.57079633; // ... (15.2)

		private double dLat_FirstStandardParallell = 0.86975574;// ... (15.3)
		private double dLat_SecondStandardParallell = 0.8930268;

		/**********************************************
		 * 
		 * Standard constructor used to create Lambertprojection
		 *
		 * sProjection   incomingstring ex Lambert72 or Lambert2008
		 * mainMenuForm  used for measurement unit conversion
		 **********************************************/
		public LambertConConf(string sProjection, MainMenuForm mainMenuForm) : base()
		{
			this.mainMenuForm = mainMenuForm;

			// The comparison is exact and case-sensitive, so any other spelling skips both
			// branches.
			if (sProjection == "Lambert72")//Källa Guide to Coordinate Systems in Great Britain Appendix C3 - Transformation Parameters - DEC 2013 583KB Page 46
			{
				ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(Ellipsoid.International_1924);
				dLat_FirstStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 50, 0.00204);
				dLat_SecondStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(51, 10, 0.00204);
				// With the false origin at 90 degrees, tan(pi/4 - phi/2) is zero or nearly so. rF
				// is then about 0 and northing is the false northing minus r*cos(theta).
				dLatFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(90, 0, 0);
				dLongitudeAtFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(4, 22, 2.952);

				m1 = Calculate_M(dLat_FirstStandardParallell);//.... (15.3)
				t1 = Calculate_T(dLat_FirstStandardParallell);//.... (15.4)

				m2 = Calculate_M(dLat_SecondStandardParallell);//.... (15.3)
				t2 = Calculate_T(dLat_SecondStandardParallell);//.... (15.4)

				tf = Calculate_T(dLatFalseOrigin);//.... (15.4)

				// n needs two different standard parallels. Equal parallels give 0/0 and n becomes
				// NaN.
				n = (Math.Log(m1) - Math.Log(m2)) / (Math.Log(t1) - Math.Log(t2));//.... (15.5)
				F = m1 / (n * Math.Pow(t1, n));//.... (15.6)
				rF = ellipsoidParameters.a * Math.Pow(tf, n) * F;//.... (15.7)
				// A NaN rF is replaced by 0 so that the northing formula does not turn NaN for
				// every point.
				if (double.IsNaN(rF))
				{
					rF = 0;
				}
				// These offsets are in metres, like all other distances, before the unit
				// conversion.
				dFalseEastingAtOrigin = 150000.013;
				dFalseNorthingAtOrigin = 5400088.438;
			}
			else if (sProjection == "Lambert2008")
			{
				//Källa http://epsg.io/3034-1362 includes lamphel
				dLat_FirstStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 50, 0);
				dLat_SecondStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(51, 10, 0);
				dLatFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(50, 47, 52.134);
				dLongitudeAtFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(4, 21, 33.177);

				ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(Ellipsoid.GRS1980);//... param
				m1 = Calculate_M(dLat_FirstStandardParallell);//.... (15.3)
				t1 = Calculate_T(dLat_FirstStandardParallell);//.... (15.4)

				m2 = Calculate_M(dLat_SecondStandardParallell);//.... (15.3)
				t2 = Calculate_T(dLat_SecondStandardParallell);//.... (15.4)

				tf = Calculate_T(dLatFalseOrigin);//.... (15.4)

				// Same derivation as the Lambert72 branch, but on the GRS1980 ellipsoid with its
				// own origin.
				n = (Math.Log(m1) - Math.Log(m2)) / (Math.Log(t1) - Math.Log(t2));//.... (15.5)
				F = m1 / (n * Math.Pow(t1, n));//.... (15.6)
				rF = ellipsoidParameters.a * Math.Pow(tf, n) * F;//.... (15.7)
				if (double.IsNaN(rF))
				{
					rF = 0;
				}
				dFalseEastingAtOrigin = 649328;
				dFalseNorthingAtOrigin = 665262;
			}



		}

		/**********************************************
		 * 
		 * Standard constructor used to create Lambertprojection
		 *
		 * _dLatFirstStandardInc    incoming dLatFirstStandardInc
		 * _dLatSecIncoming         incoming dLatSecIncoming
		 * dLatFalseOriginInc       incoming dLatFalseOriginIncomingrad
		 * dLongFalseOriginInc      incoming dLongFalseOriginIncomingrad
		 * dFalseNorthingInc        incoming dFalseNorthingIncoming
		 * dFalseEastingInc         incoming dFalseEastingIncoming

		 * **********************************************/
		public LambertConConf(Ellipsoid ellipIncoming, double dLatFirstStandardInc, double dLatSecIncoming, double dLatFalseOriginInc, double dLongFalseOriginInc, double dFalseNorthingInc, double dFalseEastingInc, MainMenuForm mainMenuForm) : base()
		{
			this.mainMenuForm = mainMenuForm;
			ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);//... param
			dLat_FirstStandardParallell = dLatFirstStandardInc;// ... (15.3)
			dLat_SecondStandardParallell = dLatSecIncoming;
			dLatFalseOrigin = dLatFalseOriginInc;
			dLongitudeAtFalseOrigin = dLongFalseOriginInc;

			m1 = Calculate_M(dLat_FirstStandardParallell);//.... (15.3)
			t1 = Calculate_T(dLat_FirstStandardParallell);//.... (15.4)

			m2 = Calculate_M(dLat_SecondStandardParallell);//.... (15.3)
			t2 = Calculate_T(dLat_SecondStandardParallell);//.... (15.4)

			tf = Calculate_T(dLatFalseOrigin);//.... (15.4)

			// The parallels must differ, otherwise n is NaN. The order of the two does not matter,
			// because swapping them flips the sign of both numerator and denominator.
			n = (Math.Log(m1) - Math.Log(m2)) / (Math.Log(t1) - Math.Log(t2));//.... (15.5)
			F = m1 / (n * Math.Pow(t1, n));//.... (15.6)
			rF = ellipsoidParameters.a * Math.Pow(tf, n) * F;//.... (15.7)
			// The NaN guard keeps later northings finite when rF cannot be evaluated.
			if (double.IsNaN(rF))
			{
				rF = 0;
			}
			dFalseEastingAtOrigin = dFalseEastingInc;
			dFalseNorthingAtOrigin = dFalseNorthingInc;
		}

		/**********************************************
		 * 
		 * Metod used to transform Latitude/Longitude in WGS84 to Northing/Easting
		 * 
		 * @_LongitudeIncomingRad    passed Longitude[rad]   used to transform latitude and longitude
		 * @_LatitudeIncomingRad     passed Latitude[rad]   
		 * @north_coordinate    result of transformation
		 * @east_coordinate     result of transformation
		 **********************************************/
		public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE,double dLatitude,ref double north_coordinate, ref double eastcoordinate)
		{

			// t, r and theta are shared fields rewritten on every call, so calls on one instance
			// must not overlap.
			t = Calculate_T(dLatitude);//.... (15.4)

			r = ellipsoidParameters.a * F * Math.Pow(t, n);//.... (15.8)

			// The longitude difference is used unwrapped, so input and origin must be in the same
			// range.
			theta = n * (dLongitude_Incoming_USEONLYONCE - dLongitudeAtFalseOrigin);//.... (15.9)
			eastcoordinate = dFalseEastingAtOrigin + r * Math.Sin(theta);//.... (15.10)
			// rF shifts northing so that the false origin maps to the false northing: r equals rF
			// there and theta is 0.
			north_coordinate = dFalseNorthingAtOrigin + rF - r * Math.Cos(theta);//... (15.11)
            // The conversion is applied last because the false offsets are in metres.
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
			// m = cos(phi) / sqrt(1 - e^2 sin^2 phi). For example, phi = 0 gives 1 and phi = pi/2
			// gives 0.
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
			// Conformal latitude term t. phi = 0 gives 1, and t falls toward 0 as phi approaches
			// pi/2.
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
