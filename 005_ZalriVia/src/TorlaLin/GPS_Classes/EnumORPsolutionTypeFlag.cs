/*
 * Solution types numbered 0 to 7 by position; the numeric suffix is not the value, so
 * PredDiffCodePos_253 is 4.
 */
using System.Reflection;

namespace TorlaLin.GPS_Classes
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum EnumORPsolutionTypeFlag
    {
        ComputedPosNotAvailable_0,
        DiffCodePos_1,
        DiffPhasePos_2,
        NondiffPos_3,
        PredDiffCodePos_253,
        PredDiffPhasePos_254,
        PredNondiffPos_255,
        UNKNOWN
    }
}
