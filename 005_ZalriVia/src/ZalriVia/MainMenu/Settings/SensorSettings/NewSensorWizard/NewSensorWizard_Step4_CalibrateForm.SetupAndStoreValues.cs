/*
 * Sets up the sensor calibration window, closes it down again, and writes measured calibration
 * offsets to storage. AddControlsAndCreateObjects first checks the machine mode, the sensor type
 * and the caller recorded in ClassCreatedBy. On a match it opens another form and closes this one
 * at once. Otherwise it subscribes to the serial port supervisor's sensor-data and radio-error
 * events, builds the controls, re-enables disabled sensors and starts sensor calibration.
 * DisposeAndClose undoes this: it removes the handlers, stops calibration unless the caller or
 * bSkipSetStopSensor says not to, and disposes the controls.
 * StoreSensorCalibrationValuesToHardDisk chooses, by sensor type and caller, which offsets to save
 * through mainMenuForm.ex, and moves stored bucket calibrations to follow a changed sensor offset.
 */
namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    using System;
    using ZalriVia.Sensor.SerialPortIO;
    using ZalriVia.GraphicClasses;
    using System.Windows.Forms;
    using System.Drawing;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods;
    using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;
    using ZalriVia.MainMenu.Digging;

    internal partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        /// <summary>
        /// Builds the window. The redirect blocks are checked in order, and the first one that
        /// matches opens another form, closes this one and returns before any handler, control or
        /// timer exists. Only when no redirect fires does the try block subscribe to the serial
        /// port supervisor, build the controls and start calibration. DisposeAndClose therefore
        /// runs on both a half-built and a fully built form.
        /// </summary>
        internal override void AddControlsAndCreateObjects()
        {
            // ----- DoserWithAntennaOnRoofWithBackTool -------
            // Redirect to boom height form if sensor is boom sensor.
            if(
                (selectedTypeOfSensor == enumTypeOfSensor.BoomSensor) && 
                (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum) == true)
              )
            {
                // A boom sensor on a doser with the antenna on the roof and a back tool does not
                // use this window: a boom height difference form takes its place, and
                // ClassCreatedBy is passed to it unchanged.
                EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm BoomHeightForm =
                    new EnterBoomHeightDifferenceDoserWithAntennaOnRoofWithBackToolForm(mainMenuForm, ClassCreatedBy);
                BoomHeightForm.Visible = true;
                BoomHeightForm.Activate();
                // At this point nothing has been subscribed or started, and removing a handler
                // that was never added has no effect, so the unsubscribes in DisposeAndClose do
                // nothing here. It still calls StopSensorCalibration unless the caller is
                // Constructor6_PrepareCompassVerificationForm or bSkipSetStopSensor is true.
                DisposeAndClose();
                return;
            }

            // Redirect to other form if sensor is Bucket IV FrontTool and bucket sensor has been fixated directly on it.
            if(
                  (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket) &&
                  (UsefulBoolMethods.IsDoserWithAntennaOnRoofWithBackTool(mainMenuForm.gpsOrRegularModeEnum) == true)
              )
            {
                // Create temporary bucket if bucket is new
                if(
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm) ||
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm) ||
                    
                    // case that occurs when current bucket is Manual adjustable:
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm)
                  )
                {
                    // Create temporary bucket
                    newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();
                    // The name starts as sNameOfSelectedBucket. For Constructor2_EnterSensorForm
                    // it is replaced just below by the current bucket read through
                    // mainMenuForm.ex, so that caller works on the bucket already in use.
                    newBucketWizard_TemporaryStore.BucketName = sNameOfSelectedBucket;

                    // SPECIAL CASE, BUCKET NAME NEEDS TO BE CHANGED IN SPECIFIC CASE!:
                    if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm)
                    {
                        newBucketWizard_TemporaryStore.BucketName = mainMenuForm.ex.ReadCurrentBucket();
                    }

                    // Create new buckets
                    EnterBucketCalValuesDoserBackToolRoof EnterBucketCalValuesDoserBackToolRoofForm =
                        new EnterBucketCalValuesDoserBackToolRoof(
                            mainMenuForm, 
                            ClassCreatedBy, 
                            0.0f,
                            0,
                            newBucketWizard_TemporaryStore, 
                            false);
                    // Both branches pass 0.0f and 0 as the two numeric arguments. Only the store
                    // object and the last flag differ: here it is a freshly created store and
                    // false.
                    EnterBucketCalValuesDoserBackToolRoofForm.Visible = true;
                    EnterBucketCalValuesDoserBackToolRoofForm.Activate();
                }
                else
                {
                    // Callers not listed above, for example
                    // Constructor51_NewBucketWizard_Step4_WidthForm, keep whatever store this form
                    // already holds in newBucketWizard_TemporaryStore and pass true as the last
                    // argument instead of false.
                    EnterBucketCalValuesDoserBackToolRoof EnterBucketCalValuesDoserBackToolRoofForm =
                        new EnterBucketCalValuesDoserBackToolRoof(
                            mainMenuForm, 
                            ClassCreatedBy, 
                            0.0f,
                            0,
                            newBucketWizard_TemporaryStore,
                            true);
                    EnterBucketCalValuesDoserBackToolRoofForm.Visible = true;
                    EnterBucketCalValuesDoserBackToolRoofForm.Activate();
                }


                // Whichever branch ran, the bucket values form is now visible, so this window
                // closes itself and the method ends without building its own controls.
                DisposeAndClose();
                return;
            }
            // ------------------------------------------------

            // ------------ DoserWithAntennaOnRoof -------------
            // Redirect to other form if sensor is Bucket IV normal and bucket sensor has been fixated directly on it.
            if(
                (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket) &&
                (UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) == true)
              )
            {
                // Create temporary bucket if bucket is new
                if(
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm) ||
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm) ||
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm) ||
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                  )
                {
                    // Create temporary bucket
                    newBucketWizard_TemporaryStore = new NewBucketWizard_TemporaryStore();
                    // Same flow as the back-tool block, for a doser with the antenna on the roof
                    // and no back-tool check. The new-bucket list also includes
                    // Constructor4_DirectlyAccessedFrom_DiggingWarningsForm. The back-tool block
                    // runs first and returns, so a mode that passed both checks would take the
                    // back-tool path.
                    newBucketWizard_TemporaryStore.BucketName = sNameOfSelectedBucket;

                    // SPECIAL CASE, BUCKET NAME NEEDS TO BE CHANGED IN SPECIFIC CASE!:
                    if(
                        (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm) ||
                        (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm)
                      )
                    {
                        // Constructor2_EnterSensorForm and
                        // Constructor4_DirectlyAccessedFrom_DiggingWarningsForm both rename the
                        // temporary bucket to the current bucket; the back-tool block did this
                        // only for Constructor2.
                        newBucketWizard_TemporaryStore.BucketName = mainMenuForm.ex.ReadCurrentBucket();
                    }

                    // Create new buckets
                    EnterBucketCalValuesDoserRoof EnterBucketCalValuesDoserRoofForm =
                        new EnterBucketCalValuesDoserRoof(
                            mainMenuForm, 
                            ClassCreatedBy, 
                            0.0f, 
                            0, 
                            newBucketWizard_TemporaryStore, 
                            false);
                    EnterBucketCalValuesDoserRoofForm.Visible = true;
                    EnterBucketCalValuesDoserRoofForm.Activate();
                }
                else
                {
                    // Existing-bucket path: the form gets this window's current
                    // newBucketWizard_TemporaryStore and true, as in the back-tool block.
                    EnterBucketCalValuesDoserRoof EnterBucketCalValuesDoserRoofForm =
                        new EnterBucketCalValuesDoserRoof(
                        mainMenuForm, 
                        ClassCreatedBy, 
                        0.0f, 
                        0,
                        newBucketWizard_TemporaryStore,
                        true);
                    EnterBucketCalValuesDoserRoofForm.Visible = true;
                    EnterBucketCalValuesDoserRoofForm.Activate();
                }

                // The bucket values form has taken over, so this window closes before subscribing
                // to anything.
                DisposeAndClose();
                return;
            }
            // -------------------------------------------------

            // Compass verification 
            if(UsefulBoolMethods.SensorUsedToCalibrateCompass(selectedTypeOfSensor))
            {
                // The compass form takes over only in Regular mode or when called from
                // Constructor2_EnterSensorForm. In any other case a compass-calibrating sensor
                // falls through and is calibrated in this window like the other sensors.
                if(    
                    // See also void CompassVerificationForm.Korrigera_Compass_Click(object sender, EventArgs e)
                    // when modifying.
                    (mainMenuForm.gpsOrRegularModeEnum == GPSOrRegularModeEnum.Regular) ||
                    (ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm)
                  )
                {
                    // f tells the compass form which flow started it. It defaults to EnterSensor
                    // and is switched to DiggingWarning only for the two digging-warnings callers;
                    // every other caller keeps EnterSensor.
                    Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum f
                        = Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum.EnterSensor;

                    switch(ClassCreatedBy)
                    {
                        case enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded:
                        case enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm:
                            f = Compass_AndPitchRollWhenNeededCalibrateForm.WhereDidIGetCallFromEnum.DiggingWarning;
                            break;
                    }

                    Compass_AndPitchRollWhenNeededCalibrateForm Compass_AndPitchRollWhenNeededCalibrateFormObject =
                        new Compass_AndPitchRollWhenNeededCalibrateForm(mainMenuForm, f);
                    Compass_AndPitchRollWhenNeededCalibrateFormObject.Visible = true;
                    Compass_AndPitchRollWhenNeededCalibrateFormObject.Activate();
                    // As with the redirects above, this window closes before any event
                    // subscription or calibration start, so DisposeAndClose finds nothing to
                    // remove.
                    DisposeAndClose();
                    return;
                }
            }
                
            // Normal setup path. An OutOfMemoryException anywhere in this block is caught below,
            // which frees memory and then runs the whole method again from the top, including the
            // redirect checks.
            try
            {
                // Trace output, written only when bDEBUG is set. It logs the caller and the sensor
                // type, the two values that decide every branch in this method.
                if(bDEBUG == true)
                {
                    Console.WriteLine("\nCalibrateForm.AddControlsAndCreateObjects() entered with: ");
                    Console.WriteLine("ClassCreatedBy = " + ClassCreatedBy.ToString());
                    Console.WriteLine("selectedTypeOfSensor = " + selectedTypeOfSensor.ToString());
                }

                // DisposeAndClose removes these two subscriptions. While the form is open, the
                // handlers defined elsewhere in the class receive sensor data and radio errors
                // from the serial port supervisor.
                mainMenuForm.serialPortSupervisor.NewSensorData += new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
                mainMenuForm.serialPortSupervisor.RadioError += new SerialPortSupervisor.RadioErrorEventHandler(serialPortSupervisor_RadioError);

                // Bitmap
                MessageBitmap = new Bitmap(10, 10);
                    
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
        
                ButtonSettings();

                // Turn sensor on if disabled
                if(selectedTypeOfSensor == enumTypeOfSensor.ArticBoomSensor)
                {
                    // The index 3 read here goes with enumSensorNumber.Three below, and the two
                    // must stay in step. NONE_SO_EXIT is passed in the second sensor slot. If the
                    // sensor is already enabled, nothing is sent.
                    mainMenuForm.ex.ReadSensorDisabledOrEnabled(3, ref bSensorIsDisabled);

                    if(bSensorIsDisabled == true)
                    {
                        mainMenuForm.serialPortSupervisor.EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                    }
                }
                else
                {
                    if(
                        (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor) ||
                        (selectedTypeOfSensor == enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection)
                      )
                    {
                        // Both tilt bucket sensor types pair index 6 with enumSensorNumber.Six in
                        // the same way. Sensor types other than these and ArticBoomSensor skip the
                        // enable step entirely.
                        mainMenuForm.ex.ReadSensorDisabledOrEnabled(6, ref bSensorIsDisabled);

                        if(bSensorIsDisabled == true)
                        {
                            mainMenuForm.serialPortSupervisor.EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                        }
                    }
                }

                // Don't enable sensor in certain cases
                if(
                    (mainMenuForm.bDEBUG_UseKeyBoardForAngles == false) &&
                    (ClassCreatedBy != enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm)
                  )
                {
                    // Calibration is not started in keyboard-angle mode or for
                    // Constructor6_PrepareCompassVerificationForm. DisposeAndClose leaves
                    // StopSensorCalibration out for that same caller.
                    mainMenuForm.serialPortSupervisor.StartSensorCalibration(selectedTypeOfSensor);
                }

                // Labels and the illustration picture box are set up after calibration has been
                // requested from the supervisor.
                LabelSettings();

                CalibrationIllustrationPBSettings();

                // Timer
                windowsFormsTimer = new Timer();
                // The Tick handler is attached to every timer created here. The interval is in
                // milliseconds, so 5000 means one tick every five seconds. The timer only starts
                // for Compass_FOR_VERIFICATION_USE_ONLY; for other sensor types it is created but
                // left disabled.
                windowsFormsTimer.Tick += new EventHandler(windowsFormsTimer_Tick);
                windowsFormsTimer.Interval = 5000;
                
                // Compass verification - exit after some time
                if(selectedTypeOfSensor == enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY)
                {
                    windowsFormsTimer.Enabled = true;
                }
            }
            catch (OutOfMemoryException)
            {
                // Recovery path: the user sees two message boxes, and the second shows the byte
                // count the garbage collector reports before collecting.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());
                // The form's picture box is disposed, then a full collection and a wait for
                // pending finalizers run before the retry.
                PictureBox_ZalriViaForm.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                // The retry calls this method again from the start. If memory is still short, the
                // next call catches the exception again, so each failure adds one more nested
                // call.
                AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Closes the window down and closes it. It is called from the early redirects in
        /// AddControlsAndCreateObjects, when nothing has been subscribed or created, and after full
        /// setup. Every handler removal and dispose is guarded by a null check, and removing a
        /// delegate that is not subscribed leaves the event unchanged, so the method works on a
        /// form in either state.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if(null != mainMenuForm)
            {
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }
            if(null != mainMenuForm)
            {
                mainMenuForm.serialPortSupervisor.RadioError -= new SerialPortSupervisor.RadioErrorEventHandler(serialPortSupervisor_RadioError);
            }

            // Check if window shall call StopSensorCalibration()
            if(ClassCreatedBy != NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm)
            {
                // When bSkipSetStopSensor is true, calibration is left running on the serial port
                // supervisor after this window closes. Otherwise it is stopped here, with a trace
                // line when bDEBUG is set.
                if(this.bSkipSetStopSensor == false)
                {
                    mainMenuForm.serialPortSupervisor.StopSensorCalibration();                    
                    if(bDEBUG == true)
                    {
                        Console.WriteLine("\nCalibrateForm.DisposeAndClose(): serialPortSupervisor.StopSensorCalibration() called");
                    }
                }
            }

            // Disposes the buttons, picture box and bitmap. The fields keep their references, so
            // the null checks further down still find them set and run again.
            if(DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            if(PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if(BackButton != null)
            {
                BackButton.Dispose();
            }

            if(CalibrateButton != null)
            {
                CalibrateButton.Dispose();
            }

            if(MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if(windowsFormsTimer != null)
            {
                // Only the Tick handler is detached from the timer here.
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }

            // Each -= removes at most one matching subscription of that handler and does nothing
            // when none is left, so repeating the removal clears one more subscription, if any.
            if(null != mainMenuForm)
            {
                // Sensor data
                mainMenuForm.serialPortSupervisor.NewSensorData -= new SerialPortSupervisor.NewSensorDataEventHandler(serialPortSupervisor_NewSensorData);
            }

            if(null != mainMenuForm)
            {
                // New sensor status form
                mainMenuForm.serialPortSupervisor.RadioError -= new SerialPortSupervisor.RadioErrorEventHandler(serialPortSupervisor_RadioError);
            }
	
            // Timer
            if(windowsFormsTimer != null)
            {
                windowsFormsTimer.Tick -= new EventHandler(windowsFormsTimer_Tick);
            }
	
            // Dispose of events
            if(CalibrateButton != null)
            {
                // Ten identical removals of CalibrateButton_Pressed. Each removes at most one
                // subscription, so up to ten subscriptions of that handler are cleared and the
                // rest have no effect.
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(CalibrateButton != null)
            {
                CalibrateButton.Pressed -= new EventHandler(CalibrateButton_Pressed);
            }
            if(DetailsButton != null)
            {
                // DetailsButton_Pressed is removed once and BackButton_Pressed three times below,
                // by the same one-per-call rule.
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            if(BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if(BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if(BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            // Second round of disposal for the bitmap, picture box and buttons. Calling Dispose
            // again on an already disposed component or bitmap has no further effect.
            if(MessageBitmap != null)
            {
                MessageBitmap.Dispose();
            }

            if(PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if(BackButton != null)
            {
                BackButton.Dispose();
            }

            if(CalibrateButton != null)
            {
                CalibrateButton.Dispose();
            }

            if(DetailsButton != null)
            {
                DetailsButton.Dispose();
            }

            // The form is handed to the shared UseFulDisposeMethods helper last, after everything
            // it owns has been released above.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Saves the offsets measured in this window through mainMenuForm.ex for the current
        /// excavator or bucket. Offsets are in radians; the debug lines convert them with 180/π. A
        /// bucket sensor mounted on the bucket writes straight to the current bucket. Otherwise the
        /// switch chooses by sensor type, and for most types the first-time excavator caller
        /// (Constructor1) stores all values while other callers store fewer. Arm, arm laser and
        /// bucket sensors first move every calibrated bucket's stored angle so that bucket
        /// calibrations follow the new offset.
        /// </summary>
        private void StoreSensorCalibrationValuesToHardDisk(
            enumTypeOfSensor selectedTypeOfSensorIncoming, 
            float fPrimarySensorAngleOffsetIncoming,
            float fSecondarySensorAngleOffsetIncoming,
            float fPitchOffsetIncoming,
            float fRollOffsetIncoming
            )
        {
            // Starts as an empty array and is filled by reference. The loops below also check for
            // null, and an empty list skips them.
            string[] sAllBucketNames = new string[0];
            mainMenuForm.ex.GetAllBucketNames(ref sAllBucketNames);

            // Store calibration file if bucket sensor
            if((selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_BucketCalibration) || (selectedTypeOfSensor == enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket))
            {
                if(bDEBUG_SCV == true)
                {
                    Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): BucketCalibration");
                }
                // This branch tests the form's selectedTypeOfSensor field, while the switch below
                // tests the selectedTypeOfSensorIncoming parameter. The primary offset becomes the
                // current bucket's bucket angle and the secondary offset its arm angle, then the
                // bucket is marked calibrated.
                mainMenuForm.ex.WriteBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket(), fPrimarySensorAngleOffsetIncoming);
                mainMenuForm.ex.WriteBucketCalibration_ArmAngle(mainMenuForm.ex.ReadCurrentBucket(), fSecondarySensorAngleOffsetIncoming);

                // Store that bucket is calibrated
                mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
            }
            else
            {
                // Modify bucket data too
                switch (selectedTypeOfSensorIncoming)
                {
                    case enumTypeOfSensor.ArmSensor:

                        if(sAllBucketNames != null)
                        {
                            // Go through buckets
                            foreach(string sBucketName in sAllBucketNames)
                            {
                                // For each calibrated bucket, the stored arm angle moves by the
                                // old offset minus the new one: new = stored + current - incoming.
                                // Example: stored 0.10 rad, current offset 0.05, incoming 0.02
                                // gives 0.10 + 0.05 - 0.02 = 0.13. Buckets not marked calibrated
                                // are left unchanged.
                                if(mainMenuForm.ex.ReadBoolBucketCalibrated(sBucketName) == true)
                                {
                                    float fCurrentOffset, fBucketCalibration_ArmAngle, fNewBucketCalibration_ArmAngle;

                                    // fCurrentOffset is the offset already stored for the arm
                                    // sensor, because the StoreStandardAngleSensorValues call for
                                    // the same sensor comes after this loop. If that call ran
                                    // first, the read would return the new offset and the
                                    // difference would be zero. The value is read again for each
                                    // bucket but does not change between buckets.
                                    fCurrentOffset = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName,
                                                                                                   mainMenuForm.ex.ArmSensorString);
                                    fBucketCalibration_ArmAngle = mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sBucketName);

                                    fNewBucketCalibration_ArmAngle = fBucketCalibration_ArmAngle + fCurrentOffset - fPrimarySensorAngleOffsetIncoming;

                                    mainMenuForm.ex.WriteBucketCalibration_ArmAngle(sBucketName, fNewBucketCalibration_ArmAngle);
                                }
                            }
                        }

                        // Only the first-time excavator calibration caller stores all values,
                        // including the normal sensor direction. Every other caller passes false
                        // and an empty string in those two slots and keeps the same offset
                        // argument.
                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArmSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                true,
                                mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArmSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                false,
                                "");
                        }
                        break;

                    // Same bucket update as for the arm sensor, but based on the arm laser
                    // sensor's stored offset. When bDEBUG_SCV is set, a trace line is written on
                    // each path, including when the bucket name list is null.
                    case enumTypeOfSensor.ArmLaserSensor:
                        if(sAllBucketNames != null)
                        {
                            if(bDEBUG_SCV == true)
                            {
                                Console.WriteLine("\nCalibrateForm.StoreCalibVal(): ArmLaserSensor. Updating bucket calibration for all buckets.");
                            }

                            // Go through buckets
                            foreach(string sBucketName in sAllBucketNames)
                            {
                                if(mainMenuForm.ex.ReadBoolBucketCalibrated(sBucketName) == true)
                                {
                                    float fCurrentOffset, fBucketCalibration_ArmAngle, fNewBucketCalibration_ArmAngle;
                     
                                    fCurrentOffset = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.ArmLaserSensorString);
                                    fBucketCalibration_ArmAngle = mainMenuForm.ex.ReadBucketCalibration_ArmAngle(sBucketName);

                                    fNewBucketCalibration_ArmAngle = fBucketCalibration_ArmAngle + fCurrentOffset - fPrimarySensorAngleOffsetIncoming;

                                    mainMenuForm.ex.WriteBucketCalibration_ArmAngle(sBucketName, fNewBucketCalibration_ArmAngle);
                                }
                            }
                        }
                        else
                        {
                            if(bDEBUG_SCV == true)
                            {
                                Console.WriteLine("\nCalibrateForm.StoreCalibVal(): ArmLaserSensor. No buckets installed.");
                            }
                        }

                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            if(bDEBUG_SCV == true)
                            {
                                // The offset is printed in degrees: for example 0.0349 rad × 180 /
                                // π ≈ 2.0.
                                Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing ArmLaserSensor WITH ALL PARAM,  offset [deg] = " + (fPrimarySensorAngleOffsetIncoming * 180.0f / (float)Math.PI).ToString());
                            }

                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArmLaserSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                true,
                                mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            if(bDEBUG_SCV == true)
                            {
                                Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing ONLY ArmLaserSensor offset [deg] = " + (fPrimarySensorAngleOffsetIncoming * 180.0f / (float)Math.PI).ToString());
                            }

                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArmLaserSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                false,
                                "");
                        }
                        break;

                    // ArticArmSensor has no bucket update; only the angle sensor values are
                    // stored, with the full set for the first-time caller.
                    case enumTypeOfSensor.ArticArmSensor:

                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArticArmSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                true,
                                mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArticArmSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                false,
                                "");
                        }
                        break;

                    // Boom sensor storage uses the same two-way split, with degree trace output on
                    // each branch. No bucket angles are moved for this sensor.
                    case enumTypeOfSensor.BoomSensor:
                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            if(bDEBUG_SCV == true)
                            {
                                Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing BoomSensor WITH ALL PARAM,  offset [deg] = " + (fPrimarySensorAngleOffsetIncoming * 180.0f / (float)Math.PI).ToString());
                            }

                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.BoomSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                true,
                                mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            if(bDEBUG_SCV == true)
                            {
                                Console.WriteLine("\nCalibrateForm.StoreCalibVal(): Storing ONLY BoomSensor offset [deg] = " + (fPrimarySensorAngleOffsetIncoming * 180.0f / (float)Math.PI).ToString());
                            }

                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.BoomSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                false,
                                "");
                        }

                        break;

                    case enumTypeOfSensor.ArticBoomSensor:
                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArticBoomSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                true,
                                mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.ArticBoomSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                false,
                                "");
                        }
                        break;

                    // For the bucket sensor the loop moves the stored bucket angle instead of the
                    // arm angle, by the same formula. Example: stored 0.30, current offset 0.10,
                    // incoming 0.12 gives 0.30 + 0.10 - 0.12 = 0.28.
                    case enumTypeOfSensor.BucketSensor:

                        // Modify bucket data too - need to go through all buckets, in case
                        // bucket sensor is shared between manually adjustable buckets
                        if(sAllBucketNames != null)
                        {
                            // Go through buckets
                            foreach(string sBucketName in sAllBucketNames)
                            {
                                if(mainMenuForm.ex.ReadBoolBucketCalibrated(sBucketName) == true)
                                {
                                    float fCurrentOffset, fBucketCalibration_BucketAngle, fNewBucketCalibration_BucketAngle;
                     
                                    fCurrentOffset = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.BucketSensorString);
                                    fBucketCalibration_BucketAngle = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(sBucketName);

                                    fNewBucketCalibration_BucketAngle = fBucketCalibration_BucketAngle + fCurrentOffset - fPrimarySensorAngleOffsetIncoming;

                                    mainMenuForm.ex.WriteBucketCalibration_BucketAngle(sBucketName, fNewBucketCalibration_BucketAngle);
                                }
                            }
                        }

                        if(ClassCreatedBy == NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.BucketSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                true,
                                mainMenuForm.ex.SensorDirectionNormal);
                        }
                        else
                        {
                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StoreStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                                mainMenuForm.ex.BucketSensorString,
                                true,
                                fPrimarySensorAngleOffsetIncoming,
                                false,
                                "");
                        }
                        
                        // Render bucket calibrated if bucket sensor is directly installed on bucket, 
                        // only if it is activated though, or calibration for activated bucket 
                        // will already have been updated by that statement above
                        if(
                            (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket == true) && 
                            (mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket) 
                          )
                        {
                            // Both conditions held, so the current bucket is marked calibrated as
                            // well. The angle loop above only changed buckets that were already
                            // marked.
                            mainMenuForm.ex.WriteBoolBucketCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                        }
                        
                        break;

                    case enumTypeOfSensor.TiltBucketSensor:

                        // No offset parameter is used here. The tilt sensor is marked calibrated,
                        // and the raw X and Y accelerations of sensor 6 are written as the
                        // reference, together with the arm angle and raw bucket angle the
                        // supervisor last updated. Sensor 6 is the one enabled for tilt types in
                        // AddControlsAndCreateObjects.
                        mainMenuForm.ex.WriteStandardAngleSensorCalibrated(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                            mainMenuForm.ex.TiltBucketSensorString,
                            true);

                        mainMenuForm.ex.WriteTiltSensorCalibrationValues(
                            mainMenuForm.serialPortSupervisor.GetAccX(6),
                            mainMenuForm.serialPortSupervisor.GetAccY(6),
                            mainMenuForm.serialPortSupervisor.fArmAngle_UpdatedFromGetArmAngle,
                            mainMenuForm.serialPortSupervisor.RawBucketAngle_UpdatedFromGetBucketAngle);

                        break;

                            
                    case enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection:

                        // Uses the fields fPrimarySensorAngleOffset_Median and
                        // fSecondarySensorAngleOffset_Median instead of the incoming parameters.
                        // Where they go depends on the caller; a caller not listed in this switch
                        // stores nothing.
                        switch (ClassCreatedBy)
                        {
                            // These classes should not do anything
                            case enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm:
                            case enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard:
                                break;

                            // Class that should update only temporary bucket
                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm:
                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary:
                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning:
                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning:

                                // Bucket wizard callers only update newBucketWizard_TemporaryStore
                                // in memory: the tilt axis is marked found and the bucket and arm
                                // angles are kept there. This case writes nothing through
                                // mainMenuForm.ex.
                                newBucketWizard_TemporaryStore.TiltAxisCalibration_Successful = true;
                                newBucketWizard_TemporaryStore.BucketSensorAngleBucketTilt = fPrimarySensorAngleOffset_Median;
                                newBucketWizard_TemporaryStore.ArmSensorAngleBucketTilt    = fSecondarySensorAngleOffset_Median;
                                break;

                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm:
                            case NewSensorWizard_Step4_CalibrateForm.enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm:

                                // Inform system that bucket tilt axis is found, if window activated from main menu or 
                                // activated manually adjustable bucket - the new buckets depend on that value in the
                                // termination of the wizard. 
                                // Normally, previous values are overwritten safely,
                                // but because this is not the termination of the bucket wizard, the originally stored values may be in use!
                                mainMenuForm.ex.WriteTiltAxisCalibrated(mainMenuForm.ex.ReadCurrentBucket(), true);
                                mainMenuForm.ex.WriteBucketSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fPrimarySensorAngleOffset_Median);
                                mainMenuForm.ex.WriteArmSensorAngleBucketTilt(mainMenuForm.ex.ReadCurrentBucket(), fSecondarySensorAngleOffset_Median);
                                
                                break;
                        }
                        break;

                    case enumTypeOfSensor.PitchRollCompassSensor:
                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            // First-time calibration writes the pitch and roll offsets with the
                            // defaults shown for azimuth offset, ENU scale and components, the
                            // normal direction and true as the last argument, then turns compass
                            // use on for the excavator. Other callers pass false in the flag slots
                            // and an empty direction, and WriteUseCompass is not called.
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              true, 
                                                                              fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming,
                                                                              true,
                                                                              0.0f,   // azimuth offset
                                                                              0.0f,   // enu scale
                                                                              1.0f,   // enu north component
                                                                              1.0f,   // enu east component
                                                                              true,
                                                                              mainMenuForm.ex.SensorDirectionNormal,
                                                                              true);
                            
                            mainMenuForm.ex.WriteUseCompass(mainMenuForm.ex.GetCurrentExcavatorName, true);
                        }
                        else
                        {
                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              true, 
                                                                              fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming,
                                                                              false,
                                                                              0.0f,
                                                                              0.0f, 
                                                                              1.0f, 
                                                                              1.0f, 
                                                                              false,
                                                                              "",
                                                                              true);
                        }
                        break;

                    case enumTypeOfSensor.PitchRollSensor:
                        if(ClassCreatedBy == enumClassCreatedBySensorCalibrationWindow.Constructor1_MethodStartCalibratingSensorsFirstTimeForExcavator)
                        {
                            // Same argument pattern as the compass case above, except that the
                            // last argument is false and compass use is never switched on here.
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              true, 
                                                                              fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming,
                                                                              true,
                                                                              0.0f, 
                                                                              0.0f, 
                                                                              1.0f, 
                                                                              1.0f, 
                                                                              true, 
                                                                              mainMenuForm.ex.SensorDirectionNormal,
                                                                              false);
                        }
                        else
                        {
                            // Store only certain values if not calibrated from main menu
                            mainMenuForm.ex.StorePitchRollCompassSensorValues(mainMenuForm.ex.GetCurrentExcavatorName, 
                                                                              true, 
                                                                              fPitchOffsetIncoming,
                                                                              fRollOffsetIncoming,
                                                                              false,
                                                                              0.0f,
                                                                              0.0f, 
                                                                              1.0f, 
                                                                              1.0f, 
                                                                              false, 
                                                                              "",
                                                                              false);
                        }
                        break;

                        
                    // Calibrate e-compass alone
                    case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                        if(bDEBUG_SCV == true)
                        {
                            Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY.");
                        }
                        // Compared with PitchRoll_FOR_CALIBRATION_USE_ONLY below, only the second
                        // argument differs: false here, true there. Both pass false in the
                        // full-store slots and true as the last argument, whatever the caller.
                        mainMenuForm.ex.StorePitchRollCompassSensorValues(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                            false,
                            fPitchOffsetIncoming,
                            fRollOffsetIncoming,
                            false, 
                            0.0f,
                            0.0f, 
                            1.0f, 
                            1.0f, 
                            false,
                            "",
                            true);
                        break;

                    // Calibrate pitch roll sensor alone
                    case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                        if(bDEBUG_SCV == true)
                        {
                            Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY.");
                        }
                        mainMenuForm.ex.StorePitchRollCompassSensorValues(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                            true, 
                            fPitchOffsetIncoming,
                            fRollOffsetIncoming,
                            false,
                            0.0f,
                            0.0f, 
                            1.0f, 
                            1.0f, 
                            false,
                            "",
                            true);
                        break;

                    // Any sensor type without a case above, such as
                    // Compass_FOR_VERIFICATION_USE_ONLY, writes nothing. The trace line names the
                    // type when bDEBUG_SCV is set.
                    default:
                        if(bDEBUG_SCV == true)
                        {
                            Console.WriteLine("\nCalibrateForm.StoreSensorCalibrationValuesToHardDisk(): Exception. Unknown selectedTypeOfSensor = " + selectedTypeOfSensorIncoming);
                        }
                        break;
                }
            }
        }
    }
}
