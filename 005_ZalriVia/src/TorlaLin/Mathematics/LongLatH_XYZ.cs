/*
 * Converts between geodetic latitude, longitude and height and earth-centred Cartesian X, Y and Z
 * on the ellipsoid given at construction, using its semi-major axis a and squared eccentricity.
 * Both directions store the prime vertical radius of curvature in the field N, which the X, Y and
 * Z helpers read. Those helpers are therefore valid only after N has been set for the same
 * latitude.
 */
using System;
using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace TorlaLin.Mathematics
{
    // http://www.colorado.edu/geography/gcraft/notes/datum/gif/llhxyz.gif
    public class LongLatH_XYZ
    {
        private const double dPrecision = 0.0001;
        /// <summary>
        /// Convergence threshold for the latitude iteration, 2.5e-12 radians.
        /// </summary>
        private const double precision_rad = dPrecision / 40000000;

        private readonly EllipsoidParameters transParameters;
        private double N;

        public LongLatH_XYZ(EllipsoidParameters transParametersIncoming)
        {
            transParameters = transParametersIncoming;
        }

        public void ReturnGeoGraphicFromCartesian(dVector3 dCartesian, out double latitude, out double longitude,
            out double height)
        {
            double p = Math.Sqrt(dCartesian.X * dCartesian.X + dCartesian.Y * dCartesian.Y);
            latitude = 0d;
            // Starts above the threshold so the loop runs at least once. Latitude starts at 0 and
            // each pass refines it, stopping when a step changes it by no more than precision_rad
            // or after 30 passes.
            double dDifferanceInLatitude = Math.PI / 2;
            double latitude_prev;
            for (int i = 0; dDifferanceInLatitude > precision_rad && i < 30; i++)
            {
                latitude_prev = latitude;
                N = transParameters.a / Math.Sqrt(1 - transParameters.e_squared * Math.Pow(Math.Sin(latitude), 2));

                // Fixed-point form of tan(lat) = (Z + N e² sin(lat)) / p, with N taken from the
                // previous estimate.
                latitude = Math.Atan(dCartesian.Z / p + N * transParameters.e_squared * Math.Sin(latitude) / p);

                dDifferanceInLatitude = Math.Abs(latitude - latitude_prev);
            }

            // Atan2 takes the quadrant from the signs of X and Y.
            longitude = Math.Atan2(dCartesian.Y, dCartesian.X);

            // Uses N from the last pass, computed at the previous latitude estimate rather than
            // the final one.
            height = p * Math.Cos(latitude) + dCartesian.Z * Math.Sin(latitude) -
                     N * (1d - transParameters.e_squared * Math.Pow(Math.Sin(latitude), 2));
        }

        public dVector3 ReturnCartesianFromGeographic(double latitude, double longitude, double h)
        {
            N = transParameters.a / Math.Sqrt(1 - transParameters.e_squared * Math.Pow(Math.Sin(latitude), 2));
            return new dVector3
            {
                X = ReturnXFromGeoGraphic(latitude, longitude, h),
                Y = ReturnYFromGeoGraphic(latitude, longitude, h),
                Z = ReturnZFromGeoGraphic(latitude, longitude, h)
            };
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
        /// This method is public but relies on N from an earlier call, so when called alone it uses
        /// whatever latitude last set N.
        /// </summary>
        public double ReturnZFromGeoGraphic(double latitude, double longitude, double h)
        {
            return (N * (1 - transParameters.e_squared) + h) * Math.Sin(latitude);
        }
    }
}
