/*
 * Lets the user pick a serial baud rate for the position system being set up or edited, writes it
 * into posStruct and moves on to the next screen. AddControlsAndCreateObjects picks wizard or
 * regular/save buttons from windowComeFrom and fills the list from
 * Possible_SerialPortSettingsClass. NextButton_Pressed stores the chosen rate, then routes to the
 * Belrobex systems screen, the summary or the stop-bits step; from Enter it stores the system and
 * returns to serial port settings. BackButton_Pressed routes to the same places, except that the
 * wizard goes back to the NMEA type step. DisposeAndClose detaches both button handlers before
 * disposing the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    class BaudRateForm : PositionSystemSetupForm
    {
        /// Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private PictureBoxButton BackButton, NextButton;
        private OneColumnListBox listbox;
        /// <summary>
        /// Holds the rates in list order, so a list index is also an index into this array.
        /// </summary>
        private int[] BaudRateArray;
        private PositionSystemStruct posStruct;

        #region General Minor Methods
        /// Clean up any resources being used.
      
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion //General Minor Methods

        internal BaudRateForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            posStruct = posStructIncoming;
            windowComeFrom = windowComeFromIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);


            // Wizard entries get a wizard back button and a calculator-style next button. Summary,
            // Enter and DiggingWarningSummary get a regular back button and a save button in place
            // of next.
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        break;
                    }
                case WindowComeFrom.Summary:
                case WindowComeFrom.Enter:
                case WindowComeFrom.DiggingWarningSummary:
                    {
                        BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                        break;
                    }
            }
            // Subscribed only after the switch, because both button references are assigned inside
            // it.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_BaudRate, "", mainMenuForm);

            // Items are added in array order, so item a shows BaudRateArray[a]. For example, with
            // rates {4800, 9600, 19200}, picking the second item stores 9600.
            Possible_SerialPortSettingsClass.iPossibleBaudRates(out BaudRateArray);

            for (int a = 0; a < BaudRateArray.Length; a++)
            {
                listbox.AddItem(BaudRateArray[a].ToString());
            }

            // Preselects the first rate so SelectedIndex is a valid array index when Next is
            // pressed.
            listbox.SelectedIndex = 0;
        }

        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disables the form so that further presses are not handled while the next screen is
            // being set up.
            Enabled = false;
            // The rate is written before routing, so whichever form is built next receives
            // posStruct with the new value.
            posStruct.serialPortSettings.iBaudRate = BaudRateArray[listbox.SelectedIndex];

            // The placeholder ZalriViaForm is replaced in every listed branch. An unlisted
            // WindowComeFrom value passes it on as is.
            ZalriViaForm formToLeadTo = new ZalriViaForm();
            // Belrobex excavator mode always goes to the Belrobex systems screen, whatever window
            // the wizard was entered from.
            if (this.mainMenuForm.gpsOrRegularModeEnum == GPS.GPS_Or_RegularMode.Belrobex_Excavator)
            {

                formToLeadTo = new ZalriVia.MainMenu.Belrobex.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }

            else
            {

                // In the wizard, Next goes forward to StopBitsForm and Back goes to
                // TypeOfNMEAForm, which places this step between those two.
                switch (windowComeFrom)
                {
                    //Nr=1
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        {

                            formToLeadTo = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                    //Nr=2
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        {
                            formToLeadTo = new StopBitsForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }

                    //Nr=3
                    case WindowComeFrom.Enter:
                        {

                            // Only the Enter path stores the position system here. The summary and
                            // wizard paths pass posStruct on without storing it.
                            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(posStruct, mainMenuForm, false);

                            formToLeadTo = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                            break;

                        }
                }
            }


            // This form does not close itself here. It passes itself, the target form and the
            // chosen rate text to the confirmation form.
            new TellThingsHaveBeenChosenForm(this, formToLeadTo, mainMenuForm, listbox.ItemName(listbox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {

            if (this.mainMenuForm.gpsOrRegularModeEnum == GPS.GPS_Or_RegularMode.Belrobex_Excavator)
            {
                // Back uses NextForm and closes this form directly, with no confirmation form. It
                // never writes a new baud rate into posStruct.
                NextForm = new ZalriVia.MainMenu.Belrobex.BelrobexSystemsForm(mainMenuForm, iSummaryEnterSelectedIndex, posStruct);
            }
            else
            {
                switch (windowComeFrom)
                {
                    //Nr=3
                    case WindowComeFrom.Enter:
                        {

                            // From Enter, going back returns to serial port settings without
                            // storing anything.
                            NextForm = new SerialPortSettingsForm(mainMenuForm, iSummaryEnterSelectedIndex);
                            break;

                        }
                    //Nr=1
                    case WindowComeFrom.Summary:
                    case WindowComeFrom.DiggingWarningSummary:
                        {
                            NextForm = new SummaryForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                    //Nr=2
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        {
                            NextForm = new TypeOfNMEAForm(mainMenuForm, windowComeFrom, iSummaryEnterSelectedIndex, posStruct);
                            break;
                        }
                }
            }

            // The target form is shown before this form is disposed, so a form stays on screen
            // throughout.
            NextForm.Visible = true;
            NextForm.Activate();
            DisposeAndClose();
        }

        #region Dispose And Close
        /// <summary>
        /// unregister for the events, clean up and close
        /// </summary>
        internal override void DisposeAndClose()
        {

            if (BackButton != null)
            {
                // Removing a newly built delegate works because delegates with the same target and
                // method compare equal. Handlers are removed before the buttons are disposed.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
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
            // The form itself goes to UseFulDisposeMethods last, after its own controls have been
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion //Dispose And Close

    }
}
