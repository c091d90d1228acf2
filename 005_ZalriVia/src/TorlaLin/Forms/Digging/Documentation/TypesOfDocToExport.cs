/*
 * Export formats; Kof is 0 and the default, and csv is 1.
 */
using System.Reflection;

namespace TorlaLin.Forms.Digging.Documentation
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypesOfDocToExport
    {
        Kof,
        csv
    }
}
