/*
 * Screens that can create the insert-stick form, numbered 0 to 4 by position;
 * NewZalriViaVersionFoundForm is the default.
 */
using System.Reflection;

namespace TorlaLin.Forms.Settings.Hardware
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumInsertUSBStickFormCreatedBy
    {
        NewZalriViaVersionFoundForm,
        OlderZalriViaVersionFoundForm,
        PrepareProgramUpdateForm,
        PrepareSystemBackupForm,
        AreYouSureImportForm
    }
}
