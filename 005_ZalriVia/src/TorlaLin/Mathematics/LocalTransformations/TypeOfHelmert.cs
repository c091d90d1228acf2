/*
 * Helmert transform kinds; TwoD is 0 and the default.
 */
using System.Reflection;

namespace TorlaLin.Mathematics.LocalTransformations
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfHelmert
    {
        TwoD,
        SevenParameters
    }
}
