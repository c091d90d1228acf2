/*
 * Holds nine on/off switches for which elements the GPS screen shows.
 */
namespace ZalriVia.ReadWriteClasses
{
    public struct GPS_ScreenSettingsStruct
    {
        public bool bShowTargetArrow;
        public bool bShowBucketHeight;
        public bool bShowBucketView;
        public bool bShowBucketLength;
        public bool bShowHeightAboveSea;
        public bool bShowFlakeInfo;
        public bool bAutomaticViewChange;
        public bool bShowLIneInfo2D;
        public bool bShowTriangleUnderExcavator;

        /// <summary>
        /// The argument is not read. Calling this constructor gives the defaults (six shown, three
        /// hidden), whereas default(GPS_ScreenSettingsStruct) leaves all nine false.
        /// </summary>
        public GPS_ScreenSettingsStruct(bool b)
        {
            bShowBucketHeight = true;
            bShowTargetArrow = true;
            bShowBucketView = true;
            bShowBucketLength = false;
            bShowHeightAboveSea = false;
            bShowFlakeInfo = true;
            bAutomaticViewChange = true;
            bShowLIneInfo2D = false;
            bShowTriangleUnderExcavator = true;
        }
    }
}
