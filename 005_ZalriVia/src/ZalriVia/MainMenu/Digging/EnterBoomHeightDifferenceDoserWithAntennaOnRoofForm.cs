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
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Digging
{   
	/// <summary>
	/// The top form of the two used of enter boom height difference when the arm sensor is outside the cabin.
	/// </summary>
	internal class EnterBoomHeightDifferenceDoserWithAntennaOnRoofForm:ZalriViaForm    
	{
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
        Calculator calculator;
        Bitmap plussBitmap = null;
        Bitmap minusBitmap = null;

        #region The constructor

        /// <summary>
        /// The constructor used by the form
        /// </summary>
        /// <param name="mainMenuFormIncoming">
        /// The mainmenu form passed along
        /// </param>
		internal EnterBoomHeightDifferenceDoserWithAntennaOnRoofForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom)
		{
			mainMenuForm = mainMenuFormIncoming;
            // Calibration mode for the boom sensor starts as soon as the form is built. Every way
            // out goes through GoToRightWindow, which stops it, or through NextButton_Pressed,
            // which hands over to the calibration form.
            mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BoomSensor);
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            this.windowComeFrom = windowComeFrom;
			AddControlsAndCreateObjects();
		}

		/// <summary>
		/// The public facing method used by other forms for added controls
		/// </summary>
        internal override void AddControlsAndCreateObjects()
		{
            // Both pictures are loaded fresh for each form instance, so the red lines below are
            // drawn only on this instance's copies and do not pile up across visits.
            plussBitmap = global::CalriLio.PNGImageNamed.Calibrate_ArmSensor_Illustration_421x260();
            minusBitmap = global::CalriLio.PNGImageNamed.BoomLength_WheelLoader();

			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			ButtonSettings();

			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts,Graphics_ZalriViaForm);


            #region Draw red lines and arrows on the to and minus pictures

            // Draw on the plus picture
            Graphics g = Graphics.FromImage(plussBitmap);

            // the red start position
            Point pStart = new Point(384, 30);

            //the red end position
            Point pStop = new Point(157, 140);

            // The lines are drawn on the pictures in memory, if not done this way the pictures will have to be saved and read to the filesystem, giving loss of time (and promts the user one
            // extra time for writing the file.
            g.DrawLine(new Pen(Color.Red), pStart.X + 20, pStart.Y, pStop.X, pStart.Y);
            // The two horizontal lines mark the start and stop heights. With pStart (384, 30) and
            // pStop (157, 140) they run from x 157 to 404, at y 30 and at y 140.
            g.DrawLine(new Pen(Color.Red), pStop.X, pStop.Y, pStart.X + 20, pStop.Y);
            // The arrow sits 100 pixels left of pStart.X, at x 284, and spans between the two
            // lines, from y 30 to y 140.
            mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(pStart.X - 100, pStart.Y), new Point(pStart.X - 100, pStop.Y), g);


            // The plus picture is shown first, so it matches the calculator's initial sign state.
            mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(plussBitmap, Graphics_ZalriViaForm);

            // the red start position
            Graphics g2 = Graphics.FromImage(minusBitmap);
            // On the minus picture the lines run from x 87 to 345, at y 27 and at y 242. The arrow
            // is drawn at x 225.
            pStart = new Point(325, 27);

            //the red end position
            pStop = new Point(87, 242);

            // The lines are drawn on the pictures in memory, if not done this way the pictures will have to be saved and read to the filesystem, giving loss of time (and promts the user one
            // extra time for writing the file.
            g2.DrawLine(new Pen(Color.Red), pStart.X + 20, pStart.Y, pStop.X, pStart.Y);
            g2.DrawLine(new Pen(Color.Red), pStop.X, pStop.Y, pStart.X + 20, pStop.Y);

            mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(pStart.X - 100, pStart.Y), new Point(pStart.X - 100, pStop.Y), g2);
            #endregion

			// The calculator raises sign events that swap which illustration is shown. Both
			// handlers must be attached before the user can press a sign key.
			calculator = mainMenuForm.gmc.calculatorMet.GetMeterPlussMinusCalculator(this);
			calculator.MinusButtonPressed +=new Calculator.MinusButtonPressedEventHandler(calculator_MinusButtonPressed);
			calculator.PlussButtonPressed +=new Calculator.PlussButtonPressedEventHandler(calculator_PlussButtonPressed);
		}


		/// <summary>
		/// The background, the text and the picture are redrawn in that order, because the new
		/// picture is painted over whatever was shown before. Skipping the background redraw would
		/// leave parts of the other picture visible.
		/// </summary>
		private void calculator_PlussButtonPressed(object sender, EventArgs e)
		{
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts,Graphics_ZalriViaForm);

			mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(plussBitmap, Graphics_ZalriViaForm);

			// The off-screen drawing appears only after the picture box is refreshed.
			PictureBox_ZalriViaForm.Refresh();
		}

		/// <summary>
		/// This mirrors the plus handler and shows the minus illustration instead.
		/// </summary>
		private void calculator_MinusButtonPressed(object sender, EventArgs e)
		{
			mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

			mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_HeightBetweenBolts,Graphics_ZalriViaForm);

			mainMenuForm.gmc.graphBitmapMet.DrawPlussMinusCalculatorPicture(minusBitmap, Graphics_ZalriViaForm);

			PictureBox_ZalriViaForm.Refresh();
		}


		#endregion

		#region ButtonSettings

		/// <summary>
		/// The buttons of this form are set here
		/// </summary>
		private void ButtonSettings()
		{
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm,this);
			NextButton.Pressed +=new EventHandler(NextButton_Pressed);

			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm,this);
			BackButton.Pressed +=new EventHandler(BackButton_Pressed);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			GoToRightWindow();
			DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
            // When the entered value counts as zero, the text is forced to "0" so that the
            // conversion below gets a parseable number and not an empty or partial entry.
            if(calculator.EnteredNumberIsZero)
            {
                calculator.Text = "0";
            }

            // Convert.ToSingle parses with the current culture and throws a FormatException on
            // text it cannot read. The value keeps the sign chosen on the calculator.
            float heightDifference = Convert.ToSingle(calculator.Text);

            // Display the form
            new CalibrateBoomDoserWithAntennaOnRoofForm(mainMenuForm, windowComeFrom, heightDifference) { Visible = true }.Activate();

			DisposeAndClose();
		}

		#endregion

		/// <summary>
		/// To be able to give the right upward/downward going data
		/// </summary>
		private void GoToRightWindow()
		{
			// Calibration is stopped before any navigation, so the serial supervisor leaves
			// calibration mode whichever window comes next.
			mainMenuForm.serialPortSupervisor.StopSensorCalibration();

            // Only these origins lead back to a window. For any other value of windowComeFrom,
            // nothing is opened and the form just closes.
            switch (windowComeFrom)
            {
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                {
                    // Do the actual goto
                    DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "");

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
                    // Returning to the sensor entry form always uses the boom sensor type,
                    // matching the calibration started in the constructor.
                    EnterSensorForm enterSensorForm = new EnterSensorForm(mainMenuForm, enumTypeOfSensor.BoomSensor);
                    // Display the form
                    enterSensorForm.Visible = true;
                    enterSensorForm.Activate();

                    break;
                }
            }
			DisposeAndClose();
		}

		#region Dispose

		/// <summary>
		/// Only the controls created by this form are disposed here. The bitmaps and the form
		/// itself are handled by CloseAndDispose.
		/// </summary>
		internal override void DisposeAndClose()
		{
			//Kill objects to free memory
            UseFulDisposeMethods.Dispose(calculator);

            UseFulDisposeMethods.Dispose(BackButton);
          
            UseFulDisposeMethods.Dispose(NextButton);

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
            // EnterBoomHeightDifferenceDoserWithAntennaOnRoofForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.KeyPreview = true;
            this.Name = "EnterBoomHeightDifferenceDoserWithAntennaOnRoofForm";
            this.Text = "EnterBoomHeightDifferenceDoserWithAntennaOnRoofForm";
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
