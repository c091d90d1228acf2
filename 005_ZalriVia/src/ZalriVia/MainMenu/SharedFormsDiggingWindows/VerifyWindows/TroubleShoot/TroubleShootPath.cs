namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot
{
    /// <summary>
    /// Flags of ExcavatorSettingsIO.ReturnPath_Verification_And_TroubleShoot used by the sensor
    /// direction test and the second excavator test: its done flag (shown as OK in the
    /// troubleshooting menu) and the flag set when it failed and is run again.
    /// </summary>
    internal static class TroubleShootPath
    {
        internal static class Path
        {
            internal const int ExcavatorTest1 = 0;
            internal const int VerifySensorDirectionSucces = 1;
            internal const int ExcavatorTest2SecondLoop = 7;
        }
    }

    /// <summary>
    /// Flag set when the second excavator test gave a wrong result.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    internal enum PathToGetHere_VerifyAndTroubleShoot
    {
        WrongResultsWithLSR_TestOne = 7
    }
}
