/*
 * Map projection kinds numbered 0 to 10 by position; TransverseMercator is the default,
 * UniversalTransverseMercator is 1, and HotineObliqueMercatorVariantB, the last, is 10.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TYpeOfProjection
    {
        TransverseMercator,
        UniversalTransverseMercator,
        doubleStereographic,
        Dutch,
        Belgium,
        LambertConical,
        HotineObliqueMercatorSwitzerland,
        LambertConicalOneCenterLine,
        LambertConicalOneCenterLineWestOrientated,
        HotineObliqueMercatorVariantA,
        HotineObliqueMercatorVariantB
    }
}
