/*
 * Asks whether the machine being set up has an articulated arm, as one step of the new-machine
 * wizard. Each of five constructors records its caller in ClassCreatedBy, stores only the
 * references that path needs, applies the standard window settings, and then builds labels and
 * buttons. That recorded caller decides what LabelSettings adds, whether ButtonSettings supplies a
 * wizard back button or a cancel button, and where BackButton_Pressed sends the user. Going back
 * either re-shows the hidden boom step or builds a fresh summary, machine-entry or
 * digging-warnings form, and then closes and disposes this form. DisposeAndClose removes the
 * button handlers and disposes the controls before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.TypeOfMachine;
using ZalriVia.TimeAndPlace;
using ZalriVia.ClassDefinitions;
using ZalriVia.DataBaseOperations;
using System.Data.SqlClient;
using HardwareMethodsNameSpace;
using ZalriVia.MainMenu;
using MachineWizardFileAccess;
 
using ZalriVia.Sensor.SerialPortNMEA;
using System.Resources;
using CompassSettingsNameSpace;
using TalraZo.Compass.Transformation;
using AllProgramConstants;

namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// Form for the articulated-arm question; its behaviour forks on which constructor created it.
    /// </summary>
    internal class NewMachineWizard_Step2B_AskIfArticArmForm : ZalriViaForm
    {
        /// <summary>
        /// Identifies the entry point that opened the form; LabelSettings, ButtonSettings and
        /// BackButton_Pressed all switch on it.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsFormWizard,
            Constructor5_AccessedFromDiggingWarningsForm,
        }
        /// <summary>
        /// Set first in every constructor, before LabelSettings and ButtonSettings run, because
        /// both methods read it.
        /// </summary>
        enumClassCreatedBy ClassCreatedBy;

        private IContainer components = null;

        /// <summary>
        /// Previous wizard step, kept hidden while this form shows; set only by constructors 1 and
        /// 4, and BackButton_Pressed only dereferences it in those two cases.
        /// </summary>
        NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2_AskIfArticBoomForm;
        /// <summary>
        /// Wizard data shared between steps; set by constructors 1, 2 and 4, read for
        /// MachineHasArticBoom in the Constructor1 label path and passed on to the summary in the
        /// Constructor2 back path.
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Set only by constructor 3 and used only to rebuild EnterMachineForm on back.
        /// </summary>
        string sCurrentExcavatorName;

        /// <summary>
        /// Created by ButtonSettings through the shared button factory; their Pressed events are
        /// wired there and unwired in DisposeAndClose.
        /// </summary>
        PictureBoxButton YesButton;
        PictureBoxButton NoButton;
        PictureBoxButton BackButton;

        /// <summary>
        /// Step counter label, created only in the Constructor1 branch of LabelSettings, so it
        /// stays null on the other paths.
        /// </summary>
        Label WizardWindowNumberLabel;
        Label AskIfArticArmLabel;

        /// <summary>
        /// Digging window name, set by constructors 4 and 5; only the Constructor5 back path passes
        /// it to a new DiggingWarningsForm.
        /// </summary>
        string sDiggingWindowToEnter;

        #region "Constructors"
        /// <summary>
        /// Normal wizard path reached from the boom step; back returns to that same hidden form
        /// instance.
        /// </summary>
        internal NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2_AskIfArticBoomFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            newMachineWizard_Step2_AskIfArticBoomForm = newMachineWizard_Step2_AskIfArticBoomFormIncoming;
            // Standard window setup runs after the references are stored, because it and the label
            // and button builders read mainMenuForm.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }

        /// <summary>
        /// Reopened from the wizard summary; there is no previous step form, so back builds a new
        /// summary instead.
        /// </summary>
        internal NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }

        /// <summary>
        /// Opened from machine entry with only the excavator name; no temporary store is available
        /// on this path.
        /// </summary>
        internal NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }

        /// <summary>
        /// Same as the default wizard path, but it also carries the digging window name.
        /// </summary>
        internal NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2_AskIfArticBoomFormIncoming, string sDiggingWindowToEnterIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            newMachineWizard_Step2_AskIfArticBoomForm = newMachineWizard_Step2_AskIfArticBoomFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }

        /// <summary>
        /// Opened from the digging warnings screen; going back creates a new DiggingWarningsForm
        /// from sDiggingWindowToEnter rather than returning to the form passed in.
        /// </summary>
        internal NewMachineWizard_Step2B_AskIfArticArmForm(ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm DigIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }

        #endregion

        #region "InitializeComponent and Dispose"

        /// <summary>
        /// clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Designer dispose pattern: the components container is only released on an explicit
            // dispose, then the base form cleans up its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step2B_AskIfArticArmForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step2B_AskIfArticArmForm";
            this.Text = "NewMachineWizard_Step2B_AskIfArticArmForm";
            this.ResumeLayout(false);

        }
        #endregion

        #region "Local Methods - LabelSettings and ButtonSettings and AddControsAndCreateObjects and DisposeAndClose"

        /// <summary>
        /// Reapplies window settings, then rebuilds buttons and labels; each call creates new
        /// controls and subscribes handlers again. On OutOfMemoryException it reports the current
        /// heap size, forces a full collection, waits for finalizers and calls itself again.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException OutOfMemoryE)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                OutOfMemoryE.ToString();
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Disposes the picture box, buttons and labels, detaches the Pressed handlers, and finally
        /// closes the form through CloseAndDispose. A freshly created EventHandler removes the
        /// earlier subscription because delegates compare equal by target and method.
        /// </summary>
        internal override void DisposeAndClose()
        {

            //first dispose all class variables
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }

            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (WizardWindowNumberLabel != null) { WizardWindowNumberLabel.Dispose(); }
            if (AskIfArticArmLabel != null) { AskIfArticArmLabel.Dispose(); }

            //IMPORTANT! Unsubscribe that we are subscribing to. Remove class methods from EventHandler. Hopefully it will manage to dispose the forms then
            if (YesButton != null) { YesButton.Pressed -= new EventHandler(YesButton_Pressed); }
            if (NoButton != null) { NoButton.Pressed -= new EventHandler(NoButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (YesButton != null) { YesButton.Dispose(); }
            if (NoButton != null) { NoButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (WizardWindowNumberLabel != null) { WizardWindowNumberLabel.Dispose(); }
            if (AskIfArticArmLabel != null) { AskIfArticArmLabel.Dispose(); }

            //Then Close this and at the same time call its own Dispose(), all containers will be disposed as well
            UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// set up how the form should look
        /// </summary>
        private void LabelSettings()
        {
            // Every path draws the current machine mode string at the tracking position; only
            // Constructor1 also adds the step counter label.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    //show at top left which window of digging we are in
                    WizardWindowNumberLabel = new Label();

                    this.Controls.Add(WizardWindowNumberLabel);
                    WizardWindowNumberLabel.Anchor = mainMenuForm.graphicParameters.WizardWindowNumberLabelAnchorStylesGet;
                    WizardWindowNumberLabel.Enabled = mainMenuForm.graphicParameters.WizardWindowNumberLabelEnabled;
                    WizardWindowNumberLabel.Font = ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f);
                    WizardWindowNumberLabel.ForeColor = mainMenuForm.graphicParameters.WizardWindowNumberLabelForeColor;
                    WizardWindowNumberLabel.Visible = mainMenuForm.graphicParameters.WizardWindowNumberLabelVisible;
                    WizardWindowNumberLabel.Size = new System.Drawing.Size(mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, mainMenuForm.graphicParameters.WizardWindowNumberLabelHeight);
                    // The label's right edge sits a fixed distance from the screen's right edge: X
                    // = screen width − scaled (distance + width). For example, a 1024-pixel screen
                    // and a scaled sum of 100 give X = 924.
                    WizardWindowNumberLabel.Location = new System.Drawing.Point(mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    WizardWindowNumberLabel.BackColor = this.BackColor;
                    // The total step count depends on the boom answer stored by the previous step:
                    // "3/11" when MachineHasArticBoom is false and "3/12" when it is true.
                    if (!newMachineWizard_TemporaryStore.MachineHasArticBoom)
                    {
                        WizardWindowNumberLabel.Text = "3/11";
                    }
                    else
                    {
                        WizardWindowNumberLabel.Text = "3/12";
                    }
                    // Brought to the front so it is drawn above any control added earlier in the
                    // same area.
                    WizardWindowNumberLabel.BringToFront();

                    break;
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }
                

            //ask if the machine has an articulated arm
            AskIfArticArmLabel = new Label();
            // The question label is built on every path, at a fixed unscaled position (10, 60) and
            // a fixed size of 500×150, with its text taken from the localized string table.
            this.Controls.Add(AskIfArticArmLabel);
            AskIfArticArmLabel.Anchor = mainMenuForm.graphicParameters.TellWhatToDoLabelAnchorStylesGet;
            AskIfArticArmLabel.Enabled = mainMenuForm.graphicParameters.TellWhatToDoLabelEnabled;
            AskIfArticArmLabel.Font = ZalriVia.SizeAndLocation.SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            AskIfArticArmLabel.ForeColor = mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor;
            AskIfArticArmLabel.Location = new System.Drawing.Point(10, 60);
            AskIfArticArmLabel.Visible = mainMenuForm.graphicParameters.TellWhatToDoLabelVisible;
            AskIfArticArmLabel.Text = mainMenuForm.allTextStrings.MachineWizard_QuestionArticArm;
            AskIfArticArmLabel.BackColor = this.BackColor;
            AskIfArticArmLabel.Size = new System.Drawing.Size(500, 150);

        }

        /// <summary>
        /// set up the buttons used
        /// </summary>
        private void ButtonSettings()
        {
            // Yes and No are built the same way on every path; only the bottom-left button differs
            // by caller.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);

            Point p = this.Location;
            // Bottom-left rectangle in form coordinates: X = form X + side distance, and Y = form
            // Y + menu height − button height − bottom distance. For example, a height of 600, a
            // button height of 60 and a bottom distance of 10 give Y = form Y + 530.
            Rectangle rectEmergencyExitButton = new Rectangle(p.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // Wizard paths (1 and 4) get a wizard back button; the other paths get a cancel
            // button. Both are stored in BackButton and share BackButton_Pressed.
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    break;
            }
        }

        #endregion


        #region "Events in this form"

        /// <summary>
        /// When pressing the Yes button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When pressing the No button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NoButton_Pressed(object sender, EventArgs e)
        {
        }

            /// <summary>
        /// When pressing the Back button, show previous form again, and dispose this one
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Each caller gets its own return target, and this form is always disposed after the
            // next form is shown.
            switch (ClassCreatedBy)
            {
                //Default!!!!
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard:
                    // The boom step was only hidden, so it is made visible and activated again
                    // instead of being recreated.
                    newMachineWizard_Step2_AskIfArticBoomForm.Visible = true;
                    newMachineWizard_Step2_AskIfArticBoomForm.Activate();
                    UseFulDisposeMethods.CloseAndDispose(this);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // Builds a new summary form from the same temporary store, so the wizard data
                    // travels back with it.
                    NewMachineWizard_Summary summaryForm = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 5);
                    summaryForm.Visible = true;
                    summaryForm.Activate();
                    UseFulDisposeMethods.CloseAndDispose(this);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // Rebuilds the machine entry form for the excavator name passed to constructor
                    // 3.
                    ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm enterMachineForm = new ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine.EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 5, true);
                    enterMachineForm.Visible = true;
                    enterMachineForm.Activate();
                    UseFulDisposeMethods.CloseAndDispose(this);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    // Recreates the warnings form from a fresh settings check and the stored
                    // window name. Any exception while showing it is swallowed by the empty catch,
                    // so this form is still closed.
                    ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm d = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        d.Visible = true;
                        d.Activate();
                    }
                    catch { }
                    UseFulDisposeMethods.CloseAndDispose(this);
                    break;
            }
        }

        #endregion
    }
}
