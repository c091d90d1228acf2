/*
 * When a sound plays; NoSound is 0, and SoundBothBelowAndOn, at 3, covers both target cases.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SoundSetting
    {
        NoSound,
        SoundWhenOnTarget,
        SoundWhenBelowTarget,
        SoundBothBelowAndOn
    }
}
