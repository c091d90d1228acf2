/*
 * Shows a calculator for entering the grade Z value of a digging project and draws header text and
 * a plus or minus illustration beside it. After that it either hands the value to the next wizard
 * form or writes it through ex and returns to DiggingSettingsForm. Both constructors store the
 * main form, the project mode and previousFormEnum, then call AddControlsAndCreateObjects, which
 * loads the starting text, hooks the calculator's plus and minus events, creates the buttons and
 * draws once. Nearly every step branches first on previousFormEnum (wizard entry, or editing from
 * DiggingSettings or a summary) and then on topLevelDiggingModeEnum. Wizard paths carry data
 * forward in the shared setParametersTemporarilyClass object, while editing paths read and write
 * index 7 of the mode's path directly. Back and Next build the form they move to before
 * DisposeAndClose tears this one down.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows;



namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// Sets Grade Z level
    /// </summary>
    class SetGradeZForm : ZalriViaForm
    {
        #region Fields

        /// <summary>
        /// Only read by Dispose(bool), which disposes it when it is non-null and disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        /// <summary>
        /// Project mode fixed at construction. It picks the calculator's second constructor
        /// argument, the path method used to load and store the value, the illustration bitmaps,
        /// the header text, the draw method and the form that Next opens.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Opens ConvertToPercentCalculator for the same calculator instance. It is created in
        /// ButtonSettings and released in DisposeAndClose.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Holds the entered text. Next copies its Text into GradeZValue or writes it through ex,
        /// after a value the calculator reports as zero has been replaced by "0". Its plus and
        /// minus events drive the illustration swap.
        /// </summary>
        private Calculator calculator;
        private Bitmap MessageBitmap;
        /// <summary>
        /// Its kind (wizard or regular back button) depends on previousFormEnum, but every kind
        /// runs BackButton_Pressed, which returns to the form chosen by previousFormEnum and, in
        /// the wizard, by UseHeights.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// A wizard next button or a save button of type Calculator, depending on previousFormEnum.
        /// Both kinds run NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// Opens SlopeDetails for the current mode while this form stays visible but disabled.
        /// </summary>
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Read once in AddControlsAndCreateObjects. LabelSettings combines it with
        /// bCompassInSystem to pick the fraction text drawn at the top right in the wizard entries.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Read once at creation and used only by LabelSettings. NextButton_Pressed calls
        /// ex.ReadCompassIncluded again instead of using this copy.
        /// </summary>
        private bool bCompassInSystem;
        /// <summary>
        /// Set by the constructor that takes it, and passed unchanged to every DiggingSettingsForm
        /// this form opens from Back or Next.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Wizard state shared with neighbouring forms. The first constructor reuses the caller's
        /// object and the second creates a new one. GradeZValue is read from it on wizard entry,
        /// written to it on wizard Next, and the whole object is passed to the next or previous
        /// wizard form.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        private Size PictureSize;
        private Point pPictureLocation;
        /// <summary>
        /// Names the flow that opened this form. It decides where the starting value comes from,
        /// which buttons are built, which header text is drawn, and where Back and Next go.
        /// </summary>
        private PreviousForm previousFormEnum;

        #endregion Fields

        #region Windows Form Designer generated code

        /// <summary>
        /// Sets designer defaults: 96 DPI auto-scaling, auto-scroll, a 638 x 455 client area, and
        /// the name and title. SuspendLayout and ResumeLayout(false) group these changes so no
        /// layout pass runs between them. Both constructors call this first, so
        /// SetStandardWindowSettings runs afterwards and whatever it sets is applied on top of
        /// these defaults.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Name = "SetGradeZForm";
            this.Text = "SetGradeZForm";
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor for entry from MainMenu to create a wizard
        /// </summary>
        /// <param name="mainMenuFormIncoming">reference to MainMenuForm</param>
        /// <param name="topLevelDiggingModeEnumIncoming">Project enum</param>
        internal SetGradeZForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            // Entry with an existing parameter object. InitializeComponent runs before any field
            // is touched so the form's base properties are in place first.
            InitializeComponent();
            // Every field assigned here is read by AddControlsAndCreateObjects, so all of them
            // must be set before that call at the end of the constructor. In particular,
            // previousFormEnum and topLevelDiggingModeEnum steer its switches.
            mainMenuForm = mainMenuFormIncoming;
            // The caller's object is kept, not copied in this class. It is later passed to the
            // next or previous wizard form, so GradeZValue written into it by Next is visible to
            // them.
            setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormEnumIncoming;
            
            // Uses mainMenuForm, so it must follow the assignment above. It gets this form before
            // any buttons or the calculator exist.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // Runs last because it depends on every field set above, including previousFormEnum,
            // which picks where the starting value is read from.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor for entry from DiggingSettingsForm
        /// </summary>
        /// <param name="mainMenuFormIncoming">reference to MainMenuForm</param>
        /// <param name="topLevelDiggingModeEnumIncoming">Project enum</param>
        /// <param name="iFirstSelectedIndexDiggSettIncoming">First selected Diggsett</param>
        /// <param name="previousFormIncoming">PreviousForm</param>
        internal SetGradeZForm(MainMenuForm mainMenuFormIncoming, 
            Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
            int iFirstSelectedIndexDiggSettIncoming,
            PreviousForm previousFormIncoming)
        {
            // Same order of steps as the first constructor, but it takes
            // iFirstSelectedIndexDiggSett and builds its own parameter object instead of receiving
            // one.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Only this constructor assigns this field. Back and Next pass it back into
            // DiggingSettingsForm.
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // A new object is created because none is passed in. The DiggingSettings and summary
            // cases of AddControlsAndCreateObjects load the starting text through ex, not from
            // this object, and the editing branch of Next never reads it.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            AddControlsAndCreateObjects();
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// When form is closed all objects are disposed
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when called with disposing true. base.Dispose runs
            // whether or not components exists, so the base form's cleanup is never skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Close and Dispose method. Only way to close this form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            #region Dispose

            // Releases what this form created: buttons, calculator, picture box and bitmap. Each
            // call is null-guarded, so the method also works when AddControlsAndCreateObjects
            // stopped early and some objects were never made. Handlers are detached next, the same
            // guarded Dispose calls run once more, and the form is closed last.
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            #endregion

            #region Remove Event Handlers
            // Detaches the handlers hooked in AddControlsAndCreateObjects and ButtonSettings, so
            // the calculator and buttons no longer hold delegates that point at this form. In C#,
            // removing a delegate that was never added does nothing, so these lines are harmless
            // when a subscription was never made.
            if (calculator != null) { calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed); }
            if (calculator != null) { calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (NextButton != null) { NextButton.Pressed -= new EventHandler(NextButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }
            if (CalculatorButton != null) { CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed); }
            #endregion

            #region Dispose Again
            if (CalculatorButton != null) { CalculatorButton.Dispose(); }
            if (calculator != null) { calculator.Dispose(); }
            if (MessageBitmap != null) { MessageBitmap.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (NextButton != null) { NextButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            #endregion

            // Back and Next call this only after showing the form they move to. The next window
            // therefore exists before this one is closed through
            // UseFulDisposeMethods.CloseAndDispose.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Adds Controls and creates objects
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                pPictureLocation = new Point(10, 110);
                PictureSize = new Size(280, 250);

                #region Settings according to machine
                // Both machine flags are read once here. LabelSettings uses them on every redraw,
                // so the fraction text keeps the sensor state found when the form was opened.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();
                // Creates the calculator with this form, the main form and the same after-comma
                // parameter for every mode. The only difference is the second argument:
                // CanalDigging and WallDigging pass 4, and the other seven listed modes pass 3.
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.CanalDigging:

                        calculator = new Calculator(this, 4, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        calculator = new Calculator(this, 4, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                        break;
                }
                #endregion Settings according to machine

                #region Add value to calculator.Text

                // Chooses where the starting text comes from. The three wizard entries reuse
                // GradeZValue from the shared object, so a value stored there earlier by
                // NextButton_Pressed shows again when the user comes back. Editing from
                // DiggingSettings or a summary reads through ex at index 7 of the mode's path
                // instead. That is the same index NextButton_Pressed writes to for those entries,
                // so load and save stay paired.
                switch (previousFormEnum)
                {
                    // Wizard entries differ only in previousFormEnum. The text they load is
                    // whatever the shared object holds in GradeZValue at this moment.
                    case PreviousForm.newDiggingsSettingsWizard:

                        calculator.Text = setParametersTemporarilyClass.GradeZValue;

                        break;
                    case PreviousForm.MainMenuFormWizard:
                        calculator.Text = setParametersTemporarilyClass.GradeZValue;

                        break;
                    case PreviousForm.DiggingSettingsWizard:
                        calculator.Text = setParametersTemporarilyClass.GradeZValue;
                        break;

                    // Editing from DiggingSettings uses one ex read per mode. PlaneDigging has no
                    // read, so for that mode the calculator keeps the text it had after
                    // construction.
                    case PreviousForm.DiggingSettings:
                        #region DiggingSettings

                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.CanalDigging:

                                 // C# evaluates arguments left to right, and an out parameter is
                                 // written before its call returns. ReturnPath_CanalDigging has
                                 // therefore filled ex.bLengthMeasurement before that same field
                                 // is read as the second argument of DigSet_ReturnFloatValue. The
                                 // float result becomes text through ToString, which formats with
                                 // the current culture.
                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:

                                 // Same pattern as the canal line above; only the path method
                                 // changes, and index 7 is used for every mode in this block.
                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            // No value is loaded for PlaneDigging here. NextButton_Pressed also
                            // writes nothing at index 7 for PlaneDigging on editing paths, so load
                            // and save stay consistent.
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            // Bucketdefined reads through ReturnPath_BucketDefinedDigging, and
                            // TrenchWithOffset below uses ReturnPath_TrenchOffsetDigging. The path
                            // method names do not match the enum names, so a new mode needs its
                            // path method chosen by hand.
                            case Possible_Projects_OneDTwoD.Bucketdefined:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;

                            case Possible_Projects_OneDTwoD.TrenchWithOffset:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                        }
                        break;
                        #endregion DiggingSettings
                    // A summary reached through the digging settings wizard loads exactly like the
                    // DiggingSettings case: index 7 through ex, and nothing for PlaneDigging.
                    case PreviousForm.WizardDiggingSettingsSummary:
                        #region WizardDiggingSettingsSummary
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.CanalDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.WallDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            // Again no load for PlaneDigging, matching the other editing entries.
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.Bucketdefined:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                        }

                        #endregion WizardDiggingSettingsSummary
                        break;
                    // Same reads for the main menu wizard summary. These per-entry copies have to
                    // stay in step, because NextButton_Pressed writes the value back to index 7
                    // for all four editing entries in one shared block.
                    case PreviousForm.MainMenuWizardSummary:
                        #region MainMenuWizardSummary
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.CanalDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.WallDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.Bucketdefined:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:

                                 calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                 break;
                        }
                        #endregion MainMenuWizardSummary
                        break;
                    // Last summary variant. It too reads index 7 of the mode's path for every mode
                    // except PlaneDigging, with the same out-argument order as above.
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        #region newDiggingSettingsWizardSummary

                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.CanalDigging:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.Bucketdefined:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:

                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                        }

                        #endregion WizardDiggingSettingsSummary
                        break;
                }

                #endregion Add value to calculator.Text

                //Add events, for draw function when using plus and minus button at calculator
                calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                // Minus presses set the minus bitmap and redraw. Both calculator handlers are
                // removed again in DisposeAndClose.
                calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);

                // Buttons are created before any drawing. ButtonSettings also hooks the Back,
                // Next, Details and Calculator handlers, so those are live once the form is shown.
                ButtonSettings();
                // Header and instruction text are drawn here. DrawPicture calls LabelSettings
                // itself as well, so the text is painted again together with the picture.
                LabelSettings();
                // The form opens with the plus illustration whatever sign the loaded value has.
                // MessageBitmap must be set before DrawPicture passes it to the draw method on the
                // next line.
                ToDoWhenPlussPressed();
                DrawPicture();

            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException, two message boxes report the failure and the memory in
                // use; GC.GetTotalMemory(false) measures without forcing a collection first.
                // GC.Collect and GC.WaitForPendingFinalizers then try to free memory before the
                // whole method runs again from the start. The retry creates a new calculator and
                // new buttons and hooks their handlers again.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");

                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion Public Methods

        #region Events and corresponding To-Do-Lists

        /// <summary>
        /// Calculator minus handler. The minus bitmap is chosen first, and then DrawPicture
        /// repaints labels and picture in that order.
        /// </summary>
        void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            ToDoWhenMinusPressed();
            DrawPicture();
        }
        void ToDoWhenMinusPressed()
        {
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.Profile_NegAngle_Illustration_340x250();
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.Profile_NegAngle_Illustration_340x250();
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
            }
        }

        /// <summary>
        /// Plus handler. It follows the same two steps as the minus handler, but with the plus
        /// picture.
        /// </summary>
        void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            ToDoWhenPlussPressed();
            DrawPicture();
        }
        void ToDoWhenPlussPressed()
        {
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.Profile_NegAngle_Illustration_340x250();
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    MessageBitmap = CalriLio.PNGImageNamed.Profile_PosAngle_Illustration_340x250();
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    MessageBitmap = CalriLio.PNGImageNamed.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
            }
        }

        /// <summary>
        /// Paints text straight onto Graphics_ZalriViaForm, so it has to run again whenever
        /// DrawPicture repaints. Wizard entries draw the mode name from GetModeCurrentMachine at
        /// the top left and a fraction at the top right. DiggingSettings and the summaries draw
        /// only the mode name. The instruction text at the end is drawn for every entry.
        /// PlaneDigging gets no mode name in the wizard entries, in DiggingSettings or in
        /// WizardDiggingSettingsSummary. Bucketdefined gets it only in DiggingSettings.
        /// </summary>
        void LabelSettings()
        {
            switch (previousFormEnum)
            {

                #region MainMenuFormWizard

                // Wizard started from the main menu: mode name plus a fraction picked from the two
                // machine flags read at creation.
                case PreviousForm.MainMenuFormWizard:
                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        #region Draw TopLabel
                        // The mode name's position is the form's Location plus the tracking-label
                        // distances from graphicParameters. Those offsets are added without
                        // AdjustToScreenSize; only the font goes through it.
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        // SingleGradeDigging fractions: compass and laser give "4/6", compass only
                        // "3/5", laser only "4/5", neither "3/4". Traced across the four branches,
                        // the laser adds one to both numbers and the compass adds one to the
                        // second number.
                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                // The x position counts back from the right screen edge:
                                // ComputerScreenResolution.Width minus the scaled sum of
                                // WizardWindowNumberLabelDistanceFromSide and
                                // WizardWindowNumberLabelWidth. For example, on a 1024-pixel-wide
                                // screen with a scaled sum of 120, the text starts at x = 904. The
                                // y position uses WizardWindowNumberLabelDistanceFromTop without
                                // scaling.
                                Graphics_ZalriViaForm.DrawString("4/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/4",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // DualGradeDigging checks only the laser flag: "4/7" with a laser, "3/6"
                    // without. The compass flag changes nothing for this mode.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bLaserSensorInSystem == true)
                        {
                            Graphics_ZalriViaForm.DrawString("4/7",
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else
                        {
                            Graphics_ZalriViaForm.DrawString("3/6",
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        break;
                    // TrenchDigging follows the single grade rule from a base of "3/6" with
                    // neither sensor. Compass and laser give "4/8", compass only "3/7", laser only
                    // "4/7".
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // ProfileDigging: compass and laser "4/7", compass only "3/6", laser only
                    // "4/6", neither "3/5". Each second number is one lower than in the trench
                    // set.
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width -SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // CanalDigging draws the same four fractions as TrenchDigging.
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // WallDigging draws the trench set as well: "4/8", "3/7", "4/7", "3/6".
                    case Possible_Projects_OneDTwoD.WallDigging:
                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // TrenchWithOffset draws the trench set too, chosen by the same
                    // compass-then-laser nesting.
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                }
                    // Leaves the outer switch. The instruction text after the switch is still
                    // drawn for this entry.
                    break;

                #endregion MainMenuFormWizard

                #region DiggingSettingsWizard
                // Both digging settings wizard entries fall into this one block. It draws the same
                // mode name and the same fractions per mode as the MainMenuFormWizard block above,
                // so a change to a fraction has to be made in both blocks.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                switch (topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        break;
                    // SingleGradeDigging again draws "4/6", "3/5", "4/5" or "3/4" depending on
                    // compass and laser.
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/4",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // Laser-only choice again: "4/7" with a laser, "3/6" without.
                    case Possible_Projects_OneDTwoD.DualGradeDigging:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel
                        if (bLaserSensorInSystem == true)
                        {
                            Graphics_ZalriViaForm.DrawString("4/7",
                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else
                        {
                            Graphics_ZalriViaForm.DrawString("3/6",
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                    new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    mainMenuForm.ComputerScreenResolution.Width -SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                    mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        break;
                    // Trench set: "4/8", "3/7", "4/7", "3/6" for compass and laser, compass,
                    // laser, neither.
                    case Possible_Projects_OneDTwoD.TrenchDigging:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // Profile set: "4/7", "3/6", "4/6", "3/5", in the same branch order.
                    case Possible_Projects_OneDTwoD.ProfileDigging:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/5",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;

                    // CanalDigging uses the trench set here as well.
                    case Possible_Projects_OneDTwoD.CanalDigging:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // WallDigging, trench set.
                    case Possible_Projects_OneDTwoD.WallDigging:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                    // TrenchWithOffset, trench set; the last mode in this block.
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:

                        #region Draw TopLabel
                        Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                        #endregion Draw TopLabel

                        if (bCompassInSystem == true)
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/8",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                            }

                        }
                        else
                        {
                            if (bLaserSensorInSystem == true)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6",
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false),
                                        mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        break;
                }
                    break;

                #endregion DiggingSettingsWizard

                #region DiggingSettings

                // Editing from DiggingSettings draws no fraction, only the mode name. This is the
                // one entry with a Bucketdefined case; PlaneDigging draws nothing.
                case PreviousForm.DiggingSettings:
                    #region DrawTopLabelInTheMiddle
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                    }
                    break;
                    #endregion DrawTopLabelInTheMiddle
                #endregion DiggingSettings

                #region WizardDiggingSettingsSummary
                // Summary from the digging settings wizard: mode name for every listed mode except
                // PlaneDigging. Bucketdefined has no case here, so it gets no mode name on this
                // entry.
                case PreviousForm.WizardDiggingSettingsSummary:
                    #region DrawTopLabelInTheMiddle
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                    }
                    break;
                    #endregion DrawTopLabelInTheMiddle
                #endregion WizardDiggingSettingsSummary

                #region MainMenuWizardSummary
                // Main menu wizard summary. Unlike DiggingSettings, this block draws the mode name
                // for PlaneDigging too, but it has no Bucketdefined case.
                case PreviousForm.MainMenuWizardSummary:
                    #region DrawTopLabelInTheMiddle
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                               Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                               Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                    }
                    break;
                    #endregion DrawTopLabelInTheMiddle
                #endregion MainMenuWizardSummary

                #region newDiggingSettingsWizardSummary
                // Summary from the new digging settings wizard: the same set of modes as the main
                // menu summary, with PlaneDigging included and Bucketdefined left out.
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    #region DrawTopLabelInTheMiddle
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                               Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                               Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:

                            #region Draw TopLabel
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                               SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                              new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                              Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                              Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            #endregion Draw TopLabel
                            break;
                    }
                    break;
                    #endregion DrawTopLabelInTheMiddle
                #endregion newDiggingsSettingsWizardSummary
            }

            #region Draw TellWhatToDoLabel
            // Instruction text from allTextStrings.Digging_EnterDiggingGradeZ is drawn after the
            // switch, so every previousFormEnum gets it. Unlike the header, the whole layout
            // rectangle at (10, 40), sized by the NextToCalculatorLabel parameters, goes through
            // AdjustToScreenSize, so its position and size are both scaled.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ,
            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
            new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10,40,mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
            #endregion Draw TellWhatToDoLabel

        }

        /// <summary>
        /// Gets each button from a gmc.buttonMet method, which receives the main form and this
        /// form, then hooks the button's Pressed event to a handler in this class. DisposeAndClose
        /// later unhooks the same handlers.
        /// </summary>
        void ButtonSettings()
        {
            Rectangle rectBackButton, rectSelectButton, rectDetailsButton;
            Point pMenu = Location;

            #region Set Button Rectangles
            rectBackButton = new Rectangle(pMenu.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);
            rectSelectButton = new Rectangle(rectBackButton.X + rectBackButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rectBackButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            rectDetailsButton = new Rectangle(rectSelectButton.X + rectSelectButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rectSelectButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle rectDetailsButton2 = new Rectangle(rectDetailsButton.X + rectDetailsButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                rectDetailsButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            #endregion Set Button Rectangles

            // Editing from DiggingSettings or any summary gets a regular back button and a save
            // button of type Calculator. The three wizard entries get wizard back and next
            // buttons. Both kinds are wired to the same two handlers, which branch on
            // previousFormEnum again to decide what to store and where to go.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:

                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    break;
                // The three wizard entries below build identical button pairs; only the enum value
                // that reaches the handlers differs.
                case PreviousForm.MainMenuFormWizard:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    break;
                case PreviousForm.DiggingSettingsWizard:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);

                    break;
                case PreviousForm.newDiggingsSettingsWizard:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);

                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
            }

            // Details and calculator buttons are created after the switch, so every entry has
            // them.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
        }

        /// <summary>
        /// Hides and disables this form, then opens ConvertToPercentCalculator with this form and
        /// the live calculator, passing false and TypeOfValue.SlopeZ. This form is neither closed
        /// nor disposed here, so its fields and the calculator text stay in place while the other
        /// form is shown.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;

            ConvertToPercentCalculator convertToPercentCalculatorLocal = new ConvertToPercentCalculator(mainMenuForm, this, calculator, false, ConvertToPercentCalculator.TypeOfValue.SlopeZ);
            convertToPercentCalculatorLocal.Visible = true;
            convertToPercentCalculatorLocal.Activate();
        }

        /// <summary>
        /// Only disables this form, leaving it visible behind SlopeDetails. SlopeDetails receives
        /// the current mode and a reference to this form. Nothing is stored and nothing is closed.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            SlopeDetails slopeDetailsLocal = new SlopeDetails(mainMenuForm, topLevelDiggingModeEnum , this);
            slopeDetailsLocal.Visible = true;
            slopeDetailsLocal.Activate();
        }

        void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so further presses on this form are ignored while the previous form
            // is built.
            this.Enabled = false;
            switch (previousFormEnum)
            {
                #region Previous Form is MainMenuFormWizard
                case PreviousForm.MainMenuFormWizard:

                    // In the wizard, Back goes to one of two height forms picked by UseHeights:
                    // DiggingHeightWhenJustHeightsForm when true, SetDiggingHeightForm when false.
                    // Both get the shared object and previousFormEnum, so the values collected so
                    // far travel with them. The calculator text is not copied into GradeZValue on
                    // Back, so only a value stored by an earlier Next is kept.
                    switch (setParametersTemporarilyClass.UseHeights)
                    {
                        case true:
                            DiggingHeightWhenJustHeightsForm DiggingHeightWhenJustHeightsFormLocal = new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            DiggingHeightWhenJustHeightsFormLocal.Visible = true;
                            DiggingHeightWhenJustHeightsFormLocal.Activate();
                            break;
                        case false:
                            SetDiggingHeightForm SetDiggingHeightFormLocal = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            SetDiggingHeightFormLocal.Visible = true;
                            SetDiggingHeightFormLocal.Activate();
                            break;
                    }
                    // Closed only after the previous form has been shown and activated.
                    DisposeAndClose();
                    break;
                #endregion MainMenuFormWizard

                #region Previous Form is DiggingSettingsWizard
                // Same two-way choice for the digging settings wizard entry, carrying the same
                // shared object.
                case PreviousForm.DiggingSettingsWizard:

                    switch (setParametersTemporarilyClass.UseHeights)
                    {
                        case true:
                            DiggingHeightWhenJustHeightsForm DiggingHeightWhenJustHeightsFormLocal = new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            DiggingHeightWhenJustHeightsFormLocal.Visible = true;
                            DiggingHeightWhenJustHeightsFormLocal.Activate();
                            break;
                        case false:
                            SetDiggingHeightForm SetDiggingHeightFormLocal = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            SetDiggingHeightFormLocal.Visible = true;
                            SetDiggingHeightFormLocal.Activate();
                            break;
                    }
                    DisposeAndClose();
                    break;
                #endregion DiggingSettingsWizard

                #region Previous Form is newDiggingsSettingsWizard
                // And again for the new digging settings wizard entry. Only the previousFormEnum
                // handed on differs from the two cases above.
                case PreviousForm.newDiggingsSettingsWizard:

                    switch (setParametersTemporarilyClass.UseHeights)
                    {
                        case true:
                            DiggingHeightWhenJustHeightsForm DiggingHeightWhenJustHeightsFormLocal = new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            DiggingHeightWhenJustHeightsFormLocal.Visible = true;
                            DiggingHeightWhenJustHeightsFormLocal.Activate();
                            break;
                        case false:
                            SetDiggingHeightForm SetDiggingHeightFormLocal = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            SetDiggingHeightFormLocal.Visible = true;
                            SetDiggingHeightFormLocal.Activate();
                            break;
                    }
                    DisposeAndClose();
                    break;
                #endregion DiggingSettingsWizard

                #region Previous Form is DiggingSettings
                // From DiggingSettings, Back returns to DiggingSettingsForm with the stored index
                // and the entry kind. Nothing is written through ex, so a value typed here and not
                // saved with Next is dropped.
                case PreviousForm.DiggingSettings:
                    DiggingSettingsForm DiggingSettingslocalForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingslocalForm.Visible = true;
                    DiggingSettingslocalForm.Activate();
                    DisposeAndClose();
                    break;
                #endregion DiggingSettings

                #region Previous Form is WizardDiggingSettingsSummary
                // The summary entries also return to DiggingSettingsForm, each passing its own
                // previousFormEnum so that form knows which flow it is in.
                case PreviousForm.WizardDiggingSettingsSummary:
                    DiggingSettingsForm DiggingSettingslocalForm1 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingslocalForm1.Visible = true;
                    DiggingSettingslocalForm1.Activate();
                    DisposeAndClose();
                    break;
                #endregion WizardDiggingSettingsSummary

                #region Previous Form is MainMenuWizardSummary
                case PreviousForm.MainMenuWizardSummary:
                    DiggingSettingsForm DiggingSettingslocalForm2 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingslocalForm2.Visible = true;
                    DiggingSettingslocalForm2.Activate();
                    DisposeAndClose();
                    break;
                #endregion MainMenuWizardSummary

                #region Previous Form is newDiggingsSettingsWizardSummary
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    DiggingSettingsForm DiggingSettingslocalForm3 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    DiggingSettingslocalForm3.Visible = true;
                    DiggingSettingslocalForm3.Activate();
                    DisposeAndClose();
                    break;
                #endregion newDiggingsSettingsWizardSummary
            }
        }

        /// <summary>
        /// Checks the entered value, then routes by previousFormEnum. Wizard entries store
        /// GradeZValue in the shared object and open the mode's next step, or for single grade and
        /// bucket-defined without a compass, write everything through ex. Editing entries write the
        /// text at index 7 and reopen DiggingSettingsForm. DisposeAndClose runs only when
        /// CanContinue ends up true.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabled at once. If the value is refused below, the form stays disabled while
            // ValueCanNotBeZeroForm, which receives this form, is open.
            this.Enabled = false;
            // Starts false; only the mode cases below set it true.
            bool CanContinue = false;
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    CanContinue = true;
                    // A value the calculator reports as zero is replaced by the plain text "0", so
                    // "0" is what gets stored later, whatever zero form was typed. Zero is allowed
                    // for every listed mode except PlaneDigging.
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case Possible_Projects_OneDTwoD.CanalDigging:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                // PlaneDigging is the only mode that refuses zero. ValueCanNotBeZeroForm is shown
                // and CanContinue stays false, so nothing is stored, no next form opens and
                // DisposeAndClose is not reached.
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    if (calculator.EnteredNumberIsZero)
                    {
                        CanContinue = false;
                        this.Enabled = false;
                        ValueCanNotBeZeroForm valueCanNotBeZeroFormLocal
                        = new ValueCanNotBeZeroForm(this, mainMenuForm);
                        valueCanNotBeZeroFormLocal.Visible = true;
                        valueCanNotBeZeroFormLocal.Activate();
                    }
                    else
                    {
                        // A non-zero PlaneDigging value passes through without its text being
                        // rewritten.
                        CanContinue = true;
                    }
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    CanContinue = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
            }

            // Only accepted values reach storing and navigation.
            if (CanContinue)
            {
                switch (previousFormEnum)
                {
                    #region Previous Form is MainMenuFormWizard, DiggingSettingsWizard or newDiggingsSettingsWizard
                    // Wizard entries: the value is kept in setParametersTemporarilyClass, and the
                    // mode decides which form collects the next parameter.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        #region topLevelDiggingModeEnum
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;

                            // SingleGradeDigging stores the text in the shared object first, so
                            // both branches below have it. The compass test then calls
                            // ex.ReadCompassIncluded again instead of using bCompassInSystem. With
                            // a compass, CompassDirection takes over with the shared object and
                            // previousFormEnum.
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                #region calculator zero check and compass check
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;

                                switch (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    case true:
                                        //Go to compass
                                        CompassDirection compassDirection = new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                        compassDirection.Visible = true;
                                        compassDirection.Activate();
                                        break;
                                    // Without a compass, every collected value is written through
                                    // ex before DiggingSettingsForm opens. Writes: shared index 0
                                    // with DiggingMode; single grade indexes 7, 0, 12 and 11 with
                                    // GradeZValue, DiggingHeightValue,
                                    // DiggingHeightWhenJustHeights and
                                    // ReferenceHeightWhenJustHeights; bool index 10 with
                                    // UseHeights; index 6 true; index 5 false; index 2 with
                                    // ReferenceMode; shared bool index 13 false. Each path call
                                    // fills ex.bLengthMeasurement before it is read as the next
                                    // argument.
                                    case false:
                                        //Dont go to compass, go to DiggingsSettingsForm
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                            0, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                        //store digging mode
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            7, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                        //store distance from project referene to reference plane
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            0, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                        //store digging height value
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            12, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                        //store digging height when just heights
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            11, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                        //Reference height when just heights
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            10, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                                        //store bool Use heights
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            6, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), true, true);
                                        //store bool grade z (always true)
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            5, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        //store bool compass to set reference (always false)
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                            2, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                        //reference mode

                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse,
                                            out mainMenuForm.ex.bLengthMeasurement),false,false);

                                        // All three wizard entries open the same
                                        // DiggingSettingsForm. It is not given the shared object,
                                        // so the ex writes above must be done before it is
                                        // constructed.
                                        switch (previousFormEnum)
                                        {
                                            case PreviousForm.DiggingSettingsWizard:
                                                DiggingSettingsForm DiggingSettingsform = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                                DiggingSettingsform.Visible = true;
                                                DiggingSettingsform.Activate();
                                                break;
                                            case PreviousForm.MainMenuFormWizard:
                                                DiggingSettingsForm DiggingSettingsform2 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                                DiggingSettingsform2.Visible = true;
                                                DiggingSettingsform2.Activate();
                                                break;
                                            case PreviousForm.newDiggingsSettingsWizard:
                                                DiggingSettingsForm DiggingSettingsform3 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                                DiggingSettingsform3.Visible = true;
                                                DiggingSettingsform3.Activate();
                                                break;
                                        }
                                        break;
                                }
                                #endregion
                                break;

                            // Bucketdefined follows the single grade pattern with fewer writes. It
                            // stores DiggingMode at shared 0, GradeZValue at 7, DiggingHeightValue
                            // at 0, true at 6, false at 5, ReferenceMode at 2 and false at shared
                            // 13. Indexes 10, 11 and 12 are not written for this mode.
                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                #region calculator zero check and compass check
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;

                                // With a compass, control passes to CompassDirection with the
                                // shared object, as in the single grade case.
                                switch (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    case true:
                                        //Go to compass
                                        CompassDirection compassDirection = new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                        compassDirection.Visible = true;
                                        compassDirection.Activate();
                                        break;
                                    case false:
                                        //Dont go to compass, go to DiggingsSettingsForm
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(
                                            0, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                        //store digging mode
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(
                                            7, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                        //store distance from project referene to reference plane
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(
                                            0, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                        //store digging height value
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(
                                            6, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), true, true);
                                        //store bool grade z (always true)
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(
                                            5, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        //store bool compass to set reference (always false)
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(
                                            2, out mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                        //reference mode

                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse,
                                            out mainMenuForm.ex.bLengthMeasurement),false,false);

                                        // Same three-way open of DiggingSettingsForm as for single
                                        // grade, after the bucket-defined writes have finished.
                                        switch (previousFormEnum)
                                        {
                                            case PreviousForm.DiggingSettingsWizard:
                                                DiggingSettingsForm DiggingSettingsform = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                                DiggingSettingsform.Visible = true;
                                                DiggingSettingsform.Activate();
                                                break;
                                            case PreviousForm.MainMenuFormWizard:
                                                DiggingSettingsForm DiggingSettingsform2 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                                DiggingSettingsform2.Visible = true;
                                                DiggingSettingsform2.Activate();
                                                break;
                                            case PreviousForm.newDiggingsSettingsWizard:
                                                DiggingSettingsForm DiggingSettingsform3 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                                DiggingSettingsform3.Visible = true;
                                                DiggingSettingsform3.Activate();
                                                break;
                                        }
                                        break;
                                }
                                #endregion
                                break;
                            // DualGradeDigging writes nothing through ex here. GradeZValue goes
                            // into the shared object, and SetGradeXForm receives that object next.
                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                #region Check use of heights
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                SetGradeXForm SetGradeXFormLocalForm = new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                SetGradeXFormLocalForm.Visible = true;
                                SetGradeXFormLocalForm.Activate();
                                #endregion
                                break;

                            // TrenchDigging and TrenchWithOffset both continue to SetTrenchWidth
                            // with the shared object. The mode is passed on unchanged.
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;

                                #region Check use of Heights/Levels
                                SetTrenchWidth SetTrenchWidthLocalForm = new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                SetTrenchWidthLocalForm.Visible = true;
                                SetTrenchWidthLocalForm.Activate();
                                #endregion

                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;

                                #region Check use of Heights/Levels
                                SetTrenchWidth SetTrenchWidthLocalForm1 = new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                SetTrenchWidthLocalForm1.Visible = true;
                                SetTrenchWidthLocalForm1.Activate();
                                #endregion

                                break;

                            // ProfileDigging continues to SetHeightProfileStartProfileFloorl with
                            // the shared object and the entry kind.
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                #region Check use of Heights/Levels

                                SetHeightProfileStartProfileFloorl SetHeightProfileLocalForm = new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                SetHeightProfileLocalForm.Visible = true;
                                SetHeightProfileLocalForm.Activate();

                                #endregion
                                break;
                            // CanalDigging and WallDigging both continue to SetLengthCanalFloor,
                            // each passing its own mode.
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                #region Check use of Heights/Levels

                                SetLengthCanalFloor SetCanalLocalForm = new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                SetCanalLocalForm.Visible = true;
                                SetCanalLocalForm.Activate();
                                #endregion
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                #region Check use of Heights/Levels

                                SetLengthCanalFloor SetCanalLocalForm1 = new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                SetCanalLocalForm1.Visible = true;
                                SetCanalLocalForm1.Activate();
                                #endregion
                                break;
                        }

                        #endregion topLevelDiggingModeEnum
                        break;
                    #endregion MainMenuFormWizard

                    #region Previous Form is DiggingSettings or one of the summaries
                    // Editing from DiggingSettings or a summary: shared bool index 13 is set
                    // false, then the text is written at index 7 of the mode's own path, the index
                    // AddControlsAndCreateObjects read from. GradeZValue in the shared object is
                    // not updated on this path.
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse,
                                            out mainMenuForm.ex.bLengthMeasurement), false, false); 

                        #region topLevelDiggingModeEnum
                        // One write per mode. PlaneDigging has no case, which matches the load
                        // step that read nothing for it, so only index 13 is written for that
                        // mode.
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.TrenchDigging:

                                #region store grade z value
                                // Same argument-order rule as the loads: ReturnPath_TrenchDigging
                                // fills the out fields before ex.bLengthMeasurement is read as the
                                // next argument of DigSet_StoreStringValue.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion

                                break;
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:

                                #region store grade z value
                                // TrenchWithOffset writes through ReturnPath_TrenchOffsetDigging,
                                // the same path method its load used.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion

                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                #region store grade z value
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion
                                break;

                            case Possible_Projects_OneDTwoD.Bucketdefined:
                                #region store grade z value
                                // Bucketdefined writes through ReturnPath_BucketDefinedDigging,
                                // matching its load.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion
                                break;

                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                #region store grade z value
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion

                                break;

                            case Possible_Projects_OneDTwoD.ProfileDigging:

                                #region store grade z value
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion
                                break;

                            case Possible_Projects_OneDTwoD.CanalDigging:

                                #region store grade z value
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion

                                break;

                            case Possible_Projects_OneDTwoD.WallDigging:
                                #region store grade z value
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(
                                                                 7, out mainMenuForm.ex.sStringThatHasNoUse,
                                                                 out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                #endregion
                                break;
                        }

                        // After the write, every editing entry returns to DiggingSettingsForm with
                        // its own previousFormEnum and the stored index.
                        DiggingSettingsForm DiggingSettingslocalForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        DiggingSettingslocalForm.Visible = true;
                        DiggingSettingslocalForm.Activate();
                        #endregion topLevelDiggingModeEnum
                        break;
                    #endregion DiggingSettings
                }
                // Reached for every previousFormEnum once the value is accepted, after the chosen
                // form has been shown.
                DisposeAndClose();
            }
        }
        /// <summary>
        /// Repaints everything in one pass: LabelSettings draws the text, MessageBitmap is drawn
        /// with the mode's draw method, and the picture box is refreshed. It runs once when the
        /// form opens and after every plus or minus press.
        /// </summary>
        void DrawPicture()
        {
            LabelSettings();

            // Seven modes use DrawPlussMinusCalculatorPicture and two use DrawCalculatorPicture.
            // ProfileDigging gets a 340x250 profile picture but goes through the plus-minus
            // method.
            switch (topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                // CanalDigging and WallDigging are the two modes drawn with DrawCalculatorPicture.
                case Possible_Projects_OneDTwoD.CanalDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case Possible_Projects_OneDTwoD.WallDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
            }


            // Drawing goes to Graphics_ZalriViaForm. The refresh repaints the picture box that
            // shows that drawing on screen.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion Events and corresponding To-Do-Lists
    }


}
