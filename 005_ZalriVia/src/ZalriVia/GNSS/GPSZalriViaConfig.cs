namespace ZalriVia
{
    /// <summary>
    /// Settings of the GPS digging screens.
    /// </summary>
    public static class GPSZalriViaConfig
    {
        /// <summary>
        /// Named indexes of the digging settings tables of ExcavatorSettingsIO:
        /// DigSet_DistanceFromTheoreticalHeight is the tolerance row of ReturnPath_LevelDigging, the others
        /// are rows of ReturnPath_SharedDiggingSettings.
        /// </summary>
        public enum SettingsIndexes
        {
            DigSet_DistanceFromTheoreticalHeight = 1,
            DigSet_ShowTargetArrow = 14,
            DigSet_ShowTopView = 15,
            DigSet_ShowBucketView = 16,
            DigSet_ShowBucketHeight = 17,
            DigSet_ShowBucketLength = 23,
            DigSet_FlakeInfo = 24,
            DigSet_GradeInfo = 26,
            DigSet_ShowArrowToBucket = 27,
            DigSet_ShowLevellingGrade = 28,
            DigSet_ShowHeights = 29
        }
    }
}
