/*
 * Imports a sensor chain's setup from the coordinator over the serial port, running on the worker
 * thread. It opens and syncs the port, then starts a stream. It reads the 8-byte serial numbers
 * for slots one, two (optional), four and five from coordinator memory and fixes the sensor types.
 * It reads and checks the radio channel, records radio state for each imported sensor, optionally
 * runs RestoreEEPROM, reads per-sensor calibration data, and finally stores serial numbers and
 * uncalibrated sensor records through the main form. The steps share static fields of the partial
 * class, so their order matters. Most checked failures set _bMethodSuccessful to false and return
 * at once, skipping every later step.
 */
using System;
using System.Threading;

using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {
        /// <summary>
        /// bImportSensorTwo decides whether slot two is read, typed, given radio state, calibrated
        /// and stored. When it is false, slot two is reported as not installed and RestoreEEPROM is
        /// run instead. The outcome is reported only through _bMethodSuccessful, which every return
        /// path writes. Steps already done before a failure, such as supervisor notification or
        /// radio-state stores, are not undone.
        /// </summary>
        private static void ImportSensorChainFromCoordinator(
            Boolean bImportSensorTwo,
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref Boolean _bMethodSuccessful
            )
        {
            // The bDEBUG_ flags only gate console output and never change the control flow.
            if (bDEBUG_ImpChainFromCoord == true)
            {
                Console.WriteLine("\nImpSensorChainFromCoord(): bImportSensorTwo = " + bImportSensorTwo);
            }

            // The current thread is boxed once, and this same reference is passed to every call
            // that takes it, including the supervisor notification below.
            Object thisObjectThread = (Object)Thread.CurrentThread;

            // bCommandSuccessful is a shared static field that each serial call writes into. It is
            // read straight after each call, so each check reflects only the step just made.
            TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref thisObjectThread, ref bCommandSuccessful);
            if (bCommandSuccessful == false)
            {
                if (bDEBUG_ImpChainFromCoord == true)
                {
                    Console.WriteLine("\nImpSensorChainFromCoord(): TryToOpenPortAndSynchCoordinator() failed. Returning 'false'");
                }

                _bMethodSuccessful = false;
                return;
            }
            else
            {
                if (bDEBUG_ImpChainFromCoord == true)
                {
                    Console.WriteLine("\nImpSensorChainFromCoord(): Calls 'StartStream(false,..)'");
                }

                // Set before StartStream so the stream request already treats slot five as the end
                // of the chain, whether or not slot two is imported.
                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref thisObjectThread, ref bCommandSuccessful);
                // The pause runs before the success check, so it is paid even when StartStream
                // failed.
                Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                if (bCommandSuccessful == false)
                {
                    _bMethodSuccessful = false;
                    return;
                }
                else
                {
                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): StartStream() successful.");
                    }

                    // One counter is reused by every debug dump loop below.
                    int iSNByte = 0;

                    // Reads 8 bytes from coordinator address 112 into the shared SN_Sensor1 array,
                    // which is reused later when storing serial numbers. The four start addresses
                    // 112, 120, 136 and 144 are each 8 apart, matching the 8-byte length, and 128
                    // is never read here.
                    ReadFromStartAdr(0, 112, 8, enumSensorNumber.ZeroMeaningCoordinator, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref SN_Sensor1, ref bCommandSuccessful);

                    // The dump prints when either this method's debug flag or bDEBUG_WFC is set.
                    if ((bDEBUG_WFC == true) ||
                        (bDEBUG_ImpChainFromCoord == true))
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = " + bCommandSuccessful);
                        for (iSNByte = 0; iSNByte < 8; iSNByte++)
                        {
                            // The {0:X} format prints each byte in hex without padding, so 0x0A
                            // shows as "A" and 0x1F as "1F".
                            Console.WriteLine(" SN_Sensor1[" + iSNByte + "] = {0:X}", SN_Sensor1[iSNByte]);
                        }
                        Console.WriteLine("");
                    }

                    if (bCommandSuccessful == false)
                    {
                        _bMethodSuccessful = false;
                        return;
                    }

                    // When slot two is skipped, SN_Sensor2 keeps whatever it held before and is
                    // not used by anything below.
                    if (bImportSensorTwo == true)
                    {
                        ReadFromStartAdr(0, 120, 8, enumSensorNumber.ZeroMeaningCoordinator, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref SN_Sensor2, ref bCommandSuccessful);

                        if ((bDEBUG_WFC == true) ||
                            (bDEBUG_ImpChainFromCoord == true))
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = " + bCommandSuccessful);
                            for (iSNByte = 0; iSNByte < 8; iSNByte++)
                            {
                                Console.WriteLine(" SN_Sensor2[" + iSNByte + "] = {0:X}", SN_Sensor2[iSNByte]);
                            }
                            Console.WriteLine("");
                        }

                        if (bCommandSuccessful == false)
                        {
                            _bMethodSuccessful = false;
                            return;
                        }
                    }

                    ReadFromStartAdr(0, 136, 8, enumSensorNumber.ZeroMeaningCoordinator, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref SN_Sensor4, ref bCommandSuccessful);

                    if ((bDEBUG_WFC == true) ||
                        (bDEBUG_ImpChainFromCoord == true))
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = " + bCommandSuccessful);
                        for (iSNByte = 0; iSNByte < 8; iSNByte++)
                        {
                            Console.WriteLine(" SN_Sensor4[" + iSNByte + "] = {0:X}", SN_Sensor4[iSNByte]);
                        }
                        Console.WriteLine("");
                    }

                    if (bCommandSuccessful == false)
                    {
                        _bMethodSuccessful = false;
                        return;
                    }

                    ReadFromStartAdr(0, 144, 8, enumSensorNumber.ZeroMeaningCoordinator, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref SN_Sensor5, ref bCommandSuccessful);

                    if ((bDEBUG_WFC == true) ||
                        (bDEBUG_ImpChainFromCoord == true))
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = " + bCommandSuccessful);
                        for (iSNByte = 0; iSNByte < 8; iSNByte++)
                        {
                            Console.WriteLine(" SN_Sensor5[" + iSNByte + "] = {0:X}", SN_Sensor5[iSNByte]);
                        }
                    }

                    if (bCommandSuccessful == false)
                    {
                        _bMethodSuccessful = false;
                        return;
                    }

                    // The sensor types come from code, not from the device. Slot one is the boom
                    // sensor, slot two the pitch-roll-compass sensor or not installed, slot four
                    // the arm sensor and slot five the bucket sensor.
                    demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;

                    if (bImportSensorTwo == true)
                    {
                        demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
                    }
                    else
                    {
                        demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                    }

                    demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmSensor;
                    demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;

                    // Notifies the supervisor with all six slots. Slots three and six are always
                    // passed as not installed, and slot two mirrors the GetSensorTwoIs value just
                    // set.
                    demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(thisObjectThread,
                        enumTypeOfSensor.BoomSensor,
                        demandAllSensorData_Input.GetSensorTwoIs,
                        enumTypeOfSensor.NOT_INSTALLED_SO_EXIT,
                        enumTypeOfSensor.ArmLaserSensor,
                        enumTypeOfSensor.BucketSensor,
                        enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                        );

                    // This starting value maps to channel 1 in the chain below if the read hands
                    // it back unchanged.
                    Byte RFcoord = 0x1A;

                    Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ref RFcoord, ref bCommandSuccessful, ref demandAllSensorData_Input);
                    if (bCommandSuccessful == true)
                    {
                        // Maps the radio byte onto the channel enum. Bytes 0x0B through 0x1A give
                        // channels 16 down to 1, so channel = 0x1B minus the byte; for example
                        // 0x0F gives 0x1B - 0x0F = 12, which is CH12. Any other byte aborts before
                        // RF_Coordinator is touched.
                        if (RFcoord == 0x0B)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;
                        }
                        else if (RFcoord == 0x0C)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH15_0x0C;
                        }
                        else if (RFcoord == 0x0D)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH14_0x0D;
                        }
                        else if (RFcoord == 0x0E)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH13_0x0E;
                        }
                        else if (RFcoord == 0x0F)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH12_0x0F;
                        }
                        else if (RFcoord == 0x10)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH11_0x10;
                        }
                        else if (RFcoord == 0x11)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH10_0x11;
                        }
                        else if (RFcoord == 0x12)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH9_0x12;
                        }
                        else if (RFcoord == 0x13)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH8_0x13;
                        }
                        else if (RFcoord == 0x14)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH7_0x14;
                        }
                        else if (RFcoord == 0x15)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH6_0x15;
                        }
                        else if (RFcoord == 0x16)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH5_0x16;
                        }
                        else if (RFcoord == 0x17)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH4_0x17;
                        }
                        else if (RFcoord == 0x18)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH3_0x18;
                        }
                        else if (RFcoord == 0x19)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH2_0x19;
                        }
                        else if (RFcoord == 0x1A)
                        {
                            RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                        }
                        else
                        {
                            if (bDEBUG_ImpChainFromCoord == true)
                            {
                                Console.WriteLine("\nImpSensorChainFromCoord(): Aborting. Unsupported RF read from Coord EEPROM = {0:X} ", RFcoord);
                            }
                            _bMethodSuccessful = false;
                            return;
                        }

                        // RADIO_CHANNEL is updated only after the byte has passed the mapping
                        // above.
                        RADIO_CHANNEL = RF_Coordinator;
                    }
                    else
                    {
                        // A failed channel read aborts the import, unlike the serial-number stores
                        // further down.
                        if (bDEBUG_ImpChainFromCoord == true)
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): Failed to read radio channel from Coord EEPROM adr 0x21. Aborting.");
                        }
                        _bMethodSuccessful = false;
                        return;
                    }

                    // Turns the enum back into a plain number from 16 to 1 for Store_RF_States,
                    // the reverse of the chain above: CH16_0x0B gives 16 and CH1_0x1A gives 1.
                    int radioChannelNumber_16To1;
                    switch (RF_Coordinator)
                    {
                        case enumRadioChannelNumber.CH16_0x0B:
                            {
                                radioChannelNumber_16To1 = 16;
                                break;
                            }
                        case enumRadioChannelNumber.CH15_0x0C:
                            {
                                radioChannelNumber_16To1 = 15;
                                break;
                            }
                        case enumRadioChannelNumber.CH14_0x0D:
                            {
                                radioChannelNumber_16To1 = 14;
                                break;
                            }
                        case enumRadioChannelNumber.CH13_0x0E:
                            {
                                radioChannelNumber_16To1 = 13;
                                break;
                            }
                        case enumRadioChannelNumber.CH12_0x0F:
                            {
                                radioChannelNumber_16To1 = 12;
                                break;
                            }
                        case enumRadioChannelNumber.CH11_0x10:
                            {
                                radioChannelNumber_16To1 = 11;
                                break;
                            }
                        case enumRadioChannelNumber.CH10_0x11:
                            {
                                radioChannelNumber_16To1 = 10;
                                break;
                            }
                        case enumRadioChannelNumber.CH9_0x12:
                            {
                                radioChannelNumber_16To1 = 9;
                                break;
                            }
                        case enumRadioChannelNumber.CH8_0x13:
                            {
                                radioChannelNumber_16To1 = 8;
                                break;
                            }
                        case enumRadioChannelNumber.CH7_0x14:
                            {
                                radioChannelNumber_16To1 = 7;
                                break;
                            }
                        case enumRadioChannelNumber.CH6_0x15:
                            {
                                radioChannelNumber_16To1 = 6;
                                break;
                            }
                        case enumRadioChannelNumber.CH5_0x16:
                            {
                                radioChannelNumber_16To1 = 5;
                                break;
                            }
                        case enumRadioChannelNumber.CH4_0x17:
                            {
                                radioChannelNumber_16To1 = 4;
                                break;
                            }
                        case enumRadioChannelNumber.CH3_0x18:
                            {
                                radioChannelNumber_16To1 = 3;
                                break;
                            }
                        case enumRadioChannelNumber.CH2_0x19:
                            {
                                radioChannelNumber_16To1 = 2;
                                break;
                            }
                        case enumRadioChannelNumber.CH1_0x1A:
                            {
                                radioChannelNumber_16To1 = 1;
                                break;
                            }
                        // Any enum value outside the sixteen cases is treated as a failure, like
                        // the other aborts.
                        default:
                            {
                                _bMethodSuccessful = false;
                                return;
                            }
                    }

                    // Each imported sensor number gets two calls. The first passes -1 as the third
                    // argument and the channel as the fifth; the second swaps them. For byte 0x19,
                    // channel 2 is passed: Store_RF_States(1, false, -1, true, 2) then
                    // Store_RF_States(1, true, 2, false, -1).
                    demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(1, false, -1, true, radioChannelNumber_16To1);
                    demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(1, true, radioChannelNumber_16To1, false, -1);

                    // Sensor number 2 gets radio state only when slot two is imported. Sensors 1,
                    // 4 and 5 always do.
                    if (bImportSensorTwo == true)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(2, false, -1, true, radioChannelNumber_16To1);
                        demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(2, true, radioChannelNumber_16To1, false, -1);
                    }

                    demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(4, false, -1, true, radioChannelNumber_16To1);
                    demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(4, true, radioChannelNumber_16To1, false, -1);

                    demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(5, false, -1, true, radioChannelNumber_16To1);
                    demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(5, true, radioChannelNumber_16To1, false, -1);

                    // RestoreEEPROM runs only when slot two is excluded. It comes after the radio
                    // states are stored and before the calibration reads. It receives the shared
                    // fields bCoordinatorConnected_ClassVar and bLowBatteries by ref, so it may
                    // change them. If it fails, the import aborts.
                    if (bImportSensorTwo == false)
                    {
                        if (bDEBUG_ImpChainFromCoord == true)
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): calls RestoreEEPROM() because sensor#2 should not be imported...");
                        }

                        RestoreEEPROM(true, ref demandAllSensorData_Input, ref bCoordinatorConnected_ClassVar, ref workerThreadReadProgress_SensorOne, ref bLowBatteries, ref thisObjectThread, ref bCommandSuccessful);

                        if (bCommandSuccessful == false)
                        {
                            if (bDEBUG_ImpChainFromCoord == true)
                            {
                                Console.WriteLine("\nImpSensorChainFromCoord(): RestoreEEPROM() failed so returning 'false'");
                            }

                            _bMethodSuccessful = false;
                            return;
                        }
                    }

                    // Calibration, battery-voltage and temperature data are read per sensor in
                    // chain order: one, two if imported, four, five. The first failure aborts and
                    // leaves the later sensors unread.
                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.One, ref demandAllSensorData_Input, ref thisObjectThread,
                        ref bCommandSuccessful);

                    if (bCommandSuccessful == false)
                    {
                        _bMethodSuccessful = false;
                        return;
                    }
                    else if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(1) successful.");
                    }

                    if (bImportSensorTwo == true)
                    {
                        ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Two, ref demandAllSensorData_Input, ref thisObjectThread,
                            ref bCommandSuccessful);

                        if (bCommandSuccessful == false)
                        {
                            _bMethodSuccessful = false;
                            return;
                        }
                        else if (bDEBUG_ImpChainFromCoord == true)
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(2) successful.");
                        }
                    }

                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Four, ref demandAllSensorData_Input, ref thisObjectThread,
                        ref bCommandSuccessful);

                    if (bCommandSuccessful == false)
                    {
                        _bMethodSuccessful = false;
                        return;
                    }
                    else if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(4) successful.");
                    }

                    ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Five, ref demandAllSensorData_Input, ref thisObjectThread,
                        ref bCommandSuccessful);

                    if (bCommandSuccessful == false)
                    {
                        _bMethodSuccessful = false;
                        return;
                    }
                    else if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(5) successful.");
                    }

                    // Each serial number is stored twice under the same sensor key: first as raw
                    // bytes, then as the decimal string from ConvertHexSerialNumberToDecimal. The
                    // returned flag only feeds debug output, and a failed store does not stop the
                    // import.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                        (demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, SN_Sensor1);
                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        if (bCommandSuccessful == true)
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor1 successfully stored as byte[].");
                        }
                        else
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor1 as byte[].");
                        }
                    }

                    String sSN1;
                    demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor1, out sSN1);

                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                        (demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, sSN1);
                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        if (bCommandSuccessful == true)
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor1 successfully stored as string.");
                        }
                        else
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor1 as string.");
                        }
                    }

                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): sSN1 = " + sSN1);
                    }

                    // The uncalibrated boom sensor record is written after both serial-number
                    // forms for slot one have been stored.
                    demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BoomSensor);

                    // Slot two's serial numbers and record are stored only when it was imported,
                    // using the pitch-roll-compass key.
                    if (bImportSensorTwo == true)
                    {
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                            (demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, SN_Sensor2);
                        if (bDEBUG_ImpChainFromCoord == true)
                        {
                            if (bCommandSuccessful == true)
                            {
                                Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor2 successfully stored as byte[].");
                            }
                            else
                            {
                                Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor2 as byte[].");
                            }
                        }

                        String sSN2;
                        demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor2, out sSN2);

                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                            (demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, sSN2);
                        if (bDEBUG_ImpChainFromCoord == true)
                        {
                            if (bCommandSuccessful == true)
                            {
                                Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor2 successfully stored as string.");
                            }
                            else
                            {
                                Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor2 as string.");
                            }
                        }

                        if (bDEBUG_ImpChainFromCoord == true)
                        {
                            Console.WriteLine("\nImpSensorChainFromCoord(): sSN2 = " + sSN2);
                        }

                        demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.PitchRollCompassSensor);
                    }

                    // As with slot one, the store results for slots four and five are not checked.
                    // Each result is overwritten by the next assignment to bCommandSuccessful.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                        (demandAllSensorData_Input.mainMenuForm.ex.ArmSensorString, SN_Sensor4);

                    String sSN4;
                    demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor4, out sSN4);

                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                        (demandAllSensorData_Input.mainMenuForm.ex.ArmSensorString, sSN4);
                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): sSN4 = " + sSN4);
                    }

                    demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.ArmLaserSensor);

                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                        (demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, SN_Sensor5);

                    String sSN5;
                    demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor5, out sSN5);

                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber
                        (demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, sSN5);
                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): sSN5 = " + sSN5);
                    }

                    demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(enumTypeOfSensor.BucketSensor);

                    // This logs the channel actually in use, which was set from the coordinator
                    // byte earlier in this run.
                    if (bDEBUG_ImpChainFromCoord == true)
                    {
                        Console.WriteLine("\nImpSensorChainFromCoord(): Using 'RADIO_CHANNEL' = " + RADIO_CHANNEL);

                        Console.WriteLine("\nImpSensorChainFromCoord() successful. END.");
                    }

                    // This is reached only when every checked step above succeeded, and it is the
                    // only place that sets the result to true.
                    _bMethodSuccessful = true;
                }
            }
        }

    }
}
