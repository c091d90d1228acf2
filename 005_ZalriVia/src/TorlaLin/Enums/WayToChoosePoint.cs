/*
 * Point sources numbered 0 to 2; File is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum WayToChoosePoint
    {
        File,
        Bucket,
        Type
    }
}
