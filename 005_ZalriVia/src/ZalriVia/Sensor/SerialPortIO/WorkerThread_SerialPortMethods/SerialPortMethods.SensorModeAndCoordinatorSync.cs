/*
 * Drives a chain of sensors over the class's serial port from the worker thread: it changes sensor
 * modes by writing values to enumEEPROM_LocationNumber.Fourteen on sensors two and four,
 * resynchronizes the coordinator, and finds which sensor the coordinator links to directly.
 * ChangeSensorMode sends each write through SendCommand and retries it up to
 * iMaxNumberOfTimesToRepeatEEPROMcommands times, and it reports its result through a ref flag, not
 * a return value. Both SynchronizeCoordinator overloads run the same handshake: flush, broadcast
 * 0xFF frames, wait, flush again, then expect one 0xFF byte back. The link check reads the
 * coordinator's NEXT address with Read_NEXT and confirms the back-link with Read_PREV_AndCompare.
 * SerialPortMethods is a static class, so bCommandSuccessful, ReadCommandReturn, the fLaser fields
 * and the debug switches are static state shared by every method here and by the rest of the
 * class.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;               //Need these two 'using' namespaces for something related to callbacks to the GUI from the Amp

using ClassDefinitionsOfHardware;
using System.IO.Ports;

using System.Collections; //Used for passing Queues between threads
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {
        //===================================================================================================================
        //===================================================================================================================
        //===================================================================================================================
        private static void ChangeSensorMode(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,
            ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref object sender,
            enumTypeOfSensorMode TypeOfSensorModeIncoming,
            ref bool _bMethodSuccessful
            )
        {
            //Returns false from catch statement if something goes wrong

            try
            {
                // Console tracing is gated by bDEBUG_CSM and has no effect on what is sent to the
                // sensors.
                if (bDEBUG_CSM)
                {
                    Console.WriteLine("\nChangeSensorMode() entered with seleted mode =" + TypeOfSensorModeIncoming.ToString());
                }

                // The result starts as true and only a failed attempt clears it. Any path that
                // sends nothing therefore reports success: the target sensor is not configured,
                // the retry count is zero, or the mode falls into the default branch.
                bool bMethodSuccessful = true; //If things are OK, then this is set to true.

                // The outer switch accepts only these five modes. Each of them clears the fLaser
                // fields after its writes, and anything else falls to default without touching the
                // port.
                switch (TypeOfSensorModeIncoming)
                {
                    case enumTypeOfSensorMode.AllSensorsIn_NormalMode:
                    case enumTypeOfSensorMode.OneSensorIn_CompassMode:
                    case enumTypeOfSensorMode.OneSensorIn_LaserMode:
                    case enumTypeOfSensorMode.COMMAND_TurnOnLaser:
                    case enumTypeOfSensorMode.COMMAND_TurnOFFLaser:
                        #region TypeOfSensorModeIncoming correct

                        //Now change sensor modes
                        //Re set the CM laser sensor mode
                        enumTypeOfSensorMode TypeOfSensorMode = TypeOfSensorModeIncoming;
                        // The inner switch picks the sensor and the value to write. Laser mode and
                        // the laser-on command share one branch, so both write 64 to sensor four.
                        switch (TypeOfSensorMode)
                        {
                            case enumTypeOfSensorMode.COMMAND_TurnOnLaser:
                            case enumTypeOfSensorMode.OneSensorIn_LaserMode:

                                #region Turn laser ON
                                // The write goes out only when sensor four is configured as
                                // ArmLaserSensor. Otherwise this branch sends nothing and
                                // bMethodSuccessful stays true.
                                if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                                {
                                    //Laser sensor is connected - activate it
                                    for (int indexSS = 0; indexSS < iMaxNumberOfTimesToRepeatEEPROMcommands; indexSS++)
                                    {
                                        //Try to turn LaserOn
                                        bCommandSuccessful = SendCommand(
                                                                         enumCommandNumber.Five,
                                                                         enumSensorNumber.Four,
                                                                         (byte)enumEEPROM_LocationNumber.Fourteen,
                                                                         64, 0, 0,  //64 is "laser mode on".
                                                                         demandAllSensorData_Input.offset,
                                                                         ref ReadCommandReturn);

                                        // An attempt counts only if the send succeeded, reply byte
                                        // 0 equals 79, and reply byte 1 echoes the 64 just
                                        // written. Example with three retries: the first two
                                        // replies carry a wrong byte 1, so the flag is false
                                        // twice; the third matches, so it becomes true and the
                                        // loop stops.
                                        if ((bCommandSuccessful == true) && (ReadCommandReturn[0] == 79) && (ReadCommandReturn[1] == 64))
                                        {
                                            bMethodSuccessful = true;
                                            // Leaving on the first matching reply keeps the sensor
                                            // from being written again once it has confirmed the
                                            // value.
                                            break;
                                        }
                                        else
                                        {
                                            // Each failed attempt sets the flag to false, so if
                                            // every attempt fails, the last one leaves false as
                                            // the result.
                                            bMethodSuccessful = false;
                                        }
                                    } // end of for loop

                                    if (bDEBUG_CSM)
                                    {
                                        if (bCommandSuccessful == false)
                                        {
                                            Console.WriteLine("\nChangeSensorMode(): Sensor#4. Failed to turn on laser.");
                                        }
                                        else
                                        {
                                            Console.WriteLine("\nChangeSensorMode(): Sensor#4. Laser successfully turned on.");
                                        }
                                    }

                                }
                                break;
                                #endregion Turn laser ON
                            case enumTypeOfSensorMode.COMMAND_TurnOFFLaser:
                                #region Turn laser OFF
                                // The laser-off command uses the same guard as laser-on and writes
                                // 0 instead of 64. It sends nothing if sensor four is not an
                                // ArmLaserSensor.
                                if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                                {
                                    //Laser sensor is connected - deactivate it
                                    for (int indexSS = 0; indexSS < iMaxNumberOfTimesToRepeatEEPROMcommands; indexSS++)
                                    {
                                        //Try to turn laser off
                                        bCommandSuccessful = SendCommand(
                                                                         enumCommandNumber.Five,
                                                                         enumSensorNumber.Four,
                                                                         (byte)enumEEPROM_LocationNumber.Fourteen,
                                                                         0, 0, 0,
                                                                         demandAllSensorData_Input.offset,
                                                                         ref ReadCommandReturn);

                                        // Here byte 1 must echo the 0 that was written, and byte 0
                                        // is checked against the same 79 as in the laser-on
                                        // branch.
                                        if ((bCommandSuccessful == true) && (ReadCommandReturn[0] == 79) && (ReadCommandReturn[1] == 0))
                                        {
                                            bMethodSuccessful = true;
                                            break;
                                        }
                                        else
                                        {
                                            bMethodSuccessful = false;
                                        }

                                    } // end of for loop

                                    if (bDEBUG_CSM)
                                    {
                                        // This trace reports bMethodSuccessful, which reflects
                                        // both the send result and the reply bytes of the last
                                        // attempt.
                                        if (bMethodSuccessful == false)
                                        {
                                            Console.WriteLine("\nChangeSensorMode(): Sensor#4. Failed to turn off laser.");
                                        }
                                        else
                                        {
                                            Console.WriteLine("\nChangeSensorMode(): Sensor#4. Laser successfully turned off.");
                                        }
                                    }

                                }
                                break;
                                #endregion Turn laser Off
                            case enumTypeOfSensorMode.OneSensorIn_CompassMode: //Put sensor #2 in compass mode 
                                #region Turn Sensor#2's 'CompassOn'
                                if (bDEBUG_CSM)
                                {
                                    Console.WriteLine("\nChangeSensorMode(): Trying to activate CompassMode.");
                                }

                                // Compass mode is written only when sensor two is configured as
                                // PitchRollCompassSensor; otherwise the result stays true.
                                if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                                {
                                    for (int indexSS = 0; indexSS < iMaxNumberOfTimesToRepeatEEPROMcommands; indexSS++)
                                    {
                                        //Set compass mode on
                                        bCommandSuccessful = SendCommand(
                                                                         enumCommandNumber.Five,
                                                                         enumSensorNumber.Two,
                                                                         (byte)enumEEPROM_LocationNumber.Fourteen,
                                                                         0x80, 0, 0,
                                                                         demandAllSensorData_Input.offset,
                                                                         ref ReadCommandReturn);

                                        // The value written is 0x80, which is 128 in decimal, so
                                        // reply byte 1 must echo 128. Reply byte 0 is compared
                                        // with 47 here, not the 79 used for sensor four.
                                        if ((bCommandSuccessful == true) && (ReadCommandReturn[0] == 47) && (ReadCommandReturn[1] == 128))
                                        {
                                            bMethodSuccessful = true;
                                            break;
                                        }
                                        else
                                        {
                                            bMethodSuccessful = false;
                                        }
                                    } // end of for loop

                                    if (bDEBUG_CSM)
                                    {
                                        if (bMethodSuccessful == true)
                                        {
                                            Console.WriteLine("\nChangeSensorMode(): CompassMode successfully activated for sensor#2.");
                                        }
                                        else
                                        {
                                            Console.WriteLine("\nChangeSensorMode(): Activating CompassMode sensor#2 failed.");
                                        }
                                    }

                                }
                                break;
                                #endregion Turn Sensor#2's 'CompassOn

                            // Normal mode writes 0 to both sensor four and sensor two, when each
                            // is configured, clearing whatever value the laser or compass branches
                            // set.
                            case enumTypeOfSensorMode.AllSensorsIn_NormalMode:
                                #region Turn Sensor#2 to NormalMode
                                //Laser sensor is connected - deactivate it
                                if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                                {
                                    //Laser sensor is connected - deactivate it
                                    for (int indexSS = 0; indexSS < iMaxNumberOfTimesToRepeatEEPROMcommands; indexSS++)
                                    {
                                        // The retry loop matches the laser-off branch, with the
                                        // same command, location and value of 0.
                                        bCommandSuccessful = SendCommand(
                                                                         enumCommandNumber.Five,
                                                                         enumSensorNumber.Four,
                                                                         (byte)enumEEPROM_LocationNumber.Fourteen,
                                                                         0, 0, 0,
                                                                         demandAllSensorData_Input.offset,
                                                                         ref ReadCommandReturn);

                                        // In this branch only SendCommand's return value decides
                                        // success; the reply bytes in ReadCommandReturn are not
                                        // inspected.
                                        if (bCommandSuccessful == false)
                                        {
                                            bMethodSuccessful = false;
                                        }
                                        else
                                        {
                                            bMethodSuccessful = true;
                                            break;
                                        }

                                    } // end of for loop
                                }

                                //Sensor#2 is connected - deactivate comass mode if needed
                                bool bSensorFourInNormalMode = bMethodSuccessful;
                                // This check starts from whatever sensor four left in
                                // bMethodSuccessful, which is still true if sensor four was not
                                // configured as a laser.
                                if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                                {
                                    //Sensor#2 is connected - deactivate comass mode if needed
                                    for (int indexSS = 0; indexSS < iMaxNumberOfTimesToRepeatEEPROMcommands; indexSS++)
                                    {
                                        // This second write sets the flag again. Sensor four's
                                        // result is kept aside and combined with it below, so a
                                        // failure on either sensor reports failure.
                                        bCommandSuccessful = SendCommand(
                                                                         enumCommandNumber.Five,
                                                                         enumSensorNumber.Two,
                                                                         (byte)enumEEPROM_LocationNumber.Fourteen,
                                                                         0, 0, 0,
                                                                         demandAllSensorData_Input.offset,
                                                                         ref ReadCommandReturn);

                                        if (bCommandSuccessful == false)
                                        {
                                            bMethodSuccessful = false;
                                        }
                                        else
                                        {
                                            bMethodSuccessful = true;
                                            break;
                                        }
                                    } // End of for loop
                                }
                                // Combined result: sensor four succeeds (true) and sensor two
                                // fails every attempt (false), so the mode change reports false.
                                // If sensor two is absent, bMethodSuccessful still holds sensor
                                // four's result and is ANDed with itself. If neither sensor is
                                // configured, the result is true && true = true.
                                bMethodSuccessful = bMethodSuccessful && bSensorFourInNormalMode;

                                #endregion Turn Sensor#2 to NormalMode
                                break;
                        }

                        // All five fLaser fields are set to zero after any accepted mode, whether
                        // or not the writes succeeded. The default branch leaves them unchanged.
                        fLaser_SensorOne = 0;
                        fLaser_SensorTwo = 0;
                        fLaser_SensorThree = 0;
                        fLaser_SensorFour = 0;
                        fLaser_SensorFive = 0;

                        break;
                        #endregion
                    // An unrecognized mode sends nothing, clears nothing, and leaves
                    // bMethodSuccessful at its starting value of true.
                    default:
                        #region TypeOfSensorModeIncoming WRONG! Return w/o checking anything
                        if (bDEBUG_CSM)
                        {
                            Console.WriteLine("\nChangeSensorMode(): Wrong 'TypeOfSensorModeIncoming'. Doing nothing.");
                        }
                        break;
                        #endregion

                } //End switch

                // The caller's flag is written only here and in the catch block, so it is not
                // updated while the retries are still running.
                _bMethodSuccessful = bMethodSuccessful;
            }
            catch (Exception genException)
            {
                // Any exception from SendCommand or the port reports failure. Whether the fLaser
                // fields were already zeroed depends on where the exception was thrown.
                _bMethodSuccessful = false;

                genException.ToString();
                if (bDEBUG_CSM)
                {
                    Console.WriteLine("\nSerialPortMethods.ChangeSensorMode(): Exception.");
                    Console.WriteLine(genException.ToString());
                }
            }

        }
        //===================================================================================================================
        //Wait until coordinator has finished reading all sensors. Coordinator is typically the LAST to respond.
        private static bool SynchronizeCoordinator(ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne)
        {
            //Returns FALSE IF CANNOT synchronize

            try
            {
                // Tracing for this overload is gated by bDEBUG_CIS, not bDEBUG_CSM.
                if (bDEBUG_CIS) { Console.WriteLine("\nEntering SynchronizeCoordinator()."); }

                // Flushing both buffers first keeps bytes left over from earlier traffic from
                // being read as the coordinator's reply.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                //SET ALL SENSORS TO RESEND:
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                // Two identical four-byte frames of 0xFF go out back to back. The thread then
                // sleeps for iSleepTimeInMSToAwaitMessageReplyFromCoordinator milliseconds, giving
                // the chain time to react before the buffers are cleared.
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);

                // The second flush discards anything that arrived during the sleep, so the
                // single-byte Read below can only see the answer to the lone 0xFF written next.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                //REQUEST COORDINATOR TO CONFIRM THAT IT HAS REQUESTED ALL DATA FROM ALL SENSORS
                _serialPort.Write(new byte[] { 0xFF }, 0, 1);

                try
                {
                    // SerialPort.Read blocks until at least one byte arrives or ReadTimeout
                    // elapses. A timeout raises TimeoutException, which the inner catch turns into
                    // a false result.
                    iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte1, 0, 1);
                    iNumberOfBytesRead = 1;

                    // Only an echoed 0xFF counts as synchronized; any other byte value returns
                    // false.
                    if (DummyReadArrayByte1[0] == 0xFF)
                    {
                        if (bDEBUG_CIS) { Console.WriteLine("\nSynchronizeCoordinator(): Reply 0xFF confirmed. Returning 'true'."); }
                        // Recording the outcome on the progress object lets later code that holds
                        // this object see whether the coordinator was synchronized.
                        workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = true;
                        return true;
                    }
                    else
                    { //Coordinator reply is not 255 - ERROR
                        if ((bDEBUG_CIS) || (bDEBUG_ExOnly)) { Console.WriteLine("\nSynchronizeCoordinator(): Returning 'false'. Reply = {0:X}", DummyReadArrayByte1); }
                        // A wrong reply clears CoordinatorIsSynchronized, so the flag never stays
                        // true from an earlier successful handshake.
                        workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;

                        return false;
                    }
                }
                catch (TimeoutException tcexception)
                {
                    tcexception.ToString();
                    if (bDEBUG_CIS) { Console.WriteLine("\nSynchronizeCoordinator(): Exception synchronizing Coordinator."); }

                    // A timeout also clears the flag, which separates a silent coordinator from an
                    // exception raised before the read.
                    workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;

                    return false;
                }
            }
            catch (Exception genException)
            {
                genException.ToString();

                if (bDEBUG_CIS)
                {
                    Console.WriteLine("\nSynchronizeCoordinator(): Exception ");
                    Console.WriteLine(genException.ToString());
                }

                // This catches other failures from the port calls, such as the
                // InvalidOperationException SerialPort raises when the port is not open. It clears
                // the flag the same way.
                workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;

                return false;
            }
        }
        /// <summary>
        /// The handshake here is identical byte for byte, but no progress object is touched and the
        /// caller only gets the bool. A change to the handshake has to be made in both overloads.
        /// </summary>
        private static bool SynchronizeCoordinator() //Overload the above method
        {
            //Returns FALSE IF CANNOT synchronize

            try
            {
                if (bDEBUG_CIS) { Console.WriteLine("\nEntering SynchronizeCoordinator()."); }

                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                //SET ALL SENSORS TO RESEND:
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                // This overload waits the same iSleepTimeInMSToAwaitMessageReplyFromCoordinator as
                // the first, and the flush after the sleep serves the same purpose.
                Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);

                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                //REQUEST COORDINATOR TO CONFIRM THAT IT HAS REQUESTED ALL DATA FROM ALL SENSORS
                _serialPort.Write(new byte[] { 0xFF }, 0, 1);

                try
                {
                    // This overload reads into the same shared DummyReadArrayByte1 buffer as the
                    // first, and a timeout here is handled by the inner catch below.
                    iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte1, 0, 1);
                    iNumberOfBytesRead = 1;

                    // As in the first overload, only a reply of 0xFF yields true.
                    if (DummyReadArrayByte1[0] == 0xFF)
                    {
                        if (bDEBUG_CIS) { Console.WriteLine("\nSynchronizeCoordinator(): Reply 0xFF confirmed. Returning 'true'."); }
                        return true;
                    }
                    else
                    { //Coordinator reply is not 255 - ERROR
                        if ((bDEBUG_CIS) || (bDEBUG_ExOnly)) { Console.WriteLine("\nSynchronizeCoordinator(): Returning 'false'. Reply = {0:X}", DummyReadArrayByte1); }
                        return false;
                    }
                }
                catch (TimeoutException tcexception)
                {
                    tcexception.ToString();
                    if (bDEBUG_CIS) { Console.WriteLine("\nSynchronizeCoordinator(): Exception synchronizing Coordinator."); }

                    // A timeout returns false with no other side effect.
                    return false;
                }
            }
            catch (Exception genException)
            {
                genException.ToString();
                if (bDEBUG_CIS)
                {
                    Console.WriteLine("\nSynchronizeCoordinator(): Exception ");
                    Console.WriteLine(genException.ToString());
                }

                // Any other exception also returns false, and no shared state is changed.
                return false;
            }
        }
        //===================================================================================================================
        private static void CheckWhichSensorTheCoordinatorIsRunningADirectLinkWith(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,
            ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref object sender, ref enumSensorNumber _DirectSingleSensorLinkRunningWith, ref bool bCoordinatorStillConnected)
        {
            // The coordinator is assumed connected, and the flag is cleared only when reading its
            // NEXT address fails.
            bCoordinatorStillConnected = true;

            //SENSOR ZERO IS THE COORDINATOR - DETERMINE WHICH SENSOR IT IS TALKING TO:
            byte[] DummyArrayByte = new byte[8];

            // The starting value NONE_SO_EXIT stands when bytes 6 and 7 of the reply match none of
            // the five sensor numbers.
            enumSensorNumber SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.NONE_SO_EXIT;

            // Sensor number zero addresses the coordinator. Read_NEXT fills the local eight-byte
            // buffer and reports through the shared bCommandSuccessful field.
            Read_NEXT(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref DummyArrayByte, ref bCommandSuccessful);

            // Bytes 6 and 7 must both hold the same sensor number from 1 to 5. For example, 3 and
            // 3 maps to sensor Three, while 3 and 2, or 6 and 6, give NONE_SO_EXIT.
            if (bCommandSuccessful)
            {
                //***************************************************************
                if ((DummyArrayByte[6] == 1) && (DummyArrayByte[7] == 1))
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.One;
                }
                else if ((DummyArrayByte[6] == 2) && (DummyArrayByte[7] == 2))
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Two;
                }
                else if ((DummyArrayByte[6] == 3) && (DummyArrayByte[7] == 3))
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Three;
                }
                else if ((DummyArrayByte[6] == 4) && (DummyArrayByte[7] == 4))
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Four;
                }
                else if ((DummyArrayByte[6] == 5) && (DummyArrayByte[7] == 5))
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Five;
                }
                else
                {
                    // Mismatched bytes or a number outside 1 to 5 leave no sensor selected, and
                    // each case of the switch below then reports NONE_SO_EXIT.
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.NONE_SO_EXIT;
                }


                if (bDEBUG_CSSDFC) { Console.WriteLine("\nCheckWhichSensorTheCoordinatorIsRunningADirectLinkWith():  SensorOfWhichNEXTadrOfCoordiantorPointsTo = " + SensorOfWhichNEXTadrOfCoordiantorPointsTo.ToString()); }

                // A direct link is accepted only when the coordinator's NEXT points at the sensor
                // configured as last in the chain. If the configured value matches none of these
                // cases, _DirectSingleSensorLinkRunningWith keeps whatever value the caller passed
                // in.
                switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
                {
                    case enumAddressOfLastSensorInChain.One:
                        if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.One)
                        {
                            // When the addresses agree, Read_PREV_AndCompare checks the sensor's
                            // PREV link against SN_Coordinator. Its outcome is read from
                            // bCommandSuccessful, which it overwrites.
                            Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.One, SN_Coordinator, ref bCommandSuccessful);
                            //if command is unsuccessful, then there is some problem
                            if (bCommandSuccessful)
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.One;
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }

                        }
                        else
                        {
                            // The coordinator points somewhere other than the configured last
                            // sensor, so no direct link is reported.
                            _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                        }
                        break;
                    // Cases Two through Five repeat case One with their own sensor number.
                    // Example: bytes 6 and 7 are 2, the last sensor is Two, and the PREV check
                    // succeeds, so the result is Two.
                    case enumAddressOfLastSensorInChain.Two:
                        if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Two)
                        {
                            Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Coordinator, ref bCommandSuccessful);
                            //if command is unsuccessful, then there is some problem
                            if (bCommandSuccessful)
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.Two;
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        else
                        {
                            _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                        }
                        break;
                    // The same pattern is applied for sensor three.
                    case enumAddressOfLastSensorInChain.Three:
                        if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Three)
                        {
                            Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Coordinator, ref bCommandSuccessful);
                            //if command is unsuccessful, then there is some problem
                            if (bCommandSuccessful)
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.Three;
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        else
                        {
                            _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                        }
                        break;
                    // The same pattern is applied for sensor four.
                    case enumAddressOfLastSensorInChain.Four:
                        if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Four)
                        {
                            Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Coordinator, ref bCommandSuccessful);
                            //if command is unsuccessful, then there is some problem
                            if (bCommandSuccessful)
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.Four;
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        else
                        {
                            _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                        }
                        break;
                    // The same pattern is applied for sensor five, the highest number the mapping
                    // above recognizes.
                    case enumAddressOfLastSensorInChain.Five:
                        if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Five)
                        {
                            Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Coordinator, ref bCommandSuccessful);
                            //if command is unsuccessful, then there is some problem
                            if (bCommandSuccessful)
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.Five;
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        else
                        {
                            _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                        }
                        break;

                } //end switch

                // This trace shows the final choice, which is one of the five sensors or
                // NONE_SO_EXIT, or the caller's original value if no case matched.
                if (bDEBUG_CSSDFC) { Console.WriteLine("\nCheckWhichSensorTheCoordinatorIsRunningADirectLinkWith():  _DirectSingleSensorLinkRunningWith = " + _DirectSingleSensorLinkRunningWith.ToString()); }
            }
            else
            {
                // When the NEXT read fails, only the connection flag changes.
                // _DirectSingleSensorLinkRunningWith is not assigned on this path and keeps the
                // caller's value.
                bCoordinatorStillConnected = false;
                if (bDEBUG_CSSDFC) { Console.WriteLine("\nCheckWhichSensorTheCoordinatorIsRunningADirectLinkWith():  Failed to read NEXT adr of Coordiantor"); }
            }
        }
    }
}
