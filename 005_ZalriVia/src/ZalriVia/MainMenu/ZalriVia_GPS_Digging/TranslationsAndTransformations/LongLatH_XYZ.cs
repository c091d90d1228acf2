/*
 * Converts between geodetic latitude, longitude and height and Earth-centred Cartesian X, Y, Z on
 * one ellipsoid, given by its semi-major axis a and its squared eccentricity. Angles are in
 * radians, and heights and coordinates are in the units of a. Both directions compute the prime
 * vertical radius of curvature into the shared field N. The X, Y and Z helpers read that field, so
 * N must already be set for the latitude in use before they run.
 */
using System;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations
{
    class LongLatH_XYZ
    {
        private const double dPrecision = 0.0001;
        private const double precision_rad = 2.5000000000000003e-12;

        private EllipsoidParameters transParameters;
        private double N;

        internal LongLatH_XYZ(EllipsoidParameters transParametersIncoming)
        {
            transParameters = transParametersIncoming;
        }

        internal void ReturnGeoGraphicFromCartesian(dVector3 dCartesian, out double latitude, out double longitude, out double height)
        {
            double c = Math.Sqrt(dCartesian.X * dCartesian.X + dCartesian.Y * dCartesian.Y);

            latitude = 0.0;

            // Starting the change at π/2 makes the loop run at least once. The loop stops when
            // latitude moves less than precision_rad between passes, or after 30 passes.
            double phi_uppdated = Math.PI / 2;
            double latitude_old = 0;

            for (int i = 0; phi_uppdated > precision_rad && i < 30; i++)
            {
                latitude_old    = latitude;
                N               = transParameters.a / Math.Sqrt((1.0 - (transParameters.e_squared * Math.Pow(Math.Sin(latitude), 2.0))));
                // Each pass recomputes N from the previous latitude, starting at 0, and solves for
                // a new latitude. On the axis, where c is 0 and Z is positive, the division gives
                // infinity and Atan returns π/2.
                latitude        = Math.Atan((dCartesian.Z + N * transParameters.e_squared * Math.Sin(latitude)) / c);
                phi_uppdated    = Math.Abs(latitude - latitude_old);
            }

            longitude = Math.Atan2(dCartesian.Y, dCartesian.X);
            // This form of the height avoids dividing by cos(latitude), so it stays finite near
            // the poles. Away from the poles it equals c / cos(latitude) − N.
            height = c * Math.Cos(latitude) + dCartesian.Z * Math.Sin(latitude) - N * (1 - transParameters.e_squared * Math.Pow(Math.Sin(latitude), 2.0));
        }

        internal dVector3 ReturnCartesianFromGeographic(double latitude, double longitude, double h)
        {
            // Example: at latitude 0, N equals a, so latitude 0, longitude 0 and height 0 give the
            // point (a, 0, 0).
            N = transParameters.a / Math.Sqrt((1.0 - transParameters.e_squared * Math.Pow(Math.Sin(latitude), 2.0)));

            dVector3 dPointInCartesian = new dVector3
            {
                X = ReturnXFromGeoGraphic(latitude, longitude, h),
                Y = ReturnYFromGeoGraphic(latitude, longitude, h),
                Z = ReturnZFromGeoGraphic(latitude, longitude, h)
            };

            return dPointInCartesian;
        }

        private double ReturnXFromGeoGraphic(double latitude, double longitude, double h)
        {
            return (N + h) * Math.Cos(latitude) * Math.Cos(longitude);
        }

        private double ReturnYFromGeoGraphic(double latitude, double longitude, double h)
        {
            return (N + h) * Math.Cos(latitude) * Math.Sin(longitude);
        }

        /// <summary>
        /// This method can be called on its own, but it then uses whatever N the last conversion
        /// left behind.
        /// </summary>
        internal double ReturnZFromGeoGraphic(double latitude, double longitude, double h)
        {
            return (N * (1 - transParameters.e_squared) + h) * Math.Sin(latitude);
        }
    }
}
