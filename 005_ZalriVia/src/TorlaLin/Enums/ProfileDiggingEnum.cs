using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_ProfileDigging.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ProfileDiggingEnum
    {
        GradeZ = 7
    }
}
