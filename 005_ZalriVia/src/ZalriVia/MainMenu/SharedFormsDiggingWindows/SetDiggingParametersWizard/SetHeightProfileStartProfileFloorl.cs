/*
 * Presents one numeric entry step for profile, canal and wall digging. An embedded Calculator
 * holds the value, buttons lead back, forward or to a larger calculator form, and an illustration
 * plus instruction text are painted onto the form's graphics. Behaviour splits on
 * previousFormEnum: wizard entries read and write the shared SetParametersTemporarilyClass and
 * hand it to the next or previous wizard form, while settings and summary entries read and write
 * persisted values through mainMenuForm.ex directly. Each constructor stores its arguments,
 * applies standard window settings, then calls AddControlsAndCreateObjects, which seeds the
 * calculator, builds the buttons and draws labels and picture. Back and Next each open another
 * form first and then call DisposeAndClose on this one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.WindowsCE;
using ZalriVia.GpsOperations;
using ZalriViaDxfFileClass;
using NewNetDXFCE;
using ZalriVia.GraphicClasses;
using ZalriVia;
using System.Resources;
using ZalriViaIOMethodsCE;
using ZalriVia3000;
using IxraVoCE;
using RentaDexCE;
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    /// <summary>
    /// A wizard or settings step whose Calculator value ends up either in slot 10 of the profile,
    /// canal or wall settings or in the wizard object's DistanceProfileStartToProfileFloor. The two
    /// constructors differ only in where SetParametersTemporarilyClass comes from and whether
    /// iFirstSelectedIndexDiggSett is known. Every later method branches on previousFormEnum and
    /// topLevelDiggingModeEnum rather than on which constructor ran.
    /// </summary>
    internal class SetHeightProfileStartProfileFloorl : ZalriViaForm
    {
        /// <summary>
        /// Illustration chosen by DrawPicture from the mode and the sign of the grade value. It is
        /// handed to DrawCalculatorPicture for painting and released again in DisposeAndClose.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Selects the ProfileDigging, CanalDigging or WallDigging branch in every switch. For any
        /// other value, such as PlaneDigging or TrenchDigging, the switches draw no instruction
        /// text, pick no bitmap and store nothing.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Opens the PlussMinusCalculatorForm. Unlike BackButton and NextButton, ButtonSettings
        /// creates it for every previousFormEnum value.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Only the second constructor sets this; through the wizard constructor it stays at the
        /// int default of 0. It is passed unchanged to DiggingSettingsForm whenever Back or Next
        /// return there.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Owns the entered text. AddControlsAndCreateObjects seeds Text, PlussMinusCalculatorForm
        /// receives this same instance, and NextButton_Pressed reads Text and EnteredNumberIsZero
        /// to decide what to store and whether to continue.
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// ButtonSettings creates BackButton and NextButton only for the seven listed
        /// previousFormEnum values. For any other value they stay null, which is why
        /// DisposeAndClose checks them before disposing or unsubscribing.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Wired to NextButton_Pressed. On settings and summary entries it is the calculator-type
        /// save button; on wizard entries it is the wizard next button.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// Both hardware flags are read once in AddControlsAndCreateObjects and are used only to
        /// pick the step label in LabelSettings. NextButton_Pressed calls ReadCompassIncluded again
        /// instead of using bCompassInSystem.
        /// </summary>
        private bool bLaserSensorInSystem;
        private bool bCompassInSystem;
        private Size PictureSize;
        private Point pPictureLocation;
        /// <summary>
        /// Wizard state shared with the surrounding wizard forms. The first constructor receives
        /// it, and Back and Next hand the same instance on, so fields set in earlier steps, such as
        /// GradeZValue, are visible here. The second constructor creates an empty one whose fields
        /// are read only on wizard paths.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Records which form opened this one. It decides whether values come from and go to the
        /// wizard object or persisted settings, which button variants are created, and which window
        /// Back and Next open.
        /// </summary>
        private PreviousForm previousFormEnum;
        /// <summary>
        /// Disposed in Dispose(bool) only when not null; InitializeComponent in this class never
        /// assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// This class is designed to be used from the wizard...
        /// </summary>
        #region Constructors
        internal SetHeightProfileStartProfileFloorl(MainMenuForm
                    mainMenuFormIncoming,
                    Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                    SetParametersTemporarilyClass setParametersTemporarilyClassIncoming,
                    PreviousForm previousFormEnumIncoming)
        {
            // InitializeComponent runs first so the designer size and scaling are in place before
            // SetStandardWindowSettings is applied to this form.
            InitializeComponent();
            // mainMenuForm must be assigned before the following calls, since
            // SetStandardWindowSettings and AddControlsAndCreateObjects both reach everything
            // through it.
            this.mainMenuForm = mainMenuFormIncoming;
            this.previousFormEnum = previousFormEnumIncoming;
            this.setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Runs last because it reads previousFormEnum, topLevelDiggingModeEnum and
            // setParametersTemporarilyClass, all of which must already be set.
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// This class is designed to be used from DiggingSettings...
        /// </summary>
        internal SetHeightProfileStartProfileFloorl(MainMenuForm mainMenuFormIncoming,
                    Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming,
                    int iFirstSelectedIndexDiggSettIncoming,
                    PreviousForm previousFormIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.previousFormEnum = previousFormIncoming;
            // A fresh wizard object. On settings and summary paths the calculator value comes from
            // persisted settings instead, and this object's fields are read only when
            // previousFormEnum is one of the wizard values.
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.previousFormEnum = previousFormIncoming;
            // Kept only so Back and Next can reopen DiggingSettingsForm with the same index.
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Same order rule as the wizard constructor: every field is assigned first, then
            // AddControlsAndCreateObjects runs.
            AddControlsAndCreateObjects();

        }

        #endregion


        #region Dispose and close
        /// <summary>
        /// Tears the form down after Back or Next has opened the following window. It releases the
        /// calculator, buttons, picture box and bitmap, removes the three Pressed handlers, and
        /// finally calls UseFulDisposeMethods.CloseAndDispose. Each step has a null check because
        /// the buttons exist only for recognised previousFormEnum values, and the fields are still
        /// empty if construction stopped early.
        /// </summary>
        internal override void DisposeAndClose()
        {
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
            // Removal works with a new delegate because delegates compare equal when their target
            // and method match. Removing a handler that was never added leaves the event
            // unchanged.
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            if (CalculatorButton != null)
                CalculatorButton.Pressed -= new EventHandler(CalculatorButton_Pressed);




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

            // Called last, so the form is closed only after its owned objects and handlers are
            // released. In both button handlers this method is the final statement, so nothing
            // touches the form afterwards.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Add controls
        /// <summary>
        /// Builds the form state in a fixed order: hardware flags, a new Calculator, its starting
        /// text, then ButtonSettings, LabelSettings and DrawPicture. The starting text comes from
        /// the wizard object on wizard entries and from persisted slot 10 of the current mode on
        /// settings and summary entries. Any other previousFormEnum leaves the calculator with
        /// whatever text its constructor gave it.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                pPictureLocation = new Point(10, 110);
                PictureSize = new Size(340, 250);
                // Both flags must be read before LabelSettings runs, since together they choose
                // the step label text.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();



                // The number of digits after the comma comes from graphicParameters, and the main
                // menu is passed as the last argument. A new instance is created on every call,
                // including the retry after OutOfMemoryException.
                this.calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);
                // Wizard entries show the value kept in DistanceProfileStartToProfileFloor, so a
                // new instance of this form built from the same wizard object starts with that
                // text. Settings and summary entries show the saved value instead.
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        {
                            // All three modes share the same DistanceProfileStartToProfileFloor
                            // property, so a value entered for canal or wall digging lands in that
                            // field too.
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    // The wizard value is used as stored text without parsing, so
                                    // whatever string the wizard object holds appears in the
                                    // calculator as is.
                                    this.calculator.Text = setParametersTemporarilyClass.DistanceProfileStartToProfileFloor;
                                    break;
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    this.calculator.Text = setParametersTemporarilyClass.DistanceProfileStartToProfileFloor;
                                    break;
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    this.calculator.Text = setParametersTemporarilyClass.DistanceProfileStartToProfileFloor;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        }
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        {
                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.ProfileDigging:
                                    {
                                        // ReturnPath_ProfileDigging fills the out fields on
                                        // mainMenuForm.ex. Because C# evaluates arguments left to
                                        // right, bLengthMeasurement is read for
                                        // DigSet_ReturnFloatValue only after that call has set it.
                                        // The float is turned into text with the current culture,
                                        // so 1.5 may appear as 1.5 or 1,5.
                                        this.calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();

                                        break;
                                    }
                                case Possible_Projects_OneDTwoD.CanalDigging:
                                    {
                                        // Same read as the profile case but through
                                        // ReturnPath_CanalDigging; each mode's slot 10 holds its
                                        // own value.
                                        this.calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                        break;
                                    }
                                case Possible_Projects_OneDTwoD.WallDigging:
                                    {
                                        this.calculator.Text = mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement).ToString();
                                        break;
                                    }
                            }
                            break;
                        }
                    default:
                        break;
                }

                // ButtonSettings runs before the drawing steps. DrawPicture itself calls
                // LabelSettings again before painting the bitmap, so the labels are drawn on both
                // calls.
                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            catch (System.OutOfMemoryException outOfMemEx)
            {
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                // GetTotalMemory(false) reports the current figure without forcing a collection
                // first, so the number shown is from before GC.Collect.
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));
                System.GC.Collect();
                // WaitForPendingFinalizers blocks until the finalizers queued by the collection
                // have run, so their memory can be reclaimed before the retry.
                System.GC.WaitForPendingFinalizers();
                outOfMemEx.ToString();
                AddControlsAndCreateObjects();
            }
        }
        #endregion

        #region Text and buttons
        /// <summary>
        /// Paints text straight onto Graphics_ZalriViaForm in two passes. The first switch draws
        /// the current machine mode string near the form's top-left corner for every known entry.
        /// On wizard entries only, it also draws a step label at the right edge whose text depends
        /// on the mode and on bCompassInSystem and bLaserSensorInSystem. The second switch draws
        /// the instruction text into a rectangle at (10, 40) scaled by AdjustToScreenSize, using
        /// the sign of the grade value to choose between two texts for profile digging.
        /// </summary>
        private void LabelSettings()
        {
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                    {
                        switch (topLevelDiggingModeEnum)
                        {

                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // The mode string is placed at this.Location plus the
                                // FormTrackingLabel distances. These offsets are not passed
                                // through AdjustToScreenSize, while the font is.
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                // For profile digging the step label is 5/7 with compass and
                                // laser, 4/6 with compass only, 5/6 with laser only and 4/5 with
                                // neither. The first number is 4 plus one for a laser, and the
                                // second is 5 plus one for each of compass and laser.
                                if (bCompassInSystem)
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        // The x position is the screen width minus the scaled sum
                                        // of side distance and label width, so the label's box
                                        // ends that side distance from the right edge. For
                                        // example, a width of 800 and an unscaled sum of 70 give x
                                        // = 730 when scaling leaves 70 unchanged; y uses the top
                                        // distance as is.
                                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }

                                }
                                else
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
        this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                // Canal digging counts one more step than profile: 6/8, 5/7, 6/7
                                // and 5/6 for compass and laser, compass only, laser only and
                                // neither. The first number is 5 plus one for a laser, and the
                                // second is 6 plus one for each of compass and laser.
                                if (bCompassInSystem)
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }

                                }
                                else
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                // Wall digging uses exactly the canal numbers for each combination
                                // of compass and laser.
                                if (bCompassInSystem)
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }

                                }
                                else
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                break;
                            default:
                                break;


                        }
                        break;
                    }
                // DiggingSettingsWizard and newDiggingsSettingsWizard draw the same mode string
                // and the same step labels as MainMenuFormWizard for each mode. A change to the
                // step count therefore has to be made in both blocks.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    {
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                                if (bCompassInSystem)
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }

                                }
                                else
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("4/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
        this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
        this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                if (bCompassInSystem)
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }

                                }
                                else
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                                if (bCompassInSystem)
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }

                                }
                                else
                                {
                                    if (bLaserSensorInSystem)
                                    {
                                        Graphics_ZalriViaForm.DrawString("6/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                    else
                                    {
                                        Graphics_ZalriViaForm.DrawString("5/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                // Settings and summary entries are not wizard steps, so each of these four cases
                // draws only the machine mode string and no step label.
                case PreviousForm.DiggingSettings:
                    switch (topLevelDiggingModeEnum)
                    {

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(
                                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(
                                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(
                                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                SizeAndLocationClass.AdjustToScreenSize(
                                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            SizeAndLocationClass.AdjustToScreenSize(
                            FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                            this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                // Drawing is identical to the DiggingSettings case; each summary entry has its own
                // case block with the same body.
                case PreviousForm.WizardDiggingSettingsSummary:
                    switch (topLevelDiggingModeEnum)
                    {

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                      SizeAndLocationClass.AdjustToScreenSize(
                                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                      SizeAndLocationClass.AdjustToScreenSize(
                                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                     SizeAndLocationClass.AdjustToScreenSize(
                                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.MainMenuWizardSummary:
                    switch (topLevelDiggingModeEnum)
                    {

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
               FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
               this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
               this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    switch (topLevelDiggingModeEnum)
                    {

                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                                   FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                   this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                   this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
                                  FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                  this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                  this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging:
                            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(
    FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
    this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
    this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // The second pass picks the instruction text. Canal and wall always get their own
            // floor text. Profile gets the bottom text when the grade value is negative and the
            // top text otherwise, zero included.
            switch (previousFormEnum)
            {

                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    {
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // On settings and summary entries the grade value is saved slot 7
                                // of profile digging, the slot the wizard path writes GradeZValue
                                // into in NextButton_Pressed. For example, -0.3 selects
                                // Digging_EnterHeightProfileBottom, while 0 or 0.3 selects
                                // Digging_EnterHeightProfileTop.
                                if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < 0)
                                {
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.allTextStrings.Digging_EnterHeightProfileBottom,
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.allTextStrings.Digging_EnterHeightProfileTop,
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                // The canal and wall instruction texts do not depend on the grade
                                // value on either entry path.
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor,
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor,
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    {
                        // Wizard entries read the grade from the wizard object's GradeZValue text
                        // rather than from saved settings.
                        float fGradeZValue = 0F;
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                // Only ProfileDigging parses GradeZValue here. Canal and wall
                                // leave fGradeZValue at 0, and their text does not depend on it.
                                try
                                {
                                    fGradeZValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                                }
                                catch (FormatException formatException)
                                {
                                    // A FormatException falls back to 0, which is not negative, so
                                    // text that fails to parse shows the top text. Any other
                                    // exception type is not caught here.
                                    formatException.ToString();
                                    fGradeZValue = 0;
                                }
                                if (fGradeZValue < 0)
                                {
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.allTextStrings.Digging_EnterHeightProfileBottom,
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                }
                                else
                                {
                                    Graphics_ZalriViaForm.DrawString(
                                        mainMenuForm.allTextStrings.Digging_EnterHeightProfileTop,
                                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                        new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                        SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                            mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                }
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.allTextStrings.Digging_EnterHeightCanalFloor,
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                Graphics_ZalriViaForm.DrawString(
                                    mainMenuForm.allTextStrings.Digging_EnterHeightWallFloor,
                                    SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                    new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                    SizeAndLocationClass.AdjustToScreenSize(new System.Drawing.RectangleF(10, 40,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelWidth,
                                        mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                                break;
                            default:
                                break;
                        }
                        break;
                    }
                default:
                    break;
            }
        }





        /// <summary>
        /// Lays out four rectangles left to right along the bottom, then creates the Back, Next and
        /// Calculator buttons through buttonMet and subscribes each Pressed event. Back and Next
        /// are created only for the seven listed entries, and their variants depend on whether this
        /// is a wizard step; the calculator button is created in every case.
        /// </summary>
        private void ButtonSettings()
        {
            // BackRect is anchored at the bottom-left, with y = Location.Y + window height -
            // button height - bottom distance. With Location.Y 0, a height of 480, a button of 60
            // and a distance of 10, the button starts at y 410.
            Rectangle BackRect = new Rectangle(this.Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // Each following rectangle starts at the previous X plus its width plus
            // SelectButtonDistanceBeetweenButtons and shares BackRect's Y. With Back at x 10,
            // width 100 and a gap of 5, Next starts at x 115.
            Rectangle NextRect = new Rectangle(BackRect.X + BackRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons , BackRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle CalcRect = new Rectangle(NextRect.X + NextRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, NextRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle DetailsRect = new Rectangle(CalcRect.X + CalcRect.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, CalcRect.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);



            // Settings and summary entries get a regular back button and a calculator-type save
            // button; wizard entries get a wizard back and next button. Both sets call the same
            // handlers, which branch on previousFormEnum again.
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += new EventHandler(BackButton_Pressed);
                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ZalriVia.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Calculator);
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

            // Created and subscribed for every previousFormEnum; the handler is removed again in
            // DisposeAndClose.
            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += new EventHandler(CalculatorButton_Pressed);


        }
        #endregion

        #region Buttons
        /// <summary>
        /// Hands the shared calculator to a PlussMinusCalculatorForm and hides this form rather
        /// than closing it. This instance, its calculator and its handlers stay alive while the
        /// other form works with the same Calculator. The same TypeOfValue is passed for profile,
        /// canal and wall digging.
        /// </summary>
        void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;
            // Both this form and calculator are passed, so the other form receives the very
            // Calculator whose Text NextButton_Pressed later reads.
            PlussMinusCalculatorForm previousWindow = new PlussMinusCalculatorForm(mainMenuForm, this, calculator, true, PlussMinusCalculatorForm.TypeOfValue.HeightCanalStartCanalFloor);
            previousWindow.Visible = true;
            previousWindow.Activate();
        }

        /// <summary>
        /// Opens the previous window for the current entry, then always calls DisposeAndClose.
        /// Wizard entries go to SetGradeZForm for profile and to SetLengthCanalFloor for canal and
        /// wall, passing the same wizard object and previousFormEnum so the wizard keeps its state.
        /// Settings and summary entries reopen DiggingSettingsForm with the saved list index. The
        /// calculator value is neither stored nor copied into the wizard object on the way back.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled before the new window is created and is never re-enabled, since
            // DisposeAndClose follows.
            this.Enabled = false;
            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // This inner switch has no default. For any other mode no window is opened,
                    // yet DisposeAndClose still runs below.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            {
                                SetGradeZForm previousWindow = new SetGradeZForm(
                                                        mainMenuForm,
                                                        this.topLevelDiggingModeEnum,
                                                        this.setParametersTemporarilyClass, previousFormEnum);
                                previousWindow.Visible = true;
                                previousWindow.Activate();
                                break;
                            }
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            {
                                SetLengthCanalFloor previousWindow = new SetLengthCanalFloor(
                                                     mainMenuForm,
                                                     this.topLevelDiggingModeEnum,
                                                     this.setParametersTemporarilyClass, previousFormEnum);
                                previousWindow.Visible = true;
                                previousWindow.Activate();

                                break;
                            }
                        case Possible_Projects_OneDTwoD.WallDigging:
                            {
                                SetLengthCanalFloor previousWindow = new SetLengthCanalFloor(
                                                     mainMenuForm,
                                                     this.topLevelDiggingModeEnum,
                                                     this.setParametersTemporarilyClass, previousFormEnum);
                                previousWindow.Visible = true;
                                previousWindow.Activate();

                                break;
                            }

                    }
                    break;
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // All four settings and summary entries return to DiggingSettingsForm, passing
                    // previousFormEnum and the mode on unchanged.
                    DiggingSettingsForm previousAgainWindow = new DiggingSettingsForm(mainMenuForm,
                            this.iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                    previousAgainWindow.Visible = true;
                    previousAgainWindow.Activate();
                    break;
                default:
                    break;
            }
            // Runs for every previousFormEnum once the new window has been activated, including
            // the default case where nothing else was opened.
            DisposeAndClose();
        }


        /// <summary>
        /// Refuses zero, then either advances the wizard or saves and returns to
        /// DiggingSettingsForm. On wizard entries for profile, canal and wall, a fitted compass
        /// routes to CompassDirection with the value kept in the wizard object. Without a compass,
        /// the whole wizard object is written to persisted settings at once and DiggingSettingsForm
        /// opens. Settings and summary entries save only the calculator text to slot 10 of the mode
        /// and clear shared slot 13.
        /// </summary>
        void NextButton_Pressed(object sender, EventArgs e)
        {
            // EnteredNumberIsZero blocks the step. A value of 0 opens ValueCanNotBeZeroForm
            // instead, and this form stays open but disabled, with the calculator unchanged.
            if (!calculator.EnteredNumberIsZero)
            {
                this.Enabled = false;
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:

                        // PlaneDigging, SingleGradeDigging, DualGradeDigging and TrenchDigging do
                        // nothing here. For them no next window opens, yet DisposeAndClose still
                        // closes this form.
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
                                {
                                    // ReadCompassIncluded is asked again here rather than using
                                    // bCompassInSystem. With a compass the wizard continues and
                                    // nothing is persisted yet.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // Only the wizard object receives the value on this path.
                                        // A new instance of this form built from the same wizard
                                        // object starts with this text, because
                                        // AddControlsAndCreateObjects reads it back.
                                        setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = this.calculator.Text;

                                        CompassDirection previousWindow = new CompassDirection(mainMenuForm,
                                           topLevelDiggingModeEnum,
                                           setParametersTemporarilyClass, previousFormEnum);
                                        previousWindow.Visible = true;
                                        previousWindow.Activate();
                                    }
                                    else
                                    {
                                        //DiggingSettings
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                        // Without a compass the wizard fields are written one by
                                        // one: shared slot 0, profile slots 7, 10, 2, 14, 8, 0,
                                        // 13, 12, 11, 6 and 5, and shared slot 13. Slot 10 takes
                                        // the calculator text, slot 8 the fixed text 0, and slots
                                        // 6 and 5 the fixed true and false.
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                        // ReturnPath_ProfileDigging sets bLengthMeasurement
                                        // through its out parameter before that field is read as
                                        // the next argument. Each store therefore uses the flag
                                        // returned for its own slot.
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                        // DigSet_StoreBoolValue gets ReferenceOnExcavatorSide in
                                        // both of its value positions. The same doubling is used
                                        // for UseHeights and for the fixed true and false values
                                        // below.
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_ProfileDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        // Shared slot 13 is set false here and also on the
                                        // settings path of this handler, which writes it through
                                        // the index expression -1 + 14.
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);

                                        // Returns to DiggingSettingsForm with
                                        // iFirstSelectedIndexDiggSett, which is 0 when this form
                                        // came from the wizard constructor.
                                        DiggingSettingsForm previousWindow = new DiggingSettingsForm(mainMenuForm,
                                            this.iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                        previousWindow.Visible = true;
                                        previousWindow.Activate();
                                    }
                                    break;
                                }
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                {
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = this.calculator.Text;

                                        CompassDirection previousWindow = new CompassDirection(mainMenuForm,
                                           topLevelDiggingModeEnum,
                                           setParametersTemporarilyClass, previousFormEnum);
                                        previousWindow.Visible = true;
                                        previousWindow.Activate();
                                    }
                                    else
                                    {
                                        //DiggingSettings
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                        // The canal block mirrors the profile one with different
                                        // numbering. WidthCanalFloor takes slot 11, so the
                                        // profile's slots 11 to 14 move up by one, and
                                        // ReferenceOnExcavatorSide goes to 15 instead of 14.
                                        // Indexes therefore cannot be copied between blocks
                                        // unchanged.
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(15, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.ReferenceOnExcavatorSide, setParametersTemporarilyClass.ReferenceOnExcavatorSide);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_CanalDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        DiggingSettingsForm previousWindow = new DiggingSettingsForm(mainMenuForm,
                                            this.iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                        previousWindow.Visible = true;
                                        previousWindow.Activate();
                                    }
                                    break;
                                }
                            case Possible_Projects_OneDTwoD.WallDigging:
                                {
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        setParametersTemporarilyClass.DistanceProfileStartToProfileFloor = this.calculator.Text;

                                        CompassDirection previousWindow = new CompassDirection(mainMenuForm,
                                           topLevelDiggingModeEnum,
                                           setParametersTemporarilyClass, previousFormEnum);
                                        previousWindow.Visible = true;
                                        previousWindow.Activate();
                                    }
                                    else
                                    {
                                        //DiggingSettings
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode);
                                        // The wall block uses the canal numbering, including
                                        // WidthCanalFloor in slot 11, and writes no
                                        // ReferenceOnExcavatorSide value.
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.WidthCanalFloor);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, "0");
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), setParametersTemporarilyClass.UseHeights, setParametersTemporarilyClass.UseHeights);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(6, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_WallDigging(5, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        DiggingSettingsForm previousWindow = new DiggingSettingsForm(mainMenuForm,
                                            this.iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                                        previousWindow.Visible = true;
                                        previousWindow.Activate();
                                    }
                                    break;
                                }
                            default:
                                break;
                        }

                        break;
                    // Settings and summary entries save immediately. Only slot 10 of the current
                    // mode receives the calculator text, and the wizard object is not read at all.
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.ProfileDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                break;
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                break;
                            case Possible_Projects_OneDTwoD.WallDigging:
                                mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_WallDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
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
                        // -1 + 14 evaluates to 13, the same shared slot the wizard path sets
                        // false. It is written for every mode here, including modes whose own slot
                        // was not stored above.
                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(-1 + 14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                        // Control returns to DiggingSettingsForm with the saved list index and the
                        // unchanged entry and mode.
                        DiggingSettingsForm previousWindowAgain = new DiggingSettingsForm(mainMenuForm,
                            this.iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum);
                        previousWindowAgain.Visible = true;
                        previousWindowAgain.Activate();
                        break;

                    default:
                        break;
                }
                // Closes this form whichever branch ran, after any new window has been activated.
                DisposeAndClose();
            }
            else
            {
                // The zero warning receives this form as its first argument. This form is left
                // disabled and is neither hidden nor closed here.
                this.Enabled = false;
                ValueCanNotBeZeroForm valueCanNotBeZero = new ValueCanNotBeZeroForm(this, mainMenuForm);
                valueCanNotBeZero.Visible = true;
                valueCanNotBeZero.Activate();
            }

        }

        void DetailsButton_Pressed(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Chooses MessageBitmap from the mode and the sign of the grade value, redraws the labels,
        /// paints the bitmap through DrawCalculatorPicture and refreshes PictureBox_ZalriViaForm.
        /// The grade comes from saved slot 7 of the current mode on settings and summary entries
        /// and from the wizard object's GradeZValue on wizard entries. This is the same split
        /// LabelSettings uses for the instruction text.
        /// </summary>
        private void DrawPicture()
        {
            float fGradeZValue;
            switch (previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // This switch has no default. For other modes MessageBitmap keeps its current
                    // value, null on the first call, and that value still goes to
                    // DrawCalculatorPicture.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            {
                                // For profile and wall, a negative value picks the LowVertDist
                                // illustration and zero or a positive value picks the
                                // UpperVertDist one; canal gets LowVertDist in both branches. For
                                // example, a saved -1.2 gives LowVertDist for all three modes,
                                // while 0.8 gives UpperVertDist for profile and wall only.
                                if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_ProfileDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < 0)
                                {
                                    MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                                }
                                else
                                {
                                    MessageBitmap = CalriLio.PNGImageNamed.Profile_UpperVertDist_Illustration_340x250();
                                }
                                break;
                            }
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            {
                                if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_CanalDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < 0)
                                {
                                    MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                                }
                                else
                                {
                                    MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                                }
                                break;
                            }
                        case Possible_Projects_OneDTwoD.WallDigging:
                            {
                                if (mainMenuForm.ex.DigSet_ReturnFloatValue(mainMenuForm.ex.ReturnPath_WallDigging(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement) < 0)
                                {
                                    MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                                }
                                else
                                {
                                    MessageBitmap = CalriLio.PNGImageNamed.Profile_UpperVertDist_Illustration_340x250();
                                }
                                break;
                            }
                    }
                    break;
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Unlike LabelSettings, canal and wall also parse GradeZValue here, each
                    // starting from 0.
                    fGradeZValue = 0F;
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                            try
                            {
                                fGradeZValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (FormatException formatException)
                            {
                                // An unparsable GradeZValue becomes 0, which selects the
                                // UpperVertDist image for profile and wall.
                                formatException.ToString();
                                fGradeZValue = 0;
                            }
                            if (fGradeZValue < 0)
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_UpperVertDist_Illustration_340x250();
                            }
                            break;
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            try
                            {
                                fGradeZValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (FormatException formatException)
                            {
                                formatException.ToString();
                                fGradeZValue = 0;
                            }
                            if (fGradeZValue < 0)
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                            }
                            break;
                        case Possible_Projects_OneDTwoD.WallDigging: //wall digging is coupled to Profile digging as the wall starts with the pit/floor level
                            try
                            {
                                fGradeZValue = ZalriVia_ConvertClass.ToSingle(setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (FormatException formatException)
                            {
                                formatException.ToString();
                                fGradeZValue = 0;
                            }
                            if (fGradeZValue < 0)
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_LowVertDist_Illustration_340x250();
                            }
                            else
                            {
                                MessageBitmap = CalriLio.PNGImageNamed.Profile_UpperVertDist_Illustration_340x250();
                            }
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // LabelSettings is repeated here so the text is drawn again together with the picture.
            // The bitmap is painted after the text, then the picture box is refreshed so it
            // repaints.
            LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);
            PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Standard designer disposal: the container is released only when disposing is true, then
        /// the base class disposes the form itself. The controls this class creates are released in
        /// DisposeAndClose instead.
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
        /// Designer setup that both constructors run first: DPI-based autoscaling at 96 by 96,
        /// scrolling enabled and a 638 by 455 client area. SuspendLayout and ResumeLayout(false)
        /// batch these changes without forcing a layout pass before SetStandardWindowSettings is
        /// applied.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetSecondGradeProfile";
            this.Text = "SetSecondGradeProfile";
            this.ResumeLayout(false);
        }
    }
}
