/*
 * Angle units; Radians, the only member, is 0.
 */
using System.Reflection;

namespace TorlaLin.HelpClasses
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum AngleRepresantion
    {
        Radians
    }
}
