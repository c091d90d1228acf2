using System;
using System.IO.Ports;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using ZalriVia.GraphicClasses;
using ZalriVia.MathFunctions;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.Sensor;

using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor;
using ZalriVia.MainMenu.Settings.SensorSettings.EnterSensor.CompassVerification;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;

using ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

using ZalriVia.MainMenu.Settings.SensorSettings.DetailWindows;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
	internal partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
	{
        enum enumIllustrationDisplayedIs
        {
            /// <summary>
            /// Starting picture. A finishing press here stores the current medians as the
            /// zero-degree pitch and roll references for the pitch/roll sensor types.
            /// </summary>
            Illustration1 = 0,
            Illustration2 = 1,
            /// <summary>
            /// Shown directly after Illustration1 in the listed GPS modes. A finishing press here
            /// stores the current medians as the 180-degree references.
            /// </summary>
            Illustration3 = 2,
            /// <summary>
            /// Reached only from Illustration3 for PitchRollCompassSensor when the machine mode is
            /// outside the listed GPS modes.
            /// </summary>
            Illustration4 = 3,
            Illustration5 = 4,
            EMPTY_CASE_FOR_SWITCH_LOOP_EXIT = 5
        }

		/// <summary>
		/// Records which button ended the window. In this file only CalibrateButton_Pressed is
		/// assigned, each time just before _SafeToDispose is called.
		/// </summary>
		enum enumTypeOfButtonPressed
		{
            /// <summary>
            /// Defined but not assigned anywhere in this file.
            /// </summary>
            BackButton_Pressed = 0,
            CalibrateButton_Pressed = 1,
			EMPTY_CASE_FOR_SWITCH_LOOP_EXIT = 2
		}


        /// <summary>
        /// Identifies the window that constructed this form; BackButton_Pressed switches on it to
        /// decide where Back returns. Values start at 1, so a field still holding 0 would match no
        /// case and a Back press would then open nothing and leave this form open.
        /// </summary>
        enum enumClassCreatedBySensorCalibrationWindow
        {
            Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm = 1,
            Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm = 2,
            Constructor2_EnterSensorForm = 3,
            Constructor3_DiggingWarningsForm_SensorNotAdded = 4,
            Constructor4_DirectlyAccessedFrom_DiggingWarningsForm = 5,
            Constructor51_NewBucketWizard_Step4_WidthForm = 6,
            Constructor52_NewBucketWizard_Summary = 7,
            Constructor522_NewBucketWizard_Summary_via_DiggingWarning = 8,
            Constructor53_EnterBucketForm = 9,
            AdjustableBucketSettingsForm = 10,
            Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning = 11,
            Constructor6_PrepareCompassVerificationForm = 12,
            Constructor7_TroubleShootWizard = 13
        }



        /// <summary>
        /// Back handler. Each branch constructs the target form from state this form was given
        /// (mainMenuForm, the sensor or bucket wizard stores, the digging window name, list
        /// selection indexes), makes it visible and activates it, and only then calls
        /// DisposeAndClose, so the next window is on screen before this one is torn down.
        /// </summary>
        private void BackButton_Pressed(Object sender,EventArgs e)
		{
            // Diagnostic output only, printed when bDEBUG is set.
            if (bDEBUG)
            {
                Console.WriteLine("BackButton_Pressed. bCoordinatorConnectionConfirmed =" + bCoordinatorConnectionConfirmed);
            }
            switch (ClassCreatedBy)
            {
                // Started from the calibrate yes/no step. With bDisconnectSensors set, Back goes
                // to the sensor settings list; otherwise it opens the calibration-value-exists
                // step with the same temporary store.
                case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                    {
                        if (bDisconnectSensors)
                        {
                            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                            sensorSettingsForm.Visible = true;
                            sensorSettingsForm.Activate();
                            // The break inside the if leaves the switch, so the step-3 form below
                            // is not opened as well.
                            DisposeAndClose();
                            break;
                        }
                        NewSensorWizard_Step3_CalibrationValueExistsForm calibrationValueExistsForm = new NewSensorWizard_Step3_CalibrationValueExistsForm(mainMenuForm, newSensorWizard_TemporaryStore);
                        calibrationValueExistsForm.Visible = true;
                        calibrationValueExistsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Routes exactly like the yes/no case above: sensor settings list when
                // disconnecting, otherwise the calibration-value-exists step.
                case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                    {
                        if (bDisconnectSensors)
                        {
                            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                            sensorSettingsForm.Visible = true;
                            sensorSettingsForm.Activate();
                            DisposeAndClose();
                            break;
                        }
                        NewSensorWizard_Step3_CalibrationValueExistsForm newSensorWizard_Step3_CalibrationValueExistsForm = new NewSensorWizard_Step3_CalibrationValueExistsForm(mainMenuForm, newSensorWizard_TemporaryStore);
                        newSensorWizard_Step3_CalibrationValueExistsForm.Visible = true;
                        newSensorWizard_Step3_CalibrationValueExistsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Started from the sensor editor; Back reopens EnterSensorForm for the selected
                // sensor type.
                case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    {
                        //Should set this as Primary Sensor in the case of PitchRoll_FOR_CALIBRATION_USE_ONLY, otherwise
                        //				this sensor is never Enabled anywhere.
                        if ((selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY) ||
                            (selectedTypeOfSensor == enumTypeOfSensor.TypeCheck_Test))
                        {
                            // The two calibration-only types are mapped to PitchRollCompassSensor
                            // before EnterSensorForm is created, so the editor opens on that type
                            // rather than on PitchRoll_FOR_CALIBRATION_USE_ONLY or TypeCheck_Test.
                            selectedTypeOfSensor = enumTypeOfSensor.PitchRollCompassSensor;
                        }

                        EnterSensorForm enterSensorForm = new EnterSensorForm(mainMenuForm, selectedTypeOfSensor);
                        enterSensorForm.Visible = true;
                        enterSensorForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Started from compass verification preparation; Back reopens that preparation
                // form.
                case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                    {
                        PrepareCompassPerformanceTestForm prepareCompassPerformanceTestForm = new PrepareCompassPerformanceTestForm(mainMenuForm);
                        prepareCompassPerformanceTestForm.Visible = true;
                        prepareCompassPerformanceTestForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Both digging-warning entry points return to a new DiggingWarningsForm. Its
                // settings check is recomputed by CheckExcavatorSettingsOKBeforeDigging at the
                // moment Back is pressed, not carried over from when this form opened.
                case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                    {
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        // Any exception while showing the warnings form is swallowed, so
                        // DisposeAndClose below still runs.
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch
                        {
                        }
                        DisposeAndClose();
                        break;
                    }
                // Started from the new-bucket wizard. Both branches pick the next step the same
                // way for most sensors: width step for tilt buckets, front-length step for drill
                // buckets, and the step-5 calibrate question for every other bucket type.
                case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                    {
                        if (bDisconnectSensors)
                        {
                            // Clears the calibration result in the shared bucket store before
                            // routing, so the next wizard form receives the bucket marked as not
                            // successfully calibrated.
                            newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                            // A tilt-rotation-axis calibration goes to the tilt-to-tip length form
                            // whatever the bucket type.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                lengthBucketTiltToBucketTipForm.Visible = true;
                                lengthBucketTiltToBucketTipForm.Activate();
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_WidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                newBucketWizard_Step4_WidthForm.Visible = true;
                                newBucketWizard_Step4_WidthForm.Activate();
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                            {
                                NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                newBucketWizard_Step3_LengthFrontForm.Visible = true;
                                newBucketWizard_Step3_LengthFrontForm.Activate();
                            }
                            else
                            {
                                //Jump forward to the bucket calibration window
                                NewBucketWizard_Step5_CalibrateBucketYesNoForm newBucketWizard_Step5_CalibrateBucketYesNoForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                newBucketWizard_Step5_CalibrateBucketYesNoForm.Visible = true;
                                newBucketWizard_Step5_CalibrateBucketYesNoForm.Activate();
                            }
                            DisposeAndClose();
                            break;
                        }
                        else
                        {
                            // Without disconnecting, a tilt-rotation-axis calibration goes to the
                            // length form for tilt buckets, or for drill buckets chains straight
                            // into a second calibration window for the bucket sensor.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                {
                                    LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                    lengthBucketTiltToBucketTipForm.Visible = true;
                                    lengthBucketTiltToBucketTipForm.Activate();
                                }
                                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    // The stored bucket sensor placement for the current excavator
                                    // picks the next calibration type: control-arm placement gives
                                    // BucketSensor_BucketCalibration, any other placement gives
                                    // BucketSensor_WhenDirectlyOnBucket.
                                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementControlArm)
                                    {
                                        // Set on this form, not on the new one, before the
                                        // replacement calibration form is created.
                                        bSkipSetStopSensor = true;
                                        NewSensorWizard_Step4_CalibrateForm sensorCalibrationForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                                        sensorCalibrationForm.Visible = true;
                                        sensorCalibrationForm.Activate();
                                    }
                                    else
                                    {
                                        bSkipSetStopSensor = true;
                                        NewSensorWizard_Step4_CalibrateForm sensorCalibrationForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                                        sensorCalibrationForm.Visible = true;
                                        sensorCalibrationForm.Activate();
                                    }
                                }
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_WidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                newBucketWizard_Step4_WidthForm.Visible = true;
                                newBucketWizard_Step4_WidthForm.Activate();
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                            {
                                NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                newBucketWizard_Step3_LengthFrontForm.Visible = true;
                                newBucketWizard_Step3_LengthFrontForm.Activate();
                            }
                            else
                            {
                                //Jump forward to the bucket calibration window
                                NewBucketWizard_Step5_CalibrateBucketYesNoForm newBucketWizard_Step5_CalibrateBucketYesNoForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                newBucketWizard_Step5_CalibrateBucketYesNoForm.Visible = true;
                                newBucketWizard_Step5_CalibrateBucketYesNoForm.Activate();
                            }
                            DisposeAndClose();
                            break;
                        }
                    }
				// Returns to the bucket wizard summary, passing back the selected index this form
				// was given.
				case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                    {
                        NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, iNewBucketWizardSummarySelectedIndex);
                        newBucketWizard_Summary.Visible = true;
                        newBucketWizard_Summary.Activate();
                        DisposeAndClose();
                        break;
                    }

                // Same summary, built through the overload that also carries
                // sDiggingWindowToEnter, for a wizard that was entered from the digging warnings.
                case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                    {
                        NewBucketWizard_Summary newBucketWizard_Summary = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, iNewBucketWizardSummarySelectedIndex, mainMenuForm);
                        newBucketWizard_Summary.Visible = true;
                        newBucketWizard_Summary.Activate();
                        DisposeAndClose();
                        break;
                    }

				// Returns to the bucket editor for the owning excavator and bucket, passing back
				// the available-buckets list selection index.
				case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                    {
                        EnterBucketForm enterBucketForm = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, 4, iAvailableBucketsListBoxSelectedIndex);
                        enterBucketForm.Visible = true;
                        enterBucketForm.Activate();
                        DisposeAndClose();
                        break;
                    }
			    // Returns to the adjustable bucket settings for the selected bucket name.
			    case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                    {
                        AdjustAbleButtonSettingsForm adjustAbleButtonSettingsForm = new AdjustAbleButtonSettingsForm(mainMenuForm, sNameOfSelectedBucket);
                        adjustAbleButtonSettingsForm.Visible = true;
                        adjustAbleButtonSettingsForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Same routing as Constructor51, except every target form also receives false and
                // sDiggingWindowToEnter, and the disconnect branch clears
                // BucketCalibration_Successful only when the sensor is not the tilt-rotation-axis
                // type.
                case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    {
                        if (bDisconnectSensors)
                        {
                            // Here the tilt-rotation-axis calibration returns to the length form
                            // without touching the calibration result.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                lengthBucketTiltToBucketTipForm.Visible = true;
                                lengthBucketTiltToBucketTipForm.Activate();
                            }
                            else
                            {
                                newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                {
                                    NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_WidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    newBucketWizard_Step4_WidthForm.Visible = true;
                                    newBucketWizard_Step4_WidthForm.Activate();
                                }
                                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    newBucketWizard_Step3_LengthFrontForm.Visible = true;
                                    newBucketWizard_Step3_LengthFrontForm.Activate();
                                }
                                else
                                {
                                    //Jump forward to the bucket calibration window
                                    NewBucketWizard_Step5_CalibrateBucketYesNoForm newBucketWizard_Step5_CalibrateBucketYesNoForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                    newBucketWizard_Step5_CalibrateBucketYesNoForm.Visible = true;
                                    newBucketWizard_Step5_CalibrateBucketYesNoForm.Activate();
                                }
                            }
                            DisposeAndClose();
                            break;
                        }
                        else
                        {
                            // Mirrors the non-disconnect branch of Constructor51, including the
                            // drill-bucket chain into a new calibration window.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                                {
                                    LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTipForm = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    lengthBucketTiltToBucketTipForm.Visible = true;
                                    lengthBucketTiltToBucketTipForm.Activate();
                                }
                                else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                                {
                                    // Placement decides the bucket calibration type as in
                                    // Constructor51; the new calibration form is also handed
                                    // sDiggingWindowToEnter.
                                    if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementControlArm)
                                    {
                                        bSkipSetStopSensor = true;
                                        NewSensorWizard_Step4_CalibrateForm sensorCalibrationForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                        sensorCalibrationForm.Visible = true;
                                        sensorCalibrationForm.Activate();
                                    }
                                    else
                                    {
                                        bSkipSetStopSensor = true;
                                        NewSensorWizard_Step4_CalibrateForm sensorCalibrationForm = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                        sensorCalibrationForm.Visible = true;
                                        sensorCalibrationForm.Activate();
                                    }
                                }
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.tilt)
                            {
                                NewBucketWizard_Step4_WidthForm newBucketWizard_Step4_WidthForm = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                newBucketWizard_Step4_WidthForm.Visible = true;
                                newBucketWizard_Step4_WidthForm.Activate();
                            }
                            else if (newBucketWizard_TemporaryStore.BucketType == TypeOfBucketEnum.drill)
                            {
                                NewBucketWizard_Step3_LengthFrontForm newBucketWizard_Step3_LengthFrontForm = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                newBucketWizard_Step3_LengthFrontForm.Visible = true;
                                newBucketWizard_Step3_LengthFrontForm.Activate();
                            }
                            else
                            {
                                //Jump forward to the bucket calibration window
                                NewBucketWizard_Step5_CalibrateBucketYesNoForm newBucketWizard_Step5_CalibrateBucketYesNoForm = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                newBucketWizard_Step5_CalibrateBucketYesNoForm.Visible = true;
                                newBucketWizard_Step5_CalibrateBucketYesNoForm.Activate();
                            }
                            DisposeAndClose();
                            break;
                        }
                    }
                // Started from troubleshooting. iTestNumberTroubleShoot selects the test form to
                // return to, each given iSelectedIndexFromTroubleShoot. Numbers other than 1 to 5
                // and 11 open no form, though this form is still closed afterwards.
                case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                    {
                        switch (iTestNumberTroubleShoot)
                        {
                            case 1:
                                // Test 1 has two forms: the articulated-boom variant when the
                                // current excavator has an articulated boom, otherwise the plain
                                // test 1 form.
                                if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                                {
                                    //See TroubleShoot diagram
                                    WrongMeasurementArticBoom_BB_ABB_TestForm wrongMeasurementArticBoom_BB_ABB_TestForm = new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                    wrongMeasurementArticBoom_BB_ABB_TestForm.Visible = true;
                                    wrongMeasurementArticBoom_BB_ABB_TestForm.Activate();
                                }
                                else
                                {
                                    //See TroubleShoot diagram
                                    WrongMeasurementTest1Form wrongMeasurementTest1Form = new WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                    wrongMeasurementTest1Form.Visible = true;
                                    wrongMeasurementTest1Form.Activate();
                                }
                                break;
                            case 2:
                                //See TroubleShoot diagram
                                WrongMeasurementTestOneForm wrongMeasurementTestOneForm = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                wrongMeasurementTestOneForm.Visible = true;
                                wrongMeasurementTestOneForm.Activate();
                                break;
                            case 3:
                                //See TroubleShoot diagram
                                WrongMeasurementTest3Form wrongMeasurementTest3Form = new WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                wrongMeasurementTest3Form.Visible = true;
                                wrongMeasurementTest3Form.Activate();
                                break;
                            case 4:
                                //See TroubleShoot diagram
                                WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTestTwoForm = new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                wrongMeasurementBucketTestTwoForm.Visible = true;
                                wrongMeasurementBucketTestTwoForm.Activate();
                                break;
                            case 5:
                                //See TroubleShoot diagram
                                WrongMeasurementArticBoom_AB_BB_TestForm wrongMeasurementArticBoom_AB_BB_TestForm = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                wrongMeasurementArticBoom_AB_BB_TestForm.Visible = true;
                                wrongMeasurementArticBoom_AB_BB_TestForm.Activate();
                                break;
                            case 11:
                                // Test number 11 goes to the window for a bucket sensor mounted
                                // directly on the bucket.
                                ShowWhereToGoWhenDirectlyOnBucket showWhereToGoWhenDirectlyOnBucket = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                showWhereToGoWhenDirectlyOnBucket.Visible = true;
                                showWhereToGoWhenDirectlyOnBucket.Activate();
                                break;
                        }
                        // Runs after the inner switch for every test number.
                        DisposeAndClose();
                        break;
                    }
            }
        }




		//-----------------------------------------Functions, Calibrate--------------------------------------------------
        private void CalibrateButton_Pressed(Object sender, EventArgs e)
		{
            // The finishing path is taken when sampling is already complete, when the sensor type
            // needs no sampling (compass verification, type check), or when Illustration5 is
            // showing. In every other case the press starts a sampling run, but only once.
            if (bSensorDataLoggingComplete || selectedTypeOfSensor == enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY || selectedTypeOfSensor == enumTypeOfSensor.TypeCheck_Test || IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration5)
			{
				// All illustration stepping and window closing is decided there, not in this
				// handler.
				ToDoWhenCalibrationFinished();
			}
			else
			{
				// The latch makes the reset below happen only on the first press of a run; a later
				// press before completion reaches the else branch and changes nothing.
				if (bCalibrateButtonPreviousl_Pressed == false)
				{
					// Hiding Back, Calibrate and Details keeps the user from leaving the form or
					// pressing Calibrate again while samples are collected. Each is checked for
					// null first.
					if (BackButton != null)
						BackButton.Visible = false;  
					if (CalibrateButton != null)
						CalibrateButton.Visible = false; 
                    if (DetailsButton != null)
                        DetailsButton.Visible = false;

					// Flags and the sample counter go back to their start values so the run begins
					// from nothing.
					bStartedCalculating = false;
					bBackGroundDrawn = false; 
					iSampleCounter = 0;

					// Each list is built from a zero-length array, so it starts empty and no
					// samples from an earlier run remain.
					fPrimarySensorAngleArray = new float[0];
					PrimarySensorAngleArrayList = new ArrayList(fPrimarySensorAngleArray);

					fSecondarySensorAngleArray = new float[0];
					SecondarySensorAngleArrayList = new ArrayList(fSecondarySensorAngleArray);

					fRollSensorAngleArray = new float[0];
					RollSensorAngleArrayList = new ArrayList(fRollSensorAngleArray);

					fPitchSensorAngleArray = new float[0];
					PitchSensorAngleArrayList = new ArrayList(fPitchSensorAngleArray);

					// Nothing in this method sets the latch back to false.
					bCalibrateButtonPreviousl_Pressed = true;
				}
                else
                {
                    // A repeated press during sampling only prints the current state when bDEBUG
                    // is set.
                    if (bDEBUG)
                    {
                        Console.WriteLine("\nCalibrateForm.CalibrateButton_Pressed(): Exception. No code is executed.");
                        Console.WriteLine(" selectedTypeOfSensor = " + selectedTypeOfSensor);
                        Console.WriteLine(" bSensorDataLoggingComplete = " + bSensorDataLoggingComplete);
                        Console.WriteLine(" bCoordinatorConnectionConfirmed = " + bCoordinatorConnectionConfirmed);
                        Console.WriteLine(" iNewSensorDataCounter = " + iNewSensorDataCounter);
                        Console.WriteLine("");
                    }
                }
			}
		}








		/// <summary>
		/// Called when a Calibrate press should finish the current stage. Once the serial
		/// supervisor is disposed, only a complete log leads to CalibrationConfirmedExitForm. With
		/// a confirmed coordinator connection, the pitch/roll sensor types store the current
		/// medians and either advance IllustrationDisplayedIs and redraw, or set
		/// TypeOfButtonPressed and call _SafeToDispose. Without a confirmed connection and with the
		/// supervisor still alive, this method takes no action.
		/// </summary>
		private void ToDoWhenCalibrationFinished()
		{
			//if bTemporaryDisable, then I don't want to repaint the graphics.
			//if bSerialPortSupervisorIsDisposed, then the callback no longer works.. . is disposed.
			//if bCoordinatorConnectionConfirmed==false, no data is being sent -and the IllustrationDisplayedIs is incremented.

            if (bDEBUG) Console.WriteLine("\nToDoWhenCalibrationFinished(): bCoordinatorConnectionConfirmed =" +
                        bCoordinatorConnectionConfirmed + ", and 'selectedTypeOfSensor' = " + selectedTypeOfSensor);

			// Checked first: once the supervisor is disposed, none of the illustration stepping
			// below runs, even with a confirmed connection.
			if (bSerialPortSupervisorIsDisposed)
			{
				//The code within should only be executed if the calibration really is complete, and ready to be saved.
				if (bSensorDataLoggingComplete)
				{
					CalibrationConfirmedExitForm();
				}
                else
                {
                    // An incomplete log with a disposed supervisor only prints a message when
                    // bDEBUG is set; the form stays open.
                    if (bDEBUG) Console.WriteLine("\nToDoWhenCalibrationFinished(): Exception. Calibration is not complete.");
                }
			}

			else
			{
				if (bCoordinatorConnectionConfirmed)
				{
                    // Compass-capable sensor. In a non-GPS mode: Illustration1 stores zero-degree
                    // medians and shows Illustration2; Illustration3 stores 180-degree medians and
                    // shows Illustration4; Illustration5 ends the window. In a listed GPS mode,
                    // Illustration1 leads straight to Illustration3, and Illustration3 ends the
                    // window.
                    if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor)
					{
						// false means redraw the form for the new picture; true means the sequence
						// is over and the form is handed to _SafeToDispose.
						bool bTemporaryDisable = false;
                        switch (IllustrationDisplayedIs)
						{
                            case enumIllustrationDisplayedIs.Illustration1:
                                {
                                    // The medians computed for the current stage become the
                                    // zero-degree pitch and roll references.
                                    fRollAtZeroDeg = fTempRoll_Median;
                                    fPitchAtZeroDeg = fTempPitch_Median;
                                    // windowsFormsTimer is re-enabled before the form is redrawn
                                    // for the next picture.
                                    windowsFormsTimer.Enabled = true;

                                    // The listed GPS and demo modes skip Illustration2 and go
                                    // straight to the 180-degree picture.
                                    switch (mainMenuForm.gpsOrRegularModeEnum)
                                    {
                                        case GPS_Or_RegularMode.Wheelloader_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                        case GPS_Or_RegularMode.Demo_Doser_GPS:
                                        case GPS_Or_RegularMode.Doser_GPS:
                                        case GPS_Or_RegularMode.Dredger_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                        case GPS_Or_RegularMode.HarvesterGPS:
                                        case GPS_Or_RegularMode.HarvesterGPSDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                                            break;
                                        default:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                                            break;
                                    }
                                    break;
                                }
                            case enumIllustrationDisplayedIs.Illustration3:
                                {
                                    // The medians at this stage become the 180-degree pitch and
                                    // roll references.
                                    fRollAt180Deg = fTempRoll_Median;
                                    fPitchAt180Deg = fTempPitch_Median;
                                    windowsFormsTimer.Enabled = true;


                                    switch (mainMenuForm.gpsOrRegularModeEnum)
                                    {
                                        case GPS_Or_RegularMode.Wheelloader_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                        case GPS_Or_RegularMode.Demo_Doser_GPS:
                                        case GPS_Or_RegularMode.Doser_GPS:
                                        case GPS_Or_RegularMode.Dredger_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                        case GPS_Or_RegularMode.HarvesterGPS:
                                        case GPS_Or_RegularMode.HarvesterGPSDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                            // In the GPS modes the 180-degree reading is the last
                                            // one, so the window ends here without Illustration4.
                                            bTemporaryDisable = true;
                                            break;
                                        default:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
                                            bTemporaryDisable = false;
                                            break;
                                    }

                                    break;
                                }
                            case enumIllustrationDisplayedIs.Illustration5:
                                {
                                    // Illustration5 is the final picture; reaching it ends the
                                    // window.
                                    bTemporaryDisable = true;
                                    break;
                                }
                            case enumIllustrationDisplayedIs.EMPTY_CASE_FOR_SWITCH_LOOP_EXIT:
                                break;
						}

						// bRepaintingBackground is set, then buttons, labels and the illustration
						// picture box are rebuilt for the new IllustrationDisplayedIs value.
						if (bTemporaryDisable == false)
						{
							bRepaintingBackground = true; 
							ButtonSettings();
							LabelSettings();
                    	
							CalibrationIllustrationPBSettings();
						}
						else
						{
							// TypeOfButtonPressed is set before _SafeToDispose, so the button is
							// already recorded when disposal starts.
							TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
							_SafeToDispose();
						}									
					}
                    else if (selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY || selectedTypeOfSensor == enumTypeOfSensor.PitchRollSensor)
					{
						bool bTemporaryDisable = false;
                        switch (IllustrationDisplayedIs)
						{

                            case enumIllustrationDisplayedIs.Illustration1:
                                {
                                    fRollAtZeroDeg = fTempRoll_Median;
                                    fPitchAtZeroDeg = fTempPitch_Median;
                                    windowsFormsTimer.Enabled = true;

                                    switch (mainMenuForm.gpsOrRegularModeEnum)
                                    {
                                        case GPS_Or_RegularMode.Wheelloader_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                        case GPS_Or_RegularMode.Demo_Doser_GPS:
                                        case GPS_Or_RegularMode.Doser_GPS:
                                        case GPS_Or_RegularMode.Dredger_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                        case GPS_Or_RegularMode.HarvesterGPS:
                                        case GPS_Or_RegularMode.HarvesterGPSDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                                            break;
                                        default:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                                            break;
                                    }

                                    break;
                                }								
                            case enumIllustrationDisplayedIs.Illustration3:
                                {
                                    fRollAt180Deg = fTempRoll_Median;
                                    fPitchAt180Deg = fTempPitch_Median;
                                    // No Illustration4 step here: two positions are enough for
                                    // these sensor types.
                                    bTemporaryDisable = true;
                                    break;
                                }       						
							// Left empty; with bTemporaryDisable still false the form is only
							// redrawn.
							case enumIllustrationDisplayedIs.Illustration4:
                                {
                                    //This window contains an exit point, which will make this one unnecessary.
                                    break;
                                }
                            case enumIllustrationDisplayedIs.Illustration5:
                                {
                                    break;
                                }
                            case enumIllustrationDisplayedIs.EMPTY_CASE_FOR_SWITCH_LOOP_EXIT:
                                break;
						}

						if (bTemporaryDisable == false)
						{
							bRepaintingBackground = true; 
							ButtonSettings();
							LabelSettings();
                    	
							CalibrationIllustrationPBSettings();
						}
						else
						{
							TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
							_SafeToDispose();
						}							
					}
                    else if (selectedTypeOfSensor == enumTypeOfSensor.TypeCheck_Test)
                    {
                        bool bTemporaryDisable = false;
                        switch (IllustrationDisplayedIs)
                        {
                            case enumIllustrationDisplayedIs.Illustration1:
                                {
                                    // No reference angles are stored for a type check; only the
                                    // timer is re-enabled and the picture changes.
                                    windowsFormsTimer.Enabled = true;

                                    switch (mainMenuForm.gpsOrRegularModeEnum)
                                    {
                                        case GPS_Or_RegularMode.Wheelloader_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                                        case GPS_Or_RegularMode.Demo_Doser_GPS:
                                        case GPS_Or_RegularMode.Doser_GPS:
                                        case GPS_Or_RegularMode.Dredger_GPS:
                                        case GPS_Or_RegularMode.Demo_GPS_Dredger:
                                        case GPS_Or_RegularMode.HarvesterGPS:
                                        case GPS_Or_RegularMode.HarvesterGPSDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool:
                                        case GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                                            break;
                                        default:
                                            IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                                            break;
                                    }

                                    break;
                                }
                            case enumIllustrationDisplayedIs.Illustration5:
                                {
                                    bTemporaryDisable = true;
                                    break;
                                }
                            case enumIllustrationDisplayedIs.EMPTY_CASE_FOR_SWITCH_LOOP_EXIT:
                                break;
                        }

                        if (bTemporaryDisable == false)
                        {
                            bRepaintingBackground = true;
                            ButtonSettings();
                            LabelSettings();

                            CalibrationIllustrationPBSettings();
                        }
                        else
                        {
                            TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                            _SafeToDispose();
                        }						
                    }
                    else if (selectedTypeOfSensor == enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY)
					{
                        //Do nothing. No calibration takes place for this sensor. Default constant values are exactly that.
                        TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                        // TypeOfButtonPressed is set first, as in the other ending paths.
                        _SafeToDispose();
					}
					else
					{
						//IllustrationDisplayedIs contains a default value, so..
						TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
						// Every other sensor type ends the window on its first finishing press,
						// with no illustration stepping.
						_SafeToDispose();
					}
				}
			}
		}





        /// <summary>
        /// Opens the calibration detail window for the current sensor type. This form is disabled
        /// first and is given to the detail form as a reference; nothing in this handler enables it
        /// again.
        /// </summary>
        private void DetailsButton_Pressed(Object sender, EventArgs e)
        {
            this.Enabled = false;

            SensorCalibrationDetailsForm sensorCalibrationDetailsForm = new SensorCalibrationDetailsForm(mainMenuForm, this, selectedTypeOfSensor);
            sensorCalibrationDetailsForm.Visible = true;
            sensorCalibrationDetailsForm.Activate();
        }


	}
}
