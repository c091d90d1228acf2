/*
 * Lets the user choose between two reference modes, bucket and laser, for the digging mode being
 * configured. It runs either as one step of a multi-window wizard or as a single edit opened from
 * a settings summary. The PreviousForm value given to a constructor decides which Back and Next
 * buttons are built, how the list selection is preset, where the choice is kept and which window
 * comes next. In the summary paths the choice is written straight into stored digging settings
 * through mainMenuForm.ex, under a separate path for each mode. In the wizard paths it is only
 * placed in a SetParametersTemporarilyClass that is handed on to the next wizard window. Each
 * constructor runs InitializeComponent, then the standard window settings, then
 * AddControlsAndCreateObjects, and DisposeAndClose releases everything when the user navigates
 * away.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Window holding a two-item list of reference modes plus Back, Next and Details buttons. It
    /// builds on ZalriViaForm, which supplies the mainMenuForm reference, the Graphics_ZalriViaForm
    /// surface that LabelSettings draws on, and the PictureBox_ZalriViaForm that DisposeAndClose
    /// releases.
    /// </summary>
    internal class ChangeReferenceModeForm : ZalriViaForm
    {
        private IContainer components;
        /// <summary>
        /// Window created by NextButton_Pressed for the step after this one. It is not shown here;
        /// it is handed to TellThingsHaveBeenChosenForm together with the chosen item's text.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Back, Next and Details come from mainMenuForm.gmc.buttonMet. Back and Next are created
        /// only for the PreviousForm values named in ButtonSettings, so either can still be null,
        /// which is why DisposeAndClose checks each one before use.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Digging mode being configured. It picks the per-mode ReturnPath_ method in
        /// NextButton_Pressed and CheckRightBox, and the step total drawn by LabelSettings.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Wizard-only holder for the chosen reference mode. Only the second constructor sets it,
        /// and only the wizard branches of ReferenceModesListBoxSettings and NextButton_Pressed
        /// read it, so a window opened with a wizard PreviousForm value must be built with that
        /// constructor.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Item 0 is bucket and item 1 is laser, fixed by the AddItem order in
        /// ReferenceModesListBoxSettings. NextButton_Pressed and CheckRightBox both depend on that
        /// mapping.
        /// </summary>
        private OneColumnListBox ReferenceModesListBox;
        /// <summary>
        /// Window that opened this one. Its values fall into a summary group (DiggingSettings,
        /// WizardDiggingSettingsSummary, MainMenuWizardSummary, newDiggingsSettingsWizardSummary)
        /// and a wizard group (MainMenuFormWizard, DiggingSettingsWizard,
        /// newDiggingsSettingsWizard), and most methods here switch on that split.
        /// </summary>
        private PreviousForm previousFormEnum;
        /// <summary>
        /// List index handed back unchanged to DiggingSettingsForm or ChangeDiggingModeForm. Only
        /// the first constructor sets it, so a window built with the second one passes 0.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Read on every setup from mainMenuForm.ex. In the wizard group it adds one to the step
        /// total that LabelSettings draws for most digging modes.
        /// </summary>
        private bool bCompassInSystem;

        /// <summary>
        /// Follows the usual WinForms pattern: the component container is released only on an
        /// explicit Dispose (disposing is true), never during finalization, and then the base form
        /// releases its own handle and child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling against a 96 dpi design base, so sizes grow on higher-DPI
        /// screens, and a client area of 638 by 455 before scaling. Layout is suspended while these
        /// properties change and resumed without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "ChangeReferenceModeForm";
            this.Text = "ChangeReferenceModeForm";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Constructor for the summary paths. It keeps the caller's list index so that Back and
        /// Next can reopen DiggingSettingsForm at the same place. It leaves
        /// setParametersTemporarilyClass null, so it only suits PreviousForm values in the summary
        /// group.
        /// </summary>
        internal ChangeReferenceModeForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            this.InitializeComponent();
            // mainMenuForm must be assigned before SetStandardWindowSettings and
            // AddControlsAndCreateObjects, because both reach through it. The mode and
            // PreviousForm fields must also be set first, because ButtonSettings, LabelSettings
            // and ReferenceModesListBoxSettings switch on them.
            base.mainMenuForm = mainMenuFormIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // Window settings are applied before AddControlsAndCreateObjects, which draws text at
            // positions computed from this form's Location.
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor for the wizard paths. It receives the shared temporary parameter object that
        /// the wizard branches read and fill. The list index field is not set here and keeps its
        /// default of 0.
        /// </summary>
        internal ChangeReferenceModeForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            this.InitializeComponent();
            base.mainMenuForm = mainMenuFormIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            this.setParametersTemporarilyClass = setParametersTempClassIncoming;
            // The same ordering applies as in the other constructor: fields are assigned first,
            // then window settings, then control creation.
            base.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Reads the two sensor flags, then builds buttons, draws labels and fills the list, in
        /// that order. The flags come first because LabelSettings reads bCompassInSystem.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                // Both flags are read again each time this method runs, including the retry after
                // an out-of-memory failure.
                this.bLaserSensorInSystem = base.mainMenuForm.ex.ReadLaserIncluded();
                this.bCompassInSystem = base.mainMenuForm.ex.ReadCompassIncluded();
                this.ButtonSettings();
                this.LabelSettings();
                this.ReferenceModesListBoxSettings();
            }
            catch (OutOfMemoryException exception)
            {
                // On OutOfMemoryException the user sees two message boxes, the second giving the
                // managed heap size reported by GC.GetTotalMemory(false). A full collection and a
                // wait for pending finalizers follow, and the whole method then starts over from
                // the sensor reads.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Creates Back and Next according to the PreviousForm group, always creates Details, and
        /// wires each button's Pressed event to the matching handler in this class.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle buttonPosition = new Rectangle(base.Location.X + base.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, ((base.Location.Y + base.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height) - base.mainMenuForm.graphicParameters.MenuBackButtonHeight) - base.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, base.mainMenuForm.graphicParameters.MenuBackButtonWidth, base.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle selectButtonPosition = new Rectangle(((base.Location.X + base.mainMenuForm.graphicParameters.MenuWindowSizeGet.Width) - base.mainMenuForm.graphicParameters.SelectButtonWidth) - base.mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, (base.Location.Y + base.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height) - base.mainMenuForm.graphicParameters.SelectButtonHeight - base.mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, base.mainMenuForm.graphicParameters.SelectButtonWidth, base.mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle leftOfSelectButtonPosition = new Rectangle(selectButtonPosition.X - 140, selectButtonPosition.Y, base.mainMenuForm.graphicParameters.SelectButtonWidth, base.mainMenuForm.graphicParameters.SelectButtonHeight);
            switch (this.previousFormEnum)
            {
                // Summary group: a regular use button acts as Next and a regular back button acts
                // as Back, both sharing the handlers that the wizard buttons use.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    this.NextButton = base.mainMenuForm.gmc.buttonMet.GetRegularUseButton(base.mainMenuForm, this);
                    this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
                    this.BackButton = base.mainMenuForm.gmc.buttonMet.GetRegularBackButton(base.mainMenuForm, this);
                    this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                    break;

                // Wizard group: wizard-styled Back and Next buttons. Any PreviousForm value
                // outside both groups gets neither button, so both fields stay null.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    this.BackButton = base.mainMenuForm.gmc.buttonMet.GetWizardBackButton(base.mainMenuForm, this);
                    this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
                    this.NextButton = base.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(base.mainMenuForm, this);
                    this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);
                    break;
            }
            // Details is created for every PreviousForm value, independent of the switch above.
            this.DetailsButton = base.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(base.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(this.DetailsButton_Pressed);
        }

        /// <summary>
        /// Applies the list choice and prepares the following window. In the summary group the
        /// choice is written to stored settings at once; in the wizard group it only goes into
        /// setParametersTemporarilyClass. In both cases the next window is handed to
        /// TellThingsHaveBeenChosenForm rather than shown here.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            switch (this.previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // ChosenItem is first synced to the current selection, and the switch below
                    // reads ChosenItem. For example, with bucket highlighted, SelectedIndex 0
                    // becomes ChosenItem 0 and the case 0 branch runs. Indexes other than 0 and 1
                    // write no reference mode but still lead to DiggingSettingsForm.
                    this.ReferenceModesListBox.ChosenItem = this.ReferenceModesListBox.SelectedIndex;
                    // Before the mode is written, the shared digging setting at path 13 is stored
                    // as false. ReturnPath_SharedDiggingSettings also fills ex.sStringThatHasNoUse
                    // and ex.bLengthMeasurement through out parameters as a side effect.
                    base.mainMenuForm.ex.DigSet_StoreBoolValue(base.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), false, false);
                    switch (this.ReferenceModesListBox.ChosenItem)
                    {
                        // Bucket selected: DiggingReferenceModeBucket is written to the current
                        // mode's path 2 setting. For example, TrenchDigging writes it under
                        // ReturnPath_TrenchDigging(2, ...).
                        case 0:
                        {
                            // Each mode has its own ReturnPath_ method, and PlaneDigging uses
                            // ReturnPath_LevelDigging. C# evaluates arguments left to right, so
                            // the ReturnPath call sets ex.bLengthMeasurement through its out
                            // parameter before that field is read as the second argument. Moving
                            // that argument ahead would pass whatever value an earlier call left
                            // behind.
                            Possible_Projects_OneDTwoD topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_LevelDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_CanalDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                case Possible_Projects_OneDTwoD.WallDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_WallDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;

                                // Any other digging mode stores nothing. The settings window below
                                // is still created.
                                default:
                                    break;
                            }
                            break;
                        }
                        // Laser selected: uses the same per-mode paths as the bucket branch but
                        // writes DiggingReferenceModeLaser, so CheckRightBox later reads it back
                        // as index 1.
                        case 1:
                        {
                            Possible_Projects_OneDTwoD topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_LevelDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_CanalDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                case Possible_Projects_OneDTwoD.WallDigging:
                                    base.mainMenuForm.ex.DigSet_StoreStringValue(base.mainMenuForm.ex.ReturnPath_WallDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement, base.mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;

                                default:
                                    break;
                            }
                            break;
                        }
                    }
                    // DiggingSettingsForm is constructed only after the write above. It receives
                    // the saved list index, PreviousForm and mode so that it opens in the same
                    // context this window came from.
                    this.NextForm = new DiggingSettingsForm(base.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    break;

                // Wizard group: nothing is written to stored settings here. The choice is only
                // recorded in the shared temporary object, which the next wizard window receives.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Disabling this window stops it from taking further presses while the
                    // following windows are created and shown.
                    base.Enabled = false;
                    // This branch reads SelectedIndex directly, without going through ChosenItem.
                    // Indexes other than 0 and 1 leave ReferenceMode at whatever it held before.
                    switch (this.ReferenceModesListBox.SelectedIndex)
                    {
                        case 0:
                            this.setParametersTemporarilyClass.ReferenceMode = base.mainMenuForm.ex.DiggingReferenceModeBucket;
                            break;

                        case 1:
                            this.setParametersTemporarilyClass.ReferenceMode = base.mainMenuForm.ex.DiggingReferenceModeLaser;
                            break;
                    }
                    // The same SetParametersTemporarilyClass instance is passed on, so the next
                    // step sees the value just set along with anything earlier steps stored in it.
                    this.NextForm = new DiggingHeightOrJustHeightsForm(base.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                    break;
            }
            // Both groups reach this line. The confirmation window gets this window, the prepared
            // next window, the display text of the selected item and the Navigation_Choose
            // caption, and is shown and activated right away.
            new TellThingsHaveBeenChosenForm(this, this.NextForm, this.mainMenuForm, this.ReferenceModesListBox.ItemName(this.ReferenceModesListBox.SelectedIndex), base.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Opens the details window for the currently highlighted reference mode, passing this
        /// window and an empty string. This window is disabled first, and nothing in this class
        /// enables it again.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            ReferenceMode_DetailsForm detailsForm = new ReferenceMode_DetailsForm(base.mainMenuForm, this, "", this.ReferenceModesListBox.SelectedIndex);
            detailsForm.Activate();
            detailsForm.Visible = true;
        }

        /// <summary>
        /// Returns to the window before this one in each group, reusing the saved list index,
        /// PreviousForm and mode. The new window is made visible and activated before this one is
        /// disposed, so a window stays on screen throughout.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            switch (this.previousFormEnum)
            {
                // Summary group goes back to DiggingSettingsForm. The saved index lets that form
                // reopen at the same list position it had when this window was opened.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    new DiggingSettingsForm(base.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum) { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;

                // Wizard group goes back to ChangeDiggingModeForm, passing an empty string as the
                // last argument. With the second constructor the index passed here is 0.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    new ChangeDiggingModeForm(base.mainMenuForm, this.topLevelDiggingModeEnum, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, "") { Visible = true }.Activate();
                    this.DisposeAndClose();
                    return;
            }
        }

        /// <summary>
        /// Creates the list with its title and empty-list text, adds the two modes, and presets the
        /// selection from wherever the current value is kept for this PreviousForm group.
        /// </summary>
        private void ReferenceModesListBoxSettings()
        {
            this.ReferenceModesListBox = new OneColumnListBox(this, base.mainMenuForm.allTextStrings.Digging_ReferenceMode, base.mainMenuForm.allTextStrings.Bucket_NoBucketsText, base.mainMenuForm);
            // Order matters: bucket must be item 0 and laser item 1 to match the switches in
            // NextButton_Pressed and CheckRightBox. Adding or reordering items means updating all
            // three places.
            this.ReferenceModesListBox.AddItem(base.mainMenuForm.allTextStrings.Digging_ReferenceBucket);
            this.ReferenceModesListBox.AddItem(base.mainMenuForm.allTextStrings.Digging_ReferenceLaser);
            switch (this.previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Summary group: CheckRightBox sets ChosenItem from stored settings, and the
                    // visible selection is then copied from it, so the list opens on the saved
                    // mode.
                    this.CheckRightBox();
                    this.ReferenceModesListBox.SelectedIndex = this.ReferenceModesListBox.ChosenItem;
                    break;

                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard group: a stored laser value selects item 1. Any other value,
                    // including one that was never set, selects item 0, so bucket is the default.
                    // This requires setParametersTemporarilyClass, which only the second
                    // constructor provides.
                    if (this.setParametersTemporarilyClass.ReferenceMode == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.SelectedIndex = 1;
                    }
                    else
                    {
                        this.ReferenceModesListBox.SelectedIndex = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Maps the stored reference-mode string for the current digging mode to a list index: the
        /// bucket string gives 0 and the laser string gives 1. A value matching neither, or a mode
        /// not listed, leaves ChosenItem as it was. For example, if the stored TrenchDigging value
        /// equals DiggingReferenceModeLaser, the first test fails, the second matches and
        /// ChosenItem becomes 1.
        /// </summary>
        private void CheckRightBox()
        {
            Possible_Projects_OneDTwoD topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
            switch (topLevelDiggingModeEnum)
            {
                // PlaneDigging reads the LevelDigging path, the same one NextButton_Pressed writes
                // for it, so a saved choice reads back as the same mode. Each test calls
                // ReturnPath_ again, which refreshes the out fields on ex before every read.
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_LevelDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_LevelDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                case Possible_Projects_OneDTwoD.TrenchDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_TrenchDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                case Possible_Projects_OneDTwoD.ProfileDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_ProfileDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                case Possible_Projects_OneDTwoD.CanalDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_CanalDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_CanalDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                case Possible_Projects_OneDTwoD.WallDigging:
                    if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_WallDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        this.ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (base.mainMenuForm.ex.DigSet_ReturnStringValue(base.mainMenuForm.ex.ReturnPath_WallDigging(2, out base.mainMenuForm.ex.sStringThatHasNoUse, out base.mainMenuForm.ex.bLengthMeasurement), base.mainMenuForm.ex.bLengthMeasurement) == base.mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        this.ReferenceModesListBox.ChosenItem = 1;
                    }
                    break;

                // Digging modes not listed above leave ChosenItem untouched.
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws text straight onto the form's graphics: the current machine mode near the top-left
        /// and, in the wizard group only, a step counter near the right edge. This window is always
        /// step 2; the total depends on the digging mode and, for some modes, on bCompassInSystem.
        /// </summary>
        private void LabelSettings()
        {
            Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
            PreviousForm previousFormEnum = this.previousFormEnum;
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Step totals: PlaneDigging 4, DualGradeDigging 7, SingleGradeDigging 6 with a
                    // compass and 5 without, ProfileDigging 7 or 6, and TrenchDigging,
                    // CanalDigging and WallDigging 8 or 7. A compass adds one step for every mode
                    // except PlaneDigging and DualGradeDigging.
                    topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The mode label is offset from the form's Location by the
                            // tracking-label distances and uses Font_Regular_10f adjusted to the
                            // screen size, in the tracking-label colour.
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            // The counter's x is the screen width minus the screen-adjusted sum of
                            // its side distance and width, so it aligns to the screen's right edge
                            // rather than the form's. With a 1920-wide screen and an adjusted sum
                            // of 150, it starts at 1770. Its y is the raw top distance and is not
                            // offset by Location.
                            base.Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            // A compass raises this mode's total from 5 to 6. Each branch returns
                            // right after drawing, so only one counter is ever drawn.
                            if (this.bCompassInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("2/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                return;
                            }
                            base.Graphics_ZalriViaForm.DrawString("2/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            base.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            // Trench digging has 8 steps with a compass and 7 without; Canal and
                            // Wall below follow the same rule.
                            if (this.bCompassInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                return;
                            }
                            base.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            // Profile digging has 7 steps with a compass and 6 without, one fewer
                            // than Trench, Canal and Wall.
                            if (this.bCompassInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                return;
                            }
                            base.Graphics_ZalriViaForm.DrawString("2/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            if (this.bCompassInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                return;
                            }
                            base.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            if (this.bCompassInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                return;
                            }
                            base.Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + base.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), (float)base.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            return;
                    }
                    // A digging mode not listed draws nothing, not even the mode label.
                    break;

                // Each of the four summary values draws only the mode label, with no step counter.
                // Their branches are identical for every mode.
                case PreviousForm.DiggingSettings:
                    topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;
                    }
                    break;

                case PreviousForm.WizardDiggingSettingsSummary:
                    topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;
                    }
                    break;

                case PreviousForm.MainMenuWizardSummary:
                    topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;
                    }
                    break;

                case PreviousForm.newDiggingsSettingsWizardSummary:
                    topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.CanalDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            base.Graphics_ZalriViaForm.DrawString(base.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(base.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(base.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)(base.Location.X + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float)(base.Location.Y + base.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            return;
                    }
                    break;

                // A PreviousForm value outside both groups draws nothing.
                default:
                    return;
            }
        }

        /// <summary>
        /// Releases this window's controls, detaches its handlers and closes it. Every step checks
        /// for null because Back and Next do not exist for PreviousForm values outside the two
        /// groups. The navigation handlers in this class create and show the next window before
        /// calling this.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            // PictureBox_ZalriViaForm belongs to the base form and is released here as well,
            // together with the controls this class created.
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.ReferenceModesListBox != null)
            {
                this.ReferenceModesListBox.Dispose();
            }
            // Handlers are removed using new EventHandler instances. Removal still matches the
            // original subscription because delegates compare equal when their target and method
            // are the same.
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            if (this.DetailsButton != null)
            {
                // Detaching Details is the last handler removal. Each control is then released
                // again under the same null checks.
                this.DetailsButton.Pressed -= new EventHandler(this.DetailsButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.ReferenceModesListBox != null)
            {
                this.ReferenceModesListBox.Dispose();
            }
            // Last step: the shared helper closes and disposes the form itself, after all of its
            // controls have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
