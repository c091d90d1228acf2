/*
 * Shows one step of a digging setup sequence in which the user enters a floor length for canal or
 * wall digging with a calculator, then either passes the value on to the next step or writes it to
 * stored digging settings. The constructor records the calling form, the digging mode and the
 * temporary parameter object. AddControlsAndCreateObjects then reads which sensors are present,
 * creates the Calculator, prefills it, builds the buttons, and draws the labels and the
 * illustration. The previousFormEnum value splits almost every method into two paths. Wizard
 * callers keep values in the shared SetParametersTemporarilyClass object and move through wizard
 * forms, while settings and summary callers read and store through mainMenuForm.ex and return to
 * DiggingSettingsForm. Every navigation handler opens the next form before disposing this one
 * through DisposeAndClose.
 */
namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.SetDiggingParametersWizard
{
    using ZalriVia.GraphicClasses;
    using ZalriVia.GraphicClasses.NewGraphicClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A ZalriViaForm that draws its text and picture onto the inherited Graphics_ZalriViaForm
    /// surface and shows them through PictureBox_ZalriViaForm; its buttons are PictureBoxButton
    /// objects whose Pressed events this class handles.
    /// </summary>
    internal class SetLengthCanalFloor : ZalriViaForm
    {
        /// <summary>
        /// Designer container released in Dispose(bool); InitializeComponent never assigns it, so
        /// it stays null and that dispose step is skipped.
        /// </summary>
        private IContainer components;
        private Point pPictureLocation;
        /// <summary>
        /// Canal or wall digging; selects the prompt text, the illustration, and whether
        /// ReturnPath_CanalDigging or ReturnPath_WallDigging is used to read and write stored
        /// settings.
        /// </summary>
        private Possible_Projects_OneDTwoD topLevelDiggingModeEnum;
        private Size PictureSize;
        /// <summary>
        /// Illustration chosen in DrawPicture from the sign of the grade value and drawn into the
        /// calculator layout; disposed in DisposeAndClose.
        /// </summary>
        private Bitmap MessageBitmap;
        /// <summary>
        /// Passed to DiggingSettingsForm on the settings path; only the second constructor sets it,
        /// so on the wizard path it stays 0 and is not read.
        /// </summary>
        private int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// Holds the entered length as text: prefilled in AddControlsAndCreateObjects, handed to
        /// PlussMinusCalculatorForm for editing, and read by NextButton_Pressed.
        /// </summary>
        private Calculator calculator;
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Read once in AddControlsAndCreateObjects; together with bCompassInSystem it decides the
        /// step counter LabelSettings draws on wizard paths, since the shown totals grow when these
        /// devices are present.
        /// </summary>
        private bool bLaserSensorInSystem;
        private bool bCompassInSystem;
        /// <summary>
        /// Values collected across wizard steps; on the wizard path the same object is handed to
        /// the previous and next form, so this page's entry travels with it. The second constructor
        /// creates an empty one.
        /// </summary>
        private SetParametersTemporarilyClass setParametersTemporarilyClass;
        /// <summary>
        /// Which form opened this one; decides the buttons, the step label, where the value is read
        /// from and stored, and where Back and Next lead.
        /// </summary>
        private PreviousForm previousFormEnum;
        private PictureBoxButton CalculatorButton;

        /// <summary>
        /// Designer setup: scaling follows DPI against a 96 DPI baseline, and layout is suspended
        /// so the property changes apply as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            base.AutoScroll = true;
            base.ClientSize = new Size(0x27e, 0x1c7);
            this.Name = "SetSecondGradeProfile";
            this.Text = "SetSecondGradeProfile";
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the tracking text, a step counter on wizard paths, and the prompt for the current
        /// mode. Every string goes straight onto Graphics_ZalriViaForm, so it only becomes visible
        /// when the picture box is refreshed, which DrawPicture does after calling this method.
        /// </summary>
        private void LabelSettings()
        {
            // Wall digging is handled in this branch and canal digging in the else branch below;
            // any other mode draws no tracking text or step counter, only what the final switch
            // matches.
            Possible_Projects_OneDTwoD topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
            if (topLevelDiggingModeEnum != Possible_Projects_OneDTwoD.CanalDigging)
            {
                if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.WallDigging)
                {
                    PreviousForm previousFormEnum = this.previousFormEnum;
                    switch (previousFormEnum)
                    {
                        case PreviousForm.MainMenuFormWizard:
                        case PreviousForm.newDiggingsSettingsWizard:
                        {
                            // The mode text from GetModeCurrentMachine is placed at the form's own
                            // Location plus the tracking-label offsets, so it follows the window.
                            base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            // Counter for the main-menu and new-diggings wizards: the laser adds
                            // one to both the step and the total, and the compass adds one to the
                            // total only. With neither device this is 4/6, laser only 5/7, compass
                            // only 4/7, and both 5/8.
                            if (!this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    // X is the screen width minus the scaled sum of side distance
                                    // and label width, so the counter is aligned to the screen's
                                    // right edge rather than the form's; with a 1024-pixel screen
                                    // and a sum of 100 that AdjustToScreenSize leaves unchanged,
                                    // drawing starts at 924.
                                    base.Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    base.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else if (this.bLaserSensorInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                base.Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;
                        }
                        // From the digging-settings wizard each count is one less than above, with
                        // the same device rule: both devices 4/7, compass only 3/6, laser only
                        // 4/6, neither 3/5.
                        case PreviousForm.DiggingSettingsWizard:
                            base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            if (this.bCompassInSystem)
                            {
                                if (this.bLaserSensorInSystem)
                                {
                                    base.Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                                else
                                {
                                    base.Graphics_ZalriViaForm.DrawString("3/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                                }
                            }
                            else if (this.bLaserSensorInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                base.Graphics_ZalriViaForm.DrawString("3/5", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            break;

                        // Settings and summary callers are not inside a step sequence, so only the
                        // mode text is drawn, with no counter.
                        case PreviousForm.DiggingSettings:
                            base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;

                        case PreviousForm.WizardDiggingSettingsSummary:
                            base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;

                        case PreviousForm.MainMenuWizardSummary:
                            base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;

                        case PreviousForm.newDiggingsSettingsWizardSummary:
                            base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                            break;
                    }
                }
            }
            else
            {
                // Canal digging uses the same counters as wall digging for the main-menu and
                // new-diggings wizards.
                switch (this.previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                        if (!this.bCompassInSystem)
                        {
                            if (this.bLaserSensorInSystem)
                            {
                                base.Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                            else
                            {
                                base.Graphics_ZalriViaForm.DrawString("4/6", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                            }
                        }
                        else if (this.bLaserSensorInSystem)
                        {
                            base.Graphics_ZalriViaForm.DrawString("5/8", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        else
                        {
                            base.Graphics_ZalriViaForm.DrawString("4/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (this.mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize((int) (this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + this.mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth), false)), (float) this.mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
                        }
                        break;

                    // All settings and summary callers share one case here: mode text only, no
                    // counter.
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (float) (base.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (float) (base.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
                        break;
                }
            }
            // The prompt is drawn after the tracking text, inside a layout rectangle at (10, 40)
            // sized from the graphic parameters, so DrawString wraps longer text within that box.
            switch (this.topLevelDiggingModeEnum)
            {
                case Possible_Projects_OneDTwoD.CanalDigging:
                    base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterLengthCanalFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, (float) this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, (float) this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;

                case Possible_Projects_OneDTwoD.WallDigging:
                    base.Graphics_ZalriViaForm.DrawString(this.mainMenuForm.allTextStrings.Digging_EnterLengthWallFloor, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(10f, 40f, (float) this.mainMenuForm.graphicParameters.NextToCalculatorLabelWidth, (float) this.mainMenuForm.graphicParameters.NextToCalculatorLabelHeight)));
                    break;
            }
        }

        /// <summary>
        /// Creates the navigation buttons for the caller type and subscribes this form's handlers,
        /// which DisposeAndClose later removes. Settings and summary callers get a plain Back and a
        /// Save button, and wizard callers get wizard Back and Next buttons; both forward buttons
        /// report to NextButton_Pressed, where the behaviour differs. A previousFormEnum outside
        /// these cases leaves BackButton and NextButton null.
        /// </summary>
        private void ButtonSettings()
        {
            switch (this.previousFormEnum)
            {
                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetSaveButton(this.mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Calculator);
                    this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;

                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
                    this.BackButton.Pressed += new System.EventHandler(this.BackButton_Pressed);
                    this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
                    this.NextButton.Pressed += new System.EventHandler(this.NextButton_Pressed);
                    break;
            }
            // The calculator button is created for every caller type.
            this.CalculatorButton = this.mainMenuForm.gmc.buttonMet.GetRegularCalculatorButton(this.mainMenuForm, this);
            this.CalculatorButton.Pressed += new System.EventHandler(this.CalculatorButton_Pressed);
        }

        /// <summary>
        /// Disabling first stops further presses from opening a second form while this one is being
        /// replaced; the target form is created and activated before this one is disposed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    // Wizard callers return to SetGradeZForm with the same temporary object, so
                    // earlier entries are kept; the calculator value is not written to it here, so
                    // a length entered on this page is not kept.
                    new SetGradeZForm(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum) { Visible = true }.Activate();
                    break;

                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    // Settings callers return to DiggingSettingsForm with the remembered index;
                    // nothing is stored, so the stored length stays as it was.
                    new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum) { Visible = true }.Activate();
                    break;
            }
            this.DisposeAndClose();
        }

        /// <summary>
        /// The form is only disabled and hidden, not closed, and both it and its Calculator are
        /// handed to PlussMinusCalculatorForm; that Calculator's Text is what NextButton_Pressed
        /// later reads. LengthCanalFloor is passed as the value type.
        /// </summary>
        private void CalculatorButton_Pressed(object sender, EventArgs e)
        {
            base.Enabled = false;
            base.Visible = false;
            new PlussMinusCalculatorForm(this.mainMenuForm, this, this.calculator, true, PlussMinusCalculatorForm.TypeOfValue.LengthCanalFloor) { Visible = true }.Activate();
        }

        /// <summary>
        /// Releases the buttons, Calculator, picture box and bitmap, removes this form's Pressed
        /// handlers, then hands the form to UseFulDisposeMethods.CloseAndDispose. Each step has a
        /// null check because ButtonSettings may leave BackButton and NextButton unset, and fields
        /// stay null if AddControlsAndCreateObjects did not reach them. Callers open the following
        /// form first, because this form is gone after the call.
        /// </summary>
        internal override void DisposeAndClose()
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
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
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
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Pressed -= new System.EventHandler(this.CalculatorButton_Pressed);
            }
            if (this.MessageBitmap != null)
            {
                this.MessageBitmap.Dispose();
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
            if (base.PictureBox_ZalriViaForm != null)
            {
                base.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.CalculatorButton != null)
            {
                this.CalculatorButton.Dispose();
            }
            // Closing comes last so that every object owned above is released before the form
            // itself.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// A length of zero is refused: the form is disabled, ValueCanNotBeZeroForm is shown with
        /// this form passed in, and nothing is stored or navigated. Otherwise the value goes to the
        /// temporary object on wizard paths or to stored settings, the next form opens, and this
        /// form is closed.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (!this.calculator.EnteredNumberIsZero)
            {
                base.Enabled = false;
                switch (this.previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                    {
                        // Canal and wall digging store and move on the same way. The text goes
                        // into the WidthCanalFloor member, the one AddControlsAndCreateObjects
                        // reads to prefill the calculator when the wizard comes back here, and the
                        // shared object then goes to SetHeightProfileStartProfileFloorl.
                        Possible_Projects_OneDTwoD topLevelDiggingModeEnum = this.topLevelDiggingModeEnum;
                        if (topLevelDiggingModeEnum != Possible_Projects_OneDTwoD.CanalDigging)
                        {
                            if (topLevelDiggingModeEnum == Possible_Projects_OneDTwoD.WallDigging)
                            {
                                this.setParametersTemporarilyClass.WidthCanalFloor = this.calculator.Text;
                                new SetHeightProfileStartProfileFloorl(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum) { Visible = true }.Activate();
                            }
                        }
                        else
                        {
                            this.setParametersTemporarilyClass.WidthCanalFloor = this.calculator.Text;
                            new SetHeightProfileStartProfileFloorl(this.mainMenuForm, this.topLevelDiggingModeEnum, this.setParametersTemporarilyClass, this.previousFormEnum) { Visible = true }.Activate();
                        }
                        break;
                    }
                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        // Index 11 is the same one AddControlsAndCreateObjects reads from, so the
                        // saved text is what this page shows next time. C# evaluates arguments
                        // left to right, so ReturnPath_* fills bLengthMeasurement through its out
                        // argument before that field is passed on.
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                break;

                            case Possible_Projects_OneDTwoD.WallDigging:
                                this.mainMenuForm.ex.DigSet_StoreStringValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement, this.calculator.Text);
                                break;
                        }
                        // After the length is saved, a boolean at shared-settings index 13 is set
                        // to false through DigSet_StoreBoolValue.
                        this.mainMenuForm.ex.DigSet_StoreBoolValue(this.mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), false, false);
                        // Returns to DiggingSettingsForm with the same index and caller type that
                        // opened this page.
                        new DiggingSettingsForm(this.mainMenuForm, this.iFirstSelectedIndexDiggSett, this.previousFormEnum, this.topLevelDiggingModeEnum) { Visible = true }.Activate();
                        break;
                }
                this.DisposeAndClose();
            }
            else
            {
                // The form stays open but disabled, so the user cannot press again until the
                // zero-value message form is dealt with.
                base.Enabled = false;
                new ValueCanNotBeZeroForm(this, this.mainMenuForm) { Visible = true }.Activate();
            }
        }

        /// <summary>
        /// Chooses the illustration from the sign of the grade value, redraws the labels, draws the
        /// bitmap in the calculator layout and refreshes the picture box so everything appears.
        /// Wizard callers take the grade from the temporary object's GradeZValue text; settings
        /// callers take it from the stored float at index 7.
        /// </summary>
        private void DrawPicture()
        {
            float single;
            switch (this.previousFormEnum)
            {
                case PreviousForm.MainMenuFormWizard:
                case PreviousForm.DiggingSettingsWizard:
                case PreviousForm.newDiggingsSettingsWizard:
                    single = 0f;
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            try
                            {
                                // If ToSingle throws FormatException for the stored text, the
                                // grade counts as 0.
                                single = ZalriVia_ConvertClass.ToSingle(this.setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (FormatException exception)
                            {
                                exception.ToString();
                                single = 0f;
                            }
                            if (single >= 0f)
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                            }
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            try
                            {
                                // Same conversion as the canal case: text that makes ToSingle
                                // throw FormatException is treated as a grade of 0.
                                single = ZalriVia_ConvertClass.ToSingle(this.setParametersTemporarilyClass.GradeZValue);
                            }
                            catch (FormatException exception2)
                            {
                                exception2.ToString();
                                single = 0f;
                            }
                            // For wall digging a negative grade selects the bottom-length
                            // illustration, and zero or above selects the upper one. A grade of
                            // -0.5 gives the bottom-length picture, while 1.2, or text that failed
                            // conversion, gives the upper picture.
                            if (single < 0f)
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                                break;
                            }
                            this.MessageBitmap = CalriLio.PNGImageNamed.Canal_Upper_Illustration_480x360();
                            break;
                    }
                    break;

                case PreviousForm.DiggingSettings:
                case PreviousForm.WizardDiggingSettingsSummary:
                case PreviousForm.MainMenuWizardSummary:
                case PreviousForm.newDiggingsSettingsWizardSummary:
                    switch (this.topLevelDiggingModeEnum)
                    {
                        case Possible_Projects_OneDTwoD.CanalDigging:
                            if (this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) >= 0f)
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                            }
                            break;

                        case Possible_Projects_OneDTwoD.WallDigging:
                            // Same rule from stored settings: a negative stored grade selects the
                            // bottom-length illustration, otherwise the upper one.
                            if (this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(7, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement) < 0f)
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_BottomLength_Illustration_340x250();
                            }
                            else
                            {
                                this.MessageBitmap = CalriLio.PNGImageNamed.Canal_Upper_Illustration_480x360();
                            }
                            break;
                    }
                    break;
            }
            // Labels are drawn before the bitmap, and one Refresh at the end shows both.
            this.LabelSettings();
            this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(this.MessageBitmap, base.Graphics_ZalriViaForm);
            base.PictureBox_ZalriViaForm.Refresh();
        }

        /// <summary>
        /// Builds the page in a fixed order. Sensor flags come first because LabelSettings uses
        /// them, then the Calculator because the prefill writes its Text, then buttons, labels and
        /// the picture. Each constructor calls it after mainMenuForm, previousFormEnum,
        /// topLevelDiggingModeEnum and setParametersTemporarilyClass are set, since every step
        /// reads them.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                this.pPictureLocation = new Point(10, 110);
                this.PictureSize = new Size(340, 250);
                this.bLaserSensorInSystem = this.mainMenuForm.ex.ReadLaserIncluded();
                this.bCompassInSystem = this.mainMenuForm.ex.ReadCompassIncluded();
                this.calculator = new Calculator(this, false, false, 1, this.mainMenuForm.graphicParameters.CalculatorTextBoxNumberOfItemsAfterCommaDiggingSettingsLengths, this.mainMenuForm);
                switch (this.previousFormEnum)
                {
                    case PreviousForm.MainMenuFormWizard:
                    case PreviousForm.DiggingSettingsWizard:
                    case PreviousForm.newDiggingsSettingsWizard:
                        // Wizard callers prefill with whatever text the temporary object holds,
                        // such as an entry kept from an earlier visit to this page.
                        this.calculator.Text = this.setParametersTemporarilyClass.WidthCanalFloor;
                        break;

                    case PreviousForm.DiggingSettings:
                    case PreviousForm.WizardDiggingSettingsSummary:
                    case PreviousForm.MainMenuWizardSummary:
                    case PreviousForm.newDiggingsSettingsWizardSummary:
                        switch (this.topLevelDiggingModeEnum)
                        {
                            case Possible_Projects_OneDTwoD.CanalDigging:
                                // Settings callers prefill from the stored float at index 11,
                                // formatted by float.ToString, which uses the current culture's
                                // decimal separator.
                                this.calculator.Text = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_CanalDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;

                            case Possible_Projects_OneDTwoD.WallDigging:
                                this.calculator.Text = this.mainMenuForm.ex.DigSet_ReturnFloatValue(this.mainMenuForm.ex.ReturnPath_WallDigging(11, out this.mainMenuForm.ex.sStringThatHasNoUse, out this.mainMenuForm.ex.bLengthMeasurement), this.mainMenuForm.ex.bLengthMeasurement).ToString();
                                break;
                        }
                        break;
                }
                this.ButtonSettings();
                this.LabelSettings();
                this.DrawPicture();
            }
            catch (OutOfMemoryException exception)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                GC.Collect();
                GC.WaitForPendingFinalizers();
                exception.ToString();
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Standard designer override; the form's own buttons, bitmap and Calculator are freed by
        /// DisposeAndClose, not here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Used by wizard steps: takes the shared temporary object so entries from earlier steps
        /// carry forward, while iFirstSelectedIndexDiggSett stays 0. mainMenuForm is assigned
        /// before SetStandardWindowSettings and AddControlsAndCreateObjects, which both use it.
        /// </summary>
        internal SetLengthCanalFloor(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, SetParametersTemporarilyClass setParametersTemporarilyClassIncoming, PreviousForm previousFormEnumIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.previousFormEnum = previousFormEnumIncoming;
            this.setParametersTemporarilyClass = setParametersTemporarilyClassIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Used from settings and summary forms: values come from stored settings, so a fresh
        /// temporary object is enough, and the index is kept for the DiggingSettingsForm that Back
        /// and Save open.
        /// </summary>
        internal SetLengthCanalFloor(MainMenuForm mainMenuFormIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming, int iFirstSelectedIndexDiggSettIncoming, PreviousForm previousFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.previousFormEnum = previousFormIncoming;
            this.setParametersTemporarilyClass = new SetParametersTemporarilyClass();
            this.previousFormEnum = previousFormIncoming;
            this.iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;
            this.topLevelDiggingModeEnum = topLevelDiggingModeEnumIncoming;
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.AddControlsAndCreateObjects();
        }
    }
}
