/*
 * Laser reference types fixed at 1 and 2, so a zeroed value names neither.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum LaserReferenceType
    {
        Manual = 1,
        SemiAutomatic = 2
    }
}
