/*
 * Lets the user pick which SIM the GNSS rover should use, either as one step of the
 * position-system wizard or as an edit reached from the summary, enter or digging-warning screens.
 * The constructor stores the caller's context and then builds the screen. It fills a one-column
 * list with the rover's available SIM locations and preselects the active one. Next starts a
 * background SIM switch only when the choice differs from the active SIM: outside the wizard that
 * switch is followed by a full system restart, while in the wizard the flow goes on to the summary
 * or, when the GNSS controller reports a PIN error, to PIN entry. The exit paths that leave this
 * form end with DisposeAndClose, which unhooks the button handlers before disposing the controls.
 */
using System;
using System.Threading;

using ZalriVia.GnssPositioning;

using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

using TorlaLin.Enums;

using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup;
using ZalriVia.GraphicClasses.VariousForms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.GPS.NewPositionSystem
{
    public class SelectSimcardToUseForm : PositionSystemSetupForm
    {
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private OneColumnListBox listbox;

        /// <summary>
        /// Holds the position system being built or edited; this form never changes it and only
        /// hands it on to the next or previous form.
        /// </summary>
        private PositionSystemStruct positionSystemStruct;

        private System.ComponentModel.IContainer components;

        public SelectSimcardToUseForm(MainMenuForm mainMenuFormIncoming,
                                         PositionSystemSetupForm.WindowComeFrom windowComeFromIncoming,
                                         int iSummaryEnterSelectedIndexIncoming,
                                         PositionSystemStruct posStructIncoming)
        {
            InitializeComponent();
            // These fields are set before AddControlsAndCreateObjects runs because that method
            // reads windowComeFrom and mainMenuForm to choose the buttons and fill the list.
            windowComeFrom = windowComeFromIncoming;
            positionSystemStruct = posStructIncoming;
            mainMenuForm = mainMenuFormIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            // Wizard entries get wizard Back and Next buttons; the three edit entries get a Save
            // button in place of Next and a regular Back button.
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
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    break;
            }

            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;

            listbox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_EmbeddedSim, "", mainMenuForm);

            // The list index of the active SIM is found by counting items as they are added. For
            // example, with SIMs A, B and C available and B active, the index becomes 1. If the
            // active SIM is not among them, the first item stays selected.
            var selectedItemIndex = 0;
            var count = 0;

            foreach (SimLocation sim in mainMenuForm.GnssController.rover.GetSimAvailable())
            {
                listbox.AddItem(sim);
                
                if (sim == mainMenuForm.GnssController.rover.SimActive)
                {
                    selectedItemIndex = count;
                }
                count++;
            }

            listbox.ChosenItem = selectedItemIndex;
            listbox.SelectedIndex = selectedItemIndex;
        }

        private void ChangeSim(object obj)
        {
            // Runs on a thread-pool thread queued by NextButton_Pressed, so SelectSim does not run
            // on the form's thread; StopWait is paired with the StartWait call made there.
            mainMenuForm.GnssController.rover.SelectSim((SimLocation)listbox.ItemsAdded[listbox.SelectedIndex]);
            StopWait(true, string.Empty);
        }
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // The list holds the same SimLocation values returned by GetSimAvailable, so the
            // chosen item can be compared directly with SimActive. Picking the SIM that is already
            // active skips the switch and goes straight to navigation.
            if ((SimLocation)listbox.ItemsAdded[listbox.SelectedIndex] != mainMenuForm.GnssController.rover.SimActive)
            {
                // The switch is queued before the wait message is shown, and the code below
                // continues without waiting for ChangeSim to finish.
                ThreadPool.QueueUserWorkItem(new WaitCallback(ChangeSim));
                StartWait(mainMenuForm.allTextStrings.Cellular_SwitchingSim);

                switch (windowComeFrom)
                {
                    case WindowComeFrom.RegularWizard:
                    case WindowComeFrom.DiggingWarningWizard:
                        break;
                    // Outside the wizard the user is told the system will restart. After the
                    // dialog closes, the Windows shutdown command restarts the machine at once (/r
                    // restart, -t 0 zero-second delay), and the return skips the navigation below.
                    default:
                        var messageBoxAreYouSure = new MessageBoxDP(mainMenuForm,
                                                                    mainMenuForm.allTextStrings.ProgramSettings_RestartSystem,
                                                                    MessageBoxDP.Buttons.OK);
                        messageBoxAreYouSure.ShowDialog();

                        System.Diagnostics.Process.Start("ShutDown", "/r -t 0");
                        return;
                }
            }

            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    // The summary is opened with selected index 0 rather than
                    // iSummaryEnterSelectedIndex.
                    NextForm = new SummaryForm(mainMenuForm, windowComeFrom, 0, positionSystemStruct);
                    // When the GNSS controller is in PinError, the PIN-code form is shown instead
                    // and is given the summary form just created as its last argument. This form
                    // then closes and returns without showing the summary itself.
                    if (mainMenuForm.GnssController.status == ZalriVia.GNSS.GNSSController.Status.PinError)
                    {
                        var form = new SimPinCodeForm(mainMenuForm, SimPinCodeForm.WindowComeFrom.PosSysWizard,
                                                      SimPinCodeForm.WhereInSequence.FirstPart, string.Empty, NextForm);
                        form.Visible = true;
                        form.Activate();
                        DisposeAndClose();
                        return;
                    }

                    break;
                default:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            // Exceptions thrown while showing the next form are swallowed so that DisposeAndClose
            // below still runs.
            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch
            {
            }

            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            switch (windowComeFrom)
            {
                case WindowComeFrom.RegularWizard:
                case WindowComeFrom.DiggingWarningWizard:
                    // Going back in the wizard deletes the position system named in
                    // positionSystemStruct before returning to the antenna-type step.
                    mainMenuForm.ex.DeletePositionSystem(positionSystemStruct.Name, mainMenuForm);

                    NextForm = new AntennaTypeForm(mainMenuForm, windowComeFrom, 0, positionSystemStruct);
                    break;
                default:
                    NextForm = new EnterPositionSystemForm(mainMenuForm, iSummaryEnterSelectedIndex);
                    break;
            }

            try
            {
                NextForm.Visible = true;
                NextForm.Activate();
            }
            catch
            {
            }

            DisposeAndClose();
        }
        #region mandatory things that need to be in all forms
        public override void DisposeAndClose()
        {
            // Handlers are unhooked before the controls are disposed; the null checks guard
            // buttons that were never created.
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

            // The form itself is closed and disposed last, after its own controls have been
            // released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Follows the standard dispose pattern: the designer container is disposed only when
        /// disposing is true, and then the base form cleans up.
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
