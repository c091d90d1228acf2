/*
 * Turns user and form requests into flags and values on the worker-thread object
 * workerThreadReadProgress_SensorOne, which then carries out the actual serial work, and computes
 * boom, artic boom and arm angles from accelerometer readings. Nearly every command method only
 * writes fields on that worker object and returns at once; where a value and a trigger flag are
 * both set, the value is written first. START_SENSOR_CHAIN decides from the excavator type and the
 * current bucket type which of sensors Three and Six to enable or disable, and only then raises
 * MakeSureSensorChainIsRunning. The three angle getters share one formula, (raw angle − offset) ×
 * direction, and either use the latest reading or a filter over buffered samples. All three share
 * the scratch fields fX, fY, fNewestAngle and fSecondNewestAngle, but each keeps its own window
 * counter.
 */
using System;
using System.Threading;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Sensor;

namespace ZalriVia.Sensor.SerialPortIO
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {

        #region *** VIEW SENSOR INFO ***
        /// <summary>
        /// Maps a sensor type to its slot number for single-sensor viewing. The requested flag is
        /// raised before the slot is chosen. A type with no case here, such as
        /// NOT_INSTALLED_SO_EXIT, leaves the slot from the previous call in place while the flag is
        /// still true.
        /// </summary>
        internal void StartViewingSensorInfo(enumTypeOfSensor TypeOfSensorIncoming)
        {
            workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = true;

            // Every compass and pitch/roll variant, including the calibration and verification
            // ones, shares slot Two, and both arm variants share slot Four.
            switch (TypeOfSensorIncoming)
            {
                case enumTypeOfSensor.BoomSensor:
                    workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.One;
                    break;
                case enumTypeOfSensor.Compass_FOR_CALIBRATION_USE_ONLY:
                case enumTypeOfSensor.Compass_FOR_VERIFICATION_USE_ONLY:
                case enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY:
                case enumTypeOfSensor.PitchRollCompassSensor:
                case enumTypeOfSensor.PitchRollSensor:
                    workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Two;
                    break;
                case enumTypeOfSensor.ArticBoomSensor:
                    workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Three;
                    break;
                case enumTypeOfSensor.ArmSensor:
                case enumTypeOfSensor.ArmLaserSensor:
                    workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Four;
                    break;
                case enumTypeOfSensor.BucketSensor:
                    workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Five;
                    break;
                case enumTypeOfSensor.TiltBucketSensor:
                    workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser = SerialPortMethods.enumSensorNumber.Six;
                    break;
            }
        }

        /// <summary>
        /// Only the flag is cleared. SingleSensorOfWhichDataRequestedByUser keeps its last slot,
        /// and a later start with an unmapped type reuses that slot.
        /// </summary>
        internal void StopViewingSensorInfo()
        {
            workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;
        }
        #endregion VIEW SENSOR INFO


        #region *** START SENSOR CHAIN AFTER CHANGORMATIONS CONCERNING EXCAVATOR TYPE AND/OR BUCKET TYPE ***
        /// <summary>
        /// Decision table traced from the branches below. With an artic boom and a tilt or drill
        /// bucket, Three and Six are enabled. With an artic boom and another bucket, Three is
        /// enabled and Six is disabled when at least one bucket exists. With no artic boom and a
        /// tilt or drill bucket, Three is disabled and Six enabled. With no artic boom and another
        /// bucket, Three is disabled, plus Six when at least one bucket exists. The run flag is
        /// raised only after these calls.
        /// </summary>
        internal void START_SENSOR_CHAIN()
        {
            // The "workerThreadReadProgress_SensorOne" should be running all the time because the instrumentation
            // must be able to (optionally automatically) restore connection when the sensor chain is down.


            #region *** DEBUGGING ONLY ***
            if (bDEBUG_START)
            {
                // Debug output only; the bucket type printed here is read again for the real
                // decisions further down.
                Console.WriteLine("\n - - -");
                Console.WriteLine("# # START_SENSOR_CHAIN() entered");

                Console.WriteLine("\nSTART_SENSOR_CHAIN(): ReadTypeOfBucket() = " + (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket())).ToString());
                Console.WriteLine("\n - - -");
            }


            if (bDEBUG_START)
            {
                Console.WriteLine("\nSTART_SENSOR_CHAIN(): SensorThreeIs  = " + SensorThreeIs.ToString());
                Console.WriteLine("\nSTART_SENSOR_CHAIN(): SensorSixIs  = " + SensorSixIs.ToString());
            }
            #endregion *** DEBUGGING ONLY ***


            // Ends any single-sensor view started by StartViewingSensorInfo before the chain is
            // reconfigured, so the worker thread returns to the whole chain.
            workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;

            // Set "currentExcavatorTypeEnum"
            SetcurrentExcavatorType();
            //
            //
            //
            if (currentExcavatorTypeEnum == CurrentExcavatorType.ExcavatorWithArticBoom)
            {
                #region *** DEBUGGING ONLY ***
                // Debug trace of the chosen branch, active only with bDEBUG_START.
                if (bDEBUG_START)
                {
                    Console.WriteLine("\nSTART_SENSOR_CHAIN(): currentExcavatorTypeEnum  == CurrentExcavatorType.ExcavatorWithArticBoom");
                }
                #endregion *** DEBUGGING ONLY ***


                // Is a Power Link installed?
                if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.tilt ||
                    mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                {
                    #region *** DEBUGGING ONLY ***
                    // Debug output of the current states of sensors Three and Six before both are
                    // enabled.
                    if (bDEBUG_START || bDEBUG_DisableSensors)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN() calls  'EnableDisabledSensors(3, 6)'");

                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorThreeIs = " + SensorThreeIs);
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorSixIs = " + SensorSixIs);
                    }
                    #endregion *** DEBUGGING ONLY ***

                    // A Power Link is installed, so sensor Six has to be on, together with Sensor Three, the Artic Boom sensor.
                    EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Three,
                                            SerialPortMethods.enumSensorNumber.Six);

                }
                else
                {
                    #region *** DEBUGGING ONLY ***
                    // Debug output for the branch where only sensor Three gets enabled.
                    if (bDEBUG_START || bDEBUG_DisableSensors)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN() calls  'EnableDisabledSensors(3, -)'");

                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorThreeIs = " + SensorThreeIs);
                    }
                    #endregion *** DEBUGGING ONLY ***

                    // NONE_SO_EXIT fills the second argument when only one sensor is meant, so
                    // this call enables Three alone.
                    EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Three,
                                            SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                    // A Power Link is not installed, the fitted buckets can't be tilted, so sensor Six may not be on,
                    // even better, if Sensor Six is installed, disable it.
                    if (mainMenuForm.ex.NumberOfBuckets() >= 1)
                    {
                        // Sensor Six is disabled only when NumberOfBuckets() returns 1 or more.
                        // With zero buckets, Six keeps whatever state it had.
                        DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Six,
                                                SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                    }
                }
            }
            else
            {
                #region *** DEBUGGING ONLY ***
                if (bDEBUG_START)
                {
                    // Debug trace for an excavator without an artic boom.
                    Console.WriteLine("\nSTART_SENSOR_CHAIN(): currentExcavatorTypeEnum  != CurrentExcavatorType.ExcavatorWithArticBoom");
                }
                #endregion *** DEBUGGING ONLY ***

                // Is a Power Link installed?
                if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.tilt ||
                    mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                {
                    // Artic Boom sensor (Three) may NOT be installed, so disable Sensor Three.
                    DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Three,
                                            SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);


                    // A Power Link is installed, so sensor Six has to be on.
                    #region *** DEBUGGING ONLY ***
                    if (bDEBUG_START || bDEBUG_DisableSensors)
                    {
                        // Debug output before sensor Six alone is enabled.
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN() calls  'EnableDisabledSensors(6, -)'");

                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorSixIs = " + SensorSixIs);
                    }
                    #endregion *** DEBUGGING ONLY ***
                    // Sensor Three was disabled just above, so in this branch Six ends up as the
                    // only one of the two that is on.
                    EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Six,
                                            SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                }
                else
                {
                    // The bucket count decides whether Six is disabled together with Three. With
                    // zero buckets, only Three is disabled and Six is left alone.
                    if (mainMenuForm.ex.NumberOfBuckets() >= 1)
                    {
                        // Disables both sensors in one call by passing them as the two arguments.
                        DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Three,
                                        SerialPortMethods.enumSensorNumber.Six);
                    }
                    else
                    {
                        // Same call as above but with NONE_SO_EXIT, so only Three is disabled.
                        DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Three,
                                        SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                    }
                }
            }
            //
            //
            // Indicate what we want to continue to do in the worker thread ...
            //
            workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
        }
        #endregion *** START SENSOR CHAIN AFTER CHANGORMATIONS CONCERNING EXCAVATOR TYPE AND/OR BUCKET TYPE ***

        #region *** CONNECT TO COORDINATOR ON START () ***
        /// <summary>
        /// Returns the open port's name only when coordinatorOpenedOK is true. Otherwise it returns
        /// the fixed text COM0 without reading _serialPort.
        /// </summary>
        internal string CoordinatorComport
        {
            get
            {
                // _serialPort is read only when coordinatorOpenedOK is true.
                if (SerialPortMethods.coordinatorOpenedOK)
                {
                    return SerialPortMethods._serialPort.PortName;
                }
                else
                {
                    return "COM0";
                }
            }
        }
        #endregion CONNECT TO COORDINATOR ON START ()

        #region *** OPEN SERIAL PORT AND START READING ***
        /// <summary>
        /// Setting the restart flag and starting the demand process are the whole of this method.
        /// Each call sets the flag again and calls StartDemandAllSensorData with the same two false
        /// arguments.
        /// </summary>
        internal void OpenSerialPortAndStartReading()
        {
            if(bDEBUG)
            {
                // Debug trace only, active with bDEBUG.
                Console.WriteLine("\nOpenSerialPortAndStartReading(): calls 'StartDemandAllSensorData()'.");
            }

            // Take care message received from Coordinator is evaluated first,
            // before Sensor Data is demanded.
            // This parameter "bSensorChainAlteredStreamMustBeReStarted" is read by the process of
            // demanding the very first Sensor Data, "StartDemandAllSensorData()".
            bSensorChainAlteredStreamMustBeReStarted = true;

            //
            // Process the demanding of sensor data in a thread.
            StartDemandAllSensorData(false, false);
        }
        #endregion OPEN SERIAL PORT AND START READING

        #region *** FIRE = RESULT OF ADD SENSOR EVENT ***
        /// <summary>
        /// The null check means nothing happens when no handler is attached. Handlers run
        /// synchronously on the calling thread and receive the supervisor itself plus the success
        /// flag.
        /// </summary>
        internal void Fire_ResultOfAddingSensor_Event(bool bSensorSuccessfullyAdded)
        {
            if (ResultOfAddingSensor != null)
            {
                ResultOfAddingSensor(this, bSensorSuccessfullyAdded);
            }
        }
        #endregion FIRE = RESULT OF ADD SENSOR EVENT

        #region *** ADD / REPLACE SENSOR ***
        /// <summary>
        /// Stores the slot to add in demandAllSensorData_Input.SensorNumber_To_ADD, then picks the
        /// worker flag from the current SensorOneIs..SensorSixIs states. Unlike DeleteSensor, it
        /// does not change those state fields. The compass and pitch/roll calibration types have no
        /// case here, so for them SensorNumber_To_ADD keeps its earlier value.
        /// </summary>
        internal void AddNewOrReplaceSensor(enumTypeOfSensor TypeOfSensorToAddOrReplace)
        {
            if (bDEBUG_ANS)
            {
                Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): entered");
            }

            #region *** ADD / REPLACE TYPE OF SENSOR ***
            // Same type-to-slot mapping as the viewing switch above, except that the calibration
            // and verification types are left out.
            switch (TypeOfSensorToAddOrReplace)
            {
                case enumTypeOfSensor.BoomSensor:
                    demandAllSensorData_Input.SensorNumber_To_ADD = SerialPortMethods.enumSensorNumber.One;
                    break;
                case enumTypeOfSensor.PitchRollCompassSensor:
                case enumTypeOfSensor.PitchRollSensor:
                    demandAllSensorData_Input.SensorNumber_To_ADD = SerialPortMethods.enumSensorNumber.Two;
                    break;
                case enumTypeOfSensor.ArticBoomSensor:
                    demandAllSensorData_Input.SensorNumber_To_ADD = SerialPortMethods.enumSensorNumber.Three;
                    break;
                case enumTypeOfSensor.ArmSensor:
                case enumTypeOfSensor.ArmLaserSensor:
                    demandAllSensorData_Input.SensorNumber_To_ADD = SerialPortMethods.enumSensorNumber.Four;
                    break;
                case enumTypeOfSensor.BucketSensor:
                    demandAllSensorData_Input.SensorNumber_To_ADD = SerialPortMethods.enumSensorNumber.Five;
                    break;
                case enumTypeOfSensor.TiltBucketSensor:
                    demandAllSensorData_Input.SensorNumber_To_ADD = SerialPortMethods.enumSensorNumber.Six;
                    break;
            }
            #endregion ADD / REPLACE TYPE OF SENSOR




            // * If Sensor One, Sensor Four and Sensor Five are all installed, call:
            //   workerThreadReadProgress_SensorOne.ReStart_SensorAdded = true;
            if (SensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                SensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                SensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {

                // First case: sensors One, Four and Five are all installed.
                workerThreadReadProgress_SensorOne.ReStart_SensorAdded = true;


                if (bDEBUG_ANS)
                {
                    Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): Set 'wt_SensorOne.ReStart_SensorAdded = true'");
                }
            }
            //
            // * If none of the the sensors is installed, call:
            //   workerThreadReadProgress_SensorOne.GO_AddFirstSensor = true;
            //
            else if (SensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                            SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                            SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                            SensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                            SensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                            SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Reached only when all six slots are NOT_INSTALLED_SO_EXIT. It is the one case
                // that uses GO_AddFirstSensor instead of the restart flag. For example, with only
                // sensor Two installed, the first test fails on One and this test fails on Two, so
                // the else branch below runs.
                workerThreadReadProgress_SensorOne.GO_AddFirstSensor = true;

                if (bDEBUG_ANS)
                {
                    Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): Set 'wt_SensorOne.GO_AddFirstSensor = true'");
                }
            }
            //
            // * If otherwise, call:
            // The process of demanding in the worker Thread will bail
            // when BOTH "workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = false" and
            // "workerThreadReadProgress_SensorOne.ReStart_SensorAdded = false", so simply always set "ReStart_SensorAdded = true'",
            // this will always work except in the cases handled above.
            // Parameters 'workerThreadReadProgress_SensorOne.ReStart_SensorAdded or 'ReStart_SensorDeleted' cause the
            // Worker Thread Processing to break the Demanding anytime to go and do the required ADD or DELETE Sensor.
            else
            {
                // Sets the same flag as the first branch, so in effect every state except "nothing
                // installed" leads to ReStart_SensorAdded.
                workerThreadReadProgress_SensorOne.ReStart_SensorAdded = true;

                if (bDEBUG_ANS)
                {
                    Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): Set 'wt_SensorOne.ReStart_SensorAdded = true'");
                }
            }
        }
        #endregion ADD / REPLACE SENSOR

        #region *** DELETE SENSOR ***
        /// <summary>
        /// For each matched type, this sets the slot to delete, raises ReStart_SensorDeleted and
        /// immediately marks the matching SensorXIs field NOT_INSTALLED_SO_EXIT. The local state
        /// therefore shows the sensor as gone before the worker thread has acted. An unmatched type
        /// changes nothing.
        /// </summary>
        internal void DeleteSensor(enumTypeOfSensor TypeOfSensorToDelete)
        {
            #region *** DELETE TYPE OF SENSOR ***
            switch (TypeOfSensorToDelete)
            {
                case enumTypeOfSensor.BoomSensor:
                    // In every case of this switch, the slot number is written before the restart
                    // flag is raised.
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.One;
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;
                    SensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    break;
                case enumTypeOfSensor.PitchRollCompassSensor:
                case enumTypeOfSensor.PitchRollSensor:
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Two;
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;
                    SensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    break;
                case enumTypeOfSensor.ArticBoomSensor:
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Three;
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;
                    SensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    break;
                case enumTypeOfSensor.ArmSensor:
                case enumTypeOfSensor.ArmLaserSensor:
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Four;
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;
                    SensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    break;
                case enumTypeOfSensor.BucketSensor:
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Five;
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;
                    SensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    break;
                case enumTypeOfSensor.TiltBucketSensor:
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Six;
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;
                    SensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    break;
            }
            #endregion DELETE TYPE OF SENSOR
        }
        #endregion DELETE SENSOR

        #region *** COORDINATOR OR SENSOR CONNECTION LOST RUN AUTO RECONNECT ***
        /// <summary>
        /// Only raises StartAutoReconnect. Any exception is caught and dropped; the GetHashCode
        /// call only touches the caught object, and the caller gets no error.
        /// </summary>
        internal void CoordinatorConnectionLostRunAutoReconnect()
        {
            try
            {
                workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
            }
            catch (Exception exc)
            {
                exc.GetHashCode();
            }
        }
        /// <summary>
        /// Uses a separate flag from the coordinator variant, so the worker thread can tell a lost
        /// sensor connection from a lost coordinator connection. Exceptions are dropped in the same
        /// way.
        /// </summary>
        internal void SensorConnectionLostRunAutoReconnect()
        {
            try
            {
                // C O N F I R M E D
                workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection = true;
            }
            catch (Exception exc)
            {
                exc.GetHashCode();
            }
        }
        #endregion COORDINATOR OR SENSOR CONNECTION LOST RUN AUTO RECONNECT

        #region *** IDENTIFY NON RESPONDING ***
        /// <summary>
        /// Starts identification and clears EnterSleepMode in the same call, so a sleep request
        /// made earlier does not stay pending during identification.
        /// </summary>
        internal void StartIdentifyNonRespondingSensors()
        {
            try
            {
                workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = true;
                // Take care the exit variable is set false as we may want to reconnect again..
                // This may e.g. occure (rarely) when a sensor is waking up just when "IdentifyNonRespondingSensors" is called.
                workerThreadReadProgress_SensorOne.EnterSleepMode = false;
            }
            catch (Exception exc)
            {
                exc.GetHashCode();
            }
        }

        /// <summary>
        /// ReconnectAfterIdentifyNonRespondingSensors is raised before IdentifyNonRespondingSensors
        /// is cleared, so the reconnect request is already set when identification stops. Sleep
        /// mode is cleared as well.
        /// </summary>
        internal void StopIdentifyNonRespondingSensors()
        {
            try
            {
                // Taken care the wt finishes its work when identifying non responsing sensors.
                workerThreadReadProgress_SensorOne.ReconnectAfterIdentifyNonRespondingSensors = true;
                workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = false;
                //
                workerThreadReadProgress_SensorOne.EnterSleepMode = false;
            }
            catch (Exception exc)
            {
                exc.GetHashCode();
            }
        }
        #endregion IDENTIFY NON RESPONDING

        #region *** STOP READING AND TRIGGER SAFE TO DISPOSE ***
        // And trigger "Safe To Dispose" immediately when the worker thread is no longer running.
        internal void StopReadingAndTrigger_SafeToDispose()
        {
            try
            {
                // With the worker running, only ContinueWorkerThreadExecution is cleared and
                // SafeToDispose comes later from the worker. Without it, SafeToDispose is raised
                // here synchronously, provided a handler is attached. Either way, callers should
                // wait for the event rather than assume disposal can happen on return.
                if (bWorkerThreadRunning)
                {
                    //
                    // The workerthread will apply "Safe To Dispose" anytime it finishes its last task.
                    workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution = false;
                }
                else
                {
                    // Fire event immediately because there is no workerthread running at the moment.
                    if (SafeToDispose != null)
                    {
                        // Fire event.
                        SafeToDispose(this, EventArgs.Empty);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions from the flag write or from an event handler are caught and dropped
                // here.
                exc.GetHashCode();
            }
        }
        #endregion

        #region *** ENTER SLEEP MODE ***
        /// <summary>
        /// EnterSleepMode is a single flag shared with AwakeFromSleepMode and with both identify
        /// methods, which clear it.
        /// </summary>
        internal void EnterSleepMode()
        {
            workerThreadReadProgress_SensorOne.EnterSleepMode = true;
        }
        #endregion ENTER SLEEP MODE

        #region *** AWAKE FROM SLEEP MODE ***
        /// <summary>
        /// Clears the same flag that EnterSleepMode sets. No other state is touched.
        /// </summary>
        internal void AwakeFromSleepMode()
        {
            workerThreadReadProgress_SensorOne.EnterSleepMode = false;
        }
        #endregion AWAKE FROM SLEEP MODE

        #region *** TURN ON LASER ***
        /// <summary>
        /// The mode is written before ChangeSensorMode is raised. Both laser methods share these
        /// two fields, so calling ON and then OFF before the worker reacts leaves only the OFF
        /// command.
        /// </summary>
        internal void Turn_ON_Laser()
        {
            workerThreadReadProgress_SensorOne.TypeOfSensorMode = enumTypeOfSensorMode.COMMAND_TurnOnLaser;
            workerThreadReadProgress_SensorOne.ChangeSensorMode = true;
        }
        #endregion TURN ON LASER

        #region *** TURN OFF LASER ***
        /// <summary>
        /// Same two fields as Turn_ON_Laser, with the off command as the mode.
        /// </summary>
        internal void Turn_OFF_Laser()
        {
            workerThreadReadProgress_SensorOne.TypeOfSensorMode = enumTypeOfSensorMode.COMMAND_TurnOFFLaser;
            workerThreadReadProgress_SensorOne.ChangeSensorMode = true;
        }
        #endregion TURN OFF LASER

        #region *** RF SWITCH STATUS ***
        /// <param name="UserDecidedTo">enumRF_Switch_Failed_UserDecidedTo.TryAgain or enumRF_Switch_Failed_UserDecidedTo.Close_Connection</param>
        internal void RF_Switch_Status(enumRF_Switch_Failed_UserDecidedTo UserDecidedTo)
        {
            // Debug trace of the user's choice, active with bDEBUG_RC.
            if(bDEBUG_RC)
            {
                Console.WriteLine("\nRF_Switch_Status() entered with UserDecidedTo = " + UserDecidedTo.ToString());
            }

            //  "WorkerThread.RF_Switch_Failed_UserDecidedTo" can have the states
            //   "enumRF_Switch_Failed_UserDecidedTo.TryAgain" or "enumRF_Switch_Failed_UserDecidedTo.Close_Connection";
            //
            workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = UserDecidedTo;
        }
        #endregion RF SWITCH STATUS

        #region *** CHANGE RADIO CHANNEL ***
        /// <summary>
        /// The channel value is written before the change flag is raised. The RF decision is then
        /// reset to TryAgain, overwriting any earlier Close_Connection choice for this new attempt.
        /// </summary>
        internal void ChangeRadioChannel(enumRadioChannelNumber enumRadioChannelNumberIncoming)
        {
            workerThreadReadProgress_SensorOne.RadioChannelValue = enumRadioChannelNumberIncoming;
            workerThreadReadProgress_SensorOne.ChangeRadioChannel = true;


            // Take care there is only interaction with the *user* when the Radio is out of
            // range or if the Chanel is busy when both "Sensor One" and "Sensor Four" are installed.
            workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.TryAgain;
        }
        #endregion CHANGE RADIO CHANNEL

        #region *** RESET SENSORS AND COORDINATOR ***
        /// <summary>
        /// Only raises the reset flag; any exception is caught and dropped.
        /// </summary>
        internal void ResetSensorsAndCoordinator()
        {
            try
            {
                workerThreadReadProgress_SensorOne.ResetSensorsAndCoordinator = true;
            }
            catch (Exception exc)
            {
                exc.GetHashCode();
            }
        }
        #endregion RESET SENSORS AND COORDINATOR

        #region *** IMPORT SENSOR CHAIN FROM COORDINATOR ***
        /// <summary>
        /// The import request is always raised. The if/else sets ImportSensorTwoFromCoordinator to
        /// exactly bImportSensorTwo, so a true value from an earlier call is cleared when false is
        /// passed now.
        /// </summary>
        internal void ImportSensorChainFromCoordinator(bool bImportSensorTwo)
        {
            // Set this signal so the complete sensor chain will be reqeusted by the worker thread
            // the next time the WorkerThread gets "time".
            workerThreadReadProgress_SensorOne.ImportSensorChainFromCoordinator = true;

            // Take care Sensor Two may be requested, if required by the user.
            if (bImportSensorTwo)
            {
                workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator = true;
            }
            else
            {
                workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator = false;
            }
        }
        #endregion IMPORT SENSOR CHAIN FROM COORDINATOR

        #region *** SENSOR SOFTWARE CHANGE REQUIRED BY USER ***
        /// <summary>
        /// This function is called when "SensorSoftwareUpdateForm" is closing.
        /// </summary>
        /// <param name="bSensorSoftwareChecks">
        /// An array of three booleans is streamed.
        /// [0] determines whether Sensor One should be changed.
        /// [1] determines whether Sensor Two should be changed.
        /// [2] determines whether the Coordinator shoud be changed.
        /// </param>
        ///
        internal void SensorSoftwareChangeRequiredByUser(bool[] bSensorSoftwareChecks)
        {
            // An array of any length other than three is ignored without a message: nothing is
            // stored and no flag is raised. A null array throws NullReferenceException on
            // GetLength.
            if (bSensorSoftwareChecks.GetLength(0) == 3)
            {
                // Store the user changes on this variable "bSensorSoftwareChecks" via "mainMenuForm.ex".
                mainMenuForm.ex.StoreSensorSoftwareSettings(bSensorSoftwareChecks);

                // The checks are assigned before SensorSoftwareChangeRequiredByUser is raised,
                // following the same value-then-flag order as the other commands.
                workerThreadReadProgress_SensorOne.SensorSoftwareChecks = bSensorSoftwareChecks;
                workerThreadReadProgress_SensorOne.SensorSoftwareChangeRequiredByUser = true;
            }
        }
        #endregion SENSOR SOFTWARE CHANGE REQUIRED BY USER

        #region *** COORDINATOR CONNECTED ***
        /// <summary>
        /// Has three outcomes. A null worker returns false with no wait. A synchronized coordinator
        /// returns true with the serial number converted from hex to decimal text. Otherwise the
        /// method asks the worker to check the connection, returns false and tells the caller to
        /// wait for the connected event. Both out parameters are assigned on every path.
        /// </summary>
        internal bool CoordinatorConnected(out string sSN_CoordinatorDecimalStyle, out bool bWaitFor_CoordinatorNowConnectedEvent)
        {
            if (workerThreadReadProgress_SensorOne != null)
            {
                if (workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized)
                {
                    /* BUG AWARE: IF the TruRadio is not separated when the Truboom is series connected, the
                    Truboom can not see its Nand Flash, but the coordinator can see its Nand Flash. As such the program will not
                    know at this moment which type of Radio is attached. However the RC-file does not care as its serial number is read
                    from the RC-file and not from the Radio directly.*/

                    mainMenuForm.ConvertHexSerialNumberToDecimal(workerThreadReadProgress_SensorOne.SN_Coordinator, out sSN_CoordinatorDecimalStyle);

                    // No wait is needed because the serial number has already been delivered.
                    bWaitFor_CoordinatorNowConnectedEvent = false;
                    return true;
                }
                else
                {
                    // Request the coordinator to check if the coordinator is connected.
                    workerThreadReadProgress_SensorOne.CheckIfCoordinatorIsConnected = true;

                    // The caller should wait for the connected event, since the check was only
                    // requested and its result is not known yet.
                    bWaitFor_CoordinatorNowConnectedEvent = true;
                    sSN_CoordinatorDecimalStyle = "";
                    return false;
                }
            }
            else
            {
                // Without a worker object, no check can be requested, so the method returns false
                // with nothing to wait for.
                bWaitFor_CoordinatorNowConnectedEvent = false;
                sSN_CoordinatorDecimalStyle = "";
                return false;
            }
        }
        #endregion COORDINATOR CONNECTED


        #region *** CORRECT REGULAR ANGLE FROM Sensor Three ***
        /// <summary>
        /// When bTast is set, the stored ArticBoomAngle is returned unchanged and no sensor data is
        /// read. Otherwise the result is (raw angle − fArticBoomOffset) × fArticBoomDirection. For
        /// example, a raw 30 with offset 2 and direction −1 gives −28. The data check reads
        /// workerThreadReadProgress_SensorThree, not the SensorOne worker used by the commands.
        /// </summary>
        internal float GetArticBoomAngle()
        {
            if (bTast)
            {
                return ArticBoomAngle;
            }
            //
            // ARTIC BOOM
            if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
            {


                // FIRED DATA
                if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                {
                    // Both readings are stored in fields on every call, but only the Normal case
                    // uses them; the filter cases read the buffers fAcc_XSensorThree and
                    // fAcc_YSensorThree.
                    fArticBoomAcc_X = GetAccX(3);
                    fArticBoomAcc_Y = GetAccY(3);
                    //
                    //
                    switch (regularAngleSensorFilterToUse)
                    {
                        // The switch has no default case, so a filter value not listed here leaves
                        // fArticBoomAngle at the previous call's value, and that value is
                        // returned.
                        case RegularAngleSensorFilter.Normal:

                            fArticBoomAngle = (((CalculateAngleRegularWay_FirstStep(fArticBoomAcc_X, fArticBoomAcc_Y, 3) -
                                                                        fArticBoomOffset) * fArticBoomDirection));
                            break;
                        #region *** TORRIVIO ***
                        // Impact filter. Two angles are compared: one from the average of the
                        // newest N samples (N = iNumberOfItemsFirstImpactWesterMan) and one from
                        // the average of the older sample range. A jump larger than
                        // fDifferenceAllowedWesterManFilter is taken as an impact, so the short
                        // average is used and the window restarts at N. Otherwise the window grows
                        // by one sample per call. Example with N = 3: after an impact the counter
                        // is 3, so the next quiet call averages 6 samples and the one after
                        // averages 7. The growth stops once the counter exceeds the buffer's
                        // element count.
                        case RegularAngleSensorFilter.Westerman:
                        case RegularAngleSensorFilter.WestermanWithImpact:
                            // Keep this algorithm separated for the time being.

                            fX = fAcc_XSensorThree.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            // fX and fY are scratch fields shared with GetBoomAngle and
                            // GetArmAngle and are overwritten several times within this case.
                            fY = fAcc_YSensorThree.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            //
                            fNewestAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 3) -
                                                                        fArticBoomOffset) * fArticBoomDirection));

                            // The older window runs from iFirstItemToCheckSecondImpactWesterMan to
                            // iLastNumberToCheckSecondImpactWesterman and is used only for the
                            // impact comparison.
                            fX = fAcc_XSensorThree.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            // The same offset and direction are applied to both windows, so the
                            // impact test compares two angles on the same scale.
                            fY = fAcc_YSensorThree.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            //
                            fSecondNewestAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 3) -
                                                                        fArticBoomOffset) * fArticBoomDirection));
                            //
                            if (Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedWesterManFilter)
                            {
                                //
                                // I M P A C T ! ! !
                                fArticBoomAngle = fNewestAngle;
                                //
                                iOkCOunterArticBoom = iNumberOfItemsFirstImpactWesterMan;
                                //
                            }
                            else
                            {
                                //
                                // O R D I N A R Y - G O I N G
                                //
                                // Start with the new elements + 1
                                fX = fAcc_XSensorThree.GetAverageNewestItems(iOkCOunterArticBoom + iNumberOfItemsFirstImpactWesterMan);
                                // The averaging window is the counter plus N, so it never falls
                                // below 2N after an impact.
                                fY = fAcc_YSensorThree.GetAverageNewestItems(iOkCOunterArticBoom + iNumberOfItemsFirstImpactWesterMan);
                                //
                                fArticBoomAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 3) -
                                                                        fArticBoomOffset) * fArticBoomDirection));

                                //
                                if (iOkCOunterArticBoom <= fAcc_XSensorThree.iNumberOfElements)
                                {
                                    // The test uses <=, so the counter can reach iNumberOfElements
                                    // + 1. For example, with 20 elements it stops at 21.
                                    iOkCOunterArticBoom++;
                                }
                            }
                            break;
                        #endregion TORRIVIO
                    }
                    //
                    //
                    if (float.IsNaN(fArticBoomAngle))
                    {
                        // Only the return value is replaced by 0; fArticBoomAngle still holds NaN.
                        return 0f;
                    }
                    else
                    {
                        return fArticBoomAngle;
                    }
                }
                else
                {
                    // The worker has not reported sensor Three data, so 0 is returned. The caller
                    // cannot tell this 0 from a measured zero angle or from the not-installed case
                    // below.
                    return 0f;
                }
            }
            else
            {
                // Sensor Three is not configured as an artic boom sensor.
                return 0f;
            }
        }
        #endregion CORRECT ANGLE FROM Sensor Three

        #region *** CORRECT REGULAR ANGLE FROM Sensor One ***
        /// <summary>
        /// Same structure as GetArticBoomAngle, using the SensorOne worker, the SensorOne buffers,
        /// fBoomOffset, fBoomDirection and its own counter iOkCOunterBoom. When bTast is set,
        /// BoomAngle is returned unchanged.
        /// </summary>
        internal float GetBoomAngle()
        {
            if(bTast)
            {
                return BoomAngle;
            }
            //
            // BOOM
            if (SensorOneIs == enumTypeOfSensor.BoomSensor)
            {
                // FIRED DATA
                if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                {
                    // As for the artic boom, these readings feed only the Normal case.
                    fBoomAcc_X = GetAccX(1);
                    fBoomAcc_Y = GetAccY(1);



                    switch (regularAngleSensorFilterToUse)
                    {
                        // With no default case, an unlisted filter value returns the previous
                        // fBoomAngle.
                        case RegularAngleSensorFilter.Normal:

                            fBoomAngle = (((CalculateAngleRegularWay_FirstStep(fBoomAcc_X, fBoomAcc_Y, 1) -
                                                                        fBoomOffset) * fBoomDirection));
                            break;
                        #region *** TORRIVIO ***
                        // The same impact filter as for sensor Three, with the same N, window
                        // bounds and allowed difference, but a separate counter, so one sensor's
                        // impact does not reset another's window.
                        case RegularAngleSensorFilter.Westerman:
                        case RegularAngleSensorFilter.WestermanWithImpact:
                            // Keep this algorithm separated for the time being.

                            fX = fAcc_XSensorOne.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            fY = fAcc_YSensorOne.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            //
                            fNewestAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 1) -
                                                                        fBoomOffset) * fBoomDirection));

                            fX = fAcc_XSensorOne.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            // The older window only decides whether an impact happened; its angle
                            // is never returned.
                            fY = fAcc_YSensorOne.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            //
                            fSecondNewestAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 1) -
                                                                        fBoomOffset) * fBoomDirection));
                            //
                            if (Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedWesterManFilter)
                            {
                                //
                                // I M P A C T ! ! !
                                fBoomAngle = fNewestAngle;
                                //
                                iOkCOunterBoom = iNumberOfItemsFirstImpactWesterMan;
                                //
                            }
                            else
                            {
                                //
                                // O R D I N A R Y - G O I N G
                                //
                                // Start with the new elements + 1
                                fX = fAcc_XSensorOne.GetAverageNewestItems(iOkCOunterBoom + iNumberOfItemsFirstImpactWesterMan);
                                // With N = 3 and iOkCOunterBoom = 4, this averages the newest 7
                                // samples.
                                fY = fAcc_YSensorOne.GetAverageNewestItems(iOkCOunterBoom + iNumberOfItemsFirstImpactWesterMan);
                                //
                                fBoomAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 1) -
                                                                        fBoomOffset) * fBoomDirection));

                                //
                                if (iOkCOunterBoom <= fAcc_XSensorOne.iNumberOfElements)
                                {
                                    // The counter grows by one per quiet call until it passes
                                    // fAcc_XSensorOne.iNumberOfElements.
                                    iOkCOunterBoom++;
                                }
                            }
                            break;
                        #endregion TORRIVIO
                    }
                    //
                    //
                    //
                    //
                    if (float.IsNaN(fBoomAngle))
                    {
                        // fBoomAngle keeps the NaN; only the returned value becomes 0.
                        return 0f;
                    }
                    else
                    {
                        return fBoomAngle;
                    }
                }
                else
                {
                    // Sensor One data not reported by the worker, so 0 is returned.
                    return 0f;
                }
            }
            else
            {
                // Sensor One is not configured as a boom sensor, so 0 is returned.
                return 0f;
            }
        }
        #endregion CORRECT REGULAR ANGLE FROM Sensor One

        #region *** CORRECT REGULAR ANGLE FROM Sensor Four ***
        /// <summary>
        /// Same structure again, for slot Four, and it accepts both ArmSensor and ArmLaserSensor.
        /// The data check uses workerThreadReadProgress_SensorFour. When bTast is set, ArmAngle is
        /// returned unchanged.
        /// </summary>
        internal float GetArmAngle()
        {
            if (bTast)
            {
                return ArmAngle;
            }
            //
            // ARM
            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                // FIRED DATA
                if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                {
                    // These readings feed only the Normal case below.
                    fArmAcc_X = GetAccX(4);
                    fArmAcc_Y = GetAccY(4);



                    switch (regularAngleSensorFilterToUse)
                    {
                        // With no default case, an unlisted filter value returns the previous
                        // fArmAngle.
                        case RegularAngleSensorFilter.Normal:
                            
                            fArmAngle = (((CalculateAngleRegularWay_FirstStep(fArmAcc_X, fArmAcc_Y, 4) -
                                                                        fArmOffset) * fArmDirection));
                            break;
                        #region *** TORRIVIO ***
                        // The impact filter over the sensor Four buffers, with its own counter
                        // iOkCOunterArm.
                        case RegularAngleSensorFilter.Westerman:
                        case RegularAngleSensorFilter.WestermanWithImpact:
                            // Keep this algorithm separated for the time being.

                            fX = fAcc_XSensorFour.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            fY = fAcc_YSensorFour.GetAverageNewestItems(iNumberOfItemsFirstImpactWesterMan);
                            //
                            fNewestAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 4) -
                                                                        fArmOffset) * fArmDirection));

                            fX = fAcc_XSensorFour.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            // This angle is used only for the impact comparison.
                            fY = fAcc_YSensorFour.GetAverageItems(iFirstItemToCheckSecondImpactWesterMan, iLastNumberToCheckSecondImpactWesterman);
                            //
                            fSecondNewestAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 4) -
                                                                        fArmOffset) * fArmDirection));
                            //
                            if (Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedWesterManFilter)
                            {
                                //
                                // I M P A C T ! ! !
                                fArmAngle = fNewestAngle;
                                //
                                iOkCOunterArm = iNumberOfItemsFirstImpactWesterMan;
                                //
                            }
                            else
                            {
                                //
                                // O R D I N A R Y - G O I N G
                                //
                                // Start with the new elements + 1
                                fX = fAcc_XSensorFour.GetAverageNewestItems(iOkCOunterArm + iNumberOfItemsFirstImpactWesterMan);
                                // Averages the newest iOkCOunterArm + N samples from the sensor
                                // Four buffers.
                                fY = fAcc_YSensorFour.GetAverageNewestItems(iOkCOunterArm + iNumberOfItemsFirstImpactWesterMan);
                                //
                                fArmAngle = (((CalculateAngleRegularWay_FirstStep(fX, fY, 4) -
                                                                        fArmOffset) * fArmDirection));

                                //
                                if (iOkCOunterArm <= fAcc_XSensorFour.iNumberOfElements)
                                {
                                    // Growth is bounded by the X buffer's element count; the Y
                                    // buffer is assumed to hold as many elements.
                                    iOkCOunterArm++;
                                }
                            }
                            break;
                        #endregion TORRIVIO
                    }
                    //
                    //
                    //
                    //
                    if (float.IsNaN(fArmAngle))
                    {
                        // NaN becomes 0 in the return value only.
                        return 0f;
                    }
                    else
                    {
                        return fArmAngle;
                    }
                }
                else
                {
                    // No sensor Four data reported yet by its worker.
                    return 0f;
                }
            }
            else
            {
                // Slot Four holds neither arm type, so 0 is returned.
                return 0f;
            }
        }
        #endregion CORRECT ANGLE FROM Sensor Four
    }
}
