using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Sensor.EnterSensor.CompassVerification;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket.TiltForms;
using TorlaLin.Forms.Settings.BucketSettings.EnterBucket;
using TorlaLin.Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard;
using TorlaLin.Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard;
using TorlaLin.Forms.Troubleshooting.FirstExcavatorTestWizard;
using TorlaLin.Forms.Troubleshooting.SecondExcavatorTestWizard;
using TorlaLin.Forms.Troubleshooting.FirstBucketTestWizard;
using TorlaLin.Forms.Troubleshooting.SecondBucketTestWizard;
using TorlaLin.Forms.Verification.Verify_Wizard;
using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using TorlaLin.Forms.Sensor.DetailWindows;
using System.Reflection;
using enumTypeOfSensor = TorlaLin.Sensor.enumTypeOfSensor;
using ZalriVia;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    public partial class NewSensorWizard_Step4_CalibrateForm : TorlaLin.Forms.ZalriViaForm
    {
        ///<summary>Enums for type of picture to draw.</summary>
        private enum TypeOfPictureToDraw
        {
            /// <summary>
            /// DrawPicture maps each value to its own constraint rectangle from
            /// mainMenuForm.graphicParameters: Regular for the plain instruction pictures, and one
            /// value for each of the five compass pictures.
            /// </summary>
            Regular,
            FirstCompass,
            SecondCompass,
            ThirdCompass,
            FourthCompass,
            FifthCompass
        }
        /// <summary>
        /// Every handled case builds the form that leads back to this step, makes it visible and
        /// activates it, and only then calls DisposeAndClose. The new form therefore exists before
        /// this one goes away. A ClassCreatedBy value not listed here matches no case, and the form
        /// stays open.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            if (bDEBUG) Console.WriteLine("BackButton_Pressed. bCoordinatorConnectionConfirmed =" + bCoordinatorConnectionConfirmed);

            // ClassCreatedBy records which constructor built this form, and so which screen the
            // Back button must return to. The case names follow the constructor that was used.
            switch (this.ClassCreatedBy)
            {
                // Cases 1a and 1b have identical bodies. Both branch only on bDisconnectSensors.
                case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                    {
                        // When sensors are to be disconnected, the user goes back to the sensor
                        // settings list. Otherwise the user returns to the
                        // calibration-value-exists step, which is given the same
                        // newSensorWizard_TemporaryStore so the values entered so far are kept.
                        if (bDisconnectSensors) //Following is true when adding new sensor (connected to serial port) and then going back with back-button.
                        {
                            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                            sensorSettingsForm.Visible = true;
                            sensorSettingsForm.Activate();
                        }
                        else //(bDisconnectSensors == false)
                        {
                            NewSensorWizard_Step3_CalibrationValueExistsForm calibrationValueExists = new NewSensorWizard_Step3_CalibrationValueExistsForm(mainMenuForm, newSensorWizard_TemporaryStore);
                            calibrationValueExists.Visible = true;
                            calibrationValueExists.Activate();
                        }

                        // This runs after either branch, so this form closes whichever screen was
                        // opened.
                        DisposeAndClose();
                        break;
                    }
                // Same behaviour as case 1a: the settings list when disconnecting, otherwise the
                // calibration-value-exists step with the shared temporary store.
                case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                    {
                        if (bDisconnectSensors) //Following is true when adding new sensor (connected to serial port) and then going back with back-button.
                        {
                            SensorSettingsForm sensorSettingsForm = new SensorSettingsForm(mainMenuForm);
                            sensorSettingsForm.Visible = true;
                            sensorSettingsForm.Activate();
                        }
                        else //(bDisconnectSensors == false)
                        {
                            NewSensorWizard_Step3_CalibrationValueExistsForm calibrationValueExists = new NewSensorWizard_Step3_CalibrationValueExistsForm(mainMenuForm, newSensorWizard_TemporaryStore);
                            calibrationValueExists.Visible = true;
                            calibrationValueExists.Activate();
                        }

                        DisposeAndClose();
                        break;
                    }
                // EnterSensorForm needs a concrete sensor type, so placeholder types are mapped
                // first. NONE becomes PitchRollCompassSensor. The calibration-only pitch/roll type
                // is then resolved by whether wired sensors are connected.
                case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    {
                        //Below is a (slightly) temporary solution to get the 'EnterSensorForm' to function when it should be used for verification 
                        if (selectedTypeOfSensor == enumTypeOfSensor.NONE) selectedTypeOfSensor = enumTypeOfSensor.PitchRollCompassSensor;
                        // Because NONE was already replaced on the line above, only a type that
                        // was PitchRoll_FOR_CALIBRATION_USE_ONLY from the start reaches this
                        // mapping. For example, with WiredSensorsConnected true it becomes
                        // PitchRollSensor, and with it false it becomes PitchRollCompassSensor.
                        if (selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY)
                        {
                            if (mainMenuForm.WiredSensorsConnected)
                            {
                                selectedTypeOfSensor = enumTypeOfSensor.PitchRollSensor;
                            }
                            else
                            {
                                selectedTypeOfSensor = enumTypeOfSensor.PitchRollCompassSensor;
                            }
                        }

                        // The resolved type is passed on, so the Enter Sensor screen opens for the
                        // sensor kind that was just calibrated or verified.
                        TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm enterSensor = new TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, selectedTypeOfSensor);
                        enterSensor.Visible = true;
                        enterSensor.Activate();
                        DisposeAndClose();
                        break;
                    }
                case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                    {
                        PrepareCompassPerformanceTestForm prepareCompassPerformanceTestForm = new PrepareCompassPerformanceTestForm(mainMenuForm);
                        prepareCompassPerformanceTestForm.Visible = true;
                        prepareCompassPerformanceTestForm.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Both digging-warning entry points return to the same warnings form.
                case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                    {
                        // The warnings form gets a fresh result from
                        // CheckExcavatorSettingsOKBeforeDigging, so it reflects the current
                        // settings rather than those from before calibration. It also gets
                        // sDiggingWindowToEnter, so it can continue to the digging window that was
                        // requested.
                        DiggingWarningsForm diggingWarningsForm = new DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);
                        // Any exception while showing the warnings form is swallowed.
                        // DisposeAndClose below still runs, so this form closes either way.
                        try
                        {
                            diggingWarningsForm.Visible = true;
                            diggingWarningsForm.Activate();
                        }
                        catch { }

                        DisposeAndClose();
                        break;
                    }
                // Returns into the new-bucket wizard. The target step depends on
                // bDisconnectSensors, on the sensor type being calibrated and on
                // newBucketWizard_TemporaryStore.BucketType.
                case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                    {
                        // With bDisconnectSensors set, the calibration is marked unsuccessful
                        // before leaving. The form chosen then depends on the sensor type first
                        // and the bucket type second.
                        if (bDisconnectSensors) //Following is true when adding new sensor (connected to serial port) and then going back with back-button.
                        {
                            // Clearing this flag in the shared store makes the wizard treat the
                            // bucket as not calibrated when the user comes back to it.
                            newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;

                            // A tilt-rotation-axis calibration always returns to the tilt-to-tip
                            // length step here, whatever the bucket type.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTip = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                    lengthBucketTiltToBucketTip.Visible = true;
                                    lengthBucketTiltToBucketTip.Activate();
                                    break;
                                default:
                                    // For other sensor types the bucket type picks the step: tilt
                                    // goes to the width step, drill goes to the front-length step,
                                    // and any other type goes to the calibrate-bucket yes/no step.
                                    switch (newBucketWizard_TemporaryStore.BucketType)
                                    {
                                        case TypeOfBucketEnum.tilt:
                                            NewBucketWizard_Step4_WidthForm nbwsfw = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            nbwsfw.Visible = true;
                                            nbwsfw.Activate();
                                            break;
                                        case TypeOfBucketEnum.drill:
                                            NewBucketWizard_Step3_LengthFrontForm bwbpsf = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            bwbpsf.Visible = true;
                                            bwbpsf.Activate();
                                            break;
                                        default:
                                            NewBucketWizard_Step5_CalibrateBucketYesNoForm bss_new = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            bss_new.Visible = true;
                                            bss_new.Activate();
                                            break;
                                    }
                                    break;
                            }

                            // Closing happens after the switch, so it runs for every sensor and
                            // bucket type in this branch.
                            DisposeAndClose();
                        }
                        else //(bDisconnectSensors == false)
                        {
                            // Without bDisconnectSensors, the store's calibration flag is left
                            // unchanged. A tilt-rotation-axis calibration then branches on bucket
                            // type instead of always going to the length step.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    // For a tilt bucket the user returns to the tilt-to-tip length
                                    // step. For a drill bucket a new calibration form is opened
                                    // for the bucket sensor instead.
                                    switch (newBucketWizard_TemporaryStore.BucketType)
                                    {
                                        case TypeOfBucketEnum.tilt:
                                            LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTip = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            lengthBucketTiltToBucketTip.Visible = true;
                                            lengthBucketTiltToBucketTip.Activate();
                                            break;
                                        case TypeOfBucketEnum.drill:
                                            // The bucket sensor placement stored for the current
                                            // excavator decides which bucket-sensor calibration
                                            // type the new form gets. If it matches the
                                            // control-arm placement, the type is
                                            // BucketSensor_BucketCalibration; otherwise it is
                                            // BucketSensor_WhenDirectlyOnBucket.
                                            if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, (true)) == mainMenuForm.ex.BucketSensorPlacementControlArm)
                                            {
                                                // bSkipSetStopSensor is set on this instance before
                                                // it is closed. That way the shutdown of this form
                                                // is marked as happening while a new calibration
                                                // form takes over the sensor.
                                                bSkipSetStopSensor = true;
                                                NewSensorWizard_Step4_CalibrateForm nssf_new = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false);
                                                nssf_new.Visible = true;
                                                nssf_new.Activate();
                                            }
                                            else //==BucketSensorPlacementDirectlyOnBucket
                                            {
                                                bSkipSetStopSensor = true;
                                                NewSensorWizard_Step4_CalibrateForm nssf_new = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false);
                                                nssf_new.Visible = true;
                                                nssf_new.Activate();
                                            }
                                            break;
                                    }
                                    break;
                                default:
                                    switch (newBucketWizard_TemporaryStore.BucketType)
                                    {
                                        case TypeOfBucketEnum.tilt:
                                            NewBucketWizard_Step4_WidthForm nbwsfw = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            nbwsfw.Visible = true;
                                            nbwsfw.Activate();
                                            break;
                                        case TypeOfBucketEnum.drill:
                                            NewBucketWizard_Step3_LengthFrontForm bwbpsf = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            bwbpsf.Visible = true;
                                            bwbpsf.Activate();
                                            break;
                                        default:
                                            NewBucketWizard_Step5_CalibrateBucketYesNoForm bss_new = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore);
                                            bss_new.Visible = true;
                                            bss_new.Activate();
                                            break;
                                    }
                                    break;
                            }
                            DisposeAndClose();
                        }
                        break;
                    }
                // Returns to the bucket wizard summary and restores the row that was selected
                // there through iNewBucketWizardSummarySelectedIndex.
                case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                    {
                        NewBucketWizard_Summary nbw_summary = new NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, iNewBucketWizardSummarySelectedIndex);
                        nbw_summary.Visible = true;
                        nbw_summary.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Same summary form, but built with the overload that also carries
                // sDiggingWindowToEnter, so the digging-warning route can continue afterwards.
                case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                    {
                        NewBucketWizard_Summary nbw_summary = new NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, iNewBucketWizardSummarySelectedIndex, mainMenuForm);
                        nbw_summary.Visible = true;
                        nbw_summary.Activate();
                        DisposeAndClose();
                        break;
                    }
                case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                    {
                        // EnterBucketForm gets back its owning excavator, bucket name and list
                        // index; its details list opens at the first row.
                        EnterBucketForm ebf = new EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, 0, iAvailableBucketsListBoxSelectedIndex);
                        ebf.Visible = true;
                        ebf.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Returns to the adjustable bucket settings for the bucket named in
                // sNameOfSelectedBucket.
                case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                    {
                        AdjustAbleButtonSettingsForm rbsf = new AdjustAbleButtonSettingsForm(mainMenuForm, sNameOfSelectedBucket);
                        rbsf.Visible = true;
                        rbsf.Activate();
                        DisposeAndClose();
                        break;
                    }
                // Mirrors Constructor51, but each form also gets false and sDiggingWindowToEnter
                // so the digging-warning route is kept. One difference: with bDisconnectSensors
                // set, BucketCalibration_Successful is cleared only for sensor types other than
                // the tilt-rotation-axis type, not before the switch.
                case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                    {
                        // When disconnecting, a tilt-rotation-axis calibration returns to the
                        // tilt-to-tip length step. Any other sensor type resets the calibration
                        // flag and then picks the bucket step by bucket type.
                        if (bDisconnectSensors)
                        {
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTip = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                    lengthBucketTiltToBucketTip.Visible = true;
                                    lengthBucketTiltToBucketTip.Activate();
                                    break;
                                default:
                                    // Placed inside the default branch, so only non-tilt-axis
                                    // sensor types mark the bucket calibration as unsuccessful on
                                    // this route.
                                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                    switch (newBucketWizard_TemporaryStore.BucketType)
                                    {
                                        case TypeOfBucketEnum.tilt:
                                            NewBucketWizard_Step4_WidthForm nbwsfw = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                            nbwsfw.Visible = true;
                                            nbwsfw.Activate();
                                            break;
                                        case TypeOfBucketEnum.drill:
                                            NewBucketWizard_Step3_LengthFrontForm bwbpsf = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                            bwbpsf.Visible = true;
                                            bwbpsf.Activate();
                                            break;
                                        default:
                                            NewBucketWizard_Step5_CalibrateBucketYesNoForm bss_new = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                            bss_new.Visible = true;
                                            bss_new.Activate();
                                            break;
                                    }
                                    break;
                            }

                            DisposeAndClose();
                        }
                        else //(bDisconnectSensors == false)
                        {
                            // Without disconnecting, the same choice is made as in Constructor51.
                            // The difference is that the reopened calibration forms use the
                            // overload that carries sDiggingWindowToEnter.
                            switch (selectedTypeOfSensor)
                            {
                                case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:
                                    switch (newBucketWizard_TemporaryStore.BucketType)
                                    {
                                        case TypeOfBucketEnum.tilt:
                                            LengthBucketTiltToBucketTipForm lengthBucketTiltToBucketTip = new LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                            lengthBucketTiltToBucketTip.Visible = true;
                                            lengthBucketTiltToBucketTip.Activate();
                                            break;
                                        case TypeOfBucketEnum.drill:
                                            // As in Constructor51, the stored bucket sensor
                                            // placement picks between the control-arm and
                                            // directly-on-bucket calibration types for the new
                                            // form.
                                            if (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, (true)) == mainMenuForm.ex.BucketSensorPlacementControlArm)
                                            {
                                                bSkipSetStopSensor = true;
                                                NewSensorWizard_Step4_CalibrateForm nssf_new = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_BucketCalibration, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                                nssf_new.Visible = true;
                                                nssf_new.Activate();
                                            }
                                            else
                                            {
                                                bSkipSetStopSensor = true;
                                                NewSensorWizard_Step4_CalibrateForm nssf_new = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false);
                                                nssf_new.Visible = true;
                                                nssf_new.Activate();
                                            }
                                            break;
                                    }
                                    break;
                                default:
                                    switch (newBucketWizard_TemporaryStore.BucketType)
                                    {
                                        case TypeOfBucketEnum.tilt:
                                            NewBucketWizard_Step4_WidthForm nbwsfw = new NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                            nbwsfw.Visible = true;
                                            nbwsfw.Activate();
                                            break;
                                        case TypeOfBucketEnum.drill:
                                            NewBucketWizard_Step3_LengthFrontForm bwbpsf = new NewBucketWizard_Step3_LengthFrontForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter);
                                            bwbpsf.Visible = true;
                                            bwbpsf.Activate();
                                            break;
                                        default:
                                            NewBucketWizard_Step5_CalibrateBucketYesNoForm bss_new = new NewBucketWizard_Step5_CalibrateBucketYesNoForm(mainMenuForm, newBucketWizard_TemporaryStore, sDiggingWindowToEnter);
                                            bss_new.Visible = true;
                                            bss_new.Activate();
                                            break;
                                    }
                                    break;
                            }
                            DisposeAndClose();
                        }
                        break;
                    }
                // Returns to the troubleshooting test that opened this form.
                // iSelectedIndexFromTroubleShoot is passed along so that test can restore its
                // selection.
                case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                    {
                        // The test number picks the form class. Tests 1 to 5 and 11 each have
                        // their own form.
                        switch (iTestNumberTroubleShoot)
                        {
                            case 1:
                                {
                                    // Test 1 has two versions. The articulated-boom setting of the
                                    // current excavator decides whether the boom test form or the
                                    // plain test-1 form is opened.
                                    if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                                    {
                                        WrongMeasurementArticBoom_BB_ABB_TestForm wm1f_new = new WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                        wm1f_new.Visible = true;
                                        wm1f_new.Activate();
                                    }
                                    else
                                    {
                                        WrongMeasurementTest1Form wm1f_new = new WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                        wm1f_new.Visible = true;
                                        wm1f_new.Activate();
                                    }
                                }
                                break;
                            // Test 2 opens WrongMeasurementTestOneForm, a differently named class
                            // from the test-1 forms above.
                            case 2:
                                {
                                    WrongMeasurementTestOneForm wmfo = new WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                    wmfo.Visible = true;
                                    wmfo.Activate();
                                }
                                break;
                            case 3:
                                WrongMeasurementTest3Form wmf3 = new WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                wmf3.Visible = true;
                                wmf3.Activate();
                                break;
                            case 4:
                                WrongMeasurementBucketTestTwoForm bttf = new WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                bttf.Visible = true;
                                bttf.Activate();
                                break;
                            case 5:
                                {
                                    WrongMeasurementArticBoom_AB_BB_TestForm wm1f_new = new WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                    wm1f_new.Visible = true;
                                    wm1f_new.Activate();
                                }
                                break;
                            // Test number 11 goes to the form that shows where to go when the
                            // sensor sits directly on the bucket.
                            case 11:
                                ShowWhereToGoWhenDirectlyOnBucket showWhereToGoWhenDirectlyOnBucket = new ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                showWhereToGoWhenDirectlyOnBucket.Visible = true;
                                showWhereToGoWhenDirectlyOnBucket.Activate();
                                break;
                        }
                        DisposeAndClose();
                        break;
                    }
            }
        }
        ///<summary>Method to be called when CalibrateButton is pressed.</summary>
        private void CalibrateButton_Pressed(object sender, System.EventArgs e)
        {
            // The press finishes the calibration at once in four cases: the sampling has already
            // completed, the sensor is the verification-only compass, the sensor type is NONE, or
            // the last illustration is showing. In all other cases the press starts or restarts
            // sampling.
            if (bSensorDataLoggingComplete || selectedTypeOfSensor == enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY || selectedTypeOfSensor == enumTypeOfSensor.NONE || IllustrationDisplayedIs == enumIllustrationDisplayedIs.Illustration5)
            {
                ToDoWhenCalibrationFinished();
            }
            else
            {
                // Only the first press of a sampling run resets the state.
                // bCalibrateButtonPreviousl_Pressed is set at the end of this block, so later
                // presses before completion only write debug output.
                if (!bCalibrateButtonPreviousl_Pressed)
                {
                    // The buttons are hidden while samples are collected, so the user cannot go
                    // back, open details or press Calibrate again during the run. Each button is
                    // null-checked before use.
                    if (BackButton != null) BackButton.Visible = false;
                    if (CalibrateButton != null) CalibrateButton.Visible = false;
                    if (DetailsButton != null) DetailsButton.Visible = false;
                    // Clearing these flags makes the calculation and the background drawing start
                    // over for the new run.
                    bStartedCalculating = false;
                    bBackGroundDrawn = false;
                    this.iSampleCounter = 0;
                    // Each angle series is reset by building an empty float array and an ArrayList
                    // from it. For example, new ArrayList(new float[0]) has Count 0, so the next
                    // run starts with no old samples in it.
                    fPrimarySensorAngleArray = new float[0];
                    PrimarySensorAngleArrayList = new ArrayList(fPrimarySensorAngleArray);
                    fSecondarySensorAngleArray = new float[0];
                    SecondarySensorAngleArrayList = new ArrayList(fSecondarySensorAngleArray);
                    fRollSensorAngleArray = new float[0];
                    RollSensorAngleArrayList = new ArrayList(fRollSensorAngleArray);
                    fPitchSensorAngleArray = new float[0];
                    PitchSensorAngleArrayList = new ArrayList(fPitchSensorAngleArray);
                    // Set last, so a press that reaches this line has completed the whole reset.
                    bCalibrateButtonPreviousl_Pressed = true;
                }
                else
                {
                    // A repeated press during sampling changes nothing. It only prints the current
                    // sensor type, the completion and connection flags and the data counter when
                    // bDEBUG is on.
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
        enum enumTypeOfButtonPressed { CalibrateButton_Pressed, BackButton_Pressed }


        /// <summary>
        /// Inclusive bounds on the integer value of GNSSMode. For example, a mode whose value is
        /// 105, 110 or 118 takes the short sequence, while 104 or 119 takes the full one.
        /// </summary>
        private const int iFirstModeWithShortIllustrationSequence = 105;
        private const int iLastModeWithShortIllustrationSequence = 118;

        ///<summary>Returns true for the modes where the calibration goes from the first illustration directly to the third one.</summary>
        private static bool IsModeWithShortIllustrationSequence(GNSSMode selectedMode)
        {
            // The enum is cast to int so the range test works on its numeric value. Any mode whose
            // value falls in the range qualifies, even if it is not a named member of the enum.
            int iModeValue = (int)selectedMode;
            return iModeValue >= iFirstModeWithShortIllustrationSequence && iModeValue <= iLastModeWithShortIllustrationSequence;
        }

        ///<summary>Method to be called when sensor-data-logging is complete. I.e. when calibrate-button is pressed.</summary>
        private void ToDoWhenCalibrationFinished()
        {
            if (bDEBUG)
            {
                Console.WriteLine("\nToDoWhenCalibrationFinished(): bCoordinatorConnectionConfirmed =" + bCoordinatorConnectionConfirmed + ", and 'selectedTypeOfSensor' = " + selectedTypeOfSensor);
            }
            // Once the serial port supervisor is disposed, no new samples can arrive. The form
            // then exits through CalibrationConfirmedExitForm, but only if logging had completed;
            // otherwise it only logs.
            if (bSerialPortSupervisorIsDisposed)
            {
                if (bSensorDataLoggingComplete)
                {
                    CalibrationConfirmedExitForm();
                }
                else
                {
                    if (bDEBUG)
                    {
                        Console.WriteLine("\nToDoWhenCalibrationFinished(): Exception. Calibration is not complete.");
                    }
                }
            }
            else //if (!bSerialPortSupervisorIsDisposed)
            {
                // When the supervisor is still alive, nothing happens unless the coordinator
                // connection was confirmed.
                if (bCoordinatorConnectionConfirmed)
                {
                    // For the pitch/roll/compass sensor, each press stores the medians for the
                    // current pose and moves to the next illustration. The full sequence is 1, 2,
                    // 3, 4, 5. A short-sequence mode goes 1, 3 and finishes at 3.
                    if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor)
                    {
                        bool bValueCalibratedSuccessfully = false;
                        switch (IllustrationDisplayedIs)
                        {
                            // Illustration 1 is the zero-degree pose. Its roll and pitch medians
                            // become the zero-degree reference values.
                            case enumIllustrationDisplayedIs.Illustration1:
                                {
                                    fRollAtZeroDeg = fTempRoll_Median;
                                    fPitchAtZeroDeg = fTempPitch_Median;

                                    // The timer is enabled again so sampling continues for the
                                    // next pose.
                                    windowsFormsTimer.Enabled = true;

                                    // For example, a mode whose value is 110 jumps from
                                    // illustration 1 straight to 3, while a mode whose value is
                                    // 120 goes to 2.
                                    if (IsModeWithShortIllustrationSequence(mainMenuForm.SelectedMode))
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                                    }
                                    else
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                                    }

                                    break;
                                }
                            // Illustration 3 is the 180-degree pose. In short-sequence modes,
                            // storing it completes the calibration. Otherwise the sequence goes on
                            // to illustration 4.
                            case enumIllustrationDisplayedIs.Illustration3:
                                {
                                    fRollAt180Deg = fTempRoll_Median;
                                    fPitchAt180Deg = fTempPitch_Median;
                                    windowsFormsTimer.Enabled = true;

                                    if (IsModeWithShortIllustrationSequence(mainMenuForm.SelectedMode))
                                    {
                                        bValueCalibratedSuccessfully = true;
                                    }
                                    else
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration4;
                                    }
                                    break;
                                }
                            // Reaching illustration 5 completes the compass sensor calibration
                            // without storing any new values.
                            case enumIllustrationDisplayedIs.Illustration5:
                                {
                                    bValueCalibratedSuccessfully = true;
                                    break;
                                }
                        }

                        // Illustrations 2 and 4 match no case here, so the flag stays false for
                        // them too. In every unfinished case the background, buttons, labels and
                        // picture box are rebuilt for whatever IllustrationDisplayedIs now holds.
                        if (!bValueCalibratedSuccessfully)
                        {
                            bRepaintingBackground = true;
                            ButtonSettings();
                            LabelSettings();
                            CalibrationIllustrationPBSettings();
                        }
                        else //===the case where bValueCalibratedSuccessfully == true
                        {
                            // The button kind is recorded before _SafeToDispose, so the value is
                            // already set when disposal begins.
                            TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                            _SafeToDispose();
                        }
                    }
                    else if ((selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY) || (selectedTypeOfSensor == enumTypeOfSensor.PitchRollSensor))
                    {
                        // The pitch/roll sensor has no compass poses. After the zero-degree pose
                        // at illustration 1, illustration 3 always completes the calibration,
                        // whatever the mode. Illustrations 4, 5 and the end marker change nothing,
                        // and the screen is simply redrawn.
                        bool bValueCalibratedSuccessfully = false;
                        switch (IllustrationDisplayedIs)
                        {
                            case enumIllustrationDisplayedIs.Illustration1:
                                {
                                    fRollAtZeroDeg = fTempRoll_Median;
                                    fPitchAtZeroDeg = fTempPitch_Median;

                                    windowsFormsTimer.Enabled = true;

                                    if (IsModeWithShortIllustrationSequence(mainMenuForm.SelectedMode))
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                                    }
                                    else
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                                    }

                                    break;
                                }
                            // Stores the 180-degree medians and finishes. Unlike the compass
                            // branch, the timer is not enabled again here.
                            case enumIllustrationDisplayedIs.Illustration3:
                                {
                                    fRollAt180Deg = fTempRoll_Median;
                                    fPitchAt180Deg = fTempPitch_Median;
                                    bValueCalibratedSuccessfully = true;
                                    break;
                                }
                            case enumIllustrationDisplayedIs.Illustration4:
                                // this should not happen...
                                break;
                            case enumIllustrationDisplayedIs.Illustration5:
                                // this should not happen
                                break;
                            case enumIllustrationDisplayedIs.EMPTY_CASE_FOR_SWITCH_LOOP_EXIT:
                                // this is just a marker for "END OF CASE", and should not happen
                                break;
                        }
                        // Same redraw-or-finish step as in the compass branch.
                        if (!bValueCalibratedSuccessfully)
                        {
                            bRepaintingBackground = true;
                            ButtonSettings();
                            LabelSettings();
                            CalibrationIllustrationPBSettings();
                        }
                        else //===the case where bValueCalibratedSuccessfully == true
                        {
                            TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                            _SafeToDispose();
                        }
                    }
                    else if (selectedTypeOfSensor == enumTypeOfSensor.NONE)
                    {
                        // With sensor type NONE the illustrations are only stepped through, and no
                        // roll or pitch values are stored. Illustration 1 advances to 3 in
                        // short-sequence modes and to 2 otherwise, and illustration 5 finishes.
                        bool bValueCalibratedSuccessfully = false;
                        switch (IllustrationDisplayedIs)
                        {
                            case enumIllustrationDisplayedIs.Illustration1:
                                {
                                    windowsFormsTimer.Enabled = true;

                                    if (IsModeWithShortIllustrationSequence(mainMenuForm.SelectedMode))
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration3;
                                    }
                                    else
                                    {
                                        IllustrationDisplayedIs = enumIllustrationDisplayedIs.Illustration2;
                                    }
                                    break;
                                }
                            case enumIllustrationDisplayedIs.Illustration5:
                                {
                                    bValueCalibratedSuccessfully = true;
                                    break;
                                }
                        }
                        if (!bValueCalibratedSuccessfully)
                        {
                            bRepaintingBackground = true;
                            ButtonSettings();
                            LabelSettings();
                            CalibrationIllustrationPBSettings();
                        }
                        else //===the case where bValueCalibratedSuccessfully == true
                        {
                            TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                            _SafeToDispose();
                        }
                    }
                    else if (selectedTypeOfSensor == enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY)
                    {
                        // The verification-only compass collects no poses here, so the form
                        // finishes on the first call.
                        TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                        _SafeToDispose();
                    }
                    else //** ERROR OR NOT IMPLEMENTED ** ***
                    {
                        // Any other sensor type also finishes immediately, with the same button
                        // kind recorded.
                        TypeOfButtonPressed = enumTypeOfButtonPressed.CalibrateButton_Pressed;
                        _SafeToDispose();
                    }
                } //[bCoordinatorConnectionConfirmed]
            } //[!bSerialPortSupervisorIsDisposed]
        } //private void ToDoWhenCalibrationFinished()
        /// <summary>Method to be called when DetailsButton is pressed.</summary>
        private void DetailsButton_Pressed(Object sender, EventArgs e)
        {
            // This form is disabled while the details form is open, so it cannot be used until it
            // is enabled again.
            this.Enabled = false;
            // The details form gets a reference to this form and the current sensor type.
            SensorCalibrationDetailsForm scdf = new SensorCalibrationDetailsForm(mainMenuForm, this, selectedTypeOfSensor);
            scdf.Visible = true;
            scdf.Activate();
        }
        //Draws pictures in boxes. typeOfPictureToDrawIncoming is either Regular (instructions 1&2) or one of the compass pictures
        private void DrawPicture(TypeOfPictureToDraw typeOfPictureToDrawIncoming)
        {
            // The labels are refreshed before the picture is drawn.
            LabelSettings();

            // Chooses the largest rectangle the picture may fill. The rectangle comes from
            // mainMenuForm.graphicParameters and depends on the picture kind.
            switch (typeOfPictureToDrawIncoming)
            {
                case TypeOfPictureToDraw.Regular:
                    ModePictureRectangle = mainMenuForm.graphicParameters.Calibrate_PictureConstraints;
                    break;
                case TypeOfPictureToDraw.FirstCompass:
                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateFirstCompass_PictureConstraints;
                    break;
                case TypeOfPictureToDraw.SecondCompass:
                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateSecondCompass_PictureConstraints;
                    break;
                case TypeOfPictureToDraw.ThirdCompass:
                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateThirdCompass_PictureConstraints;
                    break;
                case TypeOfPictureToDraw.FourthCompass:
                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateFourthCompass_PictureConstraints;
                    break;
                case TypeOfPictureToDraw.FifthCompass:
                    ModePictureRectangle = mainMenuForm.graphicParameters.CalibrateFifthCompass_PictureConstraints;
                    break;
            }

            //ModePictureRectangle has the maximum surface constraints
            ModePictureRectangle.X = ModePictureRectangle.X;
            // Each ratio says how many bitmap pixels fit in one pixel of the allowed rectangle
            // along that axis. The larger ratio is the axis that limits the size.
            float tempKoeficientHeight = MessageBitmap.Height / (float)ModePictureRectangle.Height;
            float tempKoeficientWidth = MessageBitmap.Width / (float)ModePictureRectangle.Width;

            //tempPictureDesiredRectangle has the new dimensions
            Rectangle tempPictureDesiredRectangle = new Rectangle();
            tempPictureDesiredRectangle.Location = ModePictureRectangle.Location;

            // If the height ratio is larger, the picture fills the full height and the width is
            // scaled by the same factor. Otherwise, including when the ratios are equal, it fills
            // the full width. For example, a 400x300 bitmap in a 200x200 rectangle gives ratios
            // 1.5 and 2.0, so the width is 200 and the height is round(300 / 2.0) = 150.
            if (tempKoeficientHeight > tempKoeficientWidth)
            {
                tempPictureDesiredRectangle.Height =
                    ModePictureRectangle.Height;

                // Dividing the bitmap width by the height ratio keeps the aspect ratio. For
                // example, a 300x400 bitmap in 200x200 gives a height ratio of 2.0, so the width
                // is round(300 / 2.0) = 150.
                tempPictureDesiredRectangle.Width =
                    (int)Math.Round(MessageBitmap.Width / ((double)tempKoeficientHeight), 0);
            }
            else
            {
                // The width limits the size here, so the height is derived from the width ratio
                // instead.
                tempPictureDesiredRectangle.Width =
                    ModePictureRectangle.Width;

                tempPictureDesiredRectangle.Height =
                    (int)Math.Round(MessageBitmap.Height / (double)tempKoeficientWidth, 0);
            }

            // The whole bitmap is taken as the source, in pixels, and drawn into the fitted
            // rectangle. That rectangle is first adjusted to the screen size with the Regular
            // adjustment type.
            Graphics_ZalriViaForm.DrawImage(MessageBitmap, SizeAndLocationClass.AdjustToScreenSize(tempPictureDesiredRectangle, SizeAndLocationClass.AdjustMentType.Regular), new Rectangle(0, 0, MessageBitmap.Width, MessageBitmap.Height), GraphicsUnit.Pixel);

            //picturebox.Refresh() should draw what is drawn using graphics.DrawImage()
            PictureBox_ZalriViaForm.Refresh();
        }
        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Follows the usual Windows Forms designer pattern: the designer container is disposed
            // only on an explicit dispose and only if it was created, and then the base class
            // disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: DPI auto-scaling with a 96 DPI base, so the 638 by 455 client size
        /// scales with the screen's DPI setting, and scrolling is turned on for content that does
        /// not fit.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NewSensorWizard_Step4_CalibrateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "NewSensorWizard_Step4_CalibrateForm";
            this.Text = "NewSensorWizard_Step4_CalibrateForm";
            this.ResumeLayout(false);

        }

    }
}
