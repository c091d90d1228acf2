/*
 * Converts between geodetic latitude and longitude in radians and transverse Mercator northing and
 * easting, using series in the ellipsoid's n up to the fourth power. SetParams, called once from
 * the constructor, computes the radius factor B, the forward coefficients h1–h4, the inverse
 * coefficients psi1–psi4 and the origin offset S0. The forward method goes through the conformal
 * latitude into the series and subtracts S0. The inverse method reverses the series and recovers
 * the latitude by fixed-point iteration. Both methods pass coordinates through the main menu
 * form's unit conversion: the forward method after the calculation, the inverse method before it.
 */
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
    /// <summary>
    /// Transverse Mercator projection.
    /// </summary>
    /// <remarks> 
    /// Related document:
    /// Norwegian mapping authority. Fakta n7/1984. page 57. 
    /// Title: Beregning av nord/ost-koordinater og lengdereduksjonsfaktor
    /// uttff diffferanseseriens ligninger - UTM - Universal Transverse Mercator.
    /// https://www.statkart.no/Documents/Fakta/Fakta_N7_12_k.pdf </remarks>
    public class Transverse_MercatorProjection : ProjectionInterface
    {
        double dStartLongitude;
        double k0;
        double dFalseEasting;
        double dFalseNorthing;
        double dOriginLatitude;
        EllipsoidParameters ellipsoidParameters;
        /// <summary>
        /// Set in SetParams and only read afterwards. B = a / (1 + n) · (1 + n²/4 + n⁴/64) scales
        /// series values to length before k0 is applied.
        /// </summary>
        double h1, h2, h3, h4, B;
        double psi1, psi2, psi3, psi4;
        double Amarked, Bmarked, Cmarked, Dmarked;



        /// <summary>
        /// Reference to the MainMenuForm object.
        /// </summary>
        private TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;

        public Transverse_MercatorProjection( double k0_Incoming, EllipsoidParameters ellipsoidParametersIncoming, double dStartLongInRad
            , double dFalseEastingIncoming, double dFalseNorthingIncmoming, 
            double dOriginNorthIncoming, double dOriginLongitudeIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;
            k0 = k0_Incoming;
            ellipsoidParameters = ellipsoidParametersIncoming;
            dStartLongitude = dStartLongInRad;


            dFalseEasting = dFalseEastingIncoming;
            dFalseNorthing = dFalseNorthingIncmoming;


            dOriginLatitude = dOriginNorthIncoming;
            SetParams();
        }
        
        /// <summary>
        /// B times the northing series at the origin latitude on the central meridian; the forward
        /// method subtracts it before scaling by k0, and the inverse method adds back k0·S0.
        /// </summary>
        double S0;

        private void SetParams()
        {
            B = ellipsoidParameters.a / (1 + ellipsoidParameters.n) * (1 + ellipsoidParameters.n * ellipsoidParameters.n / 4 + Math.Pow(ellipsoidParameters.n,4)/64);
            h1 = ellipsoidParameters.n / 2 - 2 * (ellipsoidParameters.n * ellipsoidParameters.n / 3) + 5 * (Math.Pow(ellipsoidParameters.n,3)/16)+41*(Math.Pow(ellipsoidParameters.n,4)/180);
            h2 = 13 * ellipsoidParameters.n * ellipsoidParameters.n / 48 - 3 * Math.Pow(ellipsoidParameters.n,3)/5 + 557*(Math.Pow(ellipsoidParameters.n,4)/1440);
            h3 = 61* Math.Pow(ellipsoidParameters.n,3)/240-103* Math.Pow(ellipsoidParameters.n, 4) / 140;
            h4 = 49561* Math.Pow(ellipsoidParameters.n, 4) / 161280;

            // On the equator b1 is 0 and every sine term vanishes, so the series value is exactly
            // zero and S0 is set directly.
            if (dOriginLatitude == 0)
            {
                S0 = 0;
            }
            else
            {

                // Conformal latitude atan(sinh(asinh(tan φ) − e·atanh(e·sin φ))), the same
                // expression the forward method starts from.
                double b1 = Math.Atan(MathLibrary.SinH(MathLibrary.ASinH(Math.Tan(dOriginLatitude)) -
                    ellipsoidParameters.e * MathLibrary.AtanH(ellipsoidParameters.e * Math.Sin(dOriginLatitude))));

                // With l1 = 0 the forward northing series reduces to these sine terms.
                double s01 = h1 * Math.Sin(2 * b1);
                double s02 = h2 * Math.Sin(4 * b1);
                double s03 = h3 * Math.Sin(6 * b1);
                double s04 = h4 * Math.Sin(8 * b1);
                double s0 = b1 + s01 + s02 + s03 + s04;


               
                S0 = B * s0;
            }


            psi1 = ellipsoidParameters.n / 2 - 2 * ellipsoidParameters.n * ellipsoidParameters.n / 3
                + 37 * Math.Pow(ellipsoidParameters.n, 3) / 96 - Math.Pow(ellipsoidParameters.n,4)/360;
            psi2 = Math.Pow(ellipsoidParameters.n, 2) / 48 + Math.Pow(ellipsoidParameters.n, 3) /15
                - 437*Math.Pow(ellipsoidParameters.n, 4) / 1440;
            psi3 = 17* Math.Pow(ellipsoidParameters.n, 3) / 480-37*Math.Pow(ellipsoidParameters.n,4)/840;
            psi4 = 4397* Math.Pow(ellipsoidParameters.n, 4) / 161280;

            Amarked = Math.Pow(ellipsoidParameters.e, 2) + Math.Pow(ellipsoidParameters.e, 4) + Math.Pow(ellipsoidParameters.e, 6) + Math.Pow(ellipsoidParameters.e, 8); 
            Bmarked = -((Math.Pow(ellipsoidParameters.e, 4) * 7/6) + Math.Pow(ellipsoidParameters.e, 6) * 17 / 6 + Math.Pow (ellipsoidParameters.e, 8) * 5);
            Cmarked = Math.Pow(ellipsoidParameters.e, 6) * 224 / 120 + Math.Pow(ellipsoidParameters.e, 8) * 889 / 120;
            Dmarked = -Math.Pow(ellipsoidParameters.e, 8) * 4279 / 1260;
        }




        


        public override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double eastcoordinate)
        {
            double b1 = Math.Atan(MathLibrary.SinH(MathLibrary.ASinH(Math.Tan(dLatitude)) -
                ellipsoidParameters.e * MathLibrary.AtanH(ellipsoidParameters.e * Math.Sin(dLatitude))));

            // l1 and b2 are measured from the central meridian dStartLongitude; on that meridian
            // l1 = 0 and b2 = b1.
            double l1 = MathLibrary.AtanH(Math.Cos(b1 ) * Math.Sin (dLongitude_Incoming_USEONLYONCE - dStartLongitude));

            double b2 = Math.Asin (Math.Sin(b1 ) * MathLibrary.CosH(l1));


            //n
            double n1 = h1 * Math.Sin(2*b2 ) * MathLibrary.CosH(2*l1);
            double n2 = h2 * Math.Sin(4*b2 ) * MathLibrary.CosH(4*l1);
            double n3 = h3 * Math.Sin(6 * b2) * MathLibrary.CosH(6 * l1);
            double n4 = h4 * Math.Sin(8 * b2) * MathLibrary.CosH(8 * l1);
            // The northing uses sin·cosh terms and the easting cos·sinh terms of the same even
            // multiples.
            double n = b2 + n1 + n2 + n3 + n4;


            //e
            double e1 = h1 * Math.Cos(2 * b2) * MathLibrary.SinH(2 * l1);
            double e2 = h2 * Math.Cos(4 * b2) * MathLibrary.SinH(4 * l1);
            double e3 = h3 * Math.Cos(6 * b2) * MathLibrary.SinH(6 * l1);
            double e4 = h4 * Math.Cos(8 * b2) * MathLibrary.SinH(8 * l1);
            double e = l1 + e1 + e2 + e3 + e4;


            // Example: a point at the origin latitude on the central meridian gives l1 = 0, a zero
            // easting series and n = s0. The result is then exactly the false easting, and
            // dFalseNorthing + k0·(B·s0 − S0) = dFalseNorthing.
            eastcoordinate = dFalseEasting + this.k0 * B * e;
            north_coordinate = dFalseNorthing + this.k0 * (B * n - S0);

            //set rigth in format of storage and const scaling factor!
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);

        }

        public override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            // scale incoming format - given in m, ft, sMt and metric
            // changes to choosen system
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);


            // Removes the false offsets, adds back k0·S0 and divides by k0·B, giving values in the
            // same units as n and e of the forward method.
            double x1 = ( dNorthing - dFalseNorthing + (this.k0 * S0)) / (this.k0 * B);
            double y1 =( dEasting - dFalseEasting ) / (this.k0 * B);


            double n1 = psi1 * Math.Sin(2* x1 ) * MathLibrary.CosH(2 * y1 );
            double n2 = psi2 * Math.Sin(4* x1 ) * MathLibrary.CosH(4 * y1);
            double n3 = psi3 * Math.Sin(6 * x1 ) * MathLibrary.CosH(6 * y1);
            double n4 = psi4 * Math.Sin(8 * x1 ) * MathLibrary.CosH(8 * y1);

            double n = x1 - n1 - n2 - n3 - n4;

            double e1 = psi1 * Math.Cos( 2* x1 ) * MathLibrary.SinH(2 * y1);
            double e2 = psi2 * Math.Cos(4* x1 ) * MathLibrary.SinH(4 * y1 );
            double e3 = psi3 * Math.Cos(6* x1) * MathLibrary.SinH(6 * y1);
            double e4 = psi4 * Math.Cos(8* x1 ) * MathLibrary.SinH(8 * y1);

            double e = y1 - e1 - e2 - e3 - e4;

            // d is the conformal latitude; b1 = asinh(tan d) is the fixed value used in every pass
            // of the iteration.
            double d = Math.Asin ( Math.Sin(n) / MathLibrary.CosH (e));

            //conformal latitude
            double b1 =  MathLibrary.ASinH ( Math.Tan (d )  );

            double oldLatitude = b1 + ellipsoidParameters.e * MathLibrary.AtanH(ellipsoidParameters.e * MathLibrary.Tanh(b1));
            // Starting from Double.MaxValue makes the loop run at least once.
            double iterationLatitude = Double.MaxValue;

            // Iterates q = b1 + e·atanh(e·tanh q) until two successive values differ by at most
            // 0.000001; atan(sinh(q)) then gives the latitude. With e = 0 the first value already
            // equals b1, and one pass ends the loop.
            while (Math.Abs(oldLatitude - iterationLatitude) > 0.000001)
            {
                iterationLatitude = oldLatitude;
                oldLatitude = b1 + ellipsoidParameters.e * MathLibrary.AtanH (ellipsoidParameters.e * MathLibrary.Tanh(oldLatitude) );
            }


            // output
            dLongitudeIncoming = dStartLongitude + Math.Asin (MathLibrary.Tanh( e) / Math.Cos(d) );
            // The longitude is offset from the central meridian dStartLongitude; both outputs are
            // in radians.
            dLatitudeIncoming = Math.Atan (MathLibrary.SinH( oldLatitude )  );

        }

        



    }
    
        
}
