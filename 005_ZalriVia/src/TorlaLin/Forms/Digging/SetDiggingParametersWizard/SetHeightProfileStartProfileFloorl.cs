/*
 * Collects one height value on a calculator for the profile, canal and wall digging modes, either
 * as one step of the digging-settings wizard or when a saved setting is edited from a summary;
 * plane, single-grade, dual-grade and trench modes pass through every switch without doing
 * anything. The PreviousForm value given to a constructor picks the path. Wizard paths keep their
 * values in a SetParametersTemporarilyClass instance, while summary paths read from and write to
 * the mainMenuForm.ex settings store. AddControlsAndCreateObjects reads the sensor flags, creates
 * and prefills the calculator, builds the buttons, then draws the texts and the illustration, in
 * that order. The Back and Next handlers each open a neighbouring form and then call
 * DisposeAndClose, which detaches the button handlers, releases the controls and closes this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// A ZalriViaForm that draws all of its text and its illustration straight onto
    /// Graphics_ZalriViaForm instead of using label controls, so everything visible apart from the
    /// buttons comes from LabelSettings and DrawPicture. The form is fully built inside its
    /// constructor. Within this class it reacts only to its back, next and calculator picture
    /// buttons. Back and Next both end by disposing and closing the instance, so each instance
    /// serves a single visit to this step.
    /// </summary>
    public class SetHeightProfileStartProfileFloorl : ZalriViaForm
    {
        //Pictures
        private Bitmap MessageBitmap = null;

        //DiggingModeEnums
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Opens the plus/minus calculator form. ButtonSettings creates it for any PreviousForm
        /// value, unlike BackButton and NextButton, which exist only for the wizard and summary
        /// groups.
        /// </summary>
        private PictureBoxButton CalculatorButton = null;



        /// <summary>
        /// Index passed to DiggingSettingsForm when Back is pressed on a summary path or when Next
        /// finishes. Only the constructor that takes it as an argument assigns it; with the other
        /// constructor it keeps the int default of 0, and that 0 is what gets passed on.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        //Calc
        private Calculator calculator = null;


        //Buttons
        private PictureBoxButton BackButton = null;
        /// <summary>
        /// A save button on summary paths and a wizard next button on wizard paths. For any
        /// PreviousForm value outside those two groups, ButtonSettings leaves this field and
        /// BackButton null, which is why DisposeAndClose tests both for null before touching them.
        /// </summary>
        private PictureBoxButton NextButton = null;

        /// <summary>
        /// Read once from mainMenuForm.ex in AddControlsAndCreateObjects. LabelSettings combines it
        /// with bCompassInSystem to choose the step counter it draws on wizard paths.
        /// </summary>
        private bool bLaserSensorInSystem = false;
        /// <summary>
        /// Read together with the laser flag and used only for the step counter. NextButton_Pressed
        /// does not use this field; it calls ReadCompassIncluded again when it decides where the
        /// wizard goes next.
        /// </summary>
        private bool bCompassInSystem = false;

        
        private Size PictureSize;
        private Point pPictureLocation;

        /// <summary>
        /// Holds the values collected on earlier wizard steps. This form reads GradeZValue from it
        /// to choose the instruction text and the picture, and reads
        /// DistanceProfileStartToProfileFloor to prefill the calculator. It passes the same
        /// instance on to CompassDirection, SetGradeZForm and SetLengthCanalFloor, so the wizard
        /// keeps a single set of values across steps. When a wizard path ends here without a
        /// compass, its fields are written into the settings store.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Drives every branch in the class. MainMenuFormWizard, DiggingSettingsWizard and
        /// newDiggingsSettingsWizard make up the wizard group. DiggingSettings,
        /// WizardDiggingSettingsSummary, MainMenuWizardSummary and newDiggingsSettingsWizardSummary
        /// make up the summary group. The value is also passed on unchanged to whichever form Back
        /// or Next opens, so the next form knows which path it is on.
        /// </summary>
        private PreviousForm previousFormEnum;

        #region Constructors destructors

        /// <summary>
        /// Constructor for callers that already hold a SetParametersTemporarilyClass, so the values
        /// entered on earlier steps carry into this one. It does not take or set
        /// iFirstSelectedIndexDiggSett, which therefore stays 0.
        /// </summary>
        public SetHeightProfileStartProfileFloorl(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // mainMenuForm is declared outside this class. It has to be assigned before
            // SetStandardWindowSettings and AddControlsAndCreateObjects run, because both reach
            // through it.
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = previousFormEnumIncoming;
            setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            // Applied before AddControlsAndCreateObjects, so whatever it changes on this form is
            // already in place when the button rectangles and the mode header are positioned from
            // this.Location.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Called last, once the four fields it reads have been assigned. It creates the
            // calculator, fills it, builds the buttons and draws the step.
            AddControlsAndCreateObjects();
        }
        //Method used In DiggingSettingWizard
        public SetHeightProfileStartProfileFloorl(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Same order as the other constructor: mainMenuForm comes first, because every later
            // step reaches through it.
            mainMenuForm = mainMenuFormIncoming;
            previousFormEnum = previousFormIncoming;
            // This constructor starts with a fresh SetParametersTemporarilyClass. On a wizard
            // path, the calculator prefill and the GradeZValue sign test therefore read this new
            // object rather than values handed over from a previous step.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            previousFormEnum = previousFormIncoming;
            // Kept for the DiggingSettingsForm that Back on a summary path or Next at the end of a
            // step opens.
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            // As in the other constructor, window settings come before building the controls that
            // are positioned from this.Location.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Every release is guarded by a null test. BackButton and NextButton are null for
            // PreviousForm values outside both groups, and any field stays null if
            // AddControlsAndCreateObjects stopped before it created that field.
            if (calculator != null)
            {
                calculator.Dispose();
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
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            //Remove events for buttons. Dispose seems not to do that.
            if (BackButton != null)
            {
                // Handlers are removed with the same method groups that ButtonSettings added, so
                // each -= matches an earlier +=. On a null button the test skips the removal.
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
            if (CalculatorButton != null)
            {
                // The calculator button's handler is added in ButtonSettings for every
                // PreviousForm value, so it is detached here as well.
                CalculatorButton.Pressed -= CalculatorButton_Pressed;
            }
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Dispose();
            }
            if (calculator != null)
            {
                calculator.Dispose();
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
            // Closing goes through the shared helper, after this form's own fields are released.
            // Back and Next call this method as their final step, once the following form has
            // already been activated.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion


        /// <summary>
        /// Method that adds controls dynamically. 
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // The whole setup sits in one try, so an OutOfMemoryException raised by any step lands
            // in the single handler below and the setup is repeated from the start.
            try
            {
                pPictureLocation = new Point(10, 110);
                this.PictureSize = new Size(340, 250);

                // The sensor flags must be read before LabelSettings runs further down, because
                // the wizard step counter it draws depends on both of them.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                // Created before the prefill switch, because every branch of that switch assigns
                // calculator.Text, and DisposeAndClose releases it later. The number of digits
                // after the decimal point comes from the shared setting
                // CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths.
                calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);


                // Prefills the calculator. Wizard paths take the text last kept in the temporary
                // object, and summary paths take the saved JointorTargetText of the current mode.
                // Plane, single-grade, dual-grade and trench modes leave the calculator as it was
                // constructed.
                switch (previousFormEnum)
                {
                    // The three wizard entry points share one prefill; which of them started the
                    // wizard makes no difference here.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // On a wizard path this is the text that NextButton_Pressed put
                                // into the temporary object when a compass was present. A later
                                // visit that receives the same temporary object therefore shows
                                // the earlier entry.
                                calculator.Text = setParametersTemporarilyClass.DistanceProfileStartToProfileFloor;
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                calculator.Text = setParametersTemporarilyClass.DistanceProfileStartToProfileFloor;
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                calculator.Text = setParametersTemporarilyClass.DistanceProfileStartToProfileFloor;
                                break;
                            default:
                                break;
                        }
                        break;
                    // The four summary entry points share the prefill from the settings store.
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // The path lookup runs first and sets ex.bLengthMeasurement
                                // through its out parameter. C# evaluates arguments left to right,
                                // so the flag passed next to DigSet_ReturnFloatValue is the one
                                // just produced for this key. The float is turned back into text
                                // with ToString, so a stored entry that reads back as 1.5 is shown
                                // as the float's own text, for example 1.5 under a culture that
                                // uses a point, and trailing zeros are not kept.
                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                // Canal and wall perform the same lookup against their own key
                                // lists, so each mode keeps its own saved JointorTargetText.
                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                            default:
                                break;
                        }
                        break;
                }


                // ButtonSettings attaches the three Pressed handlers that DisposeAndClose later
                // detaches, and it must run before any button can be pressed.
                ButtonSettings();
                LabelSettings();
                //PictureBox
                DrawPicture();
            }
            catch (System.OutOfMemoryException oom_)
            {
                // On an OutOfMemoryException the user sees two message boxes. The second shows the
                // managed heap size from GC.GetTotalMemory(false), which reports the figure
                // without forcing a collection first.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                // A full collection followed by WaitForPendingFinalizers gives finalizers the
                // chance to release native memory, such as that held by bitmaps, before the retry.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                oom_.ToString(); //To remove warning for not using the caught exception
                // Retries the whole setup from the top. That creates a new calculator, fetches the
                // buttons again through ButtonSettings and redraws everything.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm in two passes. The first pass draws the
        /// mode header and, on wizard paths, the step counter; the second draws the instruction
        /// above the calculator. Modes other than profile, canal and wall, and previous forms not
        /// listed, draw nothing. It runs once from AddControlsAndCreateObjects and again from
        /// DrawPicture.
        /// </summary>
        private void LabelSettings()
        {
            // First pass: every case that draws anything draws the same mode header text from
            // GetModeCurrentMachine. The cases differ only in whether a step counter follows the
            // header, which happens on wizard paths.
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                    // For MainMenuFormWizard the drawing matches DiggingSettingsWizard and
                    // newDiggingsSettingsWizard further down; the three are simply written as two
                    // separate cases.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Header in a 10pt regular font passed through AdjustToScreenSize,
                            // placed at the form's Location plus FormTrackingLabelDistanceFromSide
                            // and FormTrackingLabelDistanceFromTop. It therefore moves with the
                            // form.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                            // Step counter for profile. A laser adds one to both the step number
                            // and the total, and a compass adds one only to the total. So compass
                            // and laser give 5/7, compass alone gives 4/6, laser alone gives 5/6,
                            // and neither gives 4/5.
                            if (bCompassInSystem == true)
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    // The counter's x is the screen width minus AdjustToScreenSize
                                    // of WizardWindowNumberLabelDistanceFromSide plus
                                    // WizardWindowNumberLabelWidth, so it is placed from the right
                                    // edge of the screen rather than the form. With a screen width
                                    // of 1024, a distance of 20, a label width of 80, and the
                                    // adjustment returning 100 unchanged, it starts at x 924. The
                                    // y is WizardWindowNumberLabelDistanceFromTop, passed without
                                    // adjustment.
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // Canal uses the same rule with both numbers one higher: 6/8 with compass
                        // and laser, 5/7 with compass only, 6/7 with laser only, and 5/6 with
                        // neither.
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                            if (bCompassInSystem == true)
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        // Wall draws exactly the canal header and counters.
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));

                            if (bCompassInSystem == true)
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                        break;
                // The two other wizard entry points draw the same header and counters as
                // MainMenuFormWizard above.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Same header call as in the MainMenuFormWizard case, followed by the
                            // same compass and laser choice of counter.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            if (bCompassInSystem == true)
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Canal counter on these entry points: 6/8, 5/7, 6/7 or 5/6, chosen
                            // exactly as above.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            if (bCompassInSystem == true)
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            if (bCompassInSystem == true)
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else
                            {
                                if (bLaserSensorInSystem == true)
                                {
                                    Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                    

                // Summary paths draw the header but no step counter. DiggingSettings,
                // WizardDiggingSettingsSummary, MainMenuWizardSummary and
                // newDiggingsSettingsWizardSummary each repeat this for profile, canal and wall.
                case PreviousForm.DiggingSettings:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.WizardDiggingSettingsSummary:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.MainMenuWizardSummary:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }



            // Second pass: the instruction above the calculator, drawn in a 20pt regular font
            // inside the adjusted rectangle at (10, 40) sized by the NextToCalculatorLabel width
            // and height. Drawing into a RectangleF lets longer text wrap within it.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                // Summary paths take the sign of the grade from the saved settings, because no
                // temporary object is filled on this path.
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    //EnterHeightLabel
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Profile reads the saved TwoDSystemGradeZ. A negative value selects
                            // the bottom text, and zero or positive selects the top text. For
                            // example, a saved -0.3 draws Digging_EnterHeightProfileBottom and 0.3
                            // draws Digging_EnterHeightProfileTop. The same left-to-right rule
                            // makes the length flag match this key.
                            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < (float)0.0)
                            {
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightProfileBottom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            }
                            else
                            {
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightProfileTop, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Canal and wall each have a single instruction text with no sign
                            // test.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Starts at 0, which falls on the top-text side of the sign test below.
                    float fValue = 0;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            try
                            {
                                // Wizard paths read the sign from the temporary GradeZValue text
                                // instead of the store. A FormatException from the conversion is
                                // treated as 0, so text that fails conversion selects the top
                                // text. Other exception types are not caught here.
                                fValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (System.FormatException f_)
                            {
                                f_.ToString(); //To remove warning for not using the caught exception
                                fValue = 0;
                            }
                            // For example, GradeZValue text that converts to -1.2 draws the bottom
                            // text and breaks out, while 0 or 2.5 fall through to the top text.
                            if (fValue < (float)0.0)
                            {
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightProfileBottom, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                // This break leaves the switch, so the top-text call after the if
                                // runs only for values that are not negative.
                                break;
                            }
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightProfileTop, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Canal and wall draw the same single texts as on summary paths, since
                            // no sign is involved for them.
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10, 40, mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Buttons settings
        /// </summary>
        private void ButtonSettings()
        {
            //Rectengles
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle GpsPositioningButtonRectangle = new Rectangle(BackButtonRectangle.X + BackButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, BackButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle SelectMachineRectangle = new Rectangle(GpsPositioningButtonRectangle.X + GpsPositioningButtonRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, GpsPositioningButtonRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle NextButtonRectangle = new Rectangle(SelectMachineRectangle.X + SelectMachineRectangle.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, SelectMachineRectangle.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);



            // Chooses the button pair by path. Summary paths get a regular back button and a save
            // button of the Calculator save type, and wizard paths get a wizard back button and a
            // wizard next button for calculator steps. For any other PreviousForm value neither
            // button is created.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    //BackButton
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    // Both variants share the same Pressed handlers; the handlers branch on
                    // previousFormEnum again to decide what to do.
                    BackButton.Pressed += BackButton_Pressed;
                    //Go button
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += NextButton_Pressed;
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    //BackButton
                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    //Go button
                    NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                    NextButton.Pressed += NextButton_Pressed;
                    break;
            }
            // Added after the switch, so the calculator button exists whichever PreviousForm value
            // was given.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += CalculatorButton_Pressed;
        }


        #region Special event methods

        /// <summary>
        /// Hands the shared calculator object to a PlussMinusCalculatorForm while this form is
        /// hidden. NextButton_Pressed later reads calculator.Text and
        /// calculator.EnteredNumberIsZero from that same object.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            // Disabled and hidden rather than closed, so this form, its calculator and its drawing
            // stay alive while the calculator form is open.
            this.Enabled = false;
            this.Visible = false;
            new PlussMinusCalculatorForm(mainMenuForm, this, calculator, true, PlussMinusCalculatorForm.TypeOfValue.HeightCanalStartCanalFloor) { Visible = true }.Activate();
        }

        //Back button event
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so further presses are ignored while the previous step is being
            // opened. The form is closed at the end in every case.
            this.Enabled = false;

            //Go back a step
            switch (previousFormEnum)
            {
                // Wizard paths step back to the form before this one, passing the same temporary
                // object and previousFormEnum so the wizard continues on the same path. Profile
                // goes to SetGradeZForm, and canal and wall go to SetLengthCanalFloor.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Profile steps back to the grade entry, which is also the source of
                            // the GradeZValue this form uses for its sign test.
                            new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Canal and wall share the same previous step, receiving the current
                            // mode so that form can tell them apart.
                            new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            new SetLengthCanalFloor(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Summary paths return to DiggingSettingsForm with the stored first index, the
                    // PreviousForm value and the mode.
                    new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                    break;
            }
            // Runs after the new form is activated, so this form is released only once its
            // successor is showing.
            this.DisposeAndClose();
        }

        //Next button event
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            //If nummber < 0, -0,   -0.0, -0.00, -0.000, or -00,   -0.0. Cannot to ToSingel -0.
            if (calculator.EnteredNumberIsZero == false)
            {
                // Only a non-zero entry reaches this block. The form is disabled before the next
                // one is opened, so a second press cannot start a second transition.
                this.Enabled = false;

                //Go forward a step
                switch (previousFormEnum)
                {
                    // Wizard paths: with a compass, the entry goes only into the temporary object
                    // and the wizard continues with CompassDirection. Without a compass, this step
                    // ends the wizard, and everything collected so far is written to the settings
                    // store before DiggingSettingsForm opens.
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                break;
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // Reads the compass setting again from mainMenuForm.ex rather than
                                // using bCompassInSystem.
                                if (mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    //Calculator
                                    setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = calculator.Text;
                                    // CompassDirection receives the same temporary object, which
                                    // now holds the calculator text, along with the mode and path.
                                    new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                                }
                                else
                                { 
                                    // Each store call first resolves the key path, which sets
                                    // ex.bLengthMeasurement through its out parameter. That fresh
                                    // flag is then passed as the second argument, because
                                    // arguments are evaluated left to right. The shared
                                    // DiggingMode is written first, then the profile keys.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DiggingMode, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                    // The grade saved here is the same GradeZValue whose sign
                                    // chose the instruction text and the picture on this step.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                    // The value entered on this form goes straight into the
                                    // profile's JointorTargetText, the key that the summary path
                                    // later prefills from, rather than into the temporary object.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                    //ReferenceMode
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.ReferenceMode, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.TwoDSystemReferenceOnExcavatorSide, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide);

                                    //New (without compass sensor)
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.CutLeftOfExcavatorRightOfExcavator, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");

                                    //Store height
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.Dig_to_height, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                    // The three height entries come unchanged from the temporary
                                    // object filled on earlier steps.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.Dig_to_height_when_heigts_true, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.Dig_to_height_when_heigts_true_reference, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                    // UseHeights is stored through DigSet_StoreBoolValue, which
                                    // takes a boolean value instead of text.
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.MachineConfig_heightDiggingIsActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);


                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.CompassSensorActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.LaserSensorActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    
                                    // DontUseApproveDigging is set to false on this path, as it is
                                    // on the summary path further down.
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DontUseApproveDigging, out this.mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    // Opened only after every write above has been made.
                                    new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                // Canal follows the profile sequence against the canal key list,
                                // and also writes WidthCanalFloor from the temporary object.
                                if (mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    //Calculator
                                    setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = calculator.Text;
                                    new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                                }
                                else
                                {
                                    // Same left-to-right rule as for profile: the lookup sets the
                                    // length flag before it is passed, key by key.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DiggingMode, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                    // The calculator text goes into the canal's JointorTargetText,
                                    // the key the canal summary path prefills from.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.WidthCanalFloor, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.ReferenceMode, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.TwoDSystemReferenceOnExcavatorSide, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide);

                                    //New (without compass sensor)
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.CutLeftOfExcavatorRightOfExcavator, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");

                                    //Store height
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.Dig_to_height, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                    // The height values for canal come from the temporary object,
                                    // as for profile.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.Dig_to_height_when_heigts_true, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.Dig_to_height_when_heigts_true_reference, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.MachineConfig_heightDiggingIsActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);



                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.CompassSensorActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.LaserSensorActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DontUseApproveDigging, out this.mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    // The settings form opens only after the canal keys and
                                    // DontUseApproveDigging have been written.
                                    new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                                }
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                // Wall writes through the wall key list, including
                                // WidthCanalFloor, then opens DiggingSettingsForm in the same way.
                                if (mainMenuForm.ex.ReadCompassIncluded() == true)
                                {
                                    //Calculator
                                    setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = calculator.Text;
                                    new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass, previousFormEnum) { Visible = true }.Activate();
                                }
                                else
                                {
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DiggingMode, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);

                                    // The calculator text goes into the wall's JointorTargetText,
                                    // matching the key that the wall summary path prefills from.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.WidthCanalFloor, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.ReferenceMode, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);

                                    //New (without compass sensor)
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.CutLeftOfExcavatorRightOfExcavator, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");

                                    //Store height
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.Dig_to_height, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.Dig_to_height_when_heigts_true, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.Dig_to_height_when_heigts_true_reference, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.MachineConfig_heightDiggingIsActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);


                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.CompassSensorActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.LaserSensorActivated, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                    mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DontUseApproveDigging, out this.mainMenuForm.ex.sStringThatHasNoUse,
                                        out mainMenuForm.ex.bLengthMeasurement), false, false);

                                    // The settings form opens only after the wall keys and
                                    // DontUseApproveDigging have been written.
                                    new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                                }
                                break;
                        }
                        break;
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        // Summary paths change only the current mode's JointorTargetText and leave
                        // every other saved value as it is. After the switch they set
                        // DontUseApproveDigging to false.
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // Same rule as elsewhere: the key path lookup sets
                                // ex.bLengthMeasurement before that flag is read as the next
                                // argument.
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.JointorTargetText, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                break;
                            case Possible_Projects_OneDTwoD.PlaneDigging:
                                break;
                            case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.DualGradeDigging:
                                break;
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                break;
                            default:
                                break;
                        }
                        // Written for every mode on a summary path, after the switch.
                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumSharedDiggingSettings.DontUseApproveDigging, out this.mainMenuForm.ex.sStringThatHasNoUse,
                            out mainMenuForm.ex.bLengthMeasurement), false, false);
                        // Returns to DiggingSettingsForm with the stored index, path and mode.
                        new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                        break;
                    default:
                        break;
                }
                // Closes this form after the chosen next form has been activated.
                this.DisposeAndClose();
            }
            else
            {
                // On a zero entry the form stays open but disabled while ValueCanNotBeZeroForm is
                // shown; this form is passed to it.
                this.Enabled = false;
                new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();
            }
        }

        



        //Details button
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
        }

        #endregion


        /// <summary>
        /// Draw Picture And Text
        /// </summary>
        private void DrawPicture()
        {
            // Chooses MessageBitmap from the mode and the sign of the grade value, then draws the
            // texts and the picture together. Summary paths read the sign from the saved
            // TwoDSystemGradeZ, and wizard paths read it from the temporary GradeZValue.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:

                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            // Profile: a negative saved grade picks the lower-distance
                            // illustration, and zero or positive picks the upper one. This is the
                            // same split LabelSettings uses to choose the bottom or top text, so
                            // picture and instruction agree.
                            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumProfileDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < (float)0.0)
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250();
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            // Canal reads its own saved TwoDSystemGradeZ from the canal key list.
                            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumCanalDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < (float)0.0)
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            // Wall splits on the sign the same way as profile: lower illustration
                            // for negative, upper otherwise.
                            if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging((int)ZalriViaExchangeClass_NoEvents.ListOfExchangeEnumWallDigging.TwoDSystemGradeZ, out this.mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < (float)0.0)
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250();
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Starts at 0, which selects the non-negative illustration if no conversion
                    // succeeds.
                    float fValue = 0;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            break;
                        case Possible_Projects_OneDTwoD.SingleGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            break;
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                            break;
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            try
                            {
                                // Same conversion as in LabelSettings. A FormatException counts as
                                // 0 and therefore selects the upper illustration for profile.
                                fValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (System.FormatException f_)
                            {
                                f_.ToString(); //To remove warning for not using the caught exception
                                fValue = 0;
                            }

                            if (fValue < (float)0.0)
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250();
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            try
                            {
                                // Canal converts GradeZValue the same way, with the same fallback
                                // to 0 on a FormatException.
                                fValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (System.FormatException f__)
                            {
                                f__.ToString(); //To remove warning for not using the caught exception
                                fValue = 0;
                            }

                            if (fValue < (float)0.0)
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            try
                            {
                                // Wall on wizard paths: negative picks the lower illustration, and
                                // zero, positive or text that fails conversion picks the upper
                                // one.
                                fValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (System.FormatException f___)
                            {
                                f___.ToString(); //To remove warning for not using the caught exception
                                fValue = 0;
                            }

                            if (fValue < (float)0.0)
                            {
                                MessageBitmap = ImageFileRetriever.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = ImageFileRetriever.Profile_UpperVertDist_Illustration_340x250();
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // The texts are drawn before the picture; DrawCalculatorPicture then draws
            // MessageBitmap onto the same Graphics_ZalriViaForm.
            LabelSettings();   

            // For modes other than profile, canal and wall, and for PreviousForm values in neither
            // group, MessageBitmap keeps whatever it held before, which is null on a first setup.
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            // Repaints the picture box once all the text and the picture have been drawn.
            PictureBox_ZalriViaForm.Refresh();
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose, not from the finalizer path
            // where disposing is false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's clean-up runs in both cases.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SetSecondGradeProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetSecondGradeProfile";
            this.Text = "SetSecondGradeProfile";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
