/*
 * Checks and repairs the NEXT and PREV serial-number links stored in a chain of up to six sensors
 * behind a coordinator, as one part of the static SerialPortMethods class. RestoreEEPROM first
 * derives the expected neighbour serial numbers into the SN_Original_* arrays. It then alternates
 * Restore_Original_NEXT_and_PREV, which applies temporary address changes, with
 * IdWrongEEPROMvalues, which refreshes thirteen shared bSensorN_NEXTvalue_Wrong and
 * bSensorN_PREVvalue_Wrong flags. When the caller allows writes, it walks the chain from the
 * coordinator to sensor 6, writing each flagged value, resetting the sensor, resynchronizing the
 * coordinator and re-reading the flags before moving on. The outcome goes back through the ref
 * parameters _bMethodSuccessful and bCoordinatorStillConnected.
 */
using System;
using System.Data.SqlClient;
using Microsoft.WindowsCE.Forms;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using OpenNETCF;


namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    // ==============================================
    //
    internal static partial class SerialPortMethods
    {

        // - - - - - - - - - - - - - - - - - - - - - - - - RestoreEEPROM() - - - - - - - - - - - - - - - - - - - - - - - - - - 
        // - - - - - - - Called to check sensor NEXT and PREV values, and to temporarily change if it is wrong - - - - - - - - 
        //
        private static void RestoreEEPROM(bool bExecuteWriteEEPROMcommands, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref bool bCoordinatorStillConnected,
                                         ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref bool _bLowBatteries, ref object sender, ref bool _bMethodSuccessful)
        {
            // Everything runs inside one try block. Any exception thrown by the serial helpers,
            // the logger or the byte copies, for example an SN array shorter than eight bytes,
            // skips every remaining step and ends in the catch. The catch reports failure through
            // _bMethodSuccessful and clears MajorMethodCurrentlyExecuting.
            try
            {
                // Marks RestoreEEPROM as the running major method for the rest of
                // SerialPortMethods. Each early return below, the normal exit and the catch set it
                // back to UNKNOWN_SO_EXIT, so any new exit path added here has to do the same or
                // the marker stays stale.
                SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.RestoreEEPROM;

                // Local result flag. It starts true and only the failure branches set it to false.
                // The success check near the end can set it back to true, and it is copied into
                // _bMethodSuccessful immediately before every exit.
                bool bMethodSuccessful = true;

                // Console tracing is gated by bDEBUG_RestEEP throughout this method. These blocks
                // only print and change no state, so turning the flag on or off does not alter how
                // the chain is handled.
                if (bDEBUG_RestEEP)
                {
                    Console.WriteLine("\n= = = RestoreEEPROM() entered = = =");
                }

                // - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - 
                if (bCONFIG_TurnONsensorLog)
                {
                    // The first log entry records bExecuteWriteEEPROMcommands, the one argument
                    // that decides whether the write-and-reset phase runs. When it is false, the
                    // method only applies temporary address changes and re-reads the flags, and
                    // nothing is written to a sensor's EEPROM from here.
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM() entered with 'bExecuteWriteEEPROMcommands' = " + bExecuteWriteEEPROMcommands.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                }


                // The result is re-armed even though it was just initialised, so it is true right
                // before the chain handling starts.
                bMethodSuccessful = true;
                // bCoordinatorStillConnected starts true. Because of this, the gated blocks for
                // sensors #2 to #6 can run unless a later SynchronizeCoordinator call fails and
                // clears it. The sensor #1 block in the write phase is not gated by it at all.
                bCoordinatorStillConnected = true;

                // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - Set the address of the last sensor in the chain - - - - - - - - - - - - - - - - - - - - - - - - - - - -

                if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Only sensor six is tested here. When it is installed, the chain ends at Six.
                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                }
                else
                {
                    // Without sensor six, the end of the chain is set to Five, whether or not
                    // sensors four and five are installed.
                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                }


                // Clears the shared receive-failure field before any serial traffic, so a value
                // left by an earlier command cannot be read as a result of this run.
                receiveFailBit = 0;
                // The caller's low-battery flag is also cleared at the start. Anything that sets
                // it again must do so during this call.
                _bLowBatteries = false;

                // - - - - - - - - - - - - - - - - Update "SN_Original_NEXT_sensor1," "SN_Original_NEXT_sensor2," "SN_Original_PREV_sensor3," - - - - - - - - - - - - - - - - - - 
                // - - - - - - - - - - - - - - - - Update "SN_Original_PREV_sensor4," and "SN_Original_PREV_sensor3," - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
                if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // The four branches cover every combination of sensor two and sensor three
                    // being installed, so exactly one of them fills the four SN_Original arrays,
                    // eight bytes each, from the current SN_SensorN arrays. With both installed,
                    // NEXT of sensor 1 is SN_Sensor2 and NEXT of sensor 2 is SN_Sensor3. PREV of
                    // sensor 3 is SN_Sensor2 and PREV of sensor 4 is SN_Sensor3.
                    for (int i = 0; i < 8; i++)
                    {
                        SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor2[i];
                        SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor3[i];
                        SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor3[i];
                        SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor2[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Sensor two missing, sensor three installed. NEXT of sensor 1 and NEXT of
                    // sensor 2 both become SN_Sensor3, and PREV of sensor 4 becomes SN_Sensor3.
                    // PREV of sensor 3 becomes SN_Sensor1, so the expected chain runs from sensor
                    // 1 straight to sensor 3.
                    for (int i = 0; i < 8; i++)
                    {
                        SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor3[i];
                        SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor3[i];
                        SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor3[i];
                        SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor1[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Sensor two installed, sensor three missing. NEXT of sensor 1 is SN_Sensor2
                    // and NEXT of sensor 2 is SN_Sensor4. PREV of sensor 3 and PREV of sensor 4
                    // are both SN_Sensor2, so the expected chain runs from sensor 2 straight to
                    // sensor 4.
                    for (int i = 0; i < 8; i++)
                    {
                        SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor2[i];
                        SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor4[i];
                        SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor2[i];
                        SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor2[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Neither sensor two nor sensor three installed. NEXT of sensor 1 is
                    // SN_Sensor4 and PREV of sensor 4 is SN_Sensor1. NEXT of sensor 2 and PREV of
                    // sensor 3 keep SN_Sensor3 and SN_Sensor2, and the sensor #2 and #3 blocks
                    // that would read them are skipped anyway.
                    for (int i = 0; i < 8; i++)
                    {
                        SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor4[i];
                        SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor3[i];
                        SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor1[i];
                        SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor2[i];
                    }
                }


                // - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - Print installed sensors - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - 
                if (bDEBUG_RestEEP)
                {
                    // Any sensor type other than NOT_INSTALLED_SO_EXIT prints as INSTALLED. The
                    // six lines show the same installation state that gates the sensor #2, #3 and
                    // #6 write blocks below.
                    if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        Console.WriteLine("\nSensorOneIs   = INSTALLED");
                    }
                    else
                    {
                        Console.WriteLine("\nSensorOneIs   = NOT INSTALLED");
                    }
                    if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        Console.WriteLine("\nSensorTwoIs   = INSTALLED");
                    }
                    else
                    {
                        Console.WriteLine("\nSensorTwoIs   = NOT INSTALLED");
                    }
                    if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        Console.WriteLine("\nSensorThreeIs = INSTALLED");
                    }
                    else
                    {
                        Console.WriteLine("\nSensorThreeIs = NOT INSTALLED");
                    }
                    if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        Console.WriteLine("\nSensorFourIs  = INSTALLED");
                    }
                    else
                    {
                        Console.WriteLine("\nSensorFourIs  = NOT INSTALLED");
                    }
                    if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        Console.WriteLine("\nSensorFiveIs  = INSTALLED");
                    }
                    else
                    {
                        Console.WriteLine("\nSensorFiveIs  = NOT INSTALLED");
                    }
                    if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        Console.WriteLine("\nSensorSixIs  = INSTALLED");
                    }
                    else
                    {
                        Console.WriteLine("\nSensorSixIs  = NOT INSTALLED");
                    }
                }

                // - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - 
                if (bCONFIG_TurnONsensorLog)
                {
                    // IdWrongEEPROMvalues named in this entry runs after a first
                    // Restore_Original_NEXT_and_PREV pass, not before it.
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM() calls  IdWrongEEPROMvalues()", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                }

                // Only IdWrongEEPROMvalues sets this flag, receiving it by ref on every call. It
                // decides whether the recheck after the second pass runs, whether the final check
                // can report success, and whether bAllOriginalSensorAdrPreviouslyConfirmedOK is
                // stored at the end.
                bool bOriginalAdrRestoredThisCallOfRestoreEEPROM = false;

                // =================================================================
                // ================== Start to check sensor #1=k  ===================

                if (bDEBUG_RestEEP)
                {
                    Console.WriteLine("\nRestoreEEPROM(): Starts by calling 'Restore_Original_NEXT_and_PREV()' for temp adr changes...");
                }
                // The first pass gives Restore_Original_NEXT_and_PREV true for all thirteen link
                // flags, so every link is treated as wrong before any reading has been taken. The
                // flags are seven NEXT values, for the coordinator and sensors 1 to 6, followed by
                // six PREV values for sensors 1 to 6. The class connection flag and
                // bCommandSuccessful come back through ref.
                Restore_Original_NEXT_and_PREV(ref demandAllSensorData_Input, ref sender, ref SerialPortMethods.bCoordinatorConnected_ClassVar,
                                               ref workerThreadReadProgress_SensorOne, ref bCommandSuccessful,
                                              true, true, true, true, true, true, true,
                                              true, true, true, true, true, true);


                // bAddingNewSensor_JustExecutedOK only chooses the fifth argument passed to
                // IdWrongEEPROMvalues. Both calls refresh the same thirteen shared flags and the
                // restored flag by ref.
                if (bAddingNewSensor_JustExecutedOK)
                {
                    if (bDEBUG_RestEEP)
                    {
                        Console.WriteLine("RestoreEEPROM((): bAddingNewSensor_JustExecutedOK == true. NOT assuming all addresses to be wrong.");
                    }

                    // Passes false as the fifth argument. The trace above describes this as not
                    // assuming all addresses to be wrong.
                    IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                        ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                        ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);

                    // The flag is consumed here. The next RestoreEEPROM call takes the other
                    // branch and passes true, unless something sets the flag again in between.
                    bAddingNewSensor_JustExecutedOK = false;
                }
                else
                {
                    if (bDEBUG_RestEEP)
                    {
                        Console.WriteLine("RestoreEEPROM((): bAddingNewSensor_JustExecutedOK == false. Assuming all addresses to be wrong.");
                    }
                    // Default branch, which passes true as the fifth argument. The trace above
                    // describes this as assuming every address to be wrong.
                    IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, true, ref sender,
                                        ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                        ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                }

                // All further chain handling depends on the class field
                // bCoordinatorConnected_ClassVar, which the two calls above update by ref. If it
                // is false, the outer else branch records failure and a lost connection without a
                // second pass or any writes.
                if (bCoordinatorConnected_ClassVar)
                {
                    // - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - 
                    if (bCONFIG_TurnONsensorLog)
                    {
                        // This entry precedes the second pass, the one that acts on measured flags
                        // rather than on all-true.
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM() calls  'Restore_Original_NEXT_and_PREV()' to try to restore sensor chain by temporarily changing NEXT and PREV",
                                                                                        demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                    }


                    if (bDEBUG_RestEEP)
                    {
                        Console.WriteLine("\nRestoreEEPROM() calls 'Restore_Original_NEXT_and_PREV()' to try temp adr changes to restore chain...");
                    }
                    // Second pass. The same method now gets the thirteen flags just measured,
                    // passed by value, so only the links reported wrong receive temporary address
                    // changes. The flags themselves keep their values until the next
                    // IdWrongEEPROMvalues call.
                    Restore_Original_NEXT_and_PREV(ref demandAllSensorData_Input, ref sender, ref SerialPortMethods.bCoordinatorConnected_ClassVar,
                                                   ref workerThreadReadProgress_SensorOne, ref bCommandSuccessful,
                                                   bSensor0_NEXTvalue_Wrong, bSensor1_NEXTvalue_Wrong, bSensor2_NEXTvalue_Wrong, bSensor3_NEXTvalue_Wrong, bSensor4_NEXTvalue_Wrong, bSensor5_NEXTvalue_Wrong, bSensor6_NEXTvalue_Wrong,
                                                   bSensor1_PREVvalue_Wrong, bSensor2_PREVvalue_Wrong, bSensor3_PREVvalue_Wrong, bSensor4_PREVvalue_Wrong, bSensor5_PREVvalue_Wrong, bSensor6_PREVvalue_Wrong);
                    // Checked again because the second pass can also drop the connection. If it
                    // does, the inner else branch reports failure and no EEPROM writes are
                    // attempted.
                    if (bCoordinatorConnected_ClassVar)
                    {
                        // - - - - - - - - - Check after this the eeprom values again, to see that everything is OK - - - - - - - - - -
                        if (!bOriginalAdrRestoredThisCallOfRestoreEEPROM)
                        {
                            // Re-reads the chain only when no earlier call has set the restored
                            // flag. It passes false as the fifth argument and refreshes the
                            // thirteen flags, and these refreshed flags are what the write phase
                            // acts on.
                            IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);

                            // Still not restored after the recheck. The method is marked failed,
                            // but execution continues, so the write phase can still run and the
                            // final check can turn the result back to true.
                            if (!bOriginalAdrRestoredThisCallOfRestoreEEPROM)
                            {
                                bMethodSuccessful = false;
                                if (bDEBUG_RestEEP)
                                {
                                    // The trace only reports which way the write phase will go.
                                    // The decision itself is taken at the
                                    // bExecuteWriteEEPROMcommands test that follows.
                                    if (bExecuteWriteEEPROMcommands)
                                    {
                                        Console.WriteLine("\n - = - RestoreEEPROM(): Failed to restore sensor chain with temporary adr changes. Write eeprom requested...");
                                    }
                                    else
                                    {
                                        Console.WriteLine("\n - = - RestoreEEPROM(): Failed to restore sensor chain with temporary adr changes. Skipping write eeprom.");
                                    }
                                }
                                // - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - 
                                if (bCONFIG_TurnONsensorLog)
                                {
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Failed to restore sensor chain with temporary adr changes.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                }
                            }
                        }
                        else
                        {
                            // Reached when the restored flag was already true before the recheck.
                            // No extra reading is taken here, and bMethodSuccessful stays true.
                            if (bDEBUG_RestEEP)
                            {
                                Console.WriteLine("\n - = - RestoreEEPROM(): Sensor chain successfully restored with temporary adr changes.");
                            }
                            // - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - 
                            if (bCONFIG_TurnONsensorLog)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Sensor chain successfully restored with temporary adr changes.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                        }
                        // The write phase runs after either outcome above whenever the caller
                        // asked for it. It handles the coordinator first, then sensors 1 to 6 in
                        // chain order. Each block reads the flags as last refreshed by
                        // IdWrongEEPROMvalues, so a block whose flags are all false does nothing.
                        if (bExecuteWriteEEPROMcommands)
                        {
                            // - - - - - - - - - - - - - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - - - - - - - - - - - - - - - - - - - 
                            if (bCONFIG_TurnONsensorLog)
                            {
                                // Logged once before any write, whether or not any flag is
                                // actually set.
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Starting to write NEXT and PREV adr and resetting sensors...",
                                                                                                demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }

                            if (bSensor0_NEXTvalue_Wrong)
                            {
                                // The coordinator's NEXT link is written with SN_Sensor1 and true
                                // as the first argument; it is the only Write_NEXT_and_RESET call
                                // in this method that passes true.
                                Write_NEXT_and_RESET(true, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                // Unlike the sensor blocks, a failed result here is not followed
                                // by a SynchronizeCoordinator attempt. The method returns failure
                                // straight away.
                                if (bResetSuccessful)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): NEXT adr of Coordinator set to SN_Sensor1 again");
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to temporarily change NEXT adr of Coordinator.");
                                    }
                                    // Early exit: the local result, the ref result and the
                                    // major-method marker are all set before returning. Every
                                    // other early return below follows the same three steps.
                                    bMethodSuccessful = false;
                                    _bMethodSuccessful = bMethodSuccessful;
                                    SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                    return;
                                }
                            }

                            // The three sensor #1 cases are mutually exclusive: NEXT only, PREV
                            // only, or both. At most one of them runs, and each ends with a single
                            // RESET of sensor 1.
                            if (bSensor1_NEXTvalue_Wrong && !bSensor1_PREVvalue_Wrong)
                            {
                                if (bDEBUG_RestEEP)
                                {
                                    Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#1...");
                                }
                                // Sensor #1's NEXT is written from SN_Original_NEXT_sensor1 as
                                // filled above. That is SN_Sensor2 when sensor two is installed,
                                // SN_Sensor3 when only three is, and SN_Sensor4 when neither is.
                                Write_NEXT_AllEightBytes(enumSensorNumber.One, SN_Original_NEXT_sensor1, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                // The fifth argument matches the block's sensor number. RESET
                                // reports through bResetSuccessful, which the following test
                                // reads.
                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 1, ref bResetSuccessful);
                                if (bResetSuccessful)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Sensor#1 successfully reset.");
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#1.");
                                    }
                                    // A failed reset marks the method failed but does not stop it.
                                    // SynchronizeCoordinator is tried, and the method returns only
                                    // when that also fails. After a successful resync, the
                                    // remaining cases and sensors are still processed.
                                    bMethodSuccessful = false;
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (!bCoordinatorSynchronized)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                        }
                                        _bMethodSuccessful = bMethodSuccessful;
                                        SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            if (!bSensor1_NEXTvalue_Wrong && bSensor1_PREVvalue_Wrong)
                            {
                                if (bDEBUG_RestEEP)
                                {
                                    Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#1...");
                                }
                                // Sensor #1's PREV is written with SN_Coordinator. The coordinator
                                // block above points its NEXT at SN_Sensor1, so the two values
                                // form one link.
                                Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.One, SN_Coordinator, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 1, ref bResetSuccessful);
                                if (bResetSuccessful)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#1 successfully set to 0 again.");
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#1 after writing PREV value.");
                                    }
                                    // Same handling as the NEXT-only case: the failure is recorded
                                    // and a resync is attempted. The method returns only when the
                                    // coordinator cannot be resynchronized.
                                    bMethodSuccessful = false;
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (!bCoordinatorSynchronized)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                        }
                                        _bMethodSuccessful = bMethodSuccessful;
                                        SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            if (bSensor1_NEXTvalue_Wrong && bSensor1_PREVvalue_Wrong)
                            {
                                if (bDEBUG_RestEEP)
                                {
                                    Console.WriteLine("RestoreEEPROM((): writing NEXT and PREV sensor#1...");
                                }
                                // NEXT is written before PREV, and one RESET of sensor 1 follows
                                // both writes rather than one reset per write.
                                Write_NEXT_AllEightBytes(enumSensorNumber.One, SN_Original_NEXT_sensor1, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.One, SN_Coordinator, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 1, ref bResetSuccessful);
                                if (bResetSuccessful)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Sensor#1 successfully reset.");
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#1.");
                                    }
                                    // The result stays false here unless the final success check
                                    // later finds the chain restored and the coordinator
                                    // connected.
                                    bMethodSuccessful = false;
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (!bCoordinatorSynchronized)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                        }
                                        _bMethodSuccessful = bMethodSuccessful;
                                        SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            // After any write to sensor #1 the coordinator is resynchronized. The
                            // result becomes bCoordinatorStillConnected, which gates the sensor #2
                            // to #6 blocks.
                            if (bSensor1_NEXTvalue_Wrong || bSensor1_PREVvalue_Wrong)
                            {     // Need to synchronize the Coordinator
                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized)
                                {
                                    bCoordinatorStillConnected = true;
                                }
                                else
                                {
                                    bCoordinatorStillConnected = false;
                                }

                                if (bCoordinatorStillConnected)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");
                                    }
                                    // The recheck overwrites all thirteen flags by ref, so the
                                    // sensor #2 block acts on readings taken after sensor #1 was
                                    // reset. It may also set the restored flag that the final
                                    // check reads.
                                    IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                                }
                            }
                            // ================== FINISHED checking sensor #1  ================
                            // ================================================================

                            // ================================================================
                            // ================== Start to check sensor #2  ===================

                            if (bCoordinatorStillConnected && demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {

                                // Sensor #2 is skipped when it is not installed or the coordinator
                                // was lost. Each case opens by calling Write_NEXT_and_RESET on the
                                // coordinator with SN_Sensor2 and Write_PREV_and_RESET on sensor
                                // Two with SN_Coordinator. It then writes the sensor's own bytes,
                                // resets the sensor, and finally calls Write_NEXT_and_RESET on the
                                // coordinator with SN_Sensor1 again. The same bracket, with each
                                // block's own serial and sensor number, opens the sensor #3, #4
                                // and #6 blocks and the NEXT-only case of sensor #5.
                                if (bSensor2_NEXTvalue_Wrong && !bSensor2_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#2...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor2, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // Sensor #2's NEXT comes from SN_Original_NEXT_sensor2. That
                                    // is SN_Sensor3 when sensor three is installed and SN_Sensor4
                                    // when it is not.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Two, SN_Original_NEXT_sensor2, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // bResetSuccessful is written by both opening calls and by
                                    // this RESET, so the test below sees only the RESET result.
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 2, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#2 successfully reset.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#2.");
                                        }
                                        // A failed reset of sensor #2 leaves the result false
                                        // unless the final check restores it. The method returns
                                        // here only if SynchronizeCoordinator fails as well.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    // Closing call of the bracket, which repeats the coordinator
                                    // call with SN_Sensor1, the value the coordinator block
                                    // writes. It runs after a successful reset and after a failed
                                    // reset followed by a successful resync.
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (!bSensor2_NEXTvalue_Wrong && bSensor2_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#2...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor2, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // Sensor #2's PREV is SN_Sensor1 taken directly rather than
                                    // from an SN_Original array, so the value is the same in all
                                    // four installation cases.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Sensor1, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 2, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#2 successfully set to 1 again.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#2 after writing PREV value.");
                                        }
                                        // Same recovery as the other sensor #2 cases: the failure
                                        // is recorded and the coordinator resynchronized. The
                                        // method exits only if that resync fails.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    // Closing coordinator call for the PREV-only case, identical
                                    // to the one ending the NEXT-only case.
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (bSensor2_NEXTvalue_Wrong && bSensor2_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#2...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor2, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Two, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // In this case both NEXT and PREV of sensor #2 are written
                                    // between the opening bracket calls and its single RESET.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Two, SN_Original_NEXT_sensor2, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Sensor1, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 2, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#2 successfully reset.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#2.");
                                        }
                                        // A failed reset here, as in the other cases, continues
                                        // with the closing coordinator call whenever the resync
                                        // succeeds.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }
                                // Resync and recheck follow any write to sensor #2, as after
                                // sensor #1. A failed resync clears bCoordinatorStillConnected and
                                // so skips the gated blocks for sensors #3 to #6. The sensor #4 to
                                // #6 resync steps outside those gates can still run when their own
                                // flags are set.
                                if (bSensor2_NEXTvalue_Wrong || bSensor2_PREVvalue_Wrong)
                                {     // Need to synchronize the Coordinator
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized)
                                    {
                                        bCoordinatorStillConnected = true;
                                    }
                                    else
                                    {
                                        bCoordinatorStillConnected = false;
                                    }

                                    if (bCoordinatorStillConnected)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");
                                        }
                                        // Fresh flags from this call decide what the sensor #3
                                        // block writes.
                                        IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                            ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                            ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                                    }
                                }
                            }
                            // ================== FINISHED checking sensor #2  ================
                            // ================================================================



                            // ================================================================
                            // ================== Start to check sensor #3  ===================

                            if (bCoordinatorStillConnected && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {

                                // Sensor #3 uses the same bracket and is skipped when not
                                // installed. Its NEXT value is SN_Sensor4 taken directly. Its PREV
                                // value comes from SN_Original_PREV_sensor3, which is SN_Sensor2
                                // when sensor two is installed and SN_Sensor1 when it is not.
                                if (bSensor3_NEXTvalue_Wrong && !bSensor3_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#3...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor3, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Three, SN_Sensor4, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // The reset targets sensor 3 and its result alone decides the
                                    // branch below.
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 3, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#3 successfully reset.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#3.");
                                        }
                                        // On failure the coordinator is resynchronized before
                                        // anything else is attempted. The method returns only if
                                        // that fails.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    // The coordinator call with SN_Sensor1 again closes the
                                    // bracket after sensor #3's reset handling.
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (!bSensor3_NEXTvalue_Wrong && bSensor3_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#3...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor3, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // PREV comes from SN_Original_PREV_sensor3. For example, with
                                    // sensor two missing and three installed, that array holds the
                                    // bytes of SN_Sensor1.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Original_PREV_sensor3, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 3, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            // The trace prints only the last byte, index 7, of the
                                            // eight-byte PREV value.
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#3 successfully set to " + SerialPortMethods.SN_Original_PREV_sensor3[7].ToString() + " again.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#3 after writing PREV value.");
                                        }
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                // NEXT (SN_Sensor4) is written before PREV
                                // (SN_Original_PREV_sensor3), and a single reset of sensor 3
                                // follows both.
                                if (bSensor3_NEXTvalue_Wrong && bSensor3_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#3...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor3, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Three, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Three, SN_Sensor4, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Original_PREV_sensor3, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 3, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#3 successfully reset.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#3.");
                                        }
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                // After any sensor #3 write, the coordinator connection is
                                // refreshed and the flags are re-read before sensor #4 is handled.
                                if (bSensor3_NEXTvalue_Wrong || bSensor3_PREVvalue_Wrong)
                                {     // Need to synchronize the Coordinator
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized)
                                    {
                                        bCoordinatorStillConnected = true;
                                    }
                                    else
                                    {
                                        bCoordinatorStillConnected = false;
                                    }

                                    if (bCoordinatorStillConnected)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");
                                        }
                                        IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                            ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                            ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                                    }
                                }
                            }
                            // ================== FINISHED checking sensor #3  ================
                            // ================================================================




                            // ================================================================
                            // ================== Start to check sensor #4  ===================
                            if (bCoordinatorStillConnected)
                            {

                                // Unlike sensors #2, #3 and #6, the sensor #4 block has no
                                // installation check and runs whenever the coordinator is still
                                // connected. NEXT is SN_Sensor5 taken directly. PREV comes from
                                // SN_Original_PREV_sensor4: SN_Sensor3 when sensor three is
                                // installed, SN_Sensor2 when only two is, and SN_Sensor1 when
                                // neither is.
                                if (bSensor4_NEXTvalue_Wrong && !bSensor4_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#4...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor4, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Four, SN_Sensor5, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // The reset targets sensor 4 and is the only result the
                                    // following test reads.
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 4, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#4 successfully reset.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#4.");
                                        }
                                        // The resync result decides between returning with failure
                                        // and continuing to the closing coordinator call.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (!bSensor4_NEXTvalue_Wrong && bSensor4_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#4...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor4, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // PREV comes from SN_Original_PREV_sensor4. For example, with
                                    // neither sensor two nor three installed, it holds SN_Sensor1.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Original_PREV_sensor4, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 4, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            // As for sensor #3, the trace shows only byte 7 of the
                                            // PREV value written.
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#4 successfully set to " + SerialPortMethods.SN_Original_PREV_sensor4[7].ToString() + " again.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#4 after writing PREV value.");
                                        }
                                        // The result is marked false, but a successful resync lets
                                        // sensor #4's closing coordinator call and later sensors
                                        // still run.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (bSensor4_NEXTvalue_Wrong && bSensor4_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#4...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor4, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Four, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Four, SN_Sensor5, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // Both NEXT and PREV are written for sensor #4, then one
                                    // reset, then the closing coordinator call.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Original_PREV_sensor4, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 4, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#4 successfully reset.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#4.");
                                        }
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                            }
                            // This resync step sits outside the bCoordinatorStillConnected gate,
                            // so it runs whenever either sensor #4 flag is set, even after an
                            // earlier resync failed. A successful SynchronizeCoordinator here sets
                            // bCoordinatorStillConnected back to true, which lets the sensor #5
                            // block run.
                            if (bSensor4_NEXTvalue_Wrong || bSensor4_PREVvalue_Wrong)
                            {     // Need to synchronize the Coordinator
                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized)
                                {
                                    bCoordinatorStillConnected = true;
                                }
                                else
                                {
                                    bCoordinatorStillConnected = false;
                                }

                                if (bCoordinatorStillConnected)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");
                                    }
                                    // Re-reads all flags before sensor #5; the restored flag may
                                    // be set here as well.
                                    IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                                }
                            }
                            // ================== FINISHED checking sensor #4  ================
                            // ================================================================












                            //
                            // ================================================================
                            // ================== Start to check sensor #5k  ==================

                            if (bCoordinatorStillConnected)
                            {

                                // Sensor #5 also has no installation check. Only its NEXT-only
                                // case uses the coordinator bracket, writing SN_Sensor6 as NEXT
                                // and ending with the coordinator call for SN_Sensor1. The
                                // PREV-only and both-values cases write to sensor Five directly
                                // and reset it without any coordinator calls.
                                if (bSensor5_NEXTvalue_Wrong && !bSensor5_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#5...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor5, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Five, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Five, SN_Sensor6, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // The reset targets sensor 5; its result is what the test
                                    // below reads, whatever the bracket calls returned.
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 5, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#5 successfully set to SN_sensor4");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#5 after writing PREV value.");
                                        }
                                        // A failed reset triggers the usual resync; only if that
                                        // fails does the method return.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (!bSensor5_NEXTvalue_Wrong && bSensor5_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#5...");
                                    }
                                    // PREV is SN_Sensor4 taken directly, in this case and in the
                                    // both-values case below.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Sensor4, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 5, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#5 successfully set to SN_sensor4");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#5 after writing PREV value.");
                                        }
                                        // No closing coordinator call follows this case, since
                                        // none opened it.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                }

                                if (bSensor5_NEXTvalue_Wrong && bSensor5_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#5...");
                                    }
                                    // NEXT (SN_Sensor6) is written before PREV (SN_Sensor4)
                                    // directly on sensor Five, with one reset afterwards.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Five, SN_Sensor6, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Sensor4, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 5, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#5 successfully reset after writing both NEXT and PREV.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#5.");
                                        }
                                        // Same recovery rule: the result is marked false, and the
                                        // method returns only if the coordinator cannot be
                                        // resynchronized.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                }
                            }
                            // Like the sensor #4 step, this runs outside the connection gate
                            // whenever a sensor #5 flag is set. Its SynchronizeCoordinator result
                            // decides whether the sensor #6 block runs.
                            if (bSensor5_NEXTvalue_Wrong || bSensor5_PREVvalue_Wrong)
                            {     // Need to synchronize the Coordinator
                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized)
                                {
                                    bCoordinatorStillConnected = true;
                                }
                                else
                                {
                                    bCoordinatorStillConnected = false;
                                }

                                if (bCoordinatorStillConnected)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");
                                    }
                                    // Refreshed flags from this call are the ones the sensor #6
                                    // block reads.
                                    IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                                }
                            }
                            // ================== FINISHED checking sensor #5  ================
                            // ================================================================


                            // ================================================================
                            // ================== Start to check sensor #6k  ==================
                            if (bCoordinatorStillConnected && demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {

                                // Sensor #6 runs only when installed and connected, and it uses
                                // the bracket. The values passed are SN_Sensor6 for its NEXT write
                                // and SN_Sensor5 for its PREV write.
                                if (bSensor6_NEXTvalue_Wrong && !bSensor6_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#6...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor6, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Six, SN_Sensor6, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // Reset of sensor 6; as elsewhere, the bResetSuccessful left
                                    // by this call is the one tested.
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 6, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#6 successfully set to SN_sensor5");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#6 after writing PREV value.");
                                        }
                                        // A failed reset of the last sensor still resynchronizes
                                        // the coordinator. The method returns only if that fails.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (!bSensor6_NEXTvalue_Wrong && bSensor6_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#6...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor6, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // PREV of sensor #6 is SN_Sensor5 taken directly.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Six, SN_Sensor5, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 6, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#6 successfully set to SN_sensor5");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#6 after writing PREV value.");
                                        }
                                        // Failure handling matches the other sensor #6 cases, and
                                        // the closing coordinator call follows a successful
                                        // resync.
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                                if (bSensor6_NEXTvalue_Wrong && bSensor6_PREVvalue_Wrong)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#6...");
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor6, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six, SN_Coordinator, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    // Both values for sensor #6 are written in the order NEXT then
                                    // PREV, followed by one reset and the closing coordinator
                                    // call.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Six, SN_Sensor6, ref demandAllSensorData_Input, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Six, SN_Sensor5, ref bCommandSuccessful, ref workerThreadReadProgress_SensorOne, ref sender);
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 6, ref bResetSuccessful);
                                    if (bResetSuccessful)
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#6 successfully reset after writing both NEXT and PREV.");
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#6.");
                                        }
                                        bMethodSuccessful = false;
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (!bCoordinatorSynchronized)
                                        {
                                            if (bDEBUG_RestEEP)
                                            {
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");
                                            }
                                            _bMethodSuccessful = bMethodSuccessful;
                                            SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator, SerialPortMethods.SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }

                            }
                            // Last resync step, again outside the connection gate. When it runs,
                            // its result is the bCoordinatorStillConnected value that the success
                            // check reads.
                            if (bSensor6_NEXTvalue_Wrong || bSensor6_PREVvalue_Wrong)
                            {     // Need to synchronize the Coordinator
                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized)
                                {
                                    bCoordinatorStillConnected = true;
                                }
                                else
                                {
                                    bCoordinatorStillConnected = false;
                                }

                                if (bCoordinatorStillConnected)
                                {
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");
                                    }
                                    // Final recheck. Any restored flag it sets is what the success
                                    // test below reads.
                                    IdWrongEEPROMvalues(ref bOriginalAdrRestoredThisCallOfRestoreEEPROM, ref bCoordinatorConnected_ClassVar, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong, ref bSensor1_NEXTvalue_Wrong, ref bSensor2_NEXTvalue_Wrong, ref bSensor3_NEXTvalue_Wrong, ref bSensor4_NEXTvalue_Wrong, ref bSensor5_NEXTvalue_Wrong, ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong, ref bSensor2_PREVvalue_Wrong, ref bSensor3_PREVvalue_Wrong, ref bSensor4_PREVvalue_Wrong, ref bSensor5_PREVvalue_Wrong, ref bSensor6_PREVvalue_Wrong);
                                }
                            }
                            // ================== FINISHED checking sensor #6  ================
                            // ================================================================

                            if (bOriginalAdrRestoredThisCallOfRestoreEEPROM && bCoordinatorConnected_ClassVar)
                            {
                                // Success needs three conditions: the restored flag set by an
                                // IdWrongEEPROMvalues call, the class connection flag, and
                                // bCoordinatorStillConnected. When all hold, the result becomes
                                // true even if an earlier reset failed. For example, a failed
                                // sensor #2 reset, followed by a good resync and a later recheck
                                // reporting the chain restored, ends with success. Otherwise any
                                // earlier false stays.
                                if (bCoordinatorStillConnected)
                                {
                                    bMethodSuccessful = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Coordinator NOT connected anymore
                        if (bDEBUG_RestEEP)
                        {
                            // Reached when the coordinator was connected before the second
                            // Restore_Original_NEXT_and_PREV pass but not after it. No EEPROM
                            // writes are attempted.
                            Console.WriteLine("\nRestoreEEPROM(): Coordinator has been disconnected.");
                        }
                        // Both results report the lost connection to the caller.
                        bMethodSuccessful = false;
                        bCoordinatorStillConnected = false;
                    }
                }
                else
                {
                    // Coordinator NOT connected from the very beginning
                    if (bDEBUG_RestEEP)
                    {
                        // Reached when the connection was already gone after the first pass and
                        // the first IdWrongEEPROMvalues call. The second pass and the write phase
                        // are both skipped.
                        Console.WriteLine("\nRestoreEEPROM(): Coordinator has been disconnected.");
                    }
                    // Same outcome as a connection lost later: failure and
                    // bCoordinatorStillConnected false.
                    bMethodSuccessful = false;
                    bCoordinatorStillConnected = false;
                }

                //
                if (bMethodSuccessful)
                {
                    // The final result drives bDirectSingleSensorLinkRunning, which is cleared on
                    // success and set on failure.
                    bDirectSingleSensorLinkRunning = false;
                    // The confirmation is stored only when the chain was reported restored and
                    // bRequired3sensorsNOTinstalled is false. It goes both to the field and
                    // through mainMenuForm.ex. This method only ever stores true, so a later
                    // failure does not clear a confirmation stored earlier.
                    if (bOriginalAdrRestoredThisCallOfRestoreEEPROM && !bRequired3sensorsNOTinstalled)
                    {
                        bAllOriginalSensorAdrPreviouslyConfirmedOK = true;
                        demandAllSensorData_Input.mainMenuForm.ex.Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(true);
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\n� � RestoreEEPROM(): 'bAllOriginalSensorAdrPreviouslyConfirmedOK = true' stored to disk. � �");
                        }
                    }
                }
                else
                {
                    // Every failure path that reaches this point, including a lost coordinator,
                    // sets bDirectSingleSensorLinkRunning.
                    bDirectSingleSensorLinkRunning = true;
                }


                if (bDEBUG_RestEEP)
                {
                    Console.WriteLine("\nRestoreEEPROM(): Exiting with bMethodSuccessful = " + bMethodSuccessful.ToString());
                }
                // - - - - - - - - - - - - - - - - - W r i t e   S E N S O R   L O G   t o   d i s k - - - - - - - - - - - - - - 
                if (bCONFIG_TurnONsensorLog)
                {
                    // The exit entry records the same value that is about to be copied to
                    // _bMethodSuccessful.
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Exiting with bMethodSuccessful = " + bMethodSuccessful.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                }



                // Normal exit. The result is handed back through the ref parameter and the
                // major-method marker is cleared, matching what each early return does.
                _bMethodSuccessful = bMethodSuccessful;
                SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
            }
            catch (Exception e)
            {
                // Exception path. It reports failure and clears the marker, but leaves
                // bCoordinatorStillConnected and bDirectSingleSensorLinkRunning as they were when
                // the exception occurred.
                _bMethodSuccessful = false;
                e.ToString();
                // The exception text is only printed when debug tracing is on; the sensor log is
                // not written on this path.
                if (bDEBUG_RestEEP)
                {
                    Console.WriteLine("\nRestoreEEPROM(): Exception:");
                    Console.WriteLine(e.ToString());
                }
                SerialPortMethods.MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
            }
        }
    }
}
