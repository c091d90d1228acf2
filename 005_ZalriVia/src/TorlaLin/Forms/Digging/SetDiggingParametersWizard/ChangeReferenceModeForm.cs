/*
 * Lets the user choose between the two reference modes, bucket and laser, for the current digging
 * mode, then hands off to the next screen. The previousFormEnum value decides most of the
 * behavior: which buttons are built, how the starting selection is found, where Next writes the
 * choice, and which form Next and Back open. From the settings and summary screens, the choice is
 * read from and written to stored digging settings under the path for topLevelDiggingModeEnum.
 * From the wizard screens, it is kept only in the shared SetParametersTemporarilyClass object
 * passed to the next wizard form. Each constructor runs setup once through
 * AddControlsAndCreateObjects, and DisposeAndClose tears the controls down.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// Derives from ZalriViaForm and uses the inherited mainMenuForm, Graphics_ZalriViaForm and
    /// PictureBox_ZalriViaForm members without declaring them. The overridden
    /// AddControlsAndCreateObjects and DisposeAndClose are the setup and teardown entry points for
    /// this screen.
    /// </summary>
    public class ChangeReferenceModeForm : ZalriViaForm
    {
        /// <summary>
        /// NextButton_Pressed sets this to the form that should follow and then passes it to
        /// TellThingsHaveBeenChosenForm. This form never shows NextForm itself.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// All three buttons are created in ButtonSettings. Next and Back exist only for the seven
        /// previousFormEnum values handled there, while Details is always created. That is why
        /// DisposeAndClose null-checks each one.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton DetailsButton;

        /// <summary>
        /// Set from ReadLaserIncluded during setup, next to bCompassInSystem.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// The digging mode whose reference mode is edited. It chooses which ReturnPath_ method is
        /// used for reading and writing, and which window-number text LabelSettings draws.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Only the second constructor sets this. Wizard entries read its ReferenceMode for the
        /// starting selection and write ReferenceMode when Next is pressed.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Index 0 is bucket and 1 is laser. SelectedIndex is the on-screen selection. ChosenItem
        /// is filled from stored settings by CheckRightBox, and from SelectedIndex on a
        /// settings-path Next.
        /// </summary>
        private OneColumnListBox ReferenceModesListBox;
        /// <summary>
        /// Identifies the screen that opened this form. Every switch here splits its values into
        /// two groups. DiggingSettings and the three summary values persist the choice. The three
        /// wizard values carry it in setParametersTemporarilyClass.
        /// </summary>
        private PreviousForm previousFormEnum;
        /// <summary>
        /// Forwarded unchanged to DiggingSettingsForm and ChangeDiggingModeForm and not read for
        /// anything else here. It stays 0 when the second constructor built the form.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Read once during setup. In the wizard it adds one to the window-number denominator for
        /// single grade, trench, profile, canal and wall digging.
        /// </summary>
        private bool bCompassInSystem;

        /// <summary>
        /// Designer container released in Dispose(bool). InitializeComponent in this class does not
        /// create it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// This overload suits the settings-menu and summary previousFormEnum values. It leaves
        /// setParametersTemporarilyClass null, so with a wizard value,
        /// ReferenceModesListBoxSettings would throw NullReferenceException when it reads
        /// ReferenceMode. All fields are assigned before AddControlsAndCreateObjects, because every
        /// settings method switches on them.
        /// </summary>
        public ChangeReferenceModeForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            // Runs before any field is set, so the designer properties are applied to the bare
            // form first.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormIncoming;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            // Called before AddControlsAndCreateObjects, so whatever it sets on this form,
            // including any Location change, is already in effect when LabelSettings draws
            // relative to this.Location.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// This overload suits the wizard values. It stores the shared
        /// SetParametersTemporarilyClass that the wizard branches read and write. It leaves
        /// iFirstSelectedIndexDiggSett at its default of 0, which is then what Back and the
        /// settings-path Next forward.
        /// </summary>
        public ChangeReferenceModeForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormIncoming;

            // NextButton_Pressed writes ReferenceMode into this object before passing it to
            // DiggingHeightOrJustHeightsForm.
            setParametersTemporarilyClass = setParametersTempClassIncoming; 

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Teardown entry point, called by BackButton_Pressed after the replacement form is shown.
        /// It disposes the three buttons, the inherited PictureBox_ZalriViaForm and the list box,
        /// detaches the Pressed handlers, and disposes the same controls again. Finally it passes
        /// the form to UseFulDisposeMethods.CloseAndDispose. Every step is null-checked, because
        /// Next and Back are only created for the values listed in ButtonSettings, and an exception
        /// during setup can leave any control unset.
        /// </summary>
        public override void DisposeAndClose()
        {
            #region Dispose buttons
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();

            }
            // PictureBox_ZalriViaForm is inherited from ZalriViaForm. It is disposed here together
            // with the controls this form created.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (ReferenceModesListBox != null)
            {
                ReferenceModesListBox.Dispose();
            }
            #endregion

            #region Unsubscribe handlers
            // Removing a freshly built EventHandler detaches the one added in ButtonSettings,
            // because delegates compare equal when they wrap the same method on the same target.
            // Removing a handler that is not attached does nothing, so a repeated removal has no
            // effect.
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);

            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new System.EventHandler(NextButton_Pressed);

            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);
            }

            #endregion

            #region Second Dispose
            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (NextButton != null)
            {
                NextButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (ReferenceModesListBox != null)
            {
                ReferenceModesListBox.Dispose();
            }
            #endregion

            // Called last, after every control owned by this form has been handled. The form
            // itself is handed to the shared helper here.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Setup body, called once by each constructor. The laser and compass flags are read first,
        /// because LabelSettings picks its window-number text from bCompassInSystem.
        /// ButtonSettings, LabelSettings and ReferenceModesListBoxSettings then run in that order.
        /// Only the list-box step reads stored settings, and only on its settings-path branch.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                ButtonSettings();
                LabelSettings();
                ReferenceModesListBoxSettings();
            }
            catch (System.OutOfMemoryException e)
            {
                // On OutOfMemoryException the user sees two message boxes. The second shows
                // GC.GetTotalMemory(false), the managed heap size taken without forcing a
                // collection. A full collection and a wait for pending finalizers follow, then the
                // whole setup runs again from the start. The retry builds new controls and
                // subscribes new handlers. Another OutOfMemoryException during the retry is caught
                // by the retry's own catch in the same way.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Builds the buttons through the factory methods on mainMenuForm.gmc.buttonMet, passing
        /// mainMenuForm and this form. The Next and Back variants depend on previousFormEnum. Any
        /// value outside the seven listed cases gets only the Details button, which leaves
        /// NextButton and BackButton null.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle BackButtonRectangle = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle NextButtonRectangle = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle DetailsButtonRectangle = new Rectangle(NextButtonRectangle.X - 140, NextButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            switch (previousFormEnum)
            {
                // Settings-menu and summary entries get the regular Use button as Next and the
                // regular back button as Back. NextButton_Pressed writes the choice to stored
                // settings for these same four values.
                case PreviousForm.DiggingSettings://in "Settings"-menu
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    #region Buttons
                    // Each Pressed handler is attached right after its button is created.
                    // DisposeAndClose detaches these same handler methods.
                    NextButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

                    #endregion
                    break;
                // Wizard entries get the wizard back button and the wizard calculator-style next
                // button. For these three values, NextButton_Pressed only updates
                // setParametersTemporarilyClass and moves on to DiggingHeightOrJustHeightsForm.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    #region Buttons

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new System.EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new System.EventHandler(NextButton_Pressed);
                    #endregion

                    break;
            }

            // Details sits outside the switch, so it is created for every previousFormEnum value.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new System.EventHandler(DetailsButton_Pressed);

        }

        /// <summary>
        /// Commits the list selection, builds the following form, then opens
        /// TellThingsHaveBeenChosenForm. The storage target and the next form follow the same
        /// previousFormEnum grouping as ButtonSettings. NextButton only exists for those seven
        /// values, so a press never reaches the default branch.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    #region save the new value
                    // ChosenItem is copied from the current selection first, because the switch
                    // below reads ChosenItem rather than SelectedIndex. For example, highlighting
                    // Laser gives SelectedIndex 1, so ChosenItem becomes 1 and the case 1 branch
                    // runs.
                    ReferenceModesListBox.ChosenItem = ReferenceModesListBox.SelectedIndex;
                    // Calls DigSet_StoreBoolValue on the path from
                    // ReturnPath_SharedDiggingSettings(13, ...), with both remaining arguments set
                    // to false. This runs on every settings-path Next, whichever reference mode is
                    // chosen.
                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);


                    // Index 0 is bucket and 1 is laser, matching the AddItem order in
                    // ReferenceModesListBoxSettings. Any other index stores no reference mode.
                    switch (ReferenceModesListBox.ChosenItem)
                    {
                        case 0://bucket
                            // Each digging mode has its own ReturnPath_ method, always called with
                            // 2 here and in CheckRightBox, so this write targets the path
                            // CheckRightBox later reads. PlaneDigging uses ReturnPath_LevelDigging
                            // in both places. C# evaluates arguments left to right, so
                            // DigSet_StoreStringValue receives the bLengthMeasurement that the
                            // path call has just written. An unlisted mode stores nothing.
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeBucket);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 1://laser
                            // Uses the same per-mode paths as the bucket branch but stores
                            // DiggingReferenceModeLaser. A new digging mode needs a case in both
                            // branches and in CheckRightBox to be saved and read back.
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, mainMenuForm.ex.DiggingReferenceModeLaser);
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }

                    #endregion
                    #region new form
                    // DiggingSettingsForm is only constructed here, not shown. BackButton_Pressed
                    // builds it with the same four arguments, so Next and Back from these entries
                    // lead to the same screen, and only Next saves first.
                    NextForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    #endregion
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    this.Enabled = false;
                    #region save the new value
                    // In the wizard, the choice is kept only in the shared object, not in stored
                    // settings. SelectedIndex is read directly and ChosenItem is left unchanged.
                    // An index other than 0 or 1 leaves ReferenceMode as it was.
                    switch (ReferenceModesListBox.SelectedIndex)
                    {
                        case 0://bucket
                            setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeBucket;
                            break;
                        case 1://laser
                            setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeLaser;
                            break;
                    }
                    #endregion
                    #region new form
                    // The same setParametersTemporarilyClass instance is forwarded with the
                    // ReferenceMode just set, together with its other contents and the unchanged
                    // previousFormEnum.
                    NextForm = new DiggingHeightOrJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    #endregion
                    break;
                default:
                    break;
            }

            #region activate new form and close this form
            // Neither branch shows NextForm or closes this form itself. Both are passed to
            // TellThingsHaveBeenChosenForm, along with the selected item's display name and the
            // Navigation_Choose text. If the default case were reached, NextForm would still hold
            // its earlier value, which is null on the first press.
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, ReferenceModesListBox.ItemName(ReferenceModesListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();
            #endregion
        }

        /// <summary>
        /// Opens ReferenceMode_DetailsForm for the currently selected index (0 bucket, 1 laser),
        /// passing mainMenuForm, this form and an empty string. This form is disabled first and
        /// stays disabled when the handler returns. The details form receives a reference to it.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows.ReferenceMode_DetailsForm detailsform = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows.ReferenceMode_DetailsForm(mainMenuForm, this, "", ReferenceModesListBox.SelectedIndex);
            detailsform.Activate();
            detailsform.Visible = true;
        }

        /// <summary>
        /// Returns to the previous screen without saving anything. Settings and summary entries
        /// reopen DiggingSettingsForm, and wizard entries reopen ChangeDiggingModeForm. In each
        /// case the new form is created, shown and activated before DisposeAndClose tears this one
        /// down. Any other value would leave this form disabled and open, but BackButton only
        /// exists for the seven handled values.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            switch (previousFormEnum)
            {
                // The local DiggingSettingsForm declared in this section is scoped to the whole
                // switch block. That is why the summary section below assigns to it without
                // declaring it again, while still creating its own instance.
                case PreviousForm.DiggingSettings//in "Settings"-menu
                : DiggingSettingsForm DiggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingsForm.Visible = true;
                    DiggingSettingsForm.Activate();
                    this.DisposeAndClose();
                    break;
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Same target and arguments as the settings-menu case.
                    // iFirstSelectedIndexDiggSett is forwarded as stored, and it is 0 if the
                    // second constructor built this form.
                    DiggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingsForm.Visible = true;
                    DiggingSettingsForm.Activate();
                    this.DisposeAndClose();
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // previousFormEnum and iFirstSelectedIndexDiggSett are forwarded unchanged,
                    // and the last argument is an empty string.
                    ChangeDiggingModeForm newWindow = new ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, iFirstSelectedIndexDiggSett, previousFormEnum, "");
                    newWindow.Visible = true;
                    newWindow.Activate();
                    this.DisposeAndClose();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Builds the one-column list and sets its starting selection. The AddItem order fixes what
        /// each index means throughout this form: 0 is bucket, 1 is laser. Settings and summary
        /// entries select the value stored for the current mode. Wizard entries select from
        /// setParametersTemporarilyClass.
        /// </summary>
        private void ReferenceModesListBoxSettings()
        {
            ReferenceModesListBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_ReferenceMode, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);
            ReferenceModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferenceBucket);
            ReferenceModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ReferenceLaser);

            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings://in "Settings"-menu
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    #region
                    // CheckRightBox only sets ChosenItem, so the selection is copied from it
                    // afterwards. If the stored value matches neither mode string, ChosenItem is
                    // not touched, and the list starts on whatever ChosenItem already held.
                    CheckRightBox();
                    //list
                    ReferenceModesListBox.SelectedIndex = ReferenceModesListBox.ChosenItem;
                    #endregion
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    #region
                    // Only a value equal to DiggingReferenceModeLaser selects laser. Any other
                    // value, including an unset one, falls back to bucket at index 0.
                    if (setParametersTemporarilyClass.ReferenceMode == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.SelectedIndex = 1;
                    }
                    else
                    {
                        ReferenceModesListBox.SelectedIndex = 0;
                    }
                    #endregion
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Maps the stored reference mode of the current digging mode to a list index:
        /// DiggingReferenceModeBucket gives ChosenItem 0, and DiggingReferenceModeLaser gives 1.
        /// Each mode reads through its own ReturnPath_ method with 2, the same call
        /// NextButton_Pressed writes through. When the bucket comparison fails, the value is
        /// fetched a second time for the laser check. An unlisted mode or an unmatched value leaves
        /// ChosenItem unchanged.
        /// </summary>
        private void CheckRightBox()
        {
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    #region
                    // Plane digging reads the LevelDigging path, matching the write in
                    // NextButton_Pressed. The ReturnPath_ call refreshes bLengthMeasurement
                    // through its out parameter before that field is read as the next argument.
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:


                    #region
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    #region
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    #region
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    #region
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                    #region
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    #region
                    if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeBucket)
                    {
                        ReferenceModesListBox.ChosenItem = 0;
                    }
                    else if (mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) == mainMenuForm.ex.DiggingReferenceModeLaser)
                    {
                        ReferenceModesListBox.ChosenItem = 1;
                    }
                    #endregion
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Draws text straight onto the inherited Graphics_ZalriViaForm instead of adding label
        /// controls. Every handled case draws the machine's current mode text from
        /// GetModeCurrentMachine in 10-point regular. Only the three wizard entries also draw the
        /// window-number text, such as "2/4", in 16-point regular at the top right. Its numerator
        /// is always 2, and its denominator depends on the digging mode and, for some modes,
        /// bCompassInSystem. Unlisted previousFormEnum or mode values draw nothing.
        /// </summary>
        private void LabelSettings()
        {
            switch (previousFormEnum)
            {
                // Start-of-digging wizard. The denominators are: plane 4, dual grade 7, single
                // grade 6 or 5, profile 7 or 6, and trench, canal and wall 8 or 7, with the larger
                // number when a compass is present. The block for the other two wizard values uses
                // the same mapping, so a change must be made in both.
                case PreviousForm.MainMenuFormWizard://at start of digging
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            #region labels
                            // The mode text is offset from this.Location by the tracking-label
                            // distances, so it follows the form. For example, a form at (100, 50)
                            // with side and top distances of 10 and 5 draws at (110, 55).
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // The window-number x position is measured from the right edge of the
                            // screen, not from this.Location. It is ComputerScreenResolution.Width
                            // minus the screen-adjusted sum of
                            // WizardWindowNumberLabelDistanceFromSide and
                            // WizardWindowNumberLabelWidth. For example, a width of 800 and an
                            // adjusted sum of 60 start the text at x 740. The y value is
                            // WizardWindowNumberLabelDistanceFromTop, with no adjustment or
                            // Location offset.
                            Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // bCompassInSystem was read in AddControlsAndCreateObjects before this
                            // method ran. A compass raises the denominator by one here, and
                            // likewise for trench, profile, canal and wall digging. Plane and dual
                            // grade digging do not depend on it.
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        default:
                            break;
                    }
                    break;
                // DiggingSettingsWizard and newDiggingsSettingsWizard draw exactly what
                // MainMenuFormWizard draws, case for case, including the compass-dependent
                // denominators.
                case PreviousForm.DiggingSettingsWizard://wizard at start of work
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            #region labels
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            Graphics_ZalriViaForm.DrawString("2/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("2/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("2/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            #endregion
                            break;
                        default:
                            break;
                    }
                    break;
                // The settings menu and all three summary entries below draw only the mode text,
                // identical for every digging mode. No window-number text is drawn outside the
                // three wizard values.
                case PreviousForm.DiggingSettings://"Settings"-menu
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                // Draws the same single mode-text line as the settings-menu case.
                case PreviousForm.WizardDiggingSettingsSummary://"Settings"-menu, wizard at start of work due to pending change
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                // Draws the same single mode-text line as the settings-menu case.
                case PreviousForm.MainMenuWizardSummary://wizard at start of digging, wizard at start of work due to pending change
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                // Like the other summary entries, this draws the mode text alone, while its wizard
                // counterpart, newDiggingsSettingsWizard, also draws the window number.
                case PreviousForm.newDiggingsSettingsWizardSummary://at start of "change settings"-wizard
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            #region labels
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            #region
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Standard Form disposal override. It disposes the designer container when one exists,
        /// then defers to the base class. The buttons and list box are released by DisposeAndClose,
        /// not here.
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
        /// Sets DPI auto-scaling against a 96 DPI baseline, enables scrolling and sets a 638 x 455
        /// client size. Both constructors call this before SetStandardWindowSettings, so anything
        /// that call changes replaces these values.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChangeReferenceModeForm";
            this.Text = "ChangeReferenceModeForm";
            this.ResumeLayout(false);
        }
    }
}
