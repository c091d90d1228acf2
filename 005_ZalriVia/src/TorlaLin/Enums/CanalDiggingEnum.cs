using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_CanalDigging.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CanalDiggingEnum
    {
        GradeZ = 7
    }
}
