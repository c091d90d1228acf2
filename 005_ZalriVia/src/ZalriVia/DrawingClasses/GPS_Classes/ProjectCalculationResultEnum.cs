/*
 * Outcomes of a projection calculation; the default zero value is the first member, not Unknown or
 * EXIT_NOT_SET.
 */
namespace ZalriVia.DrawingClasses.GPS_Classes
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ProjectCalculationResultEnum
    {
        P5_BT_xy_coordinate_equals_P4_BP,
        MaxNumberOfIterationsReached,
        P5_BT_OutsideMap,
        Both_P4_BP_and_P5_BT_OutsideMap,
        Unknown,
        EXIT_NOT_SET
    }

}
