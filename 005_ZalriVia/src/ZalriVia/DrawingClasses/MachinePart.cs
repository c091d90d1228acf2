
/*
 * Identifies which excavator part a drawn element belongs to, with Bucket as the default zero
 * value.
 */
namespace  ZalriVia.DrawingClasses
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum MachinePart
    {
        Bucket,
        Arm,
        Boom,
        ArticBoom,
        TiltEngine,
        Hut,
        LeftBelt,
        RightBelt,
        SlewWheel,
    }

}
