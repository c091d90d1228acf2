/*
 * Converts longitude and latitude in radians to northing and easting with a double stereographic
 * projection. The ellipsoidal latitude is first mapped onto a conformal sphere and then projected
 * stereographically about the origin. The constructor stores the scale factor, ellipsoid, false
 * origin and origin, then calls InitializeParams. InitializeParams computes R, n, c and the sine
 * and cosine of the conformal origin latitude once, and every forward conversion reuses them.
 * GetXY_CoordinatesFromLongLat keeps its intermediate terms in fields that each call overwrites,
 * and passes both results through ex.Return_Right_MeasUnit.
 */
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics.Projections;
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    using System;

    internal class StereoGraphicDoubleProjection : ProjectionInterface
    {
        private double dStartLongitude;
        private double k0;
        private double dFalseEasting;
        private double dFalseNorthing;
        private double dOriginLatitude;
        private double dOriginAndConfLongitude;
        private EllipsoidParameters ellipsoidParameters;
        private double dConformalLatitudeOfOrigin;
        private double n;
        private double c;
        private double R;
        private double dConformalLongitude;
        private double Sa;
        private double Sb;
        private double w;
        private double dConformalLatitude;
        private double B;
        private MainMenuForm mainMenuForm;
        private double dSinLatitude;
        private double dSinConformalLatitude;
        private double dSinConformalLatitudeOfOrigin;
        private double dCosConformalLatitudeOfOrigin;
        private double dCosConformalLatitude;
        private double dCosLongConfMOrig;

        internal StereoGraphicDoubleProjection(double k0_Incoming, EllipsoidParameters ellipsoidParametersIncoming, double dStartLongInRad, double dFalseEastingIncoming, double dFalseNorthingIncmoming, double dOriginNorthIncoming, double dOriginLongitudeIncoming, MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;

            k0 = k0_Incoming;
            ellipsoidParameters = ellipsoidParametersIncoming;
            dStartLongitude = dStartLongInRad;
            dFalseEasting = dFalseEastingIncoming;
            dFalseNorthing = dFalseNorthingIncmoming;
            dOriginLatitude = dOriginNorthIncoming;
            dOriginAndConfLongitude = dOriginLongitudeIncoming;
            InitializeParams();
        }

        private void InitializeParams()
        {
            // dRho and dNu are the meridian and prime vertical radii of curvature at the origin
            // latitude, and R is their geometric mean. At latitude 0, dNu = a and dRho = a(1−e²),
            // so R = a·sqrt(1−e²).
            double dRho = ellipsoidParameters.a * (1.0 - ellipsoidParameters.e_squared) / Math.Pow((1.0 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(this.dOriginLatitude), 2.0)), 1.5);
            double dNu = ellipsoidParameters.a / Math.Pow((1.0 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(this.dOriginLatitude), 2.0)), 0.5);
            R = Math.Sqrt(dRho * dNu);
            // At origin latitude 0 this gives n = sqrt(1 + e²/(1−e²)) = 1/sqrt(1−e²). At a pole
            // the cosine term vanishes and n = 1.
            this.n = Math.Sqrt(1.0 + ellipsoidParameters.e_squared * Math.Pow(Math.Cos(this.dOriginLatitude), 4.0) / (1.0 - ellipsoidParameters.e_squared));
            double dSaOrigin = (1.0 + Math.Sin(this.dOriginLatitude)) / (1.0 - Math.Sin(this.dOriginLatitude));
            double dSbOrigin = (1.0 - ellipsoidParameters.e * Math.Sin(this.dOriginLatitude)) / (1.0 + ellipsoidParameters.e * Math.Sin(this.dOriginLatitude));
            double dW1 = Math.Pow(dSaOrigin * Math.Pow(dSbOrigin, ellipsoidParameters.e), n);
            // c is chosen from the origin's own w term. At origin latitude 0, dSaOrigin =
            // dSbOrigin = 1, dW1 = 1 and dSinChi1 = 0, so c = 1 and the conformal origin latitude
            // is asin(0) = 0.
            double dSinChi1 = (dW1 - 1.0) / (dW1 + 1.0);
            this.c = (n + Math.Sin(this.dOriginLatitude)) * (1.0 - dSinChi1) / ((n - Math.Sin(this.dOriginLatitude)) * (1.0 + dSinChi1));
            double dWOrigin = this.c * Math.Pow(dSaOrigin * Math.Pow(dSbOrigin, ellipsoidParameters.e), n);
            this.dConformalLatitudeOfOrigin = Math.Asin((dWOrigin - 1.0) / (dWOrigin + 1.0));
            dSinConformalLatitudeOfOrigin = Math.Sin(this.dConformalLatitudeOfOrigin);
            dCosConformalLatitudeOfOrigin = Math.Cos(this.dConformalLatitudeOfOrigin);
        }

        public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double dNorthing, ref double dEasting)
        {
            // The longitude difference from the origin is scaled by n, so the origin longitude
            // maps to itself.
            dConformalLongitude = n * (dLongitude_Incoming_USEONLYONCE - this.dOriginAndConfLongitude) + this.dOriginAndConfLongitude;
            dSinLatitude = Math.Sin(dLatitude);
            // Sa, Sb and w follow the same formulas as the origin terms in InitializeParams, now
            // for the point's latitude and scaled by c.
            Sa = (1 + dSinLatitude) / (1 - dSinLatitude);
            Sb = (1 - ellipsoidParameters.e * dSinLatitude) / (1 + ellipsoidParameters.e * dSinLatitude);
            w = c * Math.Pow(Sa * Math.Pow(Sb, ellipsoidParameters.e), n);
            dConformalLatitude = Math.Asin((w - 1) / (w + 1));
            dSinConformalLatitude = Math.Sin(dConformalLatitude);
            dCosConformalLatitude = Math.Cos(dConformalLatitude);
            dCosLongConfMOrig = Math.Cos(dConformalLongitude - dOriginAndConfLongitude);
            // B is the stereographic denominator. For a point at the origin, the conformal
            // latitudes match and the cosine of the longitude difference is 1, so B = 1 + sin² +
            // cos² = 2. The northing numerator is then 0 and the easting sine term is 0, so the
            // result is exactly the false northing and false easting.
            B = 1 + dSinConformalLatitude * dSinConformalLatitudeOfOrigin + dCosConformalLatitude * dCosConformalLatitudeOfOrigin * dCosLongConfMOrig;
            dNorthing = dFalseNorthing + ((2 * R * k0 * (dSinConformalLatitude * dCosConformalLatitudeOfOrigin - dCosConformalLatitude * dSinConformalLatitudeOfOrigin * dCosLongConfMOrig)) / B);
            dEasting = dFalseEasting + ((2 * R * k0 * dCosConformalLatitude * Math.Sin(dConformalLongitude - dOriginAndConfLongitude)) / B);

            // The false origin is added in the projection's own units, and only the final sums
            // pass through Return_Right_MeasUnit.
            dEasting = mainMenuForm.ex.Return_Right_MeasUnit(dEasting);
            dNorthing = mainMenuForm.ex.Return_Right_MeasUnit(dNorthing);
        }

        public override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dLatitudeIncoming = 0;
            dLongitudeIncoming = 0;
        }
    }
}
