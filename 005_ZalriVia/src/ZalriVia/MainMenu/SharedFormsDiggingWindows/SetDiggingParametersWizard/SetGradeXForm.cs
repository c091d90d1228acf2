/*
 * Collects a grade X value on a calculator control and shows a plus or minus illustration that
 * switches when the calculator's sign buttons fire their events. One constructor continues a
 * wizard and shares its temporary parameter object; the other serves the settings and summary
 * screens, keeps a selected index and creates a fresh parameter object.
 * AddControlsAndCreateObjects loads the starting value, which depends on the previous form and the
 * digging mode, then builds the buttons and draws the labels and picture. Back returns to
 * SetGradeZForm in wizard flows, or to DiggingSettingsForm otherwise. Next either hands off to
 * CompassDirection, or writes settings through mainMenuForm.ex and opens DiggingSettingsForm, and
 * then this form is disposed.
 */
using System;
using ZalriVia.GraphicClasses;
using System.Drawing;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows;
using CalriLio;
using System.ComponentModel;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.SetDiggingParametersWizard;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    class SetGradeXForm : ZalriViaForm
    {
        /// <summary>
        /// Digging mode that decides whether a grade X value is loaded and stored; only
        /// DualGradeDigging reads or writes the XSlope parameter in this form.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Opens the SlopeDetails window. Created in ButtonSettings for every previous-form value.
        /// </summary>
        private PictureBoxButton DetailsButton;
        /// <summary>
        /// Illustration drawn under the calculator. It is replaced with the plus or minus image
        /// each time the calculator raises its sign events.
        /// </summary>
        private Bitmap MessageBitmap;
        private Calculator calculator;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Read once in AddControlsAndCreateObjects before LabelSettings runs, because
        /// LabelSettings uses it to choose the wizard step counter text.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Passed back to DiggingSettingsForm when this form returns there. Only the second
        /// constructor sets it; with the first constructor it keeps the int default of 0.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Holds the values entered across the wizard steps. The first constructor shares the
        /// caller's object, so SetGradeZForm and CompassDirection see the same instance; the second
        /// constructor starts with a new one.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        private Size PictureSize;
        private Point pPictureLocation;
        /// <summary>
        /// Identifies the screen that opened this form. Each switch on it splits behaviour into a
        /// wizard group (MainMenuFormWizard, DiggingSettingsWizard, newDiggingsSettingsWizard) and
        /// a settings/summary group (the other four named values).
        /// </summary>
        private PreviousForm previousFormEnum;
        private IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Wizard-step constructor. mainMenuForm and the state fields must be assigned before
        /// SetStandardWindowSettings and AddControlsAndCreateObjects run, because both dereference
        /// mainMenuForm and AddControlsAndCreateObjects switches on previousFormEnum.
        /// </summary>
        internal SetGradeXForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormEnumIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Settings-screen constructor. It keeps the caller's selected index so the same entry can
        /// be reselected when DiggingSettingsForm is rebuilt, and it supplies an empty parameter
        /// object so that fields dereferencing it are not null.
        /// </summary>
        internal SetGradeXForm(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }
        #region Close and dispose
        /// <summary>
        /// Releases the buttons, the calculator, the picture box and the bitmap, removes the event
        /// handlers added in AddControlsAndCreateObjects and ButtonSettings, and finally closes the
        /// form through UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {

            #region Event Handlers (Delegate registers)

            #region Dispose Buttons allocated memory
            // Each object is checked for null because ButtonSettings leaves BackButton and
            // NextButton unassigned when previousFormEnum matches none of its cases.
            if (this.CalculatorButton != null)
                this.CalculatorButton.Dispose();

            if (this.DetailsButton != null)
                this.DetailsButton.Dispose();
            #endregion

            #region Dispose objects
            if (this.calculator != null)
                this.calculator.Dispose();
            #endregion

            #region Dispose buttons
            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.NextButton != null)
                this.NextButton.Dispose();

            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();
            #endregion

            #region Dispose pictures
            if (MessageBitmap != null)
                this.MessageBitmap.Dispose();
            #endregion

            #region Unregister EventHandlers
            // Removes the sign handlers registered at the end of the object setup in
            // AddControlsAndCreateObjects, so the calculator no longer holds references to this
            // form's methods.
            if (this.calculator != null)
                this.calculator.PlussButtonPressed -= new ZalriVia.GraphicClasses.Calculator.PlussButtonPressedEventHandler(this.calculator_PlussButtonPressed);

            if (this.calculator != null)
                this.calculator.MinusButtonPressed -= new ZalriVia.GraphicClasses.Calculator.MinusButtonPressedEventHandler(this.calculator_MinusButtonPressed);

            // Back and Next were subscribed in whichever ButtonSettings branch created them;
            // removing a handler that is not attached has no effect in C#.
            if (this.BackButton != null)
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (this.NextButton != null)
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (this.BackButton != null)
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (this.NextButton != null)
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            // Calculator and Details buttons are subscribed unconditionally in ButtonSettings.
            if (this.CalculatorButton != null)
                this.CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);

            if (this.DetailsButton != null)
                this.DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            #endregion

            #endregion

            #region Manually dispose all contorls
            // A second release pass over the same objects, ending with the picture box, just
            // before the whole form is closed.
            if (this.DetailsButton != null)
                this.DetailsButton.Dispose();

            if (this.MessageBitmap != null)
                this.MessageBitmap.Dispose();

            if (this.calculator != null)
                this.calculator.Dispose();

            if (this.BackButton != null)
                this.BackButton.Dispose();

            if (this.NextButton != null)
                this.NextButton.Dispose();

            if (this.DetailsButton != null)
                this.DetailsButton.Dispose();

            if (this.CalculatorButton != null)
                this.CalculatorButton.Dispose();

            if (this.PictureBox_ZalriViaForm != null)
                this.PictureBox_ZalriViaForm.Dispose();
            #endregion

            // Dispose this item in it's entiriety
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        /// <summary>
        /// Builds the form in a fixed order: the starting bitmap, the laser flag, the calculator
        /// and its starting text, the sign handlers, the buttons, the labels and the picture. The
        /// labels and picture come last because they draw onto Graphics_ZalriViaForm and read the
        /// laser flag and bitmap set earlier.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                #region "Point and Size"
                // Stored placement and size for the 237x250 illustration.
                pPictureLocation = new Point(10, 110);
                PictureSize = new Size(237, 250);
                #endregion

                #region "Picture pictures"
                // The plus illustration is the default, matching the image shown after the
                // calculator's plus button is pressed.
                MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_RollPluss_Illustration_237x250();
                #endregion

                #region "Objects" 
                // Needed before LabelSettings, which draws "5/7" when a laser sensor is present
                // and "4/6" when it is not.
                this.bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                // The decimal count for the calculator text box comes from
                // graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent.
                this.calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                #region GradeXValue
                // Chooses the starting text. Wizard flows reuse GradeXValue from the shared
                // parameter object, so returning to this step shows the value entered before.
                // Settings and summary flows load the saved XSlope, but only for DualGradeDigging.
                // Any other combination leaves the calculator's own initial text.
                switch (this.previousFormEnum)
                {
                    #region MainMenuFormWizard, digSetWizParametersForm, newDiggingsSettingsWizard
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        calculator.Text = setParametersTemporarilyClass.GradeXValue;
                        break;
                    #endregion
                    #region diggSetForm, DiggingSettingsWizardSummaryForm, mainMenuWizardSummaryForm, newDiggingsSettingsWizardSummary
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                // ReturnPath_DualGradeDigging returns the storage path for XSlope
                                // and writes its out values into fields on mainMenuForm.ex.
                                // DigSet_ReturnFloatValue then reads the value using the
                                // bLengthMeasurement flag just produced, and the float is shown as
                                // text.
                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.XSlope, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;
                            default:
                                break;
                        }
                        break;
                    #endregion
                    default:
                        break;
                }
                #endregion
                // Each sign button swaps the illustration and redraws it through the two handlers
                // below.
                this.calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                this.calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                #endregion

                #region "Buttons" 
                // Creates Back, Next, Calculator and Details and attaches their Pressed handlers.
                this.ButtonSettings();
                #endregion

                #region "Labels" ***
                // Draws the mode text, the step counter and the instruction text directly onto the
                // form's graphics.
                this.LabelSettings();
                #endregion

                #region "Pictures"
                // DrawPicture calls LabelSettings again before drawing the bitmap, so the labels
                // are drawn a second time here along with the picture.
                this.DrawPicture();
                #endregion
            }
            catch (
                OutOfMemoryException oomEx)
            {
                // On OutOfMemoryException the current memory use is shown, a full collection runs
                // and pending finalizers finish, and then the whole setup method runs again from
                // the start. If the retry throws the same exception, this handler runs again.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                oomEx.ToString();
                this.AddControlsAndCreateObjects();
            }
        }
        #region Eventhandlers
        /// <summary>
        /// The minus illustration is loaded and the labels and picture are redrawn, so the image
        /// follows the sign of the value being entered.
        /// </summary>
        private void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_RollMinus_Illustration_237x250();
            this.DrawPicture();
        }
        /// <summary>
        /// Restores the plus illustration, which is the same image loaded at startup, and redraws.
        /// </summary>
        private void calculator_PlussButtonPressed(object sender, EventArgs e)
        {
            this.MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_RollPluss_Illustration_237x250();
            this.DrawPicture();
        }
        #endregion
        #region Visual settings
        #region Text
        /// <summary>
        /// Draws text only and creates no controls. Every named previous-form value gets the
        /// current machine mode at the form's top-left offset. The three wizard values also get a
        /// step counter in the top-right corner. The instruction text is drawn whatever the
        /// previous form.
        /// </summary>
        private void LabelSettings()
        {
            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    // The counter's x position is the screen width minus the scaled side distance
                    // plus label width. For example, a screen 800 wide with a scaled sum of 100
                    // puts the text at x = 700, so it stays the same distance from the right edge
                    // at any resolution.
                    if (bLaserSensorInSystem)
                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else
                        Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    break;
                // The two settings wizards show the same counters as the main-menu wizard, so this
                // step has the same position in each wizard.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    if (bLaserSensorInSystem)
                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    else
                        Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

                    break;
                // The settings screen and the three summary screens show only the mode text,
                // because they are not part of a numbered wizard sequence.
                case PreviousForm.DiggingSettings:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case PreviousForm.WizardDiggingSettingsSummary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case PreviousForm.MainMenuWizardSummary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                         new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                    break;
                default:
                    break;
            }



            //commandLabel
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterDiggingGradeX, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));

        }
        #endregion
        #region Buttons

        /// <summary>
        /// Picks the button set from the previous form. The settings and summary screens get a
        /// regular Back and a Save button that takes the place of Next. The wizards get wizard Back
        /// and Next buttons. The buttons come from mainMenuForm.gmc.buttonMet, which receives this
        /// form.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle backbuttonRectangle = new Rectangle(
                this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                mainMenuForm.graphicParameters.MenuBackButtonWidth,
                mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle calculatorOkButtonRectangle = new Rectangle(
                backbuttonRectangle.X + backbuttonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                backbuttonRectangle.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle nextButtonRectangle = new Rectangle(
                calculatorOkButtonRectangle.X + calculatorOkButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                calculatorOkButtonRectangle.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle calculatorButtonRectangle = new Rectangle(
                nextButtonRectangle.X + nextButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons,
                nextButtonRectangle.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth,
                mainMenuForm.graphicParameters.SelectButtonHeight);

            // If previousFormEnum matches none of these cases, BackButton and NextButton stay
            // null, which is why DisposeAndClose checks each one.
            switch (this.previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    break;
                default:
                    break;
            }

            // Calculator and Details are added in every flow, after the Back and Next buttons.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
        }
        #endregion
        #region Pictures
        #endregion
        #endregion
        #region HandleEvents
        /// <summary>
        /// Hides and disables this form but does not dispose it. The form and its calculator are
        /// passed to ConvertToPercentCalculator, with the value kind SlopeX.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;
            ConvertToPercentCalculator convertToPercentCalculator = new ConvertToPercentCalculator(mainMenuForm, this, calculator, false, ConvertToPercentCalculator.TypeOfValue.SlopeX);
            convertToPercentCalculator.Visible = true;
            convertToPercentCalculator.Activate();
        }
        /// <summary>
        /// The form is disabled before the next form opens. It is disposed only in the two matched
        /// branches.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Goes back one wizard step and passes the same parameter object, so the grade
                    // Z value and the current grade X entry carried in it stay intact.
                    SetGradeZForm SetParametersForm = new SetGradeZForm(mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                    SetParametersForm.Visible = true;
                    SetParametersForm.Activate();
                    this.DisposeAndClose();
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Returns to the settings list without storing the calculator text, so the
                    // stored XSlope keeps its previous value.
                    DiggingSettingsForm diggSetform = new DiggingSettingsForm(mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    diggSetform.Visible = true;
                    diggSetform.Activate();
                    this.DisposeAndClose();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Commits the entered grade X according to the flow, opens the next form, and always
        /// disposes this form at the end, whichever branch ran.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Normalises any zero entry to the plain text "0" before it is stored or passed on.
            if (this.calculator.EnteredNumberIsZero)
            {
                this.calculator.Text = "0";
            }



            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            #region
                            // Kept in the shared object so that CompassDirection, or the direct
                            // writes below, can use it.
                            setParametersTemporarilyClass.GradeXValue = calculator.Text;
                            // With a compass present the wizard continues to CompassDirection,
                            // which receives the parameter object. Nothing is written to storage
                            // on this path.
                            if (this.mainMenuForm.ex.ReadCompassIncluded() == true)
                            {
                                CompassDirection compassDirection = new CompassDirection(mainMenuForm, this.topLevelDiggingModeEnum, setParametersTemporarilyClass, this.previousFormEnum);
                                compassDirection.Visible = true;
                                compassDirection.Activate();
                            }
                            else
                            {
                                // Skip CompassWIndows
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((Int32)clsParameter.Parameterfiles_SharedDiggingSettings.Mode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                // Without a compass the compass step is skipped, so this branch
                                // stores the collected wizard values itself: mode, Z and X slopes,
                                // the heights and the use-heights flag. Each ReturnPath call
                                // refreshes the shared out fields that the store call right after
                                // it uses.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.ZSlope, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.DiggingHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.DiggingHeightWhenJustHeights, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.ReferenceHeightWhenJustHeights, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.UseHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.XSlope, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeXValue);
                                // Defaults the compass settings, because the compass step did not
                                // run: azimuth "0", automatic compass handling on, and both
                                // nearest-plane flags off.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.CompassAzimut, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.HandleCompassautomatically, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.NearestPlaneAzimit, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((Int32)clsParameter.Parameterfiles_SharedDiggingSettings.NearestPlane, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

                                // Both branches open DiggingSettingsForm with the same arguments.
                                // Only the three wizard values can reach this switch.
                                switch (previousFormEnum)
                                {
                                    case PreviousForm.DiggingSettingsWizard:
                                        DiggingSettingsForm diggSetform = new DiggingSettingsForm(mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                                        diggSetform.Visible = true;
                                        diggSetform.Activate();
                                        break;
                                    case PreviousForm.MainMenuFormWizard:
                                    case PreviousForm.newDiggingsSettingsWizard:
                                        diggSetform = new DiggingSettingsForm(mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                                        diggSetform.Visible = true;
                                        diggSetform.Activate();
                                        break;
                                    default:
                                        break;
                                }
                            }
                            #endregion
                            break;
                        // For these modes nothing is stored and no form is opened here; the final
                        // DisposeAndClose still runs.
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // The settings and summary screens clear the shared NearestPlane flag for
                    // every mode before writing any mode-specific value.
                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((Int32)clsParameter.Parameterfiles_SharedDiggingSettings.NearestPlane, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            // Only DualGradeDigging has an XSlope parameter here, so the
                            // calculator text is written straight to storage without going through
                            // the parameter object.
                            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((Int32)clsParameter.Parameterfiles_DualGradeDigging.XSlope, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                            break;
                        default:
                            break;
                    }
                    // Return to diggSet form                        
                    DiggingSettingsForm Newform = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    // Shows the rebuilt settings form, which was given the saved index, just
                    // before this form is disposed.
                    Newform.Visible = true;
                    Newform.Activate();
                    break;
                default:
                    break;
            }
            // Finish dispose this form
            this.DisposeAndClose();
        }
        /// <summary>
        /// Disables this form but leaves it visible and does not dispose it. SlopeDetails receives
        /// this form and the digging mode.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            SlopeDetails DetailsWindow = new SlopeDetails(this.mainMenuForm, this.topLevelDiggingModeEnum, this);
            DetailsWindow.Visible = true;
            DetailsWindow.Activate();
        }
        #endregion
        #region visual settings
        /// <summary>
        /// Redraws everything in layers: the labels first, then the current bitmap onto the same
        /// graphics surface. The picture box is refreshed last so the new drawing appears on
        /// screen.
        /// </summary>
        private void DrawPicture()
        {
            this.LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);
            // Draws onto the transparant pictureBox
            this.PictureBox_ZalriViaForm.Refresh();
        }
        #endregion

        /// <summary>
        /// Standard WinForms disposal of designer components. The buttons and bitmap are released
        /// separately in DisposeAndClose.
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
        /// Designer setup: DPI-based scaling at 96 DPI, auto-scroll and a 638x455 client area.
        /// AddControlsAndCreateObjects adds the real content after this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.SuspendLayout();
            // 
            // SetGradeZForm
            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetGradeZForm";
            this.Text = "SetGradeZForm";
            this.ResumeLayout(false);
        }

    }
}
