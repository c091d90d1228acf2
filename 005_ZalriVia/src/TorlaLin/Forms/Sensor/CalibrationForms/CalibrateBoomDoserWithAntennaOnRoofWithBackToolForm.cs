/*
 * Runs a stand-still calibration of the boom angle sensor and saves the resulting offset for the
 * current excavator. The constructor switches the serial port supervisor into boom calibration
 * mode and subscribes to its NewSensorData event. Each event adds one boom angle sample and
 * redraws a progress bar and a live angle readout. Once enough samples are in, it averages them,
 * adds a correction from the height difference and boom length, and writes the offset before
 * showing the OK button. Either button stops calibration mode, opens the window matching where the
 * form was opened from, and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;

namespace TorlaLin.Forms.Sensor.CalibrationForms
{
	public class CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm : ZalriViaForm
	{
	    /// <summary>
	    /// The finish check runs before calibrationCounter is incremented, so 72 samples are
	    /// averaged, not 70: on the 72nd event the counter is 71 and 70 &lt; 71 is true.
	    /// </summary>
	    private int iSampleLimit = 70;
		private IContainer components = null;
		private PictureBoxButton MainMenuButton;
        
		private PictureBoxButton OKButton;
        /// <summary>
        /// Chooses which window GoToRightWindow opens once calibration is left.
        /// </summary>
        private NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;

        /// <summary>
        /// Holds boom angle samples in radians, as the readout multiplies them by Intro.radtodeg
        /// for display.
        /// </summary>
        List<float> angleValuesList = new List<float>();
        /// <summary>
        /// Drawing is skipped for any event that arrives while this is false, so progress and
        /// readout are not redrawn over a frame still being drawn.
        /// </summary>
        bool finishedDrawing = true;
        /// <summary>
        /// Divided by the boom length inside Math.Asin, so it must use the same length unit as
        /// ReadBoomLength.
        /// </summary>
        private float heightDifference;

        /// <summary>
        /// Cleared once when the sample limit is reached, after which every later event is ignored.
        /// </summary>
        bool startCollecting = true;
        private int calibrationCounter = 0;

		/// <summary>
		/// mainMenuForm must be assigned before AddControlsAndCreateObjects, which uses it for
		/// drawing, building buttons and subscribing to sensor data.
		/// </summary>
		public CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float heightDifference)
		{
            this.heightDifference = heightDifference;
			mainMenuForm = mainMenuFormIncoming;
            // Calibration mode starts before the data subscription, so only boom calibration
            // samples reach the handler.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BoomSensor);

			InitializeComponent();

            this.windowComeFrom = windowComeFrom;
            AddControlsAndCreateObjects();
		}


        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
            mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, Graphics_ZalriViaForm);

            ButtonSettings();

            // OK stays hidden until an offset has been computed and saved, so the back button is
            // the only way out before then.
            OKButton.Visible = false;

            // Subscribing last means no sample is handled before the buttons and graphics exist.
            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
        }


        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
                // The sample is stored before the limit check, so the event that completes
                // calibration still counts toward the average.
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle);


                if (iSampleLimit < calibrationCounter)
                {
                    // Cleared before the NaN check below, so a NaN result ends collection with
                    // nothing saved and OK still hidden.
                    startCollecting = false;

                    // Example: an average of 0.20 rad, a height difference of 0.5 and a boom
                    // length of 5 give 0.20 + asin(0.1) ≈ 0.20 + 0.1002 = 0.3002 rad. If the ratio
                    // is above 1 in size, Math.Asin yields NaN.
                    float fVal = (float)MathLibrary.GetAverage(angleValuesList.ToArray()) + (float)Math.Asin(heightDifference / mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, true, mainMenuForm));
                    // An offset that is not a number is neither saved nor shown as successful.
                    if (float.IsNaN(fVal)) { return; }
                    // The offset is saved here as soon as it is computed, so OK only has to
                    // navigate.
                    mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BoomSensorString, fVal);

                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, Graphics_ZalriViaForm);

                    PictureBox_ZalriViaForm.Refresh();

                    OKButton.Visible = true;

                    return;
                }

                calibrationCounter++;

                if (finishedDrawing)
                {
                    finishedDrawing = false;
                    Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                    // The fill width grows with the counter relative to iSampleLimit, for example
                    // a counter of 35 gives Math.Round(500 * 35 / 70) = 250 before screen scaling.
                    Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round((double)500 * calibrationCounter / iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));

                    // A 200 by 50 box, scaled to the screen, anchored to the bottom right corner
                    // of the form, for the live angle readout.
                    Rectangle rectangle = new Rectangle(this.Width - SizeAndLocationClass.AdjustToScreenSize(200,false), this.Height - SizeAndLocationClass.AdjustToScreenSize(50, false),
                        SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));

                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, rectangle, true);

                    int ii = 0;
                    // ii is the line index passed by reference. The angle is shown in degrees with
                    // two decimals.
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle * Intro.radtodeg).ToString("F2"), ref ii, mainMenuForm, Graphics_ZalriViaForm, rectangle);

                    PictureBox_ZalriViaForm.Refresh();

                    finishedDrawing = true;
                }

            }
        }

        private void ButtonSettings()
        {
            MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            MainMenuButton.Pressed += MainMenuButton_Pressed;

            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
            OKButton.Pressed += OKButton_Pressed;
        }

        /// <summary>
        /// Nothing is written here because the offset was already saved when sampling finished.
        /// </summary>
        private void OKButton_Pressed(object sender, EventArgs e)
        {
            GoToRightWindow();
        }

        void MainMenuButton_Pressed(object sender, EventArgs e)
		{
            GoToRightWindow();
            DisposeAndClose();
		}


        /// <summary>
        /// Calibration mode is stopped before the next window opens. Origins not listed in the
        /// switch open no window, but the form is still closed.
        /// </summary>
        void GoToRightWindow()
        {
            mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            switch (windowComeFrom)
            {
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    DiggingWarningsForm diggingWarningForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
                    try { diggingWarningForm.Visible = true; diggingWarningForm.Activate(); }
                    catch { }
                    break;
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    EnterSensor.EnterSensorForm esf_EnterSensorForm = new Sensor.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.BoomSensor);
                    esf_EnterSensorForm.Visible = true;
                    esf_EnterSensorForm.Activate();
                    break;
            }

            DisposeAndClose();
        }


		/// <summary>
		/// Unsubscribing from NewSensorData stops sensor events from reaching this form once it is
		/// closed and disposed.
		/// </summary>
		public override void DisposeAndClose()
		{
            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }


            if (mainMenuForm != null)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= serialPortSupervisor_NewSensorData;
            }

            if (MainMenuButton != null)
            {
                MainMenuButton.Pressed -= MainMenuButton_Pressed;
            }

            if (MainMenuButton != null)
            {
                MainMenuButton.Dispose();
            }

            UseFulDisposeMethods.Dispose(OKButton);

            UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// Frees designer components when disposing is true, then lets the base form dispose
		/// itself.
		/// </summary>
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
			// CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.KeyPreview = true;
			this.Name = "CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm";
			this.Text = "CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm";
			this.ResumeLayout(false);

		}
	}
}
