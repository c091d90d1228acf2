using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Values run in startup order, from not started (0) to finished (2).
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum BjornsSensorStartupStatusEnum
    {
        StartupVerificationNotStarted,
        StartupVerificationRunning,
        StartupverificationFinished,
        // States the callers name that stood only in other versions of this enum.
        WaitingToAskForSetup,
        NoStartupVerification,
        StartupVerificationSucceeded,
        BjornEmulated
    }
}
