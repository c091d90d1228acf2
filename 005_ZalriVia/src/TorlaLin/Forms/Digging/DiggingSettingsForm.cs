/*
 * Builds the digging-settings screen for one top-level digging mode and picks its buttons
 * according to the screen that opened it. Either constructor stores the main menu form, the mode
 * and a previous-form value, then applies the standard window settings and calls
 * AddControlsAndCreateObjects. The first constructor also turns some wizard values into their
 * summary forms. AddControlsAndCreateObjects fills flags and refMode from DigSet_ReturnBoolValue
 * and DigSet_ReturnStringValue calls chosen by mode, plus laser and compass presence. Only after
 * that does it build buttons, labels and the list box, so the button code sees the finished flags.
 * The New button opens ChangeDiggingModeForm and closes this form.
 */
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using TorlaLin.Forms.MainMenu;
using System;
using ZalriVia;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging
{
    public partial class DiggingSettingsForm : ZalriViaForm
    {
        #region Objects and variables

        //Controls
        private PictureBoxButton SelectButton;
        /// <summary>
        /// Created in ButtonSettings. In the DiggingSettings branch it is a regular back button; in
        /// every wizard or summary branch it is a save button. Either way it is wired to
        /// BackButton_Pressed.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Always created, but hidden at start; its visibility is meant to follow the selected list
        /// item.
        /// </summary>
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Only the plain DiggingSettings entry creates this button. In the other branches it stays
        /// null, so code that touches it must check the previous-form value first.
        /// </summary>
        private PictureBoxButton NewJobButton;
        private TwoColumnListBox SettingsListBox;

        //Variables
        private PreviousForm previousFormEnum;
        /// <summary>
        /// Selects which ReturnPath_* method and index each settings lookup in
        /// AddControlsAndCreateObjects uses.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Set with bLaserSensorInSystem during AddControlsAndCreateObjects, after the per-mode
        /// lookups and before the controls are built.
        /// </summary>
        private bool bCompassInSystem;
        /// <summary>
        /// Bucket only when the stored reference string equals DiggingReferenceModeBucket. Any
        /// other string gives Laser.
        /// </summary>
        private ReferenceMode refMode;
        /// <summary>
        /// Per-mode flag. Bucketdefined forces it to false, and a mode with no case keeps the field
        /// default of false.
        /// </summary>
        private bool bReferenceHeightsUsed;
        private int iFirstSelected;
        /// <summary>
        /// Set only in plane digging, when DigSet_ReturnBoolValue for ReturnPath_LevelDigging index
        /// 6 is false. ButtonSettings then hides SelectButton.
        /// </summary>
        private bool bNoSettingsEverSet;
        private System.ComponentModel.IContainer components;
        private string sDiggingMode = "";

        #endregion

        #region Constructors and methods

        #region Constructors with arguments

        /// <summary>
        /// Entry point from wizard screens. The incoming previous-form value is stored first, and
        /// three specific values are then replaced, so the button layout is picked from the stored
        /// value rather than from the raw argument.
        /// </summary>
        public DiggingSettingsForm(MainMenuForm mainMenuFormIncoming,
            int iFirstSelectedIndexDiggSett,
            PreviousForm previousFormIncoming,
            Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iFirstSelected = iFirstSelectedIndexDiggSett;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            // Default mapping: any value not matched below, such as MainMenuFormWizard, is kept
            // unchanged.
            previousFormEnum = previousFormIncoming;
            // Set the previous form correctly based on the incoming value.
            if (previousFormIncoming == PreviousForm.MainMenuWizardSummary)
            {
                previousFormEnum = PreviousForm.MainMenuWizardSummary;
            }
           
            // Example: DiggingSettingsWizard becomes WizardDiggingSettingsSummary. ButtonSettings
            // then takes its wizard branch, with a save button and an edit button and no New
            // button.
            if (previousFormIncoming == PreviousForm.DiggingSettingsWizard)
            {
                previousFormEnum = PreviousForm.WizardDiggingSettingsSummary;
            }
            
            // newDiggingsSettingsWizard, the value NewMachineButton_Pressed hands to
            // ChangeDiggingModeForm, becomes its summary counterpart when it comes back through
            // this constructor.
            if (previousFormIncoming == PreviousForm.newDiggingsSettingsWizard)
            {
                previousFormEnum = PreviousForm.newDiggingsSettingsWizardSummary;
            }


            // Window settings are applied before AddControlsAndCreateObjects, which adds the
            // buttons and list to this form.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// This constructor is called when the form is being provided as the 'default' form when the user enters the digging setup mode
        /// group in the menus.
        /// </summary>
        public DiggingSettingsForm(MainMenuForm mainMenuFormIncoming,
            int iFirstSelectedIndexDiggSett,
            Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            iFirstSelected = iFirstSelectedIndexDiggSett;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            // Fixed to DiggingSettings, so ButtonSettings gives this entry the regular back, edit
            // and New buttons.
            previousFormEnum = PreviousForm.DiggingSettings;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        #endregion

        #region Control placement and settings


        /// <summary>
        /// Creates the buttons for the current previousFormEnum and wires their Pressed handlers.
        /// It must run after bNoSettingsEverSet is known, because the last step may hide
        /// SelectButton.
        /// </summary>
        private void ButtonSettings()
        {
            // The back button is initialized differently depending on what form this object was called from.
            // One could come here from the MainMenuForm (set Digging settings, called when system first comes online) or one could come here from the 
            // 1- or 2D digging settings form. We need to diferentiate here.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                    // Only this branch takes SelectButton visibility from
                    // graphicParameters.SelectButtonVisible. The wizard branches leave the edit
                    // button at whatever visibility GetEditButton gives it.
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    // Select can now be pressed at this form to change before going back to the Main Menu
                    SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
                    // Let use see select button if it's in system 
                    SelectButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;

                    SelectButton.Pressed += SelectButton_Pressed;

                    NewJobButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
                    NewJobButton.Pressed += NewMachineButton_Pressed;
                    // Raised above sibling controls so that it is not covered by controls added at
                    // the same place.
                    NewJobButton.BringToFront();
                    break;
                // All six wizard and summary values share one layout. The first constructor maps
                // three of them to summary values, but the unmapped ones still land here.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                    BackButton.Pressed += BackButton_Pressed;

                    SelectButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
                    SelectButton.Pressed += SelectButton_Pressed;
                    break;
                // Any other previous-form value creates no back, select or New button. Only the
                // details button is built.
                default:
                    break;
            }

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;

            // Initially the details button is hidden. Expect to change the visibiltity based on selected item
            DetailsButton.Visible = false;

            // If no settings set yet, hide the select button.
            if (bNoSettingsEverSet) SelectButton.Visible = false;
        }

        /// <summary>
        /// Gathers every per-mode setting into fields, and only then builds controls. The order
        /// matters: ButtonSettings reads bNoSettingsEverSet, and LabelSettings and ListBoxSettings
        /// run after all fields are set.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                //////////////////////////////////////////////////
                /// Verify that extended parameters have been set.
                /// 
                //////////////////////////////////////////////////
                if ((topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.PlaneDigging))
                {
                    // Each lookup passes the result of a ReturnPath_* call straight to
                    // DigSet_ReturnBoolValue. It also reuses the bLengthMeasurement that the same
                    // call wrote through its out parameter, so the out value is assigned before
                    // DigSet_ReturnBoolValue reads it.
                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6,
                        out mainMenuForm.ex.sStringThatHasNoUse,
                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bNoSettingsEverSet = true;
                    }
                }

                /////////////////////////////////////////////////////
                /// Reference heights
                /// 

                switch (topLevelDiggingModeEnum)
                {
                    // Each mode uses its own path method and index; for example, single grade uses
                    // index 10, dual grade and profile use 11, and trench, trench with offset,
                    // canal and wall use 12.
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        bReferenceHeightsUsed = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    // No stored lookup for this mode: reference heights are simply off.
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        bReferenceHeightsUsed = false;
                        break;
                }

                /// Define the reference from the 1D or 2D digging modes
                string sReferenceMode = "";
                // Index 2 is used for the reference-mode string in every mode that has a path
                // method. Bucketdefined and any mode without a case keep the initial string.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        sReferenceMode = "";
                        break;
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        sReferenceMode = mainMenuForm.ex.DigSet_ReturnStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2,
                            out mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                        break;
                }

                // These values above should match mainMenuForm.ex.DiggingReferenceModeLaser and mainMenuForm.ex.DiggingReferenceModeBucket.
                if (sReferenceMode == mainMenuForm.ex.DiggingReferenceModeBucket)
                {
                    // Exact string comparison: text that only differs in case or spacing from
                    // DiggingReferenceModeBucket falls through to Laser.
                    refMode = ReferenceMode.Bucket;
                }
                else
                {
                    // Doesn't have to be mainMenuForm.ex.DiggingReferenceModeLaser; it can be anything like P12 for reaching in a ramp.
                    refMode = ReferenceMode.Laser;
                }

                // Presence flags are read once per call, so a change made elsewhere is only seen
                // when the form is rebuilt.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                //////////////////////////////////////////////////
                ButtonSettings();
                // Runs after ButtonSettings and before ListBoxSettings. ListBoxSettings runs last,
                // when refMode and every flag above hold their final values.
                LabelSettings();

                ListBoxSettings();
                  
            } // try
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException the user sees two message boxes, the second showing
                // GC.GetTotalMemory(false) in bytes from before collection.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                // A full collection followed by WaitForPendingFinalizers lets finalizers finish
                // before the retry allocates again.
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                e.ToString();
                // Runs the whole method again from the top: every lookup is repeated, and
                // ButtonSettings builds and wires the buttons again. There is no retry limit, so
                // repeated failures keep re-entering here.
                this.AddControlsAndCreateObjects();
            } // catch
        } // AddControlsAndCreateObjects()
        #endregion

        #region Button pressed methods

        /// <summary>
        /// The function of this button is to direct users to set Digging settings after all of the different modes have been set
        /// </summary>
        private void NewMachineButton_Pressed(object sender, EventArgs e)
        {
            // The new form gets the same top-level mode, first index 0 and the
            // newDiggingsSettingsWizard value. It is made visible and activated while this form
            // still exists.
            new ChangeDiggingModeForm(mainMenuForm, topLevelDiggingModeEnum, 0, PreviousForm.newDiggingsSettingsWizard)
            {
                Visible = true
            }
            .Activate();
            // Closing comes last, so the new form is already shown before this one is disposed.
            DisposeAndClose();
        }
        #endregion
        #endregion
    } // class DiggingSettingsForm
} //TorlaLin.Forms.Digging
