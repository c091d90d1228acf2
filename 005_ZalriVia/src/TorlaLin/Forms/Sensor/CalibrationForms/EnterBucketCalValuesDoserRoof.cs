/*
 * Collects two measurements on a calculator screen and turns them into an angle for calibrating
 * the bucket sensor of a dozer with its antenna on the roof. The form is shown twice in a row.
 * Step 0 asks for the digging height and step 1 for the digging length, each over a bucket image
 * marked with red guide lines and an arrow. Next at step 0 opens a new instance that carries the
 * entered height. Next at step 1 computes atan(length / height) and passes it to
 * CalibrateBucketDoserWithAntennaOnRoofForm. Bucket sensor calibration starts in every
 * constructor, and this form stops it only when Back is pressed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Presentation.Components;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Sensor;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using static TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm;

namespace TorlaLin.Forms.Sensor.CalibrationForms {
	public class EnterBucketCalValuesDoserRoof : ZalriViaForm {
		/// <summary>
		/// 0 is the height step and 1 is the length step; any other value draws no guide image but
		/// still creates the calculator.
		/// </summary>
		private int placeInSequenceCounter;
		private NewBucketWizard_TemporaryStore newBucket;
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private enumClassCreatedBySensorCalibrationWindow windowComeFrom;
		/// <summary>
		/// Holds the height entered at step 0; it is read only at step 1, as the divisor of the
		/// angle.
		/// </summary>
		private float heightValue;
		private Calculator calculator;
		private bool fromNewBucket;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Calibration starts before the controls are built, so it is already running while the
		/// user types; the step-1 instance starts it again.
		/// </summary>
		public EnterBucketCalValuesDoserRoof(MainMenuForm mainMenuFormIncoming, enumClassCreatedBySensorCalibrationWindow windowComeFrom, float heightValue, int placeInSequence, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket) {
			this.mainMenuForm = mainMenuFormIncoming;
			this.placeInSequenceCounter = placeInSequence;
			this.heightValue = heightValue;
			this.mainMenuForm.serialPortSupervisor.StartSensorCalibration(enumTypeOfSensor.BucketSensor);
			InitializeComponent();
			this.windowComeFrom = windowComeFrom;
			this.newBucket = newBucket;
			this.fromNewBucket = fromNewBucket;
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects() {
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();

			Bitmap bitmap = ImageFileRetriever.BucketFront_WheelLoader();
			Graphics apk = Graphics.FromImage(bitmap);

			// Step 0 draws horizontal lines at y=258 and y=329 spanning x=53..352, with a vertical
			// arrow between them at x=232, to mark the height.
			if(placeInSequenceCounter == 0) {
				Point leftLineUp = new Point(332, 258);
				Point leftLDown = new Point(53, 329);

				apk.DrawLine(new Pen(Color.Red), leftLineUp.X + 20, leftLineUp.Y, leftLDown.X, leftLineUp.Y);
				apk.DrawLine(new Pen(Color.Red), leftLDown.X, leftLDown.Y, leftLineUp.X + 20, leftLDown.Y);
				mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(leftLineUp.X - 100, leftLineUp.Y), new Point(leftLineUp.X - 100, leftLDown.Y), apk);

				this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Height, this.Graphics_ZalriViaForm);
				this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, this.Graphics_ZalriViaForm);
			} else if(placeInSequenceCounter == 1) {
				Point leftLineUp = new Point(332, 258);
				Point leftLDown = new Point(53, 329);

				apk.DrawLine(new Pen(Color.Red), leftLineUp.X, leftLineUp.Y - 10, leftLineUp.X, leftLDown.Y + 10);
				apk.DrawLine(new Pen(Color.Red), leftLDown.X, leftLineUp.Y - 10, leftLDown.X, leftLDown.Y + 10);
				mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(new Point(leftLineUp.X, leftLineUp.Y + 50), new Point(leftLDown.X, leftLineUp.Y + 50), apk);

				this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Digging_Length, this.Graphics_ZalriViaForm);
				this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, this.Graphics_ZalriViaForm);
			}

			// The calculator is created after the prompt and picture are drawn; NextButton_Pressed
			// reads its Text.
			this.calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
		}

		private void ButtonSettings() {
			this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
			NextButton.Pressed += NextButton_Pressed;
			this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
		}
		private void BackButton_Pressed(object sender, EventArgs e) {
			GoToRightWindow();
			DisposeAndClose();
		}
		private void NextButton_Pressed(object sender, EventArgs e) {
			// An entered zero is written back as "0" so that Convert.ToSingle below parses a
			// number; Convert.ToSingle uses the current culture's decimal separator.
			if(this.calculator.EnteredNumberIsZero) {
				this.calculator.Text = "0";
			}

			if(placeInSequenceCounter == 0) {
				placeInSequenceCounter++;
				// The entered value becomes heightValue of the new instance and this one closes,
				// so only one form of the sequence is open at a time.
				new EnterBucketCalValuesDoserRoof(mainMenuForm, this.windowComeFrom, Convert.ToSingle(this.calculator.Text), placeInSequenceCounter, this.newBucket, this.fromNewBucket) { Visible = true }.Activate();
				DisposeAndClose();
			} else {
				// Math.Atan returns radians, so height 2 and length 2 give atan(1) ≈ 0.785, which
				// is 45°. A height of 0 makes the float division return infinity, giving π/2, or
				// NaN when the length is also 0.
				float angle = (float)Math.Atan(Convert.ToSingle(this.calculator.Text) / this.heightValue);
				new CalibrateBucketDoserWithAntennaOnRoofForm(mainMenuForm, windowComeFrom, angle, newBucket, this.fromNewBucket) { Visible = true }.Activate();
				DisposeAndClose();
			}
		}

		/// <summary>
		/// Stops calibration, then reopens the starting window: the digging warnings form for the
		/// four digging-warning origins, or the sensor entry form for the enter-sensor origin; any
		/// other origin opens no window.
		/// </summary>
		private void GoToRightWindow() {
			this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
			switch(windowComeFrom) {
				case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
				case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
				case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
				case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
					TorlaLin.Forms.Digging.DiggingWarningsForm warningsForm = new Digging.DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "");
					// Errors while showing the warnings form are swallowed, so this form still
					// closes.
					try {
						warningsForm.Visible = true;
						warningsForm.Activate();
					} catch { }
					break;
				case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
					new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(this.mainMenuForm, enumTypeOfSensor.BucketSensor) { Visible = true }.Activate();
					break;
			}
			DisposeAndClose();
		}
		public override void DisposeAndClose() {
			UseFulDisposeMethods.Dispose(this.calculator);
			UseFulDisposeMethods.Dispose(this.BackButton);
			UseFulDisposeMethods.Dispose(this.NextButton);
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// components is never assigned in this class, so only the base disposal runs.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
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
	}
}
