/*
 * Projects latitude and longitude in radians onto a plane by a double projection. The ellipsoid is
 * first mapped to a sphere of radius R, that sphere is rotated so the centre point lies on its
 * equator, and the rotated coordinates go through a Mercator formula. The constructor derives the
 * sphere constants once from the centre latitude, and each forward call reuses them and passes its
 * results through Return_Right_MeasUnit.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Config.SettingsClasses;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    class HotineObliqueMercatorSwitzerland : ProjectionInterface
    {
        EllipsoidParameters ellipsoidParameters;
        AvailableCountrys country;
        double R;
        double theta;
        double b0;
        double K;
        double S;
        double b;
        double dOriginLongitude;
        double l;
        double ldot;
        double bdot;
        double dFalseNorthing;
        double dFalseEasting;

        MainMenuForm mainMenuForm;

        internal HotineObliqueMercatorSwitzerland(Ellipsoid ellipIncoming, double dCenterLatitudeIncoming, double dK0, double dCenterLongitudeIncoming, double dAzimuthCentreIncoing,
            double dFalseNorthingIncoming, double dFalseEastingIncoming, double dAngleFromRectifiedSkewGridIncoming, 
            AvailableCountrys countryIncoming,MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;

           country = countryIncoming;
            dFalseNorthing = dFalseNorthingIncoming;
            dFalseEasting = dFalseEastingIncoming;
            dOriginLongitude = dCenterLongitudeIncoming;

            ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);
            // R is the radius of the Gaussian sphere, the geometric mean of the two principal
            // radii at the centre latitude; at latitude 0 it reduces to a·sqrt(1 − e²), the
            // semi-minor axis.
            R = ellipsoidParameters.a * Math.Sqrt(1.0 - ellipsoidParameters.e_squared) / (1.0 - ellipsoidParameters.e_squared *
                Math.Pow(Math.Sin(dCenterLatitudeIncoming), 2));
            // theta scales longitudes from the ellipsoid to the sphere; it is above 1 except at
            // latitude 90°, where the cosine term vanishes and it equals 1.
            theta = Math.Sqrt(1.0 + ellipsoidParameters.e_squared / (1.0 - ellipsoidParameters.e_squared) * Math.Pow(Math.Cos(dCenterLatitudeIncoming), 4));
            b0 = Math.Asin(Math.Sin(dCenterLatitudeIncoming) / theta);

            ConvertDeegres_Minutstec.deegreminutesdecimalggaformat_radlatitude(b0);

            double parenthesis1 = Math.Log(Math.Tan(Math.PI / 4.0 + b0 / 2.0));
            double parenthesis2 = theta * Math.Log(Math.Tan(Math.PI / 4.0 + dCenterLatitudeIncoming / 2.0));
            double parenthesis3 = theta * ellipsoidParameters.e / 2.0 * Math.Log((1.0 + ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)) /
                (1.0 - ellipsoidParameters.e * Math.Sin(dCenterLatitudeIncoming)));

            // K makes the sphere latitude of the centre equal b0: with the centre latitude in the
            // S formula the theta terms cancel, S becomes ln tan(π/4 + b0/2), and b comes out as
            // b0.
            K = parenthesis1 - parenthesis2 + parenthesis3;
        }

        internal override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate,
            ref double eastcoordinate)
        {
            // S is the sphere's isometric latitude, b turns it back into a sphere latitude, and l
            // is the longitude offset stretched by theta. All of these are fields overwritten on
            // every call.
            S = theta * Math.Log(Math.Tan(Math.PI / 4.0 + dLatitude / 2.0)) -
                theta * ellipsoidParameters.e / 2.0 * Math.Log((1.0 + ellipsoidParameters.e * Math.Sin(dLatitude)) /
                (1.0 - ellipsoidParameters.e * Math.Sin(dLatitude))) + K;
            b = 2.0 * (Math.Atan(Math.Pow(Math.E, S)) - Math.PI / 4.0);

            l = theta * (dLongitude_Incoming_USEONLYONCE - dOriginLongitude);

            ldot = Math.Atan(Math.Sin(l) / (Math.Sin(b0) * Math.Tan(b) + Math.Cos(b0) * Math.Cos(l)));
            // ldot and bdot are longitude and latitude in the rotated frame; at the centre point
            // (b = b0, l = 0) both are 0, so the result there is exactly the false easting and
            // false northing.
            bdot = Math.Asin(Math.Cos(b0) * Math.Sin(b) - Math.Sin(b0) * Math.Cos(b) * Math.Cos(l));

            eastcoordinate = R * ldot + dFalseEasting;
            // Here the third argument receives the northing and the fourth the easting.
            north_coordinate = R / 2.0 * Math.Log((1.0 + Math.Sin(bdot)) / (1.0 - Math.Sin(bdot))) + dFalseNorthing;
            
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
        }

        internal override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {   
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dLongitudeIncoming = 0;
            dLatitudeIncoming = 0;

        }

    }
}
