/*
 * Runs one step of a digging-parameter form flow: the operator enters the Z grade on a Calculator
 * with plus and minus buttons, and an illustration changes with the last sign pressed. The
 * constructors store the main form, the digging mode, the PreviousForm route and a
 * SetParametersTemporarilyClass carrier, then AddControlsAndCreateObjects creates the calculator,
 * fills its text, creates the buttons and draws the screen. On wizard routes the calculator text
 * is loaded from the carrier and written back into it. On settings and summary routes the value is
 * read through DigSet_ReturnFloatValue and passed to DigSet_StoreStringValue for the mode's GradeZ
 * slot. Labels and pictures are drawn onto Graphics_ZalriViaForm by LabelSettings and DrawPicture,
 * and they are drawn again after every sign press. Where Back or Next opens another window, that
 * window is shown before DisposeAndClose releases this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.Settings;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard;
using ZalriVia;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    public partial class SetGradeZForm : ZalriViaForm
    {
        /// <summary>
        /// Most branches in this class depend on this value. It picks the second Calculator
        /// constructor argument, the mode label and step counter, the illustration each sign button
        /// shows, the Draw...Picture call, the next wizard form, and the ReturnPath_ method and
        /// enum that select the GradeZ slot. The first switch in AddControlsAndCreateObjects lists
        /// nine values and has no default. Any other value leaves calculator null, and the first
        /// later use of calculator throws.
        /// </summary>
        private ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Opens ConvertToPercentCalculator and hands it the live calculator instance together with
        /// this form. ButtonSettings creates it on every route, and DisposeAndClose detaches its
        /// handler.
        /// </summary>
        private Controls.PictureBoxButton CalculatorButton;
        /// <summary>
        /// Holds the Z grade entry as text. NextButton_Pressed reads Text and EnteredNumberIsZero
        /// from it. Its PlussButtonPressed and MinusButtonPressed events drive the illustration
        /// swap. AddControlsAndCreateObjects creates it with this form as the first constructor
        /// argument, so it stays null until that method has passed its first switch.
        /// </summary>
        private Calculator calculator;
        private Bitmap MessageBitmap;
        /// <summary>
        /// ButtonSettings sets this to a wizard back button on the three wizard routes and a
        /// regular back button on the four settings and summary routes. For any other PreviousForm
        /// value it stays null, and the null checks in DisposeAndClose cover that case.
        /// </summary>
        private Controls.PictureBoxButton BackButton;
        /// <summary>
        /// Wizard routes get GetWizardNextButtonCalculator and settings and summary routes get a
        /// Save button of type Calculator. Both are wired to NextButton_Pressed, so that one
        /// handler serves every route and branches on previousFormEnum itself.
        /// </summary>
        private Controls.PictureBoxButton NextButton;
        /// <summary>
        /// Created on every route. It opens SlopeDetails while this form stays visible but
        /// disabled.
        /// </summary>
        private Controls.PictureBoxButton DetailsButton;
        /// <summary>
        /// AddControlsAndCreateObjects reads this once, and only LabelSettings uses it. In the step
        /// counter a laser adds one to both numbers. For example, SingleGradeDigging without a
        /// compass shows 3/4, and 4/5 when this is true.
        /// </summary>
        private bool bLaserSensorInSystem = false;
        /// <summary>
        /// Cached at setup and read only by LabelSettings. In the step counter a compass adds one
        /// to the total but not to the step number: SingleGradeDigging without a laser shows 3/4
        /// without a compass and 3/5 with one. NextButton_Pressed does not use this field; it calls
        /// ReadCompassIncluded again when it decides whether CompassDirection comes next.
        /// </summary>
        private bool bCompassInSystem = false;
        /// <summary>
        /// Passed unchanged to every DiggingSettingsForm this class opens, from both Back and Next.
        /// Only the second constructor assigns it. After the carrier constructor it keeps the int
        /// default of 0, so on those routes the settings form is given index 0.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Carrier shared along the wizard. The first constructor receives the instance used by the
        /// previous step, and Next and Back pass that same instance on. Because of this,
        /// GradeZValue, DiggingHeightValue, UseHeights, ReferenceMode and the other fields keep
        /// their values as the operator moves between steps. The second constructor starts with a
        /// new instance instead.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        private Size PictureSize;
        private Point pPictureLocation;
        /// <summary>
        /// Route by which this form was entered, and the main switch for behaviour.
        /// MainMenuFormWizard, DiggingSettingsWizard and newDiggingsSettingsWizard make the carrier
        /// the source and target of the value. DiggingSettings, WizardDiggingSettingsSummary,
        /// MainMenuWizardSummary and newDiggingsSettingsWizardSummary read and write the GradeZ
        /// slot through the DigSet_ calls and always return to DiggingSettingsForm.
        /// </summary>
        private PreviousForm previousFormEnum;

        /// <summary>
        /// Constructor for moving between wizard steps. The caller's carrier is kept rather than
        /// copied, so a GradeZValue typed earlier is shown again when the operator comes back to
        /// this step, and later steps see whatever this step writes into it.
        /// </summary>
        public SetGradeZForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            // InitializeComponent runs first, so the designer settings such as ClientSize,
            // AutoScaleMode and AutoScroll are in place before SetStandardWindowSettings is
            // applied to the form.
            InitializeComponent();
            // mainMenuForm must be assigned before any line that goes through mainMenuForm.gmc or
            // mainMenuForm.ex, which includes SetStandardWindowSettings below.
            this.mainMenuForm = mainMenuFormIncoming;
            this.setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            // The mode and the route must both be assigned before AddControlsAndCreateObjects,
            // because every switch in setup reads them. If these lines moved below that call,
            // setup would branch on the enums' default values.
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormEnumIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Runs last because it uses every field assigned above: the mode, the route, the
            // carrier and mainMenuForm.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor for callers that have a list index to return to rather than a carrier. The
        /// index is stored for the DiggingSettingsForm that Back or Next will open, and a new
        /// SetParametersTemporarilyClass is created so the carrier is never null.
        /// </summary>
        public SetGradeZForm(MainMenu.MainMenuForm mainMenuFormIncoming, ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            // With a new carrier, a wizard route fills the calculator from this new object's
            // GradeZValue. Next then writes the entry into this object, not into one shared with
            // an earlier step.
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormIncoming;
            // Same order as the other constructor: window settings are applied after mainMenuForm
            // is set and before the content is built.
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the buttons, the calculator, the picture box and the bitmap, detaches this
        /// form's handlers from them, and then closes and disposes the form itself through
        /// UseFulDisposeMethods.CloseAndDispose. Every member is null-checked before use, because
        /// ButtonSettings can leave BackButton and NextButton null and calculator is null until
        /// setup has passed its first switch.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Components.
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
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
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            // Events.
            if (calculator != null)
            {
                // Removing a newly created delegate still detaches the handler added in
                // AddControlsAndCreateObjects, because C# delegate removal matches on target and
                // method rather than on delegate instance.
                calculator.PlussButtonPressed -= new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
            }
            if (calculator != null)
            {
                calculator.MinusButtonPressed -= new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
            }
            if (BackButton != null)
            {
                // The button handlers wired in ButtonSettings are removed here one for one. A
                // handler added there without a matching line in this group would stay attached to
                // its control.
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= CalculatorButton_Pressed;
            }

            // Clean them.
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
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

            // Clean the form.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Add Controls and Create New Objects
        /// <summary>
        /// Builds the screen in a fixed order. It reads the sensor flags, creates the calculator
        /// for the mode, fills its text for the route, subscribes to the sign events, creates the
        /// buttons, draws the labels, selects the plus illustration and draws the picture. The
        /// calculator must exist before its Text is set and before its events are wired, and
        /// MessageBitmap must be chosen before DrawPicture passes it on.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // OutOfMemoryException Problem. Recursion.
            try
            {
                pPictureLocation = new Point(10, 110);
                PictureSize = new Size(280, 250);
                // The laser and compass flags are captured once here. LabelSettings uses these
                // cached values on every redraw, so the step counter keeps the configuration that
                // was reported when the form opened.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                {
                    #region size of the message
                    // Chooses the Calculator constructor's second argument by mode: CanalDigging
                    // and WallDigging pass 4 and the seven other listed modes pass 3. All nine
                    // cases pass the same graphicParameters value as the third argument and the
                    // main form as the fourth. The switch has no default, so the mode has to be
                    // one of these nine for calculator to be created.
                    switch (topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            // PlaneDigging, SingleGradeDigging, DualGradeDigging, TrenchDigging
                            // and ProfileDigging build identical calculators, so these cases
                            // differ only in the mode value they match.
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            // CanalDigging and WallDigging are the two modes that pass 4. They are
                            // also the two modes that DrawPicture draws with DrawCalculatorPicture
                            // instead of the plus/minus variant.
                            calculator = new Calculator(this, 4, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            calculator = new Calculator(this, 4, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            calculator = new Calculator(this, 3, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                            break;
                    }
                    #endregion

                    #region add content
                    // Fills the calculator text according to the route. The three wizard routes
                    // copy the carrier's GradeZValue string as it is. The four settings and
                    // summary routes read the stored number for the mode's GradeZ slot. On those
                    // four routes PlaneDigging has an empty case, so the calculator keeps the text
                    // it was created with.
                    switch (previousFormEnum)
                    {
                        case PreviousForm.MainMenuFormWizard:
                        case PreviousForm.DiggingSettingsWizard:
                        case PreviousForm.newDiggingsSettingsWizard:
                            // Copied without parsing. A value typed on an earlier visit to this
                            // step comes back exactly as it was entered, and with the second
                            // constructor it is whatever GradeZValue a new carrier holds.
                            calculator.Text = setParametersTemporarilyClass.GradeZValue;
                            break;
                        case PreviousForm.DiggingSettings:
                        case PreviousForm.WizardDiggingSettingsSummary:
                        case PreviousForm.MainMenuWizardSummary:
                        case PreviousForm.newDiggingsSettingsWizardSummary:
                            switch (topLevelDiggingModeEnum)
                            {
                                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    // The argument order matters here. C# evaluates arguments from
                                    // left to right, so ReturnPath_SingleGradeDigging writes its
                                    // out field bLengthMeasurement before the second argument
                                    // reads that same field. DigSet_ReturnFloatValue therefore
                                    // receives the flag set by this path lookup. The float is then
                                    // shown with ToString(), which uses the current culture: 1.5
                                    // is shown as "1,5" where the decimal separator is a comma.
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                    // The remaining modes follow the same pattern. Only the
                                    // ReturnPath_ method and the enum whose GradeZ member selects
                                    // the slot change. Each pair here matches the one
                                    // NextButton_Pressed uses to write the value, so a new mode
                                    // needs a case in both places.
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((int)Enums.DualGradeDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchDigging((int)Enums.TrenchDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)Enums.ProfileDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)Enums.CanalDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging((int)Enums.WallDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                    // Bucketdefined reads its slot through
                                    // ReturnPath_BucketDefinedDigging and
                                    // BucketDefinedEnum.GradeZ, the same pair the settings-route
                                    // store call in NextButton_Pressed uses.
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)Enums.TrenchOffsetDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                    break;
                            }
                            break;
                    }

                    // The sign events are wired only after the text has been filled in. Both
                    // handlers choose a new illustration and then redraw, and DisposeAndClose
                    // removes both subscriptions again.
                    calculator.PlussButtonPressed += new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
                    calculator.MinusButtonPressed += new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
                    // Buttons are created before anything is drawn. Their size and position come
                    // from mainMenuForm.gmc.buttonMet, not from this class.
                    ButtonSettings();
                    LabelSettings();
                    // The plus illustration is chosen before the first DrawPicture, so the screen
                    // always opens with the plus picture whatever the sign of the loaded value.
                    // Without this call MessageBitmap would still be null when DrawPicture passes
                    // it to the graphBitmapMet drawing method.
                    ToDoWhenPlussPressed();
                    // DrawPicture calls LabelSettings again before it draws the illustration, and
                    // then refreshes the picture box.
                    DrawPicture();
                    #endregion
                }
            }
            catch (OutOfMemoryException e)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();
                this.AddControlsAndCreateObjects();
            }
        }
        #endregion

        /// <summary>
        /// Handler for the calculator's minus button. The minus illustration is chosen first and
        /// drawn second, so the picture on screen matches the last sign button pressed.
        /// </summary>
        void calculator_MinusButtonPressed(object sender, EventArgs e)
        {
            ToDoWhenMinusPressed();
            DrawPicture();
        }
        /// <summary>
        /// Chooses the minus illustration for the mode. ProfileDigging and WallDigging get the
        /// NegAngle profile image, while CanalDigging gets PosAngle, the opposite of those two.
        /// PlaneDigging, SingleGradeDigging, DualGradeDigging, TrenchDigging, Bucketdefined and
        /// TrenchWithOffset all use the PitchMinus reference plane image. An unlisted mode keeps
        /// the previous MessageBitmap.
        /// </summary>
        void ToDoWhenMinusPressed()
        {
            switch (topLevelDiggingModeEnum)
            {
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                    // The profile images differ in size from the reference plane images, as the
                    // 340x250 and 280x250 in the retriever method names show. The drawing call in
                    // DrawPicture receives whichever one is chosen here.
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_NegAngle_Illustration_340x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_NegAngle_Illustration_340x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchMinus_Illustration_280x250();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Handler for the calculator's plus button. It mirrors the minus handler: choose the
        /// image, then draw.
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
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    // CanalDigging again takes the opposite profile image, NegAngle on plus, so
                    // the two sign methods must be changed together to keep the pairing.
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_NegAngle_Illustration_340x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Profile_PosAngle_Illustration_340x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                    MessageBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.ReferencePlane_PitchPluss_Illustration_280x250();
                    break;
                default:
                    break;
            }
        }

        #region LabelSettings
        /// <summary>
        /// Labels are drawn straight onto Graphics_ZalriViaForm instead of being label controls,
        /// and DrawPicture calls this method again on every redraw. Three kinds of text are drawn:
        /// the mode name in 10 pt near the form's top-left, a "step/total" counter in 16 pt near
        /// the right screen edge on wizard routes only, and the 20 pt prompt on every route.
        /// </summary>
        private void LabelSettings()
        {
            #region morgunskokkurinn
            // Outer switch on the route, inner switch on the mode. On wizard routes the mode name
            // and a step counter are drawn. On settings and summary routes only the mode name is
            // drawn. PlaneDigging draws nothing here on most routes. On MainMenuWizardSummary and
            // newDiggingsSettingsWizardSummary it falls through into the SingleGradeDigging case
            // and gets the mode name.
            switch (previousFormEnum)
            {
                // MainMenuFormWizard route. The counters in this block follow one rule: with
                // neither sensor the mode's base value is shown, a laser adds one to both numbers,
                // and a compass adds one to the total only. Base values are 3/4 for
                // SingleGradeDigging, 3/5 for ProfileDigging, and 3/6 for TrenchDigging,
                // CanalDigging, WallDigging and TrenchWithOffset. DualGradeDigging ignores the
                // compass. Bucketdefined has no case, so only the prompt below is drawn for it.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuFormWizard:
                    #region digging settings
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // Mode name from GetModeCurrentMachine. It is drawn at the form's
                            // Location plus the FormTrackingLabel offsets. Only the font goes
                            // through AdjustToScreenSize; the position offsets are used unscaled.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // SingleGradeDigging with a compass: 4/6 with a laser and 3/5 without
                            // one.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    // x is the screen width minus the scaled sum of the side
                                    // distance and the label width, so the counter keeps a fixed
                                    // margin from the right screen edge. For example, on a screen
                                    // 1024 pixels wide, if AdjustToScreenSize returns 130 for that
                                    // sum, the text starts at x = 894. y is
                                    // WizardWindowNumberLabelDistanceFromTop, used unscaled.
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                // SingleGradeDigging without a compass: 4/5 with a laser and 3/4
                                // with neither sensor.
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // DualGradeDigging checks only the laser flag: 4/7 with it and 3/6 without
                        // it, whatever bCompassInSystem holds.
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bLaserSensorInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                    this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                    this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        // TrenchDigging: 4/8 with both sensors, 3/7 with only a compass, 4/7 with
                        // only a laser and 3/6 with neither.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            // Compass present: the total rises from 7 to 8, or from 6 to 7, while
                            // the step number depends only on the laser.
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // ProfileDigging uses totals one lower than the trench-type modes: 4/7
                        // with both sensors, 3/6 with only a compass, 4/6 with only a laser and
                        // 3/5 with neither.
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // CanalDigging uses the trench numbers: 4/8, 3/7, 4/7 and 3/6 for both
                        // sensors, only a compass, only a laser and neither.
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // WallDigging shows the same four counters as CanalDigging and
                        // TrenchDigging.
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // TrenchWithOffset also shows the trench counters: 4/8, 3/7, 4/7 and 3/6.
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                    }
                    #endregion
                    break;
                // The other two wizard routes share one block. Its counters match the
                // MainMenuFormWizard block case for case, so a change to the step numbering has to
                // be made in both blocks. Bucketdefined has no case here either.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettingsWizard:
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizard:
                    #region digging settings
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            // SingleGradeDigging on these routes: 4/6, 3/5, 4/5 and 3/4 for both
                            // sensors, only a compass, only a laser and neither.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/4", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            // DualGradeDigging again depends only on the laser: 4/7 or 3/6.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bLaserSensorInSystem)
                            {
                                Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                    this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                    this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            // TrenchDigging: the same 4/8, 3/7, 4/7 and 3/6 as in the
                            // MainMenuFormWizard block.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            // TrenchWithOffset: identical counters to TrenchDigging.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            // ProfileDigging: 4/7, 3/6, 4/6 and 3/5, one lower in the total than
                            // the trench-type modes.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            // CanalDigging: trench-type counters.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            // WallDigging: trench-type counters.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            if (bCompassInSystem)
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem)
                                {
                                    Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                        this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                        this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                    }
                    #endregion
                    break;
                // DiggingSettings route: only the mode name is drawn for each listed mode, and no
                // counter is drawn. This is the only route where Bucketdefined gets a case in
                // LabelSettings, so this is the only route where its mode name appears.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettings:
                    #region digging settings
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                            // Bucketdefined gets the same mode-name call as the other modes on
                            // this route.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    #endregion
                    break;
                // WizardDiggingSettingsSummary: the mode name only, with no counter. PlaneDigging
                // and Bucketdefined draw nothing here.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.WizardDiggingSettingsSummary:
                    #region digging settings
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    #endregion
                    break;
                // MainMenuWizardSummary: PlaneDigging shares the SingleGradeDigging case, so it
                // also gets the mode name on this route. Bucketdefined has no case.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuWizardSummary:
                    #region digging settings
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    #endregion
                    break;
                // newDiggingsSettingsWizardSummary behaves like MainMenuWizardSummary.
                // PlaneDigging falls through to the mode-name call, and no counter is drawn.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizardSummary:
                    #region digging settings
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                        case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                    }
                    #endregion
                    break;
            }
            #endregion

            // The prompt is drawn on every route and for every mode, after the switches. Because
            // DrawString is given a RectangleF, the text wraps inside the box at 10,40 with the
            // NextToCalculatorLabel width and height, all scaled by AdjustToScreenSize, and the
            // font is scaled too.
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterDiggingGradeZ, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                   SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
        }
        #endregion

        #region ButtonSettings
        /// <summary>
        /// Creates the four buttons for the current route and wires their handlers. The route
        /// decides which factory methods supply Back and Next. The Details and Calculator buttons
        /// are created the same way on every route.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle MenuBackButton = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
            Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
            mainMenuForm.graphicParameters.MenuBackButtonWidth,
            mainMenuForm.graphicParameters.MenuBackButtonHeight);

            Rectangle SelectButton1 = new Rectangle(MenuBackButton.X + MenuBackButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, MenuBackButton.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle SelectButton2 = new Rectangle(SelectButton1.X + SelectButton1.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SelectButton1.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            Rectangle SelectButton3 = new Rectangle(SelectButton2.X + SelectButton2.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SelectButton2.Y,
                mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            // This switch has seven cases: four settings and summary routes and three wizard
            // routes. Any other PreviousForm value leaves BackButton and NextButton null, and
            // DisposeAndClose handles that through its null checks.
            switch (previousFormEnum)
            {
                // The settings and summary routes get the regular back button and a Save button of
                // type Calculator. On these routes Next writes the value and returns to
                // DiggingSettingsForm.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettings:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.WizardDiggingSettingsSummary:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuWizardSummary:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizardSummary:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                // The wizard routes get the wizard back and next buttons. On these routes Next
                // moves to another step rather than writing the value directly, except for
                // SingleGradeDigging and Bucketdefined without a compass.
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuFormWizard:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettingsWizard:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizard:
                    #region Back Button
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    #endregion

                    #region Select Buttons Buttons
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += new EventHandler(NextButton_Pressed);
                    #endregion
                    break;
                default:
                    break;
            }
            #region Details Button
            // Each subscription made in this method has a matching removal and Dispose call in
            // DisposeAndClose. A button added here needs both.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
            #endregion

            #region Calculator Button
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);
            #endregion
        }

        /// <summary>
        /// Passes control to ConvertToPercentCalculator. This form is disabled and hidden but not
        /// closed, so its calculator and fields stay alive while the converter runs. The converter
        /// receives both this form and calculator, and nothing in this handler sets Visible or
        /// Enabled back.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            this.Visible = false;
            // The convert-angle flag is passed as false together with TypeOfValue.SlopeZ. The use
            // of both values is decided inside ConvertToPercentCalculator.
            bool ConvertAngleValueToPercent = false;
            ConvertToPercentCalculator convertToPercentCalculator = new ConvertToPercentCalculator(mainMenuForm, this, calculator, ConvertAngleValueToPercent, ConvertToPercentCalculator.TypeOfValue.SlopeZ) { Visible = true };
            convertToPercentCalculator.Activate();
        }

        /// <summary>
        /// Opens SlopeDetails for the current mode. Unlike the calculator button, this handler
        /// leaves the form visible and only disables it.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows.SlopeDetails slopeDetails = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DetailWindows.SlopeDetails(mainMenuForm, this.topLevelDiggingModeEnum, this) { Visible = true };
            slopeDetails.Activate();
        }
        /// <summary>
        /// Goes back one step without saving. calculator.Text is not copied into the carrier or
        /// written to any slot, so a value typed here is not kept. Settings and summary routes
        /// reopen DiggingSettingsForm with the saved index. Wizard routes reopen a height form
        /// chosen by the carrier's UseHeights.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabling the form first makes WinForms ignore input to it and its child buttons
            // while the next form is built.
            this.Enabled = false;
            switch (previousFormEnum)
            {
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettings:
                    {
                        // DiggingSettingsForm receives iFirstSelectedIndexDiggSett, the same route
                        // value and the mode. The index is 0 if this form was built with the
                        // carrier constructor.
                        DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        diggingSettingsForm.Visible = true;
                        diggingSettingsForm.Activate();
                        // The new window is visible and activated before this form is torn down,
                        // so a window is always on screen during the switch.
                        DisposeAndClose();
                        break;
                    }
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.WizardDiggingSettingsSummary:
                    {
                        DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        diggingSettingsForm.Visible = true;
                        diggingSettingsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuWizardSummary:
                    {
                        DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        diggingSettingsForm.Visible = true;
                        diggingSettingsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizardSummary:
                    {
                        DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        diggingSettingsForm.Visible = true;
                        diggingSettingsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuFormWizard:
                    {
                        // The carrier's UseHeights chooses which height form is reopened:
                        // DiggingHeightWhenJustHeightsForm when it is true and
                        // SetDiggingHeightForm otherwise. Both receive the same carrier and route,
                        // so the values entered earlier go back with it.
                        if (setParametersTemporarilyClass.UseHeights)
                        {
                            DiggingHeightWhenJustHeightsForm diggingHeightWhenJustHeightsForm = new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            diggingHeightWhenJustHeightsForm.Visible = true;
                            diggingHeightWhenJustHeightsForm.Activate();
                        }
                        else
                        {
                            SetDiggingHeightForm setDiggingHeightForm = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            setDiggingHeightForm.Visible = true;
                            setDiggingHeightForm.Activate();
                        }

                        DisposeAndClose();
                        break;
                    }
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettingsWizard:
                    {
                        // DiggingSettingsWizard uses the same UseHeights choice and carrier
                        // hand-over as MainMenuFormWizard.
                        if (setParametersTemporarilyClass.UseHeights)
                        {
                            DiggingHeightWhenJustHeightsForm diggingHeightWhenJustHeightsForm = new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            diggingHeightWhenJustHeightsForm.Visible = true;
                            diggingHeightWhenJustHeightsForm.Activate();
                        }
                        else
                        {
                            SetDiggingHeightForm setDiggingHeightForm = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            setDiggingHeightForm.Visible = true;
                            setDiggingHeightForm.Activate();
                        }
                        DisposeAndClose();
                        break;
                    }
                case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizard:
                    {
                        // newDiggingsSettingsWizard uses the same choice again, so all three
                        // wizard routes go back to the same two possible forms.
                        if (setParametersTemporarilyClass.UseHeights)
                        {
                            DiggingHeightWhenJustHeightsForm diggingHeightWhenJustHeightsForm = new DiggingHeightWhenJustHeightsForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            diggingHeightWhenJustHeightsForm.Visible = true;
                            diggingHeightWhenJustHeightsForm.Activate();
                        }
                        else
                        {
                            SetDiggingHeightForm setDiggingHeightForm = new SetDiggingHeightForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                            setDiggingHeightForm.Visible = true;
                            setDiggingHeightForm.Activate();
                        }
                        DisposeAndClose();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Checks the entry and then commits it in two stages. Stage one decides whether the entry
        /// is accepted for the mode. Stage two branches on the route: wizard routes copy the text
        /// into the carrier and open the next step for the mode, while settings and summary routes
        /// write it to the mode's GradeZ slot and reopen DiggingSettingsForm. DisposeAndClose runs
        /// only when stage one accepted the entry.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // Stays false for a zero PlaneDigging entry and for any mode not listed below. While
            // it is false nothing is written, no next form opens and DisposeAndClose is skipped,
            // so this form stays open and disabled.
            bool calculatorIsReadyForCalculations = false;
            switch (topLevelDiggingModeEnum)
            {
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                    // PlaneDigging is the only mode in which zero is rejected.
                    // ValueCanNotBeZeroForm receives this form, and this form stays disabled
                    // behind it instead of closing.
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculatorIsReadyForCalculations = false;
                        this.Enabled = false;
                        Settings.MachineSettings.NewMachine.ValueCanNotBeZeroForm valueCanNotBeZeroForm = new TorlaLin.Forms.Settings.MachineSettings.NewMachine.ValueCanNotBeZeroForm(this, this.mainMenuForm);
                        valueCanNotBeZeroForm.Visible = true;
                        valueCanNotBeZeroForm.Activate();
                    }
                    else
                    {
                        calculatorIsReadyForCalculations = true;
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    // The grade modes accept zero. When the calculator reports zero, the text is
                    // replaced by exactly "0", so the carrier or the store call receives that one
                    // string whatever text set the zero flag.
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                    calculatorIsReadyForCalculations = true;
                    if (calculator.EnteredNumberIsZero)
                    {
                        calculator.Text = "0";
                    }
                    break;
                default:
                    break;
            }
            if (calculatorIsReadyForCalculations)
            {
                // Stage two runs only for an accepted entry. The outer switch picks between the
                // three wizard routes and the four settings and summary routes, and the inner
                // switches pick the mode.
                switch (previousFormEnum)
                {
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuFormWizard:
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettingsWizard:
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizard:
                        switch (topLevelDiggingModeEnum)
                        {
                            // PlaneDigging on a wizard route: nothing is copied and no form is
                            // opened here before DisposeAndClose runs.
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                // SingleGradeDigging in a wizard: the entry goes into the carrier
                                // first. A fresh ReadCompassIncluded call, not the cached
                                // bCompassInSystem, then decides whether CompassDirection opens
                                // next with the carrier.
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    CompassDirection compassDirection = new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                    compassDirection.Visible = true;
                                    compassDirection.Activate();
                                }
                                else
                                {
                                    // Without a compass no further step opens. Instead the carrier
                                    // fields for SingleGradeDigging are passed to the DigSet_Store
                                    // calls in one go: shared DiggingMode, GradeZ,
                                    // AdjustmentHeight from DiggingHeightValue,
                                    // HeightWhenJustHeights, ReferenceHeight, UseHeights and
                                    // ReferenceMode. UseZeroPlane is passed as true, and
                                    // UseLaserReferencePoint and the shared UseGPSAndLaserCombined
                                    // as false. Each ReturnPath_ call sets bLengthMeasurement
                                    // before the same call reads it.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)Enums.SharedDiggingSettingsEnum.DiggingMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.AdjustmentHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.HeightWhenJustHeights, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.ReferenceHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.UseHeights, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.UseZeroPlane, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.UseLaserReferencePoint, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.ReferenceMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)Enums.SharedDiggingSettingsEnum.UseGPSAndLaserCombined, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    // All three wizard routes then open the same
                                    // DiggingSettingsForm with the saved index, the route and the
                                    // mode, after all the values above have been passed on.
                                    switch (previousFormEnum)
                                    {
                                        case PreviousForm.DiggingSettingsWizard:
                                            DiggingSettingsForm diggingSettingsForm1 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                            diggingSettingsForm1.Visible = true;
                                            diggingSettingsForm1.Activate();
                                            break;
                                        case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuFormWizard:
                                            DiggingSettingsForm diggingSettingsForm2 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                            diggingSettingsForm2.Visible = true;
                                            diggingSettingsForm2.Activate();
                                            break;
                                        case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizard:
                                            DiggingSettingsForm diggingSettingsForm3 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                            diggingSettingsForm3.Visible = true;
                                            diggingSettingsForm3.Activate();
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                // Bucketdefined follows the SingleGradeDigging wizard path:
                                // carrier first, then CompassDirection when a compass is reported.
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                if (mainMenuForm.ex.ReadCompassIncluded())
                                {
                                    CompassDirection compassDirection = new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                    compassDirection.Visible = true;
                                    compassDirection.Activate();
                                }
                                else
                                {
                                    // The no-compass write list for Bucketdefined is shorter than
                                    // the SingleGradeDigging one. It passes DiggingMode, GradeZ,
                                    // AdjustmentHeight, UseZeroPlane, UseLaserReferencePoint,
                                    // ReferenceMode and UseGPSAndLaserCombined, and has no
                                    // HeightWhenJustHeights, ReferenceHeight or UseHeights
                                    // entries.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)Enums.SharedDiggingSettingsEnum.DiggingMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.AdjustmentHeight, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.UseZeroPlane, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.UseLaserReferencePoint, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.ReferenceMode, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)Enums.SharedDiggingSettingsEnum.UseGPSAndLaserCombined, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    switch (previousFormEnum)
                                    {
                                        case PreviousForm.DiggingSettingsWizard:
                                            DiggingSettingsForm diggingSettingsForm1 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                            diggingSettingsForm1.Visible = true;
                                            diggingSettingsForm1.Activate();
                                            break;
                                        case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuFormWizard:
                                            DiggingSettingsForm diggingSettingsForm2 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                            diggingSettingsForm2.Visible = true;
                                            diggingSettingsForm2.Activate();
                                            break;
                                        case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizard:
                                            DiggingSettingsForm diggingSettingsForm3 = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                            diggingSettingsForm3.Visible = true;
                                            diggingSettingsForm3.Activate();
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                // DualGradeDigging moves on to SetGradeXForm with the carrier.
                                // Nothing is written on this step, and the Z value travels only
                                // inside GradeZValue.
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                {
                                    SetGradeXForm setGradeXForm = new SetGradeXForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                    setGradeXForm.Visible = true;
                                    setGradeXForm.Activate();
                                }
                                break;
                            // TrenchDigging and TrenchWithOffset share SetTrenchWidth as the next
                            // step and pass the same carrier.
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                {
                                    SetTrenchWidth setTrenchWidth = new SetTrenchWidth(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                    setTrenchWidth.Visible = true;
                                    setTrenchWidth.Activate();
                                }
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                // ProfileDigging moves on to SetHeightProfileStartProfileFloorl,
                                // with GradeZValue already updated in the carrier.
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                {
                                    SetHeightProfileStartProfileFloorl setHeightProfileStartProfileFloorl = new SetHeightProfileStartProfileFloorl(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                    setHeightProfileStartProfileFloorl.Visible = true;
                                    setHeightProfileStartProfileFloorl.Activate();
                                }
                                break;
                            // CanalDigging and WallDigging share SetLengthCanalFloor as the next
                            // step, matching their shared counters and shared drawing call
                            // elsewhere in the class.
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                setParametersTemporarilyClass.GradeZValue = calculator.Text;
                                {
                                    SetLengthCanalFloor setLengthCanalFloor = new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum);
                                    setLengthCanalFloor.Visible = true;
                                    setLengthCanalFloor.Activate();
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.DiggingSettings:
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.WizardDiggingSettingsSummary:
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.MainMenuWizardSummary:
                    case ZalriVia.MainMenu.SharedFormsDiggingWindows.PreviousForm.newDiggingsSettingsWizardSummary:
                        // On the settings and summary routes the shared UseGPSAndLaserCombined
                        // flag is passed as false for every mode, PlaneDigging included, before
                        // the mode's own GradeZ slot receives calculator.Text. The carrier is not
                        // touched on these routes.
                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)Enums.SharedDiggingSettingsEnum.UseGPSAndLaserCombined, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                        switch (topLevelDiggingModeEnum)
                        {
                            case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                                // The text is written as typed, or as "0" after stage one. The
                                // same ReturnPath_ and enum pair that filled the calculator on
                                // entry selects the slot, so the value read when the form opened
                                // and the value written here refer to the same setting.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging((int)Enums.SingleGradeDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging((int)Enums.BucketDefinedEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging((int)Enums.DualGradeDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging((int)Enums.TrenchDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging((int)Enums.TrenchOffsetDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)Enums.ProfileDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)Enums.CanalDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)Enums.WallDiggingEnum.GradeZ, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            default:
                                break;
                        }

                        {
                            // Each settings and summary route returns to DiggingSettingsForm with
                            // the saved index, including PlaneDigging, for which no mode-specific
                            // value was written.
                            DiggingSettingsForm diggingSettingsForm = new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                            diggingSettingsForm.Visible = true;
                            diggingSettingsForm.Activate();
                        }
                        break;
                    default:
                        break;
                }
                // Runs after stage two for every accepted entry. Any window opened above is
                // already shown by this point.
                DisposeAndClose();
            }
        }
        #endregion
        /// <summary>
        /// Redraws labels and illustration together: LabelSettings draws the text, a graphBitmapMet
        /// method draws MessageBitmap onto Graphics_ZalriViaForm, and the picture box is refreshed
        /// last. The sign handlers call this after changing MessageBitmap, so the whole screen
        /// content is drawn again after every sign press.
        /// </summary>
        private void DrawPicture()
        {
            LabelSettings();
            // CanalDigging and WallDigging use DrawCalculatorPicture and the seven other listed
            // modes use DrawPlussMinusCalculatorPicture. A mode not listed gets only the labels.
            switch (topLevelDiggingModeEnum)
            {
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:
                    mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
                    break;
            }
            // Control.Refresh invalidates PictureBox_ZalriViaForm and repaints it at once, after
            // both drawing steps have run.
            PictureBox_ZalriViaForm.Refresh();
        }
    }
}
