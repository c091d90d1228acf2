/*
 * Imports a wireless sensor chain through the coordinator. It opens and syncs the port, then
 * starts streaming. It reads 8-byte serial numbers for sensors 1, optionally 2, 4 and 5 from
 * coordinator memory and declares the chain's sensor types. It then reads and records the
 * coordinator's radio channel and restores the coordinator EEPROM when sensor #2 is not imported.
 * Finally it reads calibration data and stores serial numbers and uncalibrated sensor records.
 * Each step reports through the shared static field bCommandSuccessful, and serial bytes, channel
 * and status travel between steps in the partial class's static fields.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Media;
using System.Drawing.Printing;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Runs the whole import in a fixed order and reports the outcome through
        /// _bMethodSuccessful instead of a return value. bImportSensorTwo decides whether sensor #2
        /// is read, typed, given radio states, calibrated and saved. It also decides whether the
        /// coordinator EEPROM is restored, which happens only when the flag is false. Any device
        /// step that fails sets the flag to false and returns at once.
        /// </summary>
        static void ImportSensorChainFromCoordinator(bool bImportSensorTwo,
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref bool _bMethodSuccessful)
        {
            if (bDEBUG_ImpChainFromCoord)
                Console.WriteLine("\nImpSensorChainFromCoord(): bImportSensorTwo = " + bImportSensorTwo.ToString());
            // The current thread is captured once, boxed as an object, and passed by ref to every
            // device call and to SensorChainDefinitionAltered, so all of them receive the same
            // reference.
            object currentThread = Thread.CurrentThread;

            // Sets COM port, and synchs up to 16 channels in the 2.4GHz spectrum
            TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input,
                ref workerThreadReadProgress_SensorOne, ref currentThread, ref bCommandSuccessful);
            // bCommandSuccessful is a shared field, not a local; every device call overwrites it,
            // so it has to be checked right after the call that set it and before the next call
            // reuses it.
            if (bCommandSuccessful == false)
            {
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): TryToOpenPortAndSynchCoordinator() failed. Returning 'false'");
                _bMethodSuccessful = false;
                return;
            }

            if (bDEBUG_ImpChainFromCoord)
                Console.WriteLine("\nImpSensorChainFromCoord(): Calls 'StartStream(false,..)'");
            // The chain end is set to Five on the shared input object before StartStream receives
            // that object, and this happens whether or not sensor #2 is imported.
            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
            StartStream(false, ref demandAllSensorData_Input,
                ref workerThreadReadProgress_SensorOne, ref currentThread,
                ref bCommandSuccessful);
            // The pause comes before the success check, so a failed StartStream still waits
            // iSleepTimeInMSBetweenEachSensorRESET milliseconds before the method returns.
            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }
            if (bDEBUG_ImpChainFromCoord)
                Console.WriteLine("\nImpSensorChainFromCoord(): StartStream() successful.");

            // Reads 8 bytes from the coordinator starting at offset 112 into SN_Sensor1. The later
            // reads use offsets 120, 136 and 144, each block 8 bytes long, and the 8 bytes at 128
            // are skipped. These arrays are what the store steps near the end convert and save.
            ReadFromStartAdr(0, 112, 8,
                enumSensorNumber.ZeroMeaningCoordinator,
                ref demandAllSensorData_Input,
                ref workerThreadReadProgress_SensorOne,
                ref SN_Sensor1,
                ref bCommandSuccessful);
            // The debug dump prints all 8 bytes in hex before the success check, so a failed read
            // still prints whatever SN_Sensor1 currently holds.
            if (bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
            {
                Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = "
                    + bCommandSuccessful.ToString());
                for (int i = 0; i < 8; i++)
                    Console.WriteLine(" SN_Sensor1[" + i.ToString() + "] = {0:X}", SN_Sensor1[i]);
                Console.WriteLine("");
            }
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }

            // Sensor #2's block is read only when it is being imported; otherwise SN_Sensor2 keeps
            // its earlier contents and no later step in this method uses it.
            if (bImportSensorTwo)
            {
                ReadFromStartAdr(0, 120, 8,
                    enumSensorNumber.ZeroMeaningCoordinator,
                    ref demandAllSensorData_Input,
                    ref workerThreadReadProgress_SensorOne,
                    ref SN_Sensor2,
                    ref bCommandSuccessful);
                if (bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
                {
                    Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = "
                        + bCommandSuccessful.ToString());
                    for (int i = 0; i < 8; i++)
                        Console.WriteLine(" SN_Sensor2[" + i.ToString() + "] = {0:X}", SN_Sensor2[i]);
                    Console.WriteLine("");
                }
                if (bCommandSuccessful == false)
                {
                    _bMethodSuccessful = false;
                    return;
                }
            }

            // Sensor #4's serial block at offset 136 is read on every import.
            ReadFromStartAdr(0, 136, 8,
                enumSensorNumber.ZeroMeaningCoordinator,
                ref demandAllSensorData_Input,
                ref workerThreadReadProgress_SensorOne,
                ref SN_Sensor4,
                ref bCommandSuccessful);
            if (bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
            {
                Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = "
                    + bCommandSuccessful.ToString());
                for (int i = 0; i < 8; i++)
                    Console.WriteLine(" SN_Sensor4[" + i.ToString() + "] = {0:X}", SN_Sensor4[i]);
                Console.WriteLine("");
            }
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }

            // Sensor #5's block at offset 144 is the last serial read; after it succeeds, every
            // serial buffer needed later is filled.
            ReadFromStartAdr(0, 144, 8,
                enumSensorNumber.ZeroMeaningCoordinator,
                ref demandAllSensorData_Input,
                ref workerThreadReadProgress_SensorOne,
                ref SN_Sensor5,
                ref bCommandSuccessful);
            if (bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
            {
                Console.WriteLine("\nImpSensorChainFromCoord(): ReadFromStartAdr() returned bCommandSuccessful = "
                    + bCommandSuccessful.ToString());
                for (int i = 0; i < 8; i++)
                    Console.WriteLine(" SN_Sensor5[" + i.ToString() + "] = {0:X}", SN_Sensor5[i]);
            }
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }

            // Sensor types are written only after all serial reads succeeded, so an early failure
            // leaves the input's type fields untouched.
            demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
            if (bImportSensorTwo)
                demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
            else
                demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
            demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmSensor;
            // After sensor five's type is set, the supervisor is told the chain as six slots. Slot
            // two mirrors GetSensorTwoIs and slots three and six are NOT_INSTALLED_SO_EXIT. Slot
            // four is passed as ArmLaserSensor, the same type used later when sensor #4 is saved
            // to disk.
            demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
            // "Reset" triggers reset of member strings and further "Set" of strings
            demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(
                currentThread, enumTypeOfSensor.BoomSensor, demandAllSensorData_Input.GetSensorTwoIs,
                enumTypeOfSensor.NOT_INSTALLED_SO_EXIT, enumTypeOfSensor.ArmLaserSensor,
                enumTypeOfSensor.BucketSensor, enumTypeOfSensor.NOT_INSTALLED_SO_EXIT);


            //////////////////////////////////////
            // READ RADIO CHANNEL FROM EEPROM 
            //   RFCHANADR (Adr 0x21) is reserved for storing "be used channel"
            // SPECIAL CASE (!) because we don't know what radio channel the sensors have yet. 
            //   We know what the Coordinator has because we are querying it, so start with #26 = CH1_0x1A
            //   Note that standard Internal EEPROM read starts at address 0x2E, so read directly (without standard method)
            byte RF = 0x1A;
            // On success RF holds the byte read from the coordinator, and it is accepted only if
            // it equals one of the 16 enumRadioChannelNumber members tested below.
            Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator, ref RF, ref bCommandSuccessful,
                ref demandAllSensorData_Input);
            if (bCommandSuccessful == true)
            {
                // Converts the raw byte to the enum by comparing it with each member cast to byte;
                // for example, a byte equal to (byte)CH9_0x12 sets RF_Coordinator to CH9_0x12. Any
                // other byte reaches the final else and aborts the import.
                if (RF == (byte)enumRadioChannelNumber.CH16_0x0B)
                    RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;
                else if (RF == (byte)enumRadioChannelNumber.CH15_0x0C)
                    RF_Coordinator = enumRadioChannelNumber.CH15_0x0C;
                else if (RF == (byte)enumRadioChannelNumber.CH14_0x0D)
                    RF_Coordinator = enumRadioChannelNumber.CH14_0x0D;
                else if (RF == (byte)enumRadioChannelNumber.CH13_0x0E)
                    RF_Coordinator = enumRadioChannelNumber.CH13_0x0E;
                else if (RF == (byte)enumRadioChannelNumber.CH12_0x0F)
                    RF_Coordinator = enumRadioChannelNumber.CH12_0x0F;
                else if (RF == (byte)enumRadioChannelNumber.CH11_0x10)
                    RF_Coordinator = enumRadioChannelNumber.CH11_0x10;
                else if (RF == (byte)enumRadioChannelNumber.CH10_0x11)
                    RF_Coordinator = enumRadioChannelNumber.CH10_0x11;
                else if (RF == (byte)enumRadioChannelNumber.CH9_0x12)
                    RF_Coordinator = enumRadioChannelNumber.CH9_0x12;
                else if (RF == (byte)enumRadioChannelNumber.CH8_0x13)
                    RF_Coordinator = enumRadioChannelNumber.CH8_0x13;
                else if (RF == (byte)enumRadioChannelNumber.CH7_0x14)
                    RF_Coordinator = enumRadioChannelNumber.CH7_0x14;
                else if (RF == (byte)enumRadioChannelNumber.CH6_0x15)
                    RF_Coordinator = enumRadioChannelNumber.CH6_0x15;
                else if (RF == (byte)enumRadioChannelNumber.CH5_0x16)
                    RF_Coordinator = enumRadioChannelNumber.CH5_0x16;
                else if (RF == (byte)enumRadioChannelNumber.CH4_0x17)
                    RF_Coordinator = enumRadioChannelNumber.CH4_0x17;
                else if (RF == (byte)enumRadioChannelNumber.CH3_0x18)
                    RF_Coordinator = enumRadioChannelNumber.CH3_0x18;
                else if (RF == (byte)enumRadioChannelNumber.CH2_0x19)
                    RF_Coordinator = enumRadioChannelNumber.CH2_0x19;
                else if (RF == (byte)enumRadioChannelNumber.CH1_0x1A)
                    RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                else
                {
                    // An unrecognised byte aborts before RF_Coordinator or RADIO_CHANNEL is
                    // assigned, so both keep their previous values.
                    if (bDEBUG_ImpChainFromCoord)
                        Console.WriteLine("\nImpSensorChainFromCoord(): Aborting. Unsupported RF read from Coord EEPROM = {0:X} ", RF);
                    _bMethodSuccessful = false;
                    return;
                }
                // RADIO_CHANNEL is a shared field updated only after a recognised channel was
                // read; the final debug output prints it.
                RADIO_CHANNEL = RF_Coordinator;
            }
            else
            {
                // A failed EEPROM read also aborts, and RF_Coordinator and RADIO_CHANNEL are left
                // as they were.
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): Failed to read radio channel from Coord EEPROM adr 0x21. Aborting.");
                _bMethodSuccessful = false;
                return;
            }
            ////////////////////////////////////////////
            // NOW THAT WE HAVE THE RADIO CHANNEL,
            // TRANSLATE TO INTEGER 1-16 AND STORE IT
            int i_RF_Coordinator = -1;
            // Turns the enum into the channel number from the member name, for example CH9_0x12
            // gives 9 and CH16_0x0B gives 16; the initial -1 remains only if no case matches.
            switch (RF_Coordinator)
            {
                case enumRadioChannelNumber.CH16_0x0B:
                    i_RF_Coordinator = 16;
                    break;
                case enumRadioChannelNumber.CH15_0x0C:
                    i_RF_Coordinator = 15;
                    break;
                case enumRadioChannelNumber.CH14_0x0D:
                    i_RF_Coordinator = 14;
                    break;
                case enumRadioChannelNumber.CH13_0x0E:
                    i_RF_Coordinator = 13;
                    break;
                case enumRadioChannelNumber.CH12_0x0F:
                    i_RF_Coordinator = 12;
                    break;
                case enumRadioChannelNumber.CH11_0x10:
                    i_RF_Coordinator = 11;
                    break;
                case enumRadioChannelNumber.CH10_0x11:
                    i_RF_Coordinator = 10;
                    break;
                case enumRadioChannelNumber.CH9_0x12:
                    i_RF_Coordinator = 9;
                    break;
                case enumRadioChannelNumber.CH8_0x13:
                    i_RF_Coordinator = 8;
                    break;
                case enumRadioChannelNumber.CH7_0x14:
                    i_RF_Coordinator = 7;
                    break;
                case enumRadioChannelNumber.CH6_0x15:
                    i_RF_Coordinator = 6;
                    break;
                case enumRadioChannelNumber.CH5_0x16:
                    i_RF_Coordinator = 5;
                    break;
                case enumRadioChannelNumber.CH4_0x17:
                    i_RF_Coordinator = 4;
                    break;
                case enumRadioChannelNumber.CH3_0x18:
                    i_RF_Coordinator = 3;
                    break;
                case enumRadioChannelNumber.CH2_0x19:
                    i_RF_Coordinator = 2;
                    break;
                case enumRadioChannelNumber.CH1_0x1A:
                    i_RF_Coordinator = 1;
                    break;
                // Any other value ends the import as failed, without debug output.
                default:
                    {
                        _bMethodSuccessful = false;
                        return;
                    }
            }
            // Each imported sensor gets two Store_RF_States calls with the same channel. The first
            // call passes flags false and true, with -1 in the third argument and the channel in
            // the fifth; the second reverses this. With channel 9, sensor #1 gets
            // (1,false,-1,true,9) and then (1,true,9,false,-1).
            demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                1, false, -1, true, i_RF_Coordinator);
            demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                1, true, i_RF_Coordinator, false, -1);
            // Sensor #2 gets radio states only when imported; sensors 1, 4 and 5 always get them.
            if (bImportSensorTwo)
            {
                demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                    2, false, -1, true, i_RF_Coordinator);
                demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                    2, true, i_RF_Coordinator, false, -1);
            }
            demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                4, false, -1, true, i_RF_Coordinator);
            demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                4, true, i_RF_Coordinator, false, -1);
            demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                5, false, -1, true, i_RF_Coordinator);
            demandAllSensorData_Input.mainMenuForm.ex.Store_RF_States(
                5, true, i_RF_Coordinator, false, -1);

            ////////////////////////////////////////////
            // Since we only want to force
            // sensor#1 onto the Coordinator's radio channel, 
            // we need to restore the Coordinator to it's default EEPROM values
            // before then force sensor#1 onto whatever radio channel the Coordinator default was.
            // Get Default Local variables for sensor chain
            if (bImportSensorTwo == false)
            {
                // The restore runs after the channel was read and stored, so the states recorded
                // above hold the coordinator's channel from before the restore.
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): calls RestoreEEPROM() because sensor#2 should not be imported...");
                // bCoordinatorConnected_ClassVar and bLowBatteries are passed by ref, so this call
                // may update those shared fields as well as bCommandSuccessful.
                RestoreEEPROM(true, ref demandAllSensorData_Input, ref bCoordinatorConnected_ClassVar,
                    ref workerThreadReadProgress_SensorOne, ref bLowBatteries, ref currentThread,
                    ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    if (bDEBUG_ImpChainFromCoord)
                        Console.WriteLine("\nImpSensorChainFromCoord(): RestoreEEPROM() failed so returning 'false'");
                    _bMethodSuccessful = false;
                    return;
                }
            }

            ////////////////////////////////////////////Read Calibration Data from EEPROM
            // Sensor #1
            ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(
                enumSensorNumber.One, ref demandAllSensorData_Input, ref currentThread, ref bCommandSuccessful);
            // Calibration reads go in sensor order 1, 2, 4, 5, and the first failure stops the
            // import before any serial number is stored or any sensor is saved to disk.
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }
            else
            {
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(1) successful.");
            }

            // Sensor #2
            if (bImportSensorTwo)
            {
                // Sensor #2 calibration is read only when sensor #2 is imported.
                ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Two, ref demandAllSensorData_Input,
                    ref currentThread, ref bCommandSuccessful);
                if (bCommandSuccessful == false)
                {
                    _bMethodSuccessful = false;
                    return;
                }
                else
                {
                    if (bDEBUG_ImpChainFromCoord)
                        Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(2) successful.");
                }
            }

            // Sensor #4
            ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Four, ref demandAllSensorData_Input,
            ref currentThread, ref bCommandSuccessful);
            // Sensor #4 calibration; a failure here also returns before the store steps.
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }
            else
            {
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(4) successful.");
            }

            // Sensor #5
            ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber.Five, ref demandAllSensorData_Input,
            ref currentThread, ref bCommandSuccessful);
            // Sensor #5 calibration is the last step that can abort the import.
            if (bCommandSuccessful == false)
            {
                _bMethodSuccessful = false;
                return;
            }
            else
            {
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): ReadAccelerometerInterpolationPointsFromEEPROM(5) successful.");
            }

            //////////////////////////
            // Store Import of Sensor#1
            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, SN_Sensor1);
            // From here on, StoreSensorSerialNumber results reach only debug output. The next call
            // overwrites bCommandSuccessful and no store step returns early, so the method ends
            // with _bMethodSuccessful set to true even if a store reports false.
            if (bDEBUG_ImpChainFromCoord)
            {
                if (bCommandSuccessful)
                    Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor1 successfully stored as byte[].");
                else
                    Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor1 as byte[].");
            }
            string sSN_Sensor1;
            // Each serial number is stored twice under the same sensor string, first as the raw
            // 8-byte array and then as the decimal string that ConvertHexSerialNumberToDecimal
            // builds from it through its out parameter.
            demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor1, out sSN_Sensor1);
            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, sSN_Sensor1);
            if (bDEBUG_ImpChainFromCoord)
            {
                if (bCommandSuccessful)
                    Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor1 successfully stored as string.");
                else
                    Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor1 as string.");                
            }
            if (bDEBUG_ImpChainFromCoord)
                Console.WriteLine("\nImpSensorChainFromCoord(): sSN1 = " + 
                    sSN_Sensor1);
            // The boom sensor is saved to disk only after both forms of its serial number were
            // passed to StoreSensorSerialNumber.
            demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(
                enumTypeOfSensor.BoomSensor);

            ////////////////////////////
            // Store Import of Sensor#2
            if (bImportSensorTwo)
            {
                // Sensor #2 is stored under PitchRollCompassSensorString, in both byte-array and
                // decimal form, only when it is being imported.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                    demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, SN_Sensor2);
                if (bDEBUG_ImpChainFromCoord)
                {
                    if (bCommandSuccessful)
                        Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor2 successfully stored as byte[].");
                    else
                        Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor2 as byte[].");
                }
                string sSN_Sensor2;
                demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor2, out sSN_Sensor2);
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                    demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, sSN_Sensor2);
                if (bDEBUG_ImpChainFromCoord)
                {
                    if (bCommandSuccessful)
                        Console.WriteLine("\nImpSensorChainFromCoord(): SN_Sensor2 successfully stored as string.");
                    else
                        Console.WriteLine("\nImpSensorChainFromCoord(): Failed to store SN_Sensor2 as string.");                    
                }
                if (bDEBUG_ImpChainFromCoord)
                    Console.WriteLine("\nImpSensorChainFromCoord(): sSN2 = " +
                        sSN_Sensor2);
                // The disk save for sensor #2 uses PitchRollCompassSensor, matching the type given
                // to GetSensorTwoIs when sensor #2 is imported.
                demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(
                    enumTypeOfSensor.PitchRollCompassSensor);
            }

            ////////////////////////////
            // Store Import of Sensor#4
            string sSN_Sensor4;
            // Sensor #4 is stored under ArmSensorString, and the string store overwrites this
            // byte-array store's result before anything reads it, with neither result logged.
            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                    demandAllSensorData_Input.mainMenuForm.ex.ArmSensorString, SN_Sensor4);
            demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor4, out sSN_Sensor4);
            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                demandAllSensorData_Input.mainMenuForm.ex.ArmSensorString, sSN_Sensor4);
            if (bDEBUG_ImpChainFromCoord)
                Console.WriteLine("\nImpSensorChainFromCoord(): sSN4 = " +
                    sSN_Sensor4);
            // The disk save for sensor #4 uses ArmLaserSensor, the type given to the supervisor's
            // fourth slot, while GetSensorFourIs was set to ArmSensor.
            demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(
                enumTypeOfSensor.ArmLaserSensor);

            ////////////////////////////
            // Store Import of Sensor#5
            string sSN_Bucket;
            // The bucket sensor follows the same pattern as sensor #4: the byte-array store result
            // is overwritten by the string store and is not logged.
            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, SN_Sensor5);
            demandAllSensorData_Input.mainMenuForm.ConvertHexSerialNumberToDecimal(SN_Sensor5, out sSN_Bucket);
            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreSensorSerialNumber(
                demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, sSN_Bucket);
            if (bDEBUG_ImpChainFromCoord)
                Console.WriteLine("\nImpSensorChainFromCoord(): sSN5 = " +
                    sSN_Bucket);
            // The bucket sensor is saved last, after every serial number of the imported chain has
            // been stored.
            demandAllSensorData_Input.mainMenuForm.StoreUncalibratedSensorToHardDisk(
                enumTypeOfSensor.BucketSensor);
            if (bDEBUG_ImpChainFromCoord)
            {
                // Prints the channel used for this import, which is the value read from the
                // coordinator before any EEPROM restore.
                Console.WriteLine("\nImpSensorChainFromCoord(): Using 'RADIO_CHANNEL' = " + RADIO_CHANNEL.ToString());
                Console.WriteLine("\nImpSensorChainFromCoord() successful. END.");
            }
            // Reaching here means every device step succeeded; the flag is set to true whatever
            // the serial-number stores reported.
            _bMethodSuccessful = true;
            return;
        }
    }
}
