/*
 * Shows one yes/no question screen of the machine wizard, the MachineWizard_QuestionArticArm text,
 * and can be opened from five callers. Each constructor records its caller in ClassCreatedBy,
 * stores only the references that caller's route needs, applies the standard window settings and
 * then builds the labels and buttons. ClassCreatedBy then chooses whether the wizard step number
 * is shown, whether a wizard Back or a Cancel button is created, and which form BackButton_Pressed
 * opens before this one is closed and disposed. Graphic parameters, fonts, text strings and button
 * factories are all reached through mainMenuForm, so it must be set before any settings method
 * runs.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.EnterMachine;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.MachineSettings.NewMachine;

namespace TorlaLin.Forms.Settings.MachineSettings.NewMachine
{
    public class NewMachineWizard_Step2B_AskIfArticArmForm : ZalriViaForm
    {
        /// <summary>
        /// Records which constructor built the form. LabelSettings, ButtonSettings and
        /// BackButton_Pressed all switch on it, so it must be assigned before those methods run.
        /// </summary>
        private enum enumClassCreatedBy
        {
            Constructor1_Default,
            Constructor2_AccessedFromNewMachineWizard_Summary,
            Constructor3_AccessedFromEnterMachineForm,
            Constructor4_AccessedFromDiggingWarningsFormWizard,
            Constructor5_AccessedFromDiggingWarningsForm
        }

        /// <summary>
        /// The wizard form this one returns to on Back. Only the first and fourth constructors set
        /// it, and only their Back branch reads it.
        /// </summary>
        private NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2_AskIfArticBoomForm;

        /// <summary>
        /// Set by the first, second and fourth constructors. LabelSettings reads
        /// MachineHasArticBoom from it only in the Constructor1_Default case, and the Summary route
        /// passes it on. With the third or fifth constructor it stays null, which is why those
        /// cases never touch it.
        /// </summary>
        private NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;

        /// <summary>
        /// Set only by the third constructor and used only to rebuild EnterMachineForm when Back is
        /// pressed.
        /// </summary>
        private string sCurrentExcavatorName;

        /// <summary>
        /// The first constructor never assigns this field, so the initializer is what marks that
        /// route as Constructor1_Default.
        /// </summary>
        private enumClassCreatedBy ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

        private PictureBoxButton YesButton;

        private PictureBoxButton NoButton;

        private PictureBoxButton BackButton;

        private Label WizardWindowNumberLabel;

        private Label AskIfArticArmLabel;

        /// <summary>
        /// Stored by the fourth and fifth constructors, but only the fifth route reads it, passing
        /// it to the new DiggingWarningsForm.
        /// </summary>
        private string sDiggingWindowToEnter;

        /// <summary>
        /// Designer container. It is never filled here, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components = null;


        public NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2_AskIfArticBoomFormIncoming)
        {
            // The constructor has no ClassCreatedBy assignment and relies on the field default.
            // mainMenuForm has to be set before SetStandardWindowSettings and the settings methods
            // run, because they all read through it.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.newMachineWizard_Step2_AskIfArticBoomForm = newMachineWizard_Step2_AskIfArticBoomFormIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }


        public NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            // Assigned before InitializeComponent and the settings calls, so LabelSettings and
            // ButtonSettings see the Summary route and not the default.
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }
        

        public NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            // Only mainMenuForm and the excavator name are stored, so the temporary store and the
            // previous wizard form stay null on this route.
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }
        

        public NewMachineWizard_Step2B_AskIfArticArmForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step2A_AskIfArticBoomForm newMachineWizard_Step2_AskIfArticBoomFormIncoming, string sDiggingWindowToEnterIncoming)
        {
            // Same references as the first constructor, plus the digging window string.
            // ButtonSettings and BackButton_Pressed treat this route exactly like the default one.
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.newMachineWizard_Step2_AskIfArticBoomForm = newMachineWizard_Step2_AskIfArticBoomFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }
        

        public NewMachineWizard_Step2B_AskIfArticArmForm(DiggingWarningsForm DigIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // The DiggingWarningsForm argument is not stored. Back builds a fresh
            // DiggingWarningsForm instead.
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm;
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;           
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            ButtonSettings();
        }


        /// <summary>
        /// Reapplies the window settings and rebuilds the buttons and labels. Unlike the
        /// constructors, it runs ButtonSettings before LabelSettings. Each call creates new
        /// controls and subscribes new Pressed handlers.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException exp)
            {
                // When memory runs out, two message boxes report the current managed heap size. A
                // full collection is then forced, finalizers are awaited, and the method calls
                // itself to try again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(forceFullCollection: false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exp.ToString();
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Disposes the background picture box, buttons and labels and detaches the Pressed
        /// handlers. The final step, CloseAndDispose(this), closes and disposes the form itself.
        /// Every reference is null-checked, because BackButton exists only after ButtonSettings ran
        /// and WizardWindowNumberLabel only on the default route.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (WizardWindowNumberLabel != null)
            {
                WizardWindowNumberLabel.Dispose();
            }
            if (AskIfArticArmLabel != null)
            {
                AskIfArticArmLabel.Dispose();
            }
            // Handler removal runs after the buttons were disposed. It only reads the fields, so
            // it still works on disposed objects.
            if (YesButton != null)
            {
                YesButton.Pressed -= YesButton_Pressed;
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= NoButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (WizardWindowNumberLabel != null)
            {
                WizardWindowNumberLabel.Dispose();
            }
            if (AskIfArticArmLabel != null)
            {
                AskIfArticArmLabel.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        
        /// <summary>
        /// Draws the current-machine mode string onto the form graphics at the form location plus
        /// the tracking-label offsets. All five cases do this. Only the default route also adds the
        /// step-number label. The question label is then added for every route.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Text comes from GetModeCurrentMachine and is drawn, not added as a control,
                    // so it does not appear in Controls and DisposeAndClose does not remove it.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    WizardWindowNumberLabel = new Label();
                    base.Controls.Add(WizardWindowNumberLabel);
                    WizardWindowNumberLabel.Anchor = mainMenuForm.graphicParameters.WizardWindowNumberLabelAnchorStylesGet;
                    WizardWindowNumberLabel.Enabled = mainMenuForm.graphicParameters.WizardWindowNumberLabelEnabled;
                    WizardWindowNumberLabel.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f);
                    WizardWindowNumberLabel.ForeColor = this.mainMenuForm.graphicParameters.WizardWindowNumberLabelForeColor;
                    WizardWindowNumberLabel.Visible = this.mainMenuForm.graphicParameters.WizardWindowNumberLabelVisible;
                    WizardWindowNumberLabel.Size = new Size(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, this.mainMenuForm.graphicParameters.WizardWindowNumberLabelHeight);
                    // X is the screen width minus the scaled sum of side distance and label width,
                    // so the label sits a fixed distance from the right edge. For example, on a
                    // 1920-wide screen, if the adjusted sum comes back as 120, X is 1800. Y uses
                    // the top distance unscaled.
                    WizardWindowNumberLabel.Location = new Point(this.mainMenuForm.ComputerScreenResolution.Width - ZalriVia.SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    WizardWindowNumberLabel.BackColor = BackColor;                        
                    // The step text depends on the stored answer about the boom. False gives
                    // "3/11", and any other value gives "3/12". This needs
                    // newMachineWizard_TemporaryStore to be non-null, which the first constructor
                    // requires.
                    if (this.newMachineWizard_TemporaryStore.MachineHasArticBoom == false)
                    {
                        WizardWindowNumberLabel.Text = "3/11";
                    }
                    else
                    {
                        WizardWindowNumberLabel.Text = "3/12";
                    }                        
                    WizardWindowNumberLabel.BringToFront();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                    break;
            }
            // Position 10,60 and size 500x150 are fixed pixel values and are not passed through
            // AdjustToScreenSize, unlike the fonts.
            AskIfArticArmLabel = new Label();
            base.Controls.Add(AskIfArticArmLabel);
            AskIfArticArmLabel.Anchor = mainMenuForm.graphicParameters.TellWhatToDoLabelAnchorStylesGet;
            AskIfArticArmLabel.Enabled = mainMenuForm.graphicParameters.TellWhatToDoLabelEnabled;
            AskIfArticArmLabel.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f);
            AskIfArticArmLabel.ForeColor = this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor;
            AskIfArticArmLabel.Location = new Point(10, 60);
            AskIfArticArmLabel.Visible = this.mainMenuForm.graphicParameters.TellWhatToDoLabelVisible;
            AskIfArticArmLabel.Text = this.mainMenuForm.allTextStrings.MachineWizard_QuestionArticArm;
            AskIfArticArmLabel.BackColor = BackColor;
            AskIfArticArmLabel.Size = new Size(500, 150);
        }


        /// <summary>
        /// Yes and No buttons come from the shared button factory for every route. Which
        /// Back-position button is created depends on the caller, but both kinds send their Pressed
        /// event to BackButton_Pressed.
        /// </summary>
        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += YesButton_Pressed;
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += NoButton_Pressed;
            new Rectangle(base.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, base.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            switch (ClassCreatedBy)
            {
                // All five enum values are listed below, so this return is reached only if
                // ClassCreatedBy holds some other value. BackButton then stays null.
                default:
                    return;
                    
                case enumClassCreatedBy.Constructor1_Default:
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard:
                        // Wizard routes, the default and the one from digging warnings, get a
                        // wizard Back button that steps back to the previous wizard form.
                        BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                        BackButton.Pressed += BackButton_Pressed;
                        return;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                        // Routes entered from outside the wizard sequence (the summary, the
                        // enter-machine form and the digging warnings form) get a Cancel button
                        // instead.
                        BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(this.mainMenuForm, this);
                        BackButton.Pressed += BackButton_Pressed;
                        return;
            }
        }
        

        private void YesButton_Pressed(object sender, EventArgs e)
        {
        }     
        

        private void NoButton_Pressed(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Opens the caller's form and then closes and disposes this one. The caller's form is made
        /// visible before this form is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                default:
                    return;
                    
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsFormWizard:
                    // The earlier wizard form was kept alive, so Back just shows and activates it
                    // again. It is not recreated. This must only be reached on routes that stored
                    // that form, or the reference is null.
                    newMachineWizard_Step2_AskIfArticBoomForm.Visible = true;
                    newMachineWizard_Step2_AskIfArticBoomForm.Activate();
                    ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
                    return;
                    
                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // A new summary is built from the same temporary store, so any answers
                    // collected so far carry over. The 5 is passed through unchanged.
                    NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(this.mainMenuForm, this.newMachineWizard_TemporaryStore, 5);
                    newMachineWizard_Summary.Visible = true;
                    newMachineWizard_Summary.Activate();
                    ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
                    return;
                    
                case enumClassCreatedBy.Constructor3_AccessedFromEnterMachineForm:
                    // A new EnterMachineForm is built for the stored excavator name, with the
                    // arguments 5 and true passed through as they stand.
                    EnterMachineForm enterMachineForm = new EnterMachineForm(this.mainMenuForm, this.sCurrentExcavatorName, 5, true);
                    enterMachineForm.Visible = true;
                    enterMachineForm.Activate();
                    ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
                    return;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm:
                    // The warnings form is rebuilt with a fresh result from
                    // CheckExcavatorSettingsOKBeforeDigging. The settings check therefore runs
                    // again each time Back is pressed, not only once.
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), this.sDiggingWindowToEnter);
                    // Any exception while showing or activating the warnings form is swallowed.
                    // This form is still closed afterwards.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch
                    {;}
                    ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
                    return;
            }
        }       


        /// <summary>
        /// Standard designer disposal. The component container is released only on an explicit
        /// dispose, and the base form cleanup always runs.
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
        /// Layout is suspended while DPI auto-scaling, scrolling and the 638x455 client size are
        /// set. It is resumed without an immediate layout pass, so the later settings methods add
        /// controls to an already configured form.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new System.Drawing.Size(638, 455);
            Name = "NewMachineWizard_Step2B_AskIfArticArmForm";
            Text = "NewMachineWizard_Step2B_AskIfArticArmForm";
            ResumeLayout(performLayout: false);
        }
    }
}
