/*
 * Resets either the whole sensor chain or one chosen node by sending enumCommandNumber.Six through
 * SendCommand. Each node is retried up to iNumberOfTimesToWriteRESETperSensor times, with a pause
 * after each failed attempt. In chain mode the last-sensor address picks where the sequence
 * starts, and nodes are reset from the highest number down to the coordinator; the first node that
 * never confirms stops the sequence. In single mode, 0 resets the coordinator and then retries
 * SynchronizeCoordinator, while 1 to 6 also need matching reply bytes. The steps share static
 * fields of the partial class, above all bCommandSuccessful and ReadCommandReturn, which each
 * SendCommand call refreshes and the checks read right after.
 */
using System;
using System.Threading;
using System.IO.Ports;
using ZalriVia.Sensor.SerialPortIO;
namespace TorlaLin.Sensor
{	// Has to be static
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Gathers its outcome in a local flag and writes it to _bMethodSuccessful once, at the
        /// end, so the caller sees one combined result for every node touched. The ref parameters
        /// are never reassigned here; they are only handed on to Write_NEXT_and_RESET,
        /// ReEstablishContactWithSensors or SynchronizeCoordinator. The reply checks read
        /// ReadCommandReturn[1] and [2], and the debug dumps read up to [3], so the shared buffer
        /// must hold at least four entries on those paths.
        /// </summary>
        private static void RESET(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, bool bResetAllSensorsInChainIncoming, int iNumberOfSingleSensorToResetIncoming, ref bool _bMethodSuccessful)
        {
            // bDEBUG_RESET only guards console output throughout the method; switching it off
            // changes no sends, sleeps or results.
            if (bDEBUG_RESET)
            {
                Console.WriteLine("\nEntering RESET()");
            }

            // Starts true and is only ever set to false below, so one failing step makes the whole
            // call report false and nothing later sets it back to true.
            bool bTempMethodSuccessful = true;
            bool bResetSingleSensor = false;
            // Captures the pause length on entry. The single-sensor branches 1 to 6 sleep for this
            // captured value, even if the shared field changes during the call. The chain path
            // reads the live field instead.
            int iSleepTimeInMSBetweenEachSensorRESETCopy = iSleepTimeInMSBetweenEachSensorRESET;

            bTempMethodSuccessful = true;
            // When true, iNumberOfSingleSensorToResetIncoming is ignored entirely and the whole
            // chain is reset.
            if (bResetAllSensorsInChainIncoming == true)
            {
                if (bDEBUG_RESET)
                {
                    Console.WriteLine("\nRESET(): Resetting the whole chain (Coordinator last).");
                }
                // Only the Five and Six addresses send anything; any other value reaches the
                // default branch.
                switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
                {
                    case enumAddressOfLastSensorInChain.Five:
                        // Each attempt calls SendCommand and stops at the first success. A failed
                        // attempt sleeps and tries again. Example with three attempts: fail, fail,
                        // succeed gives three sends and two short sleeps. Three failures give
                        // three sends and three sleeps, the last one after the final attempt.
                        // Chain mode only looks at bCommandSuccessful, not at reply bytes.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            // bCommandSuccessful is a shared static field, so its value after this
                            // loop belongs to the last attempt for this node. The shared reply
                            // buffer is passed by ref.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Five, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#5 confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        // This break sits inside an if, not inside the for loop, so it leaves the
                        // whole switch. If sensor 5 never confirms, sensors 4 to 1 and the
                        // coordinator get no reset command. If the retry count is zero, no send
                        // happens and this check reads whatever bCommandSuccessful held from
                        // earlier.
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        // The pause between nodes follows only a confirmed node, because a failure
                        // has already left the switch.
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                        // Sensor four is reset with no installation check; likewise sensors five
                        // and one are never skipped in this case.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Four, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#4 confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                        // Sensor three is skipped entirely when marked NOT_INSTALLED_SO_EXIT. In
                        // that case neither a command nor the inter-sensor pause is sent, and the
                        // sequence moves on to sensor two.
                        if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Three, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#3 confirmed.");
                                    }
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                                }
                            }
                            if (bCommandSuccessful == false)
                            {
                                bTempMethodSuccessful = false;
                                // The enclosing if is not a loop, so this break also exits the
                                // switch and stops the sequence before sensor two.
                                break;
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        }

