/*
 * Status line states numbered 0 to 2; OK is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum StatusLineCondition
    {
        OK,
        NotOK,
        Questionable
    }
}
