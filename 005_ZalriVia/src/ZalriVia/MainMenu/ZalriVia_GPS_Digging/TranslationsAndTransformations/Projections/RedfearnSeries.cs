/*
 * Implements a transverse Mercator projection with series in both directions. The constructor
 * stores the zone constants and precomputes factorials, the meridian-arc coefficients beta0..beta6
 * and the footpoint coefficients D2..D8. The forward call turns longitude into an offset from the
 * central meridian, stores latitude trig values and curvature terms in fields, then sums odd
 * powers of the offset for easting and even powers for northing. The reverse call finds the
 * footpoint latitude from the northing, recomputes the same fields at it and subtracts series in
 * powers of the easting. Both directions share mutable fields, so one instance cannot serve two
 * calls at once.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Config.SettingsClasses;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    class RedfearnSeries : ProjectionInterface
    {
        /// <summary>
        /// The central meridian in radians, subtracted in the forward call and added back in the
        /// reverse one.
        /// </summary>
        double dStartLongitude;
        double dLongitude;
        double k0;

        double dFalseEasting;
        double dFalseNorthing;
        /// <summary>
        /// An angle, not a distance: it is passed to dMeridianDistance, and the resulting arc is
        /// subtracted so that northings start at that latitude.
        /// </summary>
        double dOriginNorth;

        /// <summary>
        /// The bracketed coefficients of the forward easting (odd) and northing (even) terms,
        /// rebuilt by Set_W for each point.
        /// </summary>
        double W3;
        double W4;
        double W5;
        double W6;
        double W7;
        double W8;

        /// <summary>
        /// Coefficients of the meridian arc series in dMeridianDistance, each scaled by
        /// ellipsoidParameters.b.
        /// </summary>
        double beta0;
        double beta2;
        double beta4;
        double beta6;

        /// <summary>
        /// These hold 3! to 8!: 6, 24, 120, 720, 5040 and 40320.
        /// </summary>
        double Fakultet3;
        double Fakultet4;
        double Fakultet5;
        double Fakultet6;
        double Fakultet7;
        double Fakultet8;

        /// <summary>
        /// V3..V7 and U4..U8 are the reverse-direction counterparts, filled by SetV and SetU from
        /// the footpoint latitude.
        /// </summary>
        double V3;
        double V5;
        double V7;

        double U4;
        double U6;
        double U8;

        /// <summary>
        /// These turn the rectifying latitude mu into the footpoint latitude in GetLatLongFromXY.
        /// </summary>
        double D2;
        double D4;
        double D6;
        double D8;

        /// <summary>
        /// Despite the _long suffix, these hold the cosine, sine and tangent of the latitude passed
        /// to SetCosSinTan.
        /// </summary>
        double tan_long;
        double cos_long;
        double sin_long;

        /// <summary>
        /// v_from_Lat is the prime-vertical radius, p_from_Lat the meridian radius and
        /// beta_from_lat their ratio, all at the latitude of the current call.
        /// </summary>
        double v_from_Lat;
        double p_from_Lat;
        double beta_from_lat;

        EllipsoidParameters ellipsoidParameters;

         MainMenuForm mainMenuForm;

        internal RedfearnSeries(double k0_Incoming, EllipsoidParameters ellipsoidParametersIncoming, double dStartLongInRad, double dFalseEastingIncoming,
            double dFalseNorthingIncmoming, double dOriginNorthIncoming, double dOriginLongitudeIncoming,MainMenuForm mainMenuForm) 
        {
            this.mainMenuForm = mainMenuForm;

            this.k0 = k0_Incoming;
            this.ellipsoidParameters = ellipsoidParametersIncoming;
            this.dStartLongitude = dStartLongInRad;
            this.dFalseEasting = dFalseEastingIncoming;
            this.dFalseNorthing = dFalseNorthingIncmoming;
            this.dOriginNorth = dOriginNorthIncoming;

            // This must run before any projection call, because both series divide by the
            // factorials and read the beta and D fields.
            InitializeParams();
        }

        void InitializeParams()
        {
            Setfakultets();
            SetBetas();
            SetD();
        }

        void SetD()
        {
            // Each D term is a short power series in n; with n = 0 all four vanish and the
            // footpoint latitude equals mu.
            D2 = 3.0 * ellipsoidParameters.n / 2.0 - 27.0 * Math.Pow(ellipsoidParameters.n, 3) / 32.0;
            D4 = 21.0 * Math.Pow(ellipsoidParameters.n, 2) / 16.0 - 55.0 * Math.Pow(ellipsoidParameters.n, 4) / 32.0;
            D6 = 151.0 * Math.Pow(ellipsoidParameters.n, 3) / 96.0;
            D8 = 1097.0 * Math.Pow(ellipsoidParameters.n, 4) / 512.0;
        }

        void SetBetas()
        {
            // With n = 0 only beta0 = b survives, so dMeridianDistance reduces to b times the
            // angle, the arc on a sphere of that radius.
            beta0 = ellipsoidParameters.b * (1.0 + ellipsoidParameters.n + 5.0 * Math.Pow(ellipsoidParameters.n, 2) / 4.0 + 5.0 * Math.Pow(ellipsoidParameters.n, 3) / 4.0);
            beta2 = -ellipsoidParameters.b * (3.0 * ellipsoidParameters.n / 2.0 + 3.0 * Math.Pow(ellipsoidParameters.n, 2) / 2.0 + 21.0 * Math.Pow(ellipsoidParameters.n, 3) / 16.0);
            beta4 = ellipsoidParameters.b * (15.0 * Math.Pow(ellipsoidParameters.n, 2) / 16.0 + 15.0 * Math.Pow(ellipsoidParameters.n, 3) / 16.0);
            beta6 = -ellipsoidParameters.b * (35.0 * Math.Pow(ellipsoidParameters.n, 3) / 48.0);
        }

        void Setfakultets()
        {
            // Each factorial is built from the previous one: 6·4 = 24, 24·5 = 120, up to 5040·8 =
            // 40320.
            Fakultet3 = 6;
            Fakultet4 = Fakultet3 * 4;
            Fakultet5 = Fakultet4 * 5;
            Fakultet6 = Fakultet5 * 6;
            Fakultet7 = Fakultet6 * 7;
            Fakultet8 = Fakultet7 * 8;
        }

        internal override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double dEasting, ref double dNorthing)
        {
            // The longitude becomes an offset from the central meridian before any series term is
            // evaluated. The field is overwritten on every call. The latitude stays the true one;
            // the northing is measured from the origin latitude below.
            dLongitude = dLongitude_Incoming_USEONLYONCE - dStartLongitude;

            // The order matters. SetCosSinTan and Set_V_P_Beta fill the fields that Set_W and both
            // series read, and the three calls all take the same latitude.
            SetCosSinTan(dLatitude);
            Set_V_P_Beta(dLatitude);

            // The powers are computed once and reused in Set_W and in both series.
            double beta_from_lat_secondpower = Math.Pow(beta_from_lat, 2);
            double beta_from_lat_thirdpower = beta_from_lat_secondpower * beta_from_lat;
            double beta_from_lat_fourthpower = Math.Pow(beta_from_lat_secondpower, 2);

            double tan_long_secondpower = Math.Pow(tan_long, 2);
            double tan_long_fourthpower = tan_long_secondpower * tan_long_secondpower;
            double tan_long_sixthpower = tan_long_fourthpower * tan_long_secondpower;

            double cos_long_secondpower = Math.Pow(cos_long, 2);
            double cos_long_thirdpower = cos_long * cos_long_secondpower;
            double cos_long_fourthpower = cos_long_secondpower * cos_long_secondpower;
            double cos_long_fifthpower = cos_long_thirdpower * cos_long_secondpower;
            double cos_long_sixthpower = cos_long_fourthpower * cos_long_secondpower;
            double cos_long_seventhpower = cos_long_thirdpower * cos_long_fourthpower;
            double cos_long_eighthpower = cos_long_fourthpower * cos_long_fourthpower;

            double dLongitude_secondpower = Math.Pow(dLongitude, 2);
            double dLongitude_thirdpower = dLongitude * dLongitude_secondpower;
            double dLongitude_fourthpower = dLongitude_secondpower * dLongitude_secondpower;
            double dLongitude_fifthpower = dLongitude_thirdpower * dLongitude_secondpower;
            double dLongitude_sixthpower = dLongitude_fourthpower * dLongitude_secondpower;
            double dLongitude_seventhpower = dLongitude_thirdpower * dLongitude_fourthpower;
            double dLongitude_eighthpower = dLongitude_fourthpower * dLongitude_fourthpower;

            // Set_W must run after Set_V_P_Beta, because W3..W8 read beta_from_lat both through
            // the powers above and directly from the field.
            Set_W(beta_from_lat_secondpower, beta_from_lat_thirdpower, beta_from_lat_fourthpower, tan_long_secondpower,
                tan_long_fourthpower, tan_long_sixthpower);

            // Partial Easting
            dEasting = k0 * v_from_Lat * (dLongitude * cos_long + dLongitude_thirdpower * cos_long_thirdpower * W3 / Fakultet3
                + dLongitude_fifthpower * cos_long_fifthpower * W5 / Fakultet5 + dLongitude_seventhpower * cos_long_seventhpower
                * W7 / Fakultet7);

            // Partial Northing 
            dNorthing = k0 * (dMeridianDistance(dLatitude) - dMeridianDistance(dOriginNorth)
                + dLongitude_secondpower * v_from_Lat * cos_long_secondpower * tan_long / 2.0 + dLongitude_fourthpower *
                v_from_Lat * cos_long_fourthpower * tan_long * W4 / Fakultet4 + dLongitude_sixthpower * v_from_Lat * cos_long_sixthpower
                * tan_long * W6 / Fakultet6 + dLongitude_eighthpower * v_from_Lat * cos_long_eighthpower * tan_long * W8 / Fakultet8);

            // False origins are added in metres, before the conversion to the display unit.
            dEasting = dFalseEasting + dEasting;
            dNorthing = dFalseNorthing + dNorthing;

            
            // Both results go through Return_Right_MeasUnit last; the third argument receives the
            // easting and the fourth the northing.
            dEasting = mainMenuForm.ex.Return_Right_MeasUnit(dEasting);
            dNorthing = mainMenuForm.ex.Return_Right_MeasUnit(dNorthing);
        }

        void Set_W(double beta_from_lat_secondpower,
            double beta_from_lat_thirdpower, double beta_from_lat_fourthpower, double tan_long_secondpower,
            double tan_long_fourthpower, double tan_long_sixthpower)
        {
            // At latitude 0 tan is 0, so W3 = beta_from_lat, W7 = 61 and W8 = 1385; the tan² terms
            // grow as latitude rises.
            W3 = (beta_from_lat - tan_long_secondpower);
            W4 = (4.0 * beta_from_lat_secondpower + beta_from_lat - tan_long_secondpower);
            W5 = (4.0 * beta_from_lat_thirdpower * (1.0 - 6.0 * tan_long_secondpower) + beta_from_lat_secondpower * (1.0 + 8.0 * tan_long_secondpower) - 2.0
                * beta_from_lat * tan_long_secondpower + tan_long_fourthpower);
            W6 = (8.0 * beta_from_lat_fourthpower * (11.0 - 24.0 * tan_long_secondpower) - 28.0 * beta_from_lat_thirdpower
                * (1.0 - 6.0 * tan_long_secondpower) + beta_from_lat_secondpower
                * (1.0 - 32.0 * tan_long_secondpower) - 2.0 * beta_from_lat_secondpower + tan_long_fourthpower);
            W7 = (61.0 - 479.0 * tan_long_secondpower + 179.0 * tan_long_fourthpower - tan_long_sixthpower);
            W8 = (1385.0 - 3111.0 * tan_long_secondpower + 543.0 * tan_long_fourthpower - tan_long_sixthpower);
        }

        void Set_V_P_Beta(double dLatitudeIncoming)
        {
            // The order is fixed, because P needs V and the ratio needs both. At latitude 0, V =
            // a, P = a(1 − e²) and beta_from_lat = 1/(1 − e²).
            v_from_Lat = CalculateV(dLatitudeIncoming);
            p_from_Lat = CalculateP(v_from_Lat);
            beta_from_lat = Calculate_betafromlat();
        }

        double Calculate_betafromlat()
        {
            return v_from_Lat / p_from_Lat;
        }

        double CalculateP(double v_from_latIncoming)
        {
            // The meridian radius a(1 − e²)/(1 − e²·sin²φ)^(3/2) equals V³(1 − e²)/a², so it is
            // derived from V here.
            return Math.Pow(v_from_latIncoming, 3) * (1.0 - ellipsoidParameters.e_squared) / Math.Pow(ellipsoidParameters.a, 2);
        }

        double CalculateV(double dLongitudeIncoming)
        {
            // Callers pass a latitude here despite the parameter name; the result is a at the
            // equator and grows towards the poles.
            return ellipsoidParameters.a / Math.Sqrt(1.0 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dLongitudeIncoming), 2));
        }

        void SetCosSinTan(double dLongitudeIncoming)
        {
            cos_long = Math.Cos(dLongitudeIncoming);
            sin_long = Math.Sin(dLongitudeIncoming);
            tan_long = Math.Tan(dLongitudeIncoming);
        }


        /// <summary>
        /// Input is in display units and is converted to metres first. Outputs are in radians, with
        /// the central meridian added back.
        /// </summary>
        internal override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dNorthing = dNorthing - dFalseNorthing;
            dEasting = dEasting - dFalseEasting;

            // z1 is the meridian arc from equator to pole, so mu simplifies to (northing +
            // k0·M(origin)) / (k0·beta0), the rectifying latitude of the footpoint.
            double z1 = System.Math.PI * beta0 / 2;
            double mu = System.Math.PI * (dNorthing + k0 * dMeridianDistance(dOriginNorth)) / (2f * z1 * k0);
            double dLatitudeInRad = mu + D2 * System.Math.Sin(2f * mu) + D4 * System.Math.Sin(4f * mu) + D6 * System.Math.Sin(6f * mu) + D8 *
                System.Math.Sin(8f * mu);

            // The footpoint latitude replaces the point latitude in every field the reverse series
            // read, so the trig values and radii must be set before SetV and SetU.
            SetCosSinTan(dLatitudeInRad);
            v_from_Lat = CalculateV(dLatitudeInRad);
            p_from_Lat = CalculateP(v_from_Lat);
            beta_from_lat = Calculate_betafromlat();
            SetV();
            SetU();

            // Despite the north_ names, these are powers of the easting offset; the odd ones feed
            // longitude and the even ones latitude.
            double north_power2 = System.Math.Pow(dEasting, 2);
            double north_power3 = dEasting * north_power2;
            double north_power4 = north_power2 * north_power2;
            double north_power5 = north_power2 * north_power3;
            double north_power6 = north_power4 * north_power2;
            double north_power7 = north_power3 * north_power4;
            double north_power8 = north_power4 * north_power4;

            // k0 times the prime-vertical radius; its powers divide the matching powers of
            // easting, so each term becomes an angle.
            double v_force1 = k0 * v_from_Lat;
            double v_force2 = System.Math.Pow(v_force1, 2);
            double v_force3 = v_force1 * v_force2;
            double v_force4 = v_force2 * v_force2;
            double v_force5 = v_force2 * v_force3;
            double v_force6 = v_force4 * v_force2;
            double v_force7 = v_force3 * v_force4;
            double v_force8 = v_force4 * v_force4;

            
            // The leading term, easting / (k0·V·cos φ), inverts the first forward easting term.
            dLongitudeIncoming = dEasting / (cos_long * v_force1) - north_power3 * V3 / (Fakultet3 * cos_long * v_force3)
                - north_power5 * V5 / (Fakultet5 * cos_long * v_force5) - north_power7 * V7 / (Fakultet7 * cos_long * v_force7);

            // At zero easting every correction vanishes and the footpoint latitude is returned
            // unchanged.
            dLatitudeIncoming = dLatitudeInRad - north_power2 * beta_from_lat * tan_long / (2.0 * v_force2)
                - north_power4 * beta_from_lat * tan_long * U4 / (Fakultet4 * v_force4) - north_power6 * beta_from_lat * tan_long * U6
                / (Fakultet6 * v_force6) - north_power8 * beta_from_lat * tan_long * U8 / (Fakultet8 * v_force8);

            // Adds back the central meridian removed in the forward direction, so the results are
            // absolute angles in radians.
            dLongitudeIncoming = dLongitudeIncoming + dStartLongitude;
        }

        void SetU()
        {
            double tan_long_secondpower = Math.Pow(tan_long, 2);
            double tan_long_fourthpower = tan_long_secondpower * tan_long_secondpower;
            double tan_long_sixthpower = tan_long_fourthpower * tan_long_secondpower;

            double beta_from_lat_secondpower = Math.Pow(beta_from_lat, 2);
            double beta_from_lat_thirdpower = beta_from_lat * beta_from_lat_secondpower;
            double beta_from_lat_fourthpower = beta_from_lat_secondpower * beta_from_lat_secondpower;

            U4 = 4 * beta_from_lat_secondpower - 9 * beta_from_lat * (1 - tan_long_secondpower) - 12 * tan_long_secondpower;
            U6 = 8 * beta_from_lat_fourthpower * (11 - 24 * tan_long_secondpower) - 12 * beta_from_lat_thirdpower * (21 -
                71 * tan_long_secondpower) + 15 * beta_from_lat_secondpower * (15 - 98 * tan_long_secondpower + 15 * tan_long_fourthpower)
                + 180 * beta_from_lat * (5 * tan_long_secondpower - 3 * tan_long_fourthpower) + 360 * tan_long_fourthpower;
            U8 = -1385 - 3633 * tan_long_secondpower - 4095 * tan_long_fourthpower - 1575 * tan_long_sixthpower;
        }

        void SetV()
        {
            double tan_long_secondpower = Math.Pow(tan_long, 2);
            double tan_long_fourthpower = tan_long_secondpower * tan_long_secondpower;
            double tan_long_sixthpower = tan_long_fourthpower * tan_long_secondpower;

            double lat_secondpower = Math.Pow(beta_from_lat, 2);
            double lat_thirdpower = beta_from_lat * lat_secondpower;

            V3 = beta_from_lat + 2 * tan_long_secondpower;
            V5 = 4 * lat_thirdpower * (1 - 6 * tan_long_secondpower) - lat_secondpower * (9 - 68 * tan_long_secondpower) - 72 *
                lat_secondpower * tan_long_secondpower - 24 * tan_long_fourthpower;
            V7 = 61 + 662 * tan_long_secondpower + 1320 * tan_long_fourthpower + 720 * tan_long_sixthpower;
        }

        double dMeridianDistance(double dLongitude)
        {
            // Arc length along the meridian from the equator to the given angle in radians; at π/2
            // every sine term is zero and the result is beta0·π/2, the z1 of the reverse call.
            return beta0 * dLongitude + beta2 * System.Math.Sin(2.0 * dLongitude) + beta4 * System.Math.Sin(4.0 * dLongitude) + beta6 * System.Math.Sin(6.0 * dLongitude);
        }

    }
}
