/*
 * Guides an operator through a two-position calibration of the built-in motion sensor and stores
 * the averaged readings. The button handler advances a WhereInSequence state and subscribes
 * rover_MemsDataReceived to the rover's sensor messages. That handler records samples for the
 * current position, moves the state on once calibrationLimit samples are in, and marshals a redraw
 * onto the form's thread. After the second position, pressing the button averages the lists and
 * stores them for the current excavator and sensor serial number. GoToRightWindow then returns to
 * the screen recorded in windowComeFrom before DisposeAndClose releases the subscription and
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.GnssPositioning;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Sensor.EnterSensor;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Mathematics;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Controls;

namespace TorlaLin.Forms.Sensor.BuiltInSensor
{
	public class CalibrateInternalSensorForm : ZalriViaForm
	{
		/// <summary>
		/// Steps of the calibration in order. CalibrateButton_Pressed moves from each Tell step to
		/// its Calibrating step, and rover_MemsDataReceived moves from each Calibrating step to the
		/// next Tell step or to Finished.
		/// </summary>
		enum WhereInSequence
		{
			TellFirstPart,
			CalibratingFirst,
			TellSecond,
			CalibratingSecond,
			Finished
		}

		/// <summary>
		/// Records which screen opened this form, so that GoToRightWindow opens the matching screen
		/// again when the user leaves or finishes.
		/// </summary>
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum WindowComeFrom
		{
			EnterSensor,
			DiggingWarning
		}

		private PictureBoxButton BackButton;
		private PictureBoxButton CalibrateButton;
		private WhereInSequence whereInSequence;
		private WindowComeFrom windowComeFrom;
		/// <summary>
		/// Samples recorded in the current Calibrating step; it is reset to 0 on each step change.
		/// </summary>
		private int iCalibrateCounter = 0;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Samples taken per position. With 200, each accelerometer list ends with 200 values and
		/// each gyroscope list with 400, which matches the doubled capacity of the gyro lists.
		/// </summary>
		static int calibrationLimit = 200;
		List<float> accXFirstPos = new List<float>(calibrationLimit);
		List<float> accYFirstPos = new List<float>(calibrationLimit);
		List<float> accZFirstPos = new List<float>(calibrationLimit);
		List<float> accXSecondPos = new List<float>(calibrationLimit);
		List<float> accYSecondPos = new List<float>(calibrationLimit);
		List<float> accZSecondPos = new List<float>(calibrationLimit);
		/// <summary>
		/// Gyroscope samples from both positions share one list, so the stored gyro value is the
		/// average over both positions. The accelerometer axes are instead averaged and stored per
		/// position.
		/// </summary>
		List<float> gyroXBothPos = new List<float>(2 * calibrationLimit);
		List<float> gyroYBothPos = new List<float>(2 * calibrationLimit);
		List<float> gyroZBothPos = new List<float>(2 * calibrationLimit);
		/// <summary>
		/// Counts redraws during TellSecond; the rotate instruction stays up for 30 sensor messages
		/// before the button reappears.
		/// </summary>
		int tellSecondCounter = 0;
		/// <summary>
		/// Unscaled height of the live sensor readout box drawn at the form's bottom-right corner.
		/// </summary>
		int height = 150;
		/// <summary>
		/// False while a redraw is running on the form thread. The sensor handler skips drawing
		/// while it is false, and DisposeAndClose waits for it to turn true.
		/// </summary>
		bool finishedDrawing = true;

		public CalibrateInternalSensorForm(MainMenuForm mainMenuFormIncoming, WindowComeFrom windowComeFrom)
		{
			InitializeComponent();
			this.windowComeFrom = windowComeFrom;
			mainMenuForm = mainMenuFormIncoming;
			AddControlsAndCreateObjects();
		}

		public override void AddControlsAndCreateObjects()
		{
			mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
			mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
			DrawTellFirst();
			BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
			BackButton.Pressed += BackButton_Pressed;
			CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
			CalibrateButton.Pressed += CalibrateButton_Pressed;
		}

		/// <summary>
		/// Runs for every sensor message while subscribed. With a limit of 200, messages 1 to 200
		/// of a step are recorded, and message 201 only switches the step and resets the counter,
		/// so no sample is counted twice.
		/// </summary>
		private void rover_MemsDataReceived(object sender, MemsDataReceivedEventArgs e)
		{
			switch (whereInSequence)
			{
				case WhereInSequence.CalibratingFirst:
					if (iCalibrateCounter >= calibrationLimit)
					{
						whereInSequence = WhereInSequence.TellSecond;
						iCalibrateCounter = 0;
					}
					else
					{
						accXFirstPos.Add((float)e.Data.AccelerometerX);
						accYFirstPos.Add((float)e.Data.AccelerometerY);
						accZFirstPos.Add((float)e.Data.AccelerometerZ);
						gyroXBothPos.Add((float)e.Data.GyroscopeX);
						gyroYBothPos.Add((float)e.Data.GyroscopeY);
						gyroZBothPos.Add((float)e.Data.GyroscopeZ);
						iCalibrateCounter++;
					}
					break;
				case WhereInSequence.CalibratingSecond:
					if (iCalibrateCounter >= calibrationLimit)
					{
						// Unsubscribes before Finished is set, so no more samples reach the lists
						// that CalculateAndStoreCalibration averages.
						mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;
						whereInSequence = WhereInSequence.Finished;
						iCalibrateCounter = 0;
					}
					else
					{
						accXSecondPos.Add((float)e.Data.AccelerometerX);
						accYSecondPos.Add((float)e.Data.AccelerometerY);
						accZSecondPos.Add((float)e.Data.AccelerometerZ);
						gyroXBothPos.Add((float)e.Data.GyroscopeX);
						gyroYBothPos.Add((float)e.Data.GyroscopeY);
						gyroZBothPos.Add((float)e.Data.GyroscopeZ);
						iCalibrateCounter++;
					}
					break;
				default:
					break;
			}			

			// Samples are recorded above even when this check skips the redraw, so a slow display
			// drops frames but not data.
			if (finishedDrawing)
			{
				finishedDrawing = false;

				// Invoke runs the drawing on the thread that owns the form and blocks this handler
				// until the drawing is done.
				Invoke(new ThreadStart(delegate
				{
					// The background is redrawn first so each frame replaces the previous
					// instructions and readout.
					mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);			
					switch (whereInSequence)
					{
						case WhereInSequence.CalibratingFirst:
						case WhereInSequence.CalibratingSecond:												
							DrawInstructions(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill);
							DrawSensorInputInfo();
							// Progress is the fraction of samples taken; for example, 50 of 200
							// gives 0.25.
							mainMenuForm.gmc.graphBitmapMet.DrawProgressBar(Graphics_ZalriViaForm, (iCalibrateCounter / (float)calibrationLimit), mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, String.Empty, iCalibrateCounter, calibrationLimit, true, false);
							break;
						case WhereInSequence.TellSecond:							
							// TellSecond keeps the subscription only to drive these redraws; the
							// handler records nothing in this state.
							tellSecondCounter++;
							if (tellSecondCounter > 30)
							{
								// After 30 messages the handler detaches itself and shows the
								// button; CalibrateButton_Pressed subscribes again when the user
								// starts the second position.
								mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;
								tellSecondCounter = 0;
								DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step3Text);
								DrawImage(UsefulBitmapMethods.GetPitchRollCallStep3(mainMenuForm));
								CalibrateButton.ChangeText(mainMenuForm.allTextStrings.Digging_Reference);
								CalibrateButton.Visible = true;
							}
							else
							{
								DrawTellSecond();
							}
							break;
						case WhereInSequence.Finished:
							DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_CalibrationSuccessful);
							// This frame is drawn in the same message that switched to Finished.
							// It shows the success text and the button that stores the result, and
							// hides Back.
							mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;
							CalibrateButton.ChangeText(mainMenuForm.allTextStrings.Navigation_OK);
							CalibrateButton.Visible = true;	
							BackButton.Visible = false;
							break;
						default:
							break;
					}

					PictureBox_ZalriViaForm.Refresh();
					finishedDrawing = true;
				}));
			}
		}

		private void DrawTellSecond()
		{			
			DrawImage(ImageFileRetriever.PitchRollCompass_Calibration_Illustration_Step2_399x280());
			DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_RotateMachine180Degrees);
		}

		private void DrawTellFirst()
		{
			DrawImage(UsefulBitmapMethods.GetPitchRollCallStep1(mainMenuForm));
			DrawInstructions(mainMenuForm.allTextStrings.CalibrateSensor_PitchRollCompass_Step1Text);
		}

		/// <summary>
		/// Scales the bitmap to fit the calibration picture area while keeping its aspect ratio,
		/// fitting to whichever axis overflows most. For a 399x280 bitmap in a 200x200 area, the
		/// ratios are 1.4 and 1.995, so the width becomes 200 and the height round(280 / 1.995) =
		/// 140.
		/// </summary>
		private void DrawImage(Bitmap MessageBitmap)
		{		
			Rectangle pictureRectangle = new Rectangle();
			pictureRectangle.Location = mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Location;

			float aspectRatioHeight = MessageBitmap.Height / (float)mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Height;
			float aspectRatioWidth = MessageBitmap.Width / (float)mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Width;
			
			if (aspectRatioHeight > aspectRatioWidth)
			{
				pictureRectangle.Height = mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Height;
				pictureRectangle.Width = (int)(Math.Round(((double)MessageBitmap.Width / aspectRatioHeight), 0));
			}
			else
			{
				pictureRectangle.Width = mainMenuForm.graphicParameters.Calibrate_PictureConstraints.Width;
				pictureRectangle.Height = (int)(Math.Round(((double)MessageBitmap.Height / aspectRatioWidth), 0));
			}

			// The destination rectangle is adjusted to the screen size, and the whole source
			// bitmap is drawn into it.
			Graphics_ZalriViaForm.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(pictureRectangle, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);
		}

		/// <summary>
		/// Draws the text in a screen-wide rectangle placed below the form tracking label, using
		/// offsets taken from the graphic parameters.
		/// </summary>
		private void DrawInstructions(string sCalibrationInstructions)
		{
			Graphics_ZalriViaForm.DrawString(
			sCalibrationInstructions,
			SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
			new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
			SizeAndLocationClass.AdjustToScreenSize(new RectangleF(
			mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, (mainMenuForm.graphicParameters.FormTrackingLabelHeight + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop +
			mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromFormTrackingLabel), mainMenuForm.graphicParameters.EntireScreenLabelWidth, mainMenuForm.graphicParameters.EntireScreenLabelHeight)));
		}

		/// <summary>
		/// Shows the newest accelerometer sample of the active position and the newest gyroscope
		/// sample inside a framed box at the form's bottom-right. The Count checks skip these lines
		/// until the first sample has arrived.
		/// </summary>
		private void DrawSensorInputInfo()
		{
			Rectangle sensorReceiverBox = new Rectangle(this.Width - SizeAndLocationClass.AdjustToScreenSize(200, false), this.Height - SizeAndLocationClass.AdjustToScreenSize(this.height, false), SizeAndLocationClass.AdjustToScreenSize(200, false),
				SizeAndLocationClass.AdjustToScreenSize(this.height, false));
			mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, sensorReceiverBox, true);

			// Line offset passed by ref and starting at 0, so each drawing call can place its line
			// below the previous one.
			int height = 0;

			switch (whereInSequence)
			{
				case WhereInSequence.CalibratingFirst:
					if (accXFirstPos.Count > 0)
					{
						mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + accXFirstPos[accXFirstPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
						mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + accYFirstPos[accYFirstPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
						mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccZ:  " + accZFirstPos[accZFirstPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
					}
					break;
				case WhereInSequence.CalibratingSecond:
					if (accXSecondPos.Count > 0)
					{
						mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + accXSecondPos[accXSecondPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
						mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + accYSecondPos[accYSecondPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
						mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccZ:  " + accZSecondPos[accZSecondPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
					}
					break;
			}

			if (gyroXBothPos.Count > 0)
			{
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("Gyro X:  " + gyroXBothPos[gyroXBothPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("Gyro Y:  " + gyroYBothPos[gyroYBothPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("Gyro Z:  " + gyroZBothPos[gyroZBothPos.Count - 1].ToString(), ref height, mainMenuForm, Graphics_ZalriViaForm, sensorReceiverBox);
			}
		}

		/// <summary>
		/// Each press advances the sequence: it starts sampling for the first or second position
		/// or, once Finished, stores the result and leaves. Presses during the Calibrating steps
		/// fall to the default case, and the button is hidden then.
		/// </summary>
		private void CalibrateButton_Pressed(object sender, EventArgs e)
		{
			switch (whereInSequence)
			{
				case WhereInSequence.TellFirstPart:
					// Subscribing here starts sampling; the first message after this records the
					// first sample.
					mainMenuForm.GnssController.rover.MemsDataReceived += rover_MemsDataReceived;
					CalibrateButton.Visible = false;
					iCalibrateCounter = 0;
					whereInSequence = WhereInSequence.CalibratingFirst;
					break;
				case WhereInSequence.TellSecond:
					// Subscribes again because the handler detached itself at the end of the
					// TellSecond redraws.
					mainMenuForm.GnssController.rover.MemsDataReceived += rover_MemsDataReceived;
					CalibrateButton.Visible = false;
					iCalibrateCounter = 0;
					whereInSequence = WhereInSequence.CalibratingSecond;
					break;
				case WhereInSequence.Finished:
					CalculateAndStoreCalibration();
					GoToRightWindow();
					break;
				default:
					break;
			}			
		}

		/// <summary>
		/// Stores the mean of each sample list under the current excavator name and the built-in
		/// sensor's serial number. The accelerometer axes are stored once per position, and the
		/// gyroscope axes once over both positions.
		/// </summary>
		private void CalculateAndStoreCalibration()
		{
			// Acc X
			mainMenuForm.ex.StoreFirstAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(accXFirstPos));
			mainMenuForm.ex.StoreSecondAccXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(accXSecondPos));

			// Acc Y
			mainMenuForm.ex.StoreFirstAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(accYFirstPos));
			mainMenuForm.ex.StoreSecondAccYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(accYSecondPos));

			// Acc Z
			mainMenuForm.ex.StoreFirstAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(accZFirstPos));
			mainMenuForm.ex.StoreSecondAccZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(accZSecondPos));

			// Gyro X
			mainMenuForm.ex.StoreGyroXInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(gyroXBothPos));

			// Gyro Y
			mainMenuForm.ex.StoreGyroYInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(gyroYBothPos));

			// Gyro Z
			mainMenuForm.ex.StoreGyroZInternalSensorCalibration(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, MathLibrary.GetAverage(gyroZBothPos));

			// The calibrated flag is written after all the values.
			mainMenuForm.ex.StoreBuiltInSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.GnssController.rover.Components[GnssRoverComponent.BuiltInSensor].SerialNumber, true);
		}

		private void BackButton_Pressed(object sender, EventArgs e)
		{
			GoToRightWindow();
		}

		/// <summary>
		/// Shared by the back and finish paths. It reloads the accelerometer calibration values
		/// first, then opens the screen recorded in windowComeFrom and closes this form.
		/// </summary>
		private void GoToRightWindow()
		{
			mainMenuForm.GnssController.gnssAccelerometer.SetCalibrationValues();
			switch (windowComeFrom)
			{
				case WindowComeFrom.EnterSensor:
					EnterBuiltInSensorForm GoToWindow = new EnterBuiltInSensorForm(mainMenuForm);
					GoToWindow.Visible = true;
					GoToWindow.Activate();
					break;
				case WindowComeFrom.DiggingWarning:
					DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), String.Empty);

					// Any exception while showing the digging warnings form is swallowed, so this
					// form still closes.
					try
					{
						diggingWarningsForm.Visible = true;
						diggingWarningsForm.Activate();
					}
					catch
					{
					}
					break;
			}
			DisposeAndClose();
		}

		/// <summary>
		/// Detaches the sensor handler before waiting, so no new redraw can start while the loop
		/// waits for the current one.
		/// </summary>
		public override void DisposeAndClose()
		{
			mainMenuForm.GnssController.rover.MemsDataReceived -= rover_MemsDataReceived;

			// Pumps messages until a redraw already queued by the sensor handler has completed,
			// before the controls it draws on are disposed.
			while (!finishedDrawing)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}

			// Button events are unhooked before the controls are disposed.
			if (BackButton != null)
			{
				BackButton.Pressed -= BackButton_Pressed;
			}

			if (CalibrateButton != null)
			{
				CalibrateButton.Pressed -= CalibrateButton_Pressed;
			}

			if (PictureBox_ZalriViaForm != null)
			{
				PictureBox_ZalriViaForm.Dispose();
			}

			if (BackButton != null)
			{
				BackButton.Dispose();
			}

			if (CalibrateButton != null)
			{
				CalibrateButton.Dispose();
			}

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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			//
			// CalibrateInternalSensorForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(638, 455);
			this.Name = "ChooseTypeOfZalriViaWorkForm";
			this.Text = "ChooseTypeOfZalriViaWorkForm";
			this.ResumeLayout(false);

		}
	}
}
