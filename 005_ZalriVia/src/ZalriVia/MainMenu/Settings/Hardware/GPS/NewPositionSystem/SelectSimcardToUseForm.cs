/*
 * Lets the user pick which SIM location the rover's cellular connection uses, either as a
 * position-system wizard step or from the summary and enter screens. The constructor stores the
 * caller context (windowComeFrom, the position system being set up and the summary index), and
 * windowComeFrom then decides which buttons appear and where Back and Next lead. Picking a
 * different SIM runs the switch on a thread-pool worker while a wait message is shown. Entered
 * from the summary, enter or digging-warning-summary screens, a switch then ends in a warm reset
 * instead of moving to another form.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using System.Threading;
using ZalriVia.GnssPositioning;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    internal class SelectSimcardToUseForm : PositionSystemSetupForm
    {
        #region TextStatics

        #region Button Text Statics


        #endregion

        #region TextBox.Text.Strings Static



        #endregion

        #endregion

        #region WindowsFormDesigner

        private System.ComponentModel.IContainer components;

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

        #region Button Vars

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        #endregion

        #region Picturebox Regions Vars


        #endregion

        #region ListBox Vars


        private OneColumnListBox listbox;

        #endregion

        #region Local Static Bitmaps

        #endregion

        /// <summary>
        /// Position system being set up. It is handed on to the next or previous wizard form and
        /// named when Back deletes it.
        /// </summary>
        private PositionSystemStruct positionSystemStruct;

        /// <summary>
        /// The caller fields must be set before AddControlsAndCreateObjects runs, because that
        /// method reads windowComeFrom and mainMenuForm.
        /// </summary>
        internal SelectSimcardToUseForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFromIncoming, int iSummaryEnterSelectedIndexIncoming, PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            windowComeFrom = windowComeFromIncoming;
            positionSystemStruct = posStructIncoming;
            mainMenuForm = mainMenuFormIncoming;

            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        #region AddControlsAndCreateObjects

        internal override void AddControlsAndCreateObjects()
        {
            //forms methods
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            // Wizard entries get wizard Back/Next buttons, and summary or enter entries get a Save
            // button in the Next slot plus a regular Back button. Both buttons are only created
            // for these five values, and the handler hookup below relies on that.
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
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }


            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_EmbeddedSim, "", mainMenuForm);
            // While iRun counts positions, i records the position of the rover's active SIM. If no
            // entry matches SimActive, i stays 0. For example, with three SIMs where the second is
            // active, i becomes 1.
            int i = 0;
            int iRun = 0;
            foreach (UmtsSimLocation umtsSimLocation in mainMenuForm.GnssController.rover.GetUmtsSimAvailable())
            {
                listbox.AddItem(umtsSimLocation);
                if (umtsSimLocation == mainMenuForm.GnssController.rover.SimActive)
                {
                    i = iRun;
                }
                iRun++;
            }
            // Setting both properties marks the active SIM as chosen and also highlights it.
            listbox.ChosenItem = i;
            listbox.SelectedIndex = i;
        }

        #endregion

        #region ButtonEvents

        /// <summary>
        /// Runs on a thread-pool worker. It drops the RAS connection before selecting the
        /// highlighted SIM, then ends the wait display that NextButton_Pressed started.
        /// </summary>
        private void ChangeSim(Object obj)
        {
            mainMenuForm.GnssController.DisConnectRas();
            mainMenuForm.GnssController.rover.SelectUmtsSim((UmtsSimLocation)listbox.ItemsAdded[listbox.SelectedIndex]);
            StopWait(true, string.Empty);
        }
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // A switch only happens when the highlighted SIM differs from the active one.
            // Confirming the active SIM goes straight on to navigation.
            if ((UmtsSimLocation)listbox.ItemsAdded[listbox.SelectedIndex] != mainMenuForm.GnssController.rover.SimActive)
            {
                // The worker is queued before StartWait shows the switching message. ChangeSim
                // closes that message through StopWait when it is done.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ChangeSim));
                StartWait(mainMenuForm.allTextStrings.Cellular_SwitchingSim);
                // For summary-type entries, the restart message is shown and the device is
                // warm-reset, and the method returns without navigating. Wizard entries fall
                // through and continue while the switch runs.
                switch (windowComeFrom)
                {
                    case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
                    case PositionSystemSetupForm.WindowComeFrom.Enter:
                    case PositionSystemSetupForm.WindowComeFrom.Summary:
                        var msg = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_RestartSystem, MessageBoxDP.Buttons.OK);
                        msg.ShowDialog();
                        Reboot.WarmReset();
                        return;
                }
            }

            switch (windowComeFrom)
            {
                case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
                case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
                    // NextForm is built before the PIN check so it can be given to the PIN form as
                    // the form to show once the PIN step is done.
                    NextForm = new SetupPosition.CountryForm(mainMenuForm, 0, true, windowComeFrom, positionSystemStruct);
                    if (mainMenuForm.GnssController.status == ZalriVia.GNSS.GNSSController.Status.PinError)
                    {
                        new SimPinCodeForm(mainMenuForm, SimPinCodeForm.WindowComeFrom.PosSysWizard, SimPinCodeForm.WhereInSequence.FirstPart, string.Empty, NextForm) { Visible = true }.Activate();
                        DisposeAndClose();
                        return;
                    }
                    break;
                case PositionSystemSetupForm.WindowComeFrom.Summary:
                case PositionSystemSetupForm.WindowComeFrom.Enter:
                case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
                    // This is reached only when the SIM was not changed, because a change from
                    // these entries ends in a warm reset above.
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            // Errors while showing the next form are swallowed, so this form is still disposed and
            // closed.
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch { }
            DisposeAndClose();
        }
        void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (windowComeFrom)
            {
                case PositionSystemSetupForm.WindowComeFrom.RegularWizard:
                case PositionSystemSetupForm.WindowComeFrom.DiggingWarningWizard:
                    // Going back in the wizard removes the position system stored under this name,
                    // then returns to the antenna-type step with the same struct.
                    mainMenuForm.ex.DeletePositionSystem(positionSystemStruct.Name, mainMenuForm);
                    NextForm = new AntennaTypeForm(mainMenuForm, windowComeFrom, 0, positionSystemStruct);
                    break;
                case PositionSystemSetupForm.WindowComeFrom.Summary:
                case PositionSystemSetupForm.WindowComeFrom.Enter:
                case PositionSystemSetupForm.WindowComeFrom.DiggingWarningSummary:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch { }
            DisposeAndClose();
        }




        #endregion

        #region Close and Dispose

        /// <summary>
        /// Unhooks the button handlers before disposing the controls, then closes through
        /// UseFulDisposeMethods.CloseAndDispose. Removing a handler with a new delegate matches the
        /// one that was added, because delegate equality compares target and method.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Buttons

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }

            // Picturebox

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }

            // listbox

            if (listbox != null) { listbox.Dispose(); }

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

    }
}
