
/*
 * Names a profile's steep surface and its flat start and end surfaces.
 */
namespace  ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PartOfProfile
    {
        SteepSurface,
        FlatStartSurface,
        FlatEndsurface
    }

}
