/*
 * Calibrates a bucket-mounted angle sensor by averaging a run of readings taken while the machine
 * stands still, then derives two offsets from that average. The constructor starts sensor
 * calibration on the shared serial port supervisor, and AddControlsAndCreateObjects subscribes to
 * its NewSensorData event. Each event appends the current bucket angle and draws a progress bar;
 * after enough samples the handler computes the offsets and shows the OK button. OK writes the
 * offsets and returns either to the new-bucket summary or to the window named by windowComeFrom.
 * Every exit stops calibration and unsubscribes from the sensor events before the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Digging
{
	internal class CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm : ZalriViaForm
	{
		PictureBoxButton MainMenuButton;
		PictureBoxButton OKButton;

		/// <summary>
		/// Raw bucket-angle samples, in the unit the supervisor reports (radians, given the degree
		/// conversion applied when a sample is displayed), averaged once collection ends.
		/// </summary>
		private List<Single> angleValuesList = new List<Single>();

		/// <summary>
		/// Which window opened this one; the OK handler and GoToRightWindow use it to decide where
		/// to go next.
		/// </summary>
		private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
		/// <summary>
		/// Reference angle supplied by the caller and subtracted from the averaged reading to give
		/// the bucket-tip offset; it must be in the same unit as the samples.
		/// </summary>
		private Single angleOnGround;
		/// <summary>
		/// Number of events handled without finishing. The sample is added before the check, so
		/// with a limit of 70 the run ends on the 72nd event and the average covers 72 samples.
		/// </summary>
		private Int32 calibrationCounter;
		Int32 iSampleLimit = 70;
		NewBucketWizard_TemporaryStore newBucket;
		/// <summary>
		/// Guard that skips drawing the progress frame while an earlier redraw has not finished.
		/// </summary>
		private bool finishedDrawing = true;
		/// <summary>
		/// Cleared once the average is taken, so later sensor events add nothing and the result
		/// stays fixed.
		/// </summary>
		private bool startCollecting = true;
		/// <summary>
		/// True when opened from the new-bucket wizard; OK then stores the results in newBucket and
		/// opens its summary instead of writing the calibration angle to storage.
		/// </summary>
		private bool fromNewBucket;

		/// <summary>
		/// Averaged reading minus angleOnGround.
		/// </summary>
		private float fBucketOffsetToBucketTip;
		/// <summary>
		/// The plain average of the collected samples.
		/// </summary>
		private float fBucketOffsetDrainPlowBottom;
		private System.ComponentModel.IContainer components;


		internal CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm(MainMenuForm MainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, Single angleOnGround, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket)
		{
			this.fromNewBucket = fromNewBucket;
			this.newBucket = newBucket;
			this.angleOnGround = angleOnGround;
			mainMenuForm = MainMenuFormIncoming;
			// Calibration starts before the controls exist, and sensor events raised before
			// AddControlsAndCreateObjects subscribes are not collected.
			mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket);

			InitializeComponent();

			this.windowComeFrom = windowComeFrom;
			AddControlsAndCreateObjects();
		}

		#region AddControlsAndCreateObjects()
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
			mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, Graphics_ZalriViaForm);
			ButtonSettings();
			// OK stays hidden until the sample run completes, so the offsets cannot be saved from
			// a partial average.
			OKButton.Visible = false;
            // From here on every sensor update runs serialPortSupervisor_NewSensorData;
            // DisposeAndClose removes this subscription.
            mainMenuForm.serialPortSupervisor.NewSensorData += serialPortSupervisor_NewSensorData;
		}

        private void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting == true)
            {
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle);
            
                // Example: samples averaging 0.30 with angleOnGround 0.10 give a drain-plow-bottom
                // offset of 0.30 and a bucket-tip offset of 0.20.
                if (iSampleLimit < calibrationCounter)
                {
                    startCollecting = false;
                    Single[] ArrayToComputeFrom = angleValuesList.ToArray();
                    Single SingleValueToBeSaved = UsefulMathMethods.GetAverage(ArrayToComputeFrom);
                    fBucketOffsetDrainPlowBottom = SingleValueToBeSaved;

                    fBucketOffsetToBucketTip = SingleValueToBeSaved - angleOnGround;

                    // Repaints the background to erase the progress bar and angle box before the
                    // success text is drawn.
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, Graphics_ZalriViaForm);
                    PictureBox_ZalriViaForm.Refresh();
                    OKButton.Visible = true;
                }
                else
                {
                    calibrationCounter++;

                    if (finishedDrawing)
                    {
                        finishedDrawing = false;

                        // The progress frame is 500 design units wide and the fill is 500 *
                        // counter / 70, scaled to the screen; for example, counter 35 fills 250.
                        Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite),
                            SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));

                        Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite),
                        SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round((Double)(500 * (double)calibrationCounter / (double)iSampleLimit)), 100), SizeAndLocationClass.AdjustMentType.Width));

                        // Box for the live angle reading, 200 by 50 scaled units, anchored to the
                        // form's lower right corner.
                        Rectangle BucketAngleRectangle = new Rectangle(Width - SizeAndLocationClass.AdjustToScreenSize(200, false), Height - SizeAndLocationClass.AdjustToScreenSize(50, false),
                            SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));

                        mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, BucketAngleRectangle, true); 
                        // DrawSensorInfoWhenCalibratingLine takes a line position by ref; only one
                        // line is drawn here, so the position starts at 0 and is not read again.
                        Int32 iDistanceIteratorPlaceDummy = 0;

                        // The reading is multiplied by 180/π to show degrees with two decimals, so
                        // 0.5 shows as 28.65.
                        mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (57.29577951308232 * mainMenuForm.serialPortSupervisor.BucketAngle_UpdatedFromGetBucketAngle).ToString("F2"),
                            ref iDistanceIteratorPlaceDummy, mainMenuForm, Graphics_ZalriViaForm, BucketAngleRectangle);

                        PictureBox_ZalriViaForm.Refresh();

                        finishedDrawing = true;
                    }
                }
            }
        }
		#endregion

		private void ButtonSettings()
		{
			MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			MainMenuButton.Pressed += new EventHandler(MainMenuButton_Pressed);
			OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
			OKButton.Pressed += new EventHandler(OKButton_Pressed);
		}

		private void OKButton_Pressed(object sender, EventArgs e)
		{
            // The drain-plow-bottom offset is written under the bucket name on both paths; only
            // where the tip offset goes differs.
            mainMenuForm.ex.WriteBucketOffsetDrainPlowBottom(newBucket.BucketName, fBucketOffsetDrainPlowBottom);

            if (fromNewBucket)
            {
                // Results go into the wizard's temporary store, and the summary form receives that
                // same object.
                newBucket.BucketCalibration_BucketAngle = fBucketOffsetToBucketTip;
                newBucket.BucketCalibration_Successful = true;
                mainMenuForm.serialPortSupervisor.StopSensorCalibration();

                // The summary constructor depends on the origin; only the new-sensor width step
                // uses the (form, bucket, 0) overload.
                if (windowComeFrom == NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1_NewSensorWizard_Step4_WidthForm)
                {
                    new NewBucketWizard_Summary(mainMenuForm, newBucket, 0) { Visible = true }.Activate();
                }
                else
                {
                    new NewBucketWizard_Summary(newBucket, string.Empty, 0, mainMenuForm) { Visible = true }.Activate();
                }
                DisposeAndClose();
            }
            else
            {
                // Existing bucket: the tip offset is written straight to storage, then
                // GoToRightWindow stops calibration and closes this form.
                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(newBucket.BucketName, fBucketOffsetToBucketTip);
                GoToRightWindow();
            }
		}
		void MainMenuButton_Pressed(Object sender, EventArgs e)
		{
			GoToRightWindow();
			DisposeAndClose();
		}

		/// <summary>
		/// Stops calibration, opens the window that matches windowComeFrom, and closes this form.
		/// All three digging-warning origins reopen DiggingWarningsForm with a fresh settings
		/// check; any other value opens nothing before closing.
		/// </summary>
		private void GoToRightWindow()
		{
			mainMenuForm.serialPortSupervisor.StopSensorCalibration();
			switch (windowComeFrom)
			{
				case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
				case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
					{
						DiggingWarningsForm ThisForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
						// Exceptions while showing the warnings form are swallowed, so this form
						// still closes.
						try
						{
							ThisForm.Visible = true;
							ThisForm.Activate();
						}
						catch { }
						break;
					}
				case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
					new EnterSensorForm(mainMenuForm, enumTypeOfSensor.BucketSensor) { Visible = true }.Activate();
					break;
				case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
					new EnterBucketForm(mainMenuForm, mainMenuForm.ex.GetCurrentExcavatorName, newBucket.BucketName, 0, 0) { Visible = true }.Activate();

					break;
				case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
					{
						DiggingWarningsForm ThisForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
						try
						{
							ThisForm.Visible = true;
							ThisForm.Activate();
						}
						catch { }
						break;
					}
				case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
					{
						DiggingWarningsForm ThisForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");
						try
						{
							ThisForm.Visible = true;
							ThisForm.Activate();
						}
						catch { }
						break;
					}
			}
			DisposeAndClose();
		} 

		#region DisposeAndClose(), Dispose()
		/// <summary>
		/// Detaches the sensor-data handler first so no sample reaches a closing form, then
		/// releases the buttons and closes.
		/// </summary>
		internal override void DisposeAndClose()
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
				MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
			}
			if (MainMenuButton != null)
			{
				MainMenuButton.Dispose();
			}
			UseFulDisposeMethods.Dispose(OKButton);
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} 
		#endregion

		#region InitializeComponent()
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(638, 455);
			this.KeyPreview = true;
			this.Name = "CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm";
			this.Text = "CalibrateBucketDoserWithAntennaOnRoofWithBackToolForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
