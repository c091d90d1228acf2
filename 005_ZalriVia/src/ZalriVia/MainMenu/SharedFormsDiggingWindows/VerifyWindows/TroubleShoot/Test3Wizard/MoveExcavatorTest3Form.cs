/*
 * Shows one step of troubleshooting test 3 and measures, from live sensor data, the distance
 * between the web bolt and the control bolt. The same class serves three parts, chosen by
 * pointInSequenceEnum, and each part draws its own instruction text, step counter and bucket
 * picture. While the form is open it listens for NewSensorData. Each event updates an
 * UpdateExcavator model and stores the value from getaverageClass in fMeasuredDistance. Next
 * passes that distance to IsMeasurementTest3, or to an error form when it is NaN. Back steps to
 * the previous part's result form or to the main troubleshoot form. A lock together with bClosing
 * keeps the sensor handler from running against a disposed model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.ComponentModel;
using ZalriVia.Sensor.Properties;
using ZalriVia.CalibrationAndMachineSettings;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.ExcavatorConfig;
using ZalriVia.Sensor.MathLibrary;
using ZalriVia.GraphicClasses;
using ZalriVia.Sensor;
using ZalriVia.Sensor.CalibrationLibrary;
using ZalriVia.DataClasses;
using ZalriVia.DrawingClasses;
using ZalriVia.ErrorHandler;
using ZalriVia.Sensor;
using ZalriVia.Parameters;
using ZalriViaIOMethodsCE;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard
{
	internal class MoveExcavatorTest3Form : ZalriViaForm
	{
		/// <summary>
		/// Filled by reference through EquateExcavator on every sensor event.
		/// </summary>
		float
			fBucketHeightComparedToDiggingHeight;
		HeightOfBucket
			heightOfBucketEnum;
		CurrentExcavatorType
			currentExcavatorTypeEnum;
		PictureBoxButton
			BackButton,
			NextButton;
		/// <summary>
		/// Serialises the sensor handler with DisposeAndClose; both bClosing and the use of
		/// updateExcavator sit under it.
		/// </summary>
		readonly object sensorDataLock = new object();
		/// <summary>
		/// Set once by DisposeAndClose; after that the handler returns without touching
		/// updateExcavator.
		/// </summary>
		bool bClosing;
		/// <summary>
		/// One instance lives as long as the form, so every reading goes through the same object.
		/// </summary>
		GetAverageClass getaverageClass = new GetAverageClass();
		Color
			colTextColor;
		PointInSequenceTroubleShootWizard
			pointInSequenceEnum;
		UpdateExcavator
			updateExcavator;
		/// <summary>
		/// Starts as the caller's value and is overwritten on each sensor event, so if no event
		/// arrives, Next and Back forward the incoming value.
		/// </summary>
		float
			fMeasuredDistance;
		private System.ComponentModel.IContainer components;

		#region DetectWhichButtonHasBeenPressed

		enum enumTypeOfButtonPressed
		{
			BackButton,
			NextButton,
		}

		#endregion

		/// <summary>
		/// pointInSequenceEnum must be assigned before AddControlsAndCreateObjects, because the
		/// buttons, labels and picture all switch on it.
		/// </summary>
		internal MoveExcavatorTest3Form(MainMenuForm mainMenuFormIncoming, PointInSequenceTroubleShootWizard pointInSequenceEnumIncoming,
			float fMeasuredDistanceIncoming)
		{
			InitializeComponent();

			mainMenuForm = mainMenuFormIncoming;
			pointInSequenceEnum = pointInSequenceEnumIncoming;
			fMeasuredDistance = fMeasuredDistanceIncoming;

			AddControlsAndCreateObjects();
		}

 

		internal override void DisposeAndClose()
		{
			// Unsubscribing first stops new handler calls from starting. Removing a freshly built
			// delegate works because delegates compare equal by target and method.
			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}

			// Taking the lock waits until any sensor handler that is already running has finished,
			// so that updateExcavator is not disposed while that handler is still using it.
			lock (sensorDataLock)
			{
				bClosing = true;
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (NextButton != null)
			{
				NextButton.Dispose();
			}

			if (updateExcavator != null)
			{
				updateExcavator.Dispose();
			}

			if (mainMenuForm != null)
			{
				mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
			}
			
			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}

			if (BackButton != null)
			{
				BackButton.Pressed -= new EventHandler(BackButton_Pressed);
			}
         
         if (NextButton != null)
			{
				NextButton.Pressed -= new EventHandler(NextButton_Pressed);
			}

         if (BackButton != null)
			{
				BackButton.Dispose();
			}

         if (NextButton != null)
			{
				NextButton.Dispose();
			}

         if (updateExcavator != null)
			{
				updateExcavator.Dispose();
			}

			// Closing and disposing the form itself is left to the shared helper, as the final
			// step.
			UseFulDisposeMethods.CloseAndDispose(this);
		}

		/// <summary>
		/// The model is created before the sensor subscription at the end, so the handler never
		/// sees a null updateExcavator.
		/// </summary>
		internal override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

			string
				strExcavatorName = mainMenuForm.ex.GetCurrentExcavatorName;

			currentExcavatorTypeEnum = mainMenuForm.ex.GetCurrentExcavatorType(mainMenuForm);

			FocusSetting
				focusSetting = FocusSetting.FocusExcavatorRotationPoint;

			Possible_Projects_OneDTwoD
				PossibleProjectsVerticalPlanePlaneOrCone = Possible_Projects_OneDTwoD.PlaneDigging;

			colTextColor =
						 ZalriVia.GraphicClasses.NewGraphicClasses.ColorDP.ZalriViaWhite;

			// The model uses the rotation-point focus, plane digging and the bucket reference
			// mode, all fixed here rather than taken from settings.
			updateExcavator = new UpdateExcavator(currentExcavatorTypeEnum, focusSetting,
				PossibleProjectsVerticalPlanePlaneOrCone, mainMenuForm, enumReferenceMode.RefBucket);
			// Both flags are set before any sensor event can reach the model.
			updateExcavator.bIgnoreCompass = true;
			updateExcavator.bIgnorePitchAndRoll = true;

			ButtonSettings();

			LabelSettings();


			// Each part gets its bucket picture; any other value draws none.
			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.FirstPart:
					mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(CalriLio.PNGImageNamed.BucketOut_CtrlBToWB301x308(), Graphics_ZalriViaForm);
					break;

				case PointInSequenceTroubleShootWizard.SecondPart:
					mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(
						CalriLio.PNGImageNamed.
						BucketLevel_CtrlBToWB301x308(), Graphics_ZalriViaForm);
					break;

				case PointInSequenceTroubleShootWizard.ThirdPart:
					mainMenuForm.gmc.graphBitmapMet.DrawTroubleShootPicture(
						CalriLio.PNGImageNamed.
						BucketIn_CtrlBToWB301x308(), Graphics_ZalriViaForm);
					break;

				default:
					break;
			}
			
			// Subscribed last, once every object the handler uses exists.
			mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
		
		}

		/// <summary>
		/// Under the lock it checks bClosing first, so once DisposeAndClose has taken the lock, no
		/// later call reaches the disposed model.
		/// </summary>
		void serialPortSupervisor_NewSensorData(object sender, System.EventArgs e)
		{
			lock (sensorDataLock)
			{
				if (bClosing)
					return;

				// Recomputes the excavator state and writes bucket height and its category through
				// the ref arguments.
				updateExcavator.EquateExcavator(ref fBucketHeightComparedToDiggingHeight, ref heightOfBucketEnum, true);

				// The raw web-bolt-to-control-bolt distance goes through the shared averaging
				// object, and its result replaces fMeasuredDistance.
				fMeasuredDistance = getaverageClass.fGetAverageValue(updateExcavator.fReturnDistanceFromWebBoltToControlBolt());
			}
		}

		/// <summary>
		/// The first switch draws the part's instruction at base position (10, 40), scaled to the
		/// screen. The second draws the machine mode string next to the form's location and a step
		/// counter aligned to the right.
		/// </summary>
		private void LabelSettings()
		{
			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.FirstPart:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.TroubleShoot_ExtendBucketFullyTestThree, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
						 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
	SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
10,40,
				  mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));
				  

				  break;

				case PointInSequenceTroubleShootWizard.SecondPart:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.
						TroubleShoot_BucketStraightDownTestThree, SizeAndLocationClass.
						AdjustToScreenSize(FontClass.Font_Regular_20f),
		 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
	SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
10,40,
				  mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));

					break;

				case PointInSequenceTroubleShootWizard.ThirdPart:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.
						TroubleShoot_TakeFullyInTestThree, SizeAndLocationClass.
						AdjustToScreenSize(FontClass.Font_Regular_20f),
		 new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),

	SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
10,40,
				  mainMenuForm.graphicParameters.TellToDoTroubleShootLabelWidth, mainMenuForm.graphicParameters.TellToDoTroubleShootLabelHeight)));

					break;

				default:
					break;
			}

			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.FirstPart:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					// The counter's x is the screen width minus the scaled sum of side distance
					// and label width; for example, 800 − 100 = 700.
					Graphics_ZalriViaForm.DrawString("1/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.
				   AdjustToScreenSize(mainMenuForm.graphicParameters.
					   WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.
					   WizardWindowNumberLabelWidth, false),
				   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

					break;

				case PointInSequenceTroubleShootWizard.SecondPart:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					Graphics_ZalriViaForm.DrawString("3/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.
				   AdjustToScreenSize(mainMenuForm.graphicParameters.
					   WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.
					   WizardWindowNumberLabelWidth, false),
				   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

					break;

				case PointInSequenceTroubleShootWizard.ThirdPart:
					Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
						 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
						 Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
						 Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

					Graphics_ZalriViaForm.DrawString("5/7", SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
						 new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
				   mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.
				   AdjustToScreenSize(mainMenuForm.graphicParameters.
					   WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.
					   WizardWindowNumberLabelWidth, false),
				   mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);

					break;

				default:
					break;
			}
		}

		/// <summary>
		/// The Back button's kind depends on the part: the first part gets the regular back button,
		/// and later parts get the wizard back button. Any other value leaves BackButton null,
		/// which DisposeAndClose checks for.
		/// </summary>
		private void ButtonSettings()
		{

			Point
				point = Location;

			Rectangle
				menuBackButtonRectangle = new Rectangle(point.X + mainMenuForm.graphicParameters.
				MenuBackButtonDistanceFromSide,
				point.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
				mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
				mainMenuForm.graphicParameters.MenuBackButtonWidth, mainMenuForm.graphicParameters.MenuBackButtonHeight);

			Rectangle
				selectButtonRectangle = new Rectangle(200,
				point.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height -
			  mainMenuForm.graphicParameters.SelectButtonHeight - mainMenuForm.graphicParameters.SelectButtonDistanceFromBottom,
			  mainMenuForm.graphicParameters.SelectButtonWidth,
			  mainMenuForm.graphicParameters.SelectButtonHeight);

			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.SecondPart:
				case PointInSequenceTroubleShootWizard.ThirdPart:
					BackButton =
								 mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);

					break;

				case PointInSequenceTroubleShootWizard.FirstPart:
					BackButton =
								 mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
					BackButton.Pressed += new EventHandler(BackButton_Pressed);

					break;

				default:
					break;
			}
 

			// Next is created for every part.
			NextButton =
				mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
			NextButton.Pressed += new EventHandler(NextButton_Pressed);
		}

		/// <summary>
		/// Disabling the form blocks a second press while the next form opens.
		/// </summary>
		private void NextButton_Pressed(object sender, System.EventArgs e)
		{
			Enabled = false;

			// A NaN distance goes to the error form instead of the result form.
			if (fMeasuredDistance.ToString() == "NaN")
			{
				WrongCalculationsBecauseOfValuesTestThreeForm
					wrongCalculationsBecauseOfValuesTestThreeForm;
				wrongCalculationsBecauseOfValuesTestThreeForm = new WrongCalculationsBecauseOfValuesTestThreeForm(mainMenuForm);

				wrongCalculationsBecauseOfValuesTestThreeForm.Visible = true;
				wrongCalculationsBecauseOfValuesTestThreeForm.Activate();
			}
			else
			{
				IsMeasurementTest3
					isMeasurementTest2;
				// The current part is passed along so the result form knows which step it is
				// confirming.
				isMeasurementTest2 = new IsMeasurementTest3(mainMenuForm, fMeasuredDistance, pointInSequenceEnum);

				isMeasurementTest2.Visible = true;
				isMeasurementTest2.Activate();
			}

			DisposeAndClose();
		}

		/// <summary>
		/// Back moves one part back: the second part reopens the first part's result form, the
		/// third reopens the second's, and the first returns to the main troubleshoot form.
		/// </summary>
		private void BackButton_Pressed(object sender, System.EventArgs e)
		{
			Enabled = false;

			switch (pointInSequenceEnum)
			{
				case PointInSequenceTroubleShootWizard.FirstPart:
					MainTroubleshoot_form
				   mainTroubleshoot_form = new MainTroubleshoot_form(mainMenuForm);
					mainTroubleshoot_form.Visible = true;
					mainTroubleshoot_form.Activate();

					break;

				case PointInSequenceTroubleShootWizard.SecondPart:
					IsMeasurementTest3
						isMeasurementTest2;

					isMeasurementTest2 = new IsMeasurementTest3(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.FirstPart);

					isMeasurementTest2.Visible = true;
					isMeasurementTest2.Activate();

					break;

				case PointInSequenceTroubleShootWizard.ThirdPart:
					IsMeasurementTest3
						isMeasurementTest3;
					isMeasurementTest3 = new IsMeasurementTest3(mainMenuForm, fMeasuredDistance, PointInSequenceTroubleShootWizard.SecondPart);

					isMeasurementTest3.Visible = true;
					isMeasurementTest3.Activate();

					break;

				default:
					break;
			}

			DisposeAndClose();
		}

		/// <summary>
		/// Releases the designer container when present, then runs the base disposal.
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
			// AutoScaleDimensions
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "MoveExcavatorTest3Form";
			this.Text = "MoveExcavatorTest3Form";
			this.ResumeLayout(false);
		}
	}
}
