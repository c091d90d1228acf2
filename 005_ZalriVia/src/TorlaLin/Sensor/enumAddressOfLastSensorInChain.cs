/*
 * Chain positions where each name equals its value, from None at 0 to Six at 6; EXIT_LOOP is 7.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumAddressOfLastSensorInChain
    {
        None,
        One,
        Two,
        Three,
        Four,
        Five,
        Six,
        EXIT_LOOP
    }
}
