/*
 * Works out the boom sensor's standard offset from live sensor data and saves it. Each
 * NewSensorData event adds the current boom angle to a list and advances a progress bar. Once the
 * count passes iSampleLimit, the samples are averaged and the arcsine of the entered height
 * difference over the stored boom length is added. The result is written as the boom sensor
 * offset, the screen shows the success text, and the OK button appears. The OK and back buttons
 * both stop calibration, open the form chosen by windowComeFrom and close this one.
 * DisposeAndClose detaches the sensor handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Digging;
using ZalriVia.MainMenu.Settings.SensorSettings;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.ObjectClasses;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.Sensor;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Digging
{   
	/// <summary>
	/// The calibration form used
	/// </summary>
	internal class CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm:ZalriViaForm    
	{
		/// <summary>
		/// Back button; like OK, it leaves through GoToRightWindow.
		/// </summary>
		private PictureBoxButton MainMenuButton;
        /// <summary>
        /// Hidden until a valid offset has been written, so OK only means success.
        /// </summary>
        private PictureBoxButton OKButton;
        /// <summary>
        /// Decides which form GoToRightWindow opens when this one closes.
        /// </summary>
        private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;

		#region Sampling
        /// <summary>
        /// The number of sensor samples to collect before the average is calculated
        /// </summary>
		private int iSampleLimit = 70;
		
        /// <summary>
        /// Vertical distance entered on the previous screen; it is divided by the boom length and
        /// passed to Math.Asin.
        /// </summary>
        float heightDifference;

		/// <summary>
		/// Every raw boom angle received while collecting, including the one that ends collection,
		/// so 72 samples are averaged when iSampleLimit is 70.
		/// </summary>
		System.Collections.Generic.List<float> angleValuesList = new System.Collections.Generic.List<float>();

        /// <summary>
        /// Counts handled events and drives the progress bar: 35 of 70 fills round(500 * 35 / 70) =
        /// 250 of the 500-wide frame.
        /// </summary>
        int calibrationCounter = 0;
        /// <summary>
        /// Skips a progress redraw if another event arrives while one is still drawing.
        /// </summary>
        bool finishedDrawing = true;
        /// <summary>
        /// Cleared once the result is computed, so later sensor events are ignored, including when
        /// the offset is NaN.
        /// </summary>
        bool startCollecting = true;
		#endregion
        #region Constructor

        /// <summary>
        /// The constructor used by the form
        /// </summary>
        /// <param name="mainMenuFormIncoming">
        /// The mainmenu form passed along
        /// </param>
		internal CalibrateBoomDoserWithAntennaOnRoofWithBackToolForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, float heightDifference)
		{
            this.heightDifference = heightDifference;
			mainMenuForm = mainMenuFormIncoming;
            // Calibration is started before the form is built, so sensor data is already flowing
            // when the handler is attached.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BoomSensor);

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.windowComeFrom = windowComeFrom;
			// Runs after windowComeFrom is set, and the handler it attaches needs the buttons it
			// creates.
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// The public facing method used by other forms for added controls
		/// </summary>
        internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(this.Graphics_ZalriViaForm);

			mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, Graphics_ZalriViaForm);

			ButtonSettings();

			OKButton.Visible = false;

            // Attached last so the first sample never arrives before OKButton exists.
            mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
		}
		#endregion

        void serialPortSupervisor_NewSensorData(object sender, EventArgs e)
        {
            if (startCollecting)
            {
            
                angleValuesList.Add(mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle);
                // Trace: event n sees a counter of n - 1, so the limit of 70 is passed on event
                // 72.
                if (iSampleLimit < calibrationCounter)
                {
                    startCollecting = false;

                    float[] angleValuesArray = angleValuesList.ToArray();
                    float avarageFloat = UsefulMathMethods.GetAverage(angleValuesArray);

                    // Add the angle given by the height difference and the boom length
                    float angle = avarageFloat + (float)(Math.Asin(heightDifference / mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, true, mainMenuForm)));
                    // An offset that is not a number is neither saved nor shown as successful.
                    if (float.IsNaN(angle)) { return; }

                    // Stored under the current excavator's name and the boom sensor key.
                    mainMenuForm.ex.WriteStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,  mainMenuForm.ex.BoomSensorString, angle);


                    // The background is redrawn first so the success text replaces the standstill
                    // message and progress bar.
                    mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);
                    mainMenuForm.gmc.drawStringMet.DrawStandStillCalibrating(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful, Graphics_ZalriViaForm);


                    PictureBox_ZalriViaForm.Refresh();


                    OKButton.Visible = true;

                    // Returns so the final event neither increments the counter nor draws progress
                    // over the success screen.
                    return;
                }

                calibrationCounter++;

                if (finishedDrawing)
                {
                    finishedDrawing = false;
                    // Both rectangles are scaled by width to the screen, and the frame and fill
                    // share the same origin.
                    Graphics_ZalriViaForm.DrawRectangle(new Pen(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
                    Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round(500 * (double)calibrationCounter / iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));

                    // Where the area for the sensor info is located
                    Rectangle wifiGpsStatusRectangle = new Rectangle(this.Width - SizeAndLocationClass.AdjustToScreenSize(200, false), this.Height - SizeAndLocationClass.AdjustToScreenSize(50, false), SizeAndLocationClass.AdjustToScreenSize(200, false), SizeAndLocationClass.AdjustToScreenSize(50, false));
                    mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(this.Graphics_ZalriViaForm, wifiGpsStatusRectangle, true);

                    // Passed by ref so the drawing helper can change it; the value is not read
                    // afterwards.
                    int zero = 0;
                    // Shows the latest raw boom angle, scaled, with two decimals.
                    mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine(mainMenuForm.allTextStrings.Sensor_Angle + ": " + (57.29577951308232 * mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle).ToString("F2"), ref zero, mainMenuForm, Graphics_ZalriViaForm, wifiGpsStatusRectangle);
                    PictureBox_ZalriViaForm.Refresh();
                    finishedDrawing = true;
                }
            }
        }

		#region ButtonSettings

		/// <summary>
		/// The buttons of this form are set here
		/// </summary>
		private void ButtonSettings()
		{
			MainMenuButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
			MainMenuButton.Pressed +=new EventHandler(MainMenuButton_Pressed);


            OKButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);

			OKButton.Pressed +=new EventHandler(OKButton_Pressed);
		}


		private void OKButton_Pressed(object sender, EventArgs e)
		{
			GoToRightWindow();
		}

		private void MainMenuButton_Pressed(object sender, EventArgs e)
		{
			GoToRightWindow();
			DisposeAndClose();
		}

		#endregion
		/// <summary>
		/// To be able to give the right upward/downward going data
		/// </summary>
		private void GoToRightWindow()
		{
			// Calibration is stopped before another form opens, whichever way this form is left.
			mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            // Any windowComeFrom value not listed opens no form, but the form still closes.
            switch (windowComeFrom)
            {
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    {
                        // Do the actual goto
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm,mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

                        // Exceptions from showing the warnings form are swallowed, so this form
                        // still closes below.
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch
                        {
                            // Sometimes an exception is thrown when the DiggingWarningsForm is shown
                            // Somehow the objects will then disappear and the app will crash
                            // Catching it makes sure that nothing evil is happening
                        }

                        break;
                    }
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    {
                        EnterSensorForm newChildWindow = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.BoomSensor);
                        // Display the form
                        newChildWindow.Visible = true;
                        newChildWindow.Activate();

                        break;
                    }
            }
			DisposeAndClose();
		}

		#region Dispose
		internal override void DisposeAndClose()
		{
			if(mainMenuForm != null)
			{
				// Must be detached, or sensor events would keep drawing on a disposed form.
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}

			//Kill objects to free memory
			if(mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
			
			if(MainMenuButton != null)
			{
				MainMenuButton.Pressed -= new EventHandler(MainMenuButton_Pressed);
			}

			if(MainMenuButton != null)
			{
				MainMenuButton.Dispose();
			}

            // The OK button's handler is not detached here; only the button is disposed.
            UseFulDisposeMethods.Dispose(OKButton);

            UseFulDisposeMethods.CloseAndDispose(this);

		}

		#endregion

		#region Windows Form Designer generated code
        /// <summary>
        /// The form has been changed slightly to adjust for the user. 
        /// </summary>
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

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components = null;

		#endregion

	}
}
