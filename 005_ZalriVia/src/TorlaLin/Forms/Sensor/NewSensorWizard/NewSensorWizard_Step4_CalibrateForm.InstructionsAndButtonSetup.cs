/*
 * Picks calibration instruction text by bucket type and machine mode, and rebuilds this wizard
 * step's calibrate, details and back buttons. The two instruction methods hand their text back
 * through an out parameter and fall back to an empty string for bucket types they do not handle.
 * ButtonSettings reads form state (bSensorDataLoggingComplete, selectedTypeOfSensor,
 * IllustrationDisplayedIs, ClassCreatedBy and bDisconnectSensors) to decide which buttons exist
 * and what they say. Each button is built by the gmc button helper for this form, and its Pressed
 * handler is attached here. A CalibrateButton already on the form is hidden and disposed before a
 * new one replaces it. Any exception is swallowed and printed only when bDEBUG is set.
 */
using System;

namespace TorlaLin.Forms.Sensor.NewSensorWizard {
	public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm {
		/// <summary>
		/// Depending on bucket type and machine mode, determines which calibration instructions to show.
		/// </summary>
		void SetCalibrationInstrucionsDrillOrBucketStraightDown(out string sCaliInstrucionsIncoming) {
			// Regular and tilt buckets share one instruction set. Within it, dozer and
			// dredger modes get their own wording. Drills use the straight-down drill text. Any
			// other type gets an empty string.
			switch (typeOfBucketEnum) {
				case ZalriVia.TypeOfBucketEnum.Regular:
				case ZalriVia.TypeOfBucketEnum.tilt:

					// Blade-mounted and back-tool antenna dozer modes both get the
					// blade-straight-down text, so either check alone picks the same string.
					if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennasOnBlade(mainMenuForm.SelectedMode)) {
						sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.BucketWizard_BladeStraightDown;
					} else if (ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnBackTool(mainMenuForm.SelectedMode)) {
						sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.BucketWizard_BladeStraightDown;
					} else if (ZalriVia.UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode)) {
						// Dredger mode asks for the cutter head to be levelled instead of the
						// blade or bucket wording.
						sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.Bucket_CutterHeadLevel;
					} else {
						// Any other mode, such as a plain excavator, gets the generic calibrate
						// prompt.
						sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.BucketWizard_TellToCalibrateText;
					}
					break;
				case ZalriVia.TypeOfBucketEnum.drill:
					sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.Drill_SetDrillStraightDown;
					break;
				default:
					// The out parameter must be assigned on every path, so unhandled bucket types
					// get an empty string rather than being left unset.
					sCaliInstrucionsIncoming = "";
					break;
			}
		}

		/// <summary>
		/// Depending on bucket type, determines which calibration instructions to show.
		/// </summary>
		void SetCalibrationInstrucionsDrillOrTilt(out string sCaliInstrucionsIncoming) {
			// Regular and tilt buckets are told to calibrate the tilt rotation axis
			// direction, and drills to set the drill pitch straight. Other bucket types get an
			// empty string.
			switch (typeOfBucketEnum) {
				case ZalriVia.TypeOfBucketEnum.Regular:
				case ZalriVia.TypeOfBucketEnum.tilt:
					// Both regular and tilt buckets fall through to this single assignment.
					sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.Bucket_TellToCalibrateTiltRotationAxisDirection;
					break;
				case ZalriVia.TypeOfBucketEnum.drill:
					sCaliInstrucionsIncoming = mainMenuForm.allTextStrings.Drill_SetDrillStraightPitch;
					break;
				default:
					sCaliInstrucionsIncoming = "";
					break;
			}
		}

		/// <summary>
		/// Rebuilds the buttons for the current step state in three stages: first the calibrate/OK
		/// button (and details button), then the back or cancel button, then hiding details for
		/// bucket-mounted cases.
		/// </summary>
		void ButtonSettings() {
			try {
				// The back button is anchored to the bottom-left of the menu window: Y is the form
				// top plus window height, minus button height and bottom margin. For example, Y 0,
				// height 480, button 60 and margin 10 give Y 410.
				System.Drawing.Rectangle BackButtonDestinationRectangle = new System.Drawing.Rectangle(
					Location.X + mainMenuForm.graphicParameters.MenuBackButtonDistanceFromSide,
					(Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height)
						- mainMenuForm.graphicParameters.MenuBackButtonHeight - mainMenuForm.graphicParameters.MenuBackButtonDistanceFromBottom,
					mainMenuForm.graphicParameters.MenuBackButtonWidth,
					mainMenuForm.graphicParameters.MenuBackButtonHeight);

				// The OK rectangle is placed 50 pixels left of the configured side distance and
				// has a fixed width of 280, while its height and bottom anchoring follow the OK
				// button parameters.
				System.Drawing.Rectangle OKButtonDestinationRectangle = new System.Drawing.Rectangle(
					Location.X + mainMenuForm.graphicParameters.OKButtonDistanceFromSide - 50,
					(Location.Y + mainMenuForm.graphicParameters.MenuWindowSizeGet.Height)
						- mainMenuForm.graphicParameters.OKButtonSize.Height - mainMenuForm.graphicParameters.OKButtonDistanceFromBottom,
					280, mainMenuForm.graphicParameters.OKButtonSize.Height);

				// The select button sits on the same row as the back button, starting one button
				// width plus the configured gap to its right.
				System.Drawing.Rectangle SelectButtonDestinationRectangle = new System.Drawing.Rectangle(
					BackButtonDestinationRectangle.X + mainMenuForm.graphicParameters.SelectButtonDistanceBeetweenButtons + BackButtonDestinationRectangle.Width,
					BackButtonDestinationRectangle.Y,
					mainMenuForm.graphicParameters.SelectButtonWidth, mainMenuForm.graphicParameters.SelectButtonHeight);

				// Once sensor logging has finished, the calibrate button is replaced by a plain OK
				// button and the details button is removed.
				if (bSensorDataLoggingComplete) {
					// The Contains guard means only a button currently hosted on this form is
					// hidden, pushed back and disposed.
					if (Controls.Contains(CalibrateButton)) {
						CalibrateButton.Visible = false;
						CalibrateButton.Enabled = false;
						CalibrateButton.SendToBack();
						CalibrateButton.Dispose();
					}

					// A fresh button gets its own Pressed subscription. The handler attached to
					// the disposed instance goes with it.
					CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Navigation_OK);
					CalibrateButton.Pressed += CalibrateButton_Pressed;
					CalibrateButton.BringToFront();

					if (Controls.Contains(DetailsButton)) {
						DetailsButton.Visible = false;
						DetailsButton.Enabled = false;
						DetailsButton.SendToBack();
						DetailsButton.Dispose();
					}
				} else {
					// The pitch/roll/compass sensor walks through five illustrations. Illustration
					// 1 shows Start, 2 and 4 show no calibrate button, 3 shows the
					// digging-reference button and 5 shows Done.
					if (selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor) {
						switch (IllustrationDisplayedIs) {
							case enumIllustrationDisplayedIs.Illustration1:
								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
								// Only the Start button's visibility follows the
								// SelectButtonVisible graphic setting. The later buttons keep
								// their default visibility.
								CalibrateButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								break;
							case enumIllustrationDisplayedIs.Illustration2:
								// Removing the button here leaves the field pointing at a disposed
								// control until a later illustration creates a new one.
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration3:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}

								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_Reference);
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								CalibrateButton.BringToFront();
								break;
							case enumIllustrationDisplayedIs.Illustration4:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration5:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}

								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Done);
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								CalibrateButton.BringToFront();
								break;
						}
					} else if (selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY ||
						selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor) {
						// Pitch/roll sensors only go through illustrations 1 to 3, so any other
						// illustration value leaves the current buttons unchanged.
						switch (IllustrationDisplayedIs) {
							case enumIllustrationDisplayedIs.Illustration1:
								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
								CalibrateButton.Visible = mainMenuForm.graphicParameters.SelectButtonVisible;
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								break;
							case enumIllustrationDisplayedIs.Illustration2:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration3:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}

								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Digging_Reference);
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								CalibrateButton.BringToFront();
								break;
						}
					} else if (selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.CheckCalibration_TestComparison) {
						// The check-calibration comparison uses the same five-step pattern as the
						// compass sensor, but it never shows the digging-reference button and does
						// not apply SelectButtonVisible to Start.
						switch (IllustrationDisplayedIs) {
							case enumIllustrationDisplayedIs.Illustration1:
								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Start);
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								break;
							case enumIllustrationDisplayedIs.Illustration2:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration3:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration4:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration5:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}

								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Done);
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								CalibrateButton.BringToFront();
								break;
						}
					} else if (selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY) {
						// For compass verification, no calibrate button is shown until
						// illustration 5 offers Done. Unlisted values fall to the empty default.
						switch (IllustrationDisplayedIs) {
							default:
								break;
							case enumIllustrationDisplayedIs.Illustration1:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration2:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration3:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration4:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}
								break;
							case enumIllustrationDisplayedIs.Illustration5:
								if (Controls.Contains(CalibrateButton)) {
									CalibrateButton.Visible = false;
									CalibrateButton.Enabled = false;
									CalibrateButton.SendToBack();
									CalibrateButton.Dispose();
								}

								CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.String_Done);
								CalibrateButton.Pressed += CalibrateButton_Pressed;
								CalibrateButton.BringToFront();
								break;
						}
					} else {
						// Every other sensor type gets a single Calibrate button instead of an
						// illustration sequence.
						CalibrateButton = mainMenuForm.gmc.buttonMet.GetOKButton(mainMenuForm, this, mainMenuForm.allTextStrings.Sensor_Calibrate);
						CalibrateButton.Pressed += CalibrateButton_Pressed;

						// Tilt bucket sensors, including the tilt rotation axis direction variant,
						// get no details button. All other sensor types in this branch do.
						if (selectedTypeOfSensor != TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor &&
							selectedTypeOfSensor != TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection) {
							DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(mainMenuForm, this);
							DetailsButton.Pressed += DetailsButton_Pressed;
						}
					}
				}

				// After logging completes, the back button is only hidden, disabled and sent back,
				// not disposed, so the same instance stays in the field.
				if (bSensorDataLoggingComplete) {
					if (Controls.Contains(BackButton)) {
						BackButton.Visible = false;
						BackButton.Enabled = false;
						BackButton.SendToBack();
					}
				} else {
					// Which caller opened the form decides between a wizard-style back button and
					// a cancel button.
					switch (ClassCreatedBy) {
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
							// The Contains check stops a second back button being created when
							// this method runs again while one is already on the form.
							if (!Controls.Contains(BackButton)) {
								// When sensors are to be disconnected, these wizard callers get
								// Cancel instead of Back, and the details button is hidden.
								if (bDisconnectSensors) {
									BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
									BackButton.Pressed += BackButton_Pressed;

									DetailsButton.Visible = false;
								} else {
									BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
									BackButton.Pressed += BackButton_Pressed;
								}
							}
							break;

						// Callers outside the new-sensor and bucket-width wizard steps always get
						// a cancel button. Caller values not listed here get no back button at
						// all.
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
						case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
						case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
						case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
							if (!Controls.Contains(BackButton)) {
								BackButton = mainMenuForm.gmc.buttonMet.GetCancelButton(mainMenuForm, this);
								BackButton.Pressed += BackButton_Pressed;
							}
							break;
					}
				}

				// The details button is hidden for a drill during bucket calibration, or for a
				// sensor mounted directly on the bucket, whatever the earlier branches set up.
				if ( 
						(typeOfBucketEnum == ZalriVia.TypeOfBucketEnum.drill && (selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_BucketCalibration)) || (
						(selectedTypeOfSensor == TorlaLin.Sensor.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
				   )) 
				{
					DetailsButton.Visible = false;
				}
			} catch (Exception e) {
				// Failures are not rethrown, so the buttons stay as they were when the exception
				// happened. Details are written to the console only in debug mode.
				if (bDEBUG) {
					Console.WriteLine("\nCalibrateForm.ButtonSettings(): Exception.");
					Console.WriteLine(e.ToString());
				}
			}
		}
	}
}
