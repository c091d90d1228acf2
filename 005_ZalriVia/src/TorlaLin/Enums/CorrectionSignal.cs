/*
 * Correction signal formats numbered 0 to 3; CMR is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CorrectionSignal
    {
        CMR,
        CMRpluss,
        RTCM_V2_3,
        RTCM_V3
    }
}
