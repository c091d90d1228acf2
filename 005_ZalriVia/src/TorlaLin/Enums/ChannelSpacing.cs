/*
 * Radio channel spacings numbered 0 to 3; TwentyFivekHz, at 0, is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ChannelSpacing
    {
        TwentyFivekHz,
        TwelwePointFivekHz,
        TwentykHz,
        Six350kHz
    }
}
