namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// Names of the digging settings the cross-slope (grade X) step of the set-digging-parameters
    /// wizard writes. Each value is the setting number the matching
    /// ExcavatorSettingsIO.ReturnPath_... method takes.
    /// </summary>
    internal static class clsParameter
    {
        internal enum Parameterfiles_SharedDiggingSettings
        {
            Mode = 0,
            NearestPlane = 13
        }

        internal enum Parameterfiles_DualGradeDigging
        {
            DiggingHeight = 0,
            NearestPlaneAzimit = 5,
            HandleCompassautomatically = 6,
            ZSlope = 7,
            CompassAzimut = 8,
            XSlope = 10,
            UseHeight = 11,
            ReferenceHeightWhenJustHeights = 12,
            DiggingHeightWhenJustHeights = 13
        }
    }
}
