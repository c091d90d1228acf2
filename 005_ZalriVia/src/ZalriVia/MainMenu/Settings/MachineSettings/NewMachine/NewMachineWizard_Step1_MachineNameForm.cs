/*
 * Runs the machine-name step of the new-machine flow and the naming of a copy of an existing
 * machine, on one form whose behaviour is fixed by which of five constructors built it. Each
 * constructor records its origin in ClassCreatedBy, and AddControlsAndCreateObjects then builds
 * the back and next buttons, the on-screen keyboard and the drawn labels, choosing captions and
 * initial text from that origin. When next is pressed, the typed name gets a marker prefix chosen
 * by the main form's machine mode and is checked against existing machines. It is then either
 * stored in the shared wizard store or, for the copy origin, used as the name of a new machine
 * record. Both button handlers open the target form before calling DisposeAndClose.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using System.ComponentModel;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings;
using OpenNETCF.IO.Serial;
using System.Data.SqlClient;
using ZalriVia.MainMenu.Settings.MachineSettings;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
using ZalriVia.MainMenu.Settings.ProgramSettings;
using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.ImportExcavator;
namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    /// <summary>
    /// Derives from ZalriViaForm, which supplies mainMenuForm, PictureBox_ZalriViaForm and
    /// Graphics_ZalriViaForm used below. AddControlsAndCreateObjects and DisposeAndClose override
    /// members declared there, so the base form can drive setup and teardown without knowing which
    /// origin built this form.
    /// </summary>
    internal class NewMachineWizard_Step1_MachineNameForm : ZalriViaForm
    {
        /// <summary>
        /// Designer container; Dispose releases it only while it is non-null.
        /// </summary>
        private IContainer components;
        #region Dispose and InitializeComponent
        /// <summary>
        /// Releases the designer container only on explicit disposal (disposing true), then always
        /// hands over to the base form's Dispose so its resources are released on both paths.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: DPI scaling from a 96 DPI design base, scrolling enabled and a 638 by
        /// 455 client area. Constructors must call it before AddControlsAndCreateObjects, which
        /// applies the standard window settings on top of these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewMachineWizard_Step1_MachineNameForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step1_MachineNameForm";
            this.Text = "NewMachineWizard_Step1_MachineNameForm";
            this.ResumeLayout(false);

        }
        #endregion
        #region Variables and constructor...
        /// <summary>
        /// Wizard data passed from step to step; its MachineName receives the prefixed name after a
        /// successful next. Constructor 3 never sets this field, and none of that origin's branches
        /// read it, so it can stay null there.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Name of the machine being copied. Only constructor 3 sets it; it is the keyboard's
        /// initial text, the copy source in CopyInNew, and the name EnterMachineForm reopens with
        /// when the name is unchanged or the user goes back.
        /// </summary>
        private string sCurrentExcavatorName;
        /// <summary>
        /// Origin of the form. Every switch in this class except the machine-mode switch in
        /// NextButton_Pressed branches on it. A new entry therefore needs an arm in
        /// AddControlsAndCreateObjects, NavigationButtonSettings, LabelSettings and both button
        /// handlers; without the first, keyBoard stays null and GetUnecessaryOutOfString throws.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default, Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm,
            Constructor3_AccessedFromEnterMachineForm, Constructor4_AccessedFromDiggingWarningsForm
        }
        private NewMachineWizard_Step1_MachineNameForm.enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Back or cancel button, chosen by origin in NavigationButtonSettings; its Pressed event
        /// runs BackButton_Pressed.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Next or save button, chosen by origin in NavigationButtonSettings; its Pressed event
        /// runs NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// On-screen keyboard whose Text holds the name being edited. NextButton_Pressed prepends a
        /// mode marker to it in place, and GetUnecessaryOutOfString removes markers again before
        /// the text is shown.
        /// </summary>
        private KeyBoard keyBoard;
        /// <summary>
        /// Digging window identifier set by constructors 22 and 4. It is handed unchanged to the
        /// summary, step 2A, already-exists and digging-warnings forms opened from those origins.
        /// </summary>
        private string sDiggingWindowToEnter;

        #region Constructor 1
        /// <summary>
        /// Default entry into the wizard. Every constructor sets ClassCreatedBy and mainMenuForm
        /// before AddControlsAndCreateObjects, because that method switches on the origin and reads
        /// graphic parameters, strings and button factories from the main form.
        /// </summary>
        internal NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizardIncoming, bool DummyBool)
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizardIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion
        #region Constructor 2
        /// <summary>
        /// Re-entry from the wizard summary: the keyboard shows the stored name, the buttons are
        /// cancel and save, and a unique name returns to the summary.
        /// </summary>
        internal NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion
        #region Constructor 22
        /// <summary>
        /// Same as constructor 2 but also carries the digging window. Its parameter order (store,
        /// string, main form) is what separates it from constructor 4's (main form, string, store)
        /// in overload resolution.
        /// </summary>
        internal NewMachineWizard_Step1_MachineNameForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming,
            string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion
        #region Constructor 3
        /// <summary>
        /// Entry from EnterMachineForm to name a copy of the given machine; no wizard store is
        /// supplied, and the save button creates the copy through CopyInNew.
        /// </summary>
        internal NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion
        #region Constructor 4
        /// <summary>
        /// Entry from the digging warnings form. It behaves like the default step, with a next
        /// button and step 2A as the target, but passes the digging window on and returns to
        /// DiggingWarningsForm on cancel.
        /// </summary>
        internal NewMachineWizard_Step1_MachineNameForm(MainMenuForm mainMenuFormIncoming, string sDiggingWindowToEnterIncoming, NewMachineWizard_TemporaryStore newMachineTempStoreIncoming)
        {
            this.ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm;
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.newMachineWizard_TemporaryStore = newMachineTempStoreIncoming;
            this.AddControlsAndCreateObjects();
        }
        #endregion
        #endregion
        #region AddControlsAndCreateObjects
        /// <summary>
        /// The order matters: window settings, then both buttons, then the keyboard, then marker
        /// stripping, which needs keyBoard to exist, and finally the labels drawn on top. An
        /// OutOfMemoryException anywhere in this sequence is handled by collecting garbage and
        /// running the whole method again from the start.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // window settings
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                // buttons and button events
                this.NavigationButtonSettings();
                // Choose the keyboard's initial text by origin; each arm must create keyBoard.
                switch (this.ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            // With an empty stored name, origins 1 and 4 write the prompt text
                            // into the store itself, so MachineName afterwards holds the prompt
                            // instead of an empty string. The keyboard then starts from that
                            // stored value, which NextButton_Pressed compares against
                            // InitialLabelText.
                            if (this.newMachineWizard_TemporaryStore.MachineName == "")
                            {
                                this.newMachineWizard_TemporaryStore.MachineName = this.mainMenuForm.allTextStrings.MachineWizard_TypeMachineName;
                            }
                            // A non-empty stored name, for example from an earlier pass through
                            // this step, becomes the keyboard's starting value.
                            this.keyBoard = new KeyBoard(this, this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                            break;
                        }
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        {
                            this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.MachineWizard_TypeMachineName, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                            // The keyboard is built with the prompt, then its Text is replaced by
                            // the stored name, which still carries the marker prefix from an
                            // earlier next. GetUnecessaryOutOfString below removes it; for
                            // example, "sDoser#@¤StringPit2" is shown as "Pit2".
                            this.keyBoard.Text = this.newMachineWizard_TemporaryStore.MachineName;
                            break;
                        }
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        {
                            this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.MachineWizard_TypeMachineName, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                            this.keyBoard.Text = this.newMachineWizard_TemporaryStore.MachineName;
                            break;
                        }
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        {
                            this.keyBoard = new KeyBoard(this, this.mainMenuForm.allTextStrings.MachineWizard_TypeMachineName, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                            // Prefills the keyboard with the name of the machine being copied; any
                            // marker in it is stripped below.
                            this.keyBoard.Text = this.sCurrentExcavatorName;
                            break;
                        }
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                        {
                            if (this.newMachineWizard_TemporaryStore.MachineName == "")
                            {
                                this.newMachineWizard_TemporaryStore.MachineName = this.mainMenuForm.allTextStrings.MachineWizard_TypeMachineName;
                            }
                            this.keyBoard = new KeyBoard(this, this.newMachineWizard_TemporaryStore.MachineName, this.mainMenuForm, KeyBoard.TypeOfKeyBoard.Regular);
                            break;
                        }
                }
                // Runs for every origin once the keyboard exists, so neither a stored nor a
                // current name is shown with its marker prefix.
                this.GetUnecessaryOutOfString();
                this.LabelSettings();
            }
            catch (OutOfMemoryException outOfMemExcep)
            {
                // Recovery path: reports the failure, shows the managed heap total before
                // collection, forces a full collection and waits for pending finalizers, then
                // calls this method again from the start.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemExcep.ToString();
                this.AddControlsAndCreateObjects();
            }
        }
        #region GetUnecessaryOutOfString
        /// <summary>
        /// Removes the six machine-mode markers that NextButton_Pressed can prepend, each
        /// occurrence anywhere in the text, with one Replace after another. Example:
        /// "sWheelLoader#@¤StringWL1" becomes "WL1"; text without a marker is left as it is. It
        /// also runs after a failed copy so the keyboard shows only what was typed.
        /// </summary>
        private void GetUnecessaryOutOfString()
        {
            keyBoard.Text = keyBoard.Text.Replace("sBackHoe#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sWheelLoader#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sDoser#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sDrainPlow#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sDredger#@¤String", "");
            keyBoard.Text = keyBoard.Text.Replace("sHarvester#@¤String", "");
        }
        #endregion
        #endregion
        #region DisposeAndClose
        /// <summary>
        /// Releases the drawing surface, both buttons and the keyboard, and detaches the Pressed
        /// handlers; the button fields keep their references, so detaching still works after the
        /// controls are disposed. The method ends with UseFulDisposeMethods.CloseAndDispose on this
        /// form. Callers open their next form before calling it.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Dispose objects
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.keyBoard != null)
            {
                this.keyBoard.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.keyBoard != null)
            {
                this.keyBoard.Dispose();
            }
            // Closing the form comes last, after its child objects are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region Labelsettings
        /// <summary>
        /// Draws directly onto the form's graphics instead of using label controls. Every origin
        /// gets the current-machine mode line near the top-left, offset from the form's location by
        /// the tracking-label distances; only origins 1 and 4 also draw the text "1/11".
        /// </summary>
        private void LabelSettings()
        {
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        // The right-hand text's x is the screen width minus the screen-adjusted
                        // sum of its side distance and width. For example, a width of 800 and an
                        // adjusted sum of 100 put it at x 700. Its y is the top distance used as
                        // it is, not adjusted.
                        this.Graphics_ZalriViaForm.DrawString("1/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    {
                        this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        this.Graphics_ZalriViaForm.DrawString("1/11", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        break;
                    }
            }
        }
        #endregion
        #region Navigation button settings
        /// <summary>
        /// Builds both navigation buttons from the shared factory on mainMenuForm.gmc.buttonMet,
        /// passing this form to it. The Pressed handlers are attached here and detached in
        /// DisposeAndClose; any origin without an arm here leaves a button null.
        /// </summary>
        private void NavigationButtonSettings()
        {
            Point tempPoint = this.Location;			// get form position to be able to add the new coordinates to it, for correct position on the form relative to the whole screen
            Rectangle BackButtonRectangle = new Rectangle(
                tempPoint.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                this.mainMenuForm.graphicParameters.MenuBackButtonWidth,
                this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        // Only the default origin shows a plain back button.
                        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                        this.BackButton.Pressed += this.BackButton_Pressed;
                        break;
                    }
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    {
                        // The other four origins show a cancel button, but BackButton_Pressed
                        // still returns each of them to its own origin.
                        this.BackButton = this.mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
                        this.BackButton.Pressed += this.BackButton_Pressed;
                        break;
                    }
            }
            Point tempPoint2 = this.Location;			// get form position to be able to add the new coordinates to it, for correct position on the form relative to the whole screen
            Rectangle NextButtonRectangle = new Rectangle(
                tempPoint2.X + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - this.mainMenuForm.graphicParameters.SelectButtonWidth - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromSide,
                this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.SelectButtonHeight - this.mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
                this.mainMenuForm.graphicParameters.SelectButtonWidth,
                this.mainMenuForm.graphicParameters.SelectButtonHeight);
            #region NextButton code
            switch (this.ClassCreatedBy)
            {
                // Origins 1 and 4 go on to step 2A, so they get the keyboard-style next button.
                // Origins 2, 22 and 3 return to their caller on success and get a save button
                // instead.
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    {
                        this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(this.mainMenuForm, this);
                        this.NextButton.Pressed += this.NextButton_Pressed;
                        break;
                    }
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                        this.NextButton.Pressed += this.NextButton_Pressed;
                        break;
                    }
            }
            #endregion
        }
        #endregion
        #region Button Events

        #region BackButton_Pressed
        /// <summary>
        /// Returns to the form this one was opened from, rebuilt from the same data: the machine
        /// settings, EnterMachineForm for the copy source, the summary with or without the digging
        /// window, or the digging warnings. Typed text is not written anywhere. The target form is
        /// shown before this one is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (this.ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    {
                        MachineSettingsForm machineSettingsForm = new MachineSettingsForm(this.mainMenuForm);
                        machineSettingsForm.Visible = true;
                        machineSettingsForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    {
                        // Reopens with the original machine name, not the typed one.
                        EnterMachineForm enterMachineForm = new EnterMachineForm(this.mainMenuForm, this.sCurrentExcavatorName, 0, true);
                        enterMachineForm.Visible = true;
                        enterMachineForm.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    {
                        // The store is passed back as it is, so the summary still shows the
                        // previously saved name.
                        NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(this.mainMenuForm, this.newMachineWizard_TemporaryStore, 0);
                        newMachineWizard_Summary.Visible = true;
                        newMachineWizard_Summary.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                    {
                        NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, 0, this.mainMenuForm);
                        newMachineWizard_Summary.Visible = true;
                        newMachineWizard_Summary.Activate();
                        break;
                    }
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                    {
                        // The warnings form is built from a new
                        // CheckExcavatorSettingsOKBeforeDigging result. A failure while showing it
                        // is swallowed so that DisposeAndClose below still runs.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch
                        {
                        }
                        break;
                    }
            }
            this.DisposeAndClose();
        }
        #endregion
        #region NextButton_Pressed
        /// <summary>
        /// Acts only when the keyboard text differs from its InitialLabelText and is not empty;
        /// otherwise the press does nothing and the form stays open. Valid text first gets the mode
        /// marker, then is handled by origin: an existence check and store update for 1, 2, 22 and
        /// 4, or a copy into a new machine for 3.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (keyBoard.Text != keyBoard.InitialLabelText && keyBoard.Text != "")
            {
                # region add specific ending code for each machine mode
                // Prefix the name with a marker for the main form's machine mode, changing
                // keyBoard.Text in place, so every check and store below sees the prefixed name.
                // Demo and live variants share a marker, and the four doser-with-back-tool modes
                // use the drain plow marker. Example: "Pit2" in Doser_GPS becomes
                // "sDoser#@¤StringPit2". Modes not listed add no prefix.
                switch (this.mainMenuForm.gpsOrRegularModeEnum)
                {
                    case GPS_Or_RegularMode.OneDTwoD_BackHoe:
                        {
                            keyBoard.Text = "sBackHoe#@¤String" + keyBoard.Text;
                            break;
                        }
                    case GPS_Or_RegularMode.Wheelloader_GPS:
                    case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                        {
                            keyBoard.Text = "sWheelLoader#@¤String" + keyBoard.Text;
                            break;
                        }
                    case GPS_Or_RegularMode.Dredger_GPS:
                    case GPS_Or_RegularMode.Demo_GPS_Dredger:
                        {
                            keyBoard.Text = "sDredger#@¤String" + keyBoard.Text;
                            break;
                        }
                    case GPS_Or_RegularMode.HarvesterGPS:
                    case GPS_Or_RegularMode.HarvesterGPSDemo:
                        {
                            keyBoard.Text = "sHarvester#@¤String" + keyBoard.Text;
                            break;
                        }
                    case GPS_Or_RegularMode.Demo_Doser_GPS:
                    case GPS_Or_RegularMode.Doser_GPS:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                        {
                            keyBoard.Text = "sDoser#@¤String" + keyBoard.Text;
                            break;
                        }
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                    case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                        {
                            keyBoard.Text = "sDrainPlow#@¤String" + keyBoard.Text;
                            break;
                        }
                        #endregion

                }
                // Branch on origin; every existence check below receives the prefixed text.
                switch (this.ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                        {
                            // A taken name leads to the already-exists form; a new one continues
                            // the wizard.
                            if (this.mainMenuForm.ex.DoesExcavatorAlreadyExist(this.keyBoard.Text))
                            {
                                // ClassCreatedBy is Constructor1_Default in this branch, so the
                                // Constructor1 arm runs: it opens the already-exists form with the
                                // main form and the prefixed name, then closes this form.
                                switch (this.ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, this.keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, this.keyBoard.Text, this.mainMenuForm);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sCurrentExcavatorName, this.keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sDiggingWindowToEnter, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // New name: store the prefixed name in the shared wizard store and
                                // move to step 2A, which receives the same store.
                                this.newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;
                                NewMachineWizard_Step2A_AskIfArticBoomForm wizardStep2AskIfArticed = new NewMachineWizard_Step2A_AskIfArticBoomForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore);
                                // A failure while showing step 2A is swallowed, so this form still
                                // closes.
                                try
                                {
                                    wizardStep2AskIfArticed.Visible = true;
                                    wizardStep2AskIfArticed.Activate();
                                }
                                catch
                                {
                                }
                                this.DisposeAndClose();
                            }
                            break;
                        }
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        {
                            // Same existence check as the default origin, but a unique name
                            // returns to the summary.
                            if (this.mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                            {
                                // In this branch the Constructor2 arm runs, which also passes the
                                // wizard store so the already-exists form can hand it on.
                                switch (this.ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, keyBoard.Text, this.mainMenuForm);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sCurrentExcavatorName, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sDiggingWindowToEnter, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Unique name: store it and return to the summary instead of
                                // continuing through the steps.
                                this.newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;
                                NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(this.mainMenuForm, this.newMachineWizard_TemporaryStore, 0);
                                newMachineWizard_Summary.Visible = true;
                                newMachineWizard_Summary.Activate();
                                this.DisposeAndClose();
                            }
                            break;
                        }
                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                        {
                            if (this.mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                            {
                                // Here the Constructor22 arm runs, passing both the store and the
                                // digging window.
                                switch (this.ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, keyBoard.Text, this.mainMenuForm);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sCurrentExcavatorName, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sDiggingWindowToEnter, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                }

                            }
                            else
                            {
                                this.newMachineWizard_TemporaryStore.MachineName = keyBoard.Text;
                                // Returns to the summary through the overload that keeps the
                                // digging window.
                                NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, 0, this.mainMenuForm);
                                newMachineWizard_Summary.Visible = true;
                                newMachineWizard_Summary.Activate();
                                this.DisposeAndClose();
                            }
                            break;
                        }
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                        {
                            // Copy path: compares the original name with the prefixed text. A
                            // different name triggers CopyInNew; on success EnterMachineForm opens
                            // for the new name. On failure the marker is stripped again, so the
                            // keyboard shows only the typed name while CopyInNew's message form is
                            // up.
                            if (this.sCurrentExcavatorName != keyBoard.Text)
                            {
                                if (this.CopyInNew())
                                {
                                    EnterMachineForm enterMachineForm = new EnterMachineForm(this.mainMenuForm, keyBoard.Text, 0, true);
                                    enterMachineForm.Visible = true;
                                    enterMachineForm.Activate();
                                    this.DisposeAndClose();
                                }
                                else
                                {
                                    this.GetUnecessaryOutOfString();
                                }
                            }
                            else
                            {
                                // Same name: nothing is copied, and EnterMachineForm reopens for
                                // the original machine.
                                EnterMachineForm enterMachineForm = new EnterMachineForm(this.mainMenuForm, this.sCurrentExcavatorName, 0, true);
                                enterMachineForm.Visible = true;
                                enterMachineForm.Activate();
                                this.DisposeAndClose();
                            }
                            break;
                        }
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                        {
                            // Same existence check as the default origin; the digging window
                            // travels with either outcome.
                            if (this.mainMenuForm.ex.DoesExcavatorAlreadyExist(keyBoard.Text))
                            {
                                // Here the Constructor4 arm runs; it is the only arm that passes
                                // true, together with the digging window and the name.
                                switch (this.ClassCreatedBy)
                                {
                                    case enumClassCreatedBy.Constructor1_Default:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, this.keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor22_AccessedFromNewMachineWizard_Summary_via_DiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.newMachineWizard_TemporaryStore, this.sDiggingWindowToEnter, keyBoard.Text, this.mainMenuForm);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, this.sCurrentExcavatorName, this.keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm:
                                        {
                                            NewMachineWizard_Step1b_MachineNameAlreadyExistsForm newMachineWizard_Step1b_MachineNameAlreadyExistsForm =
                                                new NewMachineWizard_Step1b_MachineNameAlreadyExistsForm(this.mainMenuForm, true, this.sDiggingWindowToEnter, this.keyBoard.Text);
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Visible = true;
                                            newMachineWizard_Step1b_MachineNameAlreadyExistsForm.Activate();
                                            this.DisposeAndClose();
                                            break;
                                        }
                                }
                            }
                            else
                            {
                                // Unique name: store it and go to step 2A through the overload
                                // taking false and the digging window.
                                this.newMachineWizard_TemporaryStore.MachineName = this.keyBoard.Text;
                                NewMachineWizard_Step2A_AskIfArticBoomForm wizardStep2AskIfArticed = new NewMachineWizard_Step2A_AskIfArticBoomForm(this.mainMenuForm, this.newMachineWizard_TemporaryStore, false, this.sDiggingWindowToEnter);
                                try
                                {
                                    wizardStep2AskIfArticed.Visible = true;
                                    wizardStep2AskIfArticed.Activate();
                                }
                                catch
                                {
                                }
                                this.DisposeAndClose();
                            }
                            break;
                        }
                }
            }
        }
        #endregion
        #region CheckIfIdenticalName
        /// <summary>
        /// Exact, case-sensitive match of the name against the list, skipping null entries and
        /// stopping at the first hit. When NumberOfMachines reports zero it returns false without
        /// reading the list. Example: with {"A", null, "B"}, "B" returns true after three checks
        /// and "b" returns false.
        /// </summary>
        private bool CheckIfIdenticalName(string[] sExcavatorsOnThisMachine, string sNameToCompareWith)
        {
            bool bIdenticalName = false;
            if (mainMenuForm.ex.NumberOfMachines() == 0)
            {
                bIdenticalName = false;
            }
            else
            {
                int i;
                for (i = 0; i < sExcavatorsOnThisMachine.Length; i++)
                {
                    if (sExcavatorsOnThisMachine[i] != null)
                    {
                        if (sExcavatorsOnThisMachine[i] == sNameToCompareWith)
                        {
                            bIdenticalName = true;
                            break;
                        }
                    }
                }
            }
            return bIdenticalName;
        }
        #endregion
        #region CopyInNew method
        /// <summary>
        /// Creates the copy for origin 3, with the form disabled while it works. Checks run in this
        /// order: machine limit, duplicate name, then the copy itself. On each failure an
        /// ExcavatorExistsForm is given this form and shown, this form is hidden and false is
        /// returned, so the caller strips the marker. True is returned only after a successful copy
        /// and switch.
        /// </summary>
        private bool CopyInNew()
        {
            this.Enabled = false;
            // The limit check uses >=, so with a maximum of 10 and 10 machines stored no copy is
            // attempted. Only this failure passes true to ExcavatorExistsForm.
            if (mainMenuForm.ex.NumberOfMachines() >= mainMenuForm.ex.MaxAllowableNumberOfMachines)
            {
                ExcavatorExistsForm machineExistsForm = new ExcavatorExistsForm(this, mainMenuForm, true);
                machineExistsForm.Visible = true;
                machineExistsForm.Activate();
                this.Visible = false;
                return false;
            }
            // A zero-length array can only gain entries by being reassigned through the ref
            // parameter.
            string[] sExcavatorsOnThisMachine = new string[0];
            mainMenuForm.ex.GetAllMachinesNames(ref sExcavatorsOnThisMachine);
            // The comparison uses the prefixed keyboard text, the same form in which the name is
            // copied below.
            bool bIdenticalName = CheckIfIdenticalName(sExcavatorsOnThisMachine, keyBoard.Text);
            if (bIdenticalName)
            {
                ExcavatorExistsForm machineExistsForm = new ExcavatorExistsForm(this, mainMenuForm);
                machineExistsForm.Visible = true;
                machineExistsForm.Activate();
                this.Visible = false;
                return false;
            }
            // Copies the current machine's data under the new prefixed name. The fallback shows
            // the same already-exists form used for a duplicate name.
            if (mainMenuForm.ex.CopyExcavatorFromCurrentToNew(keyBoard.Text, this.sCurrentExcavatorName))
            {
                // After the copy, the new machine becomes the current one under its name, and the
                // main form adjusts its values for it. The mode is then read and written back
                // under the now-current name, which is the copy's, and sensor calibration is
                // stopped.
                mainMenuForm.ex.StoreCurrentExcavator(keyBoard.Text, mainMenuForm.gpsOrRegularModeEnum);
                mainMenuForm.ex.ChangeCurrentExcavatorName(keyBoard.Text);
                mainMenuForm.ControlAndChangeValuesIfNecesaryContXAndLaser(keyBoard.Text);
                // write the mode (it is currently the same as the mode of the excavator we copies from)
                mainMenuForm.ex.WriteMode(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName));
                mainMenuForm.serialPortSupervisor.StopSensorCalibration();
            }
            else
            {
                ExcavatorExistsForm machineExistsForm = new ExcavatorExistsForm(this, mainMenuForm);
                machineExistsForm.Visible = true;
                machineExistsForm.Activate();
                this.Visible = false;
                return false;
            }
            return true;
        }
        #endregion

        #endregion
    }
}
