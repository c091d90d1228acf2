using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_TrenchOffsetDigging: ZalriViaOnOff is the
    /// flag that the mode's digging settings are set.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TrenchOffsetDiggingValuesMenu
    {
        ZalriViaOnOff = 6
    }
}
