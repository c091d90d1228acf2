/*
 * Heading states with fixed values 0 to 2; None is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum HeadingStatusEnum
    {
        None = 0,
        OK = 1,
        Invalid = 2
    }
}
