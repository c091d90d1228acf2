
/*
 * Names the calculation stage an error belongs to, with None as the default zero value.
 */
namespace  ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ErrorCalculationPositon
    {
        None,
        BucketCalculation,
        TiltCalculation,
        ContXContYCalculation,
        StartingPosition
    }

}
