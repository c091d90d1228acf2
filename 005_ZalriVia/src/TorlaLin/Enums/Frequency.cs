/*
 * Update rates numbered 0 to 4; the value is not the hertz count, so Ten_Hertz is 3.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum Frequency
    {
        One_Hertz,
        Two_Hertz,
        Five_Hertz,
        Ten_Hertz,
        Twenty_Hertz
    }
}
