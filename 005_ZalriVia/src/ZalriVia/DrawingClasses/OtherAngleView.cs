/*
 * Selects the extra views to show; None is last, so TopView is the default.
 */
namespace ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum OtherAngleView
    {
        TopView,
        BucketView,
        BucketViewAndTopView,
        None
    }
}
