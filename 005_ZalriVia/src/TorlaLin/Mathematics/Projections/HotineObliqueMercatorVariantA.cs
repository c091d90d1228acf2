using ZalriVia;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
	// when displaying longitude - this must be wrapped into the range -pi <= longitude < pi
	// when displaying latitude it must lie within the range -pi/2 <= latitude <= pi/2

	// NOTE: We are really working with x=easting, y=northing NOT x=northing, y=easting

	public class HotineObliqueMercatorVariantA : ProjectionInterface
	{
		private EllipsoidParameters ellipsoidParameters;
		private AvailableCountrys country;
		private double dOriginLongitude;
		private double dFalseNorthing;
		private double dFalseEasting;
		private double B;
		private double A;
		private double t0;
		private double D;
		private double DSquared;
		private double F;
		private double H;
		private double G;
		private MainMenuForm mainMenuForm;
		private double my0;
		private double landa0;
		private double dAngleFromRectifiedSkewGrid;

		public HotineObliqueMercatorVariantA(Ellipsoid ellipIncoming, double dCenterLatitudeIncoming, double dK0, double dCenterLongitudeIncoming, double dAzimuthCentreIncoing,
			double dFalseNorthingIncoming, double dFalseEastingIncoming, double dAngleFromRectifiedSkewGrid, AvailableCountrys countryIncoming, MainMenuForm mainMenuForm) : base()
		{

			this.mainMenuForm = mainMenuForm;
			country = countryIncoming;
			dFalseNorthing = dFalseNorthingIncoming;
			dFalseEasting = dFalseEastingIncoming;
			dOriginLongitude = dCenterLongitudeIncoming;
			ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);
			this.dAngleFromRectifiedSkewGrid = dAngleFromRectifiedSkewGrid;
			// these stay constant, and depend on our projection values


			B = Math.Pow(1 + ellipsoidParameters.e_squared * Math.Pow(Math.Cos(dCenterLatitudeIncoming), 4) / (1 - ellipsoidParameters.e_squared), 0.5);
			// A carries the scale factor dK0, so every distance u and v scales with it.
			A = ellipsoidParameters.a * B * dK0 * Math.Pow(1 - ellipsoidParameters.e_squared, 0.5) / (1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2));
			t0 = Math.Tan(Math.PI / 4 - dCenterLatitudeIncoming / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)) / (1 + ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)), ellipsoidParameters.e / 2);
			D = B * (Math.Pow(1 - ellipsoidParameters.e_squared, 0.5) / (Math.Cos(dCenterLatitudeIncoming) * Math.Pow((1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2)), 0.5)));
			// D below 1 is clamped only in DSquared, so that sqrt(DSquared - 1) on the next line
			// is 0 instead of NaN. D itself keeps its value.
			if (D < 1.0)
			{
				DSquared = 1.0;
			}
			else
			{
				DSquared = D * D;
			}
			// Math.Sign is 0 for a centre latitude of exactly zero, which gives F = D. A negative
			// latitude takes the other root.
			F = D + Math.Pow(DSquared - 1, 0.5) * (Convert.ToDouble(Math.Sign(dCenterLatitudeIncoming)));
			H = F * Math.Pow(t0, B);
			G = (F - 1 / F) / 2;
			// Asin needs |sin(azimuth) / D| <= 1, otherwise my0 becomes NaN and so does every
			// projected point.
			my0 = Math.Asin(Math.Sin(dAzimuthCentreIncoing) / D);
			// landa0 is the longitude that V and u are measured from. It is offset from
			// dOriginLongitude by the azimuth term.
			landa0 = dOriginLongitude - Math.Asin(G * Math.Tan(my0)) / B;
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
		public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double eastcoordinate)
		{
			// dLatitude and dLongitudes already in rad
			double T = Math.Tan(Math.PI / 4 - dLatitude / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dLatitude)) / (1 + ellipsoidParameters.e * Math.Sin(dLatitude)), ellipsoidParameters.e / 2);
			double Q = H / Math.Pow(T, B);
			double S = (Q - 1 / Q) / 2;
			double T1 = (Q + 1 / Q) / 2;
			double V = Math.Sin(B * (dLongitude_Incoming_USEONLYONCE - landa0));
			double U = (-V * Math.Cos(my0) + S * Math.Sin(my0)) / T1;
			// U = ±1 makes the log infinite, so points where U reaches ±1 give infinite easting.
			double v = A * Math.Log((1 - U) / (1 + U)) / (2 * B);
			// u here has no centre offset, so it counts from the natural origin of the skew grid.
			double u = A * Math.Atan((S * Math.Cos(my0) + V * Math.Sin(my0)) / Math.Cos(B * (dLongitude_Incoming_USEONLYONCE - landa0))) / B;
			// Rotates (v, u) by the skew-grid angle. An angle of 0 gives east = v and north = u
			// before the false offsets.
			eastcoordinate = v * Math.Cos(dAngleFromRectifiedSkewGrid) + u * Math.Sin(dAngleFromRectifiedSkewGrid) + dFalseEasting;
			north_coordinate = u * Math.Cos(dAngleFromRectifiedSkewGrid) - v * Math.Sin(dAngleFromRectifiedSkewGrid) + dFalseNorthing;
		    // The conversion comes last because the false offsets are in metres.
		    eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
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
