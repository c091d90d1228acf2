using System.Reflection;

namespace TorlaLin.Forms.Troubleshooting
{
    // Names the troubleshooting wizards use for the flags of
    // ExcavatorSettingsIO.ReturnPath_Verification_And_TroubleShoot. Each test has a done flag,
    // shown as OK in MainTroubleshoot_form, and a flag set when the test failed and is run again,
    // which sends the operator back to the troubleshooting menu instead of the verify menu:
    // first excavator test 2 and 8, second excavator test 0 and 7, third (artic boom) excavator
    // test 6 and 11, first bucket test 4 and 9, second bucket test 5 and 10.

    /// <summary>
    /// Flags of the first bucket test.
    /// </summary>
    public static class Glob
    {
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum EnumPath_Verification_TroubleShoot
        {
            TroubleShootResolved = 4,
            SkipBucketTest2_First = 9
        }
    }

    /// <summary>
    /// Flag of the artic boom test (boom and artic boom) that is set when the test failed.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumGoStartButtonsClicked
    {
        Artic_TroubleShoot_TestArticBoom = 11
    }

    /// <summary>
    /// Flags of the artic boom tests: the failed flag of the first excavator test, and the done
    /// and failed flags of the test of the boom and the artic boom.
    /// </summary>
    public static class ReturnPathVerificationAndTroubleshootingEnum
    {
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum DigSetVerificationTroubleshootingDetails
        {
            NameOfLastVerifiedDone = 6,
            TroubleShootingSuccesful = 8,
            ShowWarningOfWrongMachine = 11
        }
    }
}
