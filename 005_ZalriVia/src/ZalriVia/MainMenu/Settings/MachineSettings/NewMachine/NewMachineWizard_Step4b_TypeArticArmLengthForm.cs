/*
 * Collects the length of an excavator's articulated arm on an on-screen calculator and sends it on
 * according to which of five callers built the form. Each constructor records its caller in
 * ClassCreatedBy and fills only the fields that caller supplies. LabelSettings,
 * NavigationButtonSettings and both button handlers branch on that value, so it must be set before
 * any of them run. Saving either writes to the temporary wizard store or to the excavator settings
 * through mainMenuForm.ex, then opens the next or calling form and closes this one. A zero entry
 * is never saved; it disables this form and opens a warning form instead.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ClassDefinitionsCE;
using ZalriVia.GraphicClasses;
using ZalriVia.ExcavatorRelated.Classes;
using ZalriVia.MainMenu;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.MachineSettings.EnterMachine;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.Settings;
using OpenNETCF.WindowsCE.Forms;



namespace ZalriVia.MainMenu.Settings.MachineSettings.NewMachine
{
    class NewMachineWizard_Step4b_TypeArticArmLengthForm : ZalriViaForm
    {

        /// <summary>
        /// Records which constructor built the form, and so which caller it returns to and where
        /// the entered length is stored.
        /// </summary>
        private enum enumClassCreatedBy { Constructor1_Default, Constructor2_AccessedFromNewMachineWizard_Summary, Constructor3_AccessedFromStep3_via_EnterMachineForm, Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing, Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it
        /// unless components are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set only by constructors 1 and 4; the Back handler in those modes shows this earlier
        /// step again instead of building a new form.
        /// </summary>
        NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthForm;
        /// <summary>
        /// Set by constructors 1, 2 and 4 and null in the other modes, so only those branches read
        /// or write it.
        /// </summary>
        NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStore;
        /// <summary>
        /// Set only by constructor 3, where it names the stored machine whose length is read and
        /// written.
        /// </summary>
        string sCurrentExcavatorName;
        /// <summary>
        /// Set by constructors 4 and 5 and passed on unchanged to the forms opened afterwards.
        /// </summary>
        string sDiggingWindowToEnter;
        enumClassCreatedBy ClassCreatedBy;
        Calculator calculator;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        System.Windows.Forms.Label WizardWindowNumberLabel;

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit dispose, not from a finalizer, and only
            // if it was created.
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
            // NewMachineWizard_Step4b_TypeArticArmLengthForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewMachineWizard_Step4b_TypeArticArmLengthForm";
            this.Text = "NewMachineWizard_Step4b_TypeArticArmLengthForm";
            this.ResumeLayout(false);

        }




        #region Constructors

        /// <summary>
        /// Wizard mode: the calculator is not prefilled, and Back returns to the step 4a form
        /// passed in here.
        /// </summary>
        internal NewMachineWizard_Step4b_TypeArticArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthFormIncoming)
        {
            //Constructor1_Default
            ClassCreatedBy = enumClassCreatedBy.Constructor1_Default;

            // InitializeComponent and the assignment of mainMenuForm must come before the
            // Calculator is built, because the Calculator reads mainMenuForm.graphicParameters.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.newMachineWizard_Step4a_TypeArmLengthForm = newMachineWizard_Step4a_TypeArmLengthFormIncoming;
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            // Runs last because it switches on ClassCreatedBy, which is set at the top of the
            // constructor.
            NavigationButtonSettings();
        }

        /// <summary>
        /// Edit-from-summary mode: the calculator is prefilled from the draft's current
        /// ArticArmLength string so the user edits the earlier entry.
        /// </summary>
        internal NewMachineWizard_Step4b_TypeArticArmLengthForm(MainMenuForm mainMenuFormIncoming, NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming)
        {
            //Constructor2_AccessedFromNewMachineWizard_Summary
            ClassCreatedBy = enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            // Text can only be set after the calculator exists; setting it before would throw on a
            // null field.
            calculator.Text = newMachineWizard_TemporaryStore.ArticArmLength;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            NavigationButtonSettings();
        }

        /// <summary>
        /// Edit-a-saved-machine mode: there is no draft store, so values are read from and written
        /// to the settings of the named machine.
        /// </summary>
        internal NewMachineWizard_Step4b_TypeArticArmLengthForm(MainMenuForm mainMenuFormIncoming, string sCurrentExcavatorNameIncoming)
        {
            //Constructor3_AccessedFromEnterMachineForm
            ClassCreatedBy = enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.sCurrentExcavatorName = sCurrentExcavatorNameIncoming;
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            // Prefills only if the machine is stored as having an articulated arm and its stored
            // length is above zero; a stored length of 0, or no articulated arm, leaves the field
            // empty.
            if (mainMenuForm.ex.ReadArticArmBool(this.sCurrentExcavatorName) && mainMenuForm.ex.ReadArticArmLength(this.sCurrentExcavatorName) > 0) calculator.Text = mainMenuForm.ex.ReadArticArmLength(this.sCurrentExcavatorName).ToString();
            else calculator.Text = "";
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            NavigationButtonSettings();
        }

        /// <summary>
        /// Entire-machine-missing mode: it behaves like wizard mode, but also keeps the window name
        /// to enter so it can be handed to step 5.
        /// </summary>
        internal NewMachineWizard_Step4b_TypeArticArmLengthForm(NewMachineWizard_TemporaryStore newMachineWizard_TemporaryStoreIncoming, NewMachineWizard_Step4a_TypeArmLengthForm newMachineWizard_Step4a_TypeArmLengthFormIncoming, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            //Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing
            ClassCreatedBy = enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newMachineWizard_TemporaryStore = newMachineWizard_TemporaryStoreIncoming;
            this.newMachineWizard_Step4a_TypeArmLengthForm = newMachineWizard_Step4a_TypeArmLengthFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            // Starts empty so the user must type a value.
            calculator.Text = "";
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            NavigationButtonSettings();
        }

        /// <summary>
        /// Single-value-missing mode: the bool only tells this overload apart from the others and
        /// is never read; the value is written straight to the current excavator's settings.
        /// </summary>
        internal NewMachineWizard_Step4b_TypeArticArmLengthForm(bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming, MainMenuForm mainMenuFormIncoming)
        {
            //Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing
            ClassCreatedBy = enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing;

            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaMachineMeasurements, mainMenuForm);
            // Starts empty; the stored length is not shown here, unlike constructor 3.
            calculator.Text = "";
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            LabelSettings();
            NavigationButtonSettings();
        }
        #endregion Constructors

        /// <summary>
        /// Applies the window settings again and rebuilds the buttons and labels through the same
        /// mode-driven methods the constructors use.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                NavigationButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it reports the memory in use, forces a collection, waits
                // for finalizers, and then calls itself again to retry.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // Reading the exception only marks the variable as used; the result is discarded.
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the controls this form created, removes the button handlers, and then closes
        /// the form through the shared helper.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (WizardWindowNumberLabel != null) { WizardWindowNumberLabel.Dispose(); }

            // Each handler is removed twice; this is harmless because removing a handler that is
            // no longer attached does nothing.
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new System.EventHandler(NextButton_Pressed); }

            // Repeats the first round of disposal before the form itself is closed.
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (WizardWindowNumberLabel != null) { WizardWindowNumberLabel.Dispose(); }

            // CloseAndDispose is the last step, so every reference above is still valid when it is
            // disposed.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Graphic Elements

        #region Labels

        /// <summary>
        /// Every mode draws the current-machine mode text at the tracking position on the form's
        /// drawing surface; only wizard mode also adds the step counter label.
        /// </summary>
        private void LabelSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                    // Position is the form's own Location plus the configured side and top
                    // offsets, so the text follows the form if it is not at the origin.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    #region WizardWindowNumberLabel

                    // The step counter is created only in wizard mode; in every other mode this
                    // field stays null, which DisposeAndClose allows for.
                    WizardWindowNumberLabel = new System.Windows.Forms.Label();
                    this.Controls.Add(WizardWindowNumberLabel);
                    WizardWindowNumberLabel.Anchor = mainMenuForm.graphicParameters.WizardWindowNumberLabelAnchorStylesGet;
                    WizardWindowNumberLabel.Enabled = mainMenuForm.graphicParameters.WizardWindowNumberLabelEnabled;
                    WizardWindowNumberLabel.Font = SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f);
                    WizardWindowNumberLabel.ForeColor = mainMenuForm.graphicParameters.WizardWindowNumberLabelForeColor;
                    WizardWindowNumberLabel.Visible = mainMenuForm.graphicParameters.WizardWindowNumberLabelVisible;
                    WizardWindowNumberLabel.Size = new Size(mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, mainMenuForm.graphicParameters.WizardWindowNumberLabelHeight);
                    // X is the screen width minus the scaled sum of side distance and label width;
                    // for example, with a width of 800 and a scaled sum of 120, the label starts
                    // at 680. Y uses the top distance without scaling.
                    WizardWindowNumberLabel.Location = new Point(mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    WizardWindowNumberLabel.BackColor = BackColor;
                    // Text depends on which articulated parts the draft has: arm only gives 5/11,
                    // and boom plus arm gives 7/13. Any other combination leaves the text unset.
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == false && newMachineWizard_TemporaryStore.MachineHasArticArm == true) WizardWindowNumberLabel.Text = "5/11";
                    if (newMachineWizard_TemporaryStore.MachineHasArticBoom == true && newMachineWizard_TemporaryStore.MachineHasArticArm == true) WizardWindowNumberLabel.Text = "7/13";
                    // Brought to the front so the label is drawn above the other controls added to
                    // the form.
                    WizardWindowNumberLabel.BringToFront();

                    #endregion WizardWindowNumberLabel
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }
        }
        #endregion Labels

        #region Buttons

        /// <summary>
        /// Picks the button pair by mode: the wizard modes get wizard Back and Next buttons, and
        /// the editing modes get Cancel and Save. Both buttons are stored in the same two fields,
        /// so the handlers below serve every mode.
        /// </summary>
        private void NavigationButtonSettings()
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    // Modes 1 and 4 share the wizard back button because both return to the step
                    // 4a form held in the field.
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                case enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The other three modes leave without saving, so a Cancel button takes the
                    // Back slot.
                    BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
                    break;
            }

            {
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor1_Default:
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                        break;

                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    case enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // The Save button type is Calculator, matching the calculator next button
                        // used in wizard modes.
                        NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
                        NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                        break;
                }
            }
        }

        /// <summary>
        /// Leaves without saving: it reopens or rebuilds the calling form for the mode and then
        /// always closes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_Default:
                case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                    // The earlier step form is reused, not rebuilt, so whatever was entered there
                    // stays.
                    newMachineWizard_Step4a_TypeArmLengthForm.Visible = true;
                    newMachineWizard_Step4a_TypeArmLengthForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                    // A fresh summary is built from the unchanged draft, using the same arguments
                    // as the save path.
                    NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 6);
                    newMachineWizard_Summary.Visible = true;
                    newMachineWizard_Summary.Activate();
                    break;

                case enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
                    EnterMachineForm enterMachineForm = new EnterMachineForm(mainMenuForm, sCurrentExcavatorName, 6, true);
                    enterMachineForm.Visible = true;
                    enterMachineForm.Activate();
                    break;

                case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                    // The settings check runs here on unchanged settings, so the warnings form
                    // still reports the missing value.
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch { }
                    break;
            }

            // Runs after every branch, so the form closes even if no case matched.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Saves only a non-zero entry; the mode decides where it is stored and which form opens
        /// next, and every saving branch then closes this form.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // The calculator reports the zero check itself, so this handler does not parse the
            // text.
            if (calculator.EnteredNumberIsZero == false)
            {
                switch (ClassCreatedBy)
                {
                    case enumClassCreatedBy.Constructor2_AccessedFromNewMachineWizard_Summary:
                        // The value is stored as text in the draft; nothing is written to machine
                        // settings until the wizard itself finishes.
                        newMachineWizard_TemporaryStore.ArticArmLength = calculator.Text;
                        NewMachineWizard_Summary newMachineWizard_Summary = new NewMachineWizard_Summary(mainMenuForm, newMachineWizard_TemporaryStore, 6);
                        newMachineWizard_Summary.Visible = true;
                        newMachineWizard_Summary.Activate();

                        UseFulDisposeMethods.CloseAndDispose(this);
                        break;

                    case enumClassCreatedBy.Constructor3_AccessedFromStep3_via_EnterMachineForm:
                        // Written straight to the named machine's stored settings before the
                        // machine form is rebuilt, so the rebuilt form shows the new value.
                        mainMenuForm.ex.WriteArticArmLength(this.sCurrentExcavatorName, calculator.Text);
                        EnterMachineForm enterMachineForm = new EnterMachineForm(mainMenuForm, this.sCurrentExcavatorName, 6, true);
                        enterMachineForm.Visible = true;
                        enterMachineForm.Activate();

                        UseFulDisposeMethods.CloseAndDispose(this);
                        break;

                    case enumClassCreatedBy.Constructor5_AccessedFromDiggingWarningsForm_SingleValueMissing:
                        // Uses the current excavator name from mainMenuForm.ex, because
                        // sCurrentExcavatorName is null in this mode.
                        mainMenuForm.ex.WriteArticArmLength(this.mainMenuForm.ex.GetCurrentExcavatorName, calculator.Text);
                        // The settings check runs after the write, so the warnings form rechecks
                        // with the new length.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch { }

                        UseFulDisposeMethods.CloseAndDispose(this);
                        break;

                    // In wizard mode and in the entire-machine-missing mode, the value goes into the
                    // draft and the control arm step for a machine with an articulated arm follows.
                    // That step closes itself at once when the bucket sensor sits on the bucket.
                    case enumClassCreatedBy.Constructor1_Default:
                    case enumClassCreatedBy.Constructor4_AccessedFromDiggingWarningsForm_EntireMachineMissing:
                        newMachineWizard_TemporaryStore.ArticArmLength = calculator.Text;
                        // Only the wizard mode omits the digging window name; the
                        // entire-machine-missing mode passes it on so the wizard can still reach
                        // that window.
                        NewMachineWizard_Step5_TypeCtrlLengthForm nextForm = ClassCreatedBy == enumClassCreatedBy.Constructor1_Default
                            ? new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, true)
                            : new NewMachineWizard_Step5_TypeCtrlLengthForm(mainMenuForm, newMachineWizard_TemporaryStore, true, sDiggingWindowToEnter);
                        try
                        {
                            nextForm.Visible = true;
                            nextForm.Activate();
                        }
                        catch (ObjectDisposedException) { }

                        UseFulDisposeMethods.CloseAndDispose(this);
                        break;

                    // Every current enum value has its own case, so this branch runs only if a
                    // mode is added without one; it then just closes the form.
                    default:
                        UseFulDisposeMethods.CloseAndDispose(this);
                        break;
                }
            }
            else
            {
                // The form is disabled, not closed, so the entered state stays while the warning
                // form, which is given this form, is open.
                this.Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZeroForm = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZeroForm.Visible = true;
                valueCanNotBeZeroForm.Activate();
            }
        }


        #endregion Buttons

        #endregion Graphic Elements
    }
}
