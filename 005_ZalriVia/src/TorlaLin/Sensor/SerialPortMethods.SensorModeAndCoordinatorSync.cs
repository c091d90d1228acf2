/*
 * Drives a chain of serial-port sensors behind a coordinator. It switches sensor modes with
 * retried commands, checks that the coordinator still echoes a handshake byte, and finds out which
 * sensor the coordinator is linked to directly. All three parts share the class's static fields:
 * _serialPort for I/O, and bCommandSuccessful, ReadCommandReturn and DummyReadArrayByte1 as
 * scratch results that every call overwrites, so a result must be checked straight after the call
 * that set it. The link check calls Read_NEXT first and Read_PREV_AndCompare second, because the
 * second step needs the sensor found by the first. ChangeSensorMode and both
 * SynchronizeCoordinator overloads catch exceptions and turn them into a false result instead of
 * throwing.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        #region "CHANGE SENSOR MODE"

        /// <summary>
        /// Sends the command for the requested mode to the sensor that mode concerns and reports
        /// the outcome through _bMethodSuccessful, not through a return value. Every handled mode
        /// ends by zeroing the five fLaser_ fields. An unknown mode returns early and leaves those
        /// fields unchanged.
        /// </summary>
        static private void ChangeSensorMode(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, enumTypeOfSensorMode TypeOfSensorModeIncoming, ref bool _bMethodSuccessful)
        {
            try
            {
                if (bDEBUG_CSM) System.Console.WriteLine("\nChangeSensorMode() entered with seleted mode =" + TypeOfSensorModeIncoming.ToString());

                { // START CHANGE SENSOR MODE

                    // Starts true, so a mode whose target sensor is not fitted sends no command at
                    // all and still reports success. For example, OneSensorIn_LaserMode when
                    // sensor four is not ArmLaserSensor skips the whole block and
                    // _bMethodSuccessful becomes true.
                    bool bSensorIsInNormalMode = true;

                    switch (TypeOfSensorModeIncoming)
                    {
                        // The laser mode and the explicit turn-on command share one path, so both
                        // send the same command to sensor four.
                        case enumTypeOfSensorMode.OneSensorIn_LaserMode:
                        case enumTypeOfSensorMode.COMMAND_TurnOnLaser:
                            {
                                // Only sensor four is ever sent the laser commands, and only when
                                // it is configured as ArmLaserSensor.
                                if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                                {
                                    // Retries up to iMaxNumberOfTimesToRepeatEEPROMcommands times
                                    // and stops at the first accepted reply. The flag therefore
                                    // ends false only if every attempt was rejected. With three
                                    // tries where the first fails and the second passes, the loop
                                    // exits after the second try with true.
                                    for (int KK = 0; KK < iMaxNumberOfTimesToRepeatEEPROMcommands; KK++)
                                    {
                                        // SendCommand fills the shared ReadCommandReturn by ref,
                                        // which is why it is checked on the very next line before
                                        // any other command can overwrite it.
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.Four, 14, 64, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        // A reply counts only if the transport succeeded, the
                                        // first byte is 79, and the second byte equals the 64 just
                                        // sent. A successful transport with any other bytes still
                                        // counts as a failed attempt.
                                        if (bCommandSuccessful && ReadCommandReturn[0] == 79 && ReadCommandReturn[1] == 64)
                                        {
                                            bSensorIsInNormalMode = true;
                                            break;
                                        }
                                        else
                                        {
                                            bSensorIsInNormalMode = false;
                                        }
                                    }
                                    if (bDEBUG_CSM)
                                    {
                                        if (!bCommandSuccessful)
                                        {
                                            System.Console.WriteLine("\nChangeSensorMode(): Sensor#4. Failed to turn on laser.");
                                        }
                                        else
                                        {
                                            System.Console.WriteLine("\nChangeSensorMode(): Sensor#4. Laser successfully turned on.");
                                        }
                                    }
                                }    // demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor 
                            }
                            break;
                        // Turn-off uses the same command as turn-on but sends 0 in the slot where
                        // turn-on sends 64, and the reply check changes to match.
                        case enumTypeOfSensorMode.COMMAND_TurnOFFLaser:
                            {
                                if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                                {
                                    for (int KK = 0; KK < iMaxNumberOfTimesToRepeatEEPROMcommands; KK++)
                                    {
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.Four, 14, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        // Accepted when the first reply byte is 79 and the second
                                        // byte echoes the 0 that was sent.
                                        if (bCommandSuccessful && ReadCommandReturn[0] == 79 && ReadCommandReturn[1] == 0)
                                        {
                                            bSensorIsInNormalMode = true;
                                            break;
                                        }
                                        else
                                        {
                                            bSensorIsInNormalMode = false;
                                        }
                                    }
                                    if (bDEBUG_CSM)
                                    {
                                        // Unlike the turn-on branch, this message follows the
                                        // accepted-reply flag, so a reply whose bytes do not match
                                        // is logged as a failure.
                                        if (!bSensorIsInNormalMode)
                                        {
                                            System.Console.WriteLine("\nChangeSensorMode(): Sensor#4. Failed to turn off laser.");
                                        }
                                        else
                                        {
                                            System.Console.WriteLine("\nChangeSensorMode(): Sensor#4. Laser successfully turned off.");
                                        }
                                    }
                                }    // demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor 
                            }
                            break;
                        // Compass mode is aimed at sensor two only, not sensor four.
                        case enumTypeOfSensorMode.OneSensorIn_CompassMode:
                            {
                                if (bDEBUG_CSM) System.Console.WriteLine("\nChangeSensorMode(): Trying to activate CompassMode.");

                                // Sent only when sensor two is configured as
                                // PitchRollCompassSensor; otherwise the flag stays true and
                                // nothing is written to the port.
                                if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                                {
                                    for (int KK = 0; KK < iMaxNumberOfTimesToRepeatEEPROMcommands; KK++)
                                    {
                                        // Sends 128 in the same slot the laser commands use,
                                        // addressed to sensor two.
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.Two, 14, 128, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        // Sensor two's accepted reply starts with 47 rather than
                                        // the 79 used for sensor four, and its second byte must
                                        // echo the 128 sent.
                                        if (bCommandSuccessful && ReadCommandReturn[0] == 47 && ReadCommandReturn[1] == 128)
                                        {
                                            bSensorIsInNormalMode = true;
                                            break;
                                        }
                                        else
                                        {
                                            bSensorIsInNormalMode = false;
                                        }
                                    }
                                    if (bDEBUG_CSM)
                                    {
                                        if (bSensorIsInNormalMode)
                                        {
                                            System.Console.WriteLine("\nChangeSensorMode(): CompassMode successfully activated for sensor#2.");
                                        }
                                        else
                                        {
                                            System.Console.WriteLine("\nChangeSensorMode(): Activating CompassMode sensor#2 failed.");
                                        }
                                    }
                                }    // demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor 
                            }
                            break;

                        // Sends 0 to sensor four (if it is a laser) and then to sensor two (if it
                        // is a compass). Here any transport success is accepted; the reply bytes
                        // are not compared.
                        case enumTypeOfSensorMode.AllSensorsIn_NormalMode:
                            {
                                if (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor)
                                {
                                    for (int KK = 0; KK < iMaxNumberOfTimesToRepeatEEPROMcommands; KK++)
                                    {
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.Four, 14, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        if (bCommandSuccessful)
                                        {
                                            bSensorIsInNormalMode = true;
                                            break;
                                        }
                                        else
                                        {
                                            bSensorIsInNormalMode = false;
                                        }
                                    }
                                }    // demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.ArmLaserSensor 
                                // Sensor two runs after sensor four, so sensor four's result is
                                // kept aside and combined with sensor two's result. A failure on
                                // either sensor reports failure.
                                bool bSensorFourInNormalMode = bSensorIsInNormalMode;
                                if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor)
                                {
                                    for (int KK = 0; KK < iMaxNumberOfTimesToRepeatEEPROMcommands; KK++)
                                    {
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.Two, 14, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        if (bCommandSuccessful)
                                        {
                                            bSensorIsInNormalMode = true;
                                            break;
                                        }
                                        else
                                        {
                                            bSensorIsInNormalMode = false;
                                        }
                                    }
                                }    // demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.PitchRollCompassSensor 
                                // Combines the results so that either failure reports failure. If
                                // four fails (false) and two succeeds (true), the result is false.
                                // If neither sensor is fitted, both values stay at the initial
                                // true and the result is true.
                                bSensorIsInNormalMode = bSensorIsInNormalMode && bSensorFourInNormalMode;
                            }
                            break;
                        // An unrecognised mode returns at once with the initial true. It skips the
                        // laser reset below and sends nothing.
                        default:
                            {
                                if (bDEBUG_CSM) System.Console.WriteLine("\nChangeSensorMode(): Wrong 'TypeOfSensorModeIncoming'. Doing nothing.");
                                _bMethodSuccessful = bSensorIsInNormalMode;
                                return;
                            }
                    }    // switch (TypeOfSensorModeIncoming)


                    // All five laser readings are cleared after any handled mode, whatever the
                    // command outcome, so values read before the switch are not carried over.
                    fLaser_SensorOne = 0;
                    fLaser_SensorTwo = 0;
                    fLaser_SensorThree = 0;
                    fLaser_SensorFour = 0;
                    fLaser_SensorFive = 0;

                    // Reached only after a handled mode; this carries the combined or last-attempt
                    // result to the caller.
                    _bMethodSuccessful = bSensorIsInNormalMode;

                }// END CHANGE SENSOR MODE

            }
            catch (System.Exception ex)
            {
                // Any exception from SendCommand or from indexing the reply reports failure. An
                // exception thrown inside the switch also skips the laser reset above.
                _bMethodSuccessful = false;
                ex.ToString();
                if (bDEBUG_CSM)
                {
                    System.Console.WriteLine("\nSerialPortMethods.ChangeSensorMode(): Exception.");
                    System.Console.WriteLine(ex.ToString());
                }
            }

        }//method
        #endregion


        #region "SYNCHRONIZE_COORDINATOR"
        /// <summary>
        /// Same handshake as the parameterless overload, but it also records the result in
        /// workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized. Every exit path, including
        /// both exception paths, sets that flag before returning.
        /// </summary>
        static private bool SynchronizeCoordinator(ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne)
        {
            try
            {
                if (bDEBUG_CIS) System.Console.WriteLine("\nEntering SynchronizeCoordinator().");

                // Both buffers are cleared first so that bytes left over from earlier traffic
                // cannot be read as the handshake echo.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                // WRITE 4 0xFF TO SIGNAL THAT WE WANT TO ESTABLISH CONTACT WITH THE COORDINATOR
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);   // USED TO TEST ROLLOVER OF BUFFER

                // DO NOT READ ANY RESULTS
                System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);

                // DISCARD ANY EXTRA READ-DATA AND DO A TEST:
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                // One 0xFF is the actual test; the coordinator is expected to answer with the same
                // byte.
                _serialPort.Write(new byte[] { 0xFF }, 0, 1);

                try
                {
                    // SerialPort.Read blocks until at least one byte arrives or ReadTimeout
                    // passes. If no byte arrives in time it throws TimeoutException, which is
                    // caught below and gives false.
                    iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte1, 0, 1);
                    iNumberOfBytesRead = 1;  // WILL BE 0 OR HIGHER, SO TO QUALIFY FOR LATER CODE WE NEED AT LEAST 1 BYTE.

                    // Only an exact 0xFF echo means synchronised. A reply of 0x3A, for example, is
                    // logged as 3A through the {0:X} hex format and returns false.
                    if (DummyReadArrayByte1[0] == 0xFF)
                    {
                        if (bDEBUG_CIS) System.Console.WriteLine("\nSynchronizeCoordinator(): Reply 0xFF confirmed. Returning 'true'.");
                        // Set before returning so that callers holding this progress object can
                        // see the synchronised state.
                        workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = true;
                        return true;
                    }
                    else
                    {
                        if (bDEBUG_CIS || bDEBUG_ExOnly) System.Console.WriteLine("\nSynchronizeCoordinator(): Returning 'false'. Reply = {0:X}", DummyReadArrayByte1[0]);
                        workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;
                        return false;
                    }
                }
                catch (System.TimeoutException ex)
                {
                    ex.ToString();
                    // A timeout means the coordinator sent nothing within ReadTimeout, so the link
                    // is treated as not synchronised.
                    if (bDEBUG_CIS) System.Console.WriteLine("\nSynchronizeCoordinator(): Exception synchronizing Coordinator.");
                    workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                // Catches failures outside the read, such as Discard or Write throwing an
                // InvalidOperationException on a port that is not open.
                ex.ToString();
                if (bDEBUG_CIS)
                {
                    System.Console.WriteLine("\nSynchronizeCoordinator(): Exception ");
                    System.Console.WriteLine(ex.ToString());
                }
                // The flag is cleared here too, so a failed attempt never leaves an earlier true
                // in place.
                workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;
                return false;
            }
        }

        // USED TO CHECK IF COORDINATOR IS STILL ALIVE, HENCE THE RETURN BOOLEAN
        static private bool SynchronizeCoordinator()
        {
            // Runs the same sequence as the overload above but changes no progress state, so it
            // can test whether the coordinator still answers without altering what has been
            // recorded.
            try
            {
                if (bDEBUG_CIS) System.Console.WriteLine("\nEntering SynchronizeCoordinator().");

                // Clears stale bytes so that the echo check below cannot match old traffic.
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                // WRITE 4 0xFF TO SIGNAL THAT WE WANT TO ESTABLISH CONTACT WITH THE COORDINATOR
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                _serialPort.Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);   // USED TO TEST ROLLOVER OF BUFFER

                // DO NOT READ ANY RESULTS
                System.Threading.Thread.Sleep(iSleepTimeInMSToAwaitMessageReplyFromCoordinator);

                // DISCARD ANY EXTRA READ-DATA AND DO A TEST:
                _serialPort.DiscardInBuffer();
                _serialPort.DiscardOutBuffer();

                _serialPort.Write(new byte[] { 0xFF }, 0, 1);

                try
                {
                    // Blocks for at most ReadTimeout; if nothing arrives, TimeoutException is
                    // caught below and the method returns false.
                    iNumberOfBytesRead = _serialPort.Read(DummyReadArrayByte1, 0, 1);   // READS 0xFF
                    iNumberOfBytesRead = 1; ;  // WILL BE 0 OR HIGHER, SO TO QUALIFY FOR LATER CODE WE NEED AT LEAST 1 BYTE.

                    // Alive only if the single byte read back is exactly 0xFF; any other byte
                    // returns false.
                    if (DummyReadArrayByte1[0] == 0xFF)
                    {
                        if (bDEBUG_CIS) System.Console.WriteLine("\nSynchronizeCoordinator(): Reply 0xFF confirmed. Returning 'true'.");
                        return true;
                    }
                    else
                    {
                        if (bDEBUG_CIS || bDEBUG_ExOnly) System.Console.WriteLine("\nSynchronizeCoordinator(): Returning 'false'. Reply = {0:X}", DummyReadArrayByte1[0]);
                        return false;
                    }
                }
                catch (System.TimeoutException ex)
                {
                    ex.ToString();
                    if (bDEBUG_CIS) System.Console.WriteLine("\nSynchronizeCoordinator(): Exception synchronizing Coordinator.");
                    // No reply within the timeout is reported as not alive.
                    return false;
                }

            }
            catch (System.Exception ex)
            {
                ex.ToString();
                if (bDEBUG_CIS)
                {
                    System.Console.WriteLine("\nSynchronizeCoordinator(): Exception ");
                    System.Console.WriteLine(ex.ToString());
                }
                // Any other exception, for example from a closed port, is also reported as not
                // alive.
                return false;
            }
        }
        #endregion

        #region "CHECK_WHICH_SENSOR_THE_COORDINATOR_IS_RUNNING_A_DIRECT_LINK_WITH"
        /// <summary>
        /// Finds which sensor the coordinator links to directly by reading the coordinator's NEXT
        /// reply and checking that it points at the configured last sensor in the chain.
        /// Read_PREV_AndCompare then confirms that sensor against SN_Coordinator. The result goes
        /// to _DirectSingleSensorLinkRunningWith; only a failed Read_NEXT clears
        /// bCoordinatorStillConnected.
        /// </summary>
        static private void CheckWhichSensorTheCoordinatorIsRunningADirectLinkWith(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref enumSensorNumber _DirectSingleSensorLinkRunningWith, ref bool bCoordinatorStillConnected)
        {
            bCoordinatorStillConnected = true;  // IS SET FALSE ONLY IN CASE OF READ-ERROR.

            // Receives the coordinator's reply from Read_NEXT; only bytes 6 and 7 of the eight are
            // used here.
            byte[] ReadReply = new byte[8];
            // Starts as NONE_SO_EXIT, so a reply that names no sensor ends up as NONE_SO_EXIT.
            enumSensorNumber SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.NONE_SO_EXIT;

            // The coordinator is addressed as ZeroMeaningCoordinator. The outcome lands in the
            // shared bCommandSuccessful, which is checked on the next line before anything else
            // can overwrite it.
            Read_NEXT(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref ReadReply, ref bCommandSuccessful);
            if (bCommandSuccessful)
            {
                // WHICH SENSOR SERIAL NUMBER DOES COORDINATOR POINT TO WITH IT NEXT ADR?
                if (ReadReply[6] == 1 && ReadReply[7] == 1)
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.One;
                }
                else if (ReadReply[6] == 2 && ReadReply[7] == 2)
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Two;
                }
                else if (ReadReply[6] == 3 && ReadReply[7] == 3)
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Three;
                }
                else if (ReadReply[6] == 4 && ReadReply[7] == 4)
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Four;
                }
                else if (ReadReply[6] == 5 && ReadReply[7] == 5)
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.Five;
                }
                else
                {
                    SensorOfWhichNEXTadrOfCoordiantorPointsTo = enumSensorNumber.NONE_SO_EXIT;
                }

                if (bDEBUG_CSSDFC) System.Console.WriteLine("\nCheckWhichSensorTheCoordinatorIsRunningADirectLinkWith():  SensorOfWhichNEXTadrOfCoordiantorPointsTo = " + SensorOfWhichNEXTadrOfCoordiantorPointsTo.ToString());
                // A direct link is accepted only when the sensor that NEXT points at equals the
                // configured last sensor in the chain. A chain ending at Four with NEXT pointing
                // at Two gives NONE_SO_EXIT. A GetAddressOfLastSensorInChain value outside One to
                // Five matches no case and leaves _DirectSingleSensorLinkRunningWith as the caller
                // passed it.
                switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
                {
                    case enumAddressOfLastSensorInChain.One:
                        {
                            if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.One)
                            {
                                // Called with the same sensor and SN_Coordinator; its result again
                                // arrives through the shared bCommandSuccessful, which decides the
                                // outcome right below.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.One, SN_Coordinator, ref bCommandSuccessful);

                                if (bCommandSuccessful)   // SAYS SENSOR WITH SN=#XX IS ADDRESSED by NEXT ADR of COORDIANTOR AND THAT SENSOR HAS SAME SERIALNUMBER AS MEASURE STATE MACHINE SAYS IS CONNECTED TO. 
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.One;
                                }
                                else  // Possibly a Server communication error.
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                                }
                            }
                            else
                            {
                                // NEXT points at a different sensor than the configured chain end,
                                // or at none, so no direct link is reported.
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        break;
                    case enumAddressOfLastSensorInChain.Two:
                        {
                            if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Two)
                            {
                                // Same confirmation as for sensor one, applied to sensor two.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Coordinator, ref bCommandSuccessful);

                                if (bCommandSuccessful)   // SAYS SENSOR WITH SN=#XX IS ADDRESSED by NEXT ADR of COORDIANTOR AND THAT SENSOR HAS SAME SERIALNUMBER AS MEASURE STATE MACHINE SAYS IS CONNECTED TO. 
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.Two;
                                }
                                else  // Possibly a Server communication error.
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                                }
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        break;
                    case enumAddressOfLastSensorInChain.Three:
                        {
                            if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Three)
                            {
                                // Same confirmation, applied to sensor three.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Coordinator, ref bCommandSuccessful);

                                if (bCommandSuccessful)   // SAYS SENSOR WITH SN=#XX IS ADDRESSED by NEXT ADR of COORDIANTOR AND THAT SENSOR HAS SAME SERIALNUMBER AS MEASURE STATE MACHINE SAYS IS CONNECTED TO. 
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.Three;
                                }
                                else  // Possibly a Server communication error.
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                                }
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        break;
                    case enumAddressOfLastSensorInChain.Four:
                        {
                            if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Four)
                            {
                                // Same confirmation, applied to sensor four.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Coordinator, ref bCommandSuccessful);

                                if (bCommandSuccessful)   // SAYS SENSOR WITH SN=#XX IS ADDRESSED by NEXT ADR of COORDIANTOR AND THAT SENSOR HAS SAME SERIALNUMBER AS MEASURE STATE MACHINE SAYS IS CONNECTED TO. 
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.Four;
                                }
                                else  // Possibly a Server communication error.
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                                }
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        break;
                    case enumAddressOfLastSensorInChain.Five:
                        {
                            if (SensorOfWhichNEXTadrOfCoordiantorPointsTo == enumSensorNumber.Five)
                            {
                                // Same confirmation, applied to sensor five, the highest sensor
                                // number this check recognises.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Coordinator, ref bCommandSuccessful);
                                if (bCommandSuccessful)   // SAYS SENSOR WITH SN=#XX IS ADDRESSED by NEXT ADR of COORDIANTOR AND THAT SENSOR HAS SAME SERIALNUMBER AS MEASURE STATE MACHINE SAYS IS CONNECTED TO. 
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.Five;
                                }
                                else  // Possibly a Server communication error.
                                {
                                    _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                                }
                            }
                            else
                            {
                                _DirectSingleSensorLinkRunningWith = enumSensorNumber.NONE_SO_EXIT;
                            }
                        }
                        break;
                }
                if (bDEBUG_CSSDFC) System.Console.WriteLine("\nCheckWhichSensorTheCoordinatorIsRunningADirectLinkWith():  _DirectSingleSensorLinkRunningWith = " + _DirectSingleSensorLinkRunningWith.ToString());

            }
            else
            {
                // Only this path reports the coordinator as gone.
                // _DirectSingleSensorLinkRunningWith is not written here and keeps the caller's
                // value.
                bCoordinatorStillConnected = false;
                if (bDEBUG_CSSDFC) System.Console.WriteLine("\nCheckWhichSensorTheCoordinatorIsRunningADirectLinkWith():  Failed to read NEXT adr of Coordiantor");
            }

        }//method
        #endregion
    }
}
