/*
 * Asks the operator whether the GNSS unit has been moved and the built-in sensor should be
 * calibrated, then sends them on either way. Building the screen marks the question as asked on
 * the main menu form, creates the Yes and No buttons and draws the prompt. Yes opens
 * CalibrateInternalSensorForm marked as coming from the digging warnings, so that form returns to
 * the digging warnings when done. No opens the digging warnings form directly, and both paths
 * close this form afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Sensor.BuiltInSensor
{
    public class CalibrateInternalSensorYesNoForm : ZalriViaForm
    {
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        private System.ComponentModel.IContainer components;

        public CalibrateInternalSensorYesNoForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            try
            {
		// The asked flag is set before the controls are built, so it stays set even if building
		// them throws.
		mainMenuForm.GNSSPitchAndRollCalibrationAsked = true;
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException oom)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // Dispose of this form
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null)
                {
                    YesButton.Dispose();
                }
                if (NoButton != null)
                {
                    NoButton.Dispose();
                }
                System.GC.Collect();
                System.GC.WaitForPendingFinalizers();
                oom.ToString();
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Releases the picture box and buttons, unhooks the button handlers and closes the form
        /// through the shared helper.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }

            if (YesButton != null)
            {
                YesButton.Pressed -= YesButton_Pressed;
            }
            if (NoButton != null)
            {
                NoButton.Pressed -= NoButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (YesButton != null)
            {
                YesButton.Dispose();
            }
            if (NoButton != null)
            {
                NoButton.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        private void LabelSettings()
        {
            // The tracking label is drawn at the form location, offset by the side and top
            // distances from the graphic parameters.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            mainMenuForm.gmc.drawStringMet.DrawYesNoText(Graphics_ZalriViaForm, mainMenuForm.allTextStrings.Sensor_HasGNSSBeenMovedCalibrate, mainMenuForm);
        }

        private void ButtonSettings()
        {
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_Yes);
            YesButton.Pressed += YesButton_Pressed;

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_No);
            NoButton.Pressed += NoButton_Pressed;
        }


        /// <summary>
        /// The calibration form is shown before this one is closed.
        /// </summary>
        private void YesButton_Pressed(object sender, EventArgs e)
        {
            // Go to CalibrateInternalSensorForm
			CalibrateInternalSensorForm goToForm = new CalibrateInternalSensorForm(mainMenuForm, CalibrateInternalSensorForm.WindowComeFrom.DiggingWarning);
		goToForm.Visible = true;
		goToForm.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Go to DiggingWarningsForm
            DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), String.Empty);
            // Exceptions while showing the digging warnings form are swallowed, so this form still
            // closes.
            try
            {
                diggingWarningsForm.Visible = true;
                diggingWarningsForm.Activate();
            }
            catch
            {
            }
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // CalibrateInternalSensorYesNoForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "CalibratepublicSensorYesNoForm";
            this.Text = "CalibratepublicSensorYesNoForm";
            this.ResumeLayout(false);
        }
    }
}
