using System.Reflection;

namespace TorlaLin.Forms.Digging.DiggingSettings
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_SharedDiggingSettings that the digging
    /// sound form reads and writes.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ShowProperty
    {
        setting_sound = 19
    }
}
