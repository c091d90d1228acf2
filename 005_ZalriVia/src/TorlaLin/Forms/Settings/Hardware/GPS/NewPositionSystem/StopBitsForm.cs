/*
 * Lets the user choose the serial-port stop bits for a GNSS position system, either as a wizard
 * step or as an edit from the summary or enter screens. The list is filled from the possible
 * stop-bit values, shown as display strings in the same order, so a list index picks the matching
 * array entry directly. Next writes the chosen value into the position-system settings and passes
 * both this form and the following one to a confirmation form. Back leaves without writing the
 * choice. In Belrobex mode both directions lead to the Belrobex systems form, whatever window this
 * form was opened from.
 */
using System;
using System.IO.Ports;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using TorlaLin.Enums;

using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MinoNix;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;

using TorlaLin.GPS_Classes;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
    public class StopBitsForm : PositionSystemSetupForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;
        /// <summary>
        /// Holds the settings being built or edited; only NextButton_Pressed changes them, by
        /// setting the stop bits.
        /// </summary>
        private PositionSystemStruct posStruct;
        /// <summary>
        /// Filled by PossibleStopBits. Entry i matches list row i, so the array and the list must
        /// keep the same order.
        /// </summary>
        private StopBits[] StopBitsArray;

        private System.ComponentModel.IContainer components;

        public StopBitsForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming,
                            int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            posStruct = posStructIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);


            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);

                    break;
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    // The edit entries show a Regular-type Save button in place of Next.
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }

            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;

            listbox = new OneColumnListBox(this,
                mainMenuForm.allTextStrings.GPS_StopBits,
                "",
                mainMenuForm);

            Possible_SerialPortSettingsClass.PossibleStopBits(out StopBitsArray);

            for (var i = 0; i < StopBitsArray.GetLength(0); i++)
            {
                listbox.AddItem(mainMenuForm.gmc.getStringsMethods.GetStopBitsString(StopBitsArray[i]));
            }

            // The first row is preselected, not the stop bits already stored in posStruct, so an
            // edit always starts from the first possible value.
            listbox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // save the values
            posStruct.serialPortSettings.stopBits = StopBitsArray[listbox.SelectedIndex];

            // Starts as an empty ZalriViaForm and stays that way only if no case below matches.
            var form = new ZalriViaForm();

            // In Belrobex mode the next form is always the Belrobex systems form, whatever window
            // this one was opened from.
            if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                form = new BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                switch (windowComeFrom)
                {
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        // Edits made from the summary return to the summary, keeping the regular
                        // or digging-warning variant in windowComeFrom.
                        form = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        form = new DataBitsForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.Enter:
                        // From the enter screen the change is stored at once before returning to
                        // the serial-port settings list. It passes false as the last argument, the
                        // value SummaryForm uses for a system that already exists.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);

                        form = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                        break;
                }
            }

            // This form is not closed here. It is passed, together with the next form and the text
            // of the chosen row, to the confirmation form, which is then shown.
            var form2 = new TellThingsHaveBeenChosenForm(this, form, mainMenuForm,
                    listbox.ItemName(listbox.SelectedIndex),
                    mainMenuForm.allTextStrings.Navigation_Choose);
            form2.Visible = true;
            form2.Activate();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                NextForm = new BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                switch (windowComeFrom)
                {
                    case WindowComeFrom.Enter:
                        // Backing out from the enter screen still stores posStruct, but without
                        // the list choice, because the stop bits are only written on Next.
                        mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);

                        NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                        break;
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        // In the wizard, Back goes to the baud-rate form, the step before this
                        // one, since Next leads on to the data-bits form.
                        NextForm = new BaudRateForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                        break;
                }
            }

            // Unlike the Next path, the target form is shown directly here, with no exception
            // handling, and this form then closes itself.
            NextForm.Visible = true;
            NextForm.Activate();

            DisposeAndClose();
        }
        #region mandatory things that need to be in all forms
        public override void DisposeAndClose()
        {
            // Handlers are removed before the controls are disposed; each null check guards a
            // control that may never have been created.
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (listbox != null)
            {
                listbox.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then leaves the rest to the
        /// base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
