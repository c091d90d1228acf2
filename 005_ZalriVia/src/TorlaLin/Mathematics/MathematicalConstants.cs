/*
 * Shared numeric constants for angle conversion and multiples of pi, plus a backup folder name and
 * a distance limit for project setup.
 */
namespace TorlaLin.Mathematics
{
   public static class MathematicalConstants
    {
        /// <summary>
        /// Pi over 180; 90 times this gives 1.5707963267948966, equal to dPiHalf.
        /// </summary>
        public const double deg2rad = 0.017453292519943295;
        public const double rad2deg = 57.29577951308232;
        /// <summary>
        /// Pi over 200, so 100 gon converts to dPiHalf.
        /// </summary>
        public const double gon2rad = 0.015707963267948967;
        /// <summary>
        /// The backslash at each end lets it sit between two path parts.
        /// </summary>
        public const string sZalriViaBackupFolderName = "\\ZalriVia_Backup\\";
        public const double dPiHalf = 1.5707963267948966;
        public const double dQuarterPi = 0.7853981633974483;
        public const double dOneEigthPi = 0.39269908169872414;
        public const double dThreeHalfPi = 4.71238898038469;
        public const double dTwoPi = 6.283185307179586;

        public const double DistanceToAllowProjectSetup = 10000;//10 km in meters
    }
}
