using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_SharedDiggingSettings that the grade step
    /// of the set-digging-parameters wizard writes.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SharedDiggingSettingsEnum
    {
        DiggingMode = 0,
        UseGPSAndLaserCombined = 13
    }
}
