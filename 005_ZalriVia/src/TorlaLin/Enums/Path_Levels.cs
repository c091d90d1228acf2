using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers shared by the ReturnPath_...Digging methods of every digging mode: 5 is the
    /// first-time flag (digging not yet set up for the mode), 6 the flag that the mode's settings
    /// are set, so digging can start at once.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum Path_Levels
    {
        _Is_digging_enabled_ = 5,
        Is_VarialbeHeightDigging_Enabled___Always_first_ = 6
    }
}
