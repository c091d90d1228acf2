/*
 * Shows one wizard step that asks whether an existing sensor should be replaced, with Yes, No and
 * Back buttons. Two constructors share the same parameter types and differ only in their order,
 * and each records in ClassCreatedBy whether it handles the arm case or the pitch-roll case. That
 * recorded mode, together with the matching flag, decides the message text, the step counter and
 * which constructor of the serial-number step Yes calls. Yes carries the temporary store forward
 * to that step, while No and Back both return to step 1 with only the main menu form. Every button
 * path then releases this form through DisposeAndClose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    public class NewSensorWizard_ReplaceExistingSensorForm : ZalriViaForm
    {
        /// <summary>
        /// Wizard data gathered so far. Only the Yes path passes it on, so going Back or answering
        /// No reopens step 1 without it.
        /// </summary>
        NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore = null;
        /// <summary>
        /// Records which constructor built the form. Both LabelSettings and YesButton_Pressed
        /// switch on it instead of inferring the mode from the two flags.
        /// </summary>
        enum enumClassCreatedBy
        {
            Constructor1_ReplaceArmSensor,
            Constructor2_ReplacePitchRollSensor
        }
        TorlaLin.Controls.PictureBoxButton BackButton;
        TorlaLin.Controls.PictureBoxButton YesButton;
        TorlaLin.Controls.PictureBoxButton NoButton;
        enumClassCreatedBy ClassCreatedBy;
        /// <summary>
        /// Each constructor sets only one of these two flags, so the other keeps its default of
        /// false.
        /// </summary>
        bool bArmSensorMustBeReplaced;
        bool bPitchRollSensorMustBeReplaced;
        enumTypeOfSensor currentSensorEnum;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Arm-sensor constructor. Its parameter order (store, sensor type, bool) is what separates
        /// it from the pitch-roll overload (store, bool, sensor type), so swapping the last two
        /// arguments at a call site silently selects the other mode.
        /// </summary>
        public NewSensorWizard_ReplaceExistingSensorForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, enumTypeOfSensor currentSensorEnumIncoming, bool bArmSensorMustBeReplacedIncoming)
        {
            InitializeComponent();

            ClassCreatedBy = enumClassCreatedBy.Constructor1_ReplaceArmSensor;

            // All fields are set before AddControlsAndCreateObjects, because LabelSettings reads
            // ClassCreatedBy, the flags and mainMenuForm while it draws.
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            currentSensorEnum = currentSensorEnumIncoming;
            bArmSensorMustBeReplaced = bArmSensorMustBeReplacedIncoming;

            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Pitch-roll constructor. It mirrors the first constructor, but sets
        /// bPitchRollSensorMustBeReplaced and leaves bArmSensorMustBeReplaced false.
        /// </summary>
        public NewSensorWizard_ReplaceExistingSensorForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bPitchRollSensorMustBeReplacedIncoming, enumTypeOfSensor currentSensorEnumIncoming)
        {
            InitializeComponent();

            ClassCreatedBy = enumClassCreatedBy.Constructor2_ReplacePitchRollSensor;

            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            currentSensorEnum = currentSensorEnumIncoming;
            bPitchRollSensorMustBeReplaced = bPitchRollSensorMustBeReplacedIncoming;

            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Window settings are applied before the buttons and text are placed and drawn on
        /// Graphics_ZalriViaForm.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                ex.ToString();

                AddControlsAndCreateObjects();
            }
        }
        /// <summary>
        /// Releases the picture box and the three buttons, detaches their Pressed handlers and
        /// finally closes the form. The null checks let it run even if ButtonSettings stopped
        /// before creating every button.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (YesButton != null)
            {
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                BackButton.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Dispose();
            }

            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            // Closing comes last, after the form's own resources have been handled.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString("Replace arm sensor?", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                            Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                            Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

            // S1 holds the instruction message and S2 the step counter shown as current step over
            // total steps. For example, the arm mode with bArmSensorMustBeReplaced true shows
            // "2/5" and with it false shows "2/4", while the pitch-roll mode always shows "2/4".
            // Any other mode leaves both strings empty, so empty text is drawn.
            string S1 = "";
            string S2 = "";
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ReplaceArmSensor:
                    if (bArmSensorMustBeReplaced)
                    {
                        S2 = "2/5";                        
                    }
                    else
                    {
                        S2 = "2/4";
                    }

                    // Set Strings
                    if (bArmSensorMustBeReplaced)
                    {
                        S1 = mainMenuForm.allTextStrings.SensorReplaceArmWArmLaser;
                    }
                    else
                    {
                        S1 = mainMenuForm.allTextStrings.SensorReplaceArmlaserWArm;

                    }
                    break;
                case enumClassCreatedBy.Constructor2_ReplacePitchRollSensor:
                    S2 = "2/4";
                    if (bPitchRollSensorMustBeReplaced)
                    {
                        S1 = mainMenuForm.allTextStrings.SensorReplacePitchRollWPitchRollCompass;
                    }
                    else
                    {
                        S1 = mainMenuForm.allTextStrings.SensorReplacePitchRollCompassWPitchRoll;
                    }
                    break;
                default:
                    break;
            }
            // The counter's x position is the screen width minus the scaled sum of the side
            // distance and the label width, which right-aligns it against the screen edge. Its y
            // position is used unscaled.
            Graphics_ZalriViaForm.DrawString(S2, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                mainMenuForm.ComputerScreenResolution.Width - (SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false)),
                                                                mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

            // The message is drawn into a rectangle that starts at a top offset of 80 and is
            // scaled to the screen as a whole. Because it is drawn into a rectangle, long text
            // wraps within EntireScreenLabelWidth.
            Graphics_ZalriViaForm.DrawString(S1, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                            80,
                                                                                            mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                            mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
        }
        private void ButtonSettings()
        {
            Rectangle BackButtonRectangle = new Rectangle(Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
                                                            Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height - mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
                                                            mainMenuForm.graphicParameters.MenuBackButtonWidth,
                                                            mainMenuForm.graphicParameters.MenuBackButtonHeight);

            // The Back button is obtained and subscribed on every call, unlike Yes and No.
            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            // When a Yes or No button is already among this form's controls, it is reused by
            // making it visible and bringing it to the front. No handler is added in that case, so
            // Pressed is not subscribed twice when the setup runs again.
            if (this.Controls.Contains(YesButton))
            {
                YesButton.Visible = true;
                YesButton.BringToFront();
            }
            else
            {
                YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
                YesButton.Pressed += new EventHandler(YesButton_Pressed);

            }
            if (this.Controls.Contains(NoButton))
            {
                NoButton.Visible = true;
                NoButton.BringToFront();
            }
            else
            {
                NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithCross(mainMenuForm, this);
                NoButton.Pressed += new EventHandler(NoButton_Pressed);
            }


        }
        /// <summary>
        /// Back and No behave identically. Each opens a new step-1 sensor type form from the main
        /// menu form alone and then disposes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            NewSensorWizard_Step1_SensorTypeForm sensorTypeForm = new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
            sensorTypeForm.Visible = true;
            sensorTypeForm.Activate();

            DisposeAndClose();
        }
        private void NoButton_Pressed(object sender, EventArgs e)
        {
            NewSensorWizard_Step1_SensorTypeForm sensorTypeForm = new NewSensorWizard_Step1_SensorTypeForm(mainMenuForm);
            sensorTypeForm.Visible = true;
            sensorTypeForm.Activate();

            DisposeAndClose();
        }
        /// <summary>
        /// Picks the serial-number step overload that matches this form's mode. The arm overload
        /// takes (form, store, flag) and the pitch-roll overload takes (flag, form, store), again
        /// separated only by argument order. The next form is shown before this one is disposed,
        /// and in the default case nothing opens before this form closes.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            switch (ClassCreatedBy)
            {
                case enumClassCreatedBy.Constructor1_ReplaceArmSensor:
                    NewSensorWizard_SensorSerialNumber sensorSerialNumber = new NewSensorWizard_SensorSerialNumber(mainMenuForm, newSensorWizard_TemporaryStore, bArmSensorMustBeReplaced);
                    sensorSerialNumber.Activate();
                    sensorSerialNumber.Visible = true;
                    break;
                case enumClassCreatedBy.Constructor2_ReplacePitchRollSensor:
                    NewSensorWizard_SensorSerialNumber sensorSerialNumber2 = new NewSensorWizard_SensorSerialNumber(bPitchRollSensorMustBeReplaced, mainMenuForm, newSensorWizard_TemporaryStore);
                    sensorSerialNumber2.Activate();
                    sensorSerialNumber2.Visible = true;
                    break;
                default:
                    break;
            }
            
            DisposeAndClose();
        }
        /// <summary>
        /// Standard disposal of designer components, followed by the base form's disposal.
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
        /// Designer layout with DPI autoscaling at 96 dpi and a fixed starting client size.
        /// SetStandardWindowSettings runs afterwards from AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewSensorWizard_ReplaceArmSensorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_ReplaceArmSensorForm";
            this.Text = "NewSensorWizard_ReplaceArmSensorForm";
            this.ResumeLayout(false);

        }
    }
}
