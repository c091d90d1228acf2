/*
 * Battery levels whose name suffix equals the value: Empty_0 is 0, High_5 is 5.
 */
using System.Reflection;

namespace TorlaLin.DrawingClasses.GraphicClasses
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumBatteryPowerStatus
    {
        Empty_0,
        Low_1,
        Medium_Low_2,
        Medium_3,
        Medium_High_4,
        High_5
    }
}
