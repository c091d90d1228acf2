/*
 * Handles the back and details buttons: back hands control to the main menu form according to
 * where this form was opened from and then disposes it, while details opens a details window over
 * it.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows;


namespace ZalriVia.MainMenu.SharedFormsDiggingWindows
{
    internal partial class DiggingSettingsForm : ZalriViaForm
    {
        #region Button Event Handlers
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Values not listed here skip both calls, but the form is still disposed and closed.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                    mainMenuForm.StartRightDiggingFrom(false);
                    break;
                
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Wizard origins run an extra settings check before the same restart used for
                    // DiggingSettings.
                    mainMenuForm.ex.DiggingSettingsCheck();
                    mainMenuForm.StartRightDiggingFrom(false);
                    break;
            }
            
            DisposeAndClose();
        }


        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            // This form stays disabled rather than closed and is passed to the window; the fourth
            // argument is true when the first row's second column holds the reference laser text.
            new DiggingSettingsSummaryDetailsFrom(mainMenuForm, this, bLaserSensorInSystem, topLevelDiggingModeEnum,
                SettingsListBox.GetItemNameSecondColumn(0) == mainMenuForm.allTextStrings.Digging_ReferenceLaser,
                bCompassInSystem) { Visible = true }.Activate();
        }
        #endregion
    }
}
