/*
 * Asks for two measurements on the bucket picture through an on-screen calculator, one step per
 * form instance, and turns them into an angle for the next calibration form. Step 0 marks the
 * height on the picture and prompts for it; Next opens a new instance at step 1 that carries the
 * entered value as HeightValue. Step 1 marks the length. Its Next passes atan(length / height) to
 * CalibrateBucketDoserWithAntennaOnRoofForm, along with the unchanged origin, bucket and
 * new-bucket flag. Back from either step stops sensor calibration and returns to the window that
 * started the sequence, not to step 0.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;
using ZalriVia.Sensor.SerialPortIO;

namespace ZalriVia.MainMenu.Digging
{
	internal class EnterBucketCalValuesDoserRoof : ZalriViaForm
	{
		/// <summary>
		/// 0 while asking for the height, 1 while asking for the length; any other value draws no
		/// picture or prompt.
		/// </summary>
		private int PlaceInSequenceCounter;
		private NewBucketWizard_TemporaryStore newBucket;

		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;

		private NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
		/// <summary>
		/// Meaningful only at step 1, where it holds the height typed at step 0; the value passed
		/// to a step-0 instance is never read.
		/// </summary>
		private float HeightValue;
		private Calculator calculator;
		private Boolean FromNewBucket;
		private System.ComponentModel.IContainer components;

		internal EnterBucketCalValuesDoserRoof(MainMenuForm MainMenuForm, NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, Single HeightValue, Int32 PlaceInSequence, NewBucketWizard_TemporaryStore newBucket, Boolean FromNewBucket)
		{
			mainMenuForm = MainMenuForm;
			PlaceInSequenceCounter = PlaceInSequence;
			this.HeightValue = HeightValue;
			// Each instance starts bucket-sensor calibration again, so the step-1 form repeats
			// this call after step 0 made it.
			mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor);
			InitializeComponent();

			this.windowComeFrom = windowComeFrom;
			this.newBucket = newBucket;
			this.FromNewBucket = FromNewBucket;
			AddControlsAndCreateObjects();
		}

		#region AddControlsAndCreateObjects()
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();
			Bitmap BitMap = CalriLio.PNGImageNamed.BucketFront_WheelLoader();
			Graphics g = Graphics.FromImage(BitMap);

			// Step 0: red horizontal lines at the top and bottom marks, with a vertical arrow
			// between them, show the height to measure.
			if (PlaceInSequenceCounter == 0)
			{
				// Pixel positions on the bucket bitmap that both steps use as the measuring marks.
				Point UpperRightPicturePoint = new Point(332, 258);
				Point LowerLeftPicturePoint = new Point(53, 329);
				g.DrawLine(new Pen(Color.Red), UpperRightPicturePoint.X + 20, UpperRightPicturePoint.Y, LowerLeftPicturePoint.X, UpperRightPicturePoint.Y);
				g.DrawLine(new Pen(Color.Red), LowerLeftPicturePoint.X, LowerLeftPicturePoint.Y, UpperRightPicturePoint.X + 20, LowerLeftPicturePoint.Y);

				mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(UpperRightPicturePoint.X - 100, UpperRightPicturePoint.Y), new Point(UpperRightPicturePoint.X - 100, LowerLeftPicturePoint.Y), g);
				mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height, Graphics_ZalriViaForm);
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(BitMap, Graphics_ZalriViaForm);
			}
			else if (PlaceInSequenceCounter == 1)
			{
				Point UpperRightPicturePoint = new Point(332, 258);
				Point LowerLeftPicturePoint = new Point(53, 329);
				// Step 1: red vertical lines at the left and right marks, with a horizontal arrow
				// 50 pixels below the top mark, show the length.
				g.DrawLine(new Pen(Color.Red), UpperRightPicturePoint.X, UpperRightPicturePoint.Y - 10, UpperRightPicturePoint.X, LowerLeftPicturePoint.Y + 10);
				g.DrawLine(new Pen(Color.Red), LowerLeftPicturePoint.X, UpperRightPicturePoint.Y - 10, LowerLeftPicturePoint.X, LowerLeftPicturePoint.Y + 10);

				mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(UpperRightPicturePoint.X, UpperRightPicturePoint.Y + 50), new Point(LowerLeftPicturePoint.X, UpperRightPicturePoint.Y + 50), g);
				mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Length, Graphics_ZalriViaForm);
				mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(BitMap, Graphics_ZalriViaForm);
			}

			// The calculator holds the number that NextButton_Pressed reads.
			calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
		}
		#endregion

		#region ButtonSettings()
		private void ButtonSettings()
		{
			NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += new EventHandler(BackButton_Pressed);
		}
		#endregion

		#region BackButton_Pressed(), NextButton_Pressed(), GoToRightWindow()
		private void BackButton_Pressed(object sender, EventArgs e)
		{
			GoToRightWindow();
			DisposeAndClose();
		}

		private void NextButton_Pressed(object sender, EventArgs e)
		{
			// A zero entry is normalised to the text "0" so that Convert.ToSingle receives a
			// number it can parse.
			if (calculator.EnteredNumberIsZero)
			{
				calculator.Text = "0";
			}

			if (PlaceInSequenceCounter == 0)
			{
				// The counter advances before the new instance is built, so that instance opens at
				// step 1; this one then closes.
				PlaceInSequenceCounter++;
				new EnterBucketCalValuesDoserRoof(mainMenuForm, windowComeFrom, Convert.ToSingle(calculator.Text), PlaceInSequenceCounter, newBucket, FromNewBucket) { Visible = true }.Activate();
			}
			else
			{
				// Angle in radians from length over height. For example, height 0.5 and length 0.5
				// give atan(1) ≈ 0.785 (45°). A height of 0 with a positive length gives infinity,
				// which atan turns into π/2; 0/0 gives NaN.
				Single Angle = (Single)Math.Atan(Convert.ToSingle(calculator.Text) / HeightValue);

				new CalibrateBucketDoserWithAntennaOnRoofForm(mainMenuForm, windowComeFrom, Angle, newBucket, FromNewBucket) { Visible = true }.Activate();
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Stops calibration and reopens the originating window. All three digging-warning origins
		/// reopen DiggingWarningsForm with a fresh settings check; any other origin opens nothing
		/// before this form closes.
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
					// Failures while showing the warnings form are swallowed, so this form still
					// closes.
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
		#endregion

		#region DisposeAndClose(), Dispose()
		/// <summary>
		/// Releases the calculator and both buttons, then closes the form.
		/// </summary>
		internal override void DisposeAndClose()
		{
			UseFulDisposeMethods.Dispose(calculator);
			UseFulDisposeMethods.Dispose(BackButton);
			UseFulDisposeMethods.Dispose(NextButton);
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
			this.Name = "EnterBucketCalValuesDoserRoof";
			this.Text = "EnterBucketCalValuesDoserRoof";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
