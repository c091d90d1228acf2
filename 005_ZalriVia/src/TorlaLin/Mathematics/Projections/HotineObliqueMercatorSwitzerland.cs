using ZalriVia;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
	// when displaying longitude - this must be wrapped into the range -pi <= longitude < pi
	// when displaying latitude it must lie within the range -pi/2 <= latitude <= pi/2

	// NOTE: We are really working with x=easting, y=northing NOT x=northing, y=easting

	public class HotineObliqueMercatorSwitzerland : ProjectionInterface
	{
		private EllipsoidParameters ellipsoidParameters;
		private AvailableCountrys country;

		//internal variants when calculating from xy to latitude and longitiude
		private double R;
		private double theta;
		private double b0;

		private double K;
		private double S;
		private double b;
		private double dOriginLongitude;
		private double l;
		private double ldot;
		private double bdot;
		private double dFalseNorthing;
		private double dFalseEasting;
		private MainMenuForm mainMenuForm;

		public HotineObliqueMercatorSwitzerland(Ellipsoid ellipIncoming, double dCenterLatitudeIncoming, double dK0, double dCenterLongitudeIncoming, double dAzimuthCentreIncoing,
			double dFalseNorthingIncoming, double dFalseEastingIncoming, double dAngleFromRectifiedSkewGridIncoming, AvailableCountrys countryIncoming, MainMenuForm mainMenuForm) : base()
		{
			this.mainMenuForm = mainMenuForm;
			country = countryIncoming;
			dFalseNorthing = dFalseNorthingIncoming;
			dFalseEasting = dFalseEastingIncoming;
			dOriginLongitude = dCenterLongitudeIncoming;
			ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);
			// R is the radius of the conformal sphere at the centre latitude. It depends only on
			// constructor inputs, so it is computed once here.
			R = (ellipsoidParameters.a * (Math.Sqrt(1 - ellipsoidParameters.e_squared))) /
				(1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2));
			// theta scales longitude differences from the ellipsoid onto the sphere.
			// GetXY_CoordinatesFromLongLat multiplies by it before any trigonometry.
			theta = Math.Sqrt(1 + (ellipsoidParameters.e_squared / (1 - ellipsoidParameters.e_squared)) * Math.Pow(Math.Cos(dCenterLatitudeIncoming), 4));
			// b0 is the centre latitude carried onto the sphere. Because theta >= 1, |sin/theta|
			// <= 1 and Asin stays defined.
			b0 = Math.Asin(Math.Sin(dCenterLatitudeIncoming) / theta);
			ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude(b0);
			double tanpartfirst = Math.Log(Math.Tan(Math.PI / 4 + b0 / 2));
			double tanpartSecond = theta * Math.Log(Math.Tan(Math.PI / 4 + dCenterLatitudeIncoming / 2));
			double tanpartThird = (theta * ellipsoidParameters.e / 2) * Math.Log((1 + ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)) /
				(1 - ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)));
			// K is chosen so that feeding the centre latitude into the S formula gives S =
			// tanpartfirst, and so b = b0 there.
			K = tanpartfirst - tanpartSecond + tanpartThird; // ... (18.2)
		}

		/**********************************************
		 * 
		 * Metod used to transform Latitude/Longitude in WGS84 to Northing/Easting in Switzerland
		 * 
		 * @_LongitudeIncomingRad    passed Longitude[rad]   used to transform latitude and longitude
		 * @_LatitudeIncomingRad     passed Latitude[rad]   
		 * @north_coordinate    result of transformation
		 * @east_coordinate     result of transformation
		 **********************************************/
		public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double eastcoordinate)
		{
			// S, b, l, ldot and bdot are instance fields overwritten on every call, so calls on
			// one instance must not overlap.
			S = theta * Math.Log(Math.Tan(Math.PI / 4 + dLatitude / 2)) - (theta * ellipsoidParameters.e / 2) * Math.Log((1 + ellipsoidParameters.e * Math.Sin(dLatitude)) /
				(1 - ellipsoidParameters.e * Math.Sin(dLatitude))) + K; // ... (18.3)

			// This is the inverse of ln(tan(pi/4 + b/2)). For example, S = 0 gives b = 0.
			b = 2 * (Math.Atan(Math.Pow(Math.E, S)) - Math.PI / 4); // ... (18.4)
			// The longitude difference is not wrapped, so the input must lie in the same range as
			// dOriginLongitude.
			l = theta * (dLongitude_Incoming_USEONLYONCE - dOriginLongitude);

			ldot = Math.Atan(Math.Sin(l) / (Math.Sin(b0) * Math.Tan(b) + Math.Cos(b0) * Math.Cos(l))); // ... (18.5)
			bdot = Math.Asin(Math.Cos(b0) * Math.Sin(b) - Math.Sin(b0) * Math.Cos(b) * Math.Cos(l)); // ... (18.6)

			eastcoordinate = R * ldot + dFalseEasting; // ... (18.7)
			// Mercator-style northing from bdot. bdot = ±pi/2 makes the denominator zero and the
			// result infinite.
			north_coordinate = (R / 2) * Math.Log((1 + Math.Sin(bdot)) / (1 - Math.Sin(bdot))) + dFalseNorthing; // ... (18.8)
			// The unit conversion runs after the false offsets are added, because the offsets and
			// R are in metres.
			eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
			north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);

		}

		/**********************************************
		 * 
		 * Metod used to transform Northing/Easting Switerland to Latitude/Longitude in WGS84
		 * 
		 * @_LongitudeIncomingRad    out parameter Longitude   
		 * @_LatitudeIncomingRad     out parameter Latitude  
		 * @north_coordinate    passed northing      converted to meters
		 * @east_coordinate     passed easting       converted to meters
		 **********************************************/
		public override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
		{
			// Inputs are converted to metres, but the reverse projection is not computed and both
			// outputs are always zero.
			dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
			dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);
			dLongitudeIncoming = 0;
			dLatitudeIncoming = 0;
			
		}

	}
}
