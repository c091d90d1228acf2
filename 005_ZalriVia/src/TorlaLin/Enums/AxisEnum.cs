/*
 * Byte-sized axes numbered 1 to 3, so a zeroed value names no axis.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum AxisEnum : byte
    {
        X = 1,
        Y = 2,
        Z = 3
    }
}
