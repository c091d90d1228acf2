using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_SharedDiggingSettings that the use-
    /// previous-settings form writes.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SharedDiggingSettingsMenu
    {
        DigMode = 0,
        ContinualCorrection = 13
    }
}
