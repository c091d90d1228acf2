/*
 * Length units numbered 0 to 2; Meters is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum MeasuringUnit
    {
        Meters,
        Decimalfeet,
        USSurveyFeet
    }
}
