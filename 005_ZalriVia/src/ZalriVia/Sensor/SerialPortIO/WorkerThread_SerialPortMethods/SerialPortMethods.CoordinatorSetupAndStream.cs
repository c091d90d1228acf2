/*
 * Brings the radio coordinator on the serial port into a running state and starts its data stream.
 * InitializeCoordinator works as a chain of stages, each gated by the class field
 * bCoordinatorConnected_ClassVar: read and persist the coordinator serial number, settle its RF
 * channel, check its EEPROM, rewrite serial-number tails and neighbour links, optionally verify
 * the radio, call StartStream, then RestoreEEPROM, a sensor-mode change and an accelerometer-data
 * read. Results move through static class fields such as bCommandSuccessful, the SN arrays,
 * RADIO_CHANNEL and several one-shot flags, and through ref parameters. StartStream synchronizes
 * the coordinator and then sends the GO command addressed to the last sensor in the chain.
 */
using System;
using System.IO.Ports;
using System.Threading;
using Microsoft.WindowsMobile.DirectX.Direct3D;
using ImportLocalisationFromXMLFormProject;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {
        // =================================================================================

        static void InitializeCoordinator(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref Boolean bCoordinatorSetupOK, ref Object sender, ref bool bChangeSensorModeSuccessful)
        {
            // Counts calls to this method. When it reads 2, the normal path further down skips
            // RestoreEEPROM(false) and treats that step as successful.
            iBootupDetector++;
            

            // Both flags start optimistic. Each failing stage below clears the connected flag, and
            // the final branches turn that into bCoordinatorSetupOK = false, so a caller reading
            // only the ref flag sees any failure.
            bCoordinatorSetupOK = true;
            bCoordinatorConnected_ClassVar = true;

            if (bDEBUG_IC) { Console.WriteLine("\n = = InitializeCoordinator() entered. iBootupDetector = " + iBootupDetector.ToString()); }

            // SN_Coordinator:				
            Read_SN(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref SN_Coordinator, ref bCommandSuccessful); // bCommandSuccessful = true means a valid SN from Coordinator that is on, was read
            // bCommandSuccessful is a shared class field that Read_SN sets. From here on, every
            // helper call overwrites it, so each check reads only the result of the call just
            // before it.
            if (bCommandSuccessful)
            {
                // This means the coordinator is on and connected and has replied
                if ((bDEBUG_IC)||(bDEBUG_SN))
                {
                    Console.WriteLine("\nInitializeCoordinator(): this.Address of Coordinator read from EEPROM:");
                    // Assumes SN_Coordinator holds at least 8 bytes. The same 8-byte length is
                    // used for the disk copy and every comparison and copy loop below.
                    for (int idebug = 0; idebug < 8; idebug++) { Console.WriteLine("SN_Coordinator[" + idebug.ToString() + "] = {0:X}", SN_Coordinator[idebug]); }
                }


                // Hands the freshly read serial number to the progress object, so the worker
                // thread's progress record carries the coordinator identity.
                workerThreadReadProgress_SensorOne.SN_Coordinator = SN_Coordinator;

                Byte[] SN_CoordinatorFromDisk = new Byte[8];
                // Loads the serial number last saved on disk for the coordinator, so it can be
                // compared with the one just read from the device.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.CoordinatorSensorString, ref SN_CoordinatorFromDisk);
                if (bCommandSuccessful)
                {
                    // Check if it is identical:
                    for (int i = 0; i < 8; i++)
                    {
                        // Stops at the first differing byte. A single mismatch anywhere in the 8
                        // bytes counts the same as a failed disk read.
                        if (SN_Coordinator[i] != SN_CoordinatorFromDisk[i])
                        {
                            bCommandSuccessful = false;
                            break;
                        }
                    }
                }
                // Reached when the disk read failed or the bytes differ. In both cases the device
                // value is written to disk, so disk and coordinator agree afterward.
                if (bCommandSuccessful == false)
                {
                    // So store it speedily:
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.CoordinatorSensorString, SN_Coordinator);
                    if (bCommandSuccessful)
                    {
                        if ((bDEBUG_IC) || (bDEBUG_SN))
                        {
                            Console.WriteLine("\nInitializeCoordinator(): 'SN_Coordinator' successfully read and stored to disk.");
                        }
                    }
                    else
                    {
                        if ((bDEBUG_IC) || (bDEBUG_SN))
                        {
                            Console.WriteLine("\nInitializeCoordinator(): Failed to store 'SN_Coordinator' to disk.");
                        }
                        // Clearing the flag here skips every later stage, and the method exits
                        // through the outer else with bCoordinatorSetupOK = false.
                        bCoordinatorConnected_ClassVar = false; // Failed to store the SN of Coordinator to disk. Abort mission.
                    }
                }
                else
                {
                    if ((bDEBUG_IC) || (bDEBUG_SN))
                    {
                        Console.WriteLine("\nInitializeCoordinator(): 'SN_Coordinator' matching EEPROM already stored on disk.");
                    }
                }
            }
            else
            {
                if ((bDEBUG_IC) || (bDEBUG_SN))
                {
                    Console.WriteLine("\nInitializeCoordinator(): Exception. Failed to read SN of Coordinator. Coordinator is probably disconnected.");
                }
                // A failed serial-number read means no reply was received, so the whole set-up is
                // abandoned.
                bCoordinatorConnected_ClassVar = false; // Failed to read the SN of Coordinator. Abort mission.
            }



            // Gate for all remaining work. It is checked once here, so clearing the flag inside
            // the RF step below does not stop CheckEEPROMofCoordinator or the serial-number
            // rewrites from running.
            if (bCoordinatorConnected_ClassVar)
            {


                // Find out what 'RF_Coordinator' is to be set to:
                if (bAddingNewSensor == false)
                {
                    // ONLY read the RF_Coordinator if there is at least one sensor in use [then it must not have 0xFF(invalid) RF]:
                    Boolean isAtLeastOneSensorInUse = false;
                    // The else-if chain stops at the first installed sensor. One installed sensor
                    // out of the six is enough to make the RF step run.
                    if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) { isAtLeastOneSensorInUse = true; }
                    else if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) { isAtLeastOneSensorInUse = true; }
                    else if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) { isAtLeastOneSensorInUse = true; }
                    else if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) { isAtLeastOneSensorInUse = true; }
                    else if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) { isAtLeastOneSensorInUse = true; }
                    else if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) { isAtLeastOneSensorInUse = true; }

                    // With no sensor installed there is no channel to agree with, so the
                    // coordinator's RF is neither read nor changed.
                    if (isAtLeastOneSensorInUse)
                    {
                        // Read if original RF is non-valid AS there are some sensors. Then all sensors must have valid SN's.
                        Byte RF_OriginalCoord = 0x1A; // so that no RF comparison will fail below if reading RF fails:
                        // Reads the channel stored permanently in the coordinator into
                        // RF_OriginalCoord, overwriting its seed value.
                        Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ref RF_OriginalCoord, ref bCommandSuccessful, ref demandAllSensorData_Input);
                        if (bCommandSuccessful)
                        {
                            // Every channel case below overwrites this seed. The two error cases
                            // set bCommandSuccessful to false, so the seed never reaches the
                            // comparison with the original RF.
                            Byte RF_CoordArbitrated = iSleepTimeInMSToAwaitMessageReplyFromCoordinator; // so that RF is NOT reset until arbitration is OK...
                            // Maps the arbitrated channel enum to the byte the device stores; the
                            // enum member names carry that byte. Example: CH16_0x0B gives 0x0B and
                            // CH1_0x1A gives 0x1A.
                            switch (RADIO_CHANNEL)
                            {
                                case enumRadioChannelNumber.CH16_0x0B:
                                    RF_CoordArbitrated = 0x0B;
                                    break;
                                case enumRadioChannelNumber.CH15_0x0C:
                                    RF_CoordArbitrated = 0x0C;
                                    break;
                                case enumRadioChannelNumber.CH14_0x0D:
                                    RF_CoordArbitrated = 0x0D;
                                    break;
                                case enumRadioChannelNumber.CH13_0x0E:
                                    RF_CoordArbitrated = 0x0E;
                                    break;
                                case enumRadioChannelNumber.CH12_0x0F:
                                    RF_CoordArbitrated = 0x0F;
                                    break;
                                case enumRadioChannelNumber.CH11_0x10:
                                    RF_CoordArbitrated = 0x10;
                                    break;
                                case enumRadioChannelNumber.CH10_0x11:
                                    RF_CoordArbitrated = 0x11;
                                    break;
                                case enumRadioChannelNumber.CH9_0x12:
                                    RF_CoordArbitrated = 0x12;
                                    break;
                                case enumRadioChannelNumber.CH8_0x13:
                                    RF_CoordArbitrated = 0x13;
                                    break;
                                case enumRadioChannelNumber.CH7_0x14:
                                    RF_CoordArbitrated = 0x14;
                                    break;
                                case enumRadioChannelNumber.CH6_0x15:
                                    RF_CoordArbitrated = 0x15;
                                    break;
                                case enumRadioChannelNumber.CH5_0x16:
                                    RF_CoordArbitrated = 0x16;
                                    break;
                                case enumRadioChannelNumber.CH4_0x17:
                                    RF_CoordArbitrated = 0x17;
                                    break;
                                case enumRadioChannelNumber.CH3_0x18:
                                    RF_CoordArbitrated = 0x18;
                                    break;
                                case enumRadioChannelNumber.CH2_0x19:
                                    RF_CoordArbitrated = 0x19;
                                    break;
                                case enumRadioChannelNumber.CH1_0x1A:
                                    RF_CoordArbitrated = 0x1A;
                                    break;
                                // Sensors disagree on the channel, so there is no single target to
                                // compare against and the RF is left untouched.
                                case enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors:
                                    if ((bDEBUG_IC) || (bDEBUG_ExOnly)) { Console.WriteLine("\nInitCoord(): ERROR_RF_Mismatch_Btw_Sensors so 'RADIO_CHANNEL' cannot be tested"); }
                                    bCommandSuccessful = false;
                                    break;
                                default: // This default should never be reached !!!!!! Should be thrown as an exception.
                                    if ((bDEBUG_IC) || (bDEBUG_ExOnly)) { Console.WriteLine("\nInitCoord(): Exception. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString()); }
                                    bCommandSuccessful = false;
                                    break;
                            }

                            // No special case required here since RF_Coordinator could also be == 0xFF in case of mismatch...




                            if ((bCommandSuccessful) && (RF_OriginalCoord != RF_CoordArbitrated))
                            {
                                // Example: the coordinator stores 0x1A while RADIO_CHANNEL is
                                // CH16_0x0B, which maps to 0x0B. The two differ, so the channel is
                                // switched temporarily and then the stored value is set to 0x0B.
                                if ((bDEBUG_IC) || (bDEBUG_RC)) { Console.WriteLine("\nInitCoord(): Resetting RF since original RF Coord != RADIO_CHANNEL which is = " + RADIO_CHANNEL.ToString()); }


                                // Change RF temporarily and reset Coordinator:
                                Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, RADIO_CHANNEL, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    // RF_Coordinator records the channel the coordinator was moved
                                    // to, as an enum value.
                                    RF_Coordinator = RADIO_CHANNEL;
                                }
                                else
                                {
                                    if ((bDEBUG_IC) || (bDEBUG_RC) || (bDEBUG_ExOnly)) { Console.WriteLine("\nInitCoord(): Exception 571c. Failed to change RF Coord temp. Coord may be disconnected."); }
                                    // No reply to the temporary change counts as a disconnect, but
                                    // the permanent write below is still tried.
                                    bCoordinatorConnected_ClassVar = false;
                                }

                                // Change RF back to permanent setting:
                                Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, RF_CoordArbitrated, ref bCommandSuccessful, ref demandAllSensorData_Input);

                            }
                        }
                        else
                        {
                            if ((bDEBUG_IC) || (bDEBUG_RC) || (bDEBUG_ExOnly)) { Console.WriteLine("\nInitCoord(): Exception 572c. Read_Original_RF(Coord) failed. Coordinator most likely disconnected."); }
                            // Failing to read the stored RF is taken as a disconnect, with the
                            // same effect as a failed temporary change.
                            bCoordinatorConnected_ClassVar = false;
                        }
                    }
                }




                

                // Runs for every coordinator that passed the serial-number stage, whatever the RF
                // step produced.
                CheckEEPROMofCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);





                // IF supplied NEXT value of saved _Coordinator != SN_Sensor1, modify offending record...

                // Change last two bytes of SNsensors to 0,1 to 6:
                SN_Coordinator[7] = 0x00;
                // Sets the last two bytes of each serial-number array to its chain index:
                // coordinator 0, then sensors 1 to 6. For example, SN_Sensor3 ends 0x03, 0x03.
                // These are shared fields changed in place, so the NEXT/PREV copies and later
                // commands use the rewritten values.
                SN_Coordinator[6] = 0x00;

                SN_Sensor1[7] = 0x01;
                SN_Sensor1[6] = 0x01;

                SN_Sensor2[7] = 0x02;
                SN_Sensor2[6] = 0x02;

                SN_Sensor3[7] = 0x03;
                SN_Sensor3[6] = 0x03;

                SN_Sensor4[7] = 0x04;
                SN_Sensor4[6] = 0x04;

                SN_Sensor5[7] = 0x05;
                SN_Sensor5[6] = 0x05;

                SN_Sensor6[7] = 0x06;
                SN_Sensor6[6] = 0x06;

                
                
                // The four branches cover every combination of sensor two and sensor three being
                // installed or not. Example: sensor two absent and sensor three present makes NEXT
                // of sensor 1 SN_Sensor3, skipping the missing unit.
                if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Copies byte by byte, so the NEXT/PREV arrays hold their own values and
                        // do not share storage with the SN_Sensor arrays.
                        SN_Original_NEXT_sensor1[i] = SN_Sensor2[i];
                        SN_Original_NEXT_sensor2[i] = SN_Sensor3[i];

                        SN_Original_PREV_sensor4[i] = SN_Sensor3[i];
                        SN_Original_PREV_sensor3[i] = SN_Sensor2[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Sensor two is missing, so both NEXT entries point at sensor three, and
                        // PREV of sensor 3 points back at sensor 1.
                        SN_Original_NEXT_sensor1[i] = SN_Sensor3[i];
                        SN_Original_NEXT_sensor2[i] = SN_Sensor3[i];

                        SN_Original_PREV_sensor4[i] = SN_Sensor3[i];
                        SN_Original_PREV_sensor3[i] = SN_Sensor1[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Sensor three is missing, so NEXT of sensor 2 jumps to sensor four, and
                        // both PREV entries point at sensor two.
                        SN_Original_NEXT_sensor1[i] = SN_Sensor2[i];
                        SN_Original_NEXT_sensor2[i] = SN_Sensor4[i];

                        SN_Original_PREV_sensor4[i] = SN_Sensor2[i];
                        SN_Original_PREV_sensor3[i] = SN_Sensor2[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Both middle sensors are missing. NEXT of sensor 1 goes straight to
                        // sensor four, and PREV of sensor 4 comes back to sensor one.
                        SN_Original_NEXT_sensor1[i] = SN_Sensor4[i];
                        SN_Original_NEXT_sensor2[i] = SN_Sensor3[i];

                        SN_Original_PREV_sensor4[i] = SN_Sensor1[i];
                        SN_Original_PREV_sensor3[i] = SN_Sensor2[i];
                    }
                }

                // The coordinator's NEXT link must point at sensor one. With sensor one not
                // installed, the link is neither checked nor rewritten.
                if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // The comparison result comes back in bCommandSuccessful. False means the
                    // stored NEXT differs from SN_Sensor1, or could not be read.
                    Read_NEXT_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): Original NEXT of Coordinator already equal to 'SN_Sensor1'"); }
                    }
                    else
                    {
                        // Write it & make it live with a coordinator RESET:

                        if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): Original NEXT of Coordinator is wrong. Writing NEXT and resetting Coordinator..."); }

                        // A new NEXT value only takes effect after the coordinator resets, so it
                        // is written and reset in one step. Success is reported through
                        // bResetSuccessful, not bCommandSuccessful.
                        Write_NEXT_and_RESET(true, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

                        if (bResetSuccessful)
                        {
                            // Sets the flag true on success, whatever value it held before this
                            // step.
                            bCoordinatorConnected_ClassVar = true;

                            if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): Original NEXT of Coordinator successfully set to 'SN_Sensor1'"); }
                        }
                        else
                        {
                            bCoordinatorConnected_ClassVar = false;

                            if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): Failed to set original NEXT of Coordinator to 'SN_Sensor1'"); }
                        }
                    }
                }

                if (bCoordinatorConnected_ClassVar)
                {
                    // All four conditions must hold before the radio is verified. Each one
                    // suppresses the verification for a specific situation flagged elsewhere.
                    if ((demandAllSensorData_Input.DontCall_RestoreEEPROM == false) && (bInitializeCoordinator_FAILED_IdNRS_OnGoing == false) && (bGO_AddFirstSensor == false) && (bDontCall_VerifyingRadio_inInitCoord == false))
                    {
                        if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator() calls serialPortSupervisor.VerifyingRadio(StartupVerification)"); }

                        // 1) Kill the Coordinator Warning form if still alive:
                        demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);


                        // 2) Verify radio settings: The sensors get synchronized: -----------------------:
                        demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.StartupVerification);
                        // Reports the Testing4 status after the verify call returns.
                        demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.Testing4);
                        // --------------------------------------------------------------------------------:
                    }

					// Both one-shot flags are cleared whether or not the verification ran, so the
					// next call verifies again unless something sets them anew.
					bInitializeCoordinator_FAILED_IdNRS_OnGoing = false;
                    bDontCall_VerifyingRadio_inInitCoord = false;


                    // Empties both serial buffers, so leftover bytes from earlier exchanges are
                    // not taken as the reply to the synchronize and GO commands in StartStream.
                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();


                    // Picks the end address StartStream uses. Sensor six installed gives Six,
                    // otherwise Five. When bRequired3sensorsNOTinstalled is true, the existing
                    // value is kept.
                    if (bRequired3sensorsNOTinstalled == false)
                    {
                        if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            // Six sensors is really always correct !!!, so it is set permanently:
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                        }
                        else
                        {
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                        }
                    }



                    // Reports that InitializeCoordinator is about to call StartStream.
                    demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_StartStream);

                    // Passes false, so StartStream does not try to re-establish contact with the
                    // sensors. Its result replaces bCommandSuccessful.
                    StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful); // This will tell the coordinator to go into 'Awake state'.
                    // The pause happens whether or not StartStream succeeded.
                    Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                    // Only a successful StartStream leads to RestoreEEPROM, the sensor-mode change
                    // and the accelerometer read. A failure ends set-up with bCoordinatorSetupOK =
                    // false.
                    if (bCommandSuccessful)
                    {
                        // The coordinator is on and connected But continue function evaluation:
                        bCoordinatorSetupOK = true;

                        
                        // Exactly one of three paths runs: skip restoring for a short chain, skip
                        // it once on request, or restore in the normal way.
                        if (bRequired3sensorsNOTinstalled)
                        {
                            if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): bRequired3sensorsNOTinstalled. Does NOT call RestoreEEPROM()."); }
                            // Waits for the sensors to wake in place of the RestoreEEPROM work.
                            Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset); // <=== Give sensor time to awake after restart, just in case.
                        }
                        else if (demandAllSensorData_Input.DontCall_RestoreEEPROM)
                        {
                            // The request to skip RestoreEEPROM is used up here, so the next call
                            // restores again unless the flag is set again.
                            demandAllSensorData_Input.DontCall_RestoreEEPROM = false;
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator() did NOT call 'RestoreEEPROM()' "); }
                        }
                        else // Normal operation of InitializeCoordinator vis-à-vis RestoreEEPROM.
                        {
                            

                            // Call 'RestoreEEPROM':
                            if (bMakeSureRestoreEEPROMusesWriteCommandsIfRequired)
                            {
                                // Make Direct Synchronisation with Reset, if new additions to RestoreEEPROM(2016-03)
                                // exceeds the limits of the readable:
                                bMakeSureRestoreEEPROMusesWriteCommandsIfRequired = false;
                                // With a failed channel, restoring is skipped and the progress
                                // object is told to keep the chain running instead.
                                // bCommandSuccessful keeps StartStream's true, so the success
                                // branch below is taken.
                                if (RADIO_CHANNEL == enumRadioChannelNumber.CH5_FAIL_Using_Defaults)
                                {
                                    // Signal InitCoordState to try all channels:
                                    workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
                                    if (bDEBUG_IC) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): RF Error 1. Setting '_SensorOne.MakeSureSensorChainIsRunning = true'"); }
                                }
                                else
                                {
                                    if ((bDEBUG_IC) || (bDEBUG_RestEEP)) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator() calls RestoreEEPROM(true)"); }
                                    demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_RestoreEEPROM_true);
                                    // The connected flag is passed by ref, so RestoreEEPROM can
                                    // clear it. The check after restoring and the gate that
                                    // follows both depend on that.
                                    RestoreEEPROM(true, ref demandAllSensorData_Input, ref bCoordinatorConnected_ClassVar, ref workerThreadReadProgress_SensorOne, ref bLowBatteries, ref sender, ref bCommandSuccessful);
                                }
                            }
                            else
                            {
                                if (RADIO_CHANNEL == enumRadioChannelNumber.CH5_FAIL_Using_Defaults)
                                {
                                    // Signal InitCoordState to try all channels:
                                    workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true; 
                                    if (bDEBUG_IC) { Console.WriteLine("\nInitializeCoordinator(): RF Error 2. Setting '_SensorOne.MakeSureSensorChainIsRunning = true'"); }
                                }
                                else if (iBootupDetector == 2) // This is the second attempt in 2015-03 formula.
                                {
                                    // On the call where the counter reads 2, restoring is skipped
                                    // and recorded as a success.
                                    bCommandSuccessful = true;
                                    if ((bDEBUG_IC) || (bDEBUG_RestEEP)) { Console.WriteLine("\nInitializeCoordinator(): 'iBootupDetector == 2'. 'RestoreEEPROM(false)' NOT called but assumed to be OK."); }
                                }
                                else
                                {
                                    if ((bDEBUG_IC) || (bDEBUG_RestEEP)) { Console.WriteLine("\nInitializeCoordinator() calls RestoreEEPROM(false)"); }
                                    demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_RestoreEEPROM_false);
                                    // Normal restore without forced writes. Like the forced
                                    // variant, it reports back through the connected flag and
                                    // bCommandSuccessful.
                                    RestoreEEPROM(false, ref demandAllSensorData_Input, ref bCoordinatorConnected_ClassVar, ref workerThreadReadProgress_SensorOne, ref bLowBatteries, ref sender, ref bCommandSuccessful);
                                }
                            }
                            

                            if (bCommandSuccessful)
                            {
                                // A restore that ran but reported the coordinator as disconnected
                                // still fails the set-up.
                                if (bCoordinatorConnected_ClassVar == false) { bCoordinatorSetupOK = false; }
                            }
                            else
                            {
                                // A failed restore only sets receiveFailBit. bCoordinatorSetupOK
                                // stays true unless the connected flag was also cleared.
                                receiveFailBit = 0x01;
                                if ((bDEBUG_IC) || (bDEBUG_RestEEP)) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): RestoreEEPROM() failed. Setting 'receiveFailBit = 0x01'."); }
                            }
                        }


                        // Later steps need a live coordinator. If it dropped during restoring,
                        // both the mode change and the accelerometer read are skipped.
                        if (bCoordinatorConnected_ClassVar)
                        {
                            // Coordinator connected...

                            // Change over into extra mode now=if that is what the user has requested:
                            if (demandAllSensorData_Input.GetTypeOfSensorMode == enumTypeOfSensorMode.OneSensorIn_LaserMode || demandAllSensorData_Input.GetTypeOfSensorMode == enumTypeOfSensorMode.OneSensorIn_CompassMode)
                            {
                                // Laser or compass mode on a failed channel does not attempt the
                                // mode change. It is reported as failed, and the chain is kept
                                // running in normal mode.
                                if (RADIO_CHANNEL == enumRadioChannelNumber.CH5_FAIL_Using_Defaults)
                                {
                                    // So don't change sensor mode, instead make sure 'SensorStateChangedTo_NormalMode' is fired asap.
                                    workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
                                    bCommandSuccessful = false;
                                    if (bDEBUG_IC) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): RF Error. Considering 'ChangeSensorMode()' to have failed."); }
                                }
                                else
                                {
                                    if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): Alt priority selected. Calling ChangeSensorMode()"); }
                                    demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_ChangeSensorMode);
                                    // Switches the sensor to the mode the user requested. The
                                    // outcome comes back in bCommandSuccessful.
                                    ChangeSensorMode(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, demandAllSensorData_Input.GetTypeOfSensorMode, ref bCommandSuccessful);									
                                }
							    
                                // Copies the shared result into the caller's ref flag, so the
                                // caller learns the mode-change outcome apart from the overall
                                // set-up.
                                if (bCommandSuccessful)
                                {
                                    bChangeSensorModeSuccessful = true;
                                }
                                else
                                {
                                    bChangeSensorModeSuccessful = false;									
                                }
                                if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): bChangeSensorModeSuccessful = " + bChangeSensorModeSuccessful.ToString()); }
                            }
                            else
                            {
                                if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): NormalMode selected. "); }
                                // Normal mode needs no change, so it counts as success.
                                bChangeSensorModeSuccessful = true;
                            }
                           

                            // If reading accelerometer interpolation points from disk during startup of application has failed, read these two points from sensors EEPROM and store to both memory and background disk:

                            if (demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM)
                            {
                                // The one-shot request is cleared before reading, so a failed read
                                // is not retried automatically on the next call.
                                demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM = false;

                                if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): Starting to read accelerometer interpolation points from EEPROM..."); }

                                if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // Reads each installed sensor in turn. Each call's outcome
                                    // replaces the previous one in bCommandSuccessful, which this
                                    // method does not check afterward.
                                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.One, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                                }

                                if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Two, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                                }

                                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Three, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                                }

                                if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Four, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                                }

                                if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Five, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                                }

                                if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Six, ref demandAllSensorData_Input, ref sender, ref bCommandSuccessful);
                                }
                            }

                        }
                        else
                        {
                            // Reached when the connected flag was cleared during or after
                            // RestoreEEPROM.
                            bCoordinatorSetupOK = false;
                            if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): Coordinator is disconnected. Aborting."); }
                        }

                    }
                    else
                    {
                        // StartStream failed, so the coordinator is treated as unreachable.
                        bCoordinatorSetupOK = false;
                        if ((bDEBUG_IC)) { Console.WriteLine("\nInitializeCoordinator(): StartStream command failed. Coordinator is disconnected."); }
                    }
                }
                else
                {
                    if ((bDEBUG_IC)) { Console.WriteLine("InitializeCoordinator(): Failed to read SN from Coordinator EEPROM and save it to disk. Aborting."); }
                    // Reached when the connected flag was cleared after the first gate, either by
                    // the RF step or by a failed NEXT write-and-reset, despite the wording of the
                    // message.
                    bCoordinatorSetupOK = false; // Failed to read the SN of Coordinator. Abort mission.
                }
            }
            else
            {
                // Reached only when reading the coordinator serial number, or storing it to disk,
                // failed.
                bCoordinatorSetupOK = false; // 'Add first sensor' GUI handeled elsewhere
            }

            if ((bDEBUG_IC))
            {
                // Debug summary of the method's only ref result apart from the mode-change flag.
                Console.WriteLine("--InitializeCoordinator() exiting with:");
                Console.WriteLine("bCoordinatorSetupOK = " + bCoordinatorSetupOK.ToString());
                Console.WriteLine("************************************************************");
            }
        }

        /// <summary>
        /// Synchronizes with the coordinator, then sends the GO command that names the last sensor
        /// in the chain. The outcome is reported only through _bMethodSuccessful, which is written
        /// once at the end or in the catch.
        /// </summary>
        static void StartStream(bool bReEstablishContactWithSensors, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref Object sender, ref Boolean _bMethodSuccessful)
        {
            // Any exception from the serial calls ends in the catch with a false result instead of
            // propagating.
            try
            {
                // Local result. It is copied into the ref parameter only after every step has
                // settled.
                Boolean _bAllOK = true;

                // The outcome is also kept in the class field bCoordinatorSynchronized for other
                // methods to read.
                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                if (bCoordinatorSynchronized)
                {
                    if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): SynchronizeCoordinator() successful."); }

                    // Find out which 'END' sensor address to use in the 'GO-command':
                    switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
                    {
                        case enumAddressOfLastSensorInChain.One:
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#1 last in chain."); }
                            // Each case sends the same command, with the fourth byte set to 2n+1
                            // for last sensor n: One gives 0x03 and Six gives 0x0D.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x03, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Two:
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#2 last in chain."); }
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x05, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Three:
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#3 last in chain."); }
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x07, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Four:
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#4 last in chain."); }
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x09, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Five:
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#5 last in chain."); }
                            // Example: Five gives 2×5+1 = 11 = 0x0B, the same byte the default
                            // case uses.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x0B, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Six:
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#6 last in chain."); }
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x0D, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        default: // This default should never be reached since all sensors are ALWAYS installed. Should be thrown as an exception. But can be used to initiate first time use...
                            if ((bDEBUG_IC) || (bDEBUG_ExOnly)) { Console.WriteLine("\nSerialPortMethods.StartStream(): Exception. Default case."); }
                            // An unset or unknown address is replaced with Five and stored back
                            // into the input object, so later calls take the Five case directly.
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five; // == the correct value
                            bCommandSuccessful = SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 0x0E, 0x0B, 0x00, 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if ((bDEBUG_IC))
                            {
                                if (bCommandSuccessful)
                                {
                                    Console.WriteLine("\nSerialPortMethods.StartStream(): SendCommand(0x05, 0x0E, 0x0B,..) successful");
                                }
                                else
                                {
                                    Console.WriteLine("\nSerialPortMethods.StartStream(): SendCommand(0x05, 0x0E, 0x0B,..) FAILED !");
                                }
                            }
                            break;
                    }

                    // The GO command was acknowledged. Reconnection is attempted only when the
                    // caller asked for it; InitializeCoordinator passes false.
                    if (bCommandSuccessful)
                    {
                        // Coordinator found. Continue...

                        // Try and reconnect to sensors in the chain until ACK or timeout:
                        if (bReEstablishContactWithSensors)
                        {
                            if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream() calls  ReEstablishContactWithSensors()..."); }
                            // Tries to reach the chain starting at sensor one.
                            ReEstablishContactWithSensors(enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        }
                        // Both results are forced true, so a failed reconnection does not change
                        // the result of StartStream. Only synchronization and the GO command
                        // decide it.
                        _bAllOK = true;
                        bCommandSuccessful=true;
                    }
                    else
                    {
                        // No reply to the GO command means the coordinator is treated as
                        // disconnected.
                        _bAllOK = false;
                        if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): No reply on command. Coordinator must be disconnected."); }
                    }
                }
                else
                {
                    // Without synchronization the GO command is never sent.
                    _bAllOK = false;
                    if ((bDEBUG_IC)) { Console.WriteLine("\nSerialPortMethods.StartStream(): SynchronizeCoordinator() failed."); }
                }

                // The single place the caller's flag is set on the normal path.
                _bMethodSuccessful = _bAllOK;
            }
            catch (Exception ex)
            {
                // The exception text is not kept. The caller only sees a false result.
                ex.ToString();
                _bMethodSuccessful = false;
            }
        }
    }
}
