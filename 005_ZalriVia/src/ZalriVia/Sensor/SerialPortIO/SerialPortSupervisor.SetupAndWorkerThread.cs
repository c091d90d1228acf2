/*
 * Loads each sensor's calibration offset and direction sign from the excavator configuration, or
 * resets them to neutral values while calibrating. It also queues the background worker that polls
 * the sensor chain, and handles that worker's callbacks on the UI thread. Every worker callback
 * here checks InvokeRequired and, when called off the UI thread, reposts itself with BeginInvoke
 * so the shared fields are only written on the UI thread. GetWrokerThreadExceptionArgs stores the
 * worker's last failure, and DASD_ExitConfirmed later acts on it and replaces it with an empty
 * one. bWorkerThreadRunning is set when the worker is queued and cleared in
 * WorkerThread_ExitConfirmed. SetcurrentExcavatorType must run before
 * SetSensorOffsetsAndDirections, whose switch reads the type it sets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Microsoft.WindowsMobile.DirectX;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Sensor;


namespace ZalriVia.Sensor.SerialPortIO
{
    /// <summary>
    /// Summary description for SerialPortSupervisor.
    /// </summary>
    /// 
    public partial class SerialPortSupervisor : ZalriViaForm
    {

        #region METHODS


        //**************************************************************************************
        //Method: SetSensorOffsetsAndDirections()
        //************************************************************************************** Description
        //Reads the offsets and directions of the sensors from the excavator's configuration,
        //or resets them to neutral values when a sensor is being calibrated.
        private void SetSensorOffsetsAndDirections( bool bCalibrateSensor)
        {
            // These first steps run whether or not a calibration is in progress, so pitch/roll
            // use, internal sensor choice and tilt sensor placement are refreshed in both cases.
            // bIgnorePitchAndRoll is simply the inverse of the stored pitch-and-roll setting.
            bIgnorePitchAndRoll = !mainMenuForm.ex.ReadPitchAndRollOn();

            if( bDEBUG_SSOD){System.Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections() entered. currentExcavatorTypeEnum = " + currentExcavatorTypeEnum + "");}

            //Check if required SensorsValues, offsets and directions are in the excavator's
            //settings/configuration file.
            if ((UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm)))
            {
                // The stored choice of the device's own accelerometer/gyro is only honoured when
                // the device has one. Otherwise the internal source is forced off, whatever the
                // configuration says.
                useInternalPitchAndRoll = mainMenuForm.ex.ReadUseBuiltInPitchAndRoll( mainMenuForm.ex.GetCurrentExcavatorName , mainMenuForm);
            }
            else
            {
                useInternalPitchAndRoll = false;
            }


            // These two locals only receive the ref outputs of the read calls below. Nothing later
            // in this method reads them.
            bool bCalibrationOfSensorWasAborted = false;
            bool bSensorIsReverse = false;

            // One scratch string is shared by every sensor read. Each read overwrites it, so each
            // direction check must come straight after the read of its own sensor and before the
            // next read.
            string stSensorIsReverse = "";


       
            // The tilt sensor placement is looked up for the bucket that is currently selected.
            tiltsensorPlacement = mainMenuForm.ex.ReadPlacementTiltSensor(mainMenuForm.ex.ReadCurrentBucket());


            // In calibration mode no stored values are read. Every offset becomes zero, every
            // scale factor one and every direction +1, so the raw readings reach the calibration
            // unchanged by any earlier calibration.
            if (bCalibrateSensor)
            {
                if (bDEBUG_SSOD) {System.Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections(): bCalibrateSensor = true.");}
                // Pitch and roll offsets are cleared here, but bPitchRollSensorIncluded is not
                // touched in this branch and keeps whatever value it had before.
                fPitchOffset = 0F;
                fRollOffset = 0F;

                fCompassOffset_X = 0F;
                fCompassOffset_Y = 0F;

                fBoomOffset = 0F;

                fArticBoomOffset = 0F;
            
                fArmOffset = 0F;
                fBucketOffset = 0F;
                fTiltBucketOffset = 0F;


                // The X and Y compass scale factors and offsets are reset here and again further
                // down together with Z. The result is the same either way.
                fCompass_X_ScaleFactor = 1.0F;
                fCompass_Y_ScaleFactor = 1.0F;

               // A direction of +1 leaves a reading's sign as it is. The read branch below sets -1
               // for sensors stored as mounted in reverse.
               fPitchDirection = 1F;
               fRollDirection = 1F;
                fCompassDirection = 1F;
                fBoomDirection = 1F;
                fArticBoomDirection = 1F;
                fArmDirection = 1F;
                fBucketDirection = 1F;
                fTiltBucketDirection = 1F;

                // The impact flags for sensors one, three, four and five are cleared during
                // calibration only. The read branch never sets them.
                bImpactActiveSensorOne = false;
                bImpactActiveSensorThree = false;
                bImpactActiveSensorFour = false;
                bImpactActiveSensorFive = false;


                 // During calibration the normal filter is used, not the filter stored for the
                 // excavator.
                 regularAngleSensorFilterToUse = RegularAngleSensorFilter.Normal;


                // The Z compass terms are only reset in this block. In the read branch they are
                // set by ReadNewCompassValues.
                fCompass_X_ScaleFactor = 1.0F;
                fCompass_Y_ScaleFactor = 1.0F;
                fCompass_Z_ScaleFactor = 1.0F;

                fCompassOffset_X = 0.0F;
                fCompassOffset_Y = 0.0F;
                fCompassOffset_Z = 0.0F;
                
                // Zero middle compensation means no offset vector is applied to the compass.
                vCompassMiddleCompensation = new Microsoft.DirectX.Vector3( 0.0f, 0.0f, 0.0f );

            }
            else //We want to read all the sensor values.
            {
                if (bDEBUG_SSOD) {System.Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections(): bCalibrateSensor = false.");}


                // Whether a pitch/roll/compass sensor is fitted decides below whether its offsets
                // and the compass values are read at all. When it is not fitted, those fields keep
                // their earlier values.
                bPitchRollSensorIncluded = mainMenuForm.ex.PitchRollSensorIncluded();

                // The stored filter replaces the Normal filter that calibration mode would use.
                regularAngleSensorFilterToUse = mainMenuForm.ex.ReadSensorFilterToUse( mainMenuForm.ex.GetCurrentExcavatorName);
                
                // Only the normal and articulated-boom types read values here. For any other type,
                // such as an articulated arm or boom-and-arm, no offset or direction is read and
                // the fields keep their earlier values.
                switch (currentExcavatorTypeEnum)
                {
                    //*******************************************
                    //NORMAL EXCAVATOR
                    //*******************************************
                    case CurrentExcavatorType.NormalExcavator:
                        if ( bDEBUG_SSOD ) {
                            System.Console.WriteLine("\nSerialPortSupervisor.SetSensorOffsetsAndDirections():  case CurrentExcavatorType.NormalExcavator:");
                        }

                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName, 
                                mainMenuForm.ex.BoomSensorString,	 
                               ref bCalibrationOfSensorWasAborted,
                               ref fBoomOffset,
                                ref stSensorIsReverse);
                        // A direction is -1 only when the stored string equals
                        // SensorDirectionReverse exactly. Any other value, including an empty one,
                        // gives +1.
                        if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                        { fBoomDirection = -1; }
                        else
                        { fBoomDirection = 1; }

                        // Pitch, roll and compass all come from the same combined sensor, so one
                        // stored direction string decides all three signs.
                        if (bPitchRollSensorIncluded)
                        {
                            //We are now calibrating a whole compass as well as Pitch and Roll.
                            mainMenuForm.ex.ReadPitchRollCompassSensorValues(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                          ref bCalibrationOfSensorWasAborted, ref bSensorIsReverse,
                            ref fPitchOffset, ref fRollOffset, ref bCompassCalibrated, ref fCompassOffset_X, ref fCompassOffset_Y, ref fCompass_X_ScaleFactor, ref fCompass_Y_ScaleFactor, ref stSensorIsReverse);


                            // Roll and compass take the pitch direction, which is read from the
                            // stored pitch/roll sensor direction.
                            if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                            { fPitchDirection = -1; }
                            else
                            { fPitchDirection = 1; }
                            // Copying the pitch sign keeps roll and compass consistent with pitch.
                            // For example, a reversed pitch/roll sensor gives -1 for pitch, roll
                            // and compass alike.
                            fRollDirection = fPitchDirection;
                            fCompassDirection = fPitchDirection;


                          // This call gets the same X/Y offset and scale fields by ref after
                          // ReadPitchRollCompassSensorValues, so any value it writes replaces the
                          // one just read. It also supplies the Z terms and the middle
                          // compensation vector.
                          mainMenuForm.ex.ReadNewCompassValues(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                            ref fCompassOffset_X,
                            ref fCompass_X_ScaleFactor,
                            ref fCompassOffset_Y, ref fCompass_Y_ScaleFactor,
                            ref fCompassOffset_Z, ref fCompass_Z_ScaleFactor,
                            ref vCompassMiddleCompensation);
                        }


                            if (bDEBUG_SSOD )
                            {
                            System.Console.WriteLine( "\nSerialPortSupervisor.SetSensorOffsetsAndDirections():  Reading values for SensorFourIs = " + SensorFourIs );
                            }

                            // Sensor four can be an arm laser sensor or an ordinary arm sensor,
                            // each stored under its own key. Either way the result goes into
                            // fArmOffset.
                            if( SensorFourIs == enumTypeOfSensor.ArmLaserSensor )
                            {
                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                            mainMenuForm.ex.ArmLaserSensorString, 
                              ref bCalibrationOfSensorWasAborted,
                              ref fArmOffset,
                                ref stSensorIsReverse);
                        }
                            else
                            {
                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                            mainMenuForm.ex.ArmSensorString, 
                           ref bCalibrationOfSensorWasAborted,
                           ref fArmOffset, ref stSensorIsReverse);
                            }

                            if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                            { fArmDirection = -1F; }
                            else
                            { fArmDirection = 1F; }


                        // The bucket's standard offset is read first. Its direction string is used
                        // below only after the bucket-calibration check, which does not change
                        // stSensorIsReverse.
                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName, 
                                mainMenuForm.ex.BucketSensorString, 
                                ref bCalibrationOfSensorWasAborted,
                                ref fBucketOffset,
                                ref stSensorIsReverse);


                // This loads the new bucket calibration.
                if (mainMenuForm.ex.NumberOfBuckets() > 0 && 
                    mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                {
                                // When at least one bucket exists and the bucket sensor sits
                                // directly on the bucket, the stored calibration angle of the
                                // current bucket replaces the offset just read. The direction
                                // still comes from the bucket sensor read above.
                                fBucketOffset = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket());
                }


                        // At this point stSensorIsReverse still holds the bucket sensor's value,
                        // because the bucket-calibration step in between does not assign it.
                        if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                        { fBucketDirection = -1F; }
                        else
                        { fBucketDirection = 1F; }


                        // The tilt bucket's direction and offset are read with two separate calls,
                        // not with ReadStandardAngleSensorValues, and no abort flag is collected
                        // for it.
                        stSensorIsReverse = mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                        fTiltBucketOffset = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                            if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                            {fTiltBucketDirection = -1F;}
                            else
                            {fTiltBucketDirection = 1F;}
                    break;

                    //*******************************************
                    //EXCAVATOR WITH ARTIC BOOM
                    //*******************************************
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
                          // The articulated-boom case reads the same sensors as the normal case
                          // and adds the articulated boom sensor. Each direction check follows its
                          // own read.
                          mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName, 
                                mainMenuForm.ex.BoomSensorString,	 
                              ref bCalibrationOfSensorWasAborted,
                              ref fBoomOffset,
                              ref stSensorIsReverse);

                        if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                        { fBoomDirection = -1F; }
                        else
                        { fBoomDirection = 1F; }

                        // As in the normal case, one stored direction string sets the pitch, roll
                        // and compass signs together.
                        if (bPitchRollSensorIncluded)
                        {
                            mainMenuForm.ex.ReadPitchRollCompassSensorValues(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                            ref bCalibrationOfSensorWasAborted,
                            ref bSensorIsReverse,
                            ref fPitchOffset,
                            ref fRollOffset, ref bCompassCalibrated, ref fCompassOffset_X, ref fCompassOffset_Y,
                            ref fCompass_X_ScaleFactor, ref fCompass_Y_ScaleFactor,
                            ref stSensorIsReverse);

                            if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                            { fPitchDirection = -1F; }
                            else
                            { fPitchDirection = 1F; }

                            fRollDirection = fPitchDirection;
                            fCompassDirection = fPitchDirection;


                          mainMenuForm.ex.ReadNewCompassValues(
                            mainMenuForm.ex.GetCurrentExcavatorName,
                            ref fCompassOffset_X,
                            ref fCompass_X_ScaleFactor,
                            ref fCompassOffset_Y, ref fCompass_Y_ScaleFactor,
                            ref fCompassOffset_Z, ref fCompass_Z_ScaleFactor,
                            ref vCompassMiddleCompensation);
                        }
                        // The articulated boom sensor has its own offset and direction, separate
                        // from the main boom.
                        mainMenuForm.ex.ReadStandardAngleSensorValues( 
                            mainMenuForm.ex.GetCurrentExcavatorName, 
                            mainMenuForm.ex.ArticBoomSensorString, 
                            ref bCalibrationOfSensorWasAborted, 
                            ref fArticBoomOffset,
                             ref stSensorIsReverse);

                        if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                        { fArticBoomDirection = -1F; }
                        else
                        { fArticBoomDirection = 1F; }

                              // Same arm sensor choice as in the normal case: the laser or
                              // ordinary arm key, both written into fArmOffset.
                              if (SensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                        {
                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                            mainMenuForm.ex.ArmLaserSensorString, 
                           ref bCalibrationOfSensorWasAborted,
                           ref fArmOffset,
                                ref stSensorIsReverse);
                        }
                        else
                        {
                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName,
                            mainMenuForm.ex.ArmSensorString, 
                                ref bCalibrationOfSensorWasAborted, 
                                ref fArmOffset,
                                ref stSensorIsReverse);
                        }

                        if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                        { fArmDirection = -1F; }
                        else
                        { fArmDirection = 1F; }

                        // The bucket offset is read and may then be replaced by the current
                        // bucket's calibration angle, exactly as in the normal case.
                        mainMenuForm.ex.ReadStandardAngleSensorValues(
                                mainMenuForm.ex.GetCurrentExcavatorName, 
                                mainMenuForm.ex.BucketSensorString, 
                                ref bCalibrationOfSensorWasAborted, 
                                ref fBucketOffset,
                                ref stSensorIsReverse);
                // This loads the new bucket calibration.
                if (mainMenuForm.ex.NumberOfBuckets() > 0 && 
                    mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                {
                                fBucketOffset = mainMenuForm.ex.ReadBucketCalibration_BucketAngle(mainMenuForm.ex.ReadCurrentBucket());
                }

                        if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                        { fBucketDirection = -1F; }
                        else
                        { fBucketDirection = 1F; }

                        // Tilt bucket direction and offset are read separately, as in the normal
                        // case.
                        stSensorIsReverse = mainMenuForm.ex.ReadSensorDirection(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                        fTiltBucketOffset = mainMenuForm.ex.ReadStandardAngleSensorOffset(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm.ex.TiltBucketSensorString);
                            if (stSensorIsReverse == mainMenuForm.ex.SensorDirectionReverse)
                            {fTiltBucketDirection = -1F;}
                            else
                            {fTiltBucketDirection = 1F;}

                    break;
                }

                //The artic boom's boom offset is turned by a quarter circle,
                //except on a doser with the antenna on the roof or a harvester.
                switch (currentExcavatorTypeEnum)
                {
                    // The boom offset is shifted here, after the first switch, because the shift
                    // depends on fBoomDirection read there and on the boom offset already loaded.
                    case CurrentExcavatorType.ExcavatorWithArticBoom:
                        if (!UsefulBoolMethods.IsDoserWithAntennaOnRoof(mainMenuForm.gpsOrRegularModeEnum) &&
                            !UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
                        {
                            // The quarter turn goes against the direction sign, so the offsets are
                            // treated as radians. Example: with direction +1 and a stored offset
                            // of 0.2, the result is 0.2 − 1.5708 = −1.3708; with direction -1 it
                            // is 0.2 + 1.5708 = 1.7708.
                            if (fBoomDirection == -1F)
                            { fBoomOffset += (float)(Math.PI / 2.0); }
                            else
                            { fBoomOffset -= (float)(Math.PI / 2.0); }
                        }
                    break;

                    // The articulated-arm and normal types need no shift of their offsets.
                    case CurrentExcavatorType.ExcavatorWithArticArm:
                    break;

                    case CurrentExcavatorType.NormalExcavator:
                    break;
                }

                // This debug dump shows the values after the quarter turn has been applied, not
                // the raw stored ones.
                if (bDEBUG_SSOD)
                {
                    System.Console.WriteLine("SerialPortSupervisor.SetSensorOffsetsAndDirections(): bCalibrateSensor = false. ");
                    System.Console.WriteLine("Read fBoomOffset = " + fBoomOffset);
                    System.Console.WriteLine("Read fBoomDirection = " + fBoomDirection);
                    System.Console.WriteLine("Read fArmOffset = " + fArmOffset);
                    System.Console.WriteLine("Read fArmDirection = " + fArmDirection);
                    System.Console.WriteLine("Read fBucketOffset = " + fBucketOffset);
                    System.Console.WriteLine("Read fBucketDirection = " + fBucketDirection);
                    System.Console.WriteLine("Read fPitchOffset = " + fPitchOffset);
                    System.Console.WriteLine("Read fRollOffset = " + fRollOffset);
                    System.Console.WriteLine("bPitchRollSensorIncluded. fCompassOffset_X = " + fCompassOffset_X);
                    System.Console.WriteLine("bPitchRollSensorIncluded. fCompassOffset_Y = " + fCompassOffset_Y);
                    System.Console.WriteLine("bPitchRollSensorIncluded. fCompass_X_ScaleFactor = " + fCompass_X_ScaleFactor);
                    System.Console.WriteLine("bPitchRollSensorIncluded. fCompass_Ysf = " + fCompass_Y_ScaleFactor);
                    System.Console.WriteLine("bPitchRollSensorIncluded. fCompassDirection = " + fCompassDirection);
                }
            }
        }
        //**************************************************************************************
        //End of Method: SetSensorOffsetsAndDirections()
        //**************************************************************************************




        //**************************************************************************************
        //Method: StartDemandAllSensorData()
        //************************************************************************************** Description
        private void StartDemandAllSensorData( bool bResetCoordinatorParserIncoming,
                                                bool bResetSensorsAndCoordinatorIncoming )
        {

            // Any exception is caught and dropped, with output only when debug is on. If it is
            // thrown before the worker is queued, bWorkerThreadRunning stays false and a later
            // call will try again.
            try
            {
                // This flag keeps a second worker from being queued. It is set only once the work
                // item has been queued and is cleared in WorkerThread_ExitConfirmed.
                if (!bWorkerThreadRunning)
                {
                    if (bDEBUG_SDASD) { System.Console.WriteLine("\nStartDemandAllSensorData(): bWorkerThreadRunning = " + bWorkerThreadRunning); }
                    // When sensor two is the pitch/roll/compass sensor, the worker starts in
                    // compass mode. Otherwise all sensors are read in normal mode.
                    if (SensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                    {
                        if (bDEBUG_SDASD) { System.Console.WriteLine("\nStartDemandAllSensorData(): PitchRollCompassSensor installed so starting DASD in 'CompassMode'."); }
                        typeOfSensorMode = enumTypeOfSensorMode.OneSensorIn_CompassMode;
                    }
                    else
                    {
                        if (bDEBUG_SDASD) { System.Console.WriteLine("\nStartDemandAllSensorData(): PitchRollCompassSensor NOT installed so starting DASD in 'NormalMode'."); }
                        typeOfSensorMode = enumTypeOfSensorMode.AllSensorsIn_NormalMode;
                    }
                    // The worker gets everything in one input object: this form, so it can raise
                    // its callbacks, the reset flags passed in, and the current type of each of
                    // the six sensor positions as last set by SensorChainDefinitionAltered.
                    demandAllSensorData_Input =
                        new DemandAllSensorData_Input(
                            mainMenuForm,
                            false,
                            this,
                            typeOfSensorMode,
                            bResetCoordinatorParserIncoming,
                            bResetSensorsAndCoordinatorIncoming,
                            0,
                            6,
                            AddressOfLastSensorInChain,
                            SensorOneIs,
                            SensorTwoIs,
                            SensorThreeIs,
                            SensorFourIs,
                            SensorFiveIs,
                            SensorSixIs,
                            bSensorChainAlteredStreamMustBeReStarted);

                    //The sensor firmware numbers read from the disk are passed to the worker thread.
                    demandAllSensorData_Input.FW_Sensor1 = FW_Sensor1_ReadFromDisk;
                    demandAllSensorData_Input.FW_Sensor2 = FW_Sensor2_ReadFromDisk;
                    demandAllSensorData_Input.FW_Sensor3 = FW_Sensor3_ReadFromDisk;
                    demandAllSensorData_Input.FW_Sensor4 = FW_Sensor4_ReadFromDisk;
                    demandAllSensorData_Input.FW_Sensor5 = FW_Sensor5_ReadFromDisk;
                    demandAllSensorData_Input.FW_Sensor6 = FW_Sensor6_ReadFromDisk;

                    // The worker is told to call its EEPROM restore in this path.
                    demandAllSensorData_Input.DontCall_RestoreEEPROM = false;
                    // The disk-read flag is copied as it is: the worker reads the accelerometer
                    // interpolation from EEPROM only when it could not be read from disk.
                    if (bFailedToReadAccInterpFromDisk_SoReadFromEEPROM)
                    {
                        demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    }
                    else
                    {
                        demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM = false;
                    }

                    if (bDEBUG_SDASD)
                    {
                        System.Console.WriteLine("= =ThreadPool.QueueUserWorkItem( DemandAllSensorData_ThreadEntryPoint )");
                    }
                    // The worker runs on a thread pool thread, so this method returns at once.
                    // Results arrive through the callbacks below, which repost themselves to the
                    // UI thread.
                    ThreadPool.QueueUserWorkItem(new WaitCallback(SerialPortMethods.DemandAllSensorData_ThreadEntryPoint), demandAllSensorData_Input);

                    // The flag is set only after queuing succeeded. Setting it earlier would block
                    // a restart if QueueUserWorkItem threw.
                    bWorkerThreadRunning = true;
                }
                else
                {
                    // When a worker is already running, no new one is queued. The worker is asked
                    // to reconnect through the last progress object that sensor one reported via
                    // GetReadProgressArgs.
                    if (bDEBUG_SDASD) { System.Console.WriteLine("\nStartDemandAllSensorData(): Worker thread already running. Setting workerThreadReadProgress_SensorOne.StartAutoReconnect = true"); }
                    workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
                }

            }
            catch (Exception errfType)
            {
                // The exception text is built and thrown away. Only with debug on does anything
                // reach the console.
                errfType.ToString();
                if (bDEBUG_SDASD)
                {
                    System.Console.WriteLine("\nStartDemandAllSensorData(): Exception ");
                    System.Console.WriteLine(errfType.ToString());
                }
            }
        }
        //**************************************************************************************
        //End of Method: StartDemandAllSensorData()
        //**************************************************************************************




        //***************************************************************************************************
        //Method: HashCRC8
        //***************************************************************************************************
        byte HashCRC8(byte[] msg, byte msgsize)
        {
            // Computes an 8-bit CRC over the first msgsize bytes of msg, one bit at a time, with
            // the reflected polynomial 0x8C (0x31 bit-reversed), a start value of zero and no
            // final XOR. With msgsize zero the result is 0. msgsize must not be larger than
            // msg.Length, or indexing throws.
            byte i;
            byte j;
            // Starting from zero means leading zero bytes leave the CRC at zero.
            byte crc = 0;

            // j is a byte like msgsize, so it can count up to 255 and ends there without wrapping.
            for (j = 0; j < msgsize; j++)
            {
                // Each byte is XORed into the low end of the CRC and then shifted out bit by bit.
                // All values stay in 0–255, so Convert.ToByte never overflows.
                crc = System.Convert.ToByte(crc ^ msg[j]);

                // Worked example for msg = {0x01}: crc starts as 0x01, then goes 0x8C, 0x46, 0x23,
                // 0x9D, 0xC2, 0x61, 0xBC, 0x5E, so the result is 0x5E.
                for (i = 0; i < 8; i++)
                {
                    // When the bit shifted out is 1, the polynomial is XORed in after the shift.
                    // When it is 0, the shift alone is applied.
                    if ((crc & 1) == 1)
                    {
                        crc = System.Convert.ToByte((crc >> 1) ^ 0x8C);
                    }
                    else
                    {
                        crc >>= 1;
                    }
                }

            }
            // The value left after the last byte is the checksum.
            return (crc);
        }
        //***************************************************************************************************
        //End of Method: HashCRC8
        //***************************************************************************************************








        //**************************************************************************************
        //Method: SetcurrentExcavatorType()
        //**************************************************************************************
        private void SetcurrentExcavatorType()
        {
//If the current excavator is the temporary excavator we treat it as a normal excavator.
           if (mainMenuForm.ex.GetCurrentExcavatorName == mainMenuForm.ex.TemporaryExcavatorNameString )
           {
                // The temporary excavator is treated as normal without any of the articulated-boom
                // or articulated-arm settings being read.
                currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;
                return;
           }


            // The four branches cover each combination of the two stored flags. Each branch reads
            // the configuration again, not a cached value.
            if ( mainMenuForm.ex.ReadArticArmBool( mainMenuForm.ex.GetCurrentExcavatorName) &&
                    mainMenuForm.ex.ReadArticBoomBool( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm) 
                )
            {
                currentExcavatorTypeEnum = CurrentExcavatorType.ExcavatorWithArticBoomAndArm;
                return;
            }
            else if( 
                !mainMenuForm.ex.ReadArticArmBool( mainMenuForm.ex.GetCurrentExcavatorName ) &&
                mainMenuForm.ex.ReadArticBoomBool( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm ) )
            {
                currentExcavatorTypeEnum = CurrentExcavatorType.ExcavatorWithArticBoom;
                return;
            }
            else if(
                    mainMenuForm.ex.ReadArticArmBool( mainMenuForm.ex.GetCurrentExcavatorName ) &&
                    !mainMenuForm.ex.ReadArticBoomBool( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm ) )
            {
                currentExcavatorTypeEnum = CurrentExcavatorType.ExcavatorWithArticArm;
                return;
            }
            else if(    !(mainMenuForm.ex.ReadArticArmBool( mainMenuForm.ex.GetCurrentExcavatorName )) &&
                        !(mainMenuForm.ex.ReadArticBoomBool( mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm )) )
            {
                // With neither articulated arm nor articulated boom, the type is normal, the same
                // as for the temporary excavator.
                currentExcavatorTypeEnum = CurrentExcavatorType.NormalExcavator;
                return;
            }
        }
        //**************************************************************************************
        //End of Method: SetcurrentExcavatorType()
        //**************************************************************************************









        //**************************************************************************************
        //Event Handler: GetReadProgressArgs()
        //************************************************************************************** Description
        //Stores the read progress of each sensor as reported by the worker thread.
        internal void GetReadProgressArgs(
            object sender, WorkerThreadReadProgress workerThreadReadProgressIncoming )
        {       
            //The worker thread raises this event, so we have to invoke on the UI thread.
            if (!this.InvokeRequired)
            {

                // The report is stored in the field for its sensor number, 1 to 6. Any other
                // number is ignored. Each report replaces the previous one for that sensor, and
                // StartDemandAllSensorData later uses the sensor-one object to request a
                // reconnect.
                if (workerThreadReadProgressIncoming.GetSetSensorNumber == 1)
                {
                    workerThreadReadProgress_SensorOne = workerThreadReadProgressIncoming;

                    if (bDEBUG_VoltageReading)
                    {
                        // Debug output is written only when a sensor's battery value is exactly 4.
                        if (workerThreadReadProgressIncoming.GetSetBattery == 4f)
                        { System.Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorOne.GetSetBattery == 4"); }
                    }
                }
                else if (workerThreadReadProgressIncoming.GetSetSensorNumber == 2)
                {
                    workerThreadReadProgress_SensorTwo = workerThreadReadProgressIncoming;

                    if (bDEBUG_VoltageReading)
                    {
                        if (workerThreadReadProgressIncoming.GetSetBattery == 4f)
                        { System.Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorTwo.GetSetBattery == 4"); }
                    }
                }
                else if( workerThreadReadProgressIncoming.GetSetSensorNumber == 3 )
                {
                    workerThreadReadProgress_SensorThree = workerThreadReadProgressIncoming;

                    if (bDEBUG_VoltageReading)
                    {
                        if (workerThreadReadProgressIncoming.GetSetBattery == 4f)
                        { System.Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorThree.GetSetBattery == 4"); }
                    }
                }
                else if( workerThreadReadProgressIncoming.GetSetSensorNumber == 4 )
                {
                    workerThreadReadProgress_SensorFour = workerThreadReadProgressIncoming;

                    if (bDEBUG_VoltageReading)
                    {
                        if (workerThreadReadProgressIncoming.GetSetBattery == 4f)
                        { System.Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorFour.GetSetBattery == 4"); }
                    }
                }
                else if( workerThreadReadProgressIncoming.GetSetSensorNumber == 5 )
                {
                    workerThreadReadProgress_SensorFive = workerThreadReadProgressIncoming;

                    if (bDEBUG_VoltageReading)
                    {
                        if (workerThreadReadProgressIncoming.GetSetBattery == 4f)
                        { System.Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorFive.GetSetBattery == 4"); }
                    }
                }
                else if( workerThreadReadProgressIncoming.GetSetSensorNumber == 6)
                {
                    workerThreadReadProgress_SensorSix = workerThreadReadProgressIncoming;

                    if (bDEBUG_VoltageReading)
                    {
                        if (workerThreadReadProgressIncoming.GetSetBattery == 4f)
                        { System.Console.Write("\nGetReadProgressArgs: workerThreadReadProgress_SensorSix.GetSetBattery == 4"); }
                    }
                }
            }
            else
            {
                // Off the UI thread, the same handler is posted to the UI thread with its
                // arguments. BeginInvoke does not wait, so the worker is not blocked.
                GetReadProgressArgsHandler getReadProgressArgsHandler =
                    new GetReadProgressArgsHandler(GetReadProgressArgs);
                // The argument array must match the handler's parameters in order: sender, then
                // the progress object.
                this.BeginInvoke(getReadProgressArgsHandler, new Object[] {
                                                    sender,
                                                    workerThreadReadProgressIncoming});
            }


        }
        //**************************************************************************************
        //End of Event Handler: GetReadProgressArgs()
        //**************************************************************************************





        //**************************************************************************************
        //Event Handler: GetWrokerThreadExceptionArgs()
        //Worker Thread Methods
        //************************************************************************************** Description
        //This event handler is called when the worker thread encounters an exception.
        internal void GetWrokerThreadExceptionArgs(
            object sender, WorkerThreadException workerThreadExceptionIncoming)
        {


            //The worker thread raises this event, so we have to invoke on the UI thread.
            if (!this.InvokeRequired)
            {
                // Only the latest report is kept; a newer one replaces an older one that has not
                // been handled yet. It is acted on only later, in DASD_ExitConfirmed.
                workerThreadException = workerThreadExceptionIncoming;
            }
            else
            {
                // Off the UI thread, the handler is posted to the UI thread without waiting, so
                // the stored exception is always written there.
                GetWrokerThreadExceptionArgsHandler getWorkerThreadExceptionArgsHandler =
                    new GetWrokerThreadExceptionArgsHandler(GetWrokerThreadExceptionArgs);
                this.BeginInvoke(getWorkerThreadExceptionArgsHandler, new Object[] {
                                                    sender,
                                                    workerThreadExceptionIncoming});
            }
        }
        //**************************************************************************************
        //End of Event Handler: GetWrokerThreadExceptionArgs()
        //**************************************************************************************








        //**************************************************************************************
        //Event Handler: DASD_ExitConfirmed()
        //**************************************************************************************
        internal void DASD_ExitConfirmed()
        {
            // Nothing is done unless a stored worker exception has at least one of the six listed
            // failure flags set. With no report stored yet, or with a cleared one, this handler
            // does nothing.
            if (!this.InvokeRequired)
            {
                //If the worker thread reported an exception we close the serial port
                //and fire the matching event.
                if (workerThreadException != null &&
                    (workerThreadException.SerialPort_WriteException ||
                        workerThreadException.SerialPort_ReadTimeOutException
                    || workerThreadException.SerialPort_ReadException ||
                        workerThreadException.CoordinatorNotRespondingException ||
                        workerThreadException.SerialPort_IOException || workerThreadException.SensorsNotRespondingException)
                    )
                {
                    // The debug dump lists the flags that are set.
                    // CoordinatorNotRespondingException is not printed here.
                    if (bDEBUG_DASD_EC)
                    {
                        if (workerThreadException.SerialPort_WriteException)
                        { System.Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_WriteException"); }
                        if (workerThreadException.SerialPort_ReadTimeOutException)
                        { System.Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_ReadTimeOutException"); }
                        if (workerThreadException.SerialPort_ReadException)
                        { System.Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_ReadException"); }
                        if (workerThreadException.SerialPort_IOException)
                        { System.Console.WriteLine("\nDASD_ExitConfirmed: SerialPort_IOException"); }
                        if (workerThreadException.SensorsNotRespondingException)
                        { System.Console.WriteLine("\nDASD_ExitConfirmed: SensorsNotRespondingException"); }
                    }

                    // The port is closed before any failure event is raised, so subscribers do not
                    // find it still open.
                    SerialPortMethods.CloseSerialPort();


                    // When the sensors stop responding, SensorsNotRespondingException is raised. Every other listed failure
                    // is reported through SerialPortReadTimeOutException as a TimeoutException, whatever the actual cause was.
                    if (workerThreadException.SensorsNotRespondingException)
                    {
                        // An event without subscribers is null, so it is only raised when someone
                        // listens.
                        if (SensorsNotRespondingException != null)
                        {

                            SensorsNotRespondingException(this, EventArgs.Empty);
                        }

                    }
                    else
                    {
                        //Event handler for serial port read timeout
                        if (SerialPortReadTimeOutException != null)
                        {
                            // This event is raised with EventArgs.Empty as its first argument and
                            // a new TimeoutException as its second.
                            SerialPortReadTimeOutException(EventArgs.Empty,
                                new TimeoutException());
                        }
                    }

                    //The exception has been handled, so it is replaced by one without any exception set.
                    workerThreadException = new WorkerThreadException(
                        0,
                        new byte[1],
                        new byte[1],
                        new byte[1],
                        new byte[1],
                        -1,
                        false,
                        false,
                        false,
                        false,
                        false,
                        false);

                }
            }
            else
            {

                // Off the UI thread, this handler takes no arguments and is posted as it is to the
                // UI thread.
                DASD_ExitConfirmedHandler dASD_ExitConfirmedHandler =
                    new DASD_ExitConfirmedHandler(DASD_ExitConfirmed);
                this.BeginInvoke(dASD_ExitConfirmedHandler);
            }
        }
        //**************************************************************************************
        //End of Event Handler: DASD_ExitConfirmed()
        //**************************************************************************************




        //**************************************************************************************
        //Event Handler: WorkerThread_ExitConfirmed()
        //Worker Thread Methods
        //************************************************************************************** Description
        //Called when the worker thread has finished. Closes the serial port and
        //fires the SafeToDispose event.
        internal void WorkerThread_ExitConfirmed()
        {
            // The running flag is cleared at once on whatever thread calls, before marshalling, so
            // a later StartDemandAllSensorData can queue a new worker.
            bWorkerThreadRunning = false;


            // On the UI thread the port is closed and SafeToDispose is raised. Otherwise the call
            // is posted there and runs this method again.
            if (!this.InvokeRequired)
            {
                if (bDEBUG_WT_EC)
                { System.Console.WriteLine("\nSerialPortSupervisor.WorkerThread_ExitConfirmed() fires SafeToDispose event."); }

                // The port is closed before SafeToDispose is raised, so subscribers can dispose of this form
                // once the port is already released.
                SerialPortMethods.CloseSerialPort();
                // Without subscribers SafeToDispose is null and nothing is raised.
                if (SafeToDispose != null)
                {
                    SafeToDispose(this, EventArgs.Empty);
                }
            }
            else
            {
                // Posting with BeginInvoke lets the worker thread finish without waiting for the
                // UI thread.
                WorkerThread_ExitConfirmedHandler workerThread_ExitConfirmedHandler =
                    new WorkerThread_ExitConfirmedHandler(WorkerThread_ExitConfirmed);
                this.BeginInvoke(workerThread_ExitConfirmedHandler);
            }


        }

        //**************************************************************************************
        //End of Event Handler: WorkerThread_ExitConfirmed()
        //**************************************************************************************




        //**************************************************************************************
        //Event Handler: SensorChainDefinitionAltered()
        //************************************************************************************** Description
        //Sets the new order of the sensors in the chain. Sensors three and six are only
        //changed when they are not disabled.
        internal void SensorChainDefinitionAltered(
            object sender,
            enumTypeOfSensor s1,
            enumTypeOfSensor s2,
            enumTypeOfSensor s3,
            enumTypeOfSensor s4,
            enumTypeOfSensor s5,
            enumTypeOfSensor s6)
        {
            // The new sensor types are only recorded here. They take effect the next time
            // StartDemandAllSensorData builds the worker input.
            if (!this.InvokeRequired)
            {

                // Positions one, two, four and five always take the types they are given.
                SensorOneIs = s1;
                SensorTwoIs = s2;


                // The disabled state of position three is read from the configuration each time.
                // While it is disabled, SensorThreeIs keeps its previous type and s3 is ignored.
                mainMenuForm.ex.ReadSensorDisabledOrEnabled( 3, ref bSensor3_isDisabled );
                if (!bSensor3_isDisabled)
                {SensorThreeIs = s3;}


                // Positions four and five are updated without any disabled check.
                SensorFourIs = s4;
                SensorFiveIs = s5;

                mainMenuForm.ex.
                    ReadSensorDisabledOrEnabled( 6, ref bSensor6_isDisabled );
                // Position six follows the same rule as three: s6 is taken only when the stored
                // setting says the sensor is enabled.
                if (!bSensor6_isDisabled)
                {SensorSixIs = s6;}
            }
            else
            {
                // Off the UI thread, all six sensor types and the sender are posted in parameter
                // order, so the update runs on the UI thread.
                SensorChainDefinitionAlteredHandler sensorChainDefinitionAlteredHandler =
                    new SensorChainDefinitionAlteredHandler(SensorChainDefinitionAltered);
                this.BeginInvoke(sensorChainDefinitionAlteredHandler, new Object[] {
                                                    sender,
                                                    s1,
                                                    s2,
                                                    s3,
                                                    s4,
                                                    s5,
                                                    s6});
            }

        }
        //**************************************************************************************
        //End of Event Handler: SensorChainDefinitionAltered()
        //**************************************************************************************
        #endregion 
    }
}
