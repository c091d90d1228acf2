/*
 * Finishes a sensor calibration session once sampling stops, and routes the user to the next
 * screen. _SafeToDispose marks logging as complete and the serial supervisor as disposed, then
 * branches on the button that ended sampling and on the caller recorded in ClassCreatedBy. On
 * calibrate, it averages pitch and roll from the 0° and 180° readings for the pitch/roll types. It
 * then does one of four things with the result: passes the compass data to
 * CompassCalibrationAndPerformanceTestForm, stores values to disk, writes tilt angles through
 * mainMenuForm.ex, or keeps them in newBucketWizard_TemporaryStore. Most store paths then redraw
 * this form to show the result. CalibrationConfirmedExitForm runs after that result is confirmed:
 * it sets success flags where relevant, opens the next form for the same caller and closes this
 * one.
 */
using TorlaLin.Sensor;
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using ZalriVia.MainMenu.Settings.SensorSettings;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
     public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
     {
          #region _SafeToDispose():
          /// <summary>
          /// The first switch is on TypeOfButtonPressed and the second on ClassCreatedBy. An
          /// exception anywhere in the branches is caught at the bottom and only printed when
          /// bDEBUG is true. In that case this form is neither closed nor redrawn, and nothing here
          /// tells the user.
          /// </summary>
          private void _SafeToDispose()
          {
               try
               {
                    // This flag is set before any branching, so it is already true even when a
                    // later step throws and the catch below swallows the exception.
                    bSensorDataLoggingComplete = true;

                    if (bDEBUG == true) { Console.WriteLine("CalibrateForm: _SafeToDispose entered. ClassCreatedBy = " + ClassCreatedBy.ToString() + ",and  selectedTypeOfSensor = " + selectedTypeOfSensor.ToString()); }

                    // This flag is also set unconditionally, on the back-button paths as well as
                    // the calibrate paths.
                    bSerialPortSupervisorIsDisposed = true;
                    // Both stay 0 unless the sensor type takes pitch/roll readings at 0° and 180°
                    // (the types below), so other sensor types store and pass zero pitch and roll.
                    float fPitch_Mean = 0, fRoll_Mean = 0;

                    // Only the calibrate and back values have cases here. Any other
                    // TypeOfButtonPressed value skips the whole switch, so the method only sets
                    // the two flags above.
                    switch (TypeOfButtonPressed)
                    {
                         case enumTypeOfButtonPressed.CalibrateButton_Pressed:
                              // The averaging is limited to these five sensor types. For any other
                              // type both means keep the zero set above, and that zero is what
                              // gets stored or handed on.
                              if (selectedTypeOfSensor == enumTypeOfSensor.MEMSvsPendulum || selectedTypeOfSensor == enumTypeOfSensor.MEMSvsMEMS || selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor || selectedTypeOfSensor == enumTypeOfSensor.PitchRollSensor || selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY)
                              {
                                   // Roll read at both headings is averaged; e.g. −0.4 at 0° and
                                   // 0.6 at 180° gives (−0.4 + 0.6) / 2 = 0.1.
                                   fRoll_Mean = (fRollAtZeroDeg + fRollAt180Deg) / 2;
                                   // Pitch is averaged the same way; e.g. 1.2 at 0° and 0.8 at
                                   // 180° gives fPitch_Mean = 1.0.
                                   fPitch_Mean = (fPitchAtZeroDeg + fPitchAt180Deg) / 2;
                              }

                              // Each group of callers decides where the calibration result goes:
                              // the compass test form, the calibration file on disk, the excavator
                              // settings through mainMenuForm.ex, or the bucket wizard's temporary
                              // store. ClassCreatedBy values not listed here do nothing.
                              switch (ClassCreatedBy)
                              {
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:

                                        
                                        // For the two sensor-wizard callers, the compass-bearing
                                        // types go straight to the compass test form. Every other
                                        // type is stored, and this form stays open to show its
                                        // result.
                                        switch (selectedTypeOfSensor)
                                        {
                                             case enumTypeOfSensor.GpsCompass:
                                                  // The first argument is true and raw X/Y plotting
                                                  // values are passed. The compass verification caller
                                                  // below passes false with calibrated values instead.
                                                  new CompassCalibrationAndPerformanceTestForm(true, fPitch_Mean, fRoll_Mean, false, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_RawValue_ForPlotting, fY_RawValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX) { Visible = true }.Activate();

                                                  // The compass form is shown before this one is
                                                  // disposed, so another window is already open when
                                                  // this one closes.
                                                  DisposeAndClose();
                                                  break;

                                             case enumTypeOfSensor.PitchRollCompassSensor:
                                                  // This call differs from the GpsCompass call above
                                                  // only in its fourth argument, true instead of
                                                  // false.
                                                  new CompassCalibrationAndPerformanceTestForm(true, fPitch_Mean, fRoll_Mean, true, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_RawValue_ForPlotting, fY_RawValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX) { Visible = true }.Activate();

                                                  DisposeAndClose();
                                                  break;

                                             default:
                                                  // Both median angle offsets are stored together with
                                                  // the pitch/roll means. For types outside the five
                                                  // averaged above, those means are zero.
                                                  StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitch_Mean, fRoll_Mean);

                                                  // The flag is set before the three settings calls.
                                                  // Those calls rebuild the illustration, buttons and
                                                  // labels so this same form shows the result instead
                                                  // of closing.
                                                  bRepaintingBackground = true;
                                                  
                                                  CalibrationIllustrationPBSettings();
                                                  ButtonSettings();
                                                  LabelSettings();

                                                  break;
                                        }
                                        
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:

                                        if (bDEBUG == true) { Console.WriteLine("CalibrateForm: _SafeToDispose(): Storing calibration value and displaying calibration result. fPrimarySensorAngleOffset = " + fPrimarySensorAngleOffset_Median); }

                                        // On the enter-sensor path both compass types use the same
                                        // call with false as the fourth argument. On the wizard
                                        // path above, PitchRollCompassSensor passes true.
                                        if (selectedTypeOfSensor == enumTypeOfSensor.GpsCompass || selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor)
                                        {
                                             new CompassCalibrationAndPerformanceTestForm(true, fPitch_Mean, fRoll_Mean, false, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_RawValue_ForPlotting, fY_RawValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX) { Visible = true }.Activate();

                                             DisposeAndClose();

                                        }
                                        else
                                        {
                                             // Non-compass types take the same store-then-redraw
                                             // route as the wizard's default branch.
                                             StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitch_Mean, fRoll_Mean);

                                             bRepaintingBackground = true;
                                          
                                            
                                        CalibrationIllustrationPBSettings();
                                             ButtonSettings();
                                             LabelSettings();

                                          


                                        }

                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                                        // There is no sensor-type check here. The first argument
                                        // is false, and the calibrated X/Y plotting values replace
                                        // the raw ones used by the calls above.
                                        new CompassCalibrationAndPerformanceTestForm(false, fPitch_Mean, fRoll_Mean, false, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_CalibratedValue_ForPlotting, fY_CalibratedValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX) { Visible = true }.Activate();

                                        DisposeAndClose();

                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:

                                        // For the digging-warnings callers, PitchRollCompassSensor
                                        // uses an overload with no fourth bool. That overload
                                        // takes sDiggingWindowToEnter last, so the digging window
                                        // to return to is carried on to the compass form.
                                        if (selectedTypeOfSensor == enumTypeOfSensor.PitchRollCompassSensor)
                                        {
                                             new CompassCalibrationAndPerformanceTestForm(true, fPitch_Mean, fRoll_Mean, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_RawValue_ForPlotting, fY_RawValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX, sDiggingWindowToEnter) { Visible = true }.Activate();

                                             DisposeAndClose();
                                        }
                                        else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                        {

                                             mainMenuForm.ex.WriteTiltAxisCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true); //  This should init bucket sensors in the same iteration!
                                             // ReadCurrentBucket is called again for each write,
                                             // so all three writes go to whichever bucket is
                                             // current at that moment. The primary median is
                                             // written as the bucket sensor tilt angle and the
                                             // secondary median as the arm sensor tilt angle. This
                                             // branch neither stores to disk nor calls the redraw
                                             // settings.
                                             mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fPrimarySensorAngleOffset_Median);
                                             mainMenuForm.ex.WriteArmSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fSecondarySensorAngleOffset_Median);

                                        }
                                        else
                                        {
                                             // Every other sensor type reached from the digging
                                             // warnings takes the store-then-redraw route.
                                             StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitch_Mean, fRoll_Mean);

                                             bRepaintingBackground = true;
                                             CalibrationIllustrationPBSettings();
                                             ButtonSettings();
                                             LabelSettings();
                                        }

                                        break;


                                   case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                                        // Bucket calibration types only record the bucket and arm
                                        // angles. BucketCalibration_Successful is not set here;
                                        // CalibrationConfirmedExitForm sets it after the user
                                        // confirms the result.
                                        if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration || selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
                                        {
                                             // The four bucket-wizard callers write nothing to
                                             // disk in this method. Values stay in
                                             // newBucketWizard_TemporaryStore, which the exit and
                                             // back paths hand to the next wizard form.
                                             newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = fPrimarySensorAngleOffset_Median;
                                             newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = fSecondarySensorAngleOffset_Median;

                                        }
                                        else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                        {
                                             // Unlike bucket calibration, the tilt-axis success
                                             // flag is set as soon as sampling ends, before any
                                             // confirmation.
                                             newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful = true;
                                             newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt = fPrimarySensorAngleOffset_Median;
                                             newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt = fSecondarySensorAngleOffset_Median;

                                        }


                                        // The redraw runs for every sensor type in this group.
                                        // That includes types matching neither condition above,
                                        // which show the result with nothing recorded.
                                        bRepaintingBackground = true;
                                        CalibrationIllustrationPBSettings();
                                        ButtonSettings();
                                        LabelSettings();

                                        break;


                                   case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                                   case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:

                                        // Existing-bucket callers store straight to disk. The
                                        // matching calibrated flag for the bucket is only written
                                        // in CalibrationConfirmedExitForm.
                                        StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitch_Mean, fRoll_Mean);

                                        bRepaintingBackground = true;
                                        CalibrationIllustrationPBSettings();
                                        ButtonSettings();
                                        LabelSettings();

                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:

                                        // The troubleshooting caller also stores immediately. The
                                        // test form chosen by iTestNumberTroubleShoot is opened
                                        // only when the result is confirmed or Back is pressed.
                                        StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitch_Mean, fRoll_Mean);

                                        bRepaintingBackground = true;
                                        CalibrationIllustrationPBSettings();
                                        ButtonSettings();
                                        LabelSettings();

                                        break;
                              }
                              break;


                         case enumTypeOfButtonPressed.BackButton_Pressed:

                              // On Back, nothing is stored. Each caller reopens the form it came
                              // from, or the sensor settings form, and this one is closed.
                              switch (ClassCreatedBy)
                              {
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:

                                        if (bDisconnectSensors == true)
                                             new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();                    //          4ard    4 -->1
                                        else
                                             new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();                  //          4ard    5_a --> 1

                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:

                                        // With bDisconnectSensors false, the user returns to the
                                        // calibration-value-exists step with the same
                                        // newSensorWizard_TemporaryStore. Otherwise the user goes
                                        // to sensor settings.
                                        if (bDisconnectSensors == false)
                                             new NewSensorWizard_Step3_CalibrationValueExistsForm(mainMenuForm, newSensorWizard_TemporaryStore) { Visible = true }.Activate();   //         4ball   4 --> 5_b
                                        else
                                             new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();                    //         4ball   5_b --> 1

                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:

                                        // The enter-sensor caller only closes this form; no other
                                        // form is opened here.
                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:

                                        // The compass verification caller likewise only closes
                                        // this form.
                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                                   case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:

                                        // The warnings form receives a fresh result of
                                        // CheckExcavatorSettingsOKBeforeDigging, taken now,
                                        // together with sDiggingWindowToEnter.
                                        Forms.Digging.DiggingWarningsForm diggingWarningsForm = new Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                                        // Any exception from showing or activating the warnings
                                        // form is discarded, so DisposeAndClose below still runs.
                                        try { diggingWarningsForm.Visible = true; diggingWarningsForm.Activate(); }
                                        catch { }

                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:

                                        // With sensors disconnected, the bucket calibration is
                                        // marked failed and the wizard jumps to the summary at
                                        // index 0. Otherwise it steps back to the tilt length form
                                        // for tilt-axis calibration, or to the width form for
                                        // other types.
                                        if (bDisconnectSensors == true)
                                        {
                                             newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                             new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true }.Activate();   //       4zard    5_a-->10
                                        }
                                        else
                                        {
                                             if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                             {
                                                  new Forms.Settings.BucketSettings.NewBucket.TiltForms.LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore) { Visible = true }.Activate();   //              8hu    6-->5
                                             }
                                             else
                                             {
                                                  new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore) { Visible = true }.Activate();   //              8ok    6-->5
                                             }
                                        }

                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:

                                        // The summary caller passes
                                        // iNewBucketWizardSummarySelectedIndex back, not 0 as on
                                        // the width-form paths.
                                        new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, iNewBucketWizardSummarySelectedIndex) { Visible = true }.Activate();   //                                          4bac    8_cc-->10
                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:

                                        // This overload takes the store first and adds
                                        // sDiggingWindowToEnter, keeping the digging-warning route
                                        // alive.
                                        new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, iNewBucketWizardSummarySelectedIndex, mainMenuForm) { Visible = true }.Activate();   //            12a     8_cc2-->10

                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:

                                        // EnterBucketForm receives the constant 4 and the saved
                                        // list-box index. The confirm path below makes the
                                        // identical call.
                                        new Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, 4, iAvailableBucketsListBoxSelectedIndex) { Visible = true }.Activate();     //           4aba      18 --> 5
                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:

                                        new Forms.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sNameOfSelectedBucket) { Visible = true }.Activate();     //           4aba      18 --> 5
                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                                        // This mirrors the Constructor51 case, but each form is
                                        // built with the overload taking false and
                                        // sDiggingWindowToEnter.
                                        if (bDisconnectSensors == true)
                                        {
                                             newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                             new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true }.Activate();   //       12b      5-->10
                                        }
                                        else
                                        {
                                             if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                             {
                                                  new Forms.Settings.BucketSettings.NewBucket.TiltForms.LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true }.Activate();   //          10ha     8_c-->5
                                             }
                                             else
                                             {
                                                  new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true }.Activate();   //          10ha     8_c-->5
                                             }
                                        }

                                        DisposeAndClose();
                                        break;

                                   case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:

                                        // iTestNumberTroubleShoot picks the wrong-measurement form
                                        // to return to, and test 1 also depends on
                                        // GetCurrentExcavatorArticBoomBool. Values other than 1 to
                                        // 5 and 11 open nothing, yet DisposeAndClose still runs,
                                        // so no form of this set is opened.
                                        switch (iTestNumberTroubleShoot)
                                        {
                                             case 1:

                                                  if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm) == true)
                                                       new Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                                  else
                                                       new Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();

                                                  break;

                                             case 2:
                                                  new Forms.Troubleshooting.FirstExcavatorTestWizard.WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                                  break;

                                             case 3:
                                                  new Forms.Troubleshooting.FirstBucketTestWizard.WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                                  break;

                                             case 4:
                                                  new Forms.Troubleshooting.SecondBucketTestWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                                  break;

                                             case 5:
                                                  new Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard.WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                                  break;

                                             case 11:

                                                  new Verification.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                                  break;
                                        }

                                        DisposeAndClose();
                                        break;
                              }
                              break;
                    }
               }
               catch (Exception ex)
               {
                    // The exception is only written to the console in debug mode; otherwise it
                    // disappears.
                    if (bDEBUG == true)
                    {
                         Console.WriteLine("\nCalibrateForm: _SafeToDispose(): Exception.");
                         Console.WriteLine(ex.ToString());
                    }
               }
          }


          /// <summary>
          /// Runs after the calibration result is confirmed. It sets success flags or the
          /// bucket-calibrated value where relevant, opens the next form and closes this one. There
          /// is no try/catch here, so exceptions reach the caller. An unlisted ClassCreatedBy only
          /// logs and leaves this form open.
          /// </summary>
          void CalibrationConfirmedExitForm()
          {
               switch (ClassCreatedBy)
               {
                    case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                    case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:

                         // Both sensor-wizard callers finish at the sensor settings form, whatever
                         // sensor type was calibrated.
                         new SensorSettingsForm(mainMenuForm) { Visible = true }.Activate();   //      4back      8-->1
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:

                         // PitchRoll_FOR_CALIBRATION_USE_ONLY and GpsCompass are replaced by
                         // PitchRollCompassSensor before EnterSensorForm is opened. The field
                         // itself is overwritten, so any later read on this instance sees the
                         // replaced type.
                         if (selectedTypeOfSensor == enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY || selectedTypeOfSensor == enumTypeOfSensor.GpsCompass)
                         {
                              selectedTypeOfSensor = enumTypeOfSensor.PitchRollCompassSensor;
                         }

                         Forms.Sensor.EnterSensor.EnterSensorForm enterSensorForm = new Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, selectedTypeOfSensor) { Visible = true };
                         enterSensorForm.Activate();   //      4joo      8-->6
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:

                         // The verification caller always returns to EnterSensorForm for
                         // PitchRollCompassSensor, regardless of selectedTypeOfSensor.
                         new Forms.Sensor.EnterSensor.EnterSensorForm(mainMenuForm, enumTypeOfSensor.PitchRollCompassSensor) { Visible = true }.Activate();    //     4too      8-->6
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                    case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:

                         Forms.Digging.DiggingWarningsForm diggingWarningsForm = new Forms.Digging.DiggingWarningsForm(mainMenuForm, mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm), sDiggingWindowToEnter);

                         try { diggingWarningsForm.Visible = true; diggingWarningsForm.Activate(); }
                         catch { }

                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:


                         // The next step depends on the bucket type. Example for a drill bucket:
                         // once bucket calibration is confirmed, a second calibrate form opens for
                         // the tilt axis. When that second form is confirmed, selectedTypeOfSensor
                         // is the tilt-axis type, so the user reaches the summary. This switch has
                         // no default, so any other BucketType opens nothing and this form stays
                         // open.
                         switch (newBucketWizard_TemporaryStore.BucketType)
                         {
                              case ZalriVia.TypeOfBucketEnum.tilt:

                                   // The break inside the if leaves the inner switch, skipping the
                                   // lines below it. A confirmed tilt-axis calibration goes to the
                                   // summary without touching BucketCalibration_Successful. Its
                                   // own flag, TiltAxisCalibration_Successful, was already set in
                                   // _SafeToDispose.
                                   if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                   {
                                        new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true }.Activate();   //                                          5_bkc  rm  -------->10
                                        DisposeAndClose();
                                        break;
                                   }

                                   // For a tilt bucket, bucket calibration is marked successful
                                   // before moving on to the bolt length form.
                                   newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                                   new Forms.Settings.BucketSettings.NewBucket.TiltForms.LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore) { Visible = true }.Activate(); //      8kh      5->8z
                                   DisposeAndClose();
                                   break;

                              case ZalriVia.TypeOfBucketEnum.drill:

                                   if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                   {
                                        new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true }.Activate();   //                                          11elf  rm  -------->10
                                        DisposeAndClose();
                                        break;
                                   }

                                   // bSkipSetStopSensor is set only on this drill path and its
                                   // digging-warning twin. It is set on this instance just before
                                   // the tilt-axis calibrate form is created and this one is
                                   // closed.
                                   bSkipSetStopSensor = true;
                                   newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                                   // The new calibrate form receives the same
                                   // newBucketWizard_TemporaryStore, so the bucket and arm angles
                                   // recorded earlier travel with it.
                                   new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false) { Visible = true }.Activate();    //              11gam     --------->12

                                   DisposeAndClose();
                                   break;

                              case ZalriVia.TypeOfBucketEnum.Regular:

                                   // A regular bucket needs no further calibration, so it is
                                   // marked successful and goes straight to the summary at index
                                   // 0.
                                   newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;
                                   
                                   new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0) { Visible = true }.Activate();   //                                          5dan-------->10
                                   DisposeAndClose();
                                   break;
                         }
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:

                         // The summary callers mark success and reopen the summary at the saved
                         // index, not 0.
                         newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;
                         
                         new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, iNewBucketWizardSummarySelectedIndex) { Visible = true }.Activate();   //                                          4tur-------->10
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                         
                         // This is the same as the case above, using the digging-warning overload
                         // of the summary constructor.
                         newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;
                         
                         new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, iNewBucketWizardSummarySelectedIndex, mainMenuForm) { Visible = true }.Activate();   //            7arg           ------->11
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:

                         // The angles were already stored in _SafeToDispose. Confirmation only
                         // adds the calibrated flag for sNameOfSelectedBucket before
                         // EnterBucketForm reopens.
                         mainMenuForm.ex.WriteBoolBucketCalibrated(sNameOfSelectedBucket, true);
                         new Forms.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, sExcavatorOwningBucket, sNameOfSelectedBucket, 4, iAvailableBucketsListBoxSelectedIndex) { Visible = true }.Activate();     //           4takan       ------->5
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:

                         // The adjustable-bucket caller writes the same flag, then returns to its
                         // settings form.
                         mainMenuForm.ex.WriteBoolBucketCalibrated(sNameOfSelectedBucket, true);
                         new Forms.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, sNameOfSelectedBucket) { Visible = true }.Activate();     //           4tavan       ------->Form1
                         DisposeAndClose();
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                         
                         // Routing matches the Constructor51 case but uses the digging-warning
                         // overloads. Unlike that case, this switch has a default that closes the
                         // form.
                         switch (newBucketWizard_TemporaryStore.BucketType)
                         {
                              case ZalriVia.TypeOfBucketEnum.tilt:

                                   if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                   {
                                        new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true }.Activate();   //                                          12c  eki -------->10
                                        DisposeAndClose();
                                        break;
                                   }

                                   newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                                   new Forms.Settings.BucketSettings.NewBucket.TiltForms.LengthBucketTiltToBucketBoltForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter) { Visible = true }.Activate();   //  8k  5-->8z
                                   DisposeAndClose();
                                   break;

                              case ZalriVia.TypeOfBucketEnum.drill:

                                   if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                   {
                                        new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true }.Activate();   //                                          12d  sit -------->10
                                        DisposeAndClose();
                                        break;
                                   }

                                   bSkipSetStopSensor = true;
                                   newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;
                                   
                                   // This constructor is the longer overload: besides the store it
                                   // takes false, sDiggingWindowToEnter and a further false.
                                   new NewSensorWizard_Step4_CalibrateForm(mainMenuForm, enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter, false) { Visible = true }.Activate();    //             7aqo       ---------->12

                                   DisposeAndClose();
                                   break;

                              case ZalriVia.TypeOfBucketEnum.Regular:
                                   
                                   newBucketWizard_TemporaryStore.BucketCalibration_Successful = true;

                                   new Forms.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm) { Visible = true }.Activate();   //            12b      5-->10

                                   //              7brie        -------->10
                                   DisposeAndClose();
                                   break;

                              default:

                                   // An unlisted bucket type closes this form without opening
                                   // another.
                                   DisposeAndClose();
                                   break;
                         }
                         
                         break;

                    case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:

                         // The test-number mapping is the same as on the back path above.
                         switch (iTestNumberTroubleShoot)
                         {
                              case 1:
                                   if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm) == true)
                                        new Forms.Troubleshooting.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                   else
                                        new Forms.Troubleshooting.SecondExcavatorTestWizard.WrongMeasurementTest1Form(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();

                                   break;

                              case 2:
                                   new Forms.Troubleshooting.FirstExcavatorTestWizard.WrongMeasurementTestOneForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                   break;

                              case 3:
                                   new Forms.Troubleshooting.FirstBucketTestWizard.WrongMeasurementTest3Form(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                   break;

                              case 4:
                                   new Forms.Troubleshooting.SecondBucketTestWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                   break;

                              case 5:
                                   Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard.WrongMeasurementArticBoom_AB_BB_TestForm win1 = new Forms.Troubleshooting.ArticBoom_AB_BB_TestWizard.WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, iSelectedIndexFromTroubleShoot);
                                   win1.Activate();
                                   win1.Visible = true;
                                   break;

                              case 11:
                                   new Verification.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot) { Visible = true }.Activate();
                                   break;
                         }

                         // The form closes for every test number, including ones that opened
                         // nothing.
                         DisposeAndClose();
                         break;

                    default:

                         // An unlisted caller is only logged in debug mode. DisposeAndClose is not
                         // called, so this form stays open.
                         if (bDEBUG == true)
                         {
                              Console.WriteLine("\nCalibrationForm.CalibrationConfirmedExitForm(): Exception. Unhandeled case. ClassCreatedBy = " + ClassCreatedBy.ToString());
                         }
                         break;
               }

          }
          #endregion
     }
}
