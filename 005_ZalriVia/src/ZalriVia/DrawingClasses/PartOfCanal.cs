
/*
 * Names a canal's surfaces: two steep ones, two flat ones, and the bottom, which is listed last.
 */
namespace  ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PartOfCanal
    {
        FirstSteepSurface,
        FirstFlatSurface,
        SecondFlatSurface,
        SecondSteepSurface,
        BottomSurface
    }
}
