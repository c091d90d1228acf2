/*
 * Projects latitude and longitude, in radians as Math.Sin and Math.Tan require, onto a Lambert
 * conformal conic grid with a single standard parallel at the natural-origin latitude. The
 * constructor computes the ellipsoid-dependent constants n, F and the origin radius once.
 * GetXY_CoordinatesFromLongLat derives t, r and theta for each point, applies the false origin,
 * and passes both results through Return_Right_MeasUnit. The fields t, r and theta are overwritten
 * on every call.
 */
#region Using

using System;

#endregion

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections
{
    /// <summary>
    /// Lambert conformal conic projection with one standard parallel, west orientated.
    /// </summary>
    internal class LambertConConfOneCenterlineWestOrientated : ProjectionInterface
    {

        #region Variables

        private readonly EllipsoidParameters ellipsoidParameters;
        private readonly double dLongitudeNaturalOrigin, dLatitudeNaturalOrigin;
        private readonly double scaleFactorNaturalOrigin, m_NaturalOrigin, t_NaturalOrigin, n, F;
        private readonly double dFalseEastingAtOrigin;
        private readonly double dFalseNorthingAtOrigin;
        private double t, r, r_NaturalOrigin, theta;

        private readonly MainMenuForm mainMenuForm;

        #endregion

        #region Constructor

        internal LambertConConfOneCenterlineWestOrientated(Ellipsoid ellipIncoming,
            double scaleFactorNaturalOrigin, double dLongitudeNaturalOrigin, double dLatitudeNaturalOrigin,
            double dFalseNorthingAtOrigin, double dFalseEastingAtOrigin, MainMenuForm mainMenuForm)
        {
            this.mainMenuForm = mainMenuForm;

            ellipsoidParameters = EllipsoidClass.GetEllipsoidParameters(ellipIncoming);

            this.scaleFactorNaturalOrigin = scaleFactorNaturalOrigin;

            this.dLatitudeNaturalOrigin = dLatitudeNaturalOrigin;
            this.dLongitudeNaturalOrigin = dLongitudeNaturalOrigin;

            this.dFalseEastingAtOrigin = dFalseEastingAtOrigin;
            this.dFalseNorthingAtOrigin = dFalseNorthingAtOrigin;

            m_NaturalOrigin = Calculate_M(dLatitudeNaturalOrigin);
            t_NaturalOrigin = Calculate_T(dLatitudeNaturalOrigin);

            // The cone constant is the sine of the origin latitude; for example, 30° gives n =
            // 0.5.
            n = Math.Sin(dLatitudeNaturalOrigin);

            // F scales the cone so that r equals the scaled m at the origin parallel.
            F = m_NaturalOrigin / (n * Math.Pow(t_NaturalOrigin, n));

            r_NaturalOrigin = ellipsoidParameters.a * Math.Pow(t_NaturalOrigin, n) * F * scaleFactorNaturalOrigin;

            // If the chain above yields NaN, the origin radius becomes 0, so northings are then
            // offset only by the false northing.
            if (double.IsNaN(r_NaturalOrigin)) { r_NaturalOrigin = 0; }
        }

        /// <summary>
        /// Projection from longitudes and latitudes to eastings and northings coordinates.
        /// </summary>
        internal override void GetXY_CoordinatesFromLongLat(double dLongitude_Incoming_USEONLYONCE, double dLatitude, ref double north_coordinate, ref double eastcoordinate)
        {
            t = Calculate_T(dLatitude);

            r = ellipsoidParameters.a * F * Math.Pow(t, n) * scaleFactorNaturalOrigin;

            // The longitude difference is scaled by n; for example, n = 0.5 and a point 0.2 rad
            // from the origin meridian give theta = 0.1.
            theta = n * (dLongitude_Incoming_USEONLYONCE - dLongitudeNaturalOrigin);

            // Calculate easting from Longitude, Latitude
            eastcoordinate = dFalseEastingAtOrigin - r * Math.Sin(theta);

            // At the origin, r equals the origin radius and theta is 0, so the northing reduces to
            // the false northing.
            north_coordinate = dFalseNorthingAtOrigin + r_NaturalOrigin - r * Math.Cos(theta);

            eastcoordinate = mainMenuForm.ex.Return_Right_MeasUnit(eastcoordinate);
            north_coordinate = mainMenuForm.ex.Return_Right_MeasUnit(north_coordinate);
        }

        /// <summary>
        /// Computes m = cos φ / √(1 − e²·sin²φ); at the equator this gives 1.
        /// </summary>
        private double Calculate_M(double dLatitudeIncoming)
        {
            return Math.Cos(dLatitudeIncoming) / Math.Pow((1 - ellipsoidParameters.e_squared * Math.Pow(Math.Sin(dLatitudeIncoming), 2)), .5);
        }
        /// <summary>
        /// Computes t = tan(π/4 − φ/2) divided by ((1 − e·sin φ)/(1 + e·sin φ))^(e/2); at the
        /// equator both parts are 1, so t = 1.
        /// </summary>
        private double Calculate_T(double dLatitideIncoming)
        {
            return Math.Tan(Math.PI / 4 - dLatitideIncoming / 2) / Math.Pow((1 - ellipsoidParameters.e * Math.Sin(dLatitideIncoming)) / (1 + ellipsoidParameters.e * Math.Sin(dLatitideIncoming)), ellipsoidParameters.e / 2);
        }

        internal override void GetLatLongFromXY(double dNorthing, double dEasting, out double dLongitudeIncoming, out double dLatitudeIncoming)
        {
            dNorthing = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dNorthing);
            dEasting = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(dEasting);

            dLongitudeIncoming = 0;
            dLatitudeIncoming = 0;
        }

        #endregion

    }
}
