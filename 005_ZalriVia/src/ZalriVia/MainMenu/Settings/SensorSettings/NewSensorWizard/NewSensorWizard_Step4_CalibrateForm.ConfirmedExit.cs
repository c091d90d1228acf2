/*
 * Decides which screen follows a confirmed calibration and opens it, choosing by ClassCreatedBy,
 * which records where this calibration form was opened from. Most branches build the next form,
 * make it visible, activate it, and only then call DisposeAndClose on this form. The bucket-wizard
 * branches mark BucketCalibration_Successful on the shared newBucketWizard_TemporaryStore and hand
 * that same store to the next form. The existing-bucket branches instead save the calibrated flag
 * through mainMenuForm.ex. Tilt and drill buckets go through this form a second time for the tilt
 * rotation axis direction before they reach the summary.
 */
using System;
using System.Windows.Forms;
using ZalriVia.Sensor;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu.SharedFormsDiggingWindows;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    partial class NewSensorWizard_Step4_CalibrateForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        /// <summary>
        /// Reads ClassCreatedBy, which the constructor sets, and runs exactly one branch. Any value
        /// not listed falls to the default branch, which opens nothing and leaves this form open.
        /// </summary>
        void CalibrationConfirmedExitForm()
        {
            switch (ClassCreatedBy)
            {
                // Both earlier wizard steps, 3a and 3b, lead back to the sensor settings list.
                case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:

                    // The next form is created visible and activated before this form is disposed,
                    // and the other closing branches follow the same order.
                    SensorSettingsForm sensorSettingsForm_ = new SensorSettingsForm(mainMenuForm) { Visible = true };
                    sensorSettingsForm_.Activate();
                    DisposeAndClose();
                    break;
                
                case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                    // The calibration-only pitch/roll type and NOT_USED are swapped for
                    // PitchRollCompassSensor before EnterSensorForm is opened. For example,
                    // PitchRoll_FOR_CALIBRATION_USE_ONLY comes back as PitchRollCompassSensor,
                    // while every other type passes through unchanged.
                    if (selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY || selectedTypeOfSensor == enumTypeOfSensor.NOT_USED)
                        selectedTypeOfSensor = enumTypeOfSensor.PitchRollCompassSensor;

                    SensorSettings.EnterSensor.EnterSensorForm newSensorWizard_Step2 = new SensorSettings.EnterSensor.EnterSensorForm(mainMenuForm, selectedTypeOfSensor) { Visible = true };
                    newSensorWizard_Step2.Activate();

                    DisposeAndClose();
                    break;
                case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:

                    // Ignores selectedTypeOfSensor and always reopens EnterSensorForm for
                    // PitchRollCompassSensor.
                    SensorSettings.EnterSensor.EnterSensorForm enterSensorForm___ = new SensorSettings.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.PitchRollCompassSensor) { Visible = true };
                    enterSensorForm___.Activate();

                    DisposeAndClose();

                    break;
                
                case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:

                    // The excavator settings are checked again here, after calibration. The result
                    // goes to the warnings form together with sDiggingWindowToEnter.
                    MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                    // Any exception from showing or activating the warnings form is swallowed, so
                    // DisposeAndClose below still runs.
                    try
                    {
                        diggingWarningsForm.Visible = true;
                        diggingWarningsForm.Activate();
                    }
                    catch { }
                    DisposeAndClose();

                    break;
                // Follows the same steps as the SensorNotAdded case above; only the origin value
                // differs.
                case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:

                    MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm diggingWarningsForm_Step8 = new MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                    try
                    {
                        diggingWarningsForm_Step8.Visible = true;
                        diggingWarningsForm_Step8.Activate();
                    }
                    catch { }
                    DisposeAndClose();
                    break;
                
                case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:

                    // The bucket type held in the temporary store picks the next wizard step. A
                    // type other than Regular, tilt or drill matches no inner case, so no form
                    // opens and this form stays open.
                    TypeOfBucketEnum typeOfBucketEnum = newBucketWizard_TemporaryStore.BucketType;

                    switch (typeOfBucketEnum)
                    {
                        case TypeOfBucketEnum.Regular:
                            // A regular bucket needs only this one calibration: it is marked
                            // successful and the summary opens with selected index 0.
                            newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;
 
                            NewBucketWizard_Summary newBucketWizard_Step6 = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true };
                            newBucketWizard_Step6.Activate();
                            DisposeAndClose();
                            break;
                        case TypeOfBucketEnum.tilt:

                            // On the rotation-axis pass, a tilt bucket goes straight to the
                            // summary. This branch does not set BucketCalibration_Successful, so
                            // the flag keeps the value an earlier pass stored.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                NewBucketWizard_Summary newBucketWizard_SummaryForm = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true };
                                newBucketWizard_SummaryForm.Activate();
                                DisposeAndClose();
                                // This break leaves only the bucket-type switch, which skips the
                                // success flag and the length form below. The outer break at the
                                // end of the case then runs.
                                break;                                
                            }

                            newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;
                            
                            // On the first pass, a tilt bucket continues to the
                            // tilt-to-bucket-bolt length step.
                            LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore) { Visible = true};
                            lengthBucketTiltToBucketBoltForm.Activate();
                            DisposeAndClose();
                            break;
                        case TypeOfBucketEnum.drill:
                            // A drill bucket on the rotation-axis pass also ends at the summary
                            // and skips the chaining below.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                NewBucketWizard_Summary newBucketWizard_SummaryForm = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true };
                                newBucketWizard_SummaryForm.Activate();
                                DisposeAndClose();
                                break;
                            }
                            // bSkipSetStopSensor is set on this instance, not on the new form,
                            // just before this instance is disposed.
                            bSkipSetStopSensor = true;
                            newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                            // Opens this same form class again with
                            // TiltBucketSensor_CalibrateTiltRotationAxisDirection and the same
                            // temporary store. When that second form is confirmed, it takes the
                            // rotation-axis branch above and opens the summary.
                            NewSensorWizard_Step4_CalibrateForm bucketCalibrationForm_ = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false) { Visible = true };
                            bucketCalibrationForm_.Activate();

                            DisposeAndClose();
                            break;
                    }
                    break;
                
                case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:

                    // Coming back from the summary counts as a successful calibration of the
                    // wizard's bucket.
                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                    // Passes iNewBucketWizardSummarySelectedIndex so the summary reopens on the
                    // entry the user left from, not on index 0.
                    NewBucketWizard_Summary newBucketWizard_Step61 = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, iNewBucketWizardSummarySelectedIndex) { Visible = true };
                    newBucketWizard_Step61.Activate();
                    DisposeAndClose();
                    break;
                case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:

                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                    // This summary overload takes the store first and mainMenuForm last, and it
                    // also carries sDiggingWindowToEnter onward.
                    NewBucketWizard_Summary _newBucketWizard_Step61 = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, iNewBucketWizardSummarySelectedIndex, mainMenuForm) { Visible = true };
                    _newBucketWizard_Step61.Activate();
                    DisposeAndClose();
                    break;

                case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:

                    // Editing an existing bucket uses no temporary store, so the calibrated flag
                    // is written by bucket name through mainMenuForm.ex before EnterBucketForm is
                    // reopened.
                    mainMenuForm.ex.WriteBoolBucketCalibrated(sNameOfSelectedBucket, true);
      
                    // The constructor also receives the owning excavator and the list index the
                    // user came from.
                    BucketSettings.EnterBucket.EnterBucketForm enterBucketForm = new Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, 4, iAvailableBucketsListBoxSelectedIndex) { Visible = true };
                    enterBucketForm.Activate();

                    DisposeAndClose();
                    break;
                
                case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:

                    // Saves the calibrated flag by bucket name, as above, before returning to the
                    // adjustable settings form.
                    mainMenuForm.ex.WriteBoolBucketCalibrated(sNameOfSelectedBucket, true);

                    MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm adjustAbleButtonSettingsForm = new MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sNameOfSelectedBucket) { Visible = true };
                    adjustAbleButtonSettingsForm.Activate();

                    DisposeAndClose();
                    break;

                // Makes the same bucket-type decisions as Constructor51, but every next form also
                // gets sDiggingWindowToEnter. Here a single DisposeAndClose after the inner switch
                // closes this form for every bucket type, including unmatched ones.
                case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                    switch (newBucketWizard_TemporaryStore.BucketType)
                    {
                        case TypeOfBucketEnum.Regular:
                            newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                            // Uses the overload that also takes sDiggingWindowToEnter, with
                            // selected index 0.
                            NewBucketWizard_Summary newBucketWizard_Step6 = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true };
                            newBucketWizard_Step6.Activate();

                            break;
                        case TypeOfBucketEnum.tilt:

                            // On the rotation-axis pass, a tilt bucket goes straight to the
                            // summary without setting the success flag.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                NewBucketWizard_Summary newBucketWizard_SummaryForm = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true };
                                newBucketWizard_SummaryForm.Activate();
                            }
                            else
                            {
                                newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                                // The extra false and sDiggingWindowToEnter arguments choose the
                                // length form's overload for the digging-warning path.
                                LengthBucketTiltToBucketBoltForm lengthBucketTiltToBucketBoltForm = new LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true };
                                lengthBucketTiltToBucketBoltForm.Activate();
                            }
                            break;
                        case TypeOfBucketEnum.drill:
                            // A drill bucket on the rotation-axis pass ends at the summary, just
                            // as a tilt bucket does.
                            if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                            {
                                NewBucketWizard_Summary newBucketWizard_SummaryForm = new Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true };
                                newBucketWizard_SummaryForm.Activate();
                            }
                            else
                            {
                                // Same drill chaining as in Constructor51: the flag is set on this
                                // instance before it closes below.
                                bSkipSetStopSensor = true;

                                newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                                // The second calibration form also receives sDiggingWindowToEnter,
                                // so after the rotation-axis pass the summary still knows the
                                // digging window to continue to.
                                NewSensorWizard_Step4_CalibrateForm bucketCalibrationForm_ = new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false) { Visible = true };
                                bucketCalibrationForm_.Activate();
                            }
                            break;
                    }
                    // Closes this form after whichever bucket-type branch ran.
                    DisposeAndClose();
                    break;

                case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:

                    // iTestNumberTroubleShoot picks which troubleshooting test form to return to,
                    // and iSelectedIndexFromTroubleShoot is passed to each one. Any other number
                    // opens no form, but DisposeAndClose below still closes this one.
                    switch (iTestNumberTroubleShoot)
                    {
                        case 1:
                            // For test 1 the form depends on GetCurrentExcavatorArticBoomBool.
                            // True opens the ArticBoom_BB_ABB form and false opens
                            // WrongMeasurementTest1Form.
                            if(mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                            {
                                MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm wrongMeasurementArticBoom_BB_ABB_TestForm = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }; ;
                                wrongMeasurementArticBoom_BB_ABB_TestForm.Activate();
                            }
                            else
                            {
                                MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form wrongMeasurementTest1Form = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }; ;
                                wrongMeasurementTest1Form.Activate();
                            }
                            break;
                        case 2:
                            MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard.WrongMeasurementTestOneForm wrongMeasurementTestOneForm = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard.WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }; ;
                            wrongMeasurementTestOneForm.Activate();
                            break;
                        case 3:
                            MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form wrongMeasurementTest3Form = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }; ;
                            wrongMeasurementTest3Form.Activate();
                            break;
                        case 4:
                            MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm wrongMeasurementBucketTestTwoForm = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }; ;
                            wrongMeasurementBucketTestTwoForm.Activate();
                            break;
                        case 5:
                            // The test 5 form is activated first and made visible afterwards, the
                            // reverse of the other branches.
                            MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard.WrongMeasurementArticBoom_AB_BB_TestForm wrongMeasurementArticBoom_AB_BB_TestForm = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard.WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                            wrongMeasurementArticBoom_AB_BB_TestForm.Activate();
                            wrongMeasurementArticBoom_AB_BB_TestForm.Visible = true;
                            break;
                        
                        case 11:

                            // Test number 11 goes to the verify wizard's
                            // ShowWhereToGoWhenDirectlyOnBucket form, not to a wrong-measurement
                            // form.
                            MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket showWhereToGoWhenDirectlyOnBucket = new MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }; ;
                            showWhereToGoWhenDirectlyOnBucket.Activate();
                            break;
                    }
                    // Runs for every test number, including numbers that opened no form.
                    DisposeAndClose();

                    
                    break;
                default:
                    // Without bDEBUG an unlisted origin is ignored silently. Either way, nothing
                    // opens and this form is not closed.
                    if (bDEBUG)
                        Console.WriteLine("\nCalibrationForm.CalibrationConfirmedExitForm(): Exception. Unhandeled case. ClassCreatedBy = " + ClassCreatedBy);

                    break;
            }
        }

    }
}
