/*
 * Runs the calibration step of the new-sensor wizard. AddControlsAndCreateObjects either hands
 * control to another form and closes this one, or prepares this form. Preparing means subscribing
 * to the serial-port supervisor's events, setting up the controls, re-enabling a disabled sensor,
 * starting sensor calibration and creating a timer. DisposeAndClose undoes those steps in the same
 * pairing: it removes the handlers and stops calibration, skipping that step for the same
 * compass-verification creator that never started it. It then disposes the controls and closes.
 * StoreSensorCalibrationValuesToHardDisk writes the measured offsets through mainMenuForm.ex, with
 * a branch chosen by sensor type and creator; some branches also shift the stored angles of
 * calibrated buckets.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorlaLin.Forms.MainMenu;


using TorlaLin.Sensor;
using TorlaLin.Controls;
using TorlaLin.Forms.Sensor.CalibrationForms;

using TorlaLin.Forms.Settings.BucketSettings.NewBucket;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
using ZalriVia.Sensor.SerialPortIO;


namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    //-----------------------------------------------------------------------------------
    // Name:        NewSensorWizard_Step4_CalibrateForm
    //-----------------------------------------------------------------------------------
    
    public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {

        
        //-----------------------------------------------------------------------------------
        // Name:        AddControlsAndCreateObjects()
        //-----------------------------------------------------------------------------------   

        public override void AddControlsAndCreateObjects()
        {


            // In doser mode with the antenna on the roof and a back tool, a boom sensor is not
            // calibrated here. The user is sent to the boom height-difference form instead. The
            // return skips all later setup, so no supervisor handler is added and calibration is
            // not started for this form.
            if (selectedTypeOfSensor == enumTypeOfSensor.BoomSensor &&
                ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {
                // The new form gets the same creator value, so it can tell which screen started
                // the chain.
                EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolFormOnStack1 = new EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm(mainMenuForm, ClassCreatedBy);
                EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolFormOnStack1.Visible = true;
                EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolFormOnStack1.Activate();
                // DisposeAndClose runs here before anything was subscribed; removing a delegate
                // that was never added is a no-op for .NET events.
                DisposeAndClose();
                return;
            }
            else if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket &&
                ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.SelectedMode))
            {

                // In the new-bucket, mounted-sensor and bucket-recalibration cases, a fresh
                // temporary bucket store is built before the bucket calibration form opens. Any
                // other creator takes the else path and keeps the existing store.
                if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm ||  // 'new' wizard
                    ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm ||    // 'mounted'
                    ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm)       // 'bucket recalibration'      
                {
                    // This replaces whatever store the field held, so values gathered earlier in
                    // another wizard are not carried into these three cases.
                    newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();
                    newBucketWizard_TemporaryStore.BucketName = sNameOfSelectedBucket;

                    // When the form was reached from the enter-sensor screen, the bucket name
                    // comes from the currently active bucket rather than the selected one,
                    // overwriting the name set just above.
                    if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm) // if we are recalibrating
                        newBucketWizard_TemporaryStore.BucketName = mainMenuForm.ex.ReadCurrentBucket();
                    // The last argument is false here and true in the else branch; that flag and
                    // the store are the only arguments that differ between the two calls.
                    EnterBucketCalValuesDoserBackToolRoof EnterBucketCalValuesDoserBackToolRoof = new EnterBucketCalValuesDoserBackToolRoof(mainMenuForm, ClassCreatedBy, 0, 0, newBucketWizard_TemporaryStore, false);
                    EnterBucketCalValuesDoserBackToolRoof.Visible = true;
                    EnterBucketCalValuesDoserBackToolRoof.Activate();
                }
                else // 'tilt axis' wizard in a 'new wizard'
                {
                    // Here the field store is passed as it stands, so a caller on this path is
                    // expected to have filled newBucketWizard_TemporaryStore before this form
                    // opens.
                    EnterBucketCalValuesDoserBackToolRoof EnterBucketCalValuesDoserBackToolRoof = new EnterBucketCalValuesDoserBackToolRoof(mainMenuForm, ClassCreatedBy, 0, 0, newBucketWizard_TemporaryStore, true);
                    EnterBucketCalValuesDoserBackToolRoof.Visible = true;
                    EnterBucketCalValuesDoserBackToolRoof.Activate();
                }


                // Both inner branches end here: this form closes and the method returns before the
                // try block.
                DisposeAndClose();
                return;
            }






            // This branch is only reached when the back-tool branch above did not match. It sends
            // a bucket sensor mounted directly on the bucket to the roof-antenna bucket
            // calibration form.
            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket && 
                ZalriVia.UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.SelectedMode) )
            {
                
                // Compared with the back-tool branch, this list adds the
                // direct-access-from-digging-warnings creator, so that caller also gets a fresh
                // store.
                if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm || // 'new' wizard
                    ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm ||  // 'bucket recalibration', i.e. AdjustableBucketSettings.cs
                    ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm ||     // 'mounted' scenario, i.e. EnterSensorForm.cs
                    ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm) // 'direct access'
                {
                    newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();
                    newBucketWizard_TemporaryStore.BucketName = sNameOfSelectedBucket;

                    // Both the mounted-sensor and direct-access creators read the active bucket's
                    // name, overwriting the selected bucket name set two lines above.
                    if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm || // if we are recalibrating
                        ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm) // or just directly accessed from a DiggingWarning form
                        newBucketWizard_TemporaryStore.BucketName = mainMenuForm.ex.ReadCurrentBucket();

                    // The call mirrors the back-tool case, except that the form type is
                    // EnterBucketCalValuesDoserRoof.
                    EnterBucketCalValuesDoserRoof EnterBucketCalValuesDoserBackToolRoof = new EnterBucketCalValuesDoserRoof(mainMenuForm, ClassCreatedBy, 0, 0, newBucketWizard_TemporaryStore, false);
                    EnterBucketCalValuesDoserBackToolRoof.Visible = true;
                    EnterBucketCalValuesDoserBackToolRoof.Activate();

                }
                else // if we are in 'tilt-axis' wizard
                {
                    // As in the back-tool case, the remaining creators reuse the existing store
                    // and pass true as the last argument.
                    EnterBucketCalValuesDoserRoof EnterBucketCalValuesDoserRoof = new EnterBucketCalValuesDoserRoof(mainMenuForm, ClassCreatedBy, 0, 0, newBucketWizard_TemporaryStore, true);
                    EnterBucketCalValuesDoserRoof.Visible = true;
                    EnterBucketCalValuesDoserRoof.Activate();
                }

                // The form closes and returns, so none of the setup below runs for this sensor and
                // mode.
                DisposeAndClose();
                return;
            }

            //=====                        
            //==== Compass calibration chunk            

            if (ZalriVia.UsefulBoolMethods.SensorUsedToCalibrateCompass(selectedTypeOfSensor))
            {
                // A compass-related sensor is redirected only in Excavator2D mode or when the
                // enter-sensor screen created this form. Any other combination falls through and
                // is calibrated by this form like any other sensor.
                if (mainMenuForm.SelectedMode == Enums.GNSSMode.Excavator2D ||
                    ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm)
                {
                    

                    // The value set here is always overwritten by the switch below; the default
                    // case assigns the same EnterSensor value.
                    Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum whereDidIGetCallFrom = Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum.EnterSensor;

                    // Both digging-warning callers count as DiggingWarning, and every other caller
                    // counts as EnterSensor.
                    switch (ClassCreatedBy)
                    {
                        case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                        case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                            whereDidIGetCallFrom = Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum.DiggingWarning;
                            break;
                        default:
                            whereDidIGetCallFrom = Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum.EnterSensor;
                            break;
                    }
                    

                    // The compass form receives only the main menu and the caller category, not
                    // the creator enum or sensor type.
                    Compass_AndPitchRollWhenNeededCalibrateForm Compass_AndPitchRollWhenNeededCalibrateFormOnStack = new Compass_AndPitchRollWhenNeededCalibrateForm(mainMenuForm, whereDidIGetCallFrom);
                    Compass_AndPitchRollWhenNeededCalibrateFormOnStack.Visible = true;
                    Compass_AndPitchRollWhenNeededCalibrateFormOnStack.Activate();
                    // As with the other redirections, this form closes itself at once, before any
                    // event subscription or calibration start.
                    DisposeAndClose();
                    return;
                }
            }
            //==== End compass calibration chunk ====
            //=======================

            try
            {
                // The debug output records which creator and sensor type reached the normal setup
                // path, which helps trace which redirection branch was skipped.
                if (bDEBUG)
                {
                    Console.WriteLine("\nCalibrateForm.AddControlsAndCreateObjects() entered with: ");
                    Console.WriteLine("ClassCreatedBy = " + ClassCreatedBy.ToString());
                    Console.WriteLine("selectedTypeOfSensor = " + selectedTypeOfSensor.ToString());
                }
                // These handlers must be removed in DisposeAndClose, or the supervisor would keep
                // calling into a closed form.
                // The sensor data is taken once the window has its handle: before it, the handler
                // would draw from the supervisor's timer thread.
                HandleCreated += (sender, e) => mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                // RadioError is subscribed at once, unlike NewSensorData, which waits for
                // HandleCreated. DisposeAndClose removes both.
                mainMenuForm.serialPortSupervisor.RadioError += new SerialPortSupervisor.RadioErrorEventHandler(serialPortSupervisor_RadioError);
                // A small placeholder bitmap is created so MessageBitmap is never null once setup
                // has run; DisposeAndClose disposes it.
                MessageBitmap = new Bitmap(10, 10);

                // Standard window settings are applied before the buttons, labels and picture box
                // are configured below.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);


                // ButtonSettings comes before the label and picture box setup. The buttons it sets
                // up are the ones DisposeAndClose unhooks and disposes.
                ButtonSettings();
                // An articulated boom sensor is read as sensor number 3. If the stored setting
                // marks it disabled, the supervisor is told to enable it so data can arrive during
                // calibration.
                if (selectedTypeOfSensor == enumTypeOfSensor.ArticBoomSensor)
                {
                    mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensorIsDisabled);
                    if (bSensorIsDisabled)
                    {
                        // The second argument NONE_SO_EXIT means no second sensor is passed to
                        // EnableDisabledSensors.
                        mainMenuForm.serialPortSupervisor.EnableDisabledSensors(TorlaLin.Sensor.SerialPortMethods.enumSensorNumber.Three, TorlaLin.Sensor.SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                    }
                }                
                else if (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor ||
                                selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                {
                    // Both tilt-bucket variants use sensor number 6, which is the same index
                    // StoreSensorCalibrationValuesToHardDisk passes to GetAccX and GetAccY.
                    mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensorIsDisabled);
                    if (bSensorIsDisabled)
                    {
                        mainMenuForm.serialPortSupervisor.EnableDisabledSensors(TorlaLin.Sensor.SerialPortMethods.enumSensorNumber.Six, TorlaLin.Sensor.SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                    }
                }
                // When angles are typed on the keyboard for debugging, hardware calibration is
                // never started.
                if (!mainMenuForm.bDEBUG_UseKeyBoardForAngles)
                {
                    // The compass-verification creator does not start calibration here, and
                    // DisposeAndClose checks the same creator before stopping it, so start and
                    // stop stay paired.
                    if (ClassCreatedBy != enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm)
                        mainMenuForm.serialPortSupervisor.StartSensorCalibration(selectedTypeOfSensor);
                }
                // Labels and the illustration picture box are set up after calibration has been
                // started, at the end of the normal setup path.
                LabelSettings();
                CalibrationIllustrationPBSettings();

               
                // The timer is always created with a 5000 ms (5 second) interval, so
                // DisposeAndClose can always find it; only the compass-verification sensor type
                // enables it.
                windowsFormsTimer = new System.Windows.Forms.Timer();
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 5000;

                // For every other sensor type the timer stays disabled unless something else
                // enables it later.
                if (selectedTypeOfSensor == enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY)
                    windowsFormsTimer.Enabled = true;


            } // end TRY
            catch (System.OutOfMemoryException e)
            {
                // On OutOfMemoryException the user is shown two message boxes, the second with the
                // managed heap size. The main picture box is then disposed, a full collection is
                // forced, and the whole method runs again.
                System.Windows.Forms.MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                System.Windows.Forms.MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());

                // The picture box is disposed before GC.Collect so its image memory can be
                // reclaimed by that collection.
                PictureBox_ZalriViaForm.Dispose();
                System.GC.Collect();
                // WaitForPendingFinalizers blocks until finalizers queued by the collection have
                // run, so memory held by them is freed before the retry.
                System.GC.WaitForPendingFinalizers();

                e.ToString();
                // The retry runs AddControlsAndCreateObjects from the start, including the
                // redirection checks above the try; if memory runs out again, the same catch runs
                // again.
                AddControlsAndCreateObjects();
                
            }
            
        }


        //-----------------------------------------------------------------------------------
        // Name:        DisposeAndClose()
        //-----------------------------------------------------------------------------------

        public override void DisposeAndClose()
        {
            // Handlers are removed first, so no sensor data or radio error reaches this form while
            // its controls are being disposed. The null check on mainMenuForm guards each removal.
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.RadioError -= new SerialPortSupervisor.RadioErrorEventHandler(serialPortSupervisor_RadioError);

            // Calibration is stopped only for creators for which AddControlsAndCreateObjects could
            // have started it; the compass-verification creator is skipped in both places.
            if (ClassCreatedBy != enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm)
            {
                // Setting bSkipSetStopSensor lets a caller close this form while leaving sensor
                // calibration running, for example for a following form.
                if (!bSkipSetStopSensor)
                {
                    mainMenuForm.serialPortSupervisor.StopSensorCalibration();
                    if (bDEBUG) Console.WriteLine("\nCalibrateForm.DisposeAndClose(): serialPortSupervisor.StopSensorCalibration() called");
                }
            }


            // Each control is disposed only if it was created; on the early-return paths above,
            // none of the controls set up by ButtonSettings exist yet.
            if (DetailsButton != null) DetailsButton.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (CalibrateButton != null) CalibrateButton.Dispose();
            if (MessageBitmap != null) MessageBitmap.Dispose();

            // The Tick handler is removed so a disabled or still-running timer no longer calls
            // into this form.
            if (windowsFormsTimer != null) windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            // These removals repeat the ones at the top of the method; a second -= for a delegate
            // that is no longer attached has no effect.
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            if (mainMenuForm != null) mainMenuForm.serialPortSupervisor.RadioError -= new SerialPortSupervisor.RadioErrorEventHandler(serialPortSupervisor_RadioError);

            if (windowsFormsTimer != null) windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);

            // Each -= removes at most one matching subscription, so these repeated lines remove up
            // to ten copies of the same Pressed handler, and do nothing once none is left.
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            if (CalibrateButton != null) CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);

            // The Details button's Pressed handler is removed once; the Back button below gets
            // three removals.
            if (DetailsButton != null) DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);


            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);



            // The same objects are disposed a second time after their handlers are unhooked;
            // disposing an already disposed control or bitmap is allowed.
            if (MessageBitmap != null) MessageBitmap.Dispose();
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null) BackButton.Dispose();
            if (CalibrateButton != null) CalibrateButton.Dispose();
            if (DetailsButton != null) DetailsButton.Dispose();
           
            // The form itself is closed and disposed last, after every subscription that could
            // call back into it is gone.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        //-----------------------------------------------------------------------------------
        // Name:        StoreSensorCalibrationValuesToHardDisk()
        //-----------------------------------------------------------------------------------

        private void StoreSensorCalibrationValuesToHardDisk(enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                            float fPrimarySensorAngleOffsetIncoming,
                                                            float fSecondarySensorAngleOffsetIncoming,
                                                            float fPitchOffsetIncoming, float fRollOffsetIncoming)
        {
            // The array starts empty and GetAllBucketNames fills it by reference; the switch cases
            // still check it for null before looping.
            string[] names = new string[0];
            mainMenuForm.ex.GetAllBucketNames(ref names);

            // This first test reads the field selectedTypeOfSensor, while the switch below reads
            // the parameter selectedTypeOfSensorIncoming. For a bucket calibration, both offsets
            // are written to the current bucket, and the bucket is marked calibrated.
            if (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration ||
                selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket)
            {
                if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): BucketCalibration");

                // The primary offset becomes the bucket angle and the secondary offset becomes the
                // arm angle of the current bucket.
                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket(), fPrimarySensorAngleOffsetIncoming);
                mainMenuForm.ex.WriteBucketCalibration_ArmAngle(mainMenuForm.ex.ReadCurrentBucket(), fSecondarySensorAngleOffsetIncoming);
                mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
            }
            else
            {
                // Each case stores the offset for one sensor type and may adjust bucket data that
                // depends on it. Creator Constructor4 (direct access from digging warnings)
                // usually also stores enabled and direction fields.
                switch (selectedTypeOfSensorIncoming)
                {
                    // Changing the arm sensor offset shifts the arm reference that every
                    // calibrated bucket was measured against, so each of those buckets' stored arm
                    // angles is adjusted before the new offset is saved.
                    case enumTypeOfSensor.ArmSensor:
                        if (names != null)
                        {
                            foreach (string name in names)
                            {
                                // Buckets not marked calibrated are left unchanged; they get their
                                // angles when calibrated later.
                                if (mainMenuForm.ex.ReadBoolBucketCalibrated(name))
                                {
                                    // This read runs before StoreStandardAngleSensorValues below
                                    // writes the new offset, so it returns the offset in use when
                                    // the bucket was calibrated. Moving the store above this loop
                                    // would make the correction come out as zero.
                                    float fDistanceBetweenContactPoints = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmSensorString);
                                    // For example, a stored arm angle of 0.50, an old offset of
                                    // 0.10 and a new offset of 0.15 give 0.50 + 0.10 - 0.15 =
                                    // 0.45; the bucket angle shifts by the change in offset.
                                    float fBucket_ArmAngle_new = mainMenuForm.ex.ReadBucketCalibration_ArmAngle(name) + fDistanceBetweenContactPoints - fPrimarySensorAngleOffsetIncoming;
                                    mainMenuForm.ex.WriteBucketCalibration_ArmAngle(name, fBucket_ArmAngle_new);
                                }
                            }
                        }

                        // Direct access from digging warnings also passes true and the normal
                        // sensor direction string. Other creators pass false and an empty string,
                        // which the case comments elsewhere describe as leaving those values
                        // unchanged.
                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArmSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, true, 
                                                                           mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArmSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, false, 
                                                                           "");
                        }
                        break;


                    // The arm laser sensor follows the same steps as the arm sensor, but reads and
                    // stores its offset under the arm laser sensor key.
                    case enumTypeOfSensor.ArmLaserSensor:

                        if (names != null)
                        {
                            if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreCalibVal(): ArmLaserSensor. Updating bucket calibration for all buckets.");
                            foreach (string name in names)
                            {
                                if (mainMenuForm.ex.ReadBoolBucketCalibrated(name))
                                {
                                    // As in the arm case, the old offset is read before the store
                                    // below replaces it.
                                    float fDistanceBetweenContactPoints = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString);
                                    float fBucket_ArmAngle_new = mainMenuForm.ex.ReadBucketCalibration_ArmAngle(name) + fDistanceBetweenContactPoints - fPrimarySensorAngleOffsetIncoming;
                                    mainMenuForm.ex.WriteBucketCalibration_ArmAngle(name, fBucket_ArmAngle_new);
                                }
                            }
                        }
                        else
                        {
                            // With no bucket list nothing is adjusted, and the new offset is still
                            // stored below.
                            if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreCalibVal(): ArmLaserSensor. No buckets installed.");
                        }

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                        {
                            // The offset is logged in degrees: radians times 180 divided by pi, so
                            // 0.5 rad prints as about 28.65.
                            if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing ArmLaserSensor WITH ALL PARAM,  offset [deg] = " + ((fPrimarySensorAngleOffsetIncoming * 180f / (float)Math.PI).ToString()));
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArmLaserSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, true, 
                                                                           mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing ONLY ArmLaserSensor offset [deg] = " + ((fPrimarySensorAngleOffsetIncoming * 180f / (float)Math.PI).ToString()));
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArmLaserSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, false, 
                                                                           "");
                        }
                        break;


                    // The articulated arm sensor only stores its own offset; no bucket angles
                    // depend on it in this method.
                    case enumTypeOfSensor.ArticArmSensor:

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArticArmSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, true, 
                                                                           mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArticArmSensorString, 
                                                                           true, fPrimarySensorAngleOffsetIncoming, false, 
                                                                           "");
                        }
                        break;


                    // The boom sensor offset is stored on its own, with the same creator split as
                    // the other angle sensors; no bucket data is touched.
                    case enumTypeOfSensor.BoomSensor:

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                        {
                            if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing BoomSensor WITH ALL PARAM,  offset [deg] = " + ((fPrimarySensorAngleOffsetIncoming * 180f / (float)Math.PI).ToString()));
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.BoomSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, true, 
                                                                           mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing ONLY BoomSensor offset [deg] = " + ((fPrimarySensorAngleOffsetIncoming * 180f / (float)Math.PI).ToString()));
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.BoomSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, false, "");
                        }
                        break;


                    // The articulated boom sensor is handled like the boom sensor, under its own
                    // key and without debug output.
                    case enumTypeOfSensor.ArticBoomSensor:

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArticBoomSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, true, 
                                                                           mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.ArticBoomSensorString, 
                                                                           true, fPrimarySensorAngleOffsetIncoming, false, 
                                                                           "");
                        }
                        break;


                    // Changing the bucket sensor offset shifts the stored bucket angle of every
                    // calibrated bucket, the same way the arm cases shift the arm angle.
                    case enumTypeOfSensor.BucketSensor:

                        if (names != null)
                        {
                            foreach (string name in names)
                            {
                                if (mainMenuForm.ex.ReadBoolBucketCalibrated(name))
                                {
                                    float fDistanceBetweenContactPoints = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString);
                                    // For example, a bucket angle of 1.20 with an old offset of
                                    // 0.30 and a new offset of 0.25 becomes 1.20 + 0.30 - 0.25 =
                                    // 1.25.
                                    float fBucket_BucketAngle_new = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(name) + fDistanceBetweenContactPoints - fPrimarySensorAngleOffsetIncoming;
                                    mainMenuForm.ex.WriteBucketCalibration_BucketAngle(name, fBucket_BucketAngle_new);
                                }
                            }
                        }

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.BucketSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, true, 
                                                                           mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                           mainMenuForm.ex.BucketSensorString, true, 
                                                                           fPrimarySensorAngleOffsetIncoming, false, 
                                                                           "");
                        }

                        // when using sensor on the bucket we need to recalibrate the bucket immediately after new sensor angle value is set.
                        if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && 
                            mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == 
                            mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                        {
                            // With the sensor mounted directly on the bucket, storing the new
                            // sensor angle marks the current bucket calibrated as well.
                            mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                        }
                        break;


                    // The tilt sensor ignores the offset parameters. It records sensor 6's live X
                    // and Y accelerations and the supervisor's latest arm and raw bucket angles at
                    // the moment this runs.
                    case enumTypeOfSensor.TiltBucketSensor:
                        mainMenuForm.ex.WriteStandardAngleSensorCalibrated(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString, true);
                        mainMenuForm.ex.WriteTiltSensorCalibrationValues(mainMenuForm.serialPortSupervisor.GetAccX(6),
                                                                         mainMenuForm.serialPortSupervisor.GetAccY(6),
                                                                         mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle,
                                                                         mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle);
                        break;


                    // The tilt-axis values come from the median fields, not from the parameters.
                    // Where they go depends on the creator: the wizard's temporary store, the
                    // current bucket on disk, or nowhere.
                    case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection: // prepare for recalibration of bucket                
                        switch (ClassCreatedBy)
                        {
                            // Compass verification and the troubleshooting wizard store nothing
                            // for a tilt-axis calibration.
                            case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                                break;
                            case enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:
                                // Inside the new-bucket wizard, results stay in the temporary
                                // store so they are saved together with the other bucket values;
                                // the store must already exist on these paths.
                                newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful = true;
                                newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt = fPrimarySensorAngleOffset_Median;
                                newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt = fSecondarySensorAngleOffset_Median;
                                break;

                            case enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:          // new bucket installed       
                            case enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:
                                // For a newly entered bucket or a bucket recalibration, the
                                // tilt-axis result is written straight to the current bucket. Any
                                // creator not listed in this switch stores nothing.
                                mainMenuForm.ex.WriteTiltAxisCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                                mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fPrimarySensorAngleOffset_Median);
                                mainMenuForm.ex.WriteArmSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fSecondarySensorAngleOffset_Median);
                                break;
                        }
                        break;


                    // The pitch-roll-compass sensor stores pitch and roll offsets. The last
                    // argument is true here and false in the plain pitch-roll case; the other
                    // positional values are the same fixed numbers in both.
                    case enumTypeOfSensor.PitchRollCompassSensor:

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm) // pitch and roll calibrated via optional new 'hidden' wizard
                        {                            
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming, true, 0,
                                                                              0, 1, 1,
                                                                              true, mainMenuForm.ex.SensorDirectionNormal, true);
                            // Only direct access from digging warnings also turns on compass use
                            // for the current excavator.
                            mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName, true);
                        }
                        else // the pitch and roll angle values are not changed
                        {
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming, false, 0,
                                                                              0, 1, 1, 
                                                                              false, "", true);
                        }
                        break;


                    // The plain pitch-roll sensor matches the case above except for the final
                    // false argument and the missing WriteUseCompass call.
                    case enumTypeOfSensor.PitchRollSensor:

                        if (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm) // pitch and roll calibrated
                        {                            
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              true, 
                                                                              fPitchOffsetIncoming, fRollOffsetIncoming, 
                                                                              true, 0, 
                                                                              0, 1, 
                                                                              1, true, 
                                                                              mainMenuForm.ex.SensorDirectionNormal, 
                                                                              false);
                        }
                        else // the pitch and roll angle values are not changed
                        {
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              true, fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming, false, 0,
                                                                              0, 1, 1,
                                                                              false, "", false);
                        }
                        break;

                    // The compass calibration type is the only case that passes false as the
                    // second argument; the offsets passed are still the pitch and roll parameters.
                    case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:

                        if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY.");

                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              false, 
                                                                              fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming,
                                                                              false, 0,
                                                                              0, 1, 
                                                                              1, false,
                                                                              "", true);
                        break;



                    // The pitch-roll calibration type stores the offsets with the same arguments
                    // as the non-direct-access pitch-roll-compass branch.
                    case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:

                        if (bDEBUG_SCV) Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY.");

                        mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, true, fPitchOffsetIncoming,
                                                                          fRollOffsetIncoming, false, 0,
                                                                          0, 1, 1,
                                                                          false, "", true);
                        
                        break;



                    // Any other sensor type stores nothing; the message is printed only when
                    // bDEBUG_SCV is set, so otherwise nothing is reported.
                    default:
                        if (bDEBUG_SCV)
                            Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): Exception. Unknown selectedTypeOfSensor = " + selectedTypeOfSensorIncoming.ToString());
                        break;
                } // end switch
                    
            } // end else
    
        }        

    
    }  
}
