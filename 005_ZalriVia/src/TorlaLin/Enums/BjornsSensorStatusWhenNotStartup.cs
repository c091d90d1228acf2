/*
 * Sensor state outside startup; RunningNormally is 0, so it is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum BjornsSensorStatusWhenNotStartup
    {
        RunningNormally,
        NotRunning
    }
}
