using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_SingleGradeDigging.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SingleGradeDiggingEnum
    {
        AdjustmentHeight = 0,
        ReferenceMode = 2,
        UseLaserReferencePoint = 5,
        UseZeroPlane = 6,
        GradeZ = 7,
        UseHeights = 10,
        ReferenceHeight = 11,
        HeightWhenJustHeights = 12
    }
}
