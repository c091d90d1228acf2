/*
 * Shows one screen where the operator enters a trench width through a calculator control, either
 * as a step of the digging-parameter wizard or as a single edit reached from the digging settings
 * list or a summary. The previous-form value given to the constructor decides which buttons
 * appear, what text is drawn and where Back and Next lead. On the wizard path the width is kept in
 * a temporary parameters object that is passed on to the neighbouring step forms. On the settings
 * path a nonzero width is written through mainMenuForm.ex's store methods and the settings list is
 * reopened. Construction runs InitializeComponent, window setup and AddControlsAndCreateObjects in
 * that order, and leaving through Back or Next opens the following form, where one applies, before
 * DisposeAndClose releases this one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Calculators;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Settings.MachineSettings.NewMachine;
using ZalriVia.Presentation.Components;
using ZalriVia;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.MainMenu;


namespace TorlaLin.Forms.Digging.SetDiggingParametersWizard
{
    /// <summary>
    /// Builds on ZalriViaForm, which supplies mainMenuForm, the Graphics_ZalriViaForm drawing
    /// surface and PictureBox_ZalriViaForm used throughout this class.
    /// </summary>
    public class SetTrenchWidth : ZalriViaForm
    {
        /// <summary>
        /// Illustration loaded by DrawPicture; it is kept in a field so DisposeAndClose can release
        /// it.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Digging mode chosen earlier in the flow; it decides which Next button ButtonSettings
        /// creates and whether NextButton_Pressed stores the width at all, since only TrenchDigging
        /// and TrenchWithOffset do.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private PictureBoxButton CalculatorButton;
        /// <summary>
        /// Holds the entered width as text; it is preloaded from the parameters object, edited
        /// through PlussMinusCalculatorForm, and its EnteredNumberIsZero flag gates the Next
        /// handler.
        /// </summary>
        private Calculator calculator;

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        /// <summary>
        /// Read once in AddControlsAndCreateObjects; together with bCompassInSystem it picks the
        /// wizard step counter that LabelSettings draws.
        /// </summary>
        private bool bLaserSensorInSystem;
        private bool bCompassInSystem;

        /// <summary>
        /// Row index handed back to DiggingSettingsForm on the settings path; the wizard
        /// constructor never sets it, so it stays at the default 0 there.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;

        private Size PictureSize;
        private Point pPictureLocation;

        /// <summary>
        /// Values collected across wizard steps; passed on to SetGradeZForm and SetTrenchSideGrade
        /// on the wizard path, and a new instance when the settings constructor is used.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;

        /// <summary>
        /// Identifies the screen that opened this one; the switches below split on it between the
        /// wizard values (MainMenuFormWizard, DiggingSettingsWizard, newDiggingsSettingsWizard) and
        /// the settings or summary values.
        /// </summary>
        private PreviousForm previousFormEnum;

        /// <summary>
        /// Designer container, released in Dispose(bool) when it is not null.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Wizard constructor: takes the caller's parameters object so the width edited here can
        /// travel on to the next step. mainMenuForm must be assigned before
        /// SetStandardWindowSettings and AddControlsAndCreateObjects, because both read it.
        /// </summary>
        public SetTrenchWidth(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
            : base()
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            previousFormEnum = previousFormEnumIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Settings constructor: starts from a new parameters object, so the calculator is
        /// preloaded with whatever TrenchWidthValue that new object holds. It keeps the list index
        /// for the return trip to DiggingSettingsForm.
        /// </summary>
        public SetTrenchWidth(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
            : base()
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            previousFormEnum = previousFormIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Releases the buttons, calculator, picture box and illustration, detaches the Pressed
        /// handlers, then closes the form through UseFulDisposeMethods.CloseAndDispose. Each step
        /// is null-checked because a button may never have been created, for example NextButton on
        /// the wizard path for SingleGradeDigging.
        /// </summary>
        public override void DisposeAndClose()
        {
            
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Dispose();
            }

            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }

           if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
            

            
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);
            }
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed);
            }


            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
            }
        
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Dispose();
            }

            if (this.calculator != null)
            {
                this.calculator.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        
        /// <summary>
        /// Builds the screen: reads the sensor flags, creates and preloads the calculator, then
        /// creates the buttons, draws the text and draws the illustration. The flags must be read
        /// before LabelSettings, which uses them for the step counter.
        /// </summary>
        public override void AddControlsAndCreateObjects() 
        {
            try
            {
                this.pPictureLocation = new System.Drawing.Point(10, 110);
                this.PictureSize = new Size(340, 250);

                this.bLaserSensorInSystem = mainMenuForm.ex.ReadLaserIncluded();
                this.bCompassInSystem = mainMenuForm.ex.ReadCompassIncluded();

                // The calculator is created before ButtonSettings and preloaded with the stored
                // width, so both the calculator button and Next act on an existing object and
                // value.
                this.calculator = new Calculator(this, false, false, 1, mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, mainMenuForm);
                this.calculator.Text = setParametersTemporarilyClass.TrenchWidthValue;

                this.ButtonSettings();
                this.LabelSettings();
                this.DrawPicture();
            }
            catch (OutOfMemoryException err)
            {
                // On OutOfMemoryException it shows the current managed heap size, forces a full
                // collection, waits for finalizers, then re-runs the whole setup from the start;
                // another failure inside that call repeats the same cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                GC.Collect();
                GC.WaitForPendingFinalizers();
                err.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Draws text straight onto the form's Graphics surface instead of using Label controls.
        /// Each listed caller draws the current machine mode at the tracking-label offset from the
        /// form's location, and only the three wizard callers add a step counter near the right
        /// edge. The instruction text after the switch is drawn for every caller, including values
        /// the switch does not list.
        /// </summary>
        private void LabelSettings()
        {

            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:

                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // The step counter depends on the installed sensors: with a compass it shows
                    // 5/8 whether or not a laser is present, with only a laser it shows 5/7, and
                    // with neither it shows 4/6.
                    if (this.bCompassInSystem == true)
                    {
                        if (this.bLaserSensorInSystem == true)
                        {
                            // X is the screen width minus the scaled sum of side distance and
                            // label width. For example, with a width of 800 and a scaled sum of
                            // 120, the text starts at x = 680. Y is the unscaled top distance.
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                    }
                    else if (this.bLaserSensorInSystem == true)
                    {
                        this.Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                    {
                        this.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }

                    break;

                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    // Same counter rules as the MainMenuFormWizard case above.
                    if (this.bCompassInSystem == true)
                    {
                        if (this.bLaserSensorInSystem == true)
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else
                        {
                            this.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                    }
                    else if (this.bLaserSensorInSystem == true)
                    {
                        this.Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }
                    else
                    {
                        this.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                    }

                    break;

                // Settings and summary callers draw only the machine mode, with no step counter.
                case PreviousForm.DiggingSettings:

                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case PreviousForm.WizardDiggingSettingsSummary:

                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case PreviousForm.MainMenuWizardSummary:

                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

                case PreviousForm.newDiggingsSettingsWizardSummary:

                    this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                    break;

            }

            // Drawn after the switch at the fixed point (10, 40), so it appears whatever
            // previousFormEnum holds.
            this.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterTrenchWidth, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new System.Drawing.SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), 10, 40);
        }

        /// <summary>
        /// Creates the Back, Next and Calculator buttons from the shared button factory and hooks
        /// their Pressed events. The kind of each button follows previousFormEnum and, on the
        /// wizard path, the digging mode.
        /// </summary>
        private void ButtonSettings()
        {
            //The values describe the direction away from upper left corner of the window
            Rectangle backButtonRectangle = new System.Drawing.Rectangle(this.Location.X + this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide, this.Location.Y + this.mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - this.mainMenuForm.graphicParameters.MenuBackButtonHeight - this.mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom, this.mainMenuForm.graphicParameters.MenuBackButtonWidth, this.mainMenuForm.graphicParameters.MenuBackButtonHeight);
            Rectangle nextButtonRectangle = new System.Drawing.Rectangle(backButtonRectangle.X + backButtonRectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, backButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle calculatorButtonRectangle = new System.Drawing.Rectangle(nextButtonRectangle.X + nextButtonRectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, nextButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);
            Rectangle detailsButtonRectangle = new System.Drawing.Rectangle(calculatorButtonRectangle.X + calculatorButtonRectangle.Width + this.mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons, calculatorButtonRectangle.Y, this.mainMenuForm.graphicParameters.SelectButtonWidth, this.mainMenuForm.graphicParameters.SelectButtonHeight);

            switch (previousFormEnum)
            {
                // Settings and summary callers edit a single value, so Next is a Save button and
                // Back is the regular one.
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                    this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;

                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:

                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
                    this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);

                    // PlaneDigging gets a Save button, and the trench, dual-grade and profile
                    // modes get a wizard Next. Any other mode, such as SingleGradeDigging, leaves
                    // NextButton null, so the screen then has no forward button.
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.PlaneDigging:

                            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                            this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

                            break;

                        case Possible_Projects_OneDTwoD.DualGradeDigging:
                        case Possible_Projects_OneDTwoD.TrenchDigging:
                        case Possible_Projects_OneDTwoD.ProfileDigging:
                        case Possible_Projects_OneDTwoD.TrenchWithOffset:

                            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
                            this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);

                            break;
                    }
                    break;
            }

            // Created for every caller after the switch, so the calculator is reachable even when
            // no Next button was made.
            this.CalculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(mainMenuForm, this);
            this.CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);
        }

        /// <summary>
        /// Opens the plus-minus calculator and hands it this form and the calculator object, the
        /// same object whose Text and zero flag NextButton_Pressed later reads. This form is hidden
        /// and disabled, not closed, so its state is kept.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            this.Visible = false;
            
            PlussMinusCalculatorForm len = new PlussMinusCalculatorForm(this.mainMenuForm, this, this.calculator, true, PlussMinusCalculatorForm.TypeOfValue.DitchWidth);
            len.Visible = true;
            len.Activate();
        }

        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabled at once, so further presses do not reach it while the other form is being
            // built.
            this.Enabled = false;

            switch (previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    
                    // Returns to the grade step with the same parameters object. The width in the
                    // calculator is not written back to it on this path; only Next stores it.
                    SetGradeZForm frm1 = new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                    frm1.Visible = true;
                    frm1.Activate();
                    
                    break;

                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    
                    // Reopens the settings list at the row this screen was entered from.
                    DiggingSettingsForm frm2 = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                    frm2.Visible = true;
                    frm2.Activate();
                    
                    break;
            }

            // Closes this form after the other one is shown. For a previousFormEnum not listed
            // above, nothing new opens but this form still closes.
            this.DisposeAndClose();
        }

        /// <summary>
        /// Accepts the width only when the calculator does not report zero. On the wizard path it
        /// saves the width into the parameters object and moves on; on the settings path it stores
        /// the width in the settings and reopens the list.
        /// </summary>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;

            if (this.calculator.EnteredNumberIsZero == false)
            {
                switch (previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        switch (this.topLevelDiggingModeEnum)
                        {
                            // Only the trench modes have a following side-grade step. The width is
                            // copied into the parameters object first, so SetTrenchSideGrade
                            // receives it.
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                
                                this.setParametersTemporarilyClass.TrenchWidthValue = this.calculator.Text;
                                SetTrenchSideGrade frm1 = new SetTrenchSideGrade(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum);
                                frm1.Visible = true;
                                frm1.Activate();
                                
                                break;

                            // For the other listed modes nothing is stored or opened, yet the form
                            // still closes after this switch.
                            case Possible_Projects_OneDTwoD.PlaneDigging:

                                break;

                            case Possible_Projects_OneDTwoD.SingleGradeDigging:

                                break;

                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                break;
                        }

                        this.DisposeAndClose();
                        break;

                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.TrenchDigging:
                                // Arguments are evaluated left to right, so
                                // ReturnPath_TrenchDigging runs first and fills
                                // ex.bLengthMeasurement through its out parameter before that
                                // field is read as the second argument. The entered text is the
                                // value stored.
                                this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                break;

                            case Possible_Projects_OneDTwoD.TrenchWithOffset:
                                // Same pattern as above, using the trench-with-offset path.
                                this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(10, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                break;

                            case Possible_Projects_OneDTwoD.PlaneDigging:

                                break;

                            case Possible_Projects_OneDTwoD.SingleGradeDigging:

                                break;

                            case Possible_Projects_OneDTwoD.DualGradeDigging:

                                break;
                        }

                        // Runs for every mode on this path, including those that stored no width
                        // above, and writes false to the shared digging setting chosen by
                        // ReturnPath_SharedDiggingSettings.
                        this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);

                        DiggingSettingsForm frm2 = new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum);
                        frm2.Visible = true;
                        frm2.Activate();
                        
                        this.DisposeAndClose();
                        break;
                }
            }
            else
            {
                // A zero width opens the warning form and passes this form to it. This form stays
                // open and stays disabled from the first line of this handler.
                ValueCanNotBeZeroForm frm = new ValueCanNotBeZeroForm(this, this.mainMenuForm);
                frm.Visible = true;
                frm.Activate();
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the trench-width illustration into MessageBitmap, draws the text, paints the
        /// bitmap onto the form's Graphics, then refreshes PictureBox_ZalriViaForm to repaint it.
        /// </summary>
        private void DrawPicture()
        {
            this.MessageBitmap = ImageFileRetriever.TrenchWidth_Illustration_280x250();
            this.LabelSettings();
            this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(this.MessageBitmap, this.Graphics_ZalriViaForm);
            this.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With disposing false only base.Dispose runs; the components container is released
            // only when the call passes true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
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
            // SetTrenchWidth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SetTrenchWidth";
            this.Text = "SetTrenchWidth";
            this.ResumeLayout(false);
        }

        #endregion

    }
}
