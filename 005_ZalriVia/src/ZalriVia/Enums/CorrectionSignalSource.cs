/*
 * Names where the positioning correction signal comes from, with Base as the default.
 */
namespace ZalriVia.Enums
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CorrectionSignalSource
    {
        Base,
        CPOS,
        BaseReference
    }
}
