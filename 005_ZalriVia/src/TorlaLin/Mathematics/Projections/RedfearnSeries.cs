/*
 * Converts geographic coordinates in radians to grid easting and northing and back, using
 * Redfearn's transverse Mercator series on a given ellipsoid. The constructor stores the scale
 * factor, false origin, central meridian and origin latitude. It also precomputes, from the
 * ellipsoid's b and n, the factorials, the meridian-distance coefficients beta0 to beta6 and the
 * footpoint coefficients D2 to D8. Both conversion methods then share per-point fields: trig
 * values, v, p, their ratio, and the W, U and V terms. Each call overwrites these fields, so calls
 * on one instance must not overlap. Grid values go through the main menu form's unit conversion on
 * the way out, and back to meters on the way in.
 */
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics.Projections
{
    /// <summary>
    /// Overrides the two conversion methods of ProjectionInterface. Each instance is fixed to the
    /// projection parameters given to its constructor.
    /// </summary>
    public class RedfearnSeries : ProjectionInterface
    {
        /// <summary>
        /// Central meridian in radians. It is subtracted from the input longitude before the
        /// forward series and added back after the inverse one.
        /// </summary>
        double dStartLongitude;
        /// <summary>
        /// Longitude difference from the central meridian for the current forward call, overwritten
        /// on each call.
        /// </summary>
        double dLongitude;
        /// <summary>
        /// With k0 = 0.9996, a point on the central meridian whose arc from the origin latitude is
        /// 1,000,000 m gets a northing of 999,600 m before the false northing.
        /// </summary>
        double k0;                                              //Scaling factor.
        double dFalseEasting;
        double dFalseNorthing;
        /// <summary>
        /// Its meridian distance is subtracted in the forward northing and added back in the
        /// inverse, so northings count from this latitude, not from the equator.
        /// </summary>
        double dOriginNorth;       //Latitude of origin.
        double W3;                                              //Series terms used for the forward conversion
        double W4;
        double W5;
        double W6;
        double W7;
        double W8;
        double beta0;                                           //Meridian distance coefficients.
        double beta2;
        double beta4;
        double beta6;
        /// <summary>
        /// Factorials 3! to 8!, used as series denominators and set once by Setfakultets.
        /// </summary>
        double Fakultet3;
        double Fakultet4;
        double Fakultet5;
        double Fakultet6;
        double Fakultet7;
        double Fakultet8;
        double V3;                                              //Series terms used for the inverse conversion
        double V5;
        double V7;
        double U4;
        double U6;
        double U8;
        /// <summary>
        /// Footpoint-latitude coefficients in powers of n, set once by SetD and used only by the
        /// inverse.
        /// </summary>
        double D2;
        double D4;
        double D6;
        double D8;
        double tan_long;                                        //Trigonometric values
        double cos_long;
        double sin_long;
        /// <summary>
        /// v is the prime-vertical radius of curvature and p is the meridian radius. beta_from_lat
        /// is v/p. All three are recomputed for each point.
        /// </summary>
        double v_from_Lat;
        double p_from_Lat;
        double beta_from_lat;
        /// <summary>
        /// Supplies a, b, n and e_squared. The derived coefficients are computed once, in the
        /// constructor, from its values at that time.
        /// </summary>
        EllipsoidParameters ellipsoidParameters;
        /// <summary>
        /// Used only through its ex member, which converts the grid values out of meters after the
        /// forward series and into meters before the inverse one.
        /// </summary>
        MainMenuForm mainMenuForm;

        public RedfearnSeries(
            double k0_Incoming                              , 
            EllipsoidParameters ellipsoidParametersIncoming , 
            double dStartLongInRad                          , 
            double dFalseEastingIncoming                    , 
            double dFalseNorthingIncmoming                  ,
            double dOriginNorthIncoming                     , 
            double dOriginLongitudeIncoming                 ,
            MainMenuForm mainMenuForm
            )
        {
            this.mainMenuForm = mainMenuForm;
            this.k0           = k0_Incoming                 ;
            ellipsoidParameters        = ellipsoidParametersIncoming ;
            this.dStartLongitude       = dStartLongInRad             ;
            this.dFalseEasting         = dFalseEastingIncoming       ;
            this.dFalseNorthing        = dFalseNorthingIncmoming     ;
            this.dOriginNorth    = dOriginNorthIncoming        ;
            // Must come after the field assignments, because SetD and SetBetas read
            // ellipsoidParameters.
            InitializeParams();    
        }

        private void InitializeParams()
        {
            /*
             * This method initializes the Redfearn Series parameters. 
             */
            Setfakultets()      ;
            // SetBetas and SetD depend only on the ellipsoid, not on each other or on the
            // factorials, so their order here does not matter.
            SetBetas()          ;
            SetD();
        }

        /// <summary>
        /// These are series in n that turn the rectifying latitude back into the footpoint
        /// latitude. For n = 0, a sphere, all four are zero and the footpoint equals M.
        /// </summary>
        private void SetD()
        {
            D2 =3*ellipsoidParameters.n/2-27*Math.Pow(ellipsoidParameters.n, 3)/32             ;
            D4 =21*Math.Pow(ellipsoidParameters.n, 2)/16-55*Math.Pow(ellipsoidParameters.n, 4)/32   ;
            D6 =151*Math.Pow(ellipsoidParameters.n, 3)/96                                        ;
            D8 =1097*Math.Pow(ellipsoidParameters.n,4)/512                                        ;
        }

        private void SetBetas()
        {
            // The arc length to latitude phi is beta0·phi + beta2·sin 2phi + beta4·sin 4phi +
            // beta6·sin 6phi. For n = 0, beta0 = b and the rest are zero, so the arc is b times
            // the latitude.
            beta0= ellipsoidParameters.b*( 1 + ellipsoidParameters.n + 5*Math.Pow(ellipsoidParameters.n, 2)/4 + 5*Math.Pow(ellipsoidParameters.n, 3)/4);
            beta2= -ellipsoidParameters.b*( 3*ellipsoidParameters.n/2 + 3*Math.Pow(ellipsoidParameters.n, 2)/2 + 21*Math.Pow(ellipsoidParameters.n, 3)/16);
            beta4= ellipsoidParameters.b*(15*Math.Pow(ellipsoidParameters.n, 2)/16 + 15*Math.Pow(ellipsoidParameters.n, 3)/16);
            beta6= -ellipsoidParameters.b*(35*Math.Pow(ellipsoidParameters.n, 3)/48);
        }

        private void Setfakultets()
        {
            // Each factorial is built from the previous one: 6, 24, 120, 720, 5040 and 40320 for
            // 3! to 8!.
            Fakultet3    = 6;
            Fakultet4    = Fakultet3 * 4;
            Fakultet5    = Fakultet4 * 5;
            Fakultet6    = Fakultet5 * 6;
            Fakultet7    = Fakultet6 * 7;
            Fakultet8    = Fakultet7 * 8;
        }

        /// <summary>
        /// Takes longitude, then latitude, in radians. The incoming values of the ref parameters
        /// are ignored and overwritten.
        /// </summary>
        public override void GetXY_CoordinatesFromLongLat(
            double dLongitude_Incoming_USEONLYONCE,
            double dLatitude,
            ref double dEasting,
            ref double dNorthing)
        {
            // Every later term uses this difference. For example, 0.20 rad with a central meridian
            // of 0.15 rad gives 0.05 rad.
            dLongitude                          = dLongitude_Incoming_USEONLYONCE - dStartLongitude;
            // The meridian distance below is measured from the origin latitude; the trigonometric
            // terms use the true latitude.

            // cos_long, sin_long and tan_long hold values of this latitude, despite their
            // names. Set_V_P_Beta and Set_W read them, so this call must come first.
            SetCosSinTan(dLatitude);
            
            // Fills v, p and their ratio for this latitude. Set_W below needs beta_from_lat from
            // here.
            Set_V_P_Beta(dLatitude);
                                                        //Powers of beta, used to define W:
            double beta_from_lat_secondpower    = Math.Pow(beta_from_lat,2);
            double beta_from_lat_thirdpower     = beta_from_lat_secondpower * beta_from_lat;
            double beta_from_lat_fourthpower    = Math.Pow(beta_from_lat_secondpower,2);
                                                        //Tan variants
            double tan_long_secondpower = Math.Pow(tan_long, 2);
            // tan², tan⁴ and tan⁶ of the latitude feed the W polynomials.
            double tan_long_fourthpower = (Math.Pow(tan_long, 2)) * (Math.Pow(tan_long, 2));
            double tan_long_sixthpower  = (Math.Pow(tan_long, 2)) * (Math.Pow(tan_long, 2)) * (Math.Pow(tan_long, 2));
                                                        //Powers of the cosine:
            double cos_trigo_sec        = Math.Pow(cos_long, 2);
            // Powers 2 to 8 of cos(latitude) pair with the same powers of the longitude difference
            // in each series term.
            double cos_trigo_thi        = (cos_long) * cos_trigo_sec;
            double cos_trigo_fou        = cos_trigo_sec * cos_trigo_sec;
            double cos_trigo_fif        = cos_trigo_thi * cos_trigo_sec;
            double cos_trigo_six        = cos_trigo_fou * cos_trigo_sec;
            double cos_trigo_sev        = cos_trigo_thi * cos_trigo_fou;
            double cos_trigo_eig        = cos_trigo_fou * cos_trigo_fou;
                                                        //Powers of the longitude difference:
            double cos_trigo_nin        = Math.Pow(dLongitude, 2);
            // By power of the longitude difference: nin is ², ten is ³, ele is ⁴, twe is ⁵, thr is
            // ⁶, fou_e is ⁷ and fif_t is ⁸.
            double cos_trigo_ten        = (dLongitude) * cos_trigo_nin;
            double cos_trigo_ele        = cos_trigo_nin * cos_trigo_nin;
            double cos_trigo_twe        = cos_trigo_nin * cos_trigo_ten;
            double cos_trigo_thr        = cos_trigo_ele * cos_trigo_nin;
            double cos_trigo_fou_e      = cos_trigo_ten * cos_trigo_ele;
            double cos_trigo_fif_t      = cos_trigo_ele * cos_trigo_ele; 

            // Must follow Set_V_P_Beta, since W3 to W8 also read the field beta_from_lat directly.
            Set_W(beta_from_lat_secondpower,
                  beta_from_lat_thirdpower ,
                  beta_from_lat_fourthpower,
                  tan_long_secondpower     ,  
                  tan_long_fourthpower     ,
                  tan_long_sixthpower       );

                    
            // Uses only odd powers of the longitude difference, all times k0·v. On the central
            // meridian (dLongitude = 0) this is 0, so the easting is just the false easting.
            dEasting                            = k0 * v_from_Lat * (dLongitude * cos_long + cos_trigo_ten * cos_trigo_thi * W3 / Fakultet3 + cos_trigo_twe * cos_trigo_fif * W5 / Fakultet5 + cos_trigo_fou_e * cos_trigo_sev * W7 / Fakultet7);
            // Adds even powers of the longitude difference to the meridian distance from the
            // origin latitude. With dLongitude = 0 it reduces to k0 times the arc from
            // dOriginNorth to the latitude.
            dNorthing                           = k0 * (dMeridianDistance(dLatitude) - dMeridianDistance(dOriginNorth) + cos_trigo_nin * v_from_Lat * cos_trigo_sec * tan_long / 2 + cos_trigo_ele * v_from_Lat * cos_trigo_fou * tan_long * W4 / Fakultet4 + cos_trigo_thr * v_from_Lat * cos_trigo_six * tan_long * W6 / Fakultet6 + cos_trigo_fif_t * v_from_Lat * cos_trigo_eig * tan_long * W8 / Fakultet8);
            // The false origins are added in meters, before the unit conversion.
            dEasting                            = dFalseEasting + dEasting;
            dNorthing                           = dFalseNorthing + dNorthing;

            // Runs last, so the caller receives values in the unit Return_Right_MeasUnit gives,
            // not in meters.
            dEasting                            = mainMenuForm.ex.Return_Right_MeasUnit(dEasting);
            dNorthing                           = mainMenuForm.ex.Return_Right_MeasUnit(dNorthing);
        }

        /*
         * How to use the below method (Set_W):
         * Pass the powers of beta_from_lat (2, 3 and 4) and of tan_long (2, 4 and 6) in that order.
         */
        private void Set_W(double beta_from_lat_secondpower, double beta_from_lat_thirdpower, double beta_from_lat_fourthpower, double tan_long_secondpower, double tan_long_fourthpower, double tan_long_sixthpower)
        {
            
            // On a sphere beta_from_lat is 1, so W3 = 1 − tan² and W4 = 5 − tan².
            W3   =   beta_from_lat - tan_long_secondpower;
            W4   =   4 * beta_from_lat_secondpower + beta_from_lat - tan_long_secondpower;
            W5   =   4 * beta_from_lat_thirdpower * (1 - 6 * tan_long_secondpower) + beta_from_lat_secondpower * (1 + 8 * tan_long_secondpower) - 2 * beta_from_lat * tan_long_secondpower + tan_long_fourthpower;
            W6   =   8  * beta_from_lat_fourthpower * (11 - 24 * tan_long_secondpower) - 28 * beta_from_lat_thirdpower * (1 - 6 * tan_long_secondpower) + beta_from_lat_secondpower * (1 - 32 * tan_long_secondpower) - 2 * beta_from_lat_secondpower + tan_long_fourthpower;
            // W7 and W8 depend only on the tangent powers, not on beta_from_lat.
            W7   =   61 - 479 * tan_long_secondpower + 179 * tan_long_fourthpower - tan_long_sixthpower;
            W8   =   1385 - 3111 * tan_long_secondpower + 543 * tan_long_fourthpower - tan_long_sixthpower;
        }

        private void Set_V_P_Beta(double dLatitudeIncoming)
        {
            // Order matters: p is derived from v, and the ratio is read from both fields.
            v_from_Lat         = CalculateV(dLatitudeIncoming);
            p_from_Lat         = CalculateP(v_from_Lat);
            beta_from_lat      = Calculate_betafromlat();
        }

        private double Calculate_betafromlat()
        {
            return v_from_Lat / p_from_Lat;
        }

        private double CalculateP(double v_from_latIncoming)
        {
            // Equals a(1−e²)/(1−e²sin²)^1.5, rewritten through v, so v must be computed first.
            return Math.Pow(v_from_latIncoming, 3) * (1 - ellipsoidParameters.e_squared) / Math.Pow(ellipsoidParameters.a, 2);
        }

        private double CalculateV(double dLongitudeIncoming)
        {
            // The argument is a latitude. At the equator the result is a, and it grows toward the
            // poles.
            return ellipsoidParameters.a / Math.Sqrt(1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dLongitudeIncoming), 2));
        }

        private void SetCosSinTan(double dLongitudeIncoming)
        {
            // Receives the latitude in the forward path and the footpoint latitude psi in the
            // inverse path.
            cos_long = Math.Cos(dLongitudeIncoming);
            sin_long = Math.Sin(dLongitudeIncoming);
            tan_long = Math.Tan(dLongitudeIncoming);
        }

        /// <summary>
        /// Takes northing first, then easting, in the caller's unit. Returns longitude and latitude
        /// in radians.
        /// </summary>
        public override void GetLatLongFromXY(
           double   dNorthing,
           double   dEasting,
           out double dLongitudeIncoming,
           out double dLatitudeIncoming)
        {
            //Be sure to convert to meters first:
            dNorthing                               = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            // The false origins are in meters, so this conversion must come before they are
            // subtracted.
            dEasting                                = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dNorthing                               -= dFalseNorthing;
            dEasting                                -= dFalseEasting;

            // A is beta0 times pi/2, so M = (dNorthing / k0 + M0) / beta0, where M0 is the meridian
            // distance of the origin latitude.
            double A = Math.PI * beta0 / 2;
            // With dNorthing = 0 after removing the false northing, M equals the rectifying
            // latitude of dOriginNorth.
            double M = Math.PI * (dNorthing + k0 * dMeridianDistance(dOriginNorth)) / (2 * A * k0);


            // Footpoint latitude: the D terms correct the rectifying latitude M, and for n = 0 psi
            // equals M.
            double psi = M + D2 * Math.Sin(2 * M) + D4 * Math.Sin(4 * M) + D6 * Math.Sin(6 * M) + D8 * Math.Sin(8 * M);

            // From here on cos_long and tan_long describe psi, so the U and V terms are evaluated
            // at psi.
            SetCosSinTan(psi);

            // Same steps as Set_V_P_Beta, repeated inline for psi.
            v_from_Lat = CalculateV(psi);
            p_from_Lat = CalculateP(v_from_Lat);
            beta_from_lat = Calculate_betafromlat();

            // Both read tan_long and beta_from_lat, so they must follow the lines above.
            SetV();
            SetU();


            double north_secondPower = Math.Pow(dEasting, 2);
            // These hold powers of the easting offset, not the northing, despite their names.
            double north_thirdPower = dEasting * north_secondPower;
            double north_fourthPower = north_secondPower * north_secondPower;
            double north_fifthPower = north_thirdPower * north_secondPower;
            double north_sixthPower = north_fourthPower * north_secondPower;
            double north_sevenPower = north_thirdPower * north_fourthPower;
            double north_eightPower = north_fourthPower * north_fourthPower;

            // Powers of k0*v divide the matching powers of dEasting. For example, the cubic term
            // is dEasting^3 * V3 / (6 * (k0*v)^3).
            double k0_vlat = k0 * v_from_Lat;
            double k0_vlat_secondpower = Math.Pow(k0_vlat, 2);
            double k0_vlat_thirdpower = k0_vlat * k0_vlat_secondpower;
            double k0_vlat_fourthpower = k0_vlat_secondpower * k0_vlat_secondpower;
            double k0_vlat_fifthpower = k0_vlat_secondpower * k0_vlat_thirdpower;
            double k0_vlat_sixthpower = k0_vlat_fourthpower * k0_vlat_secondpower;
            double k0_vlat_sevenpower = k0_vlat_thirdpower * k0_vlat_fourthpower;
            double k0_vlat_eightpower = k0_vlat_fourthpower * k0_vlat_fourthpower;

            // The longitude series uses odd powers of dEasting and the latitude series uses even
            // powers. Both results are in radians; the longitude is relative to the central meridian.
            dLongitudeIncoming = dEasting / (cos_long * k0_vlat) - north_thirdPower * V3 / (Fakultet3 * cos_long * k0_vlat_thirdpower) - north_fifthPower * V5 / (Fakultet5 * cos_long * k0_vlat_fifthpower) - north_sevenPower * V7 / (Fakultet7 * cos_long * k0_vlat_sevenpower);
            // Even-power corrections, each scaled by beta_from_lat·tan(psi), are subtracted from
            // psi. At the false easting (dEasting = 0) the latitude equals psi.
            dLatitudeIncoming = psi - north_secondPower * beta_from_lat * tan_long / (2 * k0_vlat_secondpower) - north_fourthPower * beta_from_lat * tan_long * U4 / (Fakultet4 * k0_vlat_fourthpower) - north_sixthPower * beta_from_lat * tan_long * U6 / (Fakultet6 * k0_vlat_sixthpower) - north_eightPower * beta_from_lat * tan_long * U8 / (Fakultet8 * k0_vlat_eightpower);

            //Set origin of the matematics back to where it was:
            dLongitudeIncoming = dLongitudeIncoming + dStartLongitude;
        }

        /// <summary>
        /// U4 to U8 are evaluated at psi and used only in the latitude series.
        /// </summary>
        private void SetU()
        {
            double   tanl_squared  = Math.Pow(tan_long, 2);
            double   tanl_fourth   = tanl_squared * tanl_squared;
            double   tanl_sixth    = tanl_fourth * tanl_squared;
            double   blat_squared  = Math.Pow(beta_from_lat, 2);
            double   blat_third    = beta_from_lat * blat_squared;
            double   blat_fourth   = blat_squared * blat_squared;

            U4 = 4 * blat_squared - 9 * beta_from_lat * (1 - tanl_squared) - 12 * tanl_squared;
            U6 = 8 * blat_fourth * (11 - 24 * tanl_squared) - 12 * blat_third * (21 - 71 * tanl_squared) + 15 * blat_squared * (15 - 98 * tanl_squared + 15 * tanl_fourth) + 180 * beta_from_lat * (5 * tanl_squared - 3 * tanl_fourth) + 360 * tanl_fourth;
            U8 = -1385 - 3633 * tanl_squared - 4095 * tanl_fourth - 1575 * tanl_sixth;
        }

        private void SetV()
        {
            double tanl_squared = Math.Pow(tan_long, 2);
            double tanl_fourth = tanl_squared * tanl_squared;
            double tanl_sixth = tanl_fourth * tanl_squared;
            double blat_squared = Math.Pow(beta_from_lat, 2);
            double blat_third = beta_from_lat * blat_squared;

            // On a sphere at psi = 0, tan is 0 and beta_from_lat is 1, which gives V3 = 1, V5 = −5
            // and V7 = 61.
            V3 = beta_from_lat + 2 * tanl_squared;
            V5 = 4 * blat_third * (1 - 6 * tanl_squared) - blat_squared * (9 - 68 * tanl_squared) - 72 * blat_squared * tanl_squared - 24 * tanl_fourth;
            V7 = 61 + 662 * tanl_squared + 1320 * tanl_fourth + 720 * tanl_sixth;
        }


        /// <summary>
        /// The argument is a latitude in radians. The result is the meridian arc length in meters
        /// from the equator to that latitude.
        /// </summary>
        private double dMeridianDistance(double dLongitude)
        {
            // At latitude 0 every sine term is 0, so the result is 0. For n = 0 the result is b
            // times the latitude.
            double   dtemp              = beta0 * dLongitude + beta2 * Math.Sin(2 * dLongitude) + beta4 * Math.Sin(4 * dLongitude) + beta6 * Math.Sin(6 * dLongitude);
            return   dtemp;
        }
    }
}
