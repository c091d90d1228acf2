/*
 * Six battery levels, empty to high; each name's numeric suffix equals its integer value.
 */
using ZalriVia;


namespace ZalriVia.GraphicClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    enum enumBatteryPowerStatus { Empty_0, Low_1, Medium_Low_2, Medium_3, Medium_High_4, High_5 }
}
