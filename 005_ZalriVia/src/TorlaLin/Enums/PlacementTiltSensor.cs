/*
 * Tilt sensor placement; the default is Forward at 0, not NotSet at 2.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PlacementTiltSensor
    {
        Forward = 0,
        Sideways,
        NotSet
    }
}
