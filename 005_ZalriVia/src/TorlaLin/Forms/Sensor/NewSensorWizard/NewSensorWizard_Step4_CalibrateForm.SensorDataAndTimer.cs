using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Mathematics;
using TorlaLin.Sensor;
using ZalriVia.Common.Logging;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
	public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
	{
		/// <summary>
		/// Runs once per new-data notification. Off the UI thread it calls itself again through
		/// Invoke, so every field update and drawing step below happens on the form's thread; if
		/// the form is already disposed, Invoke throws ObjectDisposedException, which is logged and
		/// the reading dropped.
		/// </summary>
		private void serialPortSupervisor_NewSensorData(object sender, EventArgs args)
		{
			if (InvokeRequired)
			{
				try
				{
					Invoke(new MethodInvoker(() => serialPortSupervisor_NewSensorData(sender, args)));
				}
				catch (ObjectDisposedException ex)
				{
					ExceptionLogger.LogToFile(ex);
				}
				// Without this return the body would also run on the calling thread, in parallel
				// with the marshalled call.
				return;
			}
			// Warm-up counter. Once it passes the kick-in value it is pinned at kick-in + 10, so
			// it stays above the threshold and never grows. With kick-in 12 it counts 1..13, is
			// then set to 22, and each later call takes it to 23 and back to 22.
			iNewSensorDataCounter++;
			if (iNewSensorDataCounter > iNewSensorDataKickInValue)
			{
				iNewSensorDataCounter = iNewSensorDataKickInValue + 10;
			}
			bCoordinatorConnectionConfirmed = true;
			// In debug mode the sample limit and kick-in value are overwritten with 40 and 12 on
			// every event, so values set elsewhere do not last.
			if (bDEBUG)
			{
				iDEBUG_Counter1++;
				iSampleLimit = 40;
				iNewSensorDataKickInValue = 12;
			}
			// Copies the latest angle for the selected sensor type into the primary offset.
			// Combined bucket cases also fill the secondary offset from the arm angle. The values
			// come from fields and getters kept elsewhere; nothing is computed here.
			switch (selectedTypeOfSensor)
			{
			case enumTypeOfSensor.BoomSensor:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.fBoomAngle_UpdatedFromGetBoomAngle;
				if (bDEBUG)
				{
					fDEBUG_SensorAngle = mainMenuForm.serialPortSupervisor.GetBoomAngle();
				}
				break;
			case enumTypeOfSensor.ArmSensor:
			case enumTypeOfSensor.ArmLaserSensor:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
				if (bDEBUG)
				{
					fDEBUG_SensorAngle = mainMenuForm.serialPortSupervisor.GetArmAngle();
				}
				break;
			case enumTypeOfSensor.BucketSensor:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle;
				break;
			case enumTypeOfSensor.TiltBucketSensor:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.fTiltBucketAngle_UpdatedFromGetTiltBucketAngle;
				break;
			case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle;
				fSecondarySensorAngleOffset = mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
				break;
			case enumTypeOfSensor.BucketSensor_BucketCalibration:
			case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle;
				fSecondarySensorAngleOffset = mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle;
				break;
			case enumTypeOfSensor.ArticBoomSensor:
				fPrimarySensorAngleOffset = mainMenuForm.serialPortSupervisor.fArticBoomAngle_UpdatedFromGetArticBoomAngle;
				break;
			case enumTypeOfSensor.PitchRollCompassSensor:
				// Compass capture stops once the counter exceeds 1200, so at most 1201 readings
				// (counts 0..1200) are stored. Each append copies the whole array, so the cost
				// grows with the count.
				if (iNumberOfTimesCompassDataReceived <= 1200)
				{
					fTempCompass_X = mainMenuForm.serialPortSupervisor.GetComp_X();
					fTempCompass_Y = mainMenuForm.serialPortSupervisor.GetComp_Y();
					fTempCompass_Z = mainMenuForm.serialPortSupervisor.GetComp_Z();
					daComp_X = AddToDoubleArray(daComp_X, fTempCompass_X);
					daComp_Y = AddToDoubleArray(daComp_Y, fTempCompass_Y);
					daComp_Z = AddToDoubleArray(daComp_Z, fTempCompass_Z);
					// The first reading seeds min and max, so the comparisons start from a real
					// value rather than the fields' previous contents. Z is stored but not tracked
					// for min/max.
					if (iNumberOfTimesCompassDataReceived <= 0)
					{
						fX_MAX = fTempCompass_X;
						fX_MIN = fTempCompass_X;
						fY_MIN = fTempCompass_Y;
						fY_MAX = fTempCompass_Y;
					}
					if (fTempCompass_X > fX_MAX)
					{
						fX_MAX = fTempCompass_X;
					}
					if (fTempCompass_Y > fY_MAX)
					{
						fY_MAX = fTempCompass_Y;
					}
					if (fTempCompass_X < fX_MIN)
					{
						fX_MIN = fTempCompass_X;
					}
					if (fTempCompass_Y < fY_MIN)
					{
						fY_MIN = fTempCompass_Y;
					}
					fX_RawValue_ForPlotting = AddToFloatArray(fX_RawValue_ForPlotting, fTempCompass_X);
					fY_RawValue_ForPlotting = AddToFloatArray(fY_RawValue_ForPlotting, fTempCompass_Y);
					iNumberOfTimesCompassDataReceived++;
				}
				// Pitch and roll are refreshed on every event, even after the compass cap has been
				// reached.
				fTempRoll = mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
				fTempPitch = mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
				break;
			case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
				if (iNumberOfTimesCompassDataReceived <= 1200)
				{
					fTempCompass_X = mainMenuForm.serialPortSupervisor.GetComp_X();
					fTempCompass_Y = mainMenuForm.serialPortSupervisor.GetComp_Y();
					fTempCompass_Z = mainMenuForm.serialPortSupervisor.GetComp_Z();
					daComp_X = AddToDoubleArray(daComp_X, fTempCompass_X);
					daComp_Y = AddToDoubleArray(daComp_Y, fTempCompass_Y);
					daComp_Z = AddToDoubleArray(daComp_Z, fTempCompass_Z);
					if (iNumberOfTimesCompassDataReceived <= 0)
					{
						fX_MAX = fTempCompass_X;
						fX_MIN = fTempCompass_X;
						fY_MIN = fTempCompass_Y;
						fY_MAX = fTempCompass_Y;
					}
					if (fTempCompass_X > fX_MAX)
					{
						fX_MAX = fTempCompass_X;
					}
					if (fTempCompass_Y > fY_MAX)
					{
						fY_MAX = fTempCompass_Y;
					}
					if (fTempCompass_X < fX_MIN)
					{
						fX_MIN = fTempCompass_X;
					}
					if (fTempCompass_Y < fY_MIN)
					{
						fY_MIN = fTempCompass_Y;
					}
					fX_RawValue_ForPlotting = AddToFloatArray(fX_RawValue_ForPlotting, fTempCompass_X);
					fY_RawValue_ForPlotting = AddToFloatArray(fY_RawValue_ForPlotting, fTempCompass_Y);
					iNumberOfTimesCompassDataReceived++;
				}
				break;
			// Verification reads calibrated X and Y only, with no Z. It uses the same counter and
			// min/max fields as calibration, but fills the separate calibrated plot arrays.
			case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
				if (iNumberOfTimesCompassDataReceived <= 1200)
				{
					fTempCompass_X = mainMenuForm.serialPortSupervisor.GetComp_X_Calibrated();
					fTempCompass_Y = mainMenuForm.serialPortSupervisor.GetComp_Y_Calibrated();
					daComp_X = AddToDoubleArray(daComp_X, fTempCompass_X);
					daComp_Y = AddToDoubleArray(daComp_Y, fTempCompass_Y);
					if (iNumberOfTimesCompassDataReceived <= 0)
					{
						fX_MAX = fTempCompass_X;
						fX_MIN = fTempCompass_X;
						fY_MIN = fTempCompass_Y;
						fY_MAX = fTempCompass_Y;
					}
					if (fTempCompass_X > fX_MAX)
					{
						fX_MAX = fTempCompass_X;
					}
					if (fTempCompass_Y > fY_MAX)
					{
						fY_MAX = fTempCompass_Y;
					}
					if (fTempCompass_X < fX_MIN)
					{
						fX_MIN = fTempCompass_X;
					}
					if (fTempCompass_Y < fY_MIN)
					{
						fY_MIN = fTempCompass_Y;
					}
					fX_CalibratedValue_ForPlotting = AddToFloatArray(fX_CalibratedValue_ForPlotting, fTempCompass_X);
					fY_CalibratedValue_ForPlotting = AddToFloatArray(fY_CalibratedValue_ForPlotting, fTempCompass_Y);
					iNumberOfTimesCompassDataReceived++;
				}
				break;
			case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
			case enumTypeOfSensor.PitchRollSensor:
				fTempRoll = mainMenuForm.serialPortSupervisor.fRollAngle_UpdatedFromGetRollAngle;
				fTempPitch = mainMenuForm.serialPortSupervisor.fPitchAngle_UpdatedFromGetPitchAngle;
				break;
			}
			// Every tenth debug call prints the angles in degrees. For example, 0.5 rad × 180 / π
			// ≈ 28.65°.
			if (bDEBUG)
			{
				if (iDEBUG_Counter1 == 2)
				{
					Console.WriteLine("\nNewSensorData: selectedTypeOfSensor = " + selectedTypeOfSensor);
				}
				if (iDEBUG_Counter1 >= 10)
				{
					Console.WriteLine("NewSensorData: fPrimarySensorAngleOffset [deg] = " + (fPrimarySensorAngleOffset * 180f / (float)Math.PI));
					Console.WriteLine("NewSensorData: fDEBUG_SensorAngle [deg] = " + (fDEBUG_SensorAngle * 180f / (float)Math.PI));
					iDEBUG_Counter1 = 0;
				}
			}
			// Calibration phase: the flag is cleared at the end of this block once the medians
			// have been computed.
			if (bCalibrateButtonPreviousl_Pressed)
			{
				// The background is copied only once, scaled from the source bitmap's full size to
				// the form bitmap's size. The flag prevents the copy from overdrawing the progress
				// bar on later events.
				if (!bBackGroundDrawn)
				{
					bBackGroundDrawn = true;
					Graphics_ZalriViaForm.DrawImage(mainMenuForm.UnDisturbed_BackGroundBitmap, new Rectangle(0, 0, Bitmap_ZalriViaForm.Width, Bitmap_ZalriViaForm.Height), new Rectangle(0, 0, mainMenuForm.UnDisturbed_BackGroundBitmap.Width, mainMenuForm.UnDisturbed_BackGroundBitmap.Height), GraphicsUnit.Pixel);
				}
				Graphics_ZalriViaForm.DrawRectangle(new Pen(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, 500, 100), SizeAndLocationClass.AdjustMentType.Width));
				// Progress bar width before screen scaling is 500 × samples / limit, rounded. For
				// example, 20 samples of 40 gives 250.
				Graphics_ZalriViaForm.FillRectangle(new SolidBrush(ColorDP.ZalriViaWhite), SizeAndLocationClass.AdjustToScreenSize(new Rectangle(30, 170, (int)Math.Round((double)(500 * iSampleCounter) / (double)iSampleLimit), 100), SizeAndLocationClass.AdjustMentType.Width));
				Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.Sensor_Calibrating_StandStill, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f), new SolidBrush(ColorDP.ZalriViaWhite), 30f, 70f);
				// Until the medians are calculated, the "_Median" fields just hold the latest raw
				// reading. These are the values appended to the sample lists below.
				if (!bStartedCalculating)
				{
					fPrimarySensorAngleOffset_Median = fPrimarySensorAngleOffset;
					fSecondarySensorAngleOffset_Median = fSecondarySensorAngleOffset;
					fTempPitch_Median = fTempPitch;
					fTempRoll_Median = fTempRoll;
				}
				// Readings are stored only after the warm-up has passed. With kick-in 12, the
				// first 12 events are discarded and the 13th is the first sample kept.
				if (iNewSensorDataCounter > iNewSensorDataKickInValue)
				{
					PrimarySensorAngleArrayList.Add(fPrimarySensorAngleOffset_Median);
					SecondarySensorAngleArrayList.Add(fSecondarySensorAngleOffset_Median);
					PitchSensorAngleArrayList.Add(fTempPitch_Median);
					RollSensorAngleArrayList.Add(fTempRoll_Median);
					iSampleCounter++;
				}
				// When more than iSampleLimit samples exist (limit + 1, since the counter must
				// exceed the limit), the medians are computed exactly once. bStartedCalculating
				// stops this block from repeating and stops step 218 from overwriting the medians
				// with raw values.
				if (iSampleCounter > iSampleLimit && !bStartedCalculating)
				{
					bStartedCalculating = true;
					fRollSensorAngleArray = (float[])RollSensorAngleArrayList.ToArray(typeof(float));
					fPitchSensorAngleArray = (float[])PitchSensorAngleArrayList.ToArray(typeof(float));
					fPrimarySensorAngleArray = (float[])PrimarySensorAngleArrayList.ToArray(typeof(float));
					fSecondarySensorAngleArray = (float[])SecondarySensorAngleArrayList.ToArray(typeof(float));
					// Each median is taken from its own list, so primary, secondary, pitch and
					// roll each use all of their samples independently.
					fPrimarySensorAngleOffset_Median = MathLibrary.GetMedian(fPrimarySensorAngleArray);
					if (bDEBUG)
					{
						Console.WriteLine("\nNewSensorData: Just calculated median with MathLibrary.GetMedian():");
						for (int i = 0; i < fPrimarySensorAngleArray.GetLength(0); i++)
						{
							Console.WriteLine("fPrimarySensorAngleArray[" + i + "] = " + fPrimarySensorAngleArray[i]);
						}
						Console.WriteLine("\nNewSensorData: fPrimarySensorAngleOffset_Median = " + fPrimarySensorAngleOffset_Median);
						Console.WriteLine("");
					}
					fTempPitch_Median = MathLibrary.GetMedian(fPitchSensorAngleArray);
					fTempRoll_Median = MathLibrary.GetMedian(fRollSensorAngleArray);
					fSecondarySensorAngleOffset_Median = MathLibrary.GetMedian(fSecondarySensorAngleArray);
					// Called only after all four medians are set, so it sees final values. The
					// flag is then cleared, which ends sampling and progress drawing for later
					// events.
					ToDoWhenCalibrationFinished();
					bCalibrateButtonPreviousl_Pressed = false;
				}
			}
			// A 200×50 info box in the form's bottom-right corner, scaled to the screen, is
			// redrawn on every event whether or not calibration is running.
			Rectangle rect2 = new Rectangle(base.Width - SizeAndLocationClass.AdjustToScreenSize(200), base.Height - SizeAndLocationClass.AdjustToScreenSize(50), SizeAndLocationClass.AdjustToScreenSize(200), SizeAndLocationClass.AdjustToScreenSize(50));
			mainMenuForm.gmc.graphBitmapMet.DrawGreenFrame(Graphics_ZalriViaForm, rect2, true);
			int line = 0;
			// Shows raw accelerometer X and Y for the sensor group, with a different integer
			// argument per group. The line index is passed by ref so each call places its text
			// below the previous one. Compass-only types draw no lines.
			switch (selectedTypeOfSensor)
			{
			case enumTypeOfSensor.ArmSensor:
			case enumTypeOfSensor.ArmLaserSensor:
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(4), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(4), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				break;
			case enumTypeOfSensor.BoomSensor:
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(1), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(1), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				break;
			case enumTypeOfSensor.BucketSensor:
			case enumTypeOfSensor.BucketSensor_BucketCalibration:
			case enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket:
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(5), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(5), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				break;
			case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
			case enumTypeOfSensor.PitchRollCompassSensor:
			case enumTypeOfSensor.PitchRollSensor:
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(2), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(2), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				break;
			case enumTypeOfSensor.TiltBucketSensor:
			case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(6), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(6), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				break;
			case enumTypeOfSensor.ArticBoomSensor:
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccX:  " + mainMenuForm.serialPortSupervisor.GetRawAccX(3), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				mainMenuForm.gmc.drawStringMet.DrawSensorInfoWhenCalibratingLine("AccY:  " + mainMenuForm.serialPortSupervisor.GetRawAccY(3), ref line, mainMenuForm, Graphics_ZalriViaForm, rect2);
				break;
			}
			// Pushes this event's drawing to the screen; the null check skips the refresh when
			// there is no picture box.
			PictureBox_ZalriViaForm?.Refresh();
		}

		/// <summary>
		/// Any radio error closes the form at once. New-data events that arrive afterwards fail in
		/// Invoke and are logged by the handler above.
		/// </summary>
		private void serialPortSupervisor_RadioError(object sender)
		{
			DisposeAndClose();
		}

		/// <summary>
		/// Returns a new array one element longer than the input, with the new item last, by
		/// copying through an ArrayList. The ArrayList constructor throws on a null array, so the
		/// arrays must exist before the first reading arrives.
		/// </summary>
		public float[] AddToFloatArray(float[] fOldArray, float fNewItem)
		{
			ArrayList arrayList = new ArrayList(fOldArray);
			arrayList.Add(fNewItem);
			return (float[])arrayList.ToArray(typeof(float));
		}

		/// <summary>
		/// Double counterpart of AddToFloatArray; it likewise copies the whole array on each call.
		/// </summary>
		private double[] AddToDoubleArray(double[] dOldArray, double dNewItem)
		{
			ArrayList arrayList = new ArrayList(dOldArray);
			arrayList.Add(dNewItem);
			return (double[])arrayList.ToArray(typeof(double));
		}

		/// <summary>
		/// Advances the on-screen illustration stage. Each change sets bRepaintingBackground and
		/// then calls ButtonSettings, LabelSettings and CalibrationIllustrationPBSettings in that
		/// order, so the controls match the new stage.
		/// </summary>
		private void windowsFormsTimer_Tick(object sender, EventArgs e)
		{
			switch (selectedTypeOfSensor)
			{
			// Sensor types not listed here ignore the tick.
			default:
				return;
			// The timer is disabled before any step, so one tick moves at most one stage: 2→3 or
			// 4→5. The two separate ifs cannot both fire, because moving to 3 does not match 4.
			case enumTypeOfSensor.PitchRollCompassSensor:
				windowsFormsTimer.Enabled = false;
				if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration4)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				return;
			// Pitch/roll types only move from stage 2 to 3, then stop the timer. Any other stage
			// is left unchanged, but the timer still stops.
			case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
				windowsFormsTimer.Enabled = false;
				if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				return;
			case enumTypeOfSensor.PitchRollSensor:
				windowsFormsTimer.Enabled = false;
				if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				return;
			// Compass calibration steps 2→3→4→5 on successive ticks while the timer keeps running,
			// and disables it only on the final step. The else-if chain ensures one stage per
			// tick; stages 1 and 5 are left as they are.
			case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
				if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration3)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration4)
				{
					windowsFormsTimer.Enabled = false;
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				break;
			// Verification runs the full sequence 1→2→3→4→5, one stage per tick, and stops the
			// timer when it reaches stage 5.
			case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
				if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration1)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration2)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration3)
				{
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				else if (IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration4)
				{
					windowsFormsTimer.Enabled = false;
					bRepaintingBackground = true;
					IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration5;
					ButtonSettings();
					LabelSettings();
					CalibrationIllustrationPBSettings();
				}
				break;
			}
		}
	}
}
