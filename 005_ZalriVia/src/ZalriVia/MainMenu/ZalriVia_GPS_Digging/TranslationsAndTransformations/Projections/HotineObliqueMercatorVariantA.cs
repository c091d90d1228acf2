/*
 * Projects geodetic longitude and latitude onto an oblique Mercator grid using the Hotine variant
 * A formulas. The constructor derives every constant that depends only on the ellipsoid and the
 * projection centre, so GetXY_CoordinatesFromLongLat does only the per-point work. That work
 * computes rectified-grid coordinates, rotates them onto the skew grid, adds false easting and
 * northing, and converts the result into the user's measurement unit. All angles pass through
 * Math.Sin, Math.Cos and Math.Tan, so they must be in radians.
 */
using System;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    internal class HotineObliqueMercatorVariantA : ProjectionInterface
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

        /// <summary>
        /// dK0 is the scale factor on the centre line. dAzimuthCentreIncoing is the azimuth of the
        /// centre line at the projection centre.
        /// </summary>
        internal HotineObliqueMercatorVariantA(
            Ellipsoid ellipIncoming,
            double dCenterLatitudeIncoming,
            double dK0,
            double dCenterLongitudeIncoming,
            double dAzimuthCentreIncoing,
            double dFalseNorthingIncoming,
            double dFalseEastingIncoming,
            double dAngleFromRectifiedSkewGrid,
            AvailableCountrys countryIncoming,
            MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;

            this.country = countryIncoming;

            this.dFalseNorthing = dFalseNorthingIncoming;
            this.dFalseEasting = dFalseEastingIncoming;

            this.dOriginLongitude = dCenterLongitudeIncoming;

            this.ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);

            this.dAngleFromRectifiedSkewGrid = dAngleFromRectifiedSkewGrid;

            // B, A, t0 and D are the standard Hotine constants, evaluated at the centre latitude.
            this.B = System.Math.Pow(1.0 + ((ellipsoidParameters.e_squared * System.Math.Pow(System.Math.Cos(dCenterLatitudeIncoming), 4.0)) / (1.0 - ellipsoidParameters.e_squared)), 0.5);

            this.A = (ellipsoidParameters.a * B * dK0 * System.Math.Pow(1.0 - ellipsoidParameters.e_squared, 0.5)) /
                     (1.0 - (ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2.0)));

            this.t0 = System.Math.Tan(Math.PI / 4.0 - (dCenterLatitudeIncoming / 2.0)) / Math.Pow((1.0 - ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)) / (1.0 + ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)), ellipsoidParameters.e / 2.0);

            this.D = B * System.Math.Pow(1.0 - ellipsoidParameters.e_squared, 0.5) / (System.Math.Cos(dCenterLatitudeIncoming) * System.Math.Pow(1.0 - ellipsoidParameters.e_squared * System.Math.Pow(System.Math.Sin(dCenterLatitudeIncoming), 2.0), 0.5));

            // D can come out just under 1 from rounding. Clamping the square to 1 makes the root
            // below zero instead of NaN, so F then equals D.
            if (D < 1.0)
            {
                DSquared = 1.0;
            }
            else
            {
                DSquared = D * D;
            }

            // The sign of the centre latitude picks the root: north adds it and south subtracts
            // it. At latitude 0, Math.Sign gives 0, so F = D.
            F = D + Math.Pow((DSquared - 1.0), 0.5) * Convert.ToDouble(Math.Sign(dCenterLatitudeIncoming));

            H = F * (Math.Pow(t0, B));

            G = (F - 1.0 / F) / 2.0;

            // my0 is the azimuth of the initial line at the centre, and landa0 is the longitude of
            // the origin.
            my0 = Math.Asin(Math.Sin(dAzimuthCentreIncoing) / D);

            landa0 = dOriginLongitude - (Math.Asin(G * Math.Tan(my0))) / B;
        }

        internal override void GetXY_CoordinatesFromLongLat(
              double dLongitude_Incoming_USEONLYONCE,
              double dLatitude,
              ref double north_coordinate,
              ref double eastcoordinate)
        {
            // t at the point's latitude, in the same form as t0.
            double t = Math.Tan(Math.PI / 4.0 - (dLatitude / 2.0)) / Math.Pow((1.0 - ellipsoidParameters.e * Math.Sin(dLatitude)) / (1.0 + ellipsoidParameters.e * Math.Sin(dLatitude)), ellipsoidParameters.e / 2.0);
            double Q = H / (Math.Pow(t, B));
            double Vprim = (Q - 1.0 / Q) / 2.0;
            double Sprim = (Q + 1.0 / Q) / 2.0;

            // The longitude difference is measured from landa0 and scaled by B.
            double sin_U = Math.Sin(B * (dLongitude_Incoming_USEONLYONCE - landa0));

            double V = ((-1.0 * sin_U * Math.Cos(my0)) + (Vprim * Math.Sin(my0))) / Sprim;

            // Coordinate across the centre line; V near ±1 drives the logarithm toward infinity.
            double eCoordinateWithoutEastingOffset = A * Math.Log((1.0 - V) / (1.0 + V)) / (2.0 * B);

            // Coordinate along the centre line.
            double nCoordinateWithoutNorthingOffset = A * Math.Atan((Vprim * Math.Cos(my0) + sin_U * Math.Sin(my0)) / (Math.Cos(B * (dLongitude_Incoming_USEONLYONCE - landa0)))) / B;

            // Rotates by the angle from the rectified grid to the skew grid. With angle 0, easting
            // is the across value plus false easting, and northing is the along value plus false
            // northing.
            eastcoordinate =
                eCoordinateWithoutEastingOffset * Math.Cos(dAngleFromRectifiedSkewGrid) +
                nCoordinateWithoutNorthingOffset * Math.Sin(dAngleFromRectifiedSkewGrid) +
                dFalseEasting;

            north_coordinate =
                nCoordinateWithoutNorthingOffset * Math.Cos(dAngleFromRectifiedSkewGrid) -
                eCoordinateWithoutEastingOffset * Math.Sin(dAngleFromRectifiedSkewGrid) +
                dFalseNorthing;

            // Values are in metres up to here and are then converted to the display unit.
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
        }

        internal override void GetLatLongFromXY(
          double dNorthing,
          double dEasting,
          out double dLongitudeIncoming,
          out double dLatitudeIncoming)
        {
            // Inputs arrive in the display unit and are converted back into metres, the reverse of
            // the forward method's last step.
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dLongitudeIncoming = 0.0;
            dLatitudeIncoming = 0.0;
        }
    }
}
