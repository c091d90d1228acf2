using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_BucketDefinedDigging.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum BucketDefinedEnum
    {
        AdjustmentHeight = 0,
        ReferenceMode = 2,
        UseLaserReferencePoint = 5,
        UseZeroPlane = 6,
        GradeZ = 7
    }
}
