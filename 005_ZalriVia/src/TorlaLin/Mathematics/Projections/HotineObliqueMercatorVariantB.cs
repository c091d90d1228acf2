using ZalriVia;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
	// when displaying longitude - this must be wrapped into the range -pi <= longitude < pi
	// when displaying latitude it must lie within the range -pi/2 <= latitude <= pi/2

	// NOTE: We are really working with x=easting, y=northing NOT x=northing, y=easting

	public class HotineObliqueMercatorVariantB : ProjectionInterface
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
		private double uC;
		private double dCenterLatitudeIncoming;

		public HotineObliqueMercatorVariantB(Ellipsoid ellipIncoming, double dCenterLatitudeIncoming, double dK0, double dCenterLongitudeIncoming, double dAzimuthCentreIncoing,
			double dFalseNorthingIncoming, double dFalseEastingIncoming, double dAngleFromRectifiedSkewGrid, AvailableCountrys countryIncoming, MainMenuForm mainMenuForm) : base()
		{

			this.mainMenuForm = mainMenuForm;
			country = countryIncoming;
			dFalseNorthing = dFalseNorthingIncoming;
			dFalseEasting = dFalseEastingIncoming;
			dOriginLongitude = dCenterLongitudeIncoming;
			this.dCenterLatitudeIncoming = dCenterLatitudeIncoming;
			ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);
			this.dAngleFromRectifiedSkewGrid = dAngleFromRectifiedSkewGrid;
			// these stay constant, and depend on our projection values


			B = Math.Pow(1 + ellipsoidParameters.e_squared * Math.Pow(Math.Cos(dCenterLatitudeIncoming), 4) / (1 - ellipsoidParameters.e_squared), 0.5);
			// A includes dK0, so uC and both grid distances scale with it.
			A = ellipsoidParameters.a * B * dK0 * Math.Pow(1 - ellipsoidParameters.e_squared, 0.5) / (1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2));
			t0 = Math.Tan(Math.PI / 4 - dCenterLatitudeIncoming / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)) / (1 + ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)), ellipsoidParameters.e / 2);
			D = B * (Math.Pow(1 - ellipsoidParameters.e_squared, 0.5) / (Math.Cos(dCenterLatitudeIncoming) * Math.Pow((1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2)), 0.5)));
			// Only DSquared is clamped to 1 when D < 1. This keeps both sqrt(DSquared - 1) terms
			// at 0 rather than NaN.
			if (D < 1.0)
			{
				DSquared = 1.0;
			}
			else
			{
				DSquared = D * D;
			}
			// With a centre latitude of exactly 0, Math.Sign is 0 and F = D.
			F = D + Math.Pow(DSquared - 1, 0.5) * (Convert.ToDouble(Math.Sign(dCenterLatitudeIncoming)));
			H = F * Math.Pow(t0, B);
			G = (F - 1 / F) / 2;
			// Asin needs |sin(azimuth) / D| <= 1, otherwise my0 and all results are NaN.
			my0 = Math.Asin(Math.Sin(dAzimuthCentreIncoing) / D);
			landa0 = dOriginLongitude - Math.Asin(G * Math.Tan(my0)) / B;
			// uC is the u distance from the natural origin to the projection centre. A centre
			// latitude of 0 makes it 0 through Math.Sign.
			uC = (A / B) * (Math.Atan((Math.Sqrt(DSquared - 1) / Math.Cos(dAzimuthCentreIncoing))) * Math.Sign(dCenterLatitudeIncoming));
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
			// dLatitude and dLongitude already in rad
			double T = Math.Tan(Math.PI / 4 - dLatitude / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dLatitude)) / (1 + ellipsoidParameters.e * Math.Sin(dLatitude)), ellipsoidParameters.e / 2);
			double Q = H / Math.Pow(T, B);
			double S = (Q - 1 / Q) / 2;
			double T1 = (Q + 1 / Q) / 2;
			double V = Math.Sin(B * (dLongitude_Incoming_USEONLYONCE - landa0));
			double U = (-V * Math.Cos(my0) + S * Math.Sin(my0)) / T1;
			double v = A * Math.Log((1 - U) / (1 + U)) / (2 * B);
			// Subtracting |uC| with the sign of the centre latitude moves the u origin to the
			// projection centre. This step is the one change from Variant A.
			double u = (A * Math.Atan((S * Math.Cos(my0) + V * Math.Sin(my0)) / Math.Cos(B * (dLongitude_Incoming_USEONLYONCE - landa0)))) / B - Math.Abs(uC) * Math.Sign(dCenterLatitudeIncoming);
			// Rotates by the skew-grid angle. An angle of 0 leaves east = v and north = u plus the
			// offsets.
			eastcoordinate = v * Math.Cos(dAngleFromRectifiedSkewGrid) + u * Math.Sin(dAngleFromRectifiedSkewGrid) + dFalseEasting;
			north_coordinate = u * Math.Cos(dAngleFromRectifiedSkewGrid) - v * Math.Sin(dAngleFromRectifiedSkewGrid) + dFalseNorthing;
			// The conversion comes after the offsets because everything above is in metres.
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
			// The inputs are converted to metres, but both outputs are always zero.
			dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
			dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);
			dLongitudeIncoming = 0;
			dLatitudeIncoming = 0;
			
		}

	}
}
