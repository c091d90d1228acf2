/*
 * Element shapes; StraightLine is 0 and the default, and Clothoid is 2.
 */
using System.Reflection;

namespace TorlaLin.HelpClasses
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum LineType
    {
        StraightLine,
        CircleCurve,
        Clothoid
    }
}
