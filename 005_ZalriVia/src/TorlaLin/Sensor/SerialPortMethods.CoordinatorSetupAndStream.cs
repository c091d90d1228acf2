/*
 * Brings up the radio coordinator of a serial-attached sensor chain and starts its data stream.
 * InitializeCoordinator reads the coordinator's serial number and syncs it with the copy on disk.
 * It then aligns the coordinator's radio channel with RADIO_CHANNEL, stamps position bytes into
 * every address, fixes the coordinator's NEXT link and calls StartStream. After that it runs the
 * EEPROM restore, the sensor mode change and the calibration reads as flags demand. StartStream
 * synchronizes the coordinator and sends one command whose argument encodes the last sensor in the
 * chain. Both methods report through ref flags and through static state of the partial class,
 * chiefly bCommandSuccessful and bCoordinatorConnected_ClassVar, which later stages read to decide
 * whether to go on.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    /// <summary>
    /// This module has the higher level routines that are called from SerialPortSupervisor
    /// These routines in turn call routines in SerialPortProtocolFileCommunication module on a lower level,
    /// which in turn call method SendCommand() of this module.
    /// </summary>
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Runs coordinator start-up as a fixed sequence of stages, each gated on
        /// bCoordinatorConnected_ClassVar, which a failed stage clears. bCoordinatorSetupOK is the
        /// overall result for the caller. bChangeSensorModeSuccessful is only written once
        /// StartStream has succeeded and the coordinator is still connected. Several one-shot flags
        /// (DontCall_RestoreEEPROM, bMakeSureRestoreEEPROMusesWriteCommandsIfRequired,
        /// FailedToReadAccInterpFromDisk_SoReadFromEEPROM,
        /// bInitializeCoordinator_FAILED_IdNRS_OnGoing, bDontCall_VerifyingRadio_inInitCoord) are
        /// cleared on the path that acts on them, so a repeated call takes the default path.
        /// </summary>
        private static void InitializeCoordinator(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref bool bCoordinatorSetupOK, ref object sender, ref bool bChangeSensorModeSuccessful)
        {
            // Counts calls to this method. The RestoreEEPROM choice further down treats the exact
            // value 2 specially, so a second call may skip the restore that the first call
            // performed.
            ++iBootupDetector;

            #region Setting up the Coordinator
            // Both flags start optimistic, and later failures clear them. The one exception is the
            // NEXT rewrite below, which can set the connected flag back to true.
            bCoordinatorSetupOK = true;
            bCoordinatorConnected_ClassVar = true;
            if (bDEBUG_IC) System.Console.WriteLine("\n = = InitializeCoordinator() entered. iBootupDetector = " + iBootupDetector.ToString());

            // Reads the coordinator's 8-byte serial number into the shared SN_Coordinator.
            // bCommandSuccessful tells whether the read succeeded, and a failure here is treated
            // as a disconnected coordinator.
            SerialPortMethods.Read_SN(ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, ref SN_Coordinator, ref bCommandSuccessful);
            if (bCommandSuccessful)
            {
                // SN_Coordinator read OK. Now saving it to disk if not saved earlier
                byte[] SN_ofCoordinatorEEPROM_ReadFromDisk;
                if (bDEBUG_IC || bDEBUG_SN)
                {
                    System.Console.WriteLine("\nInitializeCoordinator(): this.Address of Coordinator read from EEPROM:");
                    for (int i = 0; i < 8; i++) System.Console.WriteLine("SN_Coordinator[" + i.ToString() + "] = {0:X}", SN_Coordinator[i]);
                }
                workerThreadReadProgress_SensorOne.SN_Coordinator = SN_Coordinator;

                // Fresh 8-byte buffer for the copy kept on disk, passed by ref to
                // ReadSensorSerialNumber.
                SN_ofCoordinatorEEPROM_ReadFromDisk = new byte[8];
                // Bool "bCommandSuccessful" is used temporarily in this block:
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.CoordinatorSensorString, ref SN_ofCoordinatorEEPROM_ReadFromDisk);
                if (bCommandSuccessful)
                {
                    // if already stored on disk check if matches.
                    for (int i = 0; i < 8; i++)
                    {
                        if (SN_Coordinator[i] != SN_ofCoordinatorEEPROM_ReadFromDisk[i])
                        {
                            bCommandSuccessful = false;
                            break;
                        }
                    }
                }
                if (!bCommandSuccessful)
                {
                    // Stores the value read from the device. If the store fails, the coordinator
                    // is treated as not connected, which skips every later stage.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.CoordinatorSensorString, SerialPortMethods.SN_Coordinator);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_IC || bDEBUG_SN) System.Console.WriteLine("\nInitializeCoordinator(): 'SN_Coordinator' successfully read and stored to disk.");
                    }
                    else
                    {
                        if (bDEBUG_IC || bDEBUG_SN) System.Console.WriteLine("\nInitializeCoordinator(): Failed to store 'SN_Coordinator' to disk.");
                        bCoordinatorConnected_ClassVar = false;
                    }
                }
                else
                {
                    if (bDEBUG_IC || bDEBUG_SN) System.Console.WriteLine("\nInitializeCoordinator(): 'SN_Coordinator' matching EEPROM already stored on disk.");
                }
            }
            else
            {
                if (bDEBUG_IC || bDEBUG_SN) System.Console.WriteLine("\nInitializeCoordinator(): Exception. Failed to read SN of Coordinator. Coordinator is probably disconnected.");
                bCoordinatorConnected_ClassVar = false;
            }


            // Every stage below needs a coordinator that answered and whose serial number is on
            // disk.
            if (bCoordinatorConnected_ClassVar)
            {
                // The radio channel check runs only when no new sensor is being added and at least
                // one of the six sensor slots is installed.
                if (!bAddingNewSensor)
                {
                    if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT ||
                        demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT ||
                        demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT ||
                        demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT ||
                        demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT||
                        demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {

                        // Change RF Coordinator to min RF number i.e. RADIO_CHANNEL:
                        byte originalRF_ofCoordinator = 26;
                        // originalRF_ofCoordinator starts at 26 (0x1A, the byte CH1 maps to below)
                        // and is passed by ref to Read_Original_RF to receive the coordinator's
                        // stored channel byte.
                        SerialPortMethods.Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ref originalRF_ofCoordinator, ref bCommandSuccessful, ref demandAllSensorData_Input);
                        if (bCommandSuccessful)
                        {
                            // Map 'RADIO_CHANNEL' to the RF number to compare with 'originalRF_ofCoordinator':
                            byte WaitTime = iSleepTimeInMSToAwaitMessageReplyFromCoordinator;
                            // Converts the RADIO_CHANNEL enum into the byte carried in its name
                            // and holds it in WaitTime. CH16 gives 0x0B (11) and CH1 gives 0x1A
                            // (26), so channel n gives 0x1B - n; for example, CH10 gives 27 - 10 =
                            // 17 = 0x11. An RF mismatch between sensors, or any other value,
                            // clears bCommandSuccessful, so no comparison or write follows.
                            switch (RADIO_CHANNEL)
                            {
                                case enumRadioChannelNumber.CH16_0x0B: WaitTime = 0x0B; break;
                                case enumRadioChannelNumber.CH15_0x0C: WaitTime = 0x0C; break;
                                case enumRadioChannelNumber.CH14_0x0D: WaitTime = 0x0D; break;
                                case enumRadioChannelNumber.CH13_0x0E: WaitTime = 0x0E; break;
                                case enumRadioChannelNumber.CH12_0x0F: WaitTime = 0x0F; break;
                                case enumRadioChannelNumber.CH11_0x10: WaitTime = 0x10; break;
                                case enumRadioChannelNumber.CH10_0x11: WaitTime = 0x11; break;
                                case enumRadioChannelNumber.CH9_0x12: WaitTime = 0x12; break;
                                case enumRadioChannelNumber.CH8_0x13: WaitTime = 0x13; break;
                                case enumRadioChannelNumber.CH7_0x14: WaitTime = 0x14; break;
                                case enumRadioChannelNumber.CH6_0x15: WaitTime = 0x15; break;
                                case enumRadioChannelNumber.CH5_0x16: WaitTime = 0x16; break;
                                case enumRadioChannelNumber.CH4_0x17: WaitTime = 0x17; break;
                                case enumRadioChannelNumber.CH3_0x18: WaitTime = 0x18; break;
                                case enumRadioChannelNumber.CH2_0x19: WaitTime = 0x19; break;
                                case enumRadioChannelNumber.CH1_0x1A: WaitTime = 0x1A; break;
                                case enumRadioChannelNumber.ERROR_RF_Mismatch_Btw_Sensors:
                                    if (bDEBUG_IC || bDEBUG_ExOnly) System.Console.WriteLine("\nInitCoord(): ERROR_RF_Mismatch_Btw_Sensors so 'RADIO_CHANNEL' cannot be tested");
                                    bCommandSuccessful = false;
                                    break;
                                default:
                                    if (bDEBUG_IC || bDEBUG_ExOnly) System.Console.WriteLine("\nInitCoord(): Exception. 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString());
                                    bCommandSuccessful = false;
                                    break;
                            }
                            if (bCommandSuccessful)
                            {
                                // Writes happen only when the coordinator's stored byte differs
                                // from the wanted one. Equal values leave the coordinator
                                // untouched.
                                if (originalRF_ofCoordinator != WaitTime)
                                {
                                    if (bDEBUG_IC || bDEBUG_RC) System.Console.WriteLine("\nInitCoord(): Resetting RF since original RF Coord != RADIO_CHANNEL which is = " + RADIO_CHANNEL.ToString());
                                    // Switches the coordinator's live channel to RADIO_CHANNEL
                                    // first. RF_Coordinator records the new channel only if this
                                    // succeeds, and a failure marks the coordinator disconnected.
                                    Change_Sensor_Value_Temporarily(enumSensorNumber.ZeroMeaningCoordinator, enumSensorValueThatCanChangeTemporarily.RF_Channel_0x03, RADIO_CHANNEL, ref demandAllSensorData_Input, ref bCommandSuccessful);
                                    if (bCommandSuccessful)
                                    {
                                        RF_Coordinator = RADIO_CHANNEL;
                                    }
                                    else
                                    {
                                        if (bDEBUG_IC || bDEBUG_RC || bDEBUG_ExOnly) System.Console.WriteLine("\nInitCoord(): Exception 571c. Failed to change RF Coord temp. Coord may be disconnected.");
                                        bCoordinatorConnected_ClassVar = false;
                                    }
                                    // Reset (in Write_Original_RF()) Coordinator to RF of RADIO_CHANNEL
                                    Write_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, WaitTime, ref bCommandSuccessful, ref demandAllSensorData_Input);
                                }
                            }
                        }
                        else
                        {
                            // Marks the coordinator disconnected. The EEPROM check, the address
                            // stamping and the NEXT check below still run, because they sit
                            // outside this gate.
                            if (bDEBUG_IC || bDEBUG_RC || bDEBUG_ExOnly) System.Console.WriteLine("\nInitCoord(): Exception 572c. Read_Original_RF(Coord) failed. Coordinator most likely disconnected.");
                            bCoordinatorConnected_ClassVar = false;
                        }
                    }
                }


                // Runs whenever the serial number stage succeeded, whatever the channel stage
                // reported.
                CheckEEPROMofCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);


                // Stamps the chain position into the last two bytes of every address: 0 for the
                // coordinator and 1 to 6 for the sensors, so SN_Sensor3 ends in 0x03 0x03. This
                // happens after SN_Coordinator was compared with and stored to disk, so the disk
                // copy keeps the bytes read from the device. The NEXT/PREV copies and the NEXT
                // check below use the stamped values.
                SN_Coordinator[7] = 0x00;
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


                // The four branches cover every installed/not-installed combination of sensors two
                // and three, so exactly one runs. It fills the NEXT of sensors 1 and 2 and the
                // PREV of sensors 3 and 4, element by element. With both installed, the plain
                // order is kept: 1 to 2 to 3 forward, 4 back to 3, and 3 back to 2.
                if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        SerialPortMethods.SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor2[i];
                        SerialPortMethods.SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor3[i];
                        SerialPortMethods.SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor3[i];
                        SerialPortMethods.SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor2[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Sensor two missing: sensor 1's NEXT skips to sensor 3, and sensor 3's PREV
                    // points back to sensor 1. Sensor 2's NEXT and sensor 4's PREV also take
                    // sensor 3.
                    for (int i = 0; i < 8; i++)
                    {
                        SerialPortMethods.SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor3[i];
                        SerialPortMethods.SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor3[i];
                        SerialPortMethods.SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor3[i];
                        SerialPortMethods.SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor1[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Sensor three missing: sensor 2's NEXT skips to sensor 4, and sensor 4's PREV
                    // points back to sensor 2. Sensor 1's NEXT and sensor 3's PREV both take
                    // sensor 2.
                    for (int i = 0; i < 8; i++)
                    {
                        SerialPortMethods.SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor2[i];
                        SerialPortMethods.SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor4[i];
                        SerialPortMethods.SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor2[i];
                        SerialPortMethods.SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor2[i];
                    }
                }
                else if (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Both missing: sensor 1's NEXT jumps straight to sensor 4, and sensor 4's
                    // PREV points back to sensor 1. The entries for sensors 2 and 3 keep their
                    // direct neighbours (NEXT of 2 is 3, PREV of 3 is 2).
                    for (int i = 0; i < 8; i++)
                    {
                        SerialPortMethods.SN_Original_NEXT_sensor1[i] = SerialPortMethods.SN_Sensor4[i];
                        SerialPortMethods.SN_Original_NEXT_sensor2[i] = SerialPortMethods.SN_Sensor3[i];
                        SerialPortMethods.SN_Original_PREV_sensor4[i] = SerialPortMethods.SN_Sensor1[i];
                        SerialPortMethods.SN_Original_PREV_sensor3[i] = SerialPortMethods.SN_Sensor2[i];
                    }
                }
                // Check NEXT of Coordinator which should be Sensor 1.     =====================================================================================
                if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Compares the coordinator's stored NEXT with SN_Sensor1, stamped bytes
                    // included, and a true result means nothing needs writing. The check is
                    // skipped entirely when sensor one is not installed.
                    Read_NEXT_AndCompare(false, ref demandAllSensorData_Input, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bCommandSuccessful);
                    if (bCommandSuccessful)
                    {
                        if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): Original NEXT of Coordinator already equal to 'SN_Sensor1'");
                    }
                    else
                    {
                        // Write the NEXT of the Coordinator as 'SN_Sensor1'
                        if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): Original NEXT of Coordinator is wrong. Writing NEXT and resetting Coordinator...");
                        // Writes SN_Sensor1 as the coordinator's NEXT and resets the coordinator.
                        // bResetSuccessful then decides the connected flag outright, so a success
                        // here sets it to true even if the channel stage had cleared it.
                        Write_NEXT_and_RESET(true, enumSensorNumber.ZeroMeaningCoordinator, SN_Sensor1, ref bResetSuccessful, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                        if (bResetSuccessful)
                        {
                            bCoordinatorConnected_ClassVar = true;
                            if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): Original NEXT of Coordinator successfully set to 'SN_Sensor1'");
                        }
                        else
                        {
                            bCoordinatorConnected_ClassVar = false;
                            if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): Failed to set original NEXT of Coordinator to 'SN_Sensor1'");
                        }
                    }
                }

                if (bCoordinatorConnected_ClassVar)
                {
                    // Radio verification runs only when all four suppressing flags are clear: a
                    // pending no-restore request, an ongoing failed-init recovery, a first-sensor
                    // add, or an explicit skip request. The coordinator warning form is closed
                    // before verifying, and the Testing4 status is raised afterwards.
                    if (!demandAllSensorData_Input.DontCall_RestoreEEPROM && !bInitializeCoordinator_FAILED_IdNRS_OnGoing && !bGO_AddFirstSensor && !bDontCall_VerifyingRadio_inInitCoord)
                    {
                        if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator() calls serialPortSupervisor.VerifyingRadio(StartupVerification)");

                        demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);

                        demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.StartupVerification);

                        demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.Testing4);
                    }


                    // Both flags are cleared on every connected pass, whether or not they
                    // suppressed the verification above.
                    bInitializeCoordinator_FAILED_IdNRS_OnGoing = false;
                    bDontCall_VerifyingRadio_inInitCoord = false;

                    // Drops any unread received bytes and unsent output, so the stream command
                    // below starts with empty port buffers.
                    _serialPort.DiscardInBuffer();
                    _serialPort.DiscardOutBuffer();



                    // Set 'AddressOfLastSensorInChain':

                    if (!bRequired3sensorsNOTinstalled)
                    {
                        // StartStream picks its command argument from this value, so it must be
                        // set before the call. Six is used when slot six is installed, otherwise
                        // Five. When the three required sensors are missing, the value already
                        // held is used unchanged.
                        if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        {
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                        }
                        else
                        {
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                        }
                    }

                    {
                        {
                            demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_StartStream);
                            // StartStream is called without re-establishing sensor contact. Its
                            // ref flag here is the shared bCommandSuccessful, so the result lands
                            // in that field. The sleep after it runs whether or not the stream
                            // started.
                            StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                            Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                            if (bCommandSuccessful)
                            { // Command successful
                                // Set again after a started stream. The disconnect checks below
                                // can still clear it.
                                bCoordinatorSetupOK = true;

                                // Decides whether and how to restore sensor EEPROM, checking in
                                // priority order: the required sensors are missing; a one-shot
                                // no-restore request; a one-shot forced-write request; no known
                                // radio channel; the second call; otherwise a normal
                                // RestoreEEPROM(false).
                                if (bRequired3sensorsNOTinstalled)
                                {
                                    if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): bRequired3sensorsNOTinstalled. Does NOT call RestoreEEPROM().");
                                    // No restore in this case, only the wait for sensors to wake
                                    // after a reset.
                                    Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset);
                                }
                                else if (demandAllSensorData_Input.DontCall_RestoreEEPROM)
                                {
                                    // The request is one-shot, so it is cleared here and the next
                                    // call restores as usual.
                                    demandAllSensorData_Input.DontCall_RestoreEEPROM = false;
                                    if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator() did NOT call 'RestoreEEPROM()' ");
                                }
                                else
                                {
                                    if (bMakeSureRestoreEEPROMusesWriteCommandsIfRequired)
                                    {
                                        // Cleared before use, so each request produces at most one
                                        // forced-write restore.
                                        bMakeSureRestoreEEPROMusesWriteCommandsIfRequired = false;
                                        // A RADIO_CHANNEL of 0 means no channel is known. Instead
                                        // of a restore, the progress object is flagged to make
                                        // sure the chain is running.
                                        if (RADIO_CHANNEL == 0)
                                        {
                                            // This means that the RF cannot be found on neither alt. priority (EEPROM) or "normal priority (own non-volatile memory)"
                                            workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
                                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): RF Error 1. Setting '_SensorOne.MakeSureSensorChainIsRunning = true'");
                                        }
                                        else
                                        {
                                            // This means that a sensor chain may be in use but need to be restored EXPENSIVELY AND THAN "NORMAL" CAPACITORS ARE ALLOWED.
                                            if (bDEBUG_IC || bDEBUG_RestEEP) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator() calls RestoreEEPROM(true)");
                                            demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_RestoreEEPROM_true);
                                            // The connected flag, bLowBatteries and
                                            // bCommandSuccessful are passed by ref, and the checks
                                            // right after this read the outcome from them.
                                            RestoreEEPROM(true, ref demandAllSensorData_Input, ref bCoordinatorConnected_ClassVar, ref workerThreadReadProgress_SensorOne, ref bLowBatteries, ref sender, ref bCommandSuccessful);
                                        }
                                    }
                                    else if (RADIO_CHANNEL == 0)
                                    {
                                        // This means that the RF cannot be found on neither alt. priority (EEPROM) or "normal priority (own non-volatile memory)"
                                        workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
                                        if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): RF Error 2. Setting '_SensorOne.MakeSureSensorChainIsRunning = true'");
                                    }
                                    else if (iBootupDetector == 2)
                                    {
                                        // This means that the form was killed and started.
                                        // InitializeCoordinator is therefore run a second time. Hence the need to 
                                        // exit the RestoreEEPROM() since it was probably performed OK when bootUp was run in SerialPortSupervisor.
                                        bCommandSuccessful = true;
                                        // Only the exact value 2 skips the restore. A third or
                                        // later call falls through to RestoreEEPROM(false) again.
                                        if (bDEBUG_IC || bDEBUG_RestEEP) System.Console.WriteLine("\nInitializeCoordinator(): 'iBootupDetector == 2'. 'RestoreEEPROM(false)' NOT called but assumed to be OK.");
                                    }
                                    else
                                    {
                                        // This normally is a start up
                                        if (bDEBUG_IC || bDEBUG_RestEEP) System.Console.WriteLine("\nInitializeCoordinator() calls RestoreEEPROM(false)");

                                        demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_RestoreEEPROM_false);

                                        // Normal start-up restore. The ref flags it updates are
                                        // examined immediately below.
                                        RestoreEEPROM(false, ref demandAllSensorData_Input, ref bCoordinatorConnected_ClassVar, ref workerThreadReadProgress_SensorOne, ref bLowBatteries, ref sender, ref bCommandSuccessful);
                                    }
                                    // In the branches that skip RestoreEEPROM, bCommandSuccessful
                                    // still holds the true that StartStream produced, so only a
                                    // failed restore reaches the else. A successful restore that
                                    // left the coordinator disconnected still fails the setup.
                                    if (bCommandSuccessful)
                                    {
                                        if (!bCoordinatorConnected_ClassVar) bCoordinatorSetupOK = false;// I think this code is meant to kill the form if Coordinator is disconnected.
                                    }
                                    else
                                    {
                                        // Records the failed restore in receiveFailBit.
                                        // bCoordinatorSetupOK is not changed here.
                                        receiveFailBit = 0x01;
                                        if (bDEBUG_IC || bDEBUG_RestEEP) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): RestoreEEPROM() failed. Setting 'receiveFailBit = 0x01'.");
                                    }
                                }
                                if (bCoordinatorConnected_ClassVar)
                                {
                                    // Only the two single-sensor modes need ChangeSensorMode. Any
                                    // other mode counts as successful without a call.
                                    if (demandAllSensorData_Input.GetTypeOfSensorMode == enumTypeOfSensorMode.OneSensorIn_LaserMode ||
                                        demandAllSensorData_Input.GetTypeOfSensorMode == enumTypeOfSensorMode.OneSensorIn_CompassMode)
                                    {
                                        // Without a known channel, the mode change is not
                                        // attempted and is reported as failed.
                                        if (RADIO_CHANNEL == 0)
                                        {
                                            // This means that the RF cannot be found on neither alt. priority (EEPROM) or "normal priority (own non-volatile memory)"
                                            workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
                                            bCommandSuccessful = false;     // So ChangeSensorMode will NOT be called.
                                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): RF Error. Considering 'ChangeSensorMode()' to have failed.");
                                        }
                                        else
                                        {
                                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): Alt priority selected. Calling ChangeSensorMode()");
                                            demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.InitCoord_calls_ChangeSensorMode);
                                            // ChangeSensorMode writes its outcome into
                                            // bCommandSuccessful, which is then copied into
                                            // bChangeSensorModeSuccessful.
                                            ChangeSensorMode(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, demandAllSensorData_Input.GetTypeOfSensorMode, ref bCommandSuccessful);
                                        }
                                        if (bCommandSuccessful)
                                        {
                                            bChangeSensorModeSuccessful = true;
                                        }
                                        else
                                        {
                                            bChangeSensorModeSuccessful = false;
                                        }
                                        if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): bChangeSensorModeSuccessful = " + bChangeSensorModeSuccessful.ToString());
                                    }
                                    else
                                    {
                                        if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.InitializeCoordinator(): NormalMode selected. ");
                                        bChangeSensorModeSuccessful = true;
                                    }
                                    // One-shot: the flag is cleared before reading, so a failed
                                    // read is not retried on the next call. Calibration data is
                                    // then read from EEPROM for each installed sensor, in order
                                    // one to six.
                                    if (demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM)
                                    {
                                        demandAllSensorData_Input.FailedToReadAccInterpFromDisk_SoReadFromEEPROM = false;
                                        if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): Starting to read accelerometer interpolation points from EEPROM...");

                                        if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                        {
                                            // Each of these calls overwrites bCommandSuccessful,
                                            // so afterwards the flag holds only the last installed
                                            // sensor's result. This method does not act on it.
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
                                    // A disconnect found during the restore stage ends the setup
                                    // here as failed.
                                    bCoordinatorSetupOK = false;
                                    if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): Coordinator is disconnected. Aborting.");
                                }
                            }
                            else
                            {
                                // Stream not started: synchronizing failed, the start command got
                                // no reply, or StartStream caught an exception.
                                bCoordinatorSetupOK = false;
                                if (bDEBUG_IC) System.Console.WriteLine("\nInitializeCoordinator(): StartStream command failed. Coordinator is disconnected.");
                            }
                        }
                    }
                }
                else
                {
                    // Reached when the connected flag is false at this point, for example after a
                    // failed NEXT rewrite or a channel-stage failure that the NEXT step did not
                    // reverse.
                    if (bDEBUG_IC) Console.WriteLine("InitializeCoordinator(): Failed to read SN from Coordinator EEPROM and save it to disk. Aborting.");
                    bCoordinatorSetupOK = false;
                }
            }
            else
            {
                // The serial number could not be read or stored, so no other stage ran.
                bCoordinatorSetupOK = false;
            }
            if (bDEBUG_IC)
            {
                System.Console.WriteLine("--InitializeCoordinator() exiting with:");
                System.Console.WriteLine("bCoordinatorSetupOK = " + bCoordinatorSetupOK.ToString());
                System.Console.WriteLine("************************************************************");
            }
            #endregion
        }
        /// <summary>
        /// Synchronizes the coordinator, then sends it command Five with argument 14 and an odd
        /// value marking the last sensor in the chain. On success it can also re-establish contact
        /// starting from sensor one. The result reaches the caller only through _bMethodSuccessful,
        /// and any exception gives false.
        /// </summary>
        private static void StartStream(bool bReEstablishContactWithSensors, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref bool _bMethodSuccessful)
        {
            try
            {
                bool bStreamStarted = true;
                // Stored in the shared bCoordinatorSynchronized field as well as deciding the
                // branch. No command is sent unless it is true.
                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                if (bCoordinatorSynchronized)
                {
                    if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): SynchronizeCoordinator() successful.");
                    // The fourth argument is 2n + 1 for last sensor n: One gives 3, Four gives 9,
                    // Six gives 13. The reply goes into the shared ReadCommandReturn and success
                    // into the shared bCommandSuccessful.
                    switch (demandAllSensorData_Input.GetAddressOfLastSensorInChain)
                    {
                        case enumAddressOfLastSensorInChain.One:
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#1 last in chain.");
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 3, 00, 00,
                                demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Two:
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#2 last in chain.");
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 5, 00, 00,
                                demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Three:
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#3 last in chain.");
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 7, 00, 00,
                                demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Four:
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#4 last in chain.");
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 9, 00, 00,
                                demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Five:
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#5 last in chain.");
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 11, 00, 00,
                                demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        case enumAddressOfLastSensorInChain.Six:
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Sensor#6 last in chain.");
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 13, 00, 00,
                                demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            break;
                        default:
                            if (bDEBUG_IC || bDEBUG_ExOnly) System.Console.WriteLine("\nSerialPortMethods.StartStream(): Exception. Default case.");
                            // An unrecognised value is replaced by Five in the caller's input, and
                            // the command for Five (11 = 2 x 5 + 1) is sent, so the next start
                            // uses Five directly.
                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                            bCommandSuccessful = SerialPortMethods.SendCommand(enumCommandNumber.Five, enumSensorNumber.ZeroMeaningCoordinator, 14, 11, 00, 00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bDEBUG_IC)
                            {
                                if (bCommandSuccessful) System.Console.WriteLine("\nSerialPortMethods.StartStream(): SendCommand(0x05, 0x0E, 0x0B,..) successful");
                                else System.Console.WriteLine("\nSerialPortMethods.StartStream(): SendCommand(0x05, 0x0E, 0x0B,..) FAILED !");
                            }
                            break;
                    }
                    if (bCommandSuccessful)
                    {
                        // Runs only when the caller asks for it. Its own result goes into
                        // bCommandSuccessful, which is then set to true, so the stream counts as
                        // started either way.
                        if (bReEstablishContactWithSensors)
                        {
                            if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream() calls  ReEstablishContactWithSensors()...");
                            ReEstablishContactWithSensors(enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        }
                        bStreamStarted = true;
                        bCommandSuccessful = true;
                    }
                    else
                    {
                        bStreamStarted = false;
                        if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): No reply on command. Coordinator must be disconnected.");
                    }
                }
                else
                {
                    bStreamStarted = false;
                    if (bDEBUG_IC) System.Console.WriteLine("\nSerialPortMethods.StartStream(): SynchronizeCoordinator() failed.");
                }

                // When called with the shared bCommandSuccessful by ref, as InitializeCoordinator
                // does, this parameter and the field are the same variable. This final write
                // therefore decides what the caller sees.
                _bMethodSuccessful = bStreamStarted;
            }
            catch (Exception ex)
            {
                // The exception is neither logged nor rethrown. The caller only sees the false
                // flag.
                ex.ToString();
                _bMethodSuccessful = false;
            }
        }
    }
}
