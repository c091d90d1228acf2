/*
 * Runs a stand-still calibration of a bucket angle sensor that sits directly on the bucket and
 * derives two offsets from the averaged angle. The constructor switches the serial port supervisor
 * into bucket calibration mode and subscribes to its NewSensorData event. Each event adds one
 * sample and redraws progress and a live readout. When sampling ends, the average becomes the
 * drain plow bottom offset, and the average minus the ground angle becomes the bucket tip offset.
 * Nothing is persisted until OK. OK then either hands the results to the new bucket wizard and
 * opens its next step, or writes them for an existing bucket and returns to the calling window.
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
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace TorlaLin.Forms.Sensor.CalibrationForms
{
	public class CalibrateBucketDoserWithAntennaOnRoofForm : ZalriViaForm
	{
	    /// <summary>
	    /// The limit check runs before the counter is incremented, so 72 samples are averaged: on
	    /// the 72nd event the counter is 71 and 70 &lt; 71 holds.
	    /// </summary>
	    private int iSampleLimit = 70;
		private IContainer components = null;
		private PictureBoxButton MainMenuButton;
		private PictureBoxButton OKButton;

        /// <summary>
        /// Chooses the window GoToRightWindow opens. Constructor53_EnterBucketForm reopens the
        /// bucket entry form for newBucket.
        /// </summary>
        private NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;

        /// <summary>
        /// Bucket angle samples in radians, as the readout converts them with Intro.radtodeg.
        /// </summary>
        List<float> angleValuesList = new List<float>();
        /// <summary>
        /// Drawing is skipped for events that arrive while this is false.
        /// </summary>
        bool finishedDrawing = true;

        bool startCollecting = true;
        private int calibrationCounter = 0;

        /// <summary>
        /// Subtracted from the averaged angle to get the bucket tip offset, and passed on to the
        /// next wizard form.
        /// </summary>
        private float angleOnGround;
        /// <summary>
        /// Its BucketName is the key for every write on OK and for reopening EnterBucketForm, so it
        /// must not be null when those paths run.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucket;
	    /// <summary>
	    /// Chooses on OK between filling the wizard's temporary store and writing straight to the
	    /// stored bucket settings.
	    /// </summary>
	    private bool fromNewBucket;

        /// <summary>
        /// Set only when sampling completes, so it keeps its default of zero until then.
        /// </summary>
        private float fBucketOffsetToBucketTip;
        /// <summary>
        /// Equal to the raw averaged angle. It is written for the bucket on OK in both branches.
        /// </summary>
        private float fBucketOffsetDrainPlowBottom;

		/// <summary>
		/// mainMenuForm must be set before AddControlsAndCreateObjects, which draws, builds the
		/// buttons and subscribes to sensor data.
		/// </summary>
		public CalibrateBucketDoserWithAntennaOnRoofForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float angleOnGround, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket)
		{
		    this.fromNewBucket = fromNewBucket;
		    this.newBucket = newBucket;
            this.angleOnGround = angleOnGround;
			mainMenuForm = mainMenuFormIncoming;
            // Starts calibration in the directly-on-bucket sensor mode before the subscription, so
            // samples come from that mode.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket);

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

            // OK stays hidden until both offsets exist, so it cannot save zero values.
            OKButton.Visible = false;

            // Subscribing last keeps events away until the buttons and graphics are ready.
            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
        }


        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
                // Added before the limit check, so the completing event's sample is part of the
                // average.
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);


                if (iSampleLimit < calibrationCounter)
                {
                    // Cleared first so later events add no more samples once the offsets are
                    // fixed.
                    startCollecting = false;

                    float fVal = (float)MathLibrary.GetAverage(angleValuesList.ToArray());
                    this.fBucketOffsetDrainPlowBottom = fVal;
                    // Example: an average of 0.30 rad with angleOnGround of 0.10 rad gives a drain
                    // plow bottom offset of 0.30 and a bucket tip offset of 0.20.
                    fBucketOffsetToBucketTip = fVal - angleOnGround;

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
                    // Fill width is 500 times calibrationCounter divided by iSampleLimit before
                    // scaling, for example 14 samples give Math.Round(100.0) = 100.
                    Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round((double)500 * calibrationCounter / iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));

                    // A 200 by 50 box, scaled to the screen, at the bottom right corner, for the
                    // current angle in degrees.
                    Rectangle rectangle = new Rectangle(this.Width - SizeAndLocationClass.AdjustToScreenSize(200, false), this.Height - SizeAndLocationClass.AdjustToScreenSize(50, false),
                        SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));

                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, rectangle, true);

                    int ii = 0;
                    // ii is passed by reference as the line index inside the box.
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle * Intro.radtodeg).ToString("F2"), ref ii, mainMenuForm, Graphics_ZalriViaForm, rectangle);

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

        private void OKButton_Pressed(object sender, EventArgs e)
        {
            // The drain plow bottom offset is written for the bucket in both branches.
            mainMenuForm.ex.WriteBucketOffsetDrainPlowBottom(newBucket.BucketName, fBucketOffsetDrainPlowBottom);

            // For a new bucket the tip offset and success flag go into the temporary store, and
            // the length step of the wizard opens with the same origin and ground angle. This
            // branch closes the form directly instead of going through GoToRightWindow.
            if (fromNewBucket)
            {
                newBucket.BucketCalibration_BucketAngle = fBucketOffsetToBucketTip;
                newBucket.BucketCalibration_Successful = true;

                LengthBoomBladeSideDoserWithRoof lbbsdwr = new LengthBoomBladeSideDoserWithRoof(mainMenuForm, windowComeFrom, newBucket, fromNewBucket, angleOnGround);
                lbbsdwr.Visible = true;
                lbbsdwr.Activate();
                DisposeAndClose();
            }
            else
            {
                // For an existing bucket the tip offset and the calibrated flag are written at
                // once, then GoToRightWindow stops calibration and navigates.
                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(newBucket.BucketName, fBucketOffsetToBucketTip);
                mainMenuForm.ex.WriteBoolBucketCalibrated(newBucket.BucketName, true);
                GoToRightWindow();
            }
        }

        void MainMenuButton_Pressed(object sender, EventArgs e)
		{
            GoToRightWindow();
            DisposeAndClose();
		}


        /// <summary>
        /// Calibration mode stops first. The four digging-warning origins rebuild
        /// DiggingWarningsForm from a fresh settings check. Other origins, through the default
        /// case, open nothing, and the form is closed in every case.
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
                    // Any exception from showing or activating the warnings form is swallowed, so
                    // DisposeAndClose below still runs.
                    try { diggingWarningForm.Visible = true; diggingWarningForm.Activate(); }
                    catch { }
                    break;
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    EnterSensor.EnterSensorForm esf = new EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.BucketSensor);
                    esf.Visible = true;
                    esf.Activate();
                    break;
                case NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                    EnterBucketForm enterBucketForm = new EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, newBucket.BucketName, 0, 0);
                    enterBucketForm.Visible = true;
                    enterBucketForm.Activate();
                    break;
                default:
                    break;
            }

            DisposeAndClose();
        }


        /// <summary>
        /// Removing the NewSensorData handler means no sample reaches this form after it is
        /// disposed. MainMenuButton's Pressed handler is also detached before the button is
        /// disposed.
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
		/// Frees designer components when disposing is true, then disposes the base form.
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
			// CalibrateBucketDoserWithAntennaOnRoofForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.KeyPreview = true;
			this.Name = "CalibrateBucketDoserWithAntennaOnRoofForm";
			this.Text = "CalibrateBucketDoserWithAntennaOnRoofForm";
			this.ResumeLayout(false);

		}
	}
}
