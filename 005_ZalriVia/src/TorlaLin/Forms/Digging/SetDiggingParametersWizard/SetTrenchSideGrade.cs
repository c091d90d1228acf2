/*
 * Shows one screen of a digging-settings flow where the user enters a trench side grade on a
 * calculator, beside an illustration and instruction text. Two constructors record where the user
 * came from and, either shared from earlier steps or newly created, the object that holds values
 * collected so far; AddControlsAndCreateObjects then builds the calculator, buttons, labels and
 * picture. The previousFormEnum value decides which buttons appear and what Back and Next do. In
 * the wizard flow, Next either passes the collected values to the compass step or writes them all
 * to the settings store. When reached from settings or a summary, it writes only the grade. Every
 * exit ends in DisposeAndClose.
 */
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Calculators;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using ZalriVia.Presentation.Components;
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    public class SetTrenchSideGrade : ZalriViaForm
    {

        #region Member Variables

        /// <summary>
        /// Opens the degree-conversion calculator; it is created in every case, unlike Back and
        /// Next.
        /// </summary>
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Digging mode; it chooses between the trench and trench-with-offset settings groups and
        /// decides whether the wizard shows a Next or a Save button.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        /// <summary>
        /// Trench wall illustration loaded in DrawPicture; it is released in DisposeAndClose.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Holds the grade being entered. Its Text is what NextButton_Pressed checks and stores,
        /// and it is also handed to the degree-conversion form.
        /// </summary>
        private Calculator calculator;
        /// <summary>
        /// Wizard or regular back button, depending on previousFormEnum; it stays null if
        /// previousFormEnum matches no case in ButtonSettings.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Next or Save button; it stays null for any previous form or mode that ButtonSettings
        /// does not list.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// Handed on to DiggingSettingsForm whenever this form returns to it.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        private Size PictureSize;
        private Point pPictureLocation;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Read once in AddControlsAndCreateObjects and used only to pick the wizard step counter
        /// text.
        /// </summary>
        private bool bLaserSensorInSystem;
        /// <summary>
        /// Cached copy used for the step counter. NextButton_Pressed reads the compass setting
        /// again instead of using this field.
        /// </summary>
        private bool bCompassInSystem;
        /// <summary>
        /// Carries values entered in earlier wizard steps. The same instance is passed forward to
        /// CompassDirection and back to SetGradeZForm, so nothing typed so far is lost when moving
        /// between steps.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Records which screen led here; ButtonSettings, LabelSettings, BackButton_Pressed and
        /// NextButton_Pressed all branch on it.
        /// </summary>
        private PreviousForm previousFormEnum;
        #endregion Member Variables

        #region Constructors and disposers

        /// <summary>
        /// Used when continuing a wizard: the incoming temporary-values object is kept, so the
        /// calculator starts with the side grade stored in it.
        /// </summary>
        public SetTrenchSideGrade(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            // Fields are assigned before AddControlsAndCreateObjects runs because ButtonSettings,
            // LabelSettings and the calculator setup all read previousFormEnum,
            // topLevelDiggingModeEnum and setParametersTemporarilyClass.
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.previousFormEnum = previousFormEnumIncoming;
            // Window settings are applied before controls are added, so controls are placed on a
            // form that already has its standard setup.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
            
        }

        /// <summary>
        /// Starts with a fresh temporary-values object, so the calculator shows whatever
        /// TrenchSideGradeValue that new object holds.
        /// </summary>
        public SetTrenchSideGrade(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // Nothing from earlier wizard steps is available on this path, so the wizard branch of
            // NextButton_Pressed would store the new object's values.
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormIncoming;
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Frees the calculator, bitmap, picture box and buttons, detaches the Pressed handlers,
        /// and closes the form through CloseAndDispose. Each step is guarded by a null check,
        /// because ButtonSettings can leave BackButton or NextButton unset.
        /// </summary>
        public override void DisposeAndClose()
        {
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
            if (MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }
            if (BackButton != null)
            {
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
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (CalculatorButton != null)
            {
                CalculatorButton.Pressed -= CalculatorButton_Pressed;
            }

            if (CalculatorButton != null)
            { CalculatorButton.Dispose(); }
            if (MessageBitmap != null)
            { MessageBitmap.Dispose(); }
            if (calculator != null)
            { calculator.Dispose(); }
            if (BackButton != null)
            { BackButton.Dispose(); }
            if (NextButton != null)
            { NextButton.Dispose(); }
            if (PictureBox_ZalriViaForm != null)
            { PictureBox_ZalriViaForm.Dispose(); }
            // Runs last, after the controls and handlers have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Constructors and disposers

        #region New methods

        #region Public methods

        /// <summary>
        /// Builds the screen in this order: read the sensor flags, create the calculator, add
        /// buttons, draw labels, draw the picture. LabelSettings reads the sensor flags, so they
        /// must be read first.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Fixed pixel values; they are not passed through AdjustToScreenSize here.
                pPictureLocation = new Point(10, 110);
                PictureSize = new Size(340, 250);

                // Whether a laser sensor and a compass are configured. Together they choose the
                // step counter text in LabelSettings.
                bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                // The decimal count for the display comes from the graphic parameters setting used
                // for digging-settings percentages.
                calculator = new Calculator(this, 5, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsPercent, mainMenuForm);
                // Preloads the calculator with the grade already held in the temporary-values
                // object, so going back and forward between steps keeps the earlier entry.
                calculator.Text = setParametersTemporarilyClass.TrenchSideGradeValue;

                ButtonSettings();
                LabelSettings();
                DrawPicture();
            }
            catch (System.OutOfMemoryException e)
            {
                // Tell End User, that there is not enough RAM on CE for the GC to 
                // resolve the memory issue.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                
                // Tell End User the current memory usage
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false));

                // Restarts the GC and attempts to collect garbage
                System.GC.Collect();
                // Waits for finalizers, so memory they release is freed before the method runs
                // again.
                System.GC.WaitForPendingFinalizers();
                
                // Re-starts the AddControlsAndCreateObjects() method
                e.ToString();
                // Runs the whole setup again from the start after the collection.
                AddControlsAndCreateObjects();
            }
        }
        
        /// <summary>
        /// Draws text straight onto Graphics_ZalriViaForm instead of using label controls. Every
        /// listed previous form gets the current machine mode line; only the wizard cases also get
        /// the step counter at the top right. The instruction line is drawn whatever the case.
        /// </summary>
        private void LabelSettings()
        {

            // A previous form that matches no case gets only the instruction line.
            switch (previousFormEnum)
            {
                // The step counter's total rises by one for a compass and by one for a laser; its
                // position rises by one for a laser. For example, with both present it reads 6/8,
                // with compass only 5/7, with laser only 6/7, and with neither 5/6.
                case PreviousForm.MainMenuFormWizard:
                    // The mode text is placed relative to the form's Location using the
                    // tracking-label offsets.
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                        );
                    //Number Of Wizardform
                    if (bCompassInSystem)
                    {
                        if (bLaserSensorInSystem)
                        {
                            // The X value sets the label's right edge DistanceFromSide in from the
                            // screen's right edge. For example, with screen width 640, scaled side
                            // distance 10 and width 60, the label starts at 570. The Y value is
                            // used without screen scaling.
                            Graphics_ZalriViaForm.DrawString(
                                "6/8",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                );
                        }
                        else
                        {
                            Graphics_ZalriViaForm.DrawString(
                                "5/7",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                );
                        }
                    }
                    else if (bLaserSensorInSystem)
                    {
                        Graphics_ZalriViaForm.DrawString(
                            "6/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                            );
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString(
                                "5/6",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                );
                    }
                    break;

                // Same layout and step numbering as the main-menu wizard case.
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                        );
                    //Number Of Wizardform
                    if (bCompassInSystem)
                    {
                        if (bLaserSensorInSystem)
                        {
                            Graphics_ZalriViaForm.DrawString(
                                "6/8",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                );
                        }
                        else
                        {
                            Graphics_ZalriViaForm.DrawString(
                                "5/7",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                );
                        }
                    }
                    else if (bLaserSensorInSystem)
                    {
                        Graphics_ZalriViaForm.DrawString(
                            "6/7",
                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                            new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                            mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                            mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                            );
                    }
                    else
                    {
                        Graphics_ZalriViaForm.DrawString(
                                "5/6",
                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth),
                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop
                                );
                    }
                    break;

                // Not part of the wizard, so only the mode line is drawn and there is no step
                // counter.
                case PreviousForm.DiggingSettings:

                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                        );

                    break;

                // Summary screens show the mode line only, with no step counter.
                case PreviousForm.WizardDiggingSettingsSummary:
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                        );
                    break;

                // Handled the same way as WizardDiggingSettingsSummary.
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    Graphics_ZalriViaForm.DrawString(
                        mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                        SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                        new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                        Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                        Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
                        );
                    break;

                default:
                    break;
            }

            //write tell what to do label
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.allTextStrings.Digging_EnterTrenchWallGrade,
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                10f,
                40f
                );
        }


        /// <summary>
        /// Creates Back, Next and the calculator button from the shared button factory and attaches
        /// their handlers. The kind of button depends on previousFormEnum and, in the wizard, on
        /// the digging mode.
        /// </summary>
        private void ButtonSettings()
        {
            Rectangle rectBackButtonWizard = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);
            // The rectangles are chained left to right: each starts where the previous one ends
            // plus SelectButtonDistanceBeetweenButtons, and all share the back button's Y.
            Rectangle rectNextButton = new Rectangle(rectBackButtonWizard.X + rectBackButtonWizard.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectBackButtonWizard.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle rectAcceptButtonWizard = new Rectangle(rectNextButton.X + rectNextButton.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectNextButton.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle rectAcceptButtonWizard2 = new Rectangle(rectAcceptButtonWizard.X + rectAcceptButtonWizard.Width + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, rectAcceptButtonWizard.Y, mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

            switch (previousFormEnum)
            {

                // Outside the wizard, Back uses the regular style and Next becomes a Save button,
                // because these paths return to DiggingSettingsForm after storing the grade.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;

                    NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    NextButton.Pressed += NextButton_Pressed;
                    break;

                // Inside the wizard, Back uses the wizard style.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    BackButton.Pressed += BackButton_Pressed;
                    
                    // PlaneDigging gets a Save button instead of Next. Any mode not listed, such
                    // as SingleGradeDigging, gets no Next button at all.
                    switch (topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                            NextButton.Pressed += NextButton_Pressed;
                            break;
                        
                        case Possible_Projects_OneDTwoD.PlaneDigging:
                            NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                            NextButton.Pressed += NextButton_Pressed;
                            break;
                    }
                    break;
            }

            CalculatorButton = mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            CalculatorButton.Pressed += CalculatorButton_Pressed;
        }

        /// <summary>
        /// Hides and disables this form instead of closing it, so the form and its calculator stay
        /// alive while the conversion form is open. The conversion form is given both the form and
        /// the calculator.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;
            new ConvertToDegreesCalculatorForm(mainMenuForm, this, calculator, false, ConvertToDegreesCalculatorForm.TypeOfValue.TrenchSideGrade) { Visible = true }.Activate();
        }

        /// <summary>
        /// The form is disabled before the next form is created, so it cannot be pressed twice
        /// while switching. It is always closed at the end, even if no case matched.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            switch (previousFormEnum)
            {
                // Wizard paths go back one step to the grade Z entry and pass along the same
                // temporary-values object, so the values entered so far are kept.
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    new SetGradeZForm(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass,previousFormEnum) { Visible = true }.Activate();
                    break;

                // Settings and summary paths return to the settings list with the same
                // previous-form and mode values.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett,previousFormEnum,topLevelDiggingModeEnum) { Visible = true }.Activate();
                    break;
            }

            DisposeAndClose();
        }

        /// <summary>
        /// The settings path of trench setting iIndex: the trench-with-offset group in that mode, else
        /// the trench group. Like the ReturnPath call it makes, it sets ex.bLengthMeasurement.
        /// </summary>
        private string TrenchPath(int iIndex)
        {
            // Picks the settings group by mode. For example, TrenchPath(11) calls
            // ReturnPath_TrenchOffsetDigging(11) in TrenchWithOffset mode and
            // ReturnPath_TrenchDigging(11) in every other mode. Because C# evaluates arguments
            // left to right, callers that pass TrenchPath(n) first and ex.bLengthMeasurement
            // second read the flag just set by this call.
            return topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset ?
                mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(iIndex, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement) :
                mainMenuForm.ex.ReturnPath_TrenchDigging(iIndex, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement);
        }

        /// <summary>
        /// First checks for zero, then checks for more than 90, then stores the grade or moves on.
        /// A zero value shows a warning and disables this form. A value above 90 shows a different
        /// warning and leaves the form enabled.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (calculator.EnteredNumberIsZero == false)
            {
                // The test is strictly greater than, so 90 is accepted and 90.5 is rejected; 45
                // passes through to the storing branch.
                if (ZalriVia.ZalriVia_ConvertClass.ToDouble(calculator.Text) > 90)
                {
                    new AngleMustBeWrongForm(this,mainMenuForm) { Visible = true }.Activate();
                }
                else
                {
                    // Disabled before the next form opens, so it cannot be pressed again while
                    // switching.
                    this.Enabled = false;

                    switch (previousFormEnum)
                    {
                        case PreviousForm.MainMenuFormWizard:
                        case PreviousForm.DiggingSettingsWizard:
                        case PreviousForm.newDiggingsSettingsWizard:

                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    // The grade is saved into the temporary object before moving
                                    // on, so the compass step and any later Back navigation see
                                    // it.
                                    setParametersTemporarilyClass.TrenchSideGradeValue = calculator.Text;

                                    // The compass setting is read again here instead of using the
                                    // cached bCompassInSystem field.
                                    if (mainMenuForm.ex.ReadCompassIncluded())
                                    {
                                        // With a compass present, nothing is written to the
                                        // settings store yet; the collected values go on to the
                                        // compass step.
                                        new CompassDirection(mainMenuForm, topLevelDiggingModeEnum, setParametersTemporarilyClass,previousFormEnum) { Visible = true }.Activate();
                                    }
                                    else
                                    {
                                        // Without a compass this is the last entry step, so
                                        // everything collected in the temporary object is written
                                        // to the store now. The digging mode goes into shared
                                        // setting 0.
                                        mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(0, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingMode); 
                                        
                                        // Each write uses TrenchPath, so the same indices land in
                                        // the trench-with-offset group in that mode and in the
                                        // trench group otherwise.
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(7), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.GradeZValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(10), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.TrenchWidthValue);
                                        
                                        // Index 9 is always set to the literal "0", whatever was
                                        // entered earlier.
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(9), mainMenuForm.ex.bLengthMeasurement, "0");
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(0), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightValue);
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(14), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.DiggingHeightWhenJustHeights);
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(13), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceHeightWhenJustHeights);
                                        // The UseHeights value is passed twice, in both bool
                                        // parameter positions.
                                        mainMenuForm.ex.DigSet_StoreBoolValue(TrenchPath(12),setParametersTemporarilyClass.UseHeights,setParametersTemporarilyClass.UseHeights);
                                        
                                        // The grade just entered is written straight from the
                                        // calculator, not from the temporary object.
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(11), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                        
                                        // Two fixed flags: index 6 is set to true and index 5 to
                                        // false.
                                        mainMenuForm.ex.DigSet_StoreBoolValue(TrenchPath(6), true, true);
                                        mainMenuForm.ex.DigSet_StoreBoolValue(TrenchPath(5), false, false);
                                        // Shared setting 13 is cleared here, just as on the
                                        // settings and summary path.
                                        mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), false, false);
                                        mainMenuForm.ex.DigSet_StoreStringValue(TrenchPath(2), mainMenuForm.ex.bLengthMeasurement, setParametersTemporarilyClass.ReferenceMode);
                                        
                                        // All three wizard origins open DiggingSettingsForm with
                                        // the same arguments.
                                        switch (previousFormEnum)
                                        {
                                            case PreviousForm.MainMenuFormWizard:
                                                new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                                                break;
                                            case PreviousForm.DiggingSettingsWizard:
                                                new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                                                break;
                                            case PreviousForm.newDiggingsSettingsWizard:
                                                new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum, topLevelDiggingModeEnum) { Visible = true }.Activate();
                                                break;
                                        }
                                        
                                    }
                                    break;

                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    break;

                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    break;

                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    break;
                            }
                            // Reached for every mode on the wizard path, after any next form has
                            // been created. For modes without a matching case, nothing is stored
                            // and the form simply closes.
                            DisposeAndClose();
                            break;

                        // Outside the wizard only the side grade, index 11, is written, and only
                        // for the two trench modes. Other settings are left as they are.
                        case PreviousForm.DiggingSettings:
                        case PreviousForm.WizardDiggingSettingsSummary:
                        case PreviousForm.MainMenuWizardSummary:
                        case PreviousForm.newDiggingsSettingsWizardSummary:

                            switch (topLevelDiggingModeEnum)
                            {
                                case Possible_Projects_OneDTwoD.TrenchDigging:
                                    // The path call sets ex.bLengthMeasurement before the second
                                    // argument reads it, because C# evaluates arguments left to
                                    // right.
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                    break;
                                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, calculator.Text);
                                    break;
                                case Possible_Projects_OneDTwoD.PlaneDigging:
                                    break;
                                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                                    break;
                                case Possible_Projects_OneDTwoD.DualGradeDigging:
                                    break;
                            }
                            // Shared setting 13 is cleared for every mode on this path before
                            // returning to the settings list.
                            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement),false,false);
                            // The settings list is opened before this form closes.
                            new DiggingSettingsForm(mainMenuForm, iFirstSelectedIndexDiggSett, previousFormEnum,topLevelDiggingModeEnum) { Visible = true }.Activate();
                            DisposeAndClose();
                            break;
                    }
                }
            }
            else
            {
                // Disabled while the warning form is open.
                this.Enabled = false;
                new ValueCanNotBeZeroForm(this, mainMenuForm) { Visible = true }.Activate();
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Loads the trench wall illustration, redraws the labels, draws the picture through the
        /// shared calculator-picture helper, then refreshes the picture box so the drawing onto
        /// Graphics_ZalriViaForm becomes visible.
        /// </summary>
        private void DrawPicture()
        {
            // Kept in MessageBitmap so that DisposeAndClose can release it.
            MessageBitmap = ImageFileRetriever.TrenchWall_Illustration_340x255();

            LabelSettings();
            mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(MessageBitmap, Graphics_ZalriViaForm);

            // Everything above only paints onto the graphics object; this refresh puts the result
            // on screen.
            PictureBox_ZalriViaForm.Refresh();
        }
        #endregion Public methods

        #endregion New methods

        #region From Windows Form Design

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer-managed components only when called from Dispose and not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form's cleanup runs in both cases.
            base.Dispose(disposing);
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
            // SetTrenchSideGrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetTrenchSideGrade";
            this.Text = "SetTrenchSideGrade";
            this.ResumeLayout(false);
            
        }
        #endregion
        #endregion From Windows Form Design
    }
}
