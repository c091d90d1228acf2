/*
 * Projects latitude and longitude in radians to transverse Mercator easting and northing, and
 * back, using series in the ellipsoid's n. SetParams runs once from the constructor and
 * precomputes the scale term B, the forward coefficients h1–h4, the arc S0 at the origin latitude,
 * the inverse coefficients psi1–psi4 and the Amarked–Dmarked terms, and both conversion methods
 * reuse these fields. Forward results are passed through the main form's measurement unit
 * conversion. The inverse converts its inputs back to metres before using the stored constants.
 */
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelpClasses;
using System.Xml.Serialization;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using RasConnection;
using DataBaseOperationsCE;
using OpenNETCF.Desktop.Communication;
using TalraZo.Serialization;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    class Transverse_MercatorProjection : ProjectionInterface
    {
        double dStartLongitude, k0, dFalseEasting, dFalseNorthing, dOriginLatitude;

        EllipsoidParameters ellipsoidParameters;

        double h1, h2, h3, h4;

        double B;

        double psi1, psi2, psi3, psi4;
        double Amarked, Bmarked, Cmarked, Dmarked;

        MainMenuForm mainMenuForm;

        double S0;
	
        internal Transverse_MercatorProjection
            (double k0_Incoming, EllipsoidParameters ellipsoidParametersIncoming,
            double dStartLongInRad, double dFalseEastingIncoming, double dFalseNorthingIncmoming,
            double dOriginNorthIncoming, double dOriginLongitudeIncoming, MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;
            this.k0 = k0_Incoming;
            this.ellipsoidParameters = ellipsoidParametersIncoming;
            // The central meridian comes from dStartLongInRad, and the forward and inverse methods
            // measure longitude from it.
            this.dStartLongitude = dStartLongInRad;
            this.dFalseEasting = dFalseEastingIncoming;
            this.dFalseNorthing = dFalseNorthingIncmoming;
            // The origin latitude must be stored before SetParams runs, because S0 depends on it.
            this.dOriginLatitude = dOriginNorthIncoming;

            SetParams();            
        }

        private void SetParams()
        {
            // B is a/(1+n) times a series in n; for n = 0 (a sphere) it reduces to a.
            B = (ellipsoidParameters.a / (1 + ellipsoidParameters.n)) * (1 + Math.Pow(ellipsoidParameters.n, 2) / 4 + Math.Pow(ellipsoidParameters.n, 4) / 64);

            // h1–h4 are fourth-order series in n. For n = 0 they are all zero, and the forward
            // projection becomes the spherical one.
            h1 = ellipsoidParameters.n / 2 - 2.0 / 3.0 * Math.Pow(ellipsoidParameters.n, 2) + 5.0 / 16.0 * Math.Pow(ellipsoidParameters.n, 3)
                + 41.0 / 180.0 * Math.Pow(ellipsoidParameters.n, 4); // Gottlig 4. orden - p. 76 QGIS

            h2 = 13.0 / 48.0 * Math.Pow(ellipsoidParameters.n, 2) - 3.0 / 5.0 * Math.Pow(ellipsoidParameters.n, 3)
                + 557.0 / 1440.0 * Math.Pow(ellipsoidParameters.n, 4);//Gottlig

            h3 = 61.0 / 240.0 * Math.Pow(ellipsoidParameters.n, 3) - 103.0 / 140.0 * Math.Pow(ellipsoidParameters.n, 4); //Gottlig

            h4 = 49561.0 / 161280.0 * Math.Pow(ellipsoidParameters.n, 4); //Gottlig

            //LATIDE ORIGO FIX
            if (dOriginLatitude == 0)
            {
                // An origin on the equator has no meridian arc to subtract, so S0 is zero.
                S0 = 0;
            }
            else
            {
                // asinh(tan φ) − e·atanh(e·sin φ) is the isometric latitude, and atan(sinh(...))
                // of it gives the conformal latitude used by the series.
                double fPhi_prime = UsefulMathMethods.ASinH(Math.Tan(dOriginLatitude)) - ellipsoidParameters.e * UsefulMathMethods.AtanH(ellipsoidParameters.e * Math.Sin(dOriginLatitude));
                double fE_bold = Math.Atan(UsefulMathMethods.SinH(fPhi_prime));

                double dCDash = fE_bold;

                double dh1_bold = h1 * Math.Sin(2 * dCDash);
                double dh2_bold = h2 * Math.Sin(4 * dCDash);
                double dh3_bold = h3 * Math.Sin(6 * dCDash);
                double dh4_bold = h4 * Math.Sin(8 * dCDash);

                double dDASH = dCDash + dh1_bold + dh2_bold + dh3_bold + dh4_bold;//Gottlig og QGIS

                // S0 is the scaled arc from the equator to the origin latitude. Subtracting it in
                // the forward method places the origin latitude at the false northing.
                S0 = B * dDASH;
            }


            // psi1–psi4 are the inverse series coefficients, applied in GetLatLongFromXY to strip
            // the corrections that h1–h4 add.
            psi1 = 0.5 * ellipsoidParameters.n - 2.0 / 3.0 * Math.Pow(ellipsoidParameters.n, 2) + 37.0 / 96.0 * Math.Pow(ellipsoidParameters.n, 3)
                - 1.0 / 360.0 * Math.Pow(ellipsoidParameters.n, 4);


            psi2 = 1.0 / 48.0 * Math.Pow(ellipsoidParameters.n, 2) + 1.0 / 15.0 * Math.Pow(ellipsoidParameters.n, 3)
                - 437.0 / 1440.0 * Math.Pow(ellipsoidParameters.n, 4);

            psi3 = 17.0 / 480.0 * Math.Pow(ellipsoidParameters.n, 3) - 37.0 / 840.0 * Math.Pow(ellipsoidParameters.n, 4);
            psi4 = 4397.0 / 161280.0 * Math.Pow(ellipsoidParameters.n, 4);




            Amarked = Math.Pow(ellipsoidParameters.e, 2) + Math.Pow(ellipsoidParameters.e, 4) + Math.Pow(ellipsoidParameters.e, 6)
                + Math.Pow(ellipsoidParameters.e, 8);
            Bmarked = -1.0 / 6.0 * (7 * Math.Pow(ellipsoidParameters.e, 4) + 17 * Math.Pow(ellipsoidParameters.e, 6) + 30 * Math.Pow(ellipsoidParameters.e, 8));
            Cmarked = 1.0 / 120.0 * (224 * Math.Pow(ellipsoidParameters.e, 6) + 889 * Math.Pow(ellipsoidParameters.e, 8));
            Dmarked = -1.0 / 1260.0 * (4279 * Math.Pow(ellipsoidParameters.e, 8));
        }

        internal override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double eastcoordinate)
        {
            // Same conformal latitude step as in SetParams, now applied to the input latitude.
            double fPhi_PrimeMethodDetermination = UsefulMathMethods.ASinH(Math.Tan(dLatitude)) - ellipsoidParameters.e * UsefulMathMethods.AtanH(ellipsoidParameters.e * Math.Sin(dLatitude));

            double fLambda_bold = Math.Atan(UsefulMathMethods.SinH(fPhi_PrimeMethodDetermination));
            // dU_bold and dV_bold are the spherical transverse Mercator coordinates. Their
            // longitude term is the offset from the central meridian, so a point on the meridian
            // has dU_bold = 0.
            double dU_bold = UsefulMathMethods.AtanH(Math.Cos(fLambda_bold) * Math.Sin((dLongitude_Incoming_USEONLYONCE - dStartLongitude)));
            double dV_bold = Math.Asin(Math.Sin(fLambda_bold) * UsefulMathMethods.CosH(dU_bold));

            double h1_bold = h1 * Math.Sin(2 * dV_bold) * UsefulMathMethods.CosH(2 * dU_bold);
            double h2_bold = h2 * Math.Sin(4 * dV_bold) * UsefulMathMethods.CosH(4 * dU_bold);
            double h3_bold = h3 * Math.Sin(6 * dV_bold) * UsefulMathMethods.CosH(6 * dU_bold);
            double h4_bold = h4 * Math.Sin(8 * dV_bold) * UsefulMathMethods.CosH(8 * dU_bold);

            // The series corrections are added to the spherical values, giving normalised northing
            // dSigma and easting dE in units of B.
            double dSigma = dV_bold + h1_bold + h2_bold + h3_bold + h4_bold;


            double h1_bold_bold = h1 * Math.Cos(2 * dV_bold) * UsefulMathMethods.SinH(2 * dU_bold);
            double h2_bold_bold = h2 * Math.Cos(4 * dV_bold) * UsefulMathMethods.SinH(4 * dU_bold);
            double h3_bold_bold = h3 * Math.Cos(6 * dV_bold) * UsefulMathMethods.SinH(6 * dU_bold);
            double h4_bold_bold = h4 * Math.Cos(8 * dV_bold) * UsefulMathMethods.SinH(8 * dU_bold);

            double dE = dU_bold + h1_bold_bold + h2_bold_bold + h3_bold_bold + h4_bold_bold;


            // Example: on the central meridian dE is 0, so with a false easting of 500000 the
            // easting is exactly 500000 whatever k0 is.
            eastcoordinate = dFalseEasting + k0 * B * dE;
            // At the origin latitude on the central meridian, B·dSigma equals S0, so the northing
            // equals the false northing.
            north_coordinate = dFalseNorthing + k0 * (B * dSigma - S0); //GOTTLIG               
            // Unit conversion comes last, after all offsets have been applied in the projection's
            // own units.
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);

        }

        internal override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            // Reverses the unit conversion applied by GetXY_CoordinatesFromLongLat, so the false
            // offsets and B apply in matching units.
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);           

            // Removes the false offsets, adds back the origin arc, and divides by k0·B to reach
            // the normalised coordinates of the forward series.
            double dEta_Bold = (dNorthing - dFalseNorthing + k0 * S0) / (k0 * B);
            double dEpsilon_Bold = (dEasting - dFalseEasting) / (k0 * B);

            double dEtaPrime = dEta_Bold - psi1 * Math.Sin(2 * dEta_Bold) * UsefulMathMethods.CosH(2 * dEpsilon_Bold) - psi2 * Math.Sin(4 * dEta_Bold) * UsefulMathMethods.CosH(4 * dEpsilon_Bold)
                - psi3 * Math.Sin(6 * dEta_Bold) * UsefulMathMethods.CosH(6 * dEpsilon_Bold) - psi4 * Math.Sin(8 * dEta_Bold) * UsefulMathMethods.CosH(8 * dEpsilon_Bold);

            double dEpsilonPrime = dEpsilon_Bold - psi1 * Math.Cos(2 * dEta_Bold) * UsefulMathMethods.SinH(2 * dEpsilon_Bold) - psi2 * Math.Cos(4 * dEta_Bold) * UsefulMathMethods.SinH(4 * dEpsilon_Bold) -
                psi3 * Math.Cos(6 * dEta_Bold) * UsefulMathMethods.SinH(6 * dEpsilon_Bold) - psi4 * Math.Cos(8 * dEta_Bold) * UsefulMathMethods.SinH(8 * dEpsilon_Bold);

            // Conformal latitude, recovered from the spherical inverse.
            double dLambdaPrime = Math.Asin(Math.Sin(dEtaPrime) / UsefulMathMethods.CosH(dEpsilonPrime));


           
            // The loop solves q = ψ + e·atanh(e·tanh q) for q = asinh(tan φ), starting from ψ. The
            // previous value starts at double.MaxValue, so at least one step runs, and the loop
            // stops when q changes by 1e-6 or less.
            double fPhi_prime_Method = UsefulMathMethods.ASinH(Math.Tan(dLambdaPrime));
            double fPhi = fPhi_prime_Method + ellipsoidParameters.e * UsefulMathMethods.AtanH(ellipsoidParameters.e * UsefulMathMethods.Tanh(fPhi_prime_Method));
            double fTempLatitudeDetermination = double.MaxValue;
            while (Math.Abs(fPhi - fTempLatitudeDetermination) > .000001)
            {
                fTempLatitudeDetermination = fPhi;
                fPhi = fPhi_prime_Method + ellipsoidParameters.e * UsefulMathMethods.AtanH(ellipsoidParameters.e * UsefulMathMethods.Tanh(fPhi));
            }

            // The inverse offset is added to the central meridian, and the latitude follows from q
            // as atan(sinh q).
            dLongitudeIncoming = dStartLongitude + Math.Asin(UsefulMathMethods.Tanh(dEpsilonPrime) / Math.Cos(dLambdaPrime));
            dLatitudeIncoming = Math.Atan(UsefulMathMethods.SinH(fPhi));
        }
    }
}
