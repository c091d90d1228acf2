
/*
 * Chooses what the view focuses on, with the bucket tip as the default value.
 */
namespace  ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum FocusSetting
    {
        FocusBucketTip,
        FocusExcavatorRotationPoint,
    }

}