                        // Example: sensor three not installed and sensor two installed gives the
                        // order 5, 4, 2, 1, coordinator.
                        if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Two, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#2 confirmed.");
                                    }
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                                }
                            }
                            // A failure here leaves sensor one and the coordinator without a
                            // reset.
                            if (bCommandSuccessful == false)
                            {
                                bTempMethodSuccessful = false;
                                break;
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        }

                        // Sensor one is reset unconditionally, like four and five.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.One, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#1 confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                        // The coordinator is reset last in chain mode. Unlike the single-sensor 0
                        // branch, no wake-up wait and no SynchronizeCoordinator call follow it
                        // here.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.ZeroMeaningCoordinator, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset Coordinator confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        // Breaking here skips only the final pause, since the coordinator is the
                        // last node.
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        // The final pause runs after the coordinator confirms, and then the case
                        // ends.
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        break;
                    // Same sequence as case Five, preceded by sensor six, which is itself gated on
                    // its installation state. If six is NOT_INSTALLED_SO_EXIT, the commands sent
                    // match case Five exactly.
                    case enumAddressOfLastSensorInChain.Six:
                        if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            // Example: six installed but failing every attempt gives the full
                            // retry count of sends and sleeps, then the check below leaves the
                            // switch with no other node reset.
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Six, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#6 confirmed.");
                                    }
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                                }
                            }
                            if (bCommandSuccessful == false)
                            {
                                bTempMethodSuccessful = false;
                                // Exits the switch, not just the if, so sensors five down to the
                                // coordinator stay untouched.
                                break;
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        }

                        // Sensor five is always reset in this case, whether or not sensor six was
                        // skipped.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Five, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#5 confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                        // Sensor four follows sensor five with the same retry-then-pause pattern.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Four, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#4 confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                        // Sensor three is skipped when not installed, exactly as in case Five.
                        if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Three, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#3 confirmed.");
                                    }
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                                }
                            }
                            if (bCommandSuccessful == false)
                            {
                                bTempMethodSuccessful = false;
                                break;
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        }

                        // Sensor two is skipped when not installed; both three and two can be
                        // skipped, giving 6, 5, 4, 1, coordinator.
                        if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Two, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#2 confirmed.");
                                    }
                                    break;
                                }
                                else
                                {
                                    Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                                }
                            }
                            if (bCommandSuccessful == false)
                            {
                                bTempMethodSuccessful = false;
                                break;
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        }

                        // Sensor one is reset unconditionally.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.One, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#1 confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                        // The coordinator is again reset last, with no synchronization afterwards.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.ZeroMeaningCoordinator, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET)
                                {
                                    Console.WriteLine("\nRESET(): Reset Coordinator confirmed.");
                                }
                                break;
                            }
                            else
                            {
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                        }
                        if (bCommandSuccessful == false)
                        {
                            bTempMethodSuccessful = false;
                            break;
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                        // Ends case Six after the coordinator's pause.
                        break;
                    // Any other last-sensor address sends nothing; the local flag keeps its
                    // initial true, so the caller is told the reset succeeded.
                    default:
                        break;
                }
            }
            else
            {
                if (bDEBUG_RESET)
                {
                    Console.WriteLine("\nRESET(): Resetting only single sensor.");
                }
                // Number 0 selects the coordinator. This is the only single-sensor branch that
                // waits for wake-up and re-synchronizes.
                if (iNumberOfSingleSensorToResetIncoming == 0)
                {
                    // Same retry loop as in chain mode, with no reply-byte check for the
                    // coordinator.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.ZeroMeaningCoordinator, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset Coordinator confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // A failure is recorded but does not stop the method; the wake-up sleep below
                    // still runs.
                    if (bCommandSuccessful == false)
                    {
                        bTempMethodSuccessful = false;
                    }

                    // The wake-up wait happens whether or not the coordinator confirmed the reset.
                    Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset);

                    // Synchronization is attempted only after a confirmed reset.
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_RESET)
                        {
                            Console.WriteLine("\nRESET(): Trying to synch Coordinator after reset...");
                        }

                        // The shared flag is cleared first, so it reflects only this call's
                        // attempts; with a zero attempt count it stays false.
                        bCoordinatorSynchronized = false;
                        // iSleepTimeInMSToAwaitMessageReplyFromCoordinator serves as an attempt
                        // count here, and this loop has no sleep of its own. Example: a value of
                        // 50 allows up to 50 SynchronizeCoordinator calls, stopping at the first
                        // true.
                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                            if (bCoordinatorSynchronized == true)
                            {
                                break;
                            }
                        }

                        // The synchronization result is only printed. It never touches the local
                        // flag, so a confirmed reset followed by a failed sync still reports true.
                        if (bDEBUG_RESET)
                        {
                            if (bCoordinatorSynchronized == true)
                            {
                                Console.WriteLine("\nRESET(): Coordinator synch OK.");
                            }
                            else
                            {
                                Console.WriteLine("\nRESET(): Failed to synch Coordinator.");
                            }
                        }
                    }
                }
                else if (iNumberOfSingleSensorToResetIncoming == 1)
                {
                    // For sensors 1 to 6, an attempt counts only when the send succeeds and the
                    // reply bytes match. A successful send with other bytes is retried like a
                    // failure.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.One, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        // Dumps the first four reply bytes in hex after every attempt, whether it
                        // passed or not.
                        if (bDEBUG_RESET)
                        {
                            Console.WriteLine("\nRESET(): Reply on reset sensor#1 command: bCommandSuccessful =" + bCommandSuccessful.ToString());
                            Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                            Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                            Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                            Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                        }
                        // Only bytes 1 and 2 are compared; bytes 0 and 3 are ignored. Across the
                        // branches, the expected byte 1 runs 0x16, 0x26, 0x36, 0x46, 0x56 and 0x66
                        // for sensors 1 to 6, and byte 2 is always 0x01.
                        if ((bCommandSuccessful == true) && (ReadCommandReturn[1] == 0x16) && (ReadCommandReturn[2] == 0x01))
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#1 confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // The result follows the last attempt. A failed send, or a reply whose bytes
                    // never matched, reports failure.
                    if ((bCommandSuccessful == false) || (ReadCommandReturn[1] != 0x16) || (ReadCommandReturn[2] != 0x01))
                    {
                        bTempMethodSuccessful = false;
                    }

                    if (bResetSingleSensor == true)
                    {
                        ReEstablishContactWithSensors(enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // During RestoreEEPROM, Write_NEXT_and_RESET is called for the coordinator
                        // with SN_Sensor1. Its outcome lands in the shared bResetSuccessful, not
                        // in this method's result.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            // This call runs even when sensor one's reset failed, because the
                            // failure flag does not gate it.
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // The pause uses the value captured on entry and runs whether the reset
                        // succeeded or not.
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESETCopy);
                    }
                }
                else if (iNumberOfSingleSensorToResetIncoming == 2)
                {
                    // Sensor two uses the same loop shape as sensor one, with 0x26 as the expected
                    // byte 1.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Two, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        // Like sensors one and four, sensor two prints a reply dump after each
                        // attempt; sensors three, five and six do not.
                        if (bDEBUG_RESET)
                        {
                            Console.WriteLine("\nRESET(): Reply on reset sensor#2 command: bCommandSuccessful =" + bCommandSuccessful.ToString());
                            Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                            Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                            Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                            Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                        }
                        if ((bCommandSuccessful == true) && (ReadCommandReturn[1] == 0x26) && (ReadCommandReturn[2] == 0x01))
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#2 confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // A failed send, or a reply whose bytes never matched, marks the method as
                    // failed.
                    if ((bCommandSuccessful == false) || (ReadCommandReturn[1] != 0x26) || (ReadCommandReturn[2] != 0x01))
                    {
                        bTempMethodSuccessful = false;
                    }

                    if (bResetSingleSensor == true)
                    {
                        ReEstablishContactWithSensors(enumSensorNumber.Two, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // The same RestoreEEPROM step follows, again passing SN_Sensor1 rather
                        // than this sensor's own number.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // The trailing pause runs on success and failure alike.
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESETCopy);
                    }
                }
                else if (iNumberOfSingleSensorToResetIncoming == 3)
                {
                    // Sensor three expects 0x36 in byte 1 and prints no per-attempt reply dump.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Three, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if ((bCommandSuccessful == true) && (ReadCommandReturn[1] == 0x36) && (ReadCommandReturn[2] == 0x01))
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#3 confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // A failure is judged from the last attempt's values, as for the other
                    // sensors.
                    if ((bCommandSuccessful == false) || (ReadCommandReturn[1] != 0x36) || (ReadCommandReturn[2] != 0x01))
                    {
                        bTempMethodSuccessful = false;
                    }

                    if (bResetSingleSensor == true)
                    {
                        ReEstablishContactWithSensors(enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            // The result again goes to bResetSuccessful and does not change the
                            // local flag.
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESETCopy);
                    }
                }
                else if (iNumberOfSingleSensorToResetIncoming == 4)
                {
                    // Sensor four expects 0x46 in byte 1.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Four, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bDEBUG_RESET)
                        {
                            Console.WriteLine("\nRESET(): Reply on reset sensor#4 command: bCommandSuccessful =" + bCommandSuccessful.ToString());
                            Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                            Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                            Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                            Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                        }
                        if ((bCommandSuccessful == true) && (ReadCommandReturn[1] == 0x46) && (ReadCommandReturn[2] == 0x01))
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#4 confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // A failed last send, or a reply whose bytes never matched, is a failure.
                    if ((bCommandSuccessful == false) || (ReadCommandReturn[1] != 0x46) || (ReadCommandReturn[2] != 0x01))
                    {
                        bTempMethodSuccessful = false;
                    }

                    if (bResetSingleSensor == true)
                    {
                        ReEstablishContactWithSensors(enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            // Runs only in RestoreEEPROM mode, regardless of whether sensor four
                            // confirmed.
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // The pause uses the entry copy of the inter-sensor delay.
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESETCopy);
                    }
                }
                else if (iNumberOfSingleSensorToResetIncoming == 5)
                {
                    // Sensor five expects 0x56 in byte 1, with no per-attempt dump.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Five, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        // A send that succeeds but returns other bytes sleeps and retries. After
                        // the last attempt, the check below reports failure.
                        if ((bCommandSuccessful == true) && (ReadCommandReturn[1] == 0x56) && (ReadCommandReturn[2] == 0x01))
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#5 confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // A failed send or an unconfirmed reset is recorded, and the method still
                    // continues to the NEXT handling and the pause.
                    if ((bCommandSuccessful == false) || (ReadCommandReturn[1] != 0x56) || (ReadCommandReturn[2] != 0x01))
                    {
                        bTempMethodSuccessful = false;
                    }

                    if (bResetSingleSensor == true)
                    {
                        ReEstablishContactWithSensors(enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            // Same RestoreEEPROM step as the other sensors, targeting the
                            // coordinator with SN_Sensor1.
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESETCopy);
                    }
                }
                else if (iNumberOfSingleSensorToResetIncoming == 6)
                {
                    // Sensor six expects 0x66 in byte 1. This branch needs no installation check
                    // because the caller named the sensor directly.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Six, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if ((bCommandSuccessful == true) && (ReadCommandReturn[1] == 0x66) && (ReadCommandReturn[2] == 0x01))
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#6 confirmed.");
                            }
                            break;
                        }
                        else
                        {
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                    }
                    // A failed final send, or a reply whose bytes never matched, marks this reset
                    // as failed.
                    if ((bCommandSuccessful == false) || (ReadCommandReturn[1] != 0x66) || (ReadCommandReturn[2] != 0x01))
                    {
                        bTempMethodSuccessful = false;
                    }

                    if (bResetSingleSensor == true)
                    {
                        ReEstablishContactWithSensors(enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            if (bDEBUG_RESET)
                            {
                                Console.WriteLine("\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // The closing pause uses the entry copy, matching the other single-sensor
                        // branches.
                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESETCopy);
                    }
                }
                else
                {
                    // Any other number, such as a negative value or 7 and above, sends no command
                    // and reports false.
                    if (bDEBUG_RESET)
                    {
                        Console.WriteLine("\nEntering RESET(): No such sensor. Returning 'false'.");
                    }
                    bTempMethodSuccessful = false;
                }
            }
            // The only write to the output, reached on every path, including an early exit from
            // the chain switch.
            _bMethodSuccessful = bTempMethodSuccessful;
        }
    }
}
