/*
 * Angle filter kinds numbered 0 to 2; Normal is the default.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum RegularAngleSensorFilter
    {
        Normal,
        Westerman,
        WestermanWithImpact
    }
}
