using System.Reflection;

namespace TorlaLin.Enums
{
    /// <summary>
    /// MadeInZalriVia is 0 and is the default source.
    /// </summary>
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum SourceOfProjectFile
    {
        MadeInZalriVia,
        USBPen,
        ZalriViaOffice,
        Cyrerex
    }
}
