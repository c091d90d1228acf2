/*
 * Ways to pick the documents to export, numbered 0 to 3; NumberOfDays is the default.
 */
using System.Reflection;

namespace TorlaLin.Forms.Digging.Documentation
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum WayToChooseExportDoc
    {
        NumberOfDays,
        LastDay,
        LastWeek,
        Single
    }
}
