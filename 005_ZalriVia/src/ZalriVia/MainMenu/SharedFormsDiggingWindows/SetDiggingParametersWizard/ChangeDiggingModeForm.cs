/*
 * Lets the user pick a digging mode from a list and sends them on to the next settings form. Each
 * constructor stores the main menu, the incoming mode, the list index to preselect and where the
 * form was opened from. It then calls AddControlsAndCreateObjects, which reads one stored flag per
 * mode, builds the buttons and label, and fills the list last. Changing the selection shows or
 * hides SelectButton from those flags; SelectButton opens DiggingSettingsForm for the highlighted
 * mode, while UseModeButton fills a SetParametersTemporarilyClass and chooses the previous-data,
 * reference-mode, height or bucket-defined form. Because bCompassIncluded adds two optional list
 * entries, every handler maps indexes through two parallel tables.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.CommonGraphicMethods;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.ParameterLabelForms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.MessageForms;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.MainMenuWizards.PreventableWarnings;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    internal partial class ChangeDiggingModeForm : ZalriViaForm
    {
        #region Attributes
        //----------------------------------------------
        // Next Form
        //----------------------------------------------
        private ZalriViaForm NextForm;

        //----------------------------------------------
        // Buttons
        //----------------------------------------------
        private PictureBoxButton BackButton;
        /// <summary>
        /// Opens DiggingSettingsForm for the highlighted mode. Its visibility is recomputed from
        /// the per-mode flags on every selection change, so it is shown only where the stored value
        /// for that mode is false.
        /// </summary>
        private PictureBoxButton SelectButton;
        /// <summary>
        /// Opens DiggingModeDetails for the highlighted entry and then closes this form; it exists
        /// for every PreviousForm value.
        /// </summary>
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Writes the highlighted mode into setParametersTemporarilyClass and builds the next form.
        /// Its look (wizard next button or regular use button) depends on previousFormEnum.
        /// </summary>
        private PictureBoxButton UseModeButton;

        //----------------------------------------------
        // Parameters
        //----------------------------------------------
        private Possible_Projects_OneDTwoD OriginalDiggingMode;
        /// <summary>
        /// Starts as the mode the caller passed in and is overwritten from the list index whenever
        /// Use or Select is pressed; this is the mode handed to every following form, and the
        /// bucket-defined check in UseModeButton_Pressed reads it.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        //----------------------------------------------
        // Listboxes
        //----------------------------------------------
        private OneColumnListBox DiggingModesListBox;

        //----------------------------------------------
        // Temp Variables
        //----------------------------------------------  
        private SetParametersTemporarilyClass setParametersTemporarilyClass;

        /// <summary>
        /// List index preselected when the list is built: the caller's value in two constructors, 0
        /// in the two-argument one. It must fit the list size, which is 9 entries with the compass
        /// and 7 without.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        /// <summary>
        /// Read from mainMenuForm.ex during setup. When true, the Use path goes to
        /// ChangeReferenceModeForm; when false, the bucket reference mode is written directly and
        /// SetDiggingHeightForm follows.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Set to true during setup. It adds the DualGrade and TrenchWithOffset list entries and
        /// picks which of the two index tables each handler uses, so a change here shifts every
        /// index from 2 upward.
        /// </summary>
        private bool bCompassIncluded;

        /// <summary>
        /// Where the form was opened from; it decides the button style, whether the label is drawn,
        /// the Back target and whether the previous-data question can appear after Use.
        /// </summary>
        private PreviousForm previousFormEnum;

        //----------------------------------------------
        // BoolValues to determine warning notification
        //----------------------------------------------

        bool bLevelFirstTimeBool;
        /// <summary>
        /// These flags and bLevelFirstTimeBool each hold one stored value per mode, read once
        /// during setup. The selection handler hides SelectButton when the highlighted mode's value
        /// is true. TrenchWithOffset has no flag here.
        /// </summary>
        bool bSingleGradeFirstTimeBool;
        bool bDualGradeFirstTimeBool;
        bool bTrenchFirstTimeBool;
        bool bProfileFirstTimeBool;
        bool bCanalFirstTimeBool;
        bool bWallFirstTimeBool;
        bool bBucketDefinedFirstTimeBool;



        #endregion

        #region ClassConstructor&ClassDissassembler
        //===============================================
        //
        //-----------------------------------------------
        /// <summary>
        /// DiggingModeForm is coming from the Directory
        /// ../Technical Data_ZalriVia.iDig/O - Main_Form
        /// - Digging Settings.
        /// </summary>
        internal ChangeDiggingModeForm(
            MainMenuForm mainMenuFormIncoming,
            Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                int iFirstSelectedIndexDiggSettIncoming,
                    PreviousForm previousFormIncoming)
        {
            InitializeComponent();

            //----------------------------------------------
            // Call needed constructor items
            //----------------------------------------------
            mainMenuForm = mainMenuFormIncoming;
            // All fields are assigned before AddControlsAndCreateObjects runs, because
            // ButtonSettings and LabelSettings switch on previousFormEnum and the list box
            // preselects iFirstSelectedIndexDiggSett.
            previousFormEnum = previousFormIncoming;

            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //----------------------------------------------
            // Create Minimal Objects
            //----------------------------------------------

            AddControlsAndCreateObjects();
        }
        
        /// <summary>
        /// Shorter overload for entry from the digging settings screen: previousFormEnum is fixed
        /// to DiggingSettings and the first list entry is preselected, so ButtonSettings creates
        /// the regular view and use buttons.
        /// </summary>
        internal ChangeDiggingModeForm(
            MainMenuForm mainMenuFormIncoming,
                Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming)
        {
            InitializeComponent();

            //----------------------------------------------
            // Call needed constructor items
            //----------------------------------------------
            mainMenuForm = mainMenuFormIncoming;

            previousFormEnum = PreviousForm.DiggingSettings;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.iFirstSelectedIndexDiggSett = 0;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //----------------------------------------------
            // Create Minimal Objects
            //----------------------------------------------

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Sets the same fields as the four-argument overload and builds the form the same way, in
        /// the same order.
        /// </summary>
        internal ChangeDiggingModeForm(
            MainMenuForm mainMenuFormIncoming,
                Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                    int iFirstSelectedIndexDiggSettIncoming,
                        PreviousForm previousFormIncoming,
                            string sDiggingHeightString)
        {
            InitializeComponent();

            //----------------------------------------------
            // Call needed constructor items
            //----------------------------------------------
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = previousFormIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //----------------------------------------------
            // Create Minimal Objects
            //----------------------------------------------

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the buttons, the base picture box and the list box, removes every handler this
        /// form attached, then passes the form to UseFulDisposeMethods.CloseAndDispose. Every step
        /// checks for null, since SelectButton and UseModeButton are created for only four
        /// PreviousForm values.
        /// </summary>
        internal override void DisposeAndClose()
        {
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

            // Removing with a freshly built EventHandler works because delegates compare equal
            // when they wrap the same method on the same instance; removing a handler that is not
            // attached leaves the event unchanged.
            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }

            if (UseModeButton != null)
            {
                UseModeButton.Pressed -= new EventHandler(UseModeButton_Pressed);
            }

            if (SelectButton != null)
            {
                SelectButton.Pressed -= new EventHandler(SelectButton_Pressed);
            }

            if (UseModeButton != null)
            {
                UseModeButton.Pressed -= new EventHandler(UseModeButton_Pressed);
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (DiggingModesListBox != null)
            {
                DiggingModesListBox.SelectedIndexChanged -= new EventHandler(DiggingModesListBox_SelectedIndexChanged);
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

            // The form itself is closed last, after its child controls and handlers have been
            // released.
            UseFulDisposeMethods.CloseAndDispose((this));
        }
        #endregion

        #region Create Controls and Objects
        /// <summary>
        /// Setup runs in a fixed order: hardware flags and per-mode flags first, then buttons,
        /// label and list box. The list box goes last because its SelectedIndexChanged handler
        /// reads SelectButton and the per-mode flags.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // Every ReturnPath_ call writes mainMenuForm.ex.bLengthMeasurement through its out
            // parameter. Since C# evaluates arguments left to right, that fresh value is what
            // DigSet_ReturnBoolValue receives as its second argument. bCompassIncluded is set to a
            // constant true rather than read, which decides the list layout below.
            try
            {
                //**************************************************
                // Get whether laser or sonic sensor is in the system. 
                // CAN BE CHANGED!
                //**************************************************
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                //**************************************************
                // Get whether com. sub system is in the system. 
                // CAN BE CHANGED!
                //**************************************************

                bCompassIncluded = true;

                // Level Digging
                bLevelFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                // SingleGrade Digging
                bSingleGradeFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                // DualGrade Digging
                bDualGradeFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                // Trench Digging
                bTrenchFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                // Profile Digging
                bProfileFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                // Canal Digging
                bCanalFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
  
                // Wall Digging
                bWallFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                
                // BucketDefined Digging
                bBucketDefinedFirstTimeBool = mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);

                // Keeps the machine's digging mode as it was when the form opened.
                OriginalDiggingMode = mainMenuForm.ex.GetDiggingMode;

                // A new holder for the values the following wizard forms collect;
                // UseModeButton_Pressed writes DiggingMode, and sometimes ReferenceMode, into it
                // before passing it on.
                setParametersTemporarilyClass = new SetParametersTemporarilyClass();

                // SelectButton must exist before DiggingModesListBoxSettings assigns
                // SelectedIndex, because by then the handler that sets SelectButton.Visible is
                // attached.
                ButtonSettings();

                LabelSettings();

                // Built last so the handler it attaches finds both the buttons and all eight
                // per-mode flags already set.
                DiggingModesListBoxSettings();
            }
            catch (OutOfMemoryException)
            {
                // On OutOfMemoryException the user sees two message boxes, the second with
                // GC.GetTotalMemory(false), the current estimate without forcing a collection. A
                // full collection then runs and the whole setup is retried, and each further
                // failure repeats the same cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                // Blocks until pending finalizers have run, so the retry starts only after that
                // work is done.
                GC.WaitForPendingFinalizers();

                // The retry runs every step again, so the per-mode flags are reread and new
                // buttons and a new list box are assigned to the fields.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Fills the list in a fixed order. With bCompassIncluded the nine entries are Level,
        /// SingleGrade, DualGrade, Trench, Profile, Canal, Wall, BucketDefined and TrenchWithOffset
        /// at indexes 0 to 8. Without it, DualGrade and TrenchWithOffset are left out and the other
        /// seven take 0 to 6. Every switch on SelectedIndex in this class depends on exactly this
        /// order.
        /// </summary>
        private void DiggingModesListBoxSettings()
        {
            DiggingModesListBox = new OneColumnListBox(this,
                mainMenuForm.allTextStrings.Digging_Mode,
                    mainMenuForm.allTextStrings.Bucket_NoBucketsText,
                        mainMenuForm);
            
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeLevel);
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeSingleGrade);
            // DualGrade is the first entry that depends on the compass, which is why index 2 is
            // where the two index tables start to differ.
            if (bCompassIncluded)
            {
                DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeDualGrade);
            }
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeTrench);
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeProfile);
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeCanal);
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeWall);
            DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_ModeBucketDefined);
            if (bCompassIncluded)
            {
                DiggingModesListBox.AddItem(mainMenuForm.allTextStrings.Digging_TrenchWithOffset);
            }

            // Attached before the preselection below, so the handler is already in place if
            // assigning SelectedIndex raises SelectedIndexChanged.
            DiggingModesListBox.SelectedIndexChanged += new EventHandler(DiggingModesListBox_SelectedIndexChanged);

            // The caller's index is used as given; with the compass on, 3 selects Trench, and with
            // it off, 3 selects Profile.
            DiggingModesListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
        }

        /// <summary>
        /// Meant to check whether you choose a mode you already entered data for. 
        /// </summary>
        private void DiggingModesListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Two tables because the compass entries shift indexes: index 2 is DualGrade with the
            // compass and Trench without it. In both tables a true flag hides SelectButton and a
            // false flag shows it.
            if (bCompassIncluded)
            {
                // No case covers index 8 (TrenchWithOffset), so highlighting it leaves
                // SelectButton as the previous selection left it.
                switch (DiggingModesListBox.SelectedIndex)
                {
                    case 0:
                        if (bLevelFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }

                        break;

                    case 1:
                        if (bSingleGradeFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 2:
                        // This case exists only in the compass table; in the other table index 2
                        // already means Trench.
                        if (bDualGradeFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 3:
                        if (bTrenchFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 4:
                        if (bProfileFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 5:
                        if (bCanalFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 6:
                        if (bWallFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    // BucketDefined sits at index 7 here and at index 6 in the table below.
                    case 7:
                        if (bBucketDefinedFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;
                }
            }
            else // (!bCompassIncluded)
            {
                // Without the compass the flags shift down one from Trench onward: index 2 is
                // Trench through index 6 BucketDefined, covering all seven entries.
                switch (DiggingModesListBox.SelectedIndex)
                {
                    case 0:
                        if (bLevelFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }

                        break;

                    case 1:
                        if (bSingleGradeFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 2:
                        if (bTrenchFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 3:
                        if (bProfileFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 4:
                        if (bCanalFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 5:
                        if (bWallFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;

                    case 6:
                        if (bBucketDefinedFirstTimeBool)
                        {
                            SelectButton.Visible = false;
                        }
                        else
                        {
                            SelectButton.Visible = true;
                        }
                        break;
                }
            }
        }
        #endregion

        #region Form Settings

        /// <summary>
        /// Chooses button styles by where the form was opened from. Both wizard entries get two
        /// wizard next buttons from GetWizardNextButtonCalculator, while the digging settings
        /// entries get the regular view and use buttons. For any other PreviousForm value,
        /// including the two summary values LabelSettings handles, neither SelectButton nor
        /// UseModeButton is created.
        /// </summary>
        private void ButtonSettings()
        {
            switch(previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard: //(Start-Screen Wizard)
                case PreviousForm.newDiggingsSettingsWizard:
                {
                    // Both wizard buttons come from the same factory call, so they differ only in
                    // the handler each one gets.
                    SelectButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
                    // BringToFront puts the button at the top of its parent's z-order so other
                    // controls drawn on the form do not cover it.
                    SelectButton.BringToFront();

                    UseModeButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    UseModeButton.Pressed += new EventHandler(UseModeButton_Pressed);
                    UseModeButton.BringToFront();

                    break;
                }

                // These entries get distinct view and use buttons, unlike the wizard case above.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.DiggingSettings:
                {
                    SelectButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
                    SelectButton.Pressed += new EventHandler(SelectButton_Pressed);
                    SelectButton.BringToFront();

                    UseModeButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
                    UseModeButton.Pressed += new EventHandler(UseModeButton_Pressed);
                    UseModeButton.BringToFront();

                    break;
                }
            }

            //----------------------------------------------
            // Always Created
            //---------------------------------------------- 
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            // Back and Details are created for every PreviousForm value, unlike the two buttons
            // above.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }
        
        /// <summary>
        /// Turns the highlighted entry into a digging mode, records it and chooses the next form.
        /// The index mapping matches SelectButton_Pressed. The stored flag for the chosen mode is
        /// read again here rather than taken from the fields filled during setup, and a false value
        /// sets bPreviousDataOrNaN.
        /// </summary>
        private void UseModeButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first keeps further clicks and list changes from reaching it
            // while the next forms are created.
            this.Enabled = false;

            // Stays false when the chosen mode's stored flag is true, or when no case matches the
            // index.
            bool bPreviousDataOrNaN = false;

            // Example with the compass: index 3 writes DiggingModeTrenchDigging and TrenchDigging;
            // if the stored trench flag is false, bPreviousDataOrNaN becomes true. Without the
            // compass, index 3 means Profile instead.
            switch (DiggingModesListBox.SelectedIndex)
            {
                case 0://levelDigging
                    setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeLevelDigging;
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;

                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bPreviousDataOrNaN = true;
                    }

                    break;

                case 1://SingleGradeDigging
                    setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeSingleGradeDigging;
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.SingleGradeDigging;

                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bPreviousDataOrNaN = true;
                    }

                    break;

                // Index 2 is where the two tables first differ: DualGrade with the compass, Trench
                // without it.
                case 2://DualGradeDigging
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeDualGradeDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }
                    else//trenchdigging
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    break;

                case 3:
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeProfileDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    break;

                case 4:
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeProfileDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }
                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeCanalDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    break;

                case 5:
                    if (bCompassIncluded)
                    {                       
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeCanalDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }                            
                    }
                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeWallDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    break;

                case 6:
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeWallDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    else
                    {
                        // Without the compass, index 6 is BucketDefined, which later triggers the
                        // BucketDefinedForm override.
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeBucketDefinedDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    break;

                case 7:
                    if (bCompassIncluded)
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeBucketDefinedDigging;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    else
                    {
                        setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchWithOffset;
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;

                        if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                        {
                            bPreviousDataOrNaN = true;
                        }
                    }

                    break;

                // Index 8 exists only when the compass entries are listed, so this case does not
                // test bCompassIncluded.
                case 8:
                    setParametersTemporarilyClass.DiggingMode = mainMenuForm.ex.DiggingModeTrenchWithOffset;
                    topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;

                    if (!mainMenuForm.ex.DigSet_ReturnBoolValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement))
                    {
                        bPreviousDataOrNaN = true;
                    }

                    break;
            }

            //----------------------------------------------
            // Create Next Form
            //----------------------------------------------
            switch (previousFormEnum)
            {
                // Only these two wizard entries can lead to the question about earlier data. From
                // DiggingSettingsWizard with a false stored flag the user gets
                // UsePreviousDiggingSettingsYesNoForm; with a true flag and a laser sensor the
                // user gets ChangeReferenceModeForm.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                {
                    if (bPreviousDataOrNaN)
                    {
                        NextForm = new UsePreviousDiggingSettingsYesNoForm(
                            mainMenuForm,
                                topLevelDiggingModeEnum,
                                    setParametersTemporarilyClass,
                                        previousFormEnum);
                    }
                    else
                    {
                        if (bLaserSensorInSystem)
                        {
                            NextForm = new ChangeReferenceModeForm(
                                mainMenuForm,
                                    topLevelDiggingModeEnum,
                                        setParametersTemporarilyClass,
                                            previousFormEnum);
                        }
                        else
                        {
                            // With no laser sensor the reference-mode step is skipped: the bucket
                            // reference mode is written into the holder directly, and the flow
                            // goes straight to the height form.
                            setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeBucket;

                            NextForm = new SetDiggingHeightForm(
                                mainMenuForm,
                                    topLevelDiggingModeEnum,
                                        setParametersTemporarilyClass,
                                            previousFormEnum);
                        }
                    }

                    break;
                }

                // The start-screen wizard and the digging settings entry never ask about earlier
                // data, even when bPreviousDataOrNaN is true.
                case PreviousForm.DiggingSettings:
                case PreviousForm.MainMenuFormWizard:
                {
                    // Same laser-sensor choice as the wizard branch above, without the
                    // previous-data question.
                    if (bLaserSensorInSystem)
                    {
                        NextForm = new ChangeReferenceModeForm(
                            mainMenuForm,
                                topLevelDiggingModeEnum,
                                    setParametersTemporarilyClass,
                                        previousFormEnum);
                    }
                    else
                    {
                        setParametersTemporarilyClass.ReferenceMode = mainMenuForm.ex.DiggingReferenceModeBucket;

                        NextForm = new SetDiggingHeightForm(
                            mainMenuForm,
                                topLevelDiggingModeEnum,
                                    setParametersTemporarilyClass,
                                        previousFormEnum);
                    }

                    break;
                }
            }

            // Bucket-defined mode overrides whatever the switch built. That form is closed through
            // DisposeAndClose and replaced by BucketDefinedForm, which gets the list index rather
            // than the holder or the mode enum.
            if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.Bucketdefined)
            {
                if (NextForm != null)
                {
                    NextForm.DisposeAndClose();
                }
                NextForm = new BucketDefinedForm(
                    mainMenuForm,
                        previousFormEnum,
                            DiggingModesListBox.SelectedIndex);
            }

            // This form is not closed here. It is passed to TellThingsHaveBeenChosenForm together
            // with NextForm, the text of the chosen entry and the Navigation_Choose text.
            var textForm = new TellThingsHaveBeenChosenForm(this, NextForm, mainMenuForm, DiggingModesListBox.ItemName(DiggingModesListBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            textForm.Visible = true;
            textForm.Activate();
        }

        /// <summary>
        /// Opens DiggingModeDetails for the highlighted entry and closes this form. The item count
        /// passed with the index is 9 with the compass entries and 7 without.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Disabled before the details form is built, so no further input reaches this form.
            this.Enabled = false;

            var detailForm = new DiggingModeDetails(
                mainMenuForm,
                    DiggingModesListBox.SelectedIndex,
                        previousFormEnum,
                            topLevelDiggingModeEnum,
                                DiggingModesListBox.NumberOfItems);

            detailForm.Visible = true;
            detailForm.Activate();

            //----------------------------------------------
            // Dispose Stuff
            //---------------------------------------------- 
            DisposeAndClose();
        }
        
        // This button brings the user back to the right picutre.
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            // The Back target depends on where the form was opened from; any PreviousForm value
            // not listed only closes this form.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.DiggingSettings:
                {
                    // DiggingSettingsCheck is called before CheckExcavatorSettingsOKBeforeDigging
                    // builds the array of warnings. An empty array lets digging start directly;
                    // otherwise DiggingWarningsForm shows the entries.
                    mainMenuForm.ex.DiggingSettingsCheck();

                    string[] asWarningsButtonArray = mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm);

                    if (asWarningsButtonArray.Length == 0)
                    {
                        mainMenuForm.StartRightDiggingFrom(false);
                        DisposeAndClose();
                    }

                    else
                    {
                        var WarningsForm = new DiggingWarningsForm(
                            mainMenuForm,
                                asWarningsButtonArray,
                                    mainMenuForm.graphicParameters.LevelDiggingWindowConstantComparisonString);

                        // Any exception from showing or activating the warnings form is caught and
                        // ignored, and this form is closed either way.
                        try
                        {
                            WarningsForm.Visible = true;
                            WarningsForm.Activate();
                        }
                        catch
                        {
                        }

                        DisposeAndClose();
                    }

                    break;  
                }

                case PreviousForm.MainMenuFormWizard:
                {
                    // From the start-screen wizard, going back only makes the main menu visible,
                    // active and enabled again.
                    mainMenuForm.Visible = true;
                    mainMenuForm.Activate();
                    mainMenuForm.Enabled = true;

                    break;
                }

                case PreviousForm.newDiggingsSettingsWizard:
                {
                    // Goes back to a new DiggingSettingsForm built with index 0 and the machine's
                    // current digging mode, not the mode highlighted in this list.
                    var diggSettForm = new DiggingSettingsForm(mainMenuForm, 0, mainMenuForm.ex.GetDiggingMode);
                
                    diggSettForm.Visible = true;
                    diggSettForm.Activate();

                    break;
                }
            }

            //----------------------------------------------
            // Dispose Stuff
            //---------------------------------------------- 
            DisposeAndClose();
        }


        /// <summary>
        /// Maps the highlighted entry to a mode with the same two tables as UseModeButton_Pressed,
        /// but it does not touch setParametersTemporarilyClass or reread the stored flags. Example
        /// without the compass: index 5 gives WallDigging, while with the compass it gives
        /// CanalDigging.
        /// </summary>
        private void SelectButton_Pressed(object sender, EventArgs e)
        {
            switch (DiggingModesListBox.SelectedIndex)
            {
                case 0: topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;
                    break;

                case 1: topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.SingleGradeDigging;
                    break;

                case 2: if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;
                    }
                    break;

                case 3: if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                    }
                    break;

                case 4: if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.ProfileDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;
                    }
                    break;

                case 5: if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.CanalDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;
                    }
                    break;

                case 6: if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.WallDigging;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;
                    }
                    break;

                case 7: if (bCompassIncluded)
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.Bucketdefined;
                    }
                    else
                    {
                        topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;
                    }
                    break;

                // Reachable only with the compass entries listed, so bCompassIncluded is not
                // tested.
                case 8: topLevelDiggingModeEnum = Possible_Projects_OneDTwoD.TrenchWithOffset;
                    break;
            }

            // The settings form gets index 0, the unchanged previousFormEnum and the mode just
            // chosen; this form is closed right after.
            DiggingSettingsForm diggForm = new DiggingSettingsForm(
                mainMenuForm,
                    0,
                        previousFormEnum,
                            topLevelDiggingModeEnum);
            diggForm.Activate();
            diggForm.Visible = true;
            DisposeAndClose();
        }

        #endregion

        #region Labels

        /// <summary>
        /// Draws the machine's current mode text at the tracking-label position. Each listed
        /// PreviousForm draws the same string in the same place, and any other value draws nothing.
        /// The position is the form's Location plus the side and top distances from
        /// graphicParameters; for example, a form at (0, 0) with distances 20 and 10 draws at (20,
        /// 10).
        /// </summary>
        private void LabelSettings()
        {
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard: //(Start-Screen Wizard)
                {
                    // The 10-point regular font is passed through
                    // SizeAndLocationClass.AdjustToScreenSize before drawing, and the brush color
                    // comes from FormTrackingLabelForeColor.
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                }

                case PreviousForm.DiggingSettingsWizard://from the DiggingSettingsForm
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizard:
                {
                    // Identical to the start-screen branch; these five entries share a single case
                    // block.
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                        this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                }
            }
        }

        #endregion
    }
}
