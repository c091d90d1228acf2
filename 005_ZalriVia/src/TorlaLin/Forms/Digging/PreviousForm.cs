/*
 * Screen names numbered 0 to 7 by position; MainMenuFormWizard is 0 and the default, and
 * ZalriViaGPSWizard, the last, is 7.
 */
using System.Reflection;

namespace TorlaLin.Forms.Digging
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PreviousForm
    {
        MainMenuFormWizard,
        DiggingSettingsWizard,
        DiggingSettings,
        WizardDiggingSettingsSummary,
        MainMenuWizardSummary,
        newDiggingsSettingsWizard,
        newDiggingsSettingsWizardSummary,
        ZalriViaGPSWizard
    }
}
