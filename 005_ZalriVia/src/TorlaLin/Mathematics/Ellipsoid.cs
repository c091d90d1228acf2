/*
 * Reference ellipsoids numbered 0 to 9 by position; GRS1980 is 0 and the default, and Clarke1866,
 * the last, is 9.
 */
using System.Reflection;

namespace TorlaLin.Mathematics
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum Ellipsoid
    {
        GRS1980,
        WGS84,
        Mod_Bessel,
        Bessel,
        Krassowsky,
        International_1924,
        Airy1830,
        Everest1830,
        TemporarySiteAustralia,
        Clarke1866
    }
}
