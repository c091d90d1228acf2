using System;
using ClassLibrary;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    /// <summary>
    /// Independent wrapper of the serial port functionality.
    /// </summary>

    static partial class SerialPortMethods
    {
        #region Main Meathods
        /// <summary>
        /// Finds which stored serial number equals the 8-byte SN and returns, in the two ref bytes,
        /// the memory address of the first of the eight bytes where that number is stored. SN and
        /// every array compared against it need at least eight elements, or an
        /// IndexOutOfRangeException is thrown. Returns false when nothing matches, and the ref
        /// bytes are then left as the caller passed them.
        /// </summary>
        static bool SN_Is_StoredAt(byte[] SN, ref byte EEPadrByte1of2_ForByte1of8, ref byte EEPadrByte2of2_ForByte1of8)
        {
            // The checks below run coordinator first, then sensors 1 to 6, then
            // SN_NewSensorToSearchFor, and the first match wins. If two stored arrays hold the
            // same serial number, the earlier slot is chosen, so a coordinator match beats a
            // sensor match.
            enumSensorNumber enumSensorReturnStorage = enumSensorNumber.ZeroMeaningCoordinator;
            bool bObtainedSensorNumber = false, bReturnValue = false;
            // This prints every byte of SN whatever its length, but the comparisons below read
            // only SN[0] to SN[7].
            if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt() entered. "); for (int i = 0; i < SN.Length; i++) { Console.WriteLine(" SN[" + i.ToString() + "] = {0:X}", SN[i]); } }

            // Check INPUT "SN" against stored variables SN_**.
            if (SN[0] == SN_Coordinator[0] && SN[1] == SN_Coordinator[1] && SN[2] == SN_Coordinator[2] && SN[3] == SN_Coordinator[3] && SN[4] == SN_Coordinator[4] && SN[5] == SN_Coordinator[5] && SN[6] == SN_Coordinator[6] && SN[7] == SN_Coordinator[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.ZeroMeaningCoordinator;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Coordinator."); }
            }
            else if (SN[0] == SN_Sensor1[0] && SN[1] == SN_Sensor1[1] && SN[2] == SN_Sensor1[2] && SN[3] == SN_Sensor1[3] && SN[4] == SN_Sensor1[4] && SN[5] == SN_Sensor1[5] && SN[6] == SN_Sensor1[6] && SN[7] == SN_Sensor1[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.One;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor1."); }
            }
            else if (SN[0] == SN_Sensor2[0] && SN[1] == SN_Sensor2[1] && SN[2] == SN_Sensor2[2] && SN[3] == SN_Sensor2[3] && SN[4] == SN_Sensor2[4] && SN[5] == SN_Sensor2[5] && SN[6] == SN_Sensor2[6] && SN[7] == SN_Sensor2[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.Two;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor2."); }
            }
            else if (SN[0] == SN_Sensor3[0] && SN[1] == SN_Sensor3[1] && SN[2] == SN_Sensor3[2] && SN[3] == SN_Sensor3[3] && SN[4] == SN_Sensor3[4] && SN[5] == SN_Sensor3[5] && SN[6] == SN_Sensor3[6] && SN[7] == SN_Sensor3[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.Three;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor3."); }
            }
            else if (SN[0] == SN_Sensor4[0] && SN[1] == SN_Sensor4[1] && SN[2] == SN_Sensor4[2] && SN[3] == SN_Sensor4[3] && SN[4] == SN_Sensor4[4] && SN[5] == SN_Sensor4[5] && SN[6] == SN_Sensor4[6] && SN[7] == SN_Sensor4[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.Four;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor4."); }
            }
            else if (SN[0] == SN_Sensor5[0] && SN[1] == SN_Sensor5[1] && SN[2] == SN_Sensor5[2] && SN[3] == SN_Sensor5[3] && SN[4] == SN_Sensor5[4] && SN[5] == SN_Sensor5[5] && SN[6] == SN_Sensor5[6] && SN[7] == SN_Sensor5[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.Five;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor5."); }
            }
            else if (SN[0] == SN_Sensor6[0] && SN[1] == SN_Sensor6[1] && SN[2] == SN_Sensor6[2] && SN[3] == SN_Sensor6[3] && SN[4] == SN_Sensor6[4] && SN[5] == SN_Sensor6[5] && SN[6] == SN_Sensor6[6] && SN[7] == SN_Sensor6[7])
            {
                bObtainedSensorNumber = true;
                enumSensorReturnStorage = enumSensorNumber.Six;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor6."); }
            }
            else if (SN[0] == SN_NewSensorToSearchFor[0] && SN[1] == SN_NewSensorToSearchFor[1] && SN[2] == SN_NewSensorToSearchFor[2] && SN[3] == SN_NewSensorToSearchFor[3] && SN[4] == SN_NewSensorToSearchFor[4] && SN[5] == SN_NewSensorToSearchFor[5] && SN[6] == SN_NewSensorToSearchFor[6] && SN[7] == SN_NewSensorToSearchFor[7])
            {
                if(bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_NewSensorToSearchFor"); }

                // A serial number matching SN_NewSensorToSearchFor carries its sensor number in
                // its last two bytes, which must be equal and in 1..6. For example, a number
                // ending 0x04 0x04 maps to sensor 4 and address 0x0088. Any other ending,
                // including 0x00 0x00, makes the method return false.
                if (SN[6] == 0x01 && SN[7] == 0x01) { bObtainedSensorNumber = true; enumSensorReturnStorage = enumSensorNumber.One; }
                else if (SN[6] == 0x02 && SN[7] == 0x02) { bObtainedSensorNumber = true; enumSensorReturnStorage = enumSensorNumber.Two; }
                else if (SN[6] == 0x03 && SN[7] == 0x03) { bObtainedSensorNumber = true; enumSensorReturnStorage = enumSensorNumber.Three; }
                else if (SN[6] == 0x04 && SN[7] == 0x04) { bObtainedSensorNumber = true; enumSensorReturnStorage = enumSensorNumber.Four; }
                else if (SN[6] == 0x05 && SN[7] == 0x05) { bObtainedSensorNumber = true; enumSensorReturnStorage = enumSensorNumber.Five; }
                else if (SN[6] == 0x06 && SN[7] == 0x06) { bObtainedSensorNumber = true; enumSensorReturnStorage = enumSensorNumber.Six; }
                else { if( bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_NewSensorToSearchFor. Last 2 bytes not matching."); } bObtainedSensorNumber = false; }
            }
            else
            {// There has been an exception in the transmittion of the SN bytes.
                // The ref address bytes are not written on this path, so the caller must check the
                // return value before using them.
                bObtainedSensorNumber = false;
                if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt(): SN does not equal class variable."); }
            }

            // Output result of check as bool and finish method if no errors.
            if (bObtainedSensorNumber)
                bReturnValue = true;// The check has completed the obtaining of a sensor number (even if it's null, aka. a coordinator).
            else
                bReturnValue = false;// No sensor number was established, causing no errors in return values.

            // If 'bReturnValue', then 'enumSensorReturnStorage' has been correctly set. Else, 'enumSensorReturnStorage' is not valid and needs to be ignored. 
            if (bReturnValue)
            {
                // Each slot is eight bytes long, one byte per serial-number byte. The low address
                // byte is 0x68 plus 8 times the sensor number, with 0 meaning the coordinator. For
                // example, sensor 5 gives 0x68 + 40 = 0x90. The high byte is 0x00 for all seven
                // slots, which together span 0x0068 to 0x009F. If one address is moved, it must
                // not overlap a neighbouring eight-byte slot.
                switch (enumSensorReturnStorage)
                {
                    case enumSensorNumber.ZeroMeaningCoordinator:
                        {   // Address where Coordinator serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x68;
                            break;                           
                        }
                    case enumSensorNumber.One:
                        {   // Address where Sensor 1 serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x70;
                            break;
                        }
                    case enumSensorNumber.Two:
                        {   // Address where Sensor 2 serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x78;
                            break;
                        }
                    case enumSensorNumber.Three:
                        {   // Address where Sensor 3 serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x80;
                            break;
                        }
                    case enumSensorNumber.Four:
                        {   // Address where Sensor 4 serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x88;
                            break;
                        }
                    case enumSensorNumber.Five:
                        {   // Address where Sensor 5 serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x90;
                            break;
                        }
                    case enumSensorNumber.Six:
                        {   // Address where Sensor 6 serial number shall be stored
                            EEPadrByte1of2_ForByte1of8 = 0x00;
                            EEPadrByte2of2_ForByte1of8 = 0x98;
                            break;
                        }
                    // Every match above sets one of the seven handled values. This branch only
                    // logs, and it leaves the ref bytes unchanged while the method still returns
                    // true.
                    default:
                        {
                            if (bDEBUG_SNstoredAt || bDEBUG_ExOnly)
                                Console.WriteLine("\nSN_Is_StoredAt(): Unhandeled exception. 'SensorNumber_of_SN' unknown.");
                            break;
                        }
                }// End switch
            }// End "if (bReturnValue)"
            if (bDEBUG_SNstoredAt) { Console.WriteLine("\nSN_Is_StoredAt() exiting with bReturnValue = " + bReturnValue.ToString()); }
            // True also when SN matched the coordinator, in which case the address is 0x0068.
            return bReturnValue;
        }// End "SN_Is_StoredAt"
        /// <summary>
        /// Reloads the stored serial number of each installed sensor into SN_Sensor1 to SN_Sensor6.
        /// When bUpdate_TempOffset_ClassVar is true, it also reloads that sensor's temperature
        /// offset. Slot n is read with a fixed string: 1 Boom, 2 PitchRollCompass, 3 ArticBoom, 4
        /// ArmLaser, 5 Bucket, 6 TiltBucket. These must stay in step with the sensor numbers and
        /// addresses used by SN_Is_StoredAt. Sensors reported as NOT_INSTALLED_SO_EXIT are skipped,
        /// so their serial number and offset keep whatever values they held before, and
        /// SN_Is_StoredAt can still match those values.
        /// </summary>
        static void Update_ClassVariables_FromDisk(bool bUpdate_TempOffset_ClassVar/*Added to save CPU time on backtasks ReadSensorData*/, ref ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref bool _bMethodSuccessful)
        {
            // Nothing below sets this to false, so _bMethodSuccessful always ends true. The
            // outcome of each individual read shows only in bCommandSuccessful and the debug
            // output.
            bool bLocalSuccessValue = true;
            bLocalSuccessValue = true;// Just for now. This is the same header as used in the rest of the file.

            if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {   // If a sensor is installed, then update the local variables to this file containing the sensor serial number.
                // bCommandSuccessful is a class field that every read overwrites. After the method
                // returns, it holds only the result of the last read performed.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, ref SN_Sensor1);
                if (bDEBUG_IC)
                {   // Give a debug message if debugging is enabled.
                    if (bCommandSuccessful)
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor1 successfully read from disk.");
                    else
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor1 from disk.");
                }
                // When false, fTemperatureOffset_Sensor1 keeps its earlier value, and
                // bCommandSuccessful still holds the serial-number result.
                if (bUpdate_TempOffset_ClassVar)
                {// Save time when 'ReadSensorData()' is backtasking with 'bUpdate_TempOffset_ClassVar == false'. The temperature offset will (probably) only be stored when the sensor is turned of(f) manually.
                    // This overwrites the serial-number read result, which by now has been used
                    // only for the debug message.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, ref fTemperatureOffset_Sensor1);
                }

            }// End "SensorNr_1"

            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {   // If a sensor is installed, then update the local variables to this file containing the sensor serial number.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, ref SN_Sensor2);
                if (bDEBUG_IC)
                {   // Give a debug message if debugging is enabled.
                    if (bCommandSuccessful)
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor2 successfully read from disk.");
                    else
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor2 from disk.");
                }
                if (bUpdate_TempOffset_ClassVar)
                {// Save time when 'ReadSensorData()' is backtasking with 'bUpdate_TempOffset_ClassVar == false'. The temperature offset will (probably) only be stored when the sensor is turned of(f) manually.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, ref fTemperatureOffset_Sensor2);
                }

            }// End "SensorNr_2"

            if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {   // If a sensor is installed, then update the local variables to this file containing the sensor serial number.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString, ref SN_Sensor3);
                if (bDEBUG_IC)
                {   // Give a debug message if debugging is enabled.
                    if (bCommandSuccessful)
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor3 successfully read from disk.");
                    else
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor3 from disk.");
                }
                if (bUpdate_TempOffset_ClassVar)
                {// Save time when 'ReadSensorData()' is backtasking with 'bUpdate_TempOffset_ClassVar == false'. The temperature offset will (probably) only be stored when the sensor is turned of(f) manually.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString, ref fTemperatureOffset_Sensor3);
                }

            }// End "SensorNr_3"

            if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {   // If a sensor is installed, then update the local variables to this file containing the sensor serial number.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString, ref SN_Sensor4);
                if (bDEBUG_IC)
                {   // Give a debug message if debugging is enabled.
                    if (bCommandSuccessful)
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor4 successfully read from disk.");
                    else
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor4 from disk.");
                }
                if (bUpdate_TempOffset_ClassVar)
                {// Save time when 'ReadSensorData()' is backtasking with 'bUpdate_TempOffset_ClassVar == false'. The temperature offset will (probably) only be stored when the sensor is turned of(f) manually.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString, ref fTemperatureOffset_Sensor4);
                }

            }// End "SensorNr_4"

            if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {   // If a sensor is installed, then update the local variables to this file containing the sensor serial number.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, ref SN_Sensor5);
                if (bDEBUG_IC)
                {   // Give a debug message if debugging is enabled.
                    if (bCommandSuccessful)
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor5 successfully read from disk.");
                    else
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor5 from disk.");
                }
                if (bUpdate_TempOffset_ClassVar)
                {// Save time when 'ReadSensorData()' is backtasking with 'bUpdate_TempOffset_ClassVar == false'. The temperature offset will (probably) only be stored when the sensor is turned of(f) manually.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, ref fTemperatureOffset_Sensor5);
                }

            }// End "SensorNr_5"

            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {   // If a sensor is installed, then update the local variables to this file containing the sensor serial number.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString, ref SN_Sensor6);
                if (bDEBUG_IC)
                {   // Give a debug message if debugging is enabled.
                    if (bCommandSuccessful)
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor6 successfully read from disk.");
                    else
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor6 from disk.");
                }
                if (bUpdate_TempOffset_ClassVar)
                {// Save time when 'ReadSensorData()' is backtasking with 'bUpdate_TempOffset_ClassVar == false'. The temperature offset will (probably) only be stored when the sensor is turned of(f) manually.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString, ref fTemperatureOffset_Sensor6);
                }

            }// End "SensorNr_6"

            // Set last, after all six slots have been handled. A failed read does not change this
            // value.
            _bMethodSuccessful = bLocalSuccessValue;
        }// End "Update_ClassVariables"
        #endregion
    }
}
