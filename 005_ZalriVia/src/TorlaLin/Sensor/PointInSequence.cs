/*
 * Two calibration stages; FilterConstantCalibration is 0 and comes first.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PointInSequence
    {
        FilterConstantCalibration,
        KickInValueCalibration
    }
}
