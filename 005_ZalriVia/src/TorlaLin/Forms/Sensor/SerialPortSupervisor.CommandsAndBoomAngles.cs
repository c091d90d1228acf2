using ZalriVia.Business.Kinematics;
using ZalriVia.Geodesy.Rtcm3;
using TorlaLin.Enums;
using TorlaLin.Sensor;
using Microsoft.Win32;
using System;
using System.IO.Ports;
using System.Management;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia;

namespace TorlaLin.Forms.Sensor
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        
        public void START_SENSOR_CHAIN()
        {
            if (bDEBUG_START)
            {
                Console.WriteLine("\n - - -");
                Console.WriteLine("# # START_SENSOR_CHAIN() entered");
                Console.WriteLine("\nSTART_SENSOR_CHAIN(): ReadTypeOfBucket() = " + mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()).ToString());
                Console.WriteLine("\n - - -");
            }


            if (bDEBUG_START)
            {
                Console.WriteLine("\nSTART_SENSOR_CHAIN(): SensorThreeIs  = " + SensorThreeIs.ToString());
                Console.WriteLine("\nSTART_SENSOR_CHAIN(): SensorSixIs  = " + SensorSixIs.ToString());
            }

        
            // Clears any earlier single-sensor data request so that a chain start runs with all
            // sensors.
            workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;

            //  For when the excavator is not an Artic Boom (original set-up)
            SetcurrentExcavatorType();


            //  Software will read the following line and only use "Single Sensor Mode" for 
            //  ... the Tilt Bucket or Drill Bucket, if the user has 'Artic Boom Excavator Type' selected.
            //      Because, of the low sample frequency, I could not get Single Sensor Mode to work for them previously.

            if (currentExcavatorTypeEnum == CurrentExcavatorType.ExcavatorWithArticBoom)
            {
                if (bDEBUG_START)
                {
                    Console.WriteLine("\nSTART_SENSOR_CHAIN(): currentExcavatorTypeEnum  == CurrentExcavatorType.ExcavatorWithArticBoom");
                }

                // On an articulated-boom machine, sensor three is always enabled. Sensor six is
                // enabled too only when the current bucket is tilt or drill, and is disabled
                // otherwise when at least one bucket exists.
                if ((mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.tilt) ||
                    (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                    )
                {

                    if (bDEBUG_START || bDEBUG_DisableSensors)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN() calls  'EnableDisabledSensors(3, 6)'");
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorThreeIs = " + SensorThreeIs.ToString());
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorSixIs = " + SensorSixIs.ToString());
                    }



                    EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.Six);

                }
                else
                {
                    if (bDEBUG_START || bDEBUG_DisableSensors)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN() calls  'EnableDisabledSensors(3, -)'");
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorThreeIs = " + SensorThreeIs.ToString());
                    }


                    EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);


                    //  Need to disable the TiltBucketSensor (if there are 
                    //  ... 1 or more buckets in the software).
                    if (mainMenuForm.ex.NumberOfBuckets() >= 1)
                    {
                        DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);
                    }

                }
            }
            else
            {

                if (bDEBUG_START)
                {
                    Console.WriteLine("\nSTART_SENSOR_CHAIN(): currentExcavatorTypeEnum  != CurrentExcavatorType.ExcavatorWithArticBoom");
                }


                // Without an articulated boom, sensor three is always disabled. Sensor six is
                // enabled only for a tilt or drill bucket.
                if ((mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.tilt) ||
                         (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == TypeOfBucketEnum.drill)
                    )
                {

                    DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                    if (bDEBUG_START || bDEBUG_DisableSensors)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN() calls  'EnableDisabledSensors(6, -)'");
                        Console.WriteLine("\nSerialPortSupervisor.START_SENSOR_CHAIN(): SensorSixIs = " + SensorSixIs.ToString());
                    }



                    EnableDisabledSensors(SerialPortMethods.enumSensorNumber.Six, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                }
                else
                if (mainMenuForm.ex.NumberOfBuckets() >= 1)
                {
                    // Sensor six is disabled only when at least one bucket exists. With no
                    // buckets, only sensor three is disabled below.
                    DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.Six);

                }
                else
                {
                    DisableInstalledSensors(SerialPortMethods.enumSensorNumber.Three, SerialPortMethods.enumSensorNumber.NONE_SO_EXIT);

                }

            }



            // This flag is raised last, after sensors three and six have been enabled or disabled,
            // so the worker starts the chain with the final sensor set.
            workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;





        }

        public string CoordinatorComport
        {
            get
            {
                // "COM0" stands for no opened coordinator port. Callers should compare against it
                // rather than expect null.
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

       
        public async Task OpenSerialPortAndStartReadingAsync()
        {
            // A wired configuration reads its data through SensorTreeWrapper and never starts the
            // worker-thread stream below.
            if (IsWiredSensorConfiguration)
            {

                ReadWiredSensorData(false, false);
                WiredSensorLogic = new ZalriVia.Sensor.SensorTreeWrapper(this, mainMenuForm, demandAllSensorData_Input);

                await WiredSensorLogic.InitializeAsync();
            }
            else
            {
                if (bDEBUG)
                {
                    Console.WriteLine("\nOpenSerialPortAndStartReading(): calls 'StartDemandAllSensorData()'.");
                }



                // The flag is set before the worker starts so that the stream is restarted with
                // the current sensor chain.
                bSensorChainAlteredStreamMustBeReStarted = true;

                //  Start new worker thread
                StartDemandAllSensorData(false, false);
            }
        }

        internal void Fire_ResultOfAddingSensor_Event(bool bSensorSuccessfullyAdded)
        {
            // The event is raised only when handlers exist, which avoids a null delegate call.
            if (ResultOfAddingSensor != null)
            {
                ResultOfAddingSensor(this, bSensorSuccessfullyAdded);
            }
        }

        public void AddNewOrReplaceSensor(enumTypeOfSensor TypeOfSensorToAddOrReplace)
        {


            if (bDEBUG_ANS)
            {
                Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): entered");
            }



            // Unknown sensor types leave SensorNumber_To_ADD at its previous value. The restart
            // flags below are still set.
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
                default:
                    break;
            }

            //  Going back to DigIt Settings screen (not the initialization form).
            //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
            //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.


            if ((SensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                && SensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                && SensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
            {


                workerThreadReadProgress_SensorOne.ReStart_SensorAdded = true;


                if (bDEBUG_ANS)
                {
                    Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): Set 'wt_SensorOne.ReStart_SensorAdded = true'");

                }


            }
            else if (SensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                 && SensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                 && SensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                 && SensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                 && SensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                 && SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {


                workerThreadReadProgress_SensorOne.GO_AddFirstSensor = true;



                if (bDEBUG_ANS)
                {
                    Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): Set 'wt_SensorOne.GO_AddFirstSensor = true'");

                }

            }
            else
            {
                {

                    // Any partial chain is restarted, the same as a full one.
                    workerThreadReadProgress_SensorOne.ReStart_SensorAdded = true;

                    if (bDEBUG_ANS)
                    {
                        Console.WriteLine("\nSerialPortSupervisor.AddNewOrReplaceSensor(): Set 'wt_SensorOne.ReStart_SensorAdded = true'");

                    }
                }
            }
        }

        public void DeleteSensor(enumTypeOfSensor TypeOfSensorToDelete)
        {

            switch (TypeOfSensorToDelete)
            {
                case enumTypeOfSensor.BoomSensor:
                    //  This will request the DeleteSensor method in ReadProgress to delete it (simulate not installed).
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.One;

                    //  Going back to DigIt Settings screen (not the initialization form).
                    //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
                    //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;

                    //  It is removed... so.. 
                    SensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                    break;

                case enumTypeOfSensor.PitchRollCompassSensor: //  Is the only option
                case enumTypeOfSensor.PitchRollSensor:
                    //  This will request the DeleteSensor method in ReadProgress to delete it (simulate not installed).
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Two;

                    //  Going back to DigIt Settings screen (not the initialization form).
                    //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
                    //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;

                    //  It is removed... so.. 
                    SensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                    break;

                case enumTypeOfSensor.ArticBoomSensor:
                    //  This will request the DeleteSensor method in ReadProgress to delete it (simulate not installed).
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Three;

                    //  Going back to DigIt Settings screen (not the initialization form).
                    //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
                    //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;

                    //  It is removed... so.. 
                    SensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                    break;

                case enumTypeOfSensor.ArmSensor:
                case enumTypeOfSensor.ArmLaserSensor:
                    //  This will request the DeleteSensor method in ReadProgress to delete it (simulate not installed).
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Four;

                    //  Going back to DigIt Settings screen (not the initialization form).
                    //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
                    //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;

                    //  It is removed... so.. 
                    SensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                    break;

                case enumTypeOfSensor.BucketSensor:
                    //  This will request the DeleteSensor method in ReadProgress to delete it (simulate not installed).
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Five;

                    //  Going back to DigIt Settings screen (not the initialization form).
                    //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
                    //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;

                    //  It is removed... so.. 
                    SensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                    break;

                case enumTypeOfSensor.TiltBucketSensor:
                    //  This will request the DeleteSensor method in ReadProgress to delete it (simulate not installed).
                    workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE = SerialPortMethods.enumSensorNumber.Six;

                    //  Going back to DigIt Settings screen (not the initialization form).
                    //  Need to read new sensor settings and pass new sensor(s)'s properties to the sensor chain.
                    //  ... Set this one. Otherwise it is wasting time checking for others unnecassarily.
                    workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = true;

                    //  It is removed... so.. 
                    SensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                    break;
                default:
                    break;
            }


            // For wired sensors, the stored serial number is removed by the enum name of the
            // sensor type. Unknown types still reach this call.
            if (mainMenuForm.WiredSensorsConnected)
            {
                mainMenuForm.ex.DeleteSensorSerialNumber(TypeOfSensorToDelete.ToString());
            }


        }


        public void CoordinatorConnectionLostRunAutoReconnect()
        {

            try
            {
                // Exceptions are swallowed here. A failure leaves the reconnect request unset
                // without any signal to the caller.
                workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
            }

            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        public void SensorConnectionLostRunAutoReconnect()
        {

            try
            {
                workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection = true;
            }

            catch (Exception exc)
            {
                exc.ToString();
            }
        }

        public void StartIdentifyNonRespondingSensors()
        {
            try
            {
                workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = true;

                //  In case the sensor chain has been sleeping and need to awake it.
                workerThreadReadProgress_SensorOne.EnterSleepMode = false;
            }

            catch (Exception exc)
            {
                exc.ToString();
            }

        }


        public void StopIdentifyNonRespondingSensors()
        {

            try
            {
                // The reconnect request is set before identification is switched off, so the
                // worker reconnects after it stops identifying.
                workerThreadReadProgress_SensorOne.ReconnectAfterIdentifyNonRespondingSensors = true;

                workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = false;

                //  In case the sensor chain has been sleeping and need to awake it.
                workerThreadReadProgress_SensorOne.EnterSleepMode = false;

            }

            catch (Exception exc)
            {
                exc.ToString();
            }

        }


        public void StopReadingAndTrigger_SafeToDispose()
        {

            try
            {

                // If the worker is not running, SafeToDispose is raised at once. Otherwise this
                // method only asks the worker to stop and does not raise the event.
                if (bWorkerThreadRunning == false)
                {

                    if (SafeToDispose != null)
                    {
                        SafeToDispose(this, EventArgs.Empty);
                    }

                }
                else
                {
                    workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution = false;
                }


            }

            catch (Exception exc)
            {
                exc.ToString();
            }
        }





        public void EnterSleepMode()
        {

            workerThreadReadProgress_SensorOne.EnterSleepMode = true;

        }

        
        public void AwakeFromSleepMode()
        {

            workerThreadReadProgress_SensorOne.EnterSleepMode = false;

        }

        
        public void Turn_ON_Laser()
        {
            //  ..., for when in the initializationForm.
            workerThreadReadProgress_SensorOne.TypeOfSensorMode = enumTypeOfSensorMode.COMMAND_TurnOnLaser;
            // The mode is set before ChangeSensorMode, so the worker reads the laser command when
            // it acts on the flag.
            workerThreadReadProgress_SensorOne.ChangeSensorMode = true;

        }

        
        public void Turn_OFF_Laser()
        {
            //  ..., for when in the initializationForm.
            workerThreadReadProgress_SensorOne.TypeOfSensorMode = enumTypeOfSensorMode.COMMAND_TurnOFFLaser;
            // The mode is set before ChangeSensorMode, so the worker reads the laser-off command
            // when it acts on the flag.
            workerThreadReadProgress_SensorOne.ChangeSensorMode = true;

        }

        
        public void RF_Switch_Status(enumRF_Switch_Failed_UserDecidedTo UserDecidedTo)
        {

            if (bDEBUG_RC)
            {
                Console.WriteLine("\nRF_Switch_Status() entered with UserDecidedTo = " + UserDecidedTo.ToString());
            }



            workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = UserDecidedTo;


        }

        
        public void ChangeRadioChannel(enumRadioChannelNumber enumRadioChannelNumberIncoming)
        {
            workerThreadReadProgress_SensorOne.RadioChannelValue = enumRadioChannelNumberIncoming;
            workerThreadReadProgress_SensorOne.ChangeRadioChannel = true;
            // A channel change resets any earlier RF switch decision to TryAgain, so an old choice
            // does not suppress the new attempt.
            workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.TryAgain;
        }
                
        public void ResetSensorsAndCoordinator()
        {
            try
            {
                workerThreadReadProgress_SensorOne.ResetSensorsAndCoordinator = true;
            }

            catch (Exception exc)
            {
                exc.ToString();
            }

        }

        public void ImportSensorChainFromCoordinator(bool bImportSensorTwo)
        {

            workerThreadReadProgress_SensorOne.ImportSensorChainFromCoordinator = true;

            // ImportSensorTwoFromCoordinator is written on every call, so a previous true value
            // never carries over.
            if (bImportSensorTwo)
            {
                workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator = true;
            }
            else
            {
                workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator = false;

            }

        }



        public void SensorSoftwareChangeRequiredByUser(bool[] bSensorSoftwareChecks)
        {

            // Only arrays of exactly three flags are stored and sent. Any other length is ignored
            // silently, and a null array throws.
            if (bSensorSoftwareChecks.GetLength(0) == 3)
            {
                //  Store changes done after the "View & Edit Sensor settings" has been opened rigth away.
                mainMenuForm.ex.StoreSensorSoftwareSettings(bSensorSoftwareChecks);

                //  Make sure the changes are being acted upon (sent to the Sensor Chain).
                workerThreadReadProgress_SensorOne.SensorSoftwareChecks = bSensorSoftwareChecks;
                // The checks are stored before this flag is raised, so the worker reads the new
                // values.
                workerThreadReadProgress_SensorOne.SensorSoftwareChangeRequiredByUser = true;

            }

        }


        public bool CoordinatorConnected(out string sSN_CoordinatorDecimalStyle, out bool bWaitFor_CoordinatorNowConnectedEvent) 
        {

            // Both out values are assigned on every path. The serial number is an empty string
            // unless the coordinator is synchronized.
            if (workerThreadReadProgress_SensorOne != null)
            {
                if (workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized)
                {
                    mainMenuForm.ConvertHexSerialNumberToDecimal(workerThreadReadProgress_SensorOne.SN_Coordinator, out sSN_CoordinatorDecimalStyle);
                    bWaitFor_CoordinatorNowConnectedEvent = false;  
                    return true;
                }
                else
                {
                    //  Start the process, but ... also wait for Sensor Chain to send NowConnected event
                    workerThreadReadProgress_SensorOne.CheckIfCoordinatorIsConnected = true;
                    bWaitFor_CoordinatorNowConnectedEvent = true;
                    sSN_CoordinatorDecimalStyle = "";
                    return false;
                }
            }
            else
            {
                bWaitFor_CoordinatorNowConnectedEvent = false;
                sSN_CoordinatorDecimalStyle = "";
                return false;
            }

        }


        /// <summary>
        /// Representative for the Artic Boom Sensor
        /// </summary>
        /// <param name="sample"></param>
        /// <returns></returns>
        public float GetArticBoomAngle(DataSample sample)
        {
            // With bTast set, the stored ArticBoomAngle is returned and no sample is added to the
            // buffers.
            if (bTast)
            {
                return ArticBoomAngle;
            }

            //  If Sensor Mounted and Recieved
            if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
            {
                //  If SensorNumber == 3
                if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                {

                    //  Adding and returning average => Smooth
                    //  But returning newest version.
                    fAcc_XSensorThree.Add(GetCompensatedAccelrometerValues((float)sample.X, 3));
                    fArticBoomAcc_X = fAcc_XSensorThree.GetAverage();
                    fAcc_YSensorThree.Add(GetCompensatedAccelrometerValues((float)sample.Y, 3));
                    fArticBoomAcc_Y = fAcc_YSensorThree.GetAverage();

                    switch (regularAngleSensorFilterToUse)
                    {
                        //  Regular x, y, z -> angle
                        case RegularAngleSensorFilter.RegularAverage:
                        case RegularAngleSensorFilter.RegularAverage2:
                        case RegularAngleSensorFilter.TorrivioFilter:
                        default:
                            // Each call pushes one compensated sample into the running buffers
                            // before averaging, so calling this twice for one sample counts that
                            // sample twice. All filter settings share the plain formula here: (raw
                            // - offset) * direction. Example: raw 12.5, offset 2.5, direction -1
                            // gives -10.
                            fArticBoomAngle = (CalculateAngleRegularWay_FirstStep(fArticBoomAcc_X, fArticBoomAcc_Y, 3) - fArticBoomOffset) * fArticBoomDirection;
                            break;
                    }

                    //  Will not return NaN
                    if (Single.IsNaN(fArticBoomAngle))
                    {
                        // A NaN angle is reported as 0, so callers cannot tell it apart from a
                        // missing sensor or a sensor-number mismatch, which also give 0.
                        return 0;
                    }
                    else
                    {
                        return fArticBoomAngle;
                    }
                }
                else
                {
                    // The worker for sensor three must report sensor number 3, otherwise the data
                    // may not belong to this sensor and 0 is returned.
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }






        /// <summary>
        /// For Single Sensor mode
        /// </summary>
        /// <returns></returns>
        public float GetArticBoomAngle()
        {
            if (bTast)
            {
                return ArticBoomAngle;
            }


            //  If Sensor Mounted and Recieved
            if (SensorThreeIs == enumTypeOfSensor.ArticBoomSensor)
            {
                //  If SensorNumber == 3
                if (workerThreadReadProgress_SensorThree.GetSetSensorNumber == 3)
                {
                    //  Reading filtered values (screen servives)
                    fArticBoomAcc_X = GetAccX(3);
                    fArticBoomAcc_Y = GetAccY(3);

                    switch (regularAngleSensorFilterToUse)
                    {
                        //  Regular x, y, z -> angle
                        case RegularAngleSensorFilter.RegularAverage:
                        default:
                            // RegularAverage and any unknown setting take the angle from GetAccX
                            // and GetAccY, not from the Torrivio buffers.
                            fArticBoomAngle = (CalculateAngleRegularWay_FirstStep(fArticBoomAcc_X, fArticBoomAcc_Y, 3) - fArticBoomOffset) * fArticBoomDirection;
                            break;

                        case RegularAngleSensorFilter.RegularAverage2:
                        case RegularAngleSensorFilter.TorrivioFilter:
                            


                            //  Adding 3 values to new average (newest acceleration values fit with newest angle, hopefully).
                            fX = fAcc_XSensorThree.GetAverageNewestItems(iNumberOfItemsFirstImpactTorriVio);
                            fY = fAcc_YSensorThree.GetAverageNewestItems(iNumberOfItemsFirstImpactTorriVio);

                            //  Calculate the new angle (as if it is "the measurement" or "current angle")
                            fNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 3) - fArticBoomOffset) * fArticBoomDirection;

                            //  Adding 3 previous values to new average to "soften" the angle..
                            fX = fAcc_XSensorThree.GetAverageItems(iFirstItemToCheckSecondImpactTorriVio, iLastNumberToCheckSecondImpactTorrivio);
                            fY = fAcc_YSensorThree.GetAverageItems(iFirstItemToCheckSecondImpactTorriVio, iLastNumberToCheckSecondImpactTorrivio);

                            //  And correct the angle according to the previous averages as well. 
                            fSecondNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 3) - fArticBoomOffset) * fArticBoomDirection;


                            //  Comparing the newest angle to the previous averages.
                            if (Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedTorriVioFilter)
                            {

                                //  Then the newest angle is being used.
                                fArticBoomAngle = fNewestAngle;
                                iOkCOunterArticBoom = iNumberOfItemsFirstImpactTorriVio;
                            }
                            else
                            {

                                //  Follow the more averaged regular angle -> Softer movements
                                fX = fAcc_XSensorThree.GetAverageNewestItems(iOkCOunterArticBoom + iNumberOfItemsFirstImpactTorriVio);
                                fY = fAcc_YSensorThree.GetAverageNewestItems(iOkCOunterArticBoom + iNumberOfItemsFirstImpactTorriVio);

                                fArticBoomAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 3) - fArticBoomOffset) * fArticBoomDirection;


                                // The increment is allowed while the counter is at most
                                // iNumberOfElements, so it can end one above the element count.
                                if (iOkCOunterArticBoom <= fAcc_XSensorThree.iNumberOfElements)
                                {
                                    iOkCOunterArticBoom++;
                                }
                            }

                            break;
                    }


                    //  Will not return NaN
                    if (Single.IsNaN(fArticBoomAngle))
                    {
                        // A NaN angle becomes 0, the same value given when the sensor is missing
                        // or its number does not match.
                        return 0;
                    }
                    else
                    {
                        return fArticBoomAngle;
                    }

                }
                else
                {
                    return 0;
                }
            }
            //  Artic Boom Sensor not installed
            else
            {
                return 0;
            }
        }





        public float GetBoomAngle(DataSample sample)
        {
            // With bTast set, the stored BoomAngle is returned and the buffers are left untouched.
            if (bTast)
            {
                return BoomAngle;
            }

            //  If Sensor Mounted and Recieved
            if (SensorOneIs == enumTypeOfSensor.BoomSensor)
            {
                //  If SensorNumber == 1
                if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                {

                    //  Adding and returning average => Smooth
                    //  But returning newest version.
                    fAcc_XSensorOne.Add(GetCompensatedAccelrometerValues((float)sample.X, 1));
                    fBoomAcc_X = fAcc_XSensorOne.GetAverage();
                    fAcc_YSensorOne.Add(GetCompensatedAccelrometerValues((float)sample.Y, 1));
                    fBoomAcc_Y = fAcc_YSensorOne.GetAverage();

                    

                    switch (regularAngleSensorFilterToUse)
                    {
                        //  Regular x, y, z -> angle
                        case RegularAngleSensorFilter.RegularAverage:
                        case RegularAngleSensorFilter.RegularAverage2:
                        case RegularAngleSensorFilter.TorrivioFilter:
                        default:
                            // Every filter setting gives the same result here: (raw - offset) *
                            // direction. Example: raw 30, offset 5, direction 1 gives 25.
                            fBoomAngle = (CalculateAngleRegularWay_FirstStep(fBoomAcc_X, fBoomAcc_Y, 1) - fBoomOffset) * fBoomDirection;
                            break;
                    }

                    //  Will not return NaN
                    if (Single.IsNaN(fBoomAngle))
                    {
                        // A NaN angle becomes 0, the same value given when the sensor is missing
                        // or its number does not match.
                        return 0;
                    }
                    else
                    {
                        return fBoomAngle;
                    }
                }
                else
                {
                    // The sensor-one worker must report number 1 before its data is trusted.
                    // Otherwise 0 is returned.
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// For Single Sensor mode
        /// </summary>
        /// <returns></returns>
        public float GetBoomAngle()
        {
            if (bTast)
            {
                return BoomAngle;
            }

            //  If Sensor Mounted and Recieved
            if (SensorOneIs == enumTypeOfSensor.BoomSensor)
            {
                //  If SensorNumber == 1
                if (workerThreadReadProgress_SensorOne.GetSetSensorNumber == 1)
                {
                    //  Reading filtered values (screen servives)
                    fBoomAcc_X = GetAccX(1);
                    fBoomAcc_Y = GetAccY(1);

                    switch (regularAngleSensorFilterToUse)
                    {
                        //  Regular x, y, z -> angle
                        case RegularAngleSensorFilter.RegularAverage:
                        default:
                            // RegularAverage and any unknown setting use GetAccX and GetAccY. Only
                            // the two Torrivio cases below read the sample buffers.
                            fBoomAngle = (CalculateAngleRegularWay_FirstStep(fBoomAcc_X, fBoomAcc_Y, 1) - fBoomOffset) * fBoomDirection;
                            break;

                        case RegularAngleSensorFilter.RegularAverage2:
                        case RegularAngleSensorFilter.TorrivioFilter:
                            

                            //  Adding 3 values to new average (newest acceleration values fit with newest angle, hopefully).
                            fX = fAcc_XSensorOne.GetAverageNewestItems(iNumberOfItemsFirstImpactTorriVio);
                            fY = fAcc_YSensorOne.GetAverageNewestItems(iNumberOfItemsFirstImpactTorriVio);

                            //  Calculate the new angle (as if it is "the measurement" or "current angle")
                            fNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 1) - fBoomOffset) * fBoomDirection;

                            //  Adding 3 previous values to new average to "soften" the angle..
                            fX = fAcc_XSensorOne.GetAverageItems(iFirstItemToCheckSecondImpactTorriVio, iLastNumberToCheckSecondImpactTorrivio);
                            fY = fAcc_YSensorOne.GetAverageItems(iFirstItemToCheckSecondImpactTorriVio, iLastNumberToCheckSecondImpactTorrivio);

                            //  And correct the angle according to the previous averages as well. 
                            fSecondNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 1) - fBoomOffset) * fBoomDirection;


                            //  Comparing the newest angle to the previous averages.
                            if (Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedTorriVioFilter)
                            {

                                //  Then the newest angle is being used.
                                fBoomAngle = fNewestAngle;
                                iOkCOunterBoom = iNumberOfItemsFirstImpactTorriVio;
                            }
                            else
                            {

                                //  Follow the more averaged regular angle -> Softer movements
                                fX = fAcc_XSensorOne.GetAverageNewestItems(iOkCOunterBoom + iNumberOfItemsFirstImpactTorriVio);
                                fY = fAcc_YSensorOne.GetAverageNewestItems(iOkCOunterBoom + iNumberOfItemsFirstImpactTorriVio);

                                fBoomAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 1) - fBoomOffset) * fBoomDirection;


                                // The counter keeps growing while it is at most iNumberOfElements,
                                // so it can reach iNumberOfElements + 1. The requested window can
                                // then exceed the element count, and GetAverageNewestItems
                                // receives that larger number.
                                if (iOkCOunterBoom <= fAcc_XSensorOne.iNumberOfElements)
                                {
                                    iOkCOunterBoom++;
                                }
                            }

                            break;

                    }


                    //  Will not return NaN
                    if (Single.IsNaN(fBoomAngle))
                    {
                        // A NaN angle becomes 0, the same value given when the sensor is missing
                        // or its number does not match.
                        return 0;
                    }
                    else
                    {
                        return fBoomAngle;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        public float GetArmAngle(DataSample sample)
        {

            // With bTast set, the stored ArmAngle is returned and the buffers are left untouched.
            if (bTast)
            {
                return ArmAngle;
            }

            //  If Sensor Mounted and Recieved
            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                //  If SensorNumber == 4
                if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                {

                    //  Adding and returning average => Smooth
                    //  But returning newest version.
                    fAcc_XSensorFour.Add(GetCompensatedAccelrometerValues((float)sample.X, 4));
                    fArmAcc_X = fAcc_XSensorFour.GetAverage();
                    fAcc_YSensorFour.Add(GetCompensatedAccelrometerValues((float)sample.Y, 4));
                    fArmAcc_Y = fAcc_YSensorFour.GetAverage();

                    


                    switch (regularAngleSensorFilterToUse)
                    {
                        //  Regular x, y, z -> angle
                        case RegularAngleSensorFilter.RegularAverage:
                        case RegularAngleSensorFilter.RegularAverage2:
                        case RegularAngleSensorFilter.TorrivioFilter:
                        default:
                            // Every filter setting gives the same result: (raw - offset) *
                            // direction.
                            fArmAngle = (CalculateAngleRegularWay_FirstStep(fArmAcc_X, fArmAcc_Y, 4) - fArmOffset) * fArmDirection;
                            break;
                    }




                    //  Will not return NaN
                    if (Single.IsNaN(fArmAngle))
                    {
                        // A NaN angle becomes 0, the same value given when the sensor is missing
                        // or its number does not match.
                        return 0;
                    }
                    else
                    {
                        return fArmAngle;
                    }
                }
                else
                {
                    // The sensor-four worker must report number 4. Otherwise 0 is returned.
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        public float GetArmAngle()
        {
            if (bTast)
            {
                return ArmAngle;
            }


            //  If Sensor Mounted and Recieved
            if (SensorFourIs == enumTypeOfSensor.ArmSensor || SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
            {
                //  If SensorNumber == 4
                if (workerThreadReadProgress_SensorFour.GetSetSensorNumber == 4)
                {
                    //  Reading filtered values (screen servives)

                    //  Going through Accelerometer class.
                    fArmAcc_X = GetAccX(4);
                    fArmAcc_Y = GetAccY(4);


                    switch (regularAngleSensorFilterToUse)
                    {
                        //  Regular x, y, z -> angle
                        case RegularAngleSensorFilter.RegularAverage:
                        default:
                            // RegularAverage and any unknown setting use GetAccX and GetAccY, not
                            // the sample buffers.
                            fArmAngle = (CalculateAngleRegularWay_FirstStep(fArmAcc_X, fArmAcc_Y, 4) - fArmOffset) * fArmDirection;
                            break;

                        case RegularAngleSensorFilter.RegularAverage2:
                        case RegularAngleSensorFilter.TorrivioFilter:

                            //  Adding 3 values to new average (newest acceleration values fit with newest angle, hopefully).
                            fX = fAcc_XSensorFour.GetAverageNewestItems(iNumberOfItemsFirstImpactTorriVio);
                            fY = fAcc_YSensorFour.GetAverageNewestItems(iNumberOfItemsFirstImpactTorriVio);

                            //  Calculate the new angle (as if it is "the measurement" or "current angle")
                            fNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 4) - fArmOffset) * fArmDirection;

                            //  Adding 3 previous values to new average to "soften" the angle..
                            fX = fAcc_XSensorFour.GetAverageItems(iFirstItemToCheckSecondImpactTorriVio, iLastNumberToCheckSecondImpactTorrivio);
                            fY = fAcc_YSensorFour.GetAverageItems(iFirstItemToCheckSecondImpactTorriVio, iLastNumberToCheckSecondImpactTorrivio);

                            //  And correct the angle according to the previous averages as well. 
                            fSecondNewestAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 4) - fArmOffset) * fArmDirection;

                            
                            //  Comparing the newest angle to the previous averages.
                            if (Math.Abs(fNewestAngle - fSecondNewestAngle) > fDifferenceAllowedTorriVioFilter)
                            {

                                //  Then the newest angle is being used.
                                fArmAngle = fNewestAngle;
                                iOkCOunterArm = iNumberOfItemsFirstImpactTorriVio;
                            }
                            else
                            {

                                //  Follow the more averaged regular angle -> Softer movements
                                fX = fAcc_XSensorFour.GetAverageNewestItems(iOkCOunterArm + iNumberOfItemsFirstImpactTorriVio);
                                fY = fAcc_YSensorFour.GetAverageNewestItems(iOkCOunterArm + iNumberOfItemsFirstImpactTorriVio);

                                fArmAngle = (CalculateAngleRegularWay_FirstStep(fX, fY, 4) - fArmOffset) * fArmDirection;

                                
                                // The increment is allowed while the counter is at most
                                // iNumberOfElements, so the counter can end one above the element
                                // count.
                                if (iOkCOunterArm <= fAcc_XSensorFour.iNumberOfElements)
                                {
                                    iOkCOunterArm++;
                                }
                            }

                        break;
                    }


                    //  Will not return NaN
                    if (Single.IsNaN(fArmAngle))
                    {
                        // A NaN angle becomes 0, the same value given when the sensor is missing
                        // or its number does not match.
                        return 0;
                    }
                    else
                    {
                        return fArmAngle;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }


        }

}
}
