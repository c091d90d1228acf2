/*
 * Finishes a calibration run after sensor sampling has ended, inside a partial Windows CE form
 * class. _SafeToDispose marks logging complete and averages the pitch and roll readings taken at 0
 * and 180 degrees into error terms. It then branches first on which button ended the run and then
 * on which caller created the form. On calibrate it saves the median offsets and errors, fills the
 * bucket wizard's temporary store, or hands the samples to a compass test form; on back it reopens
 * the caller's form. Branches that open another form then call DisposeAndClose, while the saving
 * branches keep this form open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Timers;

using Microsoft.WindowsCE.Forms;

using OpenNETCF.Windows.Forms;

using Point = System.Drawing.Point;
using Pen = System.Drawing.Pen;
using Cursor = System.Windows.Forms.Cursor;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    partial class NewSensorWizard_Step4_CalibrateForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        //############################################################
        private void _SafeToDispose()
        {
            // The whole method sits in one try block. Any exception, including one thrown while
            // constructing a follow-up form, is caught at the end and only printed when bDEBUG is
            // set, so a failure before DisposeAndClose leaves this form open.
            try
            {
                // Set first, before anything that can throw, so the completed-logging state holds
                // even if a later step fails.
                this.bSensorDataLoggingComplete = true;

                // The debug output names the creating caller and the sensor type, the two values
                // that pick the branch taken below.
                if (bDEBUG)
                {
                    Console.WriteLine("CalibrateForm: _SafeToDispose entered. ClassCreatedBy = " + ClassCreatedBy.ToString() + ",and  selectedTypeOfSensor = " + selectedTypeOfSensor.ToString() );
                }

                // This flag is also raised before any branching and is not cleared anywhere in
                // this method, whichever path runs.
                bSerialPortSupervisorIsDisposed = true;

                #region First, calculate values for storing in xml, or for display in different forms
                // Both errors default to zero and are only recalculated for the three pitch-roll
                // sensor types on the calibrate path. For Compass_FOR_CALIBRATION_USE_ONLY and
                // every other type they are passed on as 0f.
                float fRollDegreeError = 0f;
                float fPitchDegreeError = 0f;

                // Outer dispatch: the calibrate button stores or forwards the sampled results, and
                // the back button drops them and reopens the caller's form. Any other
                // TypeOfButtonPressed value matches no case and leaves only the two flags set
                // above.
                switch (TypeOfButtonPressed)
                {
                    //////////////////////////////////////////////////////
                    case enumTypeOfButtonPressed.CalibrateButton_Pressed:
                        switch (selectedTypeOfSensor)
                        {
                            case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                            case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                            case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor:
                                // Each error is the mean of the readings at 0 and 180 degrees. For
                                // example, roll 1.4 at 0 degrees and -0.6 at 180 degrees gives
                                // (1.4 + -0.6) / 2 = 0.4, while equal and opposite readings give
                                // 0.
                                fRollDegreeError = (fRollAtZeroDeg + fRollAt180Deg) / 2f;
                                fPitchDegreeError = (fPitchAtZeroDeg + fPitchAt180Deg) / 2f;
                                break;
                        }
                        #endregion

                        // The inner dispatch on the creator decides where the result goes: to
                        // StoreSensorCalibrationValuesToHardDisk, into
                        // newBucketWizard_TemporaryStore, into the excavator settings via
                        // mainMenuForm.ex, or to a CompassCalibrationAndPerformanceTestForm.
                        switch (ClassCreatedBy)
                        {
                            case enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                                // Compass-capable sensors leave this form for the compass test
                                // form, which receives the daComp arrays, the raw X/Y plotting
                                // samples and the X/Y min and max. The two cases differ only in
                                // the fourth constructor argument: false for the stand-alone
                                // compass and true for the combined pitch-roll-compass sensor.
                                switch (selectedTypeOfSensor)
                                //Calibration of compasses requires extra calibration to verfy success of initial calibration if it was done using Pitch Roll + Compass Sensor
                                {
                                    case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                                        new CompassCalibrationAndPerformanceTestForm(true, fPitchDegreeError, fRollDegreeError, false, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_RawValue_ForPlotting, fY_RawValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX)
                                        {
                                            Visible = true
                                        }.Activate();

                                        // DisposeAndClose runs only after the next form has been
                                        // made visible and activated.
                                        DisposeAndClose();
                                        break;

                                    case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                                        new CompassCalibrationAndPerformanceTestForm(true, fPitchDegreeError, fRollDegreeError, true, mainMenuForm, daComp_X, daComp_Y, daComp_Z, fX_RawValue_ForPlotting, fY_RawValue_ForPlotting, fX_MIN, fX_MAX, fY_MIN, fY_MAX)
                                        {
                                            Visible = true
                                        }.Activate();

                                        DisposeAndClose();
                                        break;

                                    default:
                                        // Sensors without a compass save the median offsets
                                        // together with the pitch and roll errors and stay on this
                                        // form. bRepaintingBackground is raised before the three
                                        // settings calls redraw the picture box, buttons and
                                        // labels.
                                        StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitchDegreeError, fRollDegreeError);
                                        bRepaintingBackground = true;
                                        CalibrationIllustrationPBSettings();
                                        ButtonSettings();
                                        LabelSettings();
                                        break;
                                }
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                                //#####################
                                if (bDEBUG) { Console.WriteLine("CalibrateForm: _SafeToDispose(): Storing calibration value and displaying calibration result. fPrimarySensorAngleOffset = " + fPrimarySensorAngleOffset_Median.ToString()); }

                                // From the enter-sensor path, both compass-capable types go to the
                                // compass test form with false as the fourth argument. This
                                // differs from the wizard path above, where the combined sensor
                                // passes true.
                                if ((selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor) || (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY))
                                {
                                    new CompassCalibrationAndPerformanceTestForm(true,
                                                                                fPitchDegreeError, fRollDegreeError, false,
                                                                                mainMenuForm,
                                                                                daComp_X, daComp_Y, daComp_Z,
                                                                                fX_RawValue_ForPlotting, fY_RawValue_ForPlotting,
                                                                                fX_MIN, fX_MAX,
                                                                                fY_MIN, fY_MAX)
                                    {
                                        Visible = true
                                    }.Activate();

                                    DisposeAndClose();
                                }
                                else
                                {
                                    StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitchDegreeError, fRollDegreeError);
                                    bRepaintingBackground = true;
                                    CalibrationIllustrationPBSettings();
                                    ButtonSettings();
                                    LabelSettings();
                                }
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                                // Verification run: the first argument is false, and the
                                // calibrated X/Y plotting values are passed instead of the raw
                                // ones used in every other compass call in this method.
                                new CompassCalibrationAndPerformanceTestForm(false,
                                                    fPitchDegreeError, fRollDegreeError, false,
                                                    mainMenuForm,
                                                    daComp_X, daComp_Y, daComp_Z,
                                                    fX_CalibratedValue_ForPlotting, fY_CalibratedValue_ForPlotting,
                                                    fX_MIN, fX_MAX,
                                                    fY_MIN, fY_MAX)
                                {
                                    Visible = true
                                }.Activate();

                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                                // The combined sensor uses the constructor overload that also
                                // takes sDiggingWindowToEnter, so the compass test form receives
                                // the digging window this form was given. That overload has no
                                // fourth boolean.
                                if (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor)
                                {
                                    new CompassCalibrationAndPerformanceTestForm(true, fPitchDegreeError, fRollDegreeError,
                                                                                    mainMenuForm,
                                                                                    daComp_X, daComp_Y, daComp_Z,
                                                                                    fX_RawValue_ForPlotting, fY_RawValue_ForPlotting,
                                                                                    fX_MIN, fX_MAX,
                                                                                    fY_MIN, fY_MAX,
                                                                                    sDiggingWindowToEnter)
                                    {
                                        Visible = true
                                    }.Activate();

                                    DisposeAndClose();
                                }
                                else
                                {
                                    // Tilt-axis calibration writes straight to the current bucket
                                    // through mainMenuForm.ex: the axis is marked calibrated and
                                    // the two medians become the bucket-tilt angles of the bucket
                                    // and arm sensors. This branch neither calls
                                    // StoreSensorCalibrationValuesToHardDisk nor redraws the form.
                                    if (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        // ReadCurrentBucket is called again for each write, so all
                                        // three writes target whatever bucket is current at the
                                        // moment of that call.
                                        mainMenuForm.ex.WriteTiltAxisCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                                        mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fPrimarySensorAngleOffset_Median);
                                        mainMenuForm.ex.WriteArmSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fSecondarySensorAngleOffset_Median);
                                    }
                                    else
                                    {
                                        StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitchDegreeError, fRollDegreeError);

                                        bRepaintingBackground = true;
                                        CalibrationIllustrationPBSettings();
                                        ButtonSettings();
                                        LabelSettings();
                                    }
                                }
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                                // Bucket-wizard callers keep the results in
                                // newBucketWizard_TemporaryStore instead of writing them out.
                                // Bucket calibrations fill the bucket and arm angles, and
                                // tilt-axis calibration sets the success flag and the tilt angles.
                                // Any other sensor type stores nothing here but the form is still
                                // redrawn.
                                if ((selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration) ||
                                    (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket))
                                {
                                    // The primary median goes to the bucket angle and the
                                    // secondary median to the arm angle. The tilt branch below and
                                    // the mainMenuForm.ex writes above use the same pairing.
                                    this.newBucketWizard_TemporaryStore.BucketCalibration_BucketAngle = fPrimarySensorAngleOffset_Median;
                                    this.newBucketWizard_TemporaryStore.BucketCalibration_ArmAngle = fSecondarySensorAngleOffset_Median;
                                }
                                else if (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                {
                                    this.newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful = true;
                                    this.newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt = fPrimarySensorAngleOffset_Median;
                                    this.newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt = fSecondarySensorAngleOffset_Median;
                                }
                                //############


                                bRepaintingBackground = true;
                                // The redraw happens after the store is filled, whichever of the
                                // three sensor paths above ran.
                                CalibrationIllustrationPBSettings();
                                ButtonSettings();
                                LabelSettings();
                                //############
                                break;
                            ///////////////////

                            case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                            case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                                // Enter-bucket and adjustable-bucket callers save directly rather
                                // than through the wizard store, then redraw in place without
                                // closing.
                                StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitchDegreeError, fRollDegreeError);

                                bRepaintingBackground = true;
                                CalibrationIllustrationPBSettings();
                                ButtonSettings();
                                LabelSettings();
                                break;

                            ///////////////////

                            case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                                // The troubleshoot wizard caller also saves directly and stays on
                                // this form. iTestNumberTroubleShoot is only consulted on the back
                                // path.
                                StoreSensorCalibrationValuesToHardDisk(selectedTypeOfSensor, fPrimarySensorAngleOffset_Median, fSecondarySensorAngleOffset_Median, fPitchDegreeError, fRollDegreeError);

                                bRepaintingBackground = true;
                                CalibrationIllustrationPBSettings();
                                ButtonSettings();
                                LabelSettings();
                                break;
                            //############################
                        }
                        break;
                    /////////////////////////////
                    case enumTypeOfButtonPressed.BackButton_Pressed:
                        // Back path: nothing sampled is stored. Each creator is sent back to its
                        // own entry form, with bDisconnectSensors choosing a different exit for
                        // some creators.
                        switch (ClassCreatedBy)
                        {
                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm:
                                // For this creator, both outcomes of bDisconnectSensors open
                                // SensorSettingsForm.
                                if (bDisconnectSensors)
                                {
                                    new SensorSettingsForm(mainMenuForm)
                                    {
                                        Visible = true
                                    }.Activate();
                                }
                                else
                                {
                                    new SensorSettingsForm(mainMenuForm)
                                    {
                                        Visible = true
                                    }.Activate();
                                }

                                DisposeAndClose();
                                break;

                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm:
                                // When sensors are disconnected, the wizard is left for
                                // SensorSettingsForm. Otherwise it returns to the
                                // calibration-value-exists step with the same
                                // newSensorWizard_TemporaryStore.
                                if (bDisconnectSensors)
                                {
                                    new SensorSettingsForm(mainMenuForm)
                                    {
                                        Visible = true
                                    }.Activate();
                                }
                                else
                                {
                                    new NewSensorWizard_Step3_CalibrationValueExistsForm(mainMenuForm, newSensorWizard_TemporaryStore)
                                    {
                                        Visible = true
                                    }.Activate();
                                }
                                DisposeAndClose();
                                break;

                            // These two creators get no new form from here; the method only closes
                            // this one.
                            case enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm:
                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                                // The digging warnings form receives the result of
                                // CheckExcavatorSettingsOKBeforeDigging, evaluated at this moment,
                                // and the saved digging window name.
                                ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm newDiggingWarningsProgressForm
                                    = new ZalriVia.MainMenu.SharedFormsDiggingWindows.DiggingWarningsForm(
                                        mainMenuForm,
                                        mainMenuForm.ex.CheckExcavatorSettingsOKBeforeDigging(mainMenuForm)
                                        , this.sDiggingWindowToEnter);
                                // Errors while showing the form are swallowed in place, so
                                // DisposeAndClose still runs and this form closes.
                                try
                                {
                                    newDiggingWarningsProgressForm.Visible = true;
                                    newDiggingWarningsProgressForm.Activate();
                                }
                                catch
                                { }
                                DisposeAndClose();
                                break;

                            //###################
                            case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                                // Disconnected sensors end the bucket wizard early: the
                                // calibration is marked unsuccessful and the summary opens with
                                // selected index 0.
                                if (bDisconnectSensors)
                                {
                                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                    new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, 0)
                                    {
                                        Visible = true
                                    }.Activate();
                                    DisposeAndClose();
                                }
                                else
                                {
                                    // Otherwise the previous wizard step depends on the sensor.
                                    // Tilt-axis calibration returns to
                                    // LengthBucketTiltToBucketTipForm, and any other type returns
                                    // to the width step, both with the same temporary store.
                                    if (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore)
                                        {
                                            Visible = true
                                        }.Activate();
                                    }
                                    else
                                    {
                                        new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore)
                                        {
                                            Visible = true
                                        }.Activate();
                                    }

                                    DisposeAndClose();
                                }
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                                // Returning to the summary restores
                                // iNewBucketWizardSummarySelectedIndex, unlike the disconnect
                                // exits, which pass 0.
                                new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(mainMenuForm, newBucketWizard_TemporaryStore, iNewBucketWizardSummarySelectedIndex)
                                {
                                    Visible = true
                                }.Activate();
                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                                // This is the same return via the overload that carries
                                // sDiggingWindowToEnter, which takes its arguments in a different
                                // order.
                                new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, iNewBucketWizardSummarySelectedIndex, mainMenuForm)
                                {
                                    Visible = true
                                }.Activate();
                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                                // EnterBucketForm is reopened with the owning excavator, bucket
                                // name and list-box index that this form was given.
                                ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm newEnterBucketForm2
                                     = new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.EnterBucketForm(mainMenuForm, this.sExcavatorOwningBucket, this.sNameOfSelectedBucket, 4, this.iAvailableBucketsListBoxSelectedIndex);
                                newEnterBucketForm2.Visible = true;
                                newEnterBucketForm2.Activate();
                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                                // AdjustAbleButtonSettingsForm reopens for the same selected
                                // bucket name.
                                new ZalriVia.MainMenu.Settings.BucketSettings.EnterBucket.AdjustAbleButtonSettingsForm(mainMenuForm, this.sNameOfSelectedBucket)
                                {
                                    Visible = true
                                }.Activate();
                                DisposeAndClose();
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                                // This is the digging-warning variant of the width-step case, with
                                // the same branching. Every follow-up form here receives
                                // sDiggingWindowToEnter, and the two wizard step forms receive
                                // false as their third argument.
                                if (bDisconnectSensors)
                                {
                                    newBucketWizard_TemporaryStore.BucketCalibration_Successful = false;
                                    new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Summary(newBucketWizard_TemporaryStore, sDiggingWindowToEnter, 0, mainMenuForm)
                                    {
                                        Visible = true
                                    }.Activate();
                                    DisposeAndClose();
                                }
                                else
                                {
                                    if (selectedTypeOfSensor == ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                                    {
                                        new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.LengthBucketTiltToBucketTipForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter)
                                        {
                                            Visible = true
                                        }.Activate();
                                    }
                                    else
                                    {
                                        new ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_Step4_WidthForm(mainMenuForm, newBucketWizard_TemporaryStore, false, sDiggingWindowToEnter)
                                        {
                                            Visible = true
                                        }.Activate();
                                    }
                                    DisposeAndClose();
                                }
                                break;

                            ///////////////////

                            case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                                // iTestNumberTroubleShoot picks which troubleshoot form to return
                                // to, and each form is given iSelectedIndexFromTroubleShoot. A
                                // number other than 1 to 5 or 11 opens nothing, yet
                                // DisposeAndClose below still closes this form.
                                switch (iTestNumberTroubleShoot)
                                {
                                    case 1:
                                        // Test 1 depends on the current excavator. When
                                        // GetCurrentExcavatorArticBoomBool returns true, the
                                        // ArticBoom_BB_ABB test form opens; otherwise the
                                        // ExcavatorTest2Wizard form opens.
                                        if (mainMenuForm.ex.GetCurrentExcavatorArticBoomBool(mainMenuForm))
                                        {
                                            new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_BB_ABB_TestWizard.WrongMeasurementArticBoom_BB_ABB_TestForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
                                            {
                                                Visible = true
                                            }.Activate();
                                        }
                                        else
                                        {
                                            new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ExcavatorTest2Wizard.WrongMeasurementTest1Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
                                            {
                                                Visible = true
                                            }.Activate();
                                        }
                                        break;

                                    case 2:
                                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.TestOneWizard.WrongMeasurementTestOneForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
                                        {
                                            Visible = true
                                        }.Activate();
                                        break;

                                    case 3:
                                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.Test3Wizard.WrongMeasurementTest3Form(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
                                        {
                                            Visible = true
                                        }.Activate();
                                        break;

                                    case 4:
                                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.BucketTestTwoWizard.WrongMeasurementBucketTestTwoForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
                                        {
                                            Visible = true
                                        }.Activate();
                                        break;

                                    case 5:
                                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.TroubleShoot.ArticBoom_AB_BB_TestWizard.WrongMeasurementArticBoom_AB_BB_TestForm(mainMenuForm, this.iSelectedIndexFromTroubleShoot)
                                        {
                                            Visible = true
                                        }.Activate();
                                        break;

                                    case 11:
                                        // Number 11 leads to ShowWhereToGoWhenDirectlyOnBucket in
                                        // the verify wizard instead of a troubleshoot test form.
                                        new ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.Verify_Wizard.ShowWhereToGoWhenDirectlyOnBucket(mainMenuForm, iSelectedIndexFromTroubleShoot)
                                        {
                                            Visible = true
                                        }.Activate();
                                        break;
                                }
                                // Closing happens once after the switch, for every test number.
                                DisposeAndClose();
                                break;
                        }
                        break;
                }
            }
            catch (Exception ee0)
            {
                // Errors are only printed under bDEBUG. Otherwise they vanish silently, and no
                // form change happens after the failing step.
                if (bDEBUG)
                {
                    Console.WriteLine("\nCalibrateForm: _SafeToDispose(): Exception.");
                    Console.WriteLine(ee0.ToString());
                }
            }


        }
    }
}
