/*
 * Digging screens numbered 0 to 2; DiggingForm is the default.
 */
using System.Reflection;

namespace TorlaLin.Forms.Digging
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumCurrentDiggingMode
    {
        DiggingForm,
        TrenchDiggingForm,
        GradeDiggingForm
    }
}
