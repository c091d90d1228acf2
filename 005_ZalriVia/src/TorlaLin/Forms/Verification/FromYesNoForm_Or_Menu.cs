/*
 * Two entry points; YesNoForm is 0 and the default, and Menu is 1.
 */
using System.Reflection;

namespace TorlaLin.Forms.Verification
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum FromYesNoForm_Or_Menu
    {
        YesNoForm,
        Menu
    }
}
