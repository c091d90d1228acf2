/*
 * Asks for the distance between the booms on the blade side of a dozer with a roof antenna, then
 * stores it for the bucket being set up. The value comes from a meter calculator shown under an
 * illustration marked with two red lines and an arrow. Next saves the value through
 * WriteBladeDistanceBetweenBooms, keyed by the bucket name. It then opens a bucket summary or the
 * bucket entry form, chosen by the window that started the calibration. Back returns to the
 * starting window, or by default to the roof-antenna calibration form with the stored ground
 * angle.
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
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using static TorlaLin.Forms.Sensor.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm;

namespace TorlaLin.Forms.Sensor.CalibrationForms {
	public class LengthBoomBladeSideDoserWithRoof : ZalriViaForm {
		private NewBucketWizard_TemporaryStore newBucket;
		private PictureBoxButton BackButton;
		private PictureBoxButton NextButton;
		private enumClassCreatedBySensorCalibrationWindow windowComeFrom;
		/// <summary>
		/// Used only to reopen CalibrateBucketDoserWithAntennaOnRoofForm on Back, so that form
		/// receives the same angle it produced.
		/// </summary>
		private float angleOnGround;
		private Calculator calculator;
		private bool fromNewBucket;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Bucket sensor calibration starts here, before the controls are built.
		/// </summary>
		public LengthBoomBladeSideDoserWithRoof(MainMenuForm mainMenuFormIncoming, enumClassCreatedBySensorCalibrationWindow windowComeFrom, NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket, float angleOnGround) {
			this.mainMenuForm = mainMenuFormIncoming;
			this.angleOnGround = angleOnGround;
			this.mainMenuForm.serialPortSupervisor.StartSensorCalibration(TorlaLin.Sensor.enumTypeOfSensor.BucketSensor);
			InitializeComponent();
			this.windowComeFrom = windowComeFrom;
			this.newBucket = newBucket;
			this.fromNewBucket = fromNewBucket;
			AddControlsAndCreateObjects();
		}
		public override void AddControlsAndCreateObjects() {
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			ButtonSettings();

			Bitmap bitmap = ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step1_WheelLoader();
			Graphics apk = Graphics.FromImage(bitmap);


			// Two 50-pixel horizontal lines end at x=76, at y=72 and y=117, and a vertical arrow
			// at x=76 runs between them to mark the measured distance.
			Point leftLineUp = new Point(76, 72);
			Point leftLDown = new Point(76, 117);
			apk.DrawLine(new Pen(Color.Red), leftLineUp.X, leftLineUp.Y, leftLineUp.X - 50, leftLineUp.Y);
			apk.DrawLine(new Pen(Color.Red), leftLDown.X, leftLDown.Y, leftLDown.X - 50, leftLDown.Y);

			mainMenuForm.gmc.graphBitmapMet.DrawRedArrow(
				new Point(leftLineUp.X, leftLineUp.Y),
				new Point(leftLDown.X, leftLDown.Y), apk);

			this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText(mainMenuForm.allTextStrings.Machine_DistanceBetweenBooms, this.Graphics_ZalriViaForm);
			this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture(bitmap, this.Graphics_ZalriViaForm);
			this.calculator = mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
		}

		private void ButtonSettings() {
			this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
			NextButton.Pressed += NextButton_Pressed;
			this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
		}
		private void BackButton_Pressed(object sender, EventArgs e) {
			// Calibration is stopped only on the digging-warning and enter-bucket branches; the
			// default branch leaves it running as it returns to the previous calibration step.
			switch(windowComeFrom) {
				case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
				case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
				case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
				case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
					TorlaLin.Forms.Digging.DiggingWarningsForm warningsForm = new Digging.DiggingWarningsForm(this.mainMenuForm, this.mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(this.mainMenuForm), "");
					// Errors while showing the warnings form are swallowed, so calibration is
					// still stopped and this form still closes.
					try {
						warningsForm.Visible = true;
						warningsForm.Activate();
					} catch { }
					mainMenuForm.serialPortSupervisor.StopSensorCalibration();
					break;
				case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
					new Settings.BucketSettings.EnterBucket.EnterBucketForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, this.newBucket.BucketName, 0, 0) { Visible = true }.Activate();
					mainMenuForm.serialPortSupervisor.StopSensorCalibration();
					break;
				default:
					new CalibrateBucketDoserWithAntennaOnRoofForm(this.mainMenuForm, this.windowComeFrom, this.angleOnGround, this.newBucket, this.fromNewBucket) { Visible = true }.Activate();
					break;
			}
			DisposeAndClose();
		}
		private void NextButton_Pressed(object sender, EventArgs e) {
			// An entered zero is written back as "0" so that Convert.ToSingle below parses a
			// number.
			if(this.calculator.EnteredNumberIsZero) {
				this.calculator.Text = "0";
			}
			// The distance is saved before any routing, so every Next path stores it under the
			// current bucket name.
			mainMenuForm.ex.WriteBladeDistanceBetweenBooms(this.newBucket.BucketName, Convert.ToSingle(this.calculator.Text));
			// The main-menu and new-bucket width origins open the summary constructor that takes
			// the bucket and 0. The enter-bucket origin returns to the bucket entry form. Every
			// other origin, including the digging-warning ones, uses the summary constructor that
			// also takes an empty string.
			if(windowComeFrom == enumClassCreatedBySensorCalibrationWindow.Constructor0_MainMenuForm
				|| windowComeFrom == enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm) {
				new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(this.mainMenuForm, this.newBucket, 0) { Visible = true }.Activate();
			} else if(windowComeFrom == enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm) {
				new Settings.BucketSettings.EnterBucket.EnterBucketForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, this.newBucket.BucketName, 0, 0) { Visible = true }.Activate();
			} else {
				new NewBucketWizard_Summary(this.newBucket, string.Empty, 0, this.mainMenuForm) { Visible = true }.Activate();
			}
			// Calibration is stopped after the next window is created, on all three routes.
			mainMenuForm.serialPortSupervisor.StopSensorCalibration();
			DisposeAndClose();
		}
		/// <summary>
		/// Disposes the calculator and both buttons before closing and disposing the form itself.
		/// </summary>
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
			this.Name = "LengthBoomBladeSideDoserWithRoof";
			this.Text = "LengthBoomBladeSideDoserWithRoof";
			this.ResumeLayout(false);
		}
	}
}
