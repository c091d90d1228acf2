using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_DualGradeDigging.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum DualGradeDiggingEnum
    {
        GradeZ = 7
    }
}
