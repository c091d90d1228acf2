/*
 * Collects the distance between the booms for a bucket's blade as one step of the bucket-sensor
 * calibration flow, then hands over to the next form. The constructor starts the calibration,
 * builds the window, and stores where the flow came from and which bucket is being set up. It then
 * draws an illustration and creates an on-screen number calculator. Next writes the entered number
 * under the bucket's name, and Back returns to a form chosen by the stored origin. Both end by
 * disposing this form through DisposeAndClose.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZalriVia.MainMenu.Digging
{
	internal class LengthBoomBladeSideDoserWithRoof : ZalriVia.GraphicClasses.ZalriViaForm
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Bucket whose BucketName keys the value written on Next; it is also passed on to the
		/// following forms.
		/// </summary>
		private ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucket;

		private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
		private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
		/// <summary>
		/// Origin of the flow; Back and Next both switch on it to pick the form that opens next.
		/// </summary>
		private ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom;
		/// <summary>
		/// Only passed back, unchanged, to the previous calibration form on the default Back path;
		/// fromNewBucket is handled the same way.
		/// </summary>
		private float angleOnGround;
		/// <summary>
		/// Created last in AddControlsAndCreateObjects; NextButton_Pressed reads its Text, so it
		/// must exist before Next can be pressed.
		/// </summary>
		private ZalriVia.GraphicClasses.Calculator calculator;
		private bool fromNewBucket;

		internal	LengthBoomBladeSideDoserWithRoof(MainMenuForm mainMenuFormIncoming, ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow windowComeFrom, ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucket, bool fromNewBucket, float angleOnGround )
		{
			// Set first, because the calibration start just below goes through mainMenuForm.
			this.mainMenuForm = mainMenuFormIncoming;
			this.angleOnGround = angleOnGround;
			// Bucket-sensor calibration starts here and is stopped on the Next path and on the Back
			// paths that leave the calibration.
			this.mainMenuForm.serialPortSupervisor.StartSensorCalibration (ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor);
			InitializeComponent();
			this.windowComeFrom = windowComeFrom;
			this.newBucket = newBucket;
			this.fromNewBucket = fromNewBucket;

			AddControlsAndCreateObjects();
		}

		internal override void AddControlsAndCreateObjects ()
		{
			this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings (this);
			ButtonSettings();


			Bitmap background = CalriLio.PNGImageNamed.PitchRollCompass_Calibration_Illustration_Step1_WheelLoader();

			Graphics gG = Graphics.FromImage (background);
			


			// The two points are 45 pixels apart vertically on the illustration bitmap. Each gets
			// a 50-pixel red line running left from x 76, and the arrow is drawn between them, so
			// the marked span runs from y 72 to y 117.
			Point displayFrom = new Point (76, 72);
			Point displayTo = new Point (76, 117);	
			gG.DrawLine (new Pen(Color.Red), displayFrom.X, displayFrom.Y, displayFrom.X - 50, displayFrom.Y);
			gG.DrawLine (new Pen(Color.Red), displayTo.X, displayTo.Y, displayTo.X - 50, displayTo.Y);
			this.mainMenuForm.gmc.graphBitmapMet.DrawRedArrow (new Point (displayFrom.X, displayFrom.Y), new Point (displayTo.X, displayTo.Y), gG);

			// The prompt text and the prepared illustration go onto the form's own graphics, after
			// the lines and the arrow have been drawn into the bitmap.
			this.mainMenuForm.gmc.drawStringMet.DrawToDoCalculatorText (this.mainMenuForm.allTextStrings.Machine_DistanceBetweenBooms, Graphics_ZalriViaForm);
			this.mainMenuForm.gmc.graphBitmapMet.DrawCalculatorPicture (background, Graphics_ZalriViaForm);
			calculator = this.mainMenuForm.gmc.calculatorMet.GetRegularMeterCalculator(this);
		}

		private void ButtonSettings()
		{
			NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator (this.mainMenuForm, this);
			NextButton.Pressed += this.NextButton_Pressed;

			BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton (this.mainMenuForm, this);
			BackButton.Pressed += this.BackButton_Pressed;
		}

		private void BackButton_Pressed (object sender, System.EventArgs e)
		{
			switch (windowComeFrom) 
			{
			case ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
			case ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
			case ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
			case ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
				// Rebuilds the digging warnings from a fresh settings check.
				ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm_1 = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(this.mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), "" );
				// Any exception while showing the warnings form is swallowed, so calibration still
				// stops and this form still closes.
				try 
				{
					diggingWarningsForm_1.Visible = true;
					diggingWarningsForm_1.Activate ();
				}
				catch {}
				this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
				break;

			case ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
				ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm enterBucketform = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, newBucket.BucketName, 0, 0);
				enterBucketform.Visible = true;
				enterBucketform.Activate ();
				this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();
				break;

			// Every other origin goes back one step to the calibration form, passing the same
			// origin, angle, bucket and flag. Calibration is left running for that form.
			default:
				CalibrateBucketDoserWithAntennaOnRoofForm calibrateBladeLengthDoserWithAntennaOnRoofForm = new CalibrateBucketDoserWithAntennaOnRoofForm(this.mainMenuForm, windowComeFrom, angleOnGround, newBucket, fromNewBucket);
				calibrateBladeLengthDoserWithAntennaOnRoofForm.Visible = true;
				calibrateBladeLengthDoserWithAntennaOnRoofForm.Activate ();
				break;
			}
			DisposeAndClose();
		}

		private void NextButton_Pressed (object sender, System.EventArgs e)
		{
			// When the calculator reports a zero entry, its Text is replaced by "0", so the
			// conversion below reads a plain zero.
			if (calculator.EnteredNumberIsZero)
				calculator.Text = "0";

			// Convert.ToSingle parses Text with the current culture's number format; for example,
			// "2.5" becomes 2.5f where the decimal separator is a point. The write happens before
			// any navigation, whichever form comes next.
			this.mainMenuForm.ex.WriteBladeDistanceBetweenBooms (newBucket.BucketName, System.Convert.ToSingle(calculator.Text));

			// Two origins lead to the summary built with the form-first constructor. The
			// EnterBucketForm origin returns to that form, and every other origin gets the summary
			// built with the bucket-first constructor.
			if (windowComeFrom == ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm || windowComeFrom == ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.FromNewBucketWizardThereOutOfRoom) 
			{
				ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary newBucketWizard_Summary = new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(this.mainMenuForm, this.newBucket, 0);
				newBucketWizard_Summary.Visible = true;
				newBucketWizard_Summary.Activate ();
			}
			else if (windowComeFrom == ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard.NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm)
			{
				ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm enterBucketform = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm (this.mainMenuForm, this.mainMenuForm.ex.GetCurrentExcavatorName, this.newBucket.BucketName, 0, 0);
				enterBucketform.Visible = true;
				enterBucketform.Activate();
			}
			else 
			{
				ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary newBucketWizard_Summary = new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(this.newBucket, "", 0, this.mainMenuForm);
				newBucketWizard_Summary.Visible = true;
				newBucketWizard_Summary.Activate ();
			}
			// Stopped after the next form has been created and shown, and before this form is
			// disposed.
			this.mainMenuForm.serialPortSupervisor.StopSensorCalibration();

			DisposeAndClose();
		}

		

		internal override void DisposeAndClose ()
		{
			// The calculator and both buttons are released before the form itself is closed and
			// disposed.
			UseFulDisposeMethods.Dispose (calculator);
			UseFulDisposeMethods.Dispose (this.BackButton);
			UseFulDisposeMethods.Dispose (this.NextButton);

			UseFulDisposeMethods.CloseAndDispose (this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// LengthBoomBladeSideDoserWithRoof
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.KeyPreview = true;
			this.Name = "LengthBoomBladeSideDoserWithRoof";
			this.Text = "LengthBoomBladeSideDoserWithRoof";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
