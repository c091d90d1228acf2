/*
 * Offsets per sensor, numbered 0 to 7; pitch and roll are split, so BoomOffset is 2 while
 * BoomDirection is 1.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SensorOffset
    {
        PitchOffset,
        RollOffset,
        BoomOffset,
        ArticBoomOffset,
        ArticArmOffset,
        ArmOffset,
        BucketOffset,
        TiltBucketOffset
    }
}
