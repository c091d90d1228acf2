/*
 * Projects geodetic latitude and longitude, in radians, to northing and easting with a double
 * stereographic projection. Each point is first carried onto a conformal sphere and then projected
 * stereographically from the conformal origin. The constructor stores the projection constants,
 * and InitializeParams derives the sphere radius R, the exponent n, the constant c and the
 * origin's conformal latitude once. GetXY_CoordinatesFromLongLat reuses those values, writes its
 * intermediate values into instance fields and passes both results through the main menu form's
 * unit conversion before returning them.
 */
using System;
using System.Windows.Forms;

namespace TorlaLin.Mathematics.Projections
{
    /// <summary>
    /// Double stereographic projection.
    /// </summary>
    public class StereoGraphicDoubleProjection: ProjectionInterface
    {
        double dStartLongitude;
        double k0;

        double dFalseEasting, dFalseNorthing;
        double dOriginLatitude;
        double dOriginAndConfLongitude;
        EllipsoidParameters ellipsoidParameters;
        /// <summary>
        /// Derived once by InitializeParams from the ellipsoid and the origin latitude, then only
        /// read.
        /// </summary>
        double dConformalLatitudeOfOrigin,n, c,R;

        /// <summary>
        /// Scratch values that every GetXY_CoordinatesFromLongLat call overwrites, so they only
        /// ever hold the last point projected.
        /// </summary>
        double dConformalLongitude, Sa, Sb, w, dConformalLatitude, B;


        /// <summary>
        /// Reference to the MainMenuForm object.
        /// </summary>
        private TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;
        
        double dSinLatitude, dSinConformalLatitude, dSinConformalLatitudeOfOrigin, dCosConformalLatitudeOfOrigin, dCosConformalLatitude;
        double dCosLongConfMOrig;

        public StereoGraphicDoubleProjection( double k0_Incoming,EllipsoidParameters ellipsoidParametersIncoming,
            double dStartLongInRad, double dFalseEastingIncoming, double dFalseNorthingIncmoming,
            double dOriginNorthIncoming, double dOriginLongitudeIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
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
            // Meridian and prime-vertical radii of curvature at the origin latitude; R, their
            // geometric mean, is the radius of the conformal sphere.
            double dEngumRadCurve = ellipsoidParameters.a * (1 - ellipsoidParameters.e_squared)
                /Math.Pow((1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dOriginLatitude), 2)), 1.5);
            double dMorRadCurve = ellipsoidParameters.a / Math.Pow((1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dOriginLatitude), 2)), 0.5);

            R = Math.Sqrt(dEngumRadCurve * dMorRadCurve);

            n = Math.Sqrt(1 + ellipsoidParameters.e_squared * Math.Pow(Math.Cos(dOriginLatitude), 4) / (1 - ellipsoidParameters.e_squared));
            double a = (1 + Math.Sin(dOriginLatitude)) / (1 - Math.Sin(dOriginLatitude));
            double b = (1 - ellipsoidParameters.e * Math.Sin(dOriginLatitude)) / (1 + ellipsoidParameters.e * Math.Sin(dOriginLatitude));

            double asq = Math.Pow(a * Math.Pow(b, ellipsoidParameters.e), n);
            double asqq = (asq - 1)/(asq + 1);

            c = (n + Math.Sin(dOriginLatitude)) * (1 - asqq) / ((n - Math.Sin(dOriginLatitude)) * (1 + asqq));

            // ww repeats, for the origin latitude, the expression the forward method uses for w,
            // so the line below gives the origin's own conformal latitude.
            double ww = c * Math.Pow(a * Math.Pow(b, ellipsoidParameters.e), n);
            dConformalLatitudeOfOrigin = Math.Asin((ww - 1) / (ww + 1));


            dSinConformalLatitudeOfOrigin = Math.Sin(dConformalLatitudeOfOrigin);
            dCosConformalLatitudeOfOrigin = Math.Cos(dConformalLatitudeOfOrigin);

        }

        
        public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double dNorthing, ref double dEasting)
        {
            // Longitude differences from the origin longitude are scaled by n; a point on the
            // origin longitude keeps that longitude.
            dConformalLongitude = n * (dLongitude_Incoming_USEONLYONCE - dOriginAndConfLongitude) + dOriginAndConfLongitude;

            dSinLatitude = Math.Sin(dLatitude);
            Sa = (1+dSinLatitude)/(1-dSinLatitude);
            Sb = (1 - ellipsoidParameters.e * dSinLatitude) / (1 + ellipsoidParameters.e * dSinLatitude);
            w = c * Math.Pow(Sa * Math.Pow(Sb, ellipsoidParameters.e), n);

            dConformalLatitude = Math.Asin((w - 1) / (w + 1));
            
            dSinConformalLatitude = Math.Sin(dConformalLatitude);
            dCosConformalLatitude = Math.Cos(dConformalLatitude);
            dCosLongConfMOrig = Math.Cos(dConformalLongitude - dOriginAndConfLongitude);

            // Worked case: a point at the origin latitude and longitude gets the origin's
            // conformal latitude and a longitude difference of zero. This gives B = 1 + sin² +
            // cos² = 2, a zero northing bracket and a zero sine term, so the results are exactly
            // the false northing and the false easting.
            B = 1 + dSinConformalLatitude * dSinConformalLatitudeOfOrigin + dCosConformalLatitude * dCosConformalLatitudeOfOrigin * dCosLongConfMOrig;

            dNorthing = dFalseNorthing + 2 * R * k0 * (dSinConformalLatitude * dCosConformalLatitudeOfOrigin - dCosConformalLatitude * dSinConformalLatitudeOfOrigin * dCosLongConfMOrig) / B;

            dEasting = dFalseEasting + 2 * R * k0 * dCosConformalLatitude * Math.Sin(dConformalLongitude - dOriginAndConfLongitude) / B;

            //set rigth in format and scale!
            dEasting = mainMenuForm.ex.Return_Right_MeasUnit(dEasting);
            dNorthing = mainMenuForm.ex.Return_Right_MeasUnit(dNorthing);

        }


        public override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            // scale incoming format - given in m, ft, sMt and metric
            // changes to choosen system
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);


            dLatitudeIncoming = 0;
            dLongitudeIncoming = 0;
        }



    }

}
