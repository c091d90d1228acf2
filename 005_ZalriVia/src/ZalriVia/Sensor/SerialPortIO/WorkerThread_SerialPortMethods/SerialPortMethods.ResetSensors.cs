/*
 * Sends reset commands (command number Six through SendCommand) either to every unit in the chain
 * or to one chosen unit, and reports the outcome through a ref flag. A chain reset goes from the
 * last sensor back towards sensor 1 and ends with the Coordinator. Each reset is retried up to
 * iNumberOfTimesToWriteRESETperSensor times, with a pause between tries. The method reads and
 * writes class-level state that the other SerialPortMethods parts also use: bCommandSuccessful and
 * ReadCommandReturn hold the latest send result and reply, while bCoordinatorSynchronized and
 * bResetSuccessful receive the results of follow-up calls. A single Coordinator reset is followed
 * by a wait and repeated SynchronizeCoordinator calls, and a single sensor reset during an EEPROM
 * restore is followed by a Write_NEXT_and_RESET call on the Coordinator.
 */
using System;

using System.Threading;
using System.Windows.Forms;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {
        #region RESET
        /// <summary>
        /// Resets the whole chain when bResetAllSensorsInChainIncoming is true; otherwise it resets
        /// only the unit numbered iNumberOfSingleSensorToResetIncoming, where 0 is the Coordinator
        /// and 1 to 6 are sensors. The result is written to _bMethodSuccessful once, just before
        /// returning. demandAllSensorData_Input supplies the chain layout, the installed flags and
        /// the offset that goes with every command. sender and workerThreadReadProgress_SensorOne
        /// are only passed on to the follow-up methods.
        /// </summary>
        private static void RESET(ref ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,
                                    ref ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender,
                                    bool bResetAllSensorsInChainIncoming, int iNumberOfSingleSensorToResetIncoming, ref bool _bMethodSuccessful)
        {
            #region debug consoles
            // All console output in this method is gated by bDEBUG_RESET, so turning the flag off
            // changes no command traffic or timing.
            if (bDEBUG_RESET == true)
            {
                Console.WriteLine("\nEntering RESET()");
            }
            #endregion

            // The local flag collects failures from every step and is copied to the caller's ref
            // parameter only at the end. Setting false partway through never stops the later
            // single-unit follow-up steps.
            bool bMethodSuccessful = true;

            // Chooses, for each single-sensor reset below, between calling
            // ReEstablishContactWithSensors and taking the RestoreEEPROM and sleep path.
            bool bReestablishSensorContactAfterReset = false; // the GRAND .NEXT sensor-pointer Synch correction method.

            // A const local can only be initialised from a constant expression, so
            // iSleepTimeInMSBetweenEachSensorRESET has to remain a const for this line to compile.
            // This is the pause between one unit's reset and the next.
            const int iSleepTimeInMS = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEachSensorRESET;

            bMethodSuccessful = true;
            // The chain path and the single-unit path judge success differently. The chain path
            // trusts bCommandSuccessful alone, while a single-sensor reset also checks two reply
            // bytes in ReadCommandReturn.
            if (bResetAllSensorsInChainIncoming == true)
            {
                #region debug consoles
                if (bDEBUG_RESET == true)
                {
                    Console.WriteLine("\nRESET(): Resetting the whole chain (Coordinator last).");
                }
                #endregion

                #region Reset all sensors
                // Only the Five and Six layouts send anything. Any other value of
                // GetAddressOfLastSensorInChain reaches the default case.
                switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
                {
                    case (enumAddressOfLastSensorInChain.Five):
                        #region Reset all sensors because last sensor is Sensor#5
                        // Every reset uses the same retry pattern: send, stop at the first
                        // successful send, otherwise sleep iSleepTimeInMSBetweenWritingRESET and
                        // try again. With a limit of 3, one failure followed by a success sends
                        // two commands with one pause. Three failures send three commands and
                        // pause three times, because the pause also follows the last failed try.
                        // If the limit is 0, nothing is sent and bCommandSuccessful keeps whatever
                        // value the shared field already held.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            // The four zero arguments and demandAllSensorData_Input.offset go with
                            // the reset command, and the reply lands in the shared
                            // ReadCommandReturn buffer. bCommandSuccessful is a class-level field,
                            // not a local.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Five, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#5 confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        // This break leaves the switch, because the retry loop has already ended.
                        // A failed sensor 5 therefore leaves sensors 4, 3, 2 and 1 and the
                        // Coordinator unreset, skips the pause, and makes the method return false.
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        // sleep to give the sensor(s) time to divert away from measurement tasks into receiving command state.
                        // Otherwise the sensor may time out and lose this command.
                        Thread.Sleep(iSleepTimeInMS);

                        // Sensor 4 is reset unconditionally in this layout, just like sensor 5;
                        // only sensors 3 and 2 are checked against the installed flags.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Four, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#4 confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        // As with sensor 5, a failure here exits the switch, and every unit after
                        // sensor 4 in the order is skipped.
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        // The same pause between units as after sensor 5, applied before sensor 3
                        // (or whichever later unit is next if sensor 3 is skipped).
                        Thread.Sleep(iSleepTimeInMS);



                        // When GetSensorThreeIs is NOT_INSTALLED_SO_EXIT, sensor 3 gets no command
                        // and no pause, and the reset moves straight on to sensor 2.
                        if (demandAllSensorData_Input.GetSensorThreeIs != ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Three, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                #region debug consoles
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET == true)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#3 confirmed.");
                                    }
                                    break;
                                }
                                #endregion
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                            // This break sits inside the installed check but still exits the whole
                            // switch, so sensors 2 and 1 and the Coordinator are skipped.
                            if (bCommandSuccessful == false)
                            {
                                bMethodSuccessful = false;
                                break;
                            }

                            Thread.Sleep(iSleepTimeInMS);
                        }



                        // Sensor 2 is skipped in the same way when GetSensorTwoIs is
                        // NOT_INSTALLED_SO_EXIT. If both 3 and 2 are absent, sensor 1 follows
                        // directly after the pause that follows sensor 4.
                        if (demandAllSensorData_Input.GetSensorTwoIs != ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Two, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                #region debug consoles
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET == true)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#2 confirmed.");
                                    }
                                    break;
                                }
                                #endregion
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                            // A sensor 2 failure ends the chain reset before sensor 1 and the
                            // Coordinator.
                            if (bCommandSuccessful == false)
                            {
                                bMethodSuccessful = false;
                                break;
                            }

                            Thread.Sleep(iSleepTimeInMS);
                        }



                        // Sensor 1 has no installed check and always receives a reset once the
                        // chain gets this far.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.One, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#1 confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        // A sensor 1 failure leaves the switch before the Coordinator reset is
                        // sent.
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        Thread.Sleep(iSleepTimeInMS);

                        // The Coordinator is reset last in this chain order. Only
                        // bCommandSuccessful decides success here; the reply bytes are not
                        // examined.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.ZeroMeaningCoordinator, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset Coordinator confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        // This pause also runs after the final unit, so a successful chain reset
                        // returns only after the last iSleepTimeInMS.
                        Thread.Sleep(iSleepTimeInMS);
                        #endregion
                        break;
                    // This layout matches the Five layout except that sensor 6 comes first,
                    // guarded by its installed flag. Sensors 5, 4 and 1 and the Coordinator are
                    // always sent.
                    case (enumAddressOfLastSensorInChain.Six):
                        #region Reset all sensors because last sensor is Sensor#6
                        // If GetSensorSixIs is NOT_INSTALLED_SO_EXIT, the reset starts at sensor 5
                        // with no initial pause.
                        if (demandAllSensorData_Input.GetSensorSixIs != ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Six, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                #region debug consoles
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET == true)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#6 confirmed.");
                                    }
                                    break;
                                }
                                #endregion
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                            // A sensor 6 failure exits the switch, so no lower unit is reset and
                            // the method reports false.
                            if (bCommandSuccessful == false)
                            {
                                bMethodSuccessful = false;
                                break;
                            }

                            Thread.Sleep(iSleepTimeInMS);
                        }

                        // Sensor 5 is reset unconditionally here, whether or not sensor 6 was
                        // installed.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Five, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#5 confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        // From here on, each failure exits the switch in the same way as in the
                        // Five layout.
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        // sleep to give the sensor(s) time to divert away from measurement tasks into receiving command state.
                        // Otherwise the sensor may time out and lose this command.
                        Thread.Sleep(iSleepTimeInMS);

                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Four, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#4 confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        // A sensor 4 failure skips sensors 3 to 1 and the Coordinator.
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        Thread.Sleep(iSleepTimeInMS);



                        // The installed check for sensor 3 works the same way as in the Five
                        // layout.
                        if (demandAllSensorData_Input.GetSensorThreeIs != ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Three, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                #region debug consoles
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET == true)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#3 confirmed.");
                                    }
                                    break;
                                }
                                #endregion
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                            if (bCommandSuccessful == false)
                            {
                                bMethodSuccessful = false;
                                break;
                            }

                            Thread.Sleep(iSleepTimeInMS);
                        }



                        // The installed check for sensor 2 works the same way as in the Five
                        // layout.
                        if (demandAllSensorData_Input.GetSensorTwoIs != ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                            {
                                bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Two, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                #region debug consoles
                                if (bCommandSuccessful == true)
                                {
                                    if (bDEBUG_RESET == true)
                                    {
                                        Console.WriteLine("\nRESET(): Reset sensor#2 confirmed.");
                                    }
                                    break;
                                }
                                #endregion
                                Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                            }
                            if (bCommandSuccessful == false)
                            {
                                bMethodSuccessful = false;
                                break;
                            }

                            Thread.Sleep(iSleepTimeInMS);
                        }



                        // Sensor 1 is always sent in this layout too.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.One, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset sensor#1 confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        Thread.Sleep(iSleepTimeInMS);



                        // Coordinator last again, with success decided by bCommandSuccessful
                        // alone.
                        for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.ZeroMeaningCoordinator, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            #region debug consoles
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_RESET == true)
                                {
                                    Console.WriteLine("\nRESET(): Reset Coordinator confirmed.");
                                }
                                break;
                            }
                            #endregion
                            Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                        }
                        if (bCommandSuccessful == false)
                        {
                            bMethodSuccessful = false;
                            break;
                        }

                        // The final pause runs before the switch ends, just as in the Five layout.
                        Thread.Sleep(iSleepTimeInMS);
                        #endregion
                        break;
                    // No command is sent here and bMethodSuccessful stays true, so this layout
                    // value makes the method report success.
                    default:
                        break;
                }
                #endregion
            }
            else
            {
                #region debug consoles
                if (bDEBUG_RESET == true)
                {
                    Console.WriteLine("\nRESET(): Resetting only single sensor.");
                }
                #endregion

                #region Reset or Power-Up a single sensor only
                // Values 0 to 6 each select one unit. Any other value, negative ones included,
                // reaches the final else and returns false without sending anything.
                if (iNumberOfSingleSensorToResetIncoming == 0)
                {
                    #region Reset the Coordinator
                    // The Coordinator retry loop accepts any successful send, with no reply-byte
                    // check, just as in the chain path.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.ZeroMeaningCoordinator, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region debug consoles
                        if (bCommandSuccessful == true)
                        {
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset Coordinator confirmed.");
                            }
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // Unlike the chain path there is no early exit here. The wake-up sleep below
                    // still runs after a failed Coordinator reset.
                    if (bCommandSuccessful == false)
                    {
                        bMethodSuccessful = false;
                    }

                    // Thread.Sleep since RESET needs a little time.
                    Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset);
                    #endregion

                    #region Synchronizing the Coordinator after its reset
                    // Synchronisation is attempted only after a successful reset send. After a
                    // failed one, bCoordinatorSynchronized is left holding its earlier value.
                    if (bCommandSuccessful == true)
                    {
                        if (bDEBUG_RESET == true)
                        {
                            Console.WriteLine("\nRESET(): Trying to synch Coordinator after reset...");
                        }
                        // The shared field is cleared first so that a stale true from an earlier
                        // call cannot survive if the loop below never runs.
                        bCoordinatorSynchronized = false;
                        // The loop calls SynchronizeCoordinator over and over and stops at the
                        // first true. The loop limit is
                        // iSleepTimeInMSToAwaitMessageReplyFromCoordinator.
                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            // The progress object is passed by ref, so SynchronizeCoordinator can
                            // change the caller's workerThreadReadProgress_SensorOne.
                            bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                            if (bCoordinatorSynchronized == true)
                            {
                                break;
                            }
                        }
                        #region debug consoles
                        // The synchronisation result is only logged and kept in
                        // bCoordinatorSynchronized. It does not change bMethodSuccessful, so a
                        // reset that succeeded but failed to synchronise still returns true.
                        if (bDEBUG_RESET == true)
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
                        #endregion
                    }
                    #endregion
                }
                else if (iNumberOfSingleSensorToResetIncoming == 1)
                {
                    #region Sensor #1
                    // A single sensor reset is confirmed only when the send succeeds and the reply
                    // holds the expected bytes. Otherwise the command is sent again, up to the
                    // retry limit.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.One, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region debug consoles
                        if (bDEBUG_RESET == true)
                        {
                            // The hex dump of reply bytes 0 to 3 appears only for sensors 1, 2 and
                            // 4; the branches for sensors 3, 5 and 6 print only the confirmation
                            // line.
                            Console.WriteLine("\nRESET(): Reply on reset sensor#1 command: bCommandSuccessful =" + bCommandSuccessful.ToString());
                            Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                            Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                            Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                            Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                        }
                        #endregion
                        #region Stop resending once the reset of sensor#1 is confirmed
                        // The retries stop only when all three conditions hold: bCommandSuccessful
                        // is true, ReadCommandReturn[1] is 22 and ReadCommandReturn[2] is 1. A
                        // successful send whose reply carries other bytes counts as unconfirmed
                        // and is retried.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == 22 && ReadCommandReturn[2] == 1)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#1 confirmed.");
                            }
                            #endregion
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // The same test is applied again after the loop, because the loop can also end
                    // by running out of tries. The test reads the last reply; for example, a final
                    // reply with [1] at 22 but [2] at 0 gives false.
                    if (bCommandSuccessful == false || ReadCommandReturn[1] != 22 || ReadCommandReturn[2] != 1)
                    {
                        bMethodSuccessful = false;
                    }

                    // Either path runs whether or not the reset above was confirmed.
                    if (bReestablishSensorContactAfterReset == true)
                    {
                        // REFACTORED in: ReEstablishContactWithSensors().
                        ReEstablishContactWithSensors(enumSensorNumber.One, ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // Only while MajorMethodCurrentlyExecuting is RestoreEEPROM is the
                        // Coordinator's NEXT written back to SN_Sensor1 through
                        // Write_NEXT_and_RESET with false as its first argument. The result goes
                        // into the shared bResetSuccessful field, not into this method's result.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine(
                                    "\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            #endregion
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
                                ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // This pause runs after every single-sensor reset on this path, confirmed
                        // or not.
                        Thread.Sleep(iSleepTimeInMS);
                    }

                    #endregion
                }
                else if (iNumberOfSingleSensorToResetIncoming == 2)
                {
                    #region Sensor #2
                    // Same retry-and-confirm pattern as for sensor 1, with sensor 2's expected
                    // reply.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Two, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region debug consoles
                        if (bDEBUG_RESET == true)
                        {
                            Console.WriteLine("\nRESET(): Reply on reset sensor#2 command: bCommandSuccessful =" + bCommandSuccessful.ToString());
                            Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                            Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                            Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                            Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                        }
                        #endregion
                        #region Stop resending once the reset of sensor#2 is confirmed
                        // Sensor 2's confirmation needs ReadCommandReturn[1] to be 38 and
                        // ReadCommandReturn[2] to be 1, together with a successful send.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == 38 && ReadCommandReturn[2] == 1)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#2 confirmed.");
                            }
                            #endregion
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // The check after the loop matches the loop's exit test, so running out of
                    // tries without a matching reply gives false.
                    if (bCommandSuccessful == false || ReadCommandReturn[1] != 38 || ReadCommandReturn[2] != 1)
                    {
                        bMethodSuccessful = false;
                    }

                    if (bReestablishSensorContactAfterReset == true)
                    {
                        // REFACTORED in: ReEstablishContactWithSensors().
                        ReEstablishContactWithSensors(enumSensorNumber.Two, ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // Even when sensor 2 is the one reset, the Coordinator's NEXT is set back
                        // to SN_Sensor1 during RestoreEEPROM, the same as in every single-sensor
                        // branch.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine(
                                    "\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            #endregion
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
                                ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        Thread.Sleep(iSleepTimeInMS);
                    }
                    #endregion
                }
                else if (iNumberOfSingleSensorToResetIncoming == 3)
                {
                    #region Sensor #3
                    // Sensor 3 follows the same pattern but prints no reply dump.
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Three, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region Stop resending once the reset of sensor#3 is confirmed
                        // Sensor 3's confirmation needs ReadCommandReturn[1] to be 54 and
                        // ReadCommandReturn[2] to be 1.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == 54 && ReadCommandReturn[2] == 1)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#3 confirmed.");
                            }
                            #endregion
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // If the final try does not match, the method reports false but still goes on
                    // to the follow-up step below.
                    if (bCommandSuccessful == false || ReadCommandReturn[1] != 54 || ReadCommandReturn[2] != 1)
                    {
                        bMethodSuccessful = false;
                    }

                    if (bReestablishSensorContactAfterReset == true)
                    {
                        // REFACTORED in: ReEstablishContactWithSensors().
                        ReEstablishContactWithSensors(enumSensorNumber.Three, ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // This RestoreEEPROM step is the same as in the other sensor branches.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine(
                                    "\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            #endregion
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
                                ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // The inter-unit pause closes this branch as well.
                        Thread.Sleep(iSleepTimeInMS);
                    }

                    #endregion
                }
                else if (iNumberOfSingleSensorToResetIncoming == 4)
                {
                    #region Sensor #4
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        // Sensor 4 follows the same pattern as sensors 1 and 2, including the
                        // reply dump.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Four, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region debug consoles
                        if (bDEBUG_RESET == true)
                        {
                            Console.WriteLine("\nRESET(): Reply on reset sensor#4 command: bCommandSuccessful =" + bCommandSuccessful.ToString());
                            Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                            Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                            Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                            Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                        }
                        #endregion
                        #region Stop resending once the reset of sensor#4 is confirmed
                        // Sensor 4's confirmation needs ReadCommandReturn[1] to be 70 and
                        // ReadCommandReturn[2] to be 1.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == 70 && ReadCommandReturn[2] == 1)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#4 confirmed.");
                            }
                            #endregion
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // The result check after the loop for sensor 4 uses the same expected bytes as
                    // the loop.
                    if (bCommandSuccessful == false || ReadCommandReturn[1] != 70 || ReadCommandReturn[2] != 1)
                    {
                        bMethodSuccessful = false;
                    }

                    if (bReestablishSensorContactAfterReset == true)
                    {
                        // REFACTORED in: ReEstablishContactWithSensors().
                        ReEstablishContactWithSensors(enumSensorNumber.Four, ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // The RestoreEEPROM-only Coordinator NEXT write-back again targets
                        // SN_Sensor1.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine(
                                    "\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            #endregion
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
                                ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        Thread.Sleep(iSleepTimeInMS);
                    }

                    #endregion
                }
                else if (iNumberOfSingleSensorToResetIncoming == 5)
                {
                    #region Sensor #5
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        // Sensor 5 follows the same pattern as sensor 3, with no reply dump.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Five, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region Stop resending once the reset of sensor#5 is confirmed
                        // Sensor 5's confirmation needs ReadCommandReturn[1] to be 86 and
                        // ReadCommandReturn[2] to be 1.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == 86 && ReadCommandReturn[2] == 1)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#5 confirmed.");
                            }
                            #endregion
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // The result check after the loop for sensor 5 uses the same expected bytes as
                    // the loop.
                    if (bCommandSuccessful == false || ReadCommandReturn[1] != 86 || ReadCommandReturn[2] != 1)
                    {
                        bMethodSuccessful = false;
                    }

                    if (bReestablishSensorContactAfterReset == true)
                    {
                        // REFACTORED in: ReEstablishContactWithSensors().
                        ReEstablishContactWithSensors(enumSensorNumber.Five, ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // The follow-up step is the same as in the other single-sensor branches.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine(
                                    "\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            #endregion
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
                                ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        Thread.Sleep(iSleepTimeInMS);
                    }

                    #endregion
                }
                else if (iNumberOfSingleSensorToResetIncoming == 6)
                {
                    #region Sensor #6
                    for (int i = 0; i < iNumberOfTimesToWriteRESETperSensor; i++)
                    {
                        // Sensor 6 can be reset on its own even if the chain layout marks it as
                        // not installed, since this branch never reads GetSensorSixIs.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Six, enumSensorNumber.Six, 0, 0, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        #region Stop resending once the reset of sensor#6 is confirmed
                        // Sensor 6's confirmation needs ReadCommandReturn[1] to be 102 and
                        // ReadCommandReturn[2] to be 1.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == 102 && ReadCommandReturn[2] == 1)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine("\nRESET(): Reset sensor#6 confirmed.");
                            }
                            #endregion
                            break;
                        }
                        #endregion
                        Thread.Sleep(iSleepTimeInMSBetweenWritingRESET);
                    }
                    // The result check after the loop for sensor 6 uses the same expected bytes as
                    // the loop.
                    if (bCommandSuccessful == false || ReadCommandReturn[1] != 102 || ReadCommandReturn[2] != 1)
                    {
                        bMethodSuccessful = false;
                    }

                    if (bReestablishSensorContactAfterReset == true)
                    {
                        // REFACTORED in: ReEstablishContactWithSensors().
                        ReEstablishContactWithSensors(enumSensorNumber.Six, ref demandAllSensorData_Input,
                            ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    }
                    else
                    {
                        // The Coordinator NEXT write-back runs here during RestoreEEPROM, the same
                        // as for sensors 1 to 5.
                        if (MajorMethodCurrentlyExecuting == enumMajorMethodCurrentlyExecuting.RestoreEEPROM)
                        {
                            #region debug consoles
                            if (bDEBUG_RESET == true)
                            {
                                Console.WriteLine(
                                    "\nRESET(): Temporarily changing NEXT of Coord back to sensor#1 and sleeping a little...");
                            }
                            #endregion
                            Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful,
                                ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        }
                        // The pause after the sensor 6 branch is the same iSleepTimeInMS used
                        // between units in a chain reset.
                        Thread.Sleep(iSleepTimeInMS);
                    }

                    #endregion
                }
                else
                {
                    #region debug consoles
                    if (bDEBUG_RESET == true)
                    {
                        Console.WriteLine("\nEntering RESET(): No such sensor. Returning 'false'.");
                    }
                    #endregion
                    // Out-of-range numbers send nothing and cause no pause; only the result flag
                    // is set.
                    bMethodSuccessful = false;
                }
                #endregion
            }

            // The caller sees the combined result only here, after all sends, sleeps and follow-up
            // calls have finished.
            _bMethodSuccessful = bMethodSuccessful;

        } // End of: private static void RESET(...)
        #endregion
        

    } // End of: static class SerialPortMethods {
}
