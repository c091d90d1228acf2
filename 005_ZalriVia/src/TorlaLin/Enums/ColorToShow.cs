/*
 * Three display shades numbered 0 to 2; Regular is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ColorToShow
    {
        Regular,
        Dark,
        Darker
    }
}
