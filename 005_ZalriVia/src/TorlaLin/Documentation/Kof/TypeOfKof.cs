/*
 * Names the Kof output kind; Documentation, its only member, is 0.
 */
using System.Reflection;

namespace TorlaLin.Documentation.Kof
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfKof
    {
        Documentation
    }
}
