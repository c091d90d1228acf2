using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// Setting numbers of ExcavatorSettingsIO.ReturnPath_SharedDiggingSettings for the digging
    /// picture: focus, scale and the two anchor points of the drawn machine.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum DiggingSettingsFilesEnum
    {
        FocusArea = 4,
        GraphicDisplayParams = 7,
        PositionOf_ExcavatorRotationPoint = 8,
        PositionOf_ExcavatorRotationPoint_Y = 9,
        PositionOf_BucketRotationPoint = 11,
        PositionOf_BucketRotationPoint_Y = 12
    }
}
