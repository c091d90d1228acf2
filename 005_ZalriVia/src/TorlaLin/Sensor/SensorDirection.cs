/*
 * Direction setting per sensor, numbered 0 to 6; a single PitchRollCompassDirection member covers
 * pitch, roll and compass together.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SensorDirection
    {
        PitchRollCompassDirection,
        BoomDirection,
        ArticBoomDirection,
        ArticArmDirection,
        ArmDirection,
        BucketDirection,
        TiltBucketDirection,
    }
}
