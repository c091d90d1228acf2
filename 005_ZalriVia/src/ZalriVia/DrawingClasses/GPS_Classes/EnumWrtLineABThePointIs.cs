/*
 * Classifies a point as left of, right of or on line AB, plus an unknown outcome.
 */
namespace ZalriVia.DrawingClasses.GPS_Classes
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum EnumWrtLineABThePointIs
    {
        Left,
        Right,
        OnTheLine,
        UNKNOWN_SO_EXIT,
    }

}
