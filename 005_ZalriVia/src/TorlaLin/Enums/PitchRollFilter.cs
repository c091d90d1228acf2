/*
 * Filter strengths in the order maximum, minimum, medium, so medium is 2.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PitchRollFilter
    {
        maximum,
        minimum,
        medium
    }
}
