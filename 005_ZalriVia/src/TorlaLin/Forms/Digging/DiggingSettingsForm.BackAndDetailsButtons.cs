/*
 * Handles the digging settings form's Back and Details buttons: Back hands control back to the
 * main menu's digging start and closes this form, while Details opens a summary details form on
 * top of it. Both disable this form first so it takes no further input.
 */
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.DetailWindows;
using System;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging
{
    public partial class DiggingSettingsForm : ZalriViaForm
    {
        //=================
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            // Any previous-form value not listed here matches no case, so the form is just closed
            // without calling the main menu.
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
                    // Wizard origins run the settings check before making the same restart call as
                    // the plain settings case.
                    mainMenuForm.ex.DiggingSettingsCheck();
                    //##############################################################
                    mainMenuForm.StartRightDiggingFrom(false);  //we don't want that the wizard is restartet
                                                                //##############################################################
                    break;
            }
            // Runs after every branch, including unmatched values.
            DisposeAndClose();
        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Nothing in this method re-enables this form.
            Enabled = false;
            // The fifth argument is true only when the second column of the first list row shows
            // the reference-laser text.
            DiggingSettingsSummaryDetailsFrom dsdf = new DiggingSettingsSummaryDetailsFrom(
                                                                        mainMenuForm,
                                                                        this,
                                                                        bLaserSensorInSystem,
                                                                        topLevelDiggingModeEnum,
                                                                        SettingsListBox.GetItemNameSecondColumn(0) == mainMenuForm.allTextStrings.Digging_ReferenceLaser,
                                                                        bCompassInSystem);
            dsdf.Visible = true;
            // Activate brings the new form to the front and gives it focus.
            dsdf.Activate();
        }
    }
}
