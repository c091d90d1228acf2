/*
 * Shows a list of digging modes and lets the user pick one, either to use it at once or to open
 * its settings, as one step in a chain of forms. Each constructor stores the main menu form, the
 * entry point and the starting list index. AddControlsAndCreateObjects then reads per-mode flags
 * from mainMenuForm.ex and builds the buttons, the tracking label and the list, in that order. A
 * list selection shows or hides SelectButton from those flags, and the Use, Select, Details and
 * Back handlers each open another form chosen by previousFormEnum. How list indexes map to modes
 * depends on bCompassIncluded, because two entries are added only when it is true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Enums;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// Summary description for ChangeDiggingModeForm.
    /// </summary>
    public class ChangeDiggingModeForm : ZalriViaForm
    {
        /// <summary>
        /// Form built by UseModeButton_Pressed and handed to the confirmation form. It is replaced
        /// by a BucketDefinedForm when the chosen mode is bucket defined.
        /// </summary>
        private ZalriViaForm NextForm;
        /// <summary>
        /// Built in ButtonSettings by mainMenuForm.gmc.buttonMet. The factory method used for
        /// SelectButton and UseModeButton depends on previousFormEnum, and both stay null when it
        /// matches no case there.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton SelectButton;
        private PictureBoxButton DetailsButton;
        PictureBoxButton UseModeButton;

        /// <summary>
        /// Digging mode read from mainMenuForm.ex while the controls are being built.
        /// </summary>
        private Possible_Projects_OneDTwoD OriginalDiggingMode;

        /// <summary>
        /// Mode handed on to the next form. It starts as the caller's value and is overwritten from
        /// the list index when Use or Select is pressed; an index outside 0 to 8 leaves it
        /// unchanged.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Holds one entry per selectable mode, filled by DiggingModesListBoxSettings. Its
        /// SelectedIndex drives every handler on this form, so the order of entries gives each
        /// index its meaning.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox DiggingModesListBox;

        /// <summary>
        /// Collects the chosen DiggingMode and, when there is no laser sensor, the bucket
        /// ReferenceMode. The same object is passed to the next form, so later steps add to what is
        /// set here.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;

        /// <summary>
        /// List index selected when the list is built. The two-argument constructor sets it to 0,
        /// the level digging entry.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Read once at setup from mainMenuForm.ex. When it is true, Use leads to
        /// ChangeReferenceModeForm. When it is false, the bucket reference mode is set here and
        /// SetDiggingHeightForm follows instead.
        /// </summary>
        private bool bLaserSensorInSystem;

        /// <summary>
        /// Set to true in AddControlsAndCreateObjects. It decides whether the dual grade and
        /// trench-with-offset entries are in the list, and so how every handler turns an index into
        /// a mode.
        /// </summary>
        private bool bCompassIncluded;

        /// <summary>
        /// Records which form or wizard opened this one. It picks the button styles, the label
        /// branch, the form that follows Use and where Back leads.
        /// </summary>
        private PreviousForm previousFormEnum;

        /// <summary>
        /// Per-mode flags read from the stored digging settings at setup. A true flag hides
        /// SelectButton for that mode; UseModeButton_Pressed reads the same stored value again and
        /// raises the previous-settings question only when it is false.
        /// </summary>
        private bool bLevelFirstTimeBool;
        private bool bSingleGradeFirstTimeBool;
        private bool bDualGradeFirstTimeBool;
        private bool bTrenchFirstTimeBool;
        private bool bProfileFirstTimeBool;
        private bool bCanalFirstTimeBool;
        private bool bWallFirstTimeBool;
        private bool bBucketDefinedFirstTimeBool;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Used when the caller supplies both the starting list index and the entry point.
        /// </summary>
        public ChangeDiggingModeForm(MainMenu.MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // mainMenuForm has to be assigned before SetStandardWindowSettings and
            // AddControlsAndCreateObjects run, because both reach through it.
            mainMenuForm = mainMenuFormIncoming;

            // The entry point and start index are stored before AddControlsAndCreateObjects,
            // because ButtonSettings, LabelSettings and DiggingModesListBoxSettings all read them.
            this.previousFormEnum = previousFormIncoming;

            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Last step: this reads the stored flags and builds every control and helper object.
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Opens the form as if it came from the digging settings, with the first list entry
        /// selected.
        /// </summary>
        public ChangeDiggingModeForm(MainMenu.MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            // With this entry point, Select and Use get the regular view and use buttons. Back
            // then checks the excavator settings and starts digging, or lists warnings.
            this.previousFormEnum = PreviousForm.DiggingSettings;

            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            
            // Index 0 is the level digging entry in both list layouts.
            iFirstSelectedIndexDiggSett = 0;
            
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Takes the same four values as the first constructor and stores them in the same order
        /// before building the controls.
        /// </summary>
        public ChangeDiggingModeForm(MainMenu.MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming, string sDiggingHeightString)
        {

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            this.previousFormEnum = previousFormIncoming;

            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // The window settings come before the controls are built, as in the other
            // constructors.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Releases this form's controls and event hooks, then closes the form. Each handler that
        /// leaves the form calls this as its last step.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Each control is checked for null, because ButtonSettings leaves SelectButton and
            // UseModeButton unset when previousFormEnum matches no case, and a failure during
            // setup can leave others unset.
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (UseModeButton != null)
            {
                UseModeButton.Dispose();
            }

            // PictureBox_ZalriViaForm is disposed here along with this form's own controls.
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (DiggingModesListBox != null)
            {
                DiggingModesListBox.Dispose();
            }

            // Removes each button's delegate to this form's handlers. Removing with a newly built
            // delegate works because C# delegates for the same method on the same target compare
            // equal.
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new System.EventHandler(SelectButton_Pressed);
            }
            if (UseModeButton != null)
            {
                UseModeButton.Pressed -= new System.EventHandler(UseModeButton_Pressed);
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new System.EventHandler(SelectButton_Pressed);
            }
            if (UseModeButton != null)
            {
                UseModeButton.Pressed -= new System.EventHandler(UseModeButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new System.EventHandler(DetailsButton_Pressed);
            }


            // The list's selection handler is detached the same way, so the list no longer holds a
            // delegate to this form.
            if (DiggingModesListBox != null)
            {
                DiggingModesListBox.SelectedIndexChanged -= new System.EventHandler(DiggingModesListBox_SelectedIndexChanged);
            }


            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (SelectButton != null)
            {
                SelectButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (UseModeButton != null)
            {
                UseModeButton.Dispose();
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (DiggingModesListBox != null)
            {
                DiggingModesListBox.Dispose();
            }

            // Closing and disposing the form itself comes after all controls and hooks are
            // released.
            UseFulDisposeMethods.CloseAndDispose(this);

        }


        /// <summary>
        /// Reads the laser flag and the eight per-mode flags, records the current mode, then
        /// creates the parameter holder, buttons, label and list.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // The laser flag comes from the stored settings, while the compass is always
                // treated as present at this point.
                this.bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                this.bCompassIncluded = true;

                // ReturnPath_LevelDigging runs first and writes ex.bLengthMeasurement through its
                // out parameter. C# evaluates arguments left to right, so the second argument
                // reads the value just written. All eight flags here, and the checks in
                // UseModeButton_Pressed, follow this same pattern.
                this.bLevelFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bSingleGradeFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bDualGradeFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bTrenchFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bProfileFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bCanalFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bWallFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                this.bBucketDefinedFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                this.OriginalDiggingMode = mainMenuForm.ex.GetDiggingMode;


                // Each form instance starts with a fresh parameter holder, so nothing from an
                // earlier pass through this form is carried along.
                setParametersTemporarilyClass = new SetParametersTemporarilyClass();
                // Buttons are built before the list. Setting the list's first index can run
                // DiggingModesListBox_SelectedIndexChanged, which sets SelectButton.Visible.
                ButtonSettings();
                LabelSettings();
                this.DiggingModesListBoxSettings();
            }
            catch (System.OutOfMemoryException xx)
            {
                // On OutOfMemoryException the user sees two messages, one with the managed memory
                // total. A full collection is then forced and finalizers are awaited, and the
                // whole method runs again from the top, re-reading every flag and creating every
                // object anew.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                xx.ToString();
                AddControlsAndCreateObjects();
            }
        }


        /// <summary>
        /// Shows SelectButton only when the stored flag for the selected mode is false. For
        /// example, with the compass, index 3 is trench, so a true bTrenchFirstTimeBool hides the
        /// button; without the compass, trench sits at index 2.
        /// </summary>
        private void DiggingModesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (bCompassIncluded)
            {
                switch (DiggingModesListBox.SelectedIndex)
                {
                    // In the compass layout, indexes 0 to 7 follow the list with dual grade at 2.
                    // Index 8, trench with offset, reaches the default case, so SelectButton keeps
                    // whatever visibility it had.
                    case 0: // LevelDigging
                        if (bLevelFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 1: // SingleGradeDigging
                        if (bSingleGradeFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 2: // DualGradeDigging
                        if (bDualGradeFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 3: // TrenchDigging
                        if (bTrenchFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 4: // ProfileDigging
                        if (bProfileFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 5: // CanalDigging
                        if (bCanalFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 6: // WallDigging
                        if (bWallFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 7: // BucketDefined
                        if (bBucketDefinedFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    default:
                        break;
                }
            }
            else
            {
                // Without the compass there is no dual grade entry, so from index 2 onward each
                // mode sits one place earlier than in the compass layout. Indexes above 6 reach
                // the default case.
                switch (DiggingModesListBox.SelectedIndex)
                {
                    case 0: // LevelDigging
                        if (bLevelFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 1: // SingleGradeDigging
                        if (bSingleGradeFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 2: // TrenchDigging
                        if (bTrenchFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 3: // ProfileDigging
                        if (bProfileFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 4: // CanalDigging
                        if (bCanalFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 5: // WallDigging
                        if (bWallFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    case 6: // BucketDefined
                        if (bBucketDefinedFirstTimeBool)
                        {
                            this.SelectButton.Visible = false;
                        }
                        else
                        {
                            this.SelectButton.Visible = true;
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Creates the four buttons through mainMenuForm.gmc.buttonMet and hooks their Pressed
        /// events. Only Select and Use vary with the entry point.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rectSelectButton = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuWindowSizeGet.Width - mainMenuForm.graphicParameters.SelectButtonWidth - mainMenuForm.graphicParameters.SelectButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // Wizard entries get two next-style buttons from GetWizardNextButtonCalculator.
            // Settings entries get a view button for Select and a use button for Use.
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                        SelectButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
                        // BringToFront keeps each button above other controls drawn on the form.
                        this.SelectButton.BringToFront();

                        UseModeButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                        this.UseModeButton.Pressed += new System.EventHandler(this.UseModeButton_Pressed);
                        this.UseModeButton.BringToFront();
                    break;

                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.DiggingSettings:
                        this.SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
                        this.SelectButton.Pressed += new System.EventHandler(this.SelectButton_Pressed);
                        this.SelectButton.BringToFront();
						
                        UseModeButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                        this.UseModeButton.Pressed += new System.EventHandler(this.UseModeButton_Pressed);
                        this.UseModeButton.BringToFront();
                    break;

            }

            // Back and Details are created the same way for every entry point.
            this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);


            this.DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            this.DetailsButton.Pressed += new System.EventHandler(this.DetailsButton_Pressed);
            
        }

        /// <summary>
        /// Turns the selected index into a mode and stores it in setParametersTemporarilyClass. It
        /// then builds the next form for the entry point and hands both forms to a confirmation
        /// form.
        /// </summary>
        private void UseModeButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabling the form ignores further input while the confirmation form is up. This
            // method does not close this form.
            this.Enabled=false;
            // Becomes true when the stored flag for the chosen mode is false. Only the two
            // settings-wizard entry points act on it below.
            bool bUsePreviousSettings = false;

            // With the compass the mapping is 0 level (PlaneDigging), 1 single grade, 2 dual
            // grade, 3 trench, 4 profile, 5 canal, 6 wall, 7 bucket defined, 8 trench with offset.
            // Without it, each case from 2 on yields the next mode down; for example index 4 gives
            // CanalDigging. Any other index leaves DiggingMode unset.
            switch (DiggingModesListBox.SelectedIndex)
            {
                case 0: // LevelDigging
                    setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeLevelDigging;
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;
                    // The stored value is read again at press time rather than taken from
                    // bLevelFirstTimeBool.
                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bUsePreviousSettings = true;
                    }
                    break;

                case 1: // SingleGradeDigging
                    setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeSingleGradeDigging;
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.SingleGradeDigging;
                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bUsePreviousSettings = true;
                    }
                    break;

                case 2: // DualGradeDigging
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeDualGradeDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    else
                    {
                        // Without the compass, index 2 is the trench entry, because dual grade is
                        // not in the list.
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    break;

                case 3: // TrenchDigging
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeProfileDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    break;

                case 4: // ProfileDigging
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeProfileDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeCanalDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    break;

                case 5: // CanalDigging
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeCanalDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeWallDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    break;

                case 6: // WallDigging
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeWallDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeBucketDefinedDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    break;

                case 7: // BucketDefined
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeBucketDefinedDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    else
                    {
                        // Without the compass, index 7 is the last entry, trench with offset.
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchWithOffset;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bUsePreviousSettings = true;
                        }
                    }
                    break;

                case 8: // TrenchWithOffset
                    // Index 8 exists only in the nine-entry compass layout.
                    setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchWithOffset;
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;
                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bUsePreviousSettings = true;
                    }
                    break;
            }

            // The wizard entries and the digging settings entry build a next form here.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // A false stored flag first sends the user to the question about reusing
                    // previous settings. Otherwise the flow goes straight to the reference mode or
                    // height step.
                    if (bUsePreviousSettings)
                    {
                        this.NextForm = new UsePreviousDiggingSettingsYesNoForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    }
                    else
                    {
                        if (bLaserSensorInSystem)
                        {
                            this.NextForm = new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                        }
                        else
                        {
                            // Without a laser sensor the reference mode step is skipped, so the
                            // bucket reference mode is fixed before the height form opens.
                            setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeBucket;
                            this.NextForm = new SetDiggingHeightForm( mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                        }
                    }
                    break;

                // Coming from the main menu wizard or the digging settings, the previous-settings
                // question is skipped even when bUsePreviousSettings is true.
                case PreviousForm.DiggingSettings:
                // Here the next form depends only on whether a laser sensor is present.
                case PreviousForm.MainMenuFormWizard:
                    if (bLaserSensorInSystem)
                    {
                        this.NextForm = new ChangeReferenceModeForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    }
                    else
                    {
                        setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeBucket;
                        this.NextForm = new SetDiggingHeightForm( mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    }
                    break;
            }

            // Bucket defined overrides the choice made above. The already built form is disposed,
            // and a BucketDefinedForm receives the entry point and list index but not
            // setParametersTemporarilyClass.
            if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.Bucketdefined)
            {
                if (NextForm != null)
                {
                    NextForm.DisposeAndClose();
                }
                this.NextForm = new BucketDefinedForm(mainMenuForm, previousFormEnum, DiggingModesListBox.SelectedIndex);
            }


            // This form and NextForm are handed to TellThingsHaveBeenChosenForm with the chosen
            // entry's text and the navigation label. Nothing in this method shows NextForm or
            // closes this form.
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, DiggingModesListBox.ItemName(DiggingModesListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();
        }

        /// <summary>
        /// Opens the details window for the selected entry, then closes this form.
        /// </summary>
        private void DetailsButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            // The details window receives the selected index, the entry point, the current mode
            // and the item count, which is 9 with the compass and 7 without.
            TorlaLin.Forms.Digging.DetailWindows.DiggingModeDetails DiggingModeDetailsForm = new TorlaLin.Forms.Digging.DetailWindows.DiggingModeDetails(mainMenuForm, DiggingModesListBox.SelectedIndex, this.previousFormEnum, topLevelDiggingModeEnum, DiggingModesListBox.NumberOfItems);
            DiggingModeDetailsForm.Visible = true;
            DiggingModeDetailsForm.Activate();
            DisposeAndClose();
        }


        /// <summary>
        /// Leaves the form without using a selection. Where it goes depends on the entry point, and
        /// the form is always closed at the end.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.DiggingSettings:
                    // From the settings entry points, the settings are checked first and warnings
                    // are collected. An empty array starts digging through
                    // StartRightDiggingFrom(false); otherwise DiggingWarningsForm lists the
                    // warnings.
                    mainMenuForm.ex.DiggingSettingsCheck();

                    String[] sWarningsStringArray = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);

                    if (sWarningsStringArray.Length == 0)
                    {
                        mainMenuForm.StartRightDiggingFrom(false);

                        DisposeAndClose();
                    }
                    else
                    {
                        DiggingWarningsForm diggingWarningsForm;
                        diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, sWarningsStringArray, mainMenuForm.graphicParameters.LevelDiggingWindowConstantComparisonString);
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();

                        }
                        catch { }

                        DisposeAndClose();
                    }
                    break;

                case PreviousForm.MainMenuFormWizard:
                    // From the main menu wizard, the main menu is shown, activated and enabled
                    // again.
                    mainMenuForm.Visible = true;
                    mainMenuForm.Activate();
                    mainMenuForm.Enabled = true;
                    break;

                case PreviousForm.newDiggingsSettingsWizard:
                    // Reopens the digging settings at index 0 with the mode stored in ex. This
                    // form never writes that mode; its own choice goes only into
                    // setParametersTemporarilyClass.
                    DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode);
                    diggingSettingsForm.Visible = true;
                    diggingSettingsForm.Activate();
                    break;

            }
            // Closes this form after whichever window comes next has been shown.
            DisposeAndClose();
        }


        #region DiggingModeListBox
        /// <summary>
        /// Builds the mode list from localized strings, attaches the selection handler and selects
        /// the starting index.
        /// </summary>
        private void DiggingModesListBoxSettings()
        {
            DiggingModesListBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.Digging_Mode, mainMenuForm.allTextStrings.Bucket_NoBucketsText, mainMenuForm);


            // The order of entries sets each index's meaning in all three handler switches. With
            // the compass there are nine entries, dual grade at 2 and trench with offset at 8;
            // without it there are seven, ending with bucket defined at 6. Changing this order
            // means changing those switches the same way.
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeLevel);
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
            if (bCompassIncluded)
            {
                this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
            }
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeTrench);
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeProfile);
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeCanal);
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeWall);
            this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
            if (bCompassIncluded)
            {
                this.DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWithOffset);
            }

            // The handler is attached before the first index is set, so that the initial selection
            // can update SelectButton.
            this.DiggingModesListBox.SelectedIndexChanged += new System.EventHandler(this.DiggingModesListBox_SelectedIndexChanged);

            // The caller's index is used as given and is not checked against the item count here.
            DiggingModesListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
        }
        #endregion
        /// <summary>
        /// Maps the selected index to a mode the same way UseModeButton_Pressed does, then opens
        /// the digging settings for that mode and closes this form. For example, without the
        /// compass index 6 gives Bucketdefined. Only topLevelDiggingModeEnum changes;
        /// setParametersTemporarilyClass is left untouched.
        /// </summary>
        private void SelectButton_Pressed(object sender, System.EventArgs e)
        {
            switch (DiggingModesListBox.SelectedIndex)
            {
                case 0: // LevelDigging
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;
                    break;

                case 1: // SingleGradeDigging
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.SingleGradeDigging;
                    break;

                case 2: // DualGradeDigging
                    if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;
                    }
                    break;

                case 3: // TrenchDigging
                    if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                    }
                    break;

                case 4: // ProfileDigging
                    if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;
                    }
                    break;

                case 5: // CanalDigging
                    if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;
                    }
                    break;

                case 6: // WallDigging
                    if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;
                    }
                    break;

                case 7: // BucketDefined
                    if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;
                    }
                    break;

                case 8: // TrenchWithOffset
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;
                    break;
            }

            // The settings form starts at index 0 and receives this form's entry point, so it can
            // route its own navigation.
            DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, 0, previousFormEnum, topLevelDiggingModeEnum);
            diggingSettingsForm.Activate();
            diggingSettingsForm.Visible = true;
            DisposeAndClose();
        }

        /// <summary>
        /// Draws the current machine's mode text onto the form's graphics at the tracking-label
        /// offset from Location. Both cases draw the same text, and an entry point outside them
        /// draws nothing.
        /// </summary>
        private void LabelSettings()
        {
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // The font is scaled to the screen size and the colour comes from
                    // graphicParameters.
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, (float)Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;

                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.DiggingSettings:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float)Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, (float)Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, not from a finalizer.
            // InitializeComponent never assigns components, so in practice only base.Dispose does
            // work here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets DPI autoscaling at 96, auto scrolling and a 638 by 455 client size, with layout
        /// suspended while they are applied. Every constructor calls this first.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiggingToleranceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "DiggingToleranceForm";
            this.Text = "DiggingToleranceForm";
            this.ResumeLayout(false);

        }
        #endregion

    }
}
