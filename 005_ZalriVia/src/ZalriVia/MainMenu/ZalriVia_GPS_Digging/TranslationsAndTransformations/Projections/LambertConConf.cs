using System;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    class LambertConConf : ProjectionInterface
    {
        // parameters to hold projection parameters for Lambert

        private EllipsoidParameters ellipsoidParameters; // declare object used
        /// <summary>
        /// These defaults are never used by the named setups, because every branch overwrites them.
        /// When sProjection matches neither case, these four latitudes and longitudes stay, but m1,
        /// t1, n, F and the false origin are all still zero. GetXY then returns only the
        /// unit-converted false offsets plus NaN or 0 terms.
        /// </summary>
        private double dLongitudeAtFalseOrigin = (0.076042940); // default value for Sweref99 grid
        private double dLatFalseOrigin = (1.57079633); // default value for Sweref99 grid
        private double dLat_FirstStandardParallell = (0.86975574); // default value for Sweref99 grid
        private double dLat_SecondStandardParallell = (0.8930268); // default value for Sweref99 grid

        private double m1;
        private double t1;

        private double m2;
        private double t2;

        private double tf;

        private double n;
        private double F;

        private double dFalseEastingAtOrigin;
        private double dFalseNorthingAtOrigin;


        /// <summary>
        /// t, r and theta are instance fields holding per-call scratch values. Two threads sharing
        /// one instance would overwrite each other's values.
        /// </summary>
        private double t;
        private double r; // distançe from ellipsoid

        private double rF; // distance from preocjet origin center of ellipsoid

        private double theta;

        private MainMenuForm mainMenuForm; // main menu class

        // Description
        // The purpose of the constructor is to initiate default values related to
        // different projections.
        // Input Parameter
        // sprojection = according to description
        // mainMenuForm = used for decimals
        // Return Parameters
        // none. writes to local variables
        internal LambertConConf(string sProjection, MainMenuForm mainMenuForm)
        {
            // mainMenuForm must be non-null with a non-null ex. Only GetXY and GetLatLong
            // dereference it, so a null is not detected here but fails later.
            this.mainMenuForm = mainMenuForm;

            // Any unknown string falls through with no error and leaves ellipsoidParameters null.
            // A later call to GetXY_CoordinatesFromLongLat then throws.
            switch (sProjection)
            {
                case "Lambert2008": // add here for all projection translation projects
                    {
                        // initate correct ellispoid.
                        ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(Ellipsoid.GRS1980);

                        // initiate properties for lambert. We use this because Lambert has more than two arguments
                        // determening the result

                        dLat_FirstStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 50, 00);
                        dLat_SecondStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(51, 10, 00);
                        dLatFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(50, 47, 52.134);
                        dLongitudeAtFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(4, 21, 33.177);

                        m1 = Calculate_M(dLat_FirstStandardParallell);
                        t1 = Calculate_T(dLat_FirstStandardParallell);

                        m2 = Calculate_M(dLat_SecondStandardParallell);
                        t2 = Calculate_T(dLat_SecondStandardParallell);

                        tf = Calculate_T(dLatFalseOrigin);

                        // n is the cone constant. It comes from the two standard parallels, so
                        // equal parallels give 0/0 and n becomes NaN. Every later result is then
                        // NaN as well, except rF, which is forced to 0.
                        n = (System.Math.Log(m1) - System.Math.Log(m2)) / (System.Math.Log(t1) - System.Math.Log(t2));
                        // F scales the cone so that the scale factor is exactly 1 on the first
                        // standard parallel. F depends on n, so this line must come after n is
                        // computed.
                        F = m1 / (n * System.Math.Pow(t1, n));

                        // rF is the radius of the parallel through the false origin; it is
                        // subtracted in the northing so that the false origin lands exactly on the
                        // false northing.
                        rF = (ellipsoidParameters.a) * System.Math.Pow(tf, n) * F;
                        // When tf is zero and n is negative, Pow gives infinity rather than NaN,
                        // so this guard does not catch every degenerate false origin.
                        if  (Double.IsNaN(rF))
                        {
                            rF = 0;
                        }
                        dFalseEastingAtOrigin = 649328;
                        dFalseNorthingAtOrigin = 665262;
                        break;
                    }
                case "Lambert72": // add here for all projection translation projects
                    {
                        ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(Ellipsoid.International_1924);
                        // initate correct ellispoid.

                        // initiate properties for lambert. We use this because Lambert has more than two arguments
                        // determening the result

                        dLat_FirstStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(49, 50, 0.00204);
                        dLat_SecondStandardParallell = ConvertDeegres_Minutstec.rad_deg_min_sec(51, 10, 00.00204);
                        // A false origin latitude of 90 degrees makes tf equal to zero, so rF is
                        // a^0 * 0^n * F, which is 0 for positive n. The whole northing offset is
                        // then carried by dFalseNorthingAtOrigin.
                        dLatFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(90, 0, 0.0);
                        dLongitudeAtFalseOrigin = ConvertDeegres_Minutstec.rad_deg_min_sec(4, 22, 2.952);


                        m1 = Calculate_M(dLat_FirstStandardParallell);
                        t1 = Calculate_T(dLat_FirstStandardParallell);

                        m2 = Calculate_M(dLat_SecondStandardParallell);
                        t2 = Calculate_T(dLat_SecondStandardParallell);

                        tf = Calculate_T(dLatFalseOrigin);

                        n = (System.Math.Log(m1) - System.Math.Log(m2)) / (System.Math.Log(t1) - System.Math.Log(t2));
                        F = m1 / (n * System.Math.Pow(t1, n));

                        rF = (ellipsoidParameters.a) * System.Math.Pow(tf, n) * F;
                        if (Double.IsNaN(rF))
                        {
                            rF = 0;
                        }
                        // These false offsets are in meters. Conversion to the user's unit happens
                        // only at output time in GetXY_CoordinatesFromLongLat.
                        dFalseEastingAtOrigin = 150000.013;
                        dFalseNorthingAtOrigin = 5400088.438;
                        break;
                    }

            }// end switch
        }


        // Description
        // Constructor added to be able to apply Lambert projection from other sources.
        // I.e not just ZalriVias internal. We need to send lambert data for all arguments.
        // ALL ARGUMENTS NEEDS TO BE IN RADIANS EXCEPT EASTING AND NORTHING WHICH ARE IN METERS

        // Input Parameter
        // ellipIncoming = which ellipsoid
        //  etc
        // mainMenuForm = translations
        // Return Parameters
        // none. writes to local variables
        internal LambertConConf(Ellipsoid ellipIncoming,
            double dLatFirstStandardInc, double dLatSecIncoming, double dLatFalseOriginInc, double dLongFalseOriginInc,
            double dFalseNorthingInc, double dFalseEastingInc, MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;

            // initate correct ellispoid.
            ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);

            // initiate properties for lambert. We use this because Lambert has more than two arguments
            // determening the result

            dLat_FirstStandardParallell = dLatFirstStandardInc;
            dLat_SecondStandardParallell = dLatSecIncoming;
            dLatFalseOrigin = dLatFalseOriginInc;
            dLongitudeAtFalseOrigin = dLongFalseOriginInc;

            m1 = Calculate_M(dLat_FirstStandardParallell);
            t1 = Calculate_T(dLat_FirstStandardParallell);

            m2 = Calculate_M(dLat_SecondStandardParallell);
            t2 = Calculate_T(dLat_SecondStandardParallell);

            tf = Calculate_T(dLatFalseOrigin);

            // Same derivation as in the string constructor. Keep the order m/t, then n, then F,
            // then rF, because each step feeds the next.
            n = (System.Math.Log(m1) - System.Math.Log(m2)) / (System.Math.Log(t1) - System.Math.Log(t2));
            F = m1 / (n * System.Math.Pow(t1, n));

            rF = (ellipsoidParameters.a) * System.Math.Pow(tf, n) * F;
            if (Double.IsNaN(rF))
            {
                rF = 0;
            }
            // Note that the parameter order is northing before easting, but the assignments here
            // are swapped to match the field names.
            dFalseEastingAtOrigin = dFalseEastingInc;
            dFalseNorthingAtOrigin = dFalseNorthingInc;
          
        }

        // Description
        // Transform longitude and latitude to northing and easting
        // dLongitude_Incoming_USEONLYONCE must be inradians at incoming!

        // Input Parameter
        // dLongitude_Incoming_USEONLYONCE= incoming longitude in rad
        // dLatitude=incoming latitude in rad
        // north_coordinate=transformed northing
        // eastcoordinate=transformed easting
        // Return Parameters
        // north_coordinate and east_coordinate

        internal override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude,
            ref double north_coordinate, ref double eastcoordinate)
        {
        
            // calculate first the T
            t = Calculate_T(dLatitude);

            // calc distance r
            r = (ellipsoidParameters.a) * F * System.Math.Pow(t, n);

            // calculate the theta for the angle in the middle longitude
            theta = n * (dLongitude_Incoming_USEONLYONCE - dLongitudeAtFalseOrigin);

            // calculate easting
            eastcoordinate = dFalseEastingAtOrigin + r * System.Math.Sin(theta);

            // calculate northing
            north_coordinate = dFalseNorthingAtOrigin + rF - r * System.Math.Cos(theta);

            // process decimals with help of Mainmenuform
            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            // The measurement unit is applied after the projection is done, so r, rF and the false
            // offsets must all stay in meters. Changing the order would mix units.
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
        }

        // Description
        // Private function calculates the m fact
        // Input Parameter
        // double  latitudeIncoming=latitude

        // Return Parameters
        // m value
        private double Calculate_M(double dLatitudeIncoming)
        {
            // m = cos(lat) / sqrt(1 - e^2 sin^2 lat). For e = 0 this reduces to cos(lat). At the
            // equator it is exactly 1.
            return (System.Math.Cos(dLatitudeIncoming) / (System.Math.Pow((1 - (ellipsoidParameters.e_squared) * System.Math.Pow(System.Math.Sin(dLatitudeIncoming), 2)), 0.5)));
        }

        // Description
        // Private function calculates the t value
        // Input Parameter
        // double  latitudeIncoming=latitude

        // Return Parameters
        // t value
        private double Calculate_T(double dLatitideIncoming)
        {
            // 0.7853981633974483 is pi/4, so the tangent term is tan(pi/4 - lat/2). At lat = pi/2
            // that term is 0, so t is 0. Latitudes must be in radians.
            return (System.Math.Tan(0.7853981633974483 - (dLatitideIncoming / 2)) / (System.Math.Pow((1 - ellipsoidParameters.e * System.Math.Sin(dLatitideIncoming)) /
                (1 + ellipsoidParameters.e * System.Math.Sin(dLatitideIncoming)), (ellipsoidParameters.e / 2))));
        }

        /// <summary>
        /// Inputs are first converted from the user's unit to meters, but the results are not used.
        /// Both outputs are always 0, whatever the input.
        /// </summary>
        internal override void GetLatLongFromXY(double dNorthing, double dEasting,
           out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            // calculate correct magnitude in meters in case of dots, mils and yard
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            // note when calculating back assume values in m instead of user preference as for transformation from meter to users
            // preference

            // Lambert is a can't go both ways functions
            dLongitudeIncoming = 0;
            dLatitudeIncoming = 0;

        }

        
    }

}
