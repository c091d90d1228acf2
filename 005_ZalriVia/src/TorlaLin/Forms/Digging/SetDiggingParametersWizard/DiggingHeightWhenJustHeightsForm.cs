/*
 * A single-value height entry step driven by a plus/minus calculator. It serves either as a page
 * of the digging-parameters wizard or as an editor opened from the digging settings list. The
 * constructor that runs sets bWizard and previousFormEnum, and AddControlsAndCreateObjects then
 * picks the button pair and the calculator's starting text: wizard callers take it from the shared
 * SetParametersTemporarilyClass, and the other callers read it from the stored settings of the
 * current digging mode through mainMenuForm.ex. The plus and minus events only flip bPluss and
 * redraw the picture. NextButton_Pressed either saves and moves forward, or, when editing, shifts
 * the stored digging depth by the change in height before saving; BackButton_Pressed returns to
 * the matching earlier form, and every navigation opens the next form before DisposeAndClose
 * unhooks and disposes this one.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;


namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
	public class DiggingHeightWhenJustHeightsForm : ZalriViaForm
	{
        /// <summary>
        /// Index handed back to DiggingSettingsForm when leaving an edit. Only the editing
        /// constructor assigns it, so on wizard paths it keeps its default of 0.
        /// </summary>
        int iFirstSelectedIndexDiggSett;
		/// <summary>
		/// Created in AddControlsAndCreateObjects as a wizard back button or a regular back button
		/// depending on bWizard; DisposeAndClose unhooks its Pressed handler and disposes it.
		/// </summary>
		private TorlaLin.Controls.PictureBoxButton BackButton;
        /// <summary>
        /// A wizard Next button in wizard mode, otherwise a save button of calculator type; both
        /// raise Pressed, which goes to NextButton_Pressed.
        /// </summary>
        private TorlaLin.Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Filled from ReadLaserIncluded when the controls are built.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Carries answers between wizard forms. The wizard constructor receives the instance
        /// passed in by its caller and hands that same instance on to SetGradeZForm or back to
        /// ReferenceHeightWhenJustHeightsForm; the editing constructor creates a fresh one.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Digging mode that selects which group of stored settings is read and written and which
        /// picture DrawPicture shows.
        /// </summary>
        private ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Plus/minus calculator whose Text holds the entered height as a string;
        /// NextButton_Pressed stores or parses that string.
        /// </summary>
        private ZalriVia.GraphicClasses.Calculator calculator;
        /// <summary>
        /// True from the wizard constructor, false from the editing one; it only decides which
        /// kinds of Back and Next buttons are created.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// The form that opened this one. AddControlsAndCreateObjects, NextButton_Pressed and
        /// BackButton_Pressed all switch on it, treating the three wizard values apart from the
        /// three summary values and DiggingSettings.
        /// </summary>
        private PreviousForm previousFormEnum;
        /// <summary>
        /// Set by the calculator's plus and minus handlers just before DrawPicture reads it; starts
        /// as true.
        /// </summary>
        private bool bPluss = true;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Wizard
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="topLevelDiggingModeEnumIncoming"></param>
        /// <param name="setParametersTempClassIncoming"></param>
        /// <param name="previousFormIncoming"></param>
        public DiggingHeightWhenJustHeightsForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            // Designer setup runs before any field is assigned, so the form and its size exist
            // before AddControlsAndCreateObjects draws on it.
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            setParametersTemporarilyClass = setParametersTempClassIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            // Wizard mode: wizard-style buttons, and for wizard values of previousFormEnum the
            // calculator starts from the shared settings object.
            bWizard = true;
            previousFormEnum = previousFormIncoming;
            // Called last because it reads bWizard, previousFormEnum, topLevelDiggingModeEnum and
            // setParametersTemporarilyClass; calling it before these assignments would build the
            // wrong buttons and could read a null settings object.
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Editing field
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="topLevelDiggingModeEnumIncoming"></param>
        /// <param name="previousFormIncoming"></param>
        /// <param name="iFirstSelectedIndexDiggSettIncoming"></param>
        public DiggingHeightWhenJustHeightsForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            // Fresh settings object; the summary and DiggingSettings branches of
            // AddControlsAndCreateObjects read the starting value from stored settings instead of
            // from this object.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            bWizard = false;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormIncoming;
            // The only place this index is set; both NextButton_Pressed and BackButton_Pressed
            // pass it back when they reopen DiggingSettingsForm.
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // Same ordering rule as the wizard constructor: every field it reads is assigned
            // above.
            AddControlsAndCreateObjects();

        }

        /// <summary>
        /// Builds the window, both buttons and the calculator, fills the calculator with its
        /// starting text and draws the first picture. Each constructor calls it once, after its
        /// fields are set.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();

            //Create graphic window
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            //Add button
            if (bWizard) { BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this); }
            else { BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this); }
            // Subscribed once here and removed in DisposeAndClose; any handler added in this
            // method needs a matching removal there.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // Whether this is a wizard Next or a Save button, the press lands in
            // NextButton_Pressed, which chooses what to store by previousFormEnum rather than by
            // the button kind.
            if (bWizard) { NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this); }
            else { NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator); }
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
            // Stays empty when previousFormEnum matches no case below, and for Bucketdefined.
            string sCalculatorText = "";
            switch (previousFormEnum)
            {
                // Wizard callers show the value held in the shared settings object;
                // NextButton_Pressed writes it there for every mode except PlaneDigging.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    sCalculatorText = setParametersTemporarilyClass.DiggingHeightWhenJustHeights;
                    break;
                // Editing callers read the stored float for the current mode and turn it into text
                // with ReturnStringWithTwoDecimals. In each call the ReturnPath method fills
                // ex.bLengthMeasurement through its out parameter before the next argument reads
                // that field, because C# evaluates arguments left to right.
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                case PreviousForm.DiggingSettings:
                    switch (topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            // The index read here for each mode (LevelDigging 10, SingleGrade 12,
                            // DualGrade 13, Trench 14, TrenchOffset 14, Profile 13, Canal 14, Wall
                            // 14) must match the one NextButton_Pressed writes in its editing
                            // branch, or the edit would show one field and save into another.
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        // Bucketdefined reads nothing from storage, so the calculator opens empty
                        // in editing mode.
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            sCalculatorText = "";
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            sCalculatorText = UsefulStringMethods.ReturnStringWithTwoDecimals(mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString());
                            break;
                    }
                    break;
            }
            // Starting text is set before the plus and minus handlers are attached.
            calculator.Text = sCalculatorText;
            // This form's handlers for these two events only set bPluss and call DrawPicture.
            calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

            // First draw, made once the buttons and calculator exist.
            DrawPicture();
        }


        /// <summary>
        /// Writes the heading with the current machine mode and the instruction text onto
        /// Graphics_ZalriViaForm, draws the picture that belongs to topLevelDiggingModeEnum, then
        /// refreshes the picture box so the drawing appears. Runs at setup and after every plus or
        /// minus press.
        /// </summary>
        private void DrawPicture()
        {
            //Write menu name
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            //Write text
            mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_ReferenceHeightGround, Graphics_ZalriViaForm);

            // Branches on bPluss; inside each branch the digging mode picks the picture, and modes
            // that share a picture share a case.
            if (bPluss)
            {
                switch (topLevelDiggingModeEnum)
                {
                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    // Bucketdefined is drawn with the single-grade picture, the same as
                    // SingleGradeDigging and DualGradeDigging.
                    case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.SingleGrade_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Profile_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                        // TrenchDigging and TrenchWithOffset share one trench picture.
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Trench_ContourHeight_540x395_PointOnly(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                        // CanalDigging and WallDigging share the canal picture.
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Canal_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                }
            }
            else
            {
                switch (topLevelDiggingModeEnum)
                {
                    case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.HorizontalPlane_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.SingleGrade_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Profile_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Trench_ContourHeight_540x395_PointOnly(), Graphics_ZalriViaForm);
                        break;
                    case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                        mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(ImageFileRetriever.Canal_ContourHeight_PointOnly_540x395(), Graphics_ZalriViaForm);
                        break;
                }
            }

            //refresh window
            PictureBox_ZalriViaForm.Refresh();
        }

        #region Code to handle events

        /// <summary>
        /// The flag must change before DrawPicture runs, because DrawPicture reads it to choose its
        /// branch.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            bPluss = false;
            DrawPicture();
        }

        /// <summary>
        /// Same order as the minus handler: set the flag, then redraw.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            bPluss = true;
            DrawPicture();
        }
        /// <summary>
        /// Three paths by previousFormEnum. In a wizard, PlaneDigging writes all collected answers
        /// to stored settings at once and returns to DiggingSettingsForm, while the other modes
        /// only keep the value in the shared object and continue to SetGradeZForm. When editing,
        /// the entry is parsed, the stored depth is shifted by the change in height, both are
        /// saved, and DiggingSettingsForm reopens.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Used only by the editing branch.
            float fOldDiggingControlPointOnReferenceHeight, fDiggingDepth;

            switch (previousFormEnum)
            {
                // Wizard started from the main menu or from new digging settings.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            // Plane mode finishes the wizard here. Each ReturnPath call refreshes
                            // ex.bLengthMeasurement through its out parameter, and the following
                            // argument reads that fresh value because arguments are evaluated left
                            // to right.
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                            // This is the LevelDigging field at index 10, the same one
                            // AddControlsAndCreateObjects reads and the editing branch writes for
                            // PlaneDigging.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            // These four writes use constant values, so every plane wizard run
                            // ends with the same four flags whatever was entered.
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            // DiggingMode and ReferenceMode come from the shared settings object
                            // as it was passed in.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                            // Opens with index 0 rather than iFirstSelectedIndexDiggSett, and
                            // passes previousFormEnum so that form knows which path led to it.
                            DiggingSettingsForm digSettingsFormPlane = new DiggingSettingsForm(mainMenuForm, 0, previousFormEnum, topLevelDiggingModeEnum);
                            digSettingsFormPlane.Visible = true;
                            digSettingsFormPlane.Activate();
                            // The new form is shown and activated before this one is disposed.
                            DisposeAndClose();
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            // Non-plane modes store nothing yet: the text is kept in the shared
                            // object for later forms, and AddControlsAndCreateObjects reads it
                            // back if the user returns to this step.
                            setParametersTemporarilyClass.DiggingHeightWhenJustHeights = calculator.Text;

                            // The same shared object and previousFormEnum are handed on so the
                            // wizard keeps its answers and its route.
                            SetGradeZForm setGradeZForm = new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            setGradeZForm.Visible = true;
                            setGradeZForm.Activate();
                            DisposeAndClose();
                            break;
                    }
                    break;
                // Same steps as the branch above, for a wizard started from the digging settings
                // form.
                case PreviousForm.DiggingSettingsWizard:
                    switch (topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                            DiggingSettingsForm digSettingsFormPlane = new DiggingSettingsForm(mainMenuForm, 0, previousFormEnum, topLevelDiggingModeEnum);
                            digSettingsFormPlane.Visible = true;
                            digSettingsFormPlane.Activate();
                            DisposeAndClose();
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            setParametersTemporarilyClass.DiggingHeightWhenJustHeights = calculator.Text;

                            SetGradeZForm setGradeZForm = new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            setGradeZForm.Visible = true;
                            setGradeZForm.Activate();
                            DisposeAndClose();
                            break;
                    }
                    break;
                
                // Editing path from a summary or from DiggingSettings.
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                case PreviousForm.DiggingSettings:
                    fOldDiggingControlPointOnReferenceHeight = 0f; fDiggingDepth = 0f;

                    // Empty or non-numeric text is rejected here, before any read or store, so a
                    // bad entry leaves both stored values untouched and the form stays open behind
                    // the message. The text is parsed with the current culture.
                    float fEnteredValue;
                    if (!float.TryParse(calculator.Text, out fEnteredValue))
                    {
                        new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(this, ZalriVia.ErrorState.CouldNotConvertToNumber) { Visible = true }.Activate();
                        return;
                    }
                    // Every case follows one order: read the old height, read the stored depth,
                    // shift the depth, store it, then store the new height. Bucketdefined has no
                    // case, so nothing is written and the form simply returns to
                    // DiggingSettingsForm.
                    switch (topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            // The old height must be read before it is overwritten further down;
                            // if the store came first, old and new would be equal and the depth
                            // would not change.
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            // Worked example: stored depth 2.00, old height 1.20, entry 1.50 gives
                            // 2.00 + 1.50 - 1.20 = 2.30, so depth minus height stays at 0.80
                            // before and after.
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            // The depth is written through float.ToString, so it uses the current
                            // culture's number format.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            // The height is stored as the text the user typed, not as the parsed
                            // float.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // Trench mode: height at index 14, depth at index 4, same steps as
                        // PlaneDigging.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // TrenchWithOffset uses its own path group with the same indices as
                        // TrenchDigging.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // Single grade: height at index 12, depth at index 4.
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // Dual grade: height at index 13, depth at index 4.
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // Profile: height at index 13, depth at index 4.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // Canal: height at index 14, depth at index 4.
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        // Wall: height at index 14, depth at index 4.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            fOldDiggingControlPointOnReferenceHeight = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);
                            fDiggingDepth = fDiggingDepth + Convert.ToSingle(calculator.Text) - fOldDiggingControlPointOnReferenceHeight;
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                    }

                    // Reopens the settings form with the index that the editing constructor
                    // received.
                    DiggingSettingsForm diggSettingForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    diggSettingForm.Visible = true;
                    diggSettingForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Leaves without saving anything; the calculator text is discarded on both paths.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    // Wizard callers go back one step, passing the shared settings object
                    // unchanged.
                    ReferenceHeightWhenJustHeightsForm referenceHeightWhenJustHeightsForm = new ReferenceHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                    referenceHeightWhenJustHeightsForm.Activate();
                    referenceHeightWhenJustHeightsForm.Visible = true;
                    DisposeAndClose();
                    break;
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                case PreviousForm.DiggingSettings:
                    // Editing callers return to the settings form with their index, leaving stored
                    // values untouched.
                    DiggingSettingsForm diggSettingForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    diggSettingForm.Visible = true;
                    diggSettingForm.Activate();
                    DisposeAndClose();
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Unhooks every event handler added in AddControlsAndCreateObjects, disposes the picture
        /// box, the buttons and the calculator, then closes and disposes the form through
        /// UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            // The null checks let this run even when a control was never created.
            if (BackButton != null)
            {
                // Removing with a new delegate instance works because delegates compare equal when
                // they have the same target and method.
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (calculator != null)
            {
                calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }
            if (calculator != null)
            {
                calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }

            // Handlers are removed before the controls are disposed, so nothing here can call back
            // into this form during teardown.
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
            if (calculator != null)
            {
                calculator.Dispose();
            }

            // Runs last, after all the form's own controls have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only when disposing is true; the base call always
			// runs.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // DiggingHeightWhenJustHeightsForm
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
