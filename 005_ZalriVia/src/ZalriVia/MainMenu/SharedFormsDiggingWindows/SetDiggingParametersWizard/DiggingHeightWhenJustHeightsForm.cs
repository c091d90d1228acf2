/*
 * Lets the user enter a single height on a plus/minus calculator, either as one step of the
 * digging-parameter wizard or when editing one value from the digging settings. The constructor
 * used sets the mode. AddControlsAndCreateObjects builds the buttons and the calculator and
 * prefills its text, and DrawPicture repaints the illustration whenever the plus or minus key
 * flips bPluss. Next either carries the height forward through the wizard, or shifts the stored
 * reference height by the change in height and stores both; Back returns to the form that
 * previousFormEnum names. Each navigation shows the next form before DisposeAndClose unhooks
 * handlers and disposes this one.
 */
using System;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// Window settings, buttons and the calculator come from the helpers reached through
    /// mainMenuForm.gmc, and stored settings are read and written through mainMenuForm.ex. The two
    /// constructors differ only in how bWizard, the temporary parameter object and the settings
    /// list index are set.
    /// </summary>
    internal class DiggingHeightWhenJustHeightsForm : GraphicClasses.ZalriViaForm
    {
        #region Fields and properties
        /// <summary>
        /// InitializeComponent never assigns this designer container, so it stays null and the
        /// release step in Dispose is skipped.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Digging mode chosen earlier. Every switch below uses it to pick the settings path, the
        /// index within that path and the picture to draw.
        /// </summary>
        Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        /// <summary>
        /// Values gathered across wizard steps. In wizard mode this is the caller's object and is
        /// handed on to the next or previous step; in edit mode a fresh, separate object is
        /// created.
        /// </summary>
        SetParametersTemporarilyClass setParametersTemporarilyClass;

        /// <summary>
        /// Form that opened this one. It decides where the prefill comes from, where Next and Back
        /// lead, and whether Next writes to the temporary object or to stored settings. With None,
        /// both buttons do nothing and the calculator starts empty.
        /// </summary>
        PreviousForm previousFormEnum;

        bool bLaserSensorInSystem;
        /// <summary>
        /// Created in AddControlsAndCreateObjects as a wizard or a regular back button, depending
        /// on bWizard. It is null before that, which is why DisposeAndClose checks it.
        /// </summary>
        private GraphicClasses.PictureBoxButton BackButton;
        /// <summary>
        /// Wizard next button in wizard mode, calculator-type save button otherwise. Both raise
        /// Pressed, which is handled by NextButton_Pressed.
        /// </summary>
        private GraphicClasses.PictureBoxButton NextButton;
        /// <summary>
        /// Plus/minus calculator whose Text holds the entered height as a string. It is the only
        /// input on the form and is read by both branches of NextButton_Pressed.
        /// </summary>
        private GraphicClasses.Calculator calculator;
        /// <summary>
        /// True only when the wizard constructor is used; it selects the kind of back and next
        /// button.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Set only by the edit constructor, so it stays 0 in wizard mode. It is handed back to
        /// DiggingSettingsForm when Next or Back is pressed from a settings or summary source.
        /// </summary>
        int iFirstSelectedIndexDiggSett;
        #endregion

        /// <summary>
        /// Follows the usual WinForms dispose pattern: components is released only when disposing
        /// is true, and then the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI autoscaling at 96 dpi, autoscroll and a 638 x 455 client area. No visible
        /// controls are added here; they are all created later in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        #region Constructors
        /// <summary>
        /// Wizard constructor. It keeps the caller's temporary object so that earlier and later
        /// steps share the same values. AddControlsAndCreateObjects runs last because it reads
        /// mainMenuForm, bWizard, previousFormEnum and the temporary object, all of which must be
        /// set first.
        /// </summary>
        internal DiggingHeightWhenJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTempClassIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.setParametersTemporarilyClass = setParametersTempClassIncoming;

            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            this.bWizard = true;

            this.previousFormEnum = previousFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Edit constructor, used when one setting is changed from the settings list. It creates an
        /// empty temporary object, sets bWizard to false and keeps the list index so it can be
        /// passed back to DiggingSettingsForm.
        /// </summary>
        internal DiggingHeightWhenJustHeightsForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, PreviousForm previousFormIncoming, int iFirstSelectedIndexDiggSettIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();

            this.bWizard = false;

            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;

            this.previousFormEnum = previousFormIncoming;

            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Builds the form in this order: window settings, back and next buttons with their
        /// handlers, calculator, prefill, calculator handlers, first drawing. Each handler added
        /// here is removed again in DisposeAndClose.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            this.bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();

            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            if (this.bWizard)
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            }
            else
            {
                this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            }
            // Subscribed after the if/else, so one handler serves both button kinds.
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // In edit mode Next becomes a save button. Pressing it still runs NextButton_Pressed,
            // which stores the value on the settings and summary paths.
            if (this.bWizard)
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            }
            else
            {
                this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
            }
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // Created before the prefill so that its Text can be set below.
            this.calculator = this.mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);

            // Stays empty for None, for Bucketdefined and for any source or mode not listed, which
            // leaves the calculator blank.
            string sTemp = "";

            switch (this.previousFormEnum)
            {
                case PreviousForm.None:
                    break;
                // The three wizard sources reload the height kept in the temporary object, so
                // returning to this step from SetGradeZForm shows the value that was last carried
                // forward.
                case PreviousForm.MainMenuFormWizard:
                    sTemp = this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights;
                    break;
                case PreviousForm.DiggingSettingsWizard:
                    sTemp = this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights;
                    break;
                case PreviousForm.newDiggingsSettingsWizard:
                    sTemp = this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights;
                    break;
                // Settings and summary sources read the stored height for the current mode
                // instead; it is the same entry that NextButton_Pressed writes back for that mode.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:

                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // The ReturnPath call fills ex.bLengthMeasurement through its out
                            // parameter before the next argument reads that field, because C#
                            // evaluates arguments left to right. The value is therefore read with
                            // the flag belonging to this path. Plane keeps its height at index 10.
                            float fPlaneHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            // The float's default ToString text is passed through
                            // ReturnStringWithTwoDecimals before it is shown.
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fPlaneHeight.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // Single grade keeps its height at index 12, which is also the index
                            // read and written on Next.
                            float fSingleGradeHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fSingleGradeHeight.ToString());
                            break;

                        case Possible_Projects_OneDTwoD.Bucketdefined:
                            /* not valid option*/
                            sTemp = "";
                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // Dual grade uses index 13, the same index that the store step on Next
                            // uses.
                            float fDualGradeHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fDualGradeHeight.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            // Trench uses index 14.
                            float fTrenchHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fTrenchHeight.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // Trench with offset also uses index 14, but on its own path.
                            float fTrenchOffsetHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fTrenchOffsetHeight.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Profile uses index 13, like dual grade.
                            float fProfileHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fProfileHeight.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Canal uses index 14.
                            float fCanalHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fCanalHeight.ToString());
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // Wall uses index 14.
                            float fWallHeight = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            sTemp = UsefulStringMethods.ReturnStringWithTwoDecimals(fWallHeight.ToString());
                            break;
                        default:
                            break;
                    }

                    break;
                default:
                    break;
            }

            // Set once here. After this, both branches of NextButton_Pressed read it as the
            // entered height.
            this.calculator.Text = sTemp;

            // The plus and minus keys only switch bPluss and redraw; the handlers in this class do
            // not change Text.
            this.calculator.PlussButtonPressed += new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(PlussButton_Pressed);

            this.calculator.MinusButtonPressed += new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(MinusButton_Pressed);
            
            // First drawing, made while bPluss still has its initial value of true.
            DrawPicture();
        }

        /// <summary>
        /// Draws the header, the instruction text and the picture for the current mode onto
        /// Graphics_ZalriViaForm, then refreshes the picture box. It runs once at setup and again
        /// after every plus or minus press.
        /// </summary>
        private void DrawPicture()
        {
            // Header showing the current machine mode string from getStringsMethods.
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            // Instruction text for the calculator, taken from
            // allTextStrings.Digging_ReferenceHeightGround.
            this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(this.mainMenuForm.allTextStrings.Digging_ReferenceHeightGround, this.Graphics_ZalriViaForm);
            
            // One image per mode. Plane uses the horizontal-plane image. Single grade,
            // Bucketdefined and dual grade share the single-grade image. Trench and trench with
            // offset share the trench image. Profile has its own image, and canal and wall share
            // the canal image.
            if (this.bPluss == true)
            {
                switch (this.topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.HorizontalPlane_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;

                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Trench_ContourHeight_540x395_PointOnly(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Trench_ContourHeight_540x395_PointOnly(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Profile_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Canal_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Canal_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    // Modes not listed draw no picture, so only the header and text appear.
                    default:
                        break;
                }
            }
            else if (this.bPluss == false)
            {
                switch (this.topLevelDiggingModeEnum)
                {
                    case Possible_Projects_OneDTwoD.PlaneDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.HorizontalPlane_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.Bucketdefined:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.DualGradeDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.SingleGrade_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Trench_ContourHeight_540x395_PointOnly(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Trench_ContourHeight_540x395_PointOnly(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.ProfileDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Profile_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.CanalDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Canal_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    case Possible_Projects_OneDTwoD.WallDigging:
                        this.mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(CalriLio.PNGImageNamed.Canal_ContourHeight_PointOnly_540x395(), this.Graphics_ZalriViaForm);
                        break;
                    default:
                        break;
                }
            }
            
            // Runs after all drawing calls, so the box is refreshed once with the header, text and
            // picture already in place.
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Records which of the plus and minus keys was pressed last. It starts as true, and
        /// DrawPicture branches on it.
        /// </summary>
        bool bPluss = true;

        /// <summary>
        /// Raised by the calculator's minus key. It records the sign and redraws the whole picture.
        /// </summary>
        private void MinusButton_Pressed(object sender, System.EventArgs e)
        {
            this.bPluss = false;

            this.DrawPicture();
        }

        /// <summary>
        /// Raised by the calculator's plus key. It mirrors the minus handler with the sign set to
        /// true.
        /// </summary>
        private void PlussButton_Pressed(object sender, System.EventArgs e)
        {
            this.bPluss = true;

            this.DrawPicture();
        }

        /// <summary>
        /// There are three outcomes, depending on the source. Wizard sources store or carry the
        /// height and move forward. Settings and summary sources check the height, store it and
        /// return to DiggingSettingsForm. None does nothing, and the form stays open.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            switch (this.previousFormEnum)
            {
                case PreviousForm.None:
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    // Plane writes all collected values straight to settings and opens the
                    // settings list. Every other mode only records the height and continues to
                    // SetGradeZForm.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            // --let's store the choices made and go to the next form

                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.setParametersTemporarilyClass.UseHeights, this.setParametersTemporarilyClass.UseHeights);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                            // The typed height is stored at index 10, the entry that
                            // AddControlsAndCreateObjects reads when this form is reopened from a
                            // settings source.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);

                            // Fixed flags follow: shared setting 18, level setting 5 and shared
                            // setting 13 are set to false, and level setting 6 is set to true.
                            // Each value is passed twice to the two-value store call.
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(18, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                            // The mode and reference mode strings chosen in earlier steps are
                            // written last, both taken from the temporary object.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.DiggingMode);
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.setParametersTemporarilyClass.ReferenceMode);

                            // Opens the settings list at index 0 with the same source and mode.
                            DiggingSettingsForm diggingSettingsPlaneForm = new DiggingSettingsForm(mainMenuForm, 0, this.previousFormEnum, this.topLevelDiggingModeEnum);
                            diggingSettingsPlaneForm.Visible = true;
                            diggingSettingsPlaneForm.Activate();

                            // This form is closed only after the next form has been made visible
                            // and activated.
                            this.DisposeAndClose();
                            break;
                        // Every other mode, Bucketdefined included, keeps the height only in the
                        // temporary object; nothing is written to settings at this step.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.CanalDigging:
                        case Possible_Projects_OneDTwoD.WallDigging:
                        case Possible_Projects_OneDTwoD.Bucketdefined:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            this.setParametersTemporarilyClass.DiggingHeightWhenJustHeights = this.calculator.Text;

                            // Hands the same temporary object and source forward so that later
                            // steps can store everything together.
                            SetGradeZForm setGradeZFormSGForm = new SetGradeZForm(mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                            setGradeZFormSGForm.Visible = true;
                            setGradeZFormSGForm.Activate();

                            this.DisposeAndClose();
                            break;

                        default:
                            break;
                    }
                    break;
                // Editing one stored value: the depth and the reference height are both updated,
                // so the stored pair stays consistent.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:

                    float fDigDepth;
                    float fReferenceHeightInMeters;
                    // Empty or non-numeric text is refused with a message before anything is read
                    // or stored.
                    float fEnteredValue;
                    if (!float.TryParse(this.calculator.Text, out fEnteredValue))
                    {
                        // The method returns before DisposeAndClose is called, so this form stays
                        // open for the user to correct the entry.
                        new GeneralErrorForm(this, ErrorState.CouldNotConvertToNumber) { Visible = true }.Activate();
                        return;
                    }
                    // Every mode follows the same pattern: read the stored depth and reference
                    // height, shift the reference by the difference, then write the reference
                    // first and the new depth second.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            // Both reads happen before any write, so the difference is taken
                            // against the old stored depth.
                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            // The stored reference height moves by the change in dig depth, so the
                            // two stay in step. Example: reference 100.00, stored depth 1.50, new
                            // entry 2.00 gives 100.00 + (2.00 - 1.50) = 100.50.
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            // Stored with the float's default ToString text, not the two-decimal
                            // form shown in the calculator.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            // The new depth is stored exactly as typed in the calculator.
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_LevelDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;

                        // Trench reads and writes the depth at index 14, the entry used for the
                        // prefill, and the reference at index 4.
                        case Possible_Projects_OneDTwoD.TrenchDigging:

                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Trench with offset uses the same 14 and 4 pair on its own path.
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Single grade uses index 12 for the depth and index 4 for the reference.
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:

                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_SingleGradeDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Dual grade uses index 13 for the depth and index 4 for the reference.
                        case Possible_Projects_OneDTwoD.DualGradeDigging:

                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_DualGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Profile uses index 13 for the depth and index 4 for the reference.
                        case Possible_Projects_OneDTwoD.ProfileDigging:

                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Canal uses index 14 for the depth and index 4 for the reference.
                        case Possible_Projects_OneDTwoD.CanalDigging:

                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Wall uses index 14 for the depth and index 4 for the reference.
                        case Possible_Projects_OneDTwoD.WallDigging:

                            fDigDepth = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement);
                            fReferenceHeightInMeters += Convert.ToSingle(this.calculator.Text) - fDigDepth;
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, fReferenceHeightInMeters.ToString());
                            this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                            break;
                        // Bucketdefined and unlisted modes store nothing, but still return to the
                        // settings list below.
                        default:
                            break;
                    }

                    // For every mode that gets past the number check, this reopens
                    // DiggingSettingsForm with the saved list index, source and mode.
                    DiggingSettingsForm diggingSettingsTheOtherFOrm = new DiggingSettingsForm(mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggingSettingsTheOtherFOrm.Visible = true;
                    diggingSettingsTheOtherFOrm.Activate();

                    this.DisposeAndClose();

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Leaves without storing anything. The calculator text is not copied into the temporary
        /// object, so an entry typed here is not carried back.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            switch (this.previousFormEnum)
            {
                case PreviousForm.None:
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard sources go back to the reference-height step, passing the shared
                    // temporary object and source so that the values from earlier steps travel
                    // with it.
                    ReferenceHeightWhenJustHeightsForm referenceHeightWhenJustHeightsForm = new ReferenceHeightWhenJustHeightsForm(mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                    referenceHeightWhenJustHeightsForm.Activate();
                    referenceHeightWhenJustHeightsForm.Visible = true;
                    this.DisposeAndClose();
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Settings sources reopen the settings list at the saved index, and the
                    // current entry is discarded.
                    DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggingSettingsForm.Visible = true;
                    diggingSettingsForm.Activate();

                    this.DisposeAndClose();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unhooks every handler added in AddControlsAndCreateObjects, disposes the picture box and
        /// the controls, and then closes and disposes the form. Each step checks for null, so it
        /// can run even if setup did not finish.
        /// </summary>
        internal override void DisposeAndClose()
        {
            /*Now with BackButton and NextButton and calculator*/
            if (this.BackButton != null)
            {
                // Removing a handler with a new delegate works because delegates compare equal
                // when their target and method match.
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }
            if (this.calculator != null)
            {
                // Plus and minus are unhooked separately, each with its own null check.
                this.calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(PlussButton_Pressed);
            }
            if (this.calculator != null)
            {
                this.calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(MinusButton_Pressed);
            }
            // Controls are disposed only after all their handlers have been removed.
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
            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }

            // Runs last, after the resources owned by this class have been released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
