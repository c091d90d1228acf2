using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_ProfileDigging: ZalriViaOnOff is the flag
    /// that the mode's digging settings are set.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ProfileDiggingValuesMenu
    {
        ZalriViaOnOff = 6
    }
}
