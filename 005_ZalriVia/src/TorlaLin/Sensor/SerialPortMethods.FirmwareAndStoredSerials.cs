/*
 * Reads a sensor's battery voltage over the serial link and writes it to disk, fetches a firmware
 * version byte by retrying a command, maps an 8-byte serial number to its EEPROM address, and
 * loads stored serial numbers and temperature offsets from disk into class variables. Every method
 * here goes through the class-level bCommandSuccessful flag, and Read_FIRMWARE_version also reads
 * the shared ReadCommandReturn buffer, so each call overwrites what the previous one left.
 * SN_Is_StoredAt compares against SN_Sensor1 to SN_Sensor6, which Update_ClassVariables_FromDisk
 * fills, so those arrays hold the values from disk only after that method has run. Disk access
 * goes through demandAllSensorData_Input.mainMenuForm.ex.
 */
using System;
using System.Threading;
using System.Linq;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        // #######################################################################

        // Don't read from interfaces in V_2.xx. Instead, refer to this for info on CAN/mA/V frame content:
        // DIG_Documents\R_xls_Xlsx_Descriptions_and_Calculations\CAN_Specifications_V2_07.xlsx

        // Created 2019-02-22: Don't use delays below 500 ms. 

        //       MASTER.V7 == Coordinator_FW.V20  Released 2019-03-11
        // SENSORS_OP01.V7 == Sensor_FW.V16       Released 2019-03-11

        // #######################################################################

        /*
         * AVR125 (Adr,Com,Dat)
         * Command:  0 signalerar slut på frame 
         * Command:  1 Custom update coordinator
         * Command:  2 Change Main Offset i Sensor        (Adr,Com,90/-90/270/-270/Normal)
         * Command:  3 Request Broadcast Frame            (Request Individual Sensor,Temperature only)
         * Command:  4 Change Sensor Message to BroadCast (Indivividual Sensor to BroadCast time)              
         * Command:  5 Skicka Indivividuell självtest Resultat
         * Command:  6 Initiera omstart MCU alla enheter.
         * 
         * NEW In V2:
         * Read Firmware: byte Major_FW_Ver, byte Major_Minor_Ver
         */

        // ####################################################################################

        private static void ReadBatteryVoltageOfSingleSensorAndSaveToDisk(ref DemandAllSensorData_Input demandAllSensorData_Input, SerialPortMethods.enumSensorNumber SensorNumber, ref bool bMethodSuccessful)
        {
            // If we add more sensors, we need unique ReadCommandReturn variables.

            if (bDEBUG_RBV)
            {
                Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk() entered. SensorNumber = " + SensorNumber.ToString());
            }
            // Set to true at the start, but every path below overwrites it. It ends false whenever
            // either the read or the store fails.
            bMethodSuccessful = true;

            // This stays 0.0f unless the read succeeds. The store runs only after a successful
            // read, so the placeholder never reaches disk.
            float fBatteryVoltage = 0.0f;

            // The ref argument true is passed through to ReadBatteryVoltageOfSingleSensor. Success
            // is reported through a local flag, because SendCommand writes the shared class-level
            // bCommandSuccessful, which is then reused below for the store result.
            bool bReadSuccessful = false;
            // The voltage comes back through fBatteryVoltage and the outcome through
            // bReadSuccessful. The third argument is always true here.
            ReadBatteryVoltageOfSingleSensor(ref demandAllSensorData_Input, SensorNumber, true, ref fBatteryVoltage, ref bReadSuccessful);

            // A failed read skips the store entirely and drops straight to the false branch at the
            // end.
            if (bReadSuccessful)
            {
                // StoreBatteryVoltage takes six (sensor, voltage) pairs in slot order. Only the
                // pair at SensorNumber's position carries the real sensor and reading. Every other
                // pair is NONE_SO_EXIT with 0.0f. For example, Three puts (Three, fBatteryVoltage)
                // in the third pair and fills the other five with (NONE_SO_EXIT, 0.0f).
                switch (SensorNumber)
                {
                    case (SerialPortMethods.enumSensorNumber.One):
                        // The leading true is passed unchanged in all six cases. Only the position
                        // of the real pair differs between the cases.
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.One, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f);
                        break;
                    case (SerialPortMethods.enumSensorNumber.Two):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.Two, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f);
                        break;
                    case (SerialPortMethods.enumSensorNumber.Three):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.Three, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f);
                        break;
                    case (SerialPortMethods.enumSensorNumber.Four):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.Four, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f);
                        break;
                    case (SerialPortMethods.enumSensorNumber.Five):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.Five, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0.0f);
                        break;
                    case (SerialPortMethods.enumSensorNumber.Six):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.NONE_SO_EXIT, 0.0f, enumSensorNumber.Six, fBatteryVoltage);
                        break;
                }
                

                // At this point bCommandSuccessful holds the store result just assigned in the
                // switch, not the result of the read.
                if (bCommandSuccessful)
                {
                    if (bDEBUG_RBV)
                    {
                        Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk(): Battery voltage successfully stored to disk. Returning 'true'.");
                    }
                    bMethodSuccessful = true;
                }
                else
                {
                    if (bDEBUG_RBV)
                    {
                        Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk(): Failed to store battery voltage to disk. Returning 'false'.");
                    }
                    bMethodSuccessful = false;
                }
            }
            else
            {
                if (bDEBUG_RBV)
                {
                    Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk(): Failed to read battery voltage from sensor. Returning 'false'.");
                }
                bMethodSuccessful = false;
            }
        }

        /// <summary>
        /// Sends command Seven to SensorNumberIncoming repeatedly until a reply passes the check,
        /// then returns true and writes the reply's byte 1 to FW_version. Retries stop after
        /// iSleepTimeInMSToAwaitMessageReplyFromCoordinator attempts, so that field is used here as
        /// an attempt count. If every attempt fails, the method returns false and FW_version keeps
        /// whatever the caller passed in.
        /// </summary>
        private static bool Read_FIRMWARE_version(enumSensorNumber SensorNumberIncoming, ref DemandAllSensorData_Input demandAllSensorData_Input, ref byte FW_version)
        {
            bool bSuccessfullyRead_FW_version = false;
            // Only index 1 of this two-byte buffer is ever filled and copied out. The single
            // returned byte comes from there.
            byte[] TempFW_version = new byte[2];


            // N.B. We are now respecifying FW_version. We used to have to fill it out with logic from
            // EEPROM bit and byte values. This has been dissolved by V2.

            for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
            {
                if (!bSuccessfullyRead_FW_version)
                {
                    // Each attempt sends the same fixed arguments plus the caller's offset. The
                    // reply lands in the shared ReadCommandReturn array, and the send result
                    // overwrites the class-level bCommandSuccessful.
                    bCommandSuccessful = SendCommand(SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, 0, 99, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    // A reply counts only if the send succeeded and byte 2 is zero. The version is
                    // then byte 1. Breaking here ends the retries at once, so the outer guard
                    // never sees a true flag inside the loop.
                    if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                    {
                        TempFW_version[1] = ReadCommandReturn[1];
                        bSuccessfullyRead_FW_version = true;
                        break;
                    }
                    // The pause also follows the final failed attempt. For example, with 5
                    // attempts and a 500 ms pause, a sensor that never answers costs five sends
                    // plus 2500 ms of sleeping before false is returned.
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }
            // Only a successful attempt sets the flag, so reaching this with false means every
            // attempt was used up.
            if (bSuccessfullyRead_FW_version != true)
            {
                if (bDEBUG_CheckFIRMW || bDEBUG_ExOnly) 
                {
                    Console.WriteLine("\nRead_FIRMWARE_version(): Failed to read FW Byte2of2");
                }
                return false;
            }
            // OK, we're finally done. Return the byte we read.

            FW_version = TempFW_version[1];
            
            // FW_version was assigned just above, so a true result always comes with a fresh
            // value.
            return true;
        }

        /// <summary>
        /// Matches SN against the coordinator serial, the six sensor serials and
        /// SN_NewSensorToSearchFor. On a match it returns true and sets the two address bytes for
        /// that slot. SN must have at least 8 elements, or the comparisons index past its end;
        /// bytes after index 7 are ignored. On a false result the ref address bytes are left
        /// exactly as the caller passed them.
        /// </summary>
        private static bool SN_Is_StoredAt(byte[] SN, ref byte EEPadrByte1of2_ForByte1of8, ref byte EEPadrByte2of2_ForByte1of8)
        {
            // This function takes an 8 character array that is a sensor serial number. If the serial number is
            // matched to the coordinator or one of the known sensors, the EEPROM address bytes are set to
            // the location where that serial number is stored.

            // Question to begin with: Is the interesected serial number one of seven (7) known Serial Numbers?
            SerialPortMethods.enumSensorNumber enumSensorNumber_of_SN = new SerialPortMethods.enumSensorNumber();
            // Set only by a matching branch. It decides both the return value and whether the
            // address switch runs.
            bool bSN_IS_M_SensorSerialNumberClassMemberVariable = false;
            bool bReturnValue = false;



            if (bDEBUG_SNstoredAt)
            {
                Console.WriteLine("\nSN_Is_StoredAt() entered. ");
                // The debug dump prints every element of SN in hex, including any beyond the eight
                // that are compared.
                for (int ij = 0; ij < SN.Length; ij++)
                {
                    Console.WriteLine(" SN[" + ij.ToString() + "] = {0:X}", SN[ij]);
                }
            }

            // 110429
            if (SN[0] == SN_Coordinator[0] && SN[1] == SN_Coordinator[1] && SN[2] == SN_Coordinator[2] && SN[3] == SN_Coordinator[3] &&
                SN[4] == SN_Coordinator[4] && SN[5] == SN_Coordinator[5] && SN[6] == SN_Coordinator[6] && SN[7] == SN_Coordinator[7])
            {
                // The comparisons run in a fixed order: coordinator, then sensors One to Six, then
                // SN_NewSensorToSearchFor. The first full 8-byte match wins. If two stored arrays
                // hold identical bytes, the earlier one in that order picks the slot.
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Coordinator.");
                }
            }
            else if (SN[0] == SN_Sensor1[0] && SN[1] == SN_Sensor1[1] && SN[2] == SN_Sensor1[2] && SN[3] == SN_Sensor1[3] && SN[4] == SN_Sensor1[4] && SN[5] == SN_Sensor1[5] && SN[6] == SN_Sensor1[6] && SN[7] == SN_Sensor1[7])
            {
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.One;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor1.");
                }
            }
            else if (SN[0] == SN_Sensor2[0] && SN[1] == SN_Sensor2[1] && SN[2] == SN_Sensor2[2] && SN[3] == SN_Sensor2[3] && SN[4] == SN_Sensor2[4] && SN[5] == SN_Sensor2[5] && SN[6] == SN_Sensor2[6] && SN[7] == SN_Sensor2[7])
            {
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Two;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor2.");
                }
            }
            else if (SN[0] == SN_Sensor3[0] && SN[1] == SN_Sensor3[1] && SN[2] == SN_Sensor3[2] && SN[3] == SN_Sensor3[3] && SN[4] == SN_Sensor3[4] && SN[5] == SN_Sensor3[5] && SN[6] == SN_Sensor3[6] && SN[7] == SN_Sensor3[7])
            {
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Three;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor3.");
                }
            }
            else if (SN[0] == SN_Sensor4[0] && SN[1] == SN_Sensor4[1] && SN[2] == SN_Sensor4[2] && SN[3] == SN_Sensor4[3] && SN[4] == SN_Sensor4[4] && SN[5] == SN_Sensor4[5] && SN[6] == SN_Sensor4[6] && SN[7] == SN_Sensor4[7])
            {
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Four;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor4.");
                }
            }
            else if (SN[0] == SN_Sensor5[0] && SN[1] == SN_Sensor5[1] && SN[2] == SN_Sensor5[2] && SN[3] == SN_Sensor5[3] && SN[4] == SN_Sensor5[4] && SN[5] == SN_Sensor5[5] && SN[6] == SN_Sensor5[6] && SN[7] == SN_Sensor5[7])
            {
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Five;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor5.");
                }
            }
            else if (SN[0] == SN_Sensor6[0] && SN[1] == SN_Sensor6[1] && SN[2] == SN_Sensor6[2] && SN[3] == SN_Sensor6[3] && SN[4] == SN_Sensor6[4] && SN[5] == SN_Sensor6[5] && SN[6] == SN_Sensor6[6] && SN[7] == SN_Sensor6[7])
            {
                bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Six;

                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_Sensor6.");
                }
            }
            else if (SN[0] == SN_NewSensorToSearchFor[0] && SN[1] == SN_NewSensorToSearchFor[1] && SN[2] == SN_NewSensorToSearchFor[2] && SN[3] == SN_NewSensorToSearchFor[3] && SN[4] == SN_NewSensorToSearchFor[4] && SN[5] == SN_NewSensorToSearchFor[5] && SN[6] == SN_NewSensorToSearchFor[6] && SN[7] == SN_NewSensorToSearchFor[7])
            {
                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_NewSensorToSearchFor");
                }

                // A match with SN_NewSensorToSearchFor picks its slot from the last two bytes, and
                // both must equal the same number from 1 to 6. For example, SN[6] = 4 and SN[7] =
                // 4 gives Four and address byte 136. SN[6] = 4 with SN[7] = 5 matches no case and
                // the method returns false.
                if (SN[6] == 1 && SN[7] == 1)
                {
                    bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                    enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.One;
                }
                else if (SN[6] == 2 && SN[7] == 2)
                {
                    bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                    enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Two;
                }
                else if (SN[6] == 3 && SN[7] == 3)
                {
                    bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                    enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Three;
                }
                else if (SN[6] == 4 && SN[7] == 4)
                {
                    bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                    enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Four;
                }
                else if (SN[6] == 5 && SN[7] == 5)
                {
                    bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                    enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Five;
                }
                else if (SN[6] == 6 && SN[7] == 6)
                {
                    bSN_IS_M_SensorSerialNumberClassMemberVariable = true;
                    enumSensorNumber_of_SN = SerialPortMethods.enumSensorNumber.Six;
                }
                else
                {
                    if (bDEBUG_SNstoredAt)
                    {
                        // The flag stays false on this path, so a new-sensor match with mismatched
                        // last bytes is reported the same way as no match at all.
                        Console.WriteLine("\nSN_Is_StoredAt(): SN == SN_NewSensorToSearchFor. Last 2 bytes not matching.");
                    }
                }
            }
            else
            {
                // No stored serial matched all eight bytes. The address bytes are not touched on
                // this path.
                bSN_IS_M_SensorSerialNumberClassMemberVariable = false;
                if (bDEBUG_SNstoredAt)
                {
                    Console.WriteLine("\nSN_Is_StoredAt(): SN does not equal class variable.");
                }
            }

            // The return value is simply a copy of the match flag.
            if (bSN_IS_M_SensorSerialNumberClassMemberVariable)
            {
                bReturnValue = true;
            }
            else
            {
                bReturnValue = false;
            }
            

            if (bReturnValue)
            {
                // The first address byte is always 0. The second is 104 plus 8 times the slot
                // number, with the coordinator as slot 0, so each serial gets an 8-byte block. For
                // example, sensor Five gives 104 + 8 × 5 = 144.
                switch (enumSensorNumber_of_SN)
                {
                    case (SerialPortMethods.enumSensorNumber.ZeroMeaningCoordinator):
                        EEPadrByte1of2_ForByte1of8 = 0;
                        EEPadrByte2of2_ForByte1of8 = 104;
                        break;
                    case (SerialPortMethods.enumSensorNumber.One):
                        EEPadrByte1of2_ForByte1of8 = 0;

                        EEPadrByte2of2_ForByte1of8 = 112;
                        break;
                    case (SerialPortMethods.enumSensorNumber.Two):
                        EEPadrByte1of2_ForByte1of8 = 0;
                        EEPadrByte2of2_ForByte1of8 = 120;
                        break;
                    case (SerialPortMethods.enumSensorNumber.Three):
                        EEPadrByte1of2_ForByte1of8 = 0;
                        EEPadrByte2of2_ForByte1of8 = 128;
                        break;
                    case (SerialPortMethods.enumSensorNumber.Four):
                        EEPadrByte1of2_ForByte1of8 = 0;
                        EEPadrByte2of2_ForByte1of8 = 136;
                        break;
                    case (SerialPortMethods.enumSensorNumber.Five):
                        EEPadrByte1of2_ForByte1of8 = 0;
                        EEPadrByte2of2_ForByte1of8 = 144;
                        break;
                    case (SerialPortMethods.enumSensorNumber.Six):
                        EEPadrByte1of2_ForByte1of8 = 0;
                        EEPadrByte2of2_ForByte1of8 = 152;
                        break;
                    default:
                        if (bDEBUG_SNstoredAt || bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nSN_Is_StoredAt(): Unhandeled exception. 'SensorNumber_of_SN' unknown.");
                        }
                        break;
                }
            }

            if (bDEBUG_SNstoredAt)
            {
                Console.WriteLine("\nSN_Is_StoredAt() exiting with bReturnValue = " + bReturnValue.ToString());
            }


            // Callers must check this result before using the address bytes, because a false
            // result leaves them unchanged.
            return bReturnValue;
        }

        /// <summary>
        /// For each of the six sensor slots whose type is anything other than
        /// NOT_INSTALLED_SO_EXIT, it loads that slot's serial number from disk into SN_SensorN.
        /// When bUpdate_TempOffset_ClassVar is true, it also loads the slot's temperature offset
        /// into fTemperatureOffset_SensorN. Each slot uses its own identifying string on ex, and
        /// the slots run in order One to Six.
        /// </summary>
        private static void Update_ClassVariables_FromDisk(bool bUpdate_TempOffset_ClassVar, ref DemandAllSensorData_Input demandAllSensorData_Input, ref bool _bMethodSuccessful)
        {
            // Read each available Sensor from disk. 
            // Only performed when Machine_Sensors starts, at the end of SetAvailbleBaudRates.

            bool bMethodSuccessful = true;

            // No branch in this method assigns the local flag again, so the value handed back at
            // the end is always true.
            bMethodSuccessful = true;


            // A slot marked NOT_INSTALLED_SO_EXIT is skipped entirely. Its serial array and
            // temperature offset keep whatever values they held before the call.
            if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // SN_Sensor1 is filled by ref from the disk record named by BoomSensorString. This
                // is the array SN_Is_StoredAt compares against for sensor One.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, ref SN_Sensor1);
                // The result of the read is only reported to the console, and only when bDEBUG_IC
                // is set. The next read overwrites bCommandSuccessful.
                if (bDEBUG_IC)
                {
                    if (bCommandSuccessful)
                    {
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor1 successfully read from disk.");
                    }
                    else
                    {
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor1 from disk.");
                    }
                }
                if (bUpdate_TempOffset_ClassVar)
                {
                    // The offset read's result is written to bCommandSuccessful but is neither
                    // logged nor checked.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, ref fTemperatureOffset_Sensor1);
                }
            }
            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Slot Two reads its serial through PitchRollCompassSensorString into SN_Sensor2,
                // following the same steps as slot One.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, ref SN_Sensor2);
                if (bDEBUG_IC)
                {
                    if (bCommandSuccessful)
                    {
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor2 successfully read from disk.");
                    }
                    else
                    {
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor2 from disk.");
                    }
                }
                if (bUpdate_TempOffset_ClassVar)
                {
                    // This runs only when the caller asked for offsets, just as in slot One.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, ref fTemperatureOffset_Sensor2);
                }
            }
            if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Slot Three uses ArticBoomSensorString and fills SN_Sensor3.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString, ref SN_Sensor3);
                if (bDEBUG_IC)
                {
                    if (bCommandSuccessful)
                    {
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor3 successfully read from disk.");
                    }
                    else
                    {
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor3 from disk.");
                    }
                }
                if (bUpdate_TempOffset_ClassVar)
                {
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString, ref fTemperatureOffset_Sensor3);
                }
            }
            if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Slot Four uses ArmLaserSensorString and fills SN_Sensor4.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString, ref SN_Sensor4);
                if (bDEBUG_IC)
                {
                    if (bCommandSuccessful)
                    {
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor4 successfully read from disk.");
                    }
                    else
                    {
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor4 from disk.");
                    }
                }
                if (bUpdate_TempOffset_ClassVar)
                {
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString, ref fTemperatureOffset_Sensor4);
                }
            }
            if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Slot Five uses BucketSensorString and fills SN_Sensor5.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, ref SN_Sensor5);
                if (bDEBUG_IC)
                {
                    if (bCommandSuccessful)
                    {
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor5 successfully read from disk.");
                    }
                    else
                    {
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor5 from disk.");
                    }
                }
                if (bUpdate_TempOffset_ClassVar)
                {
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, ref fTemperatureOffset_Sensor5);
                }
            }
            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Slot Six uses TiltBucketSensorString and fills SN_Sensor6.
                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadSensorSerialNumber(demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString, ref SN_Sensor6);
                if (bDEBUG_IC)
                {
                    if (bCommandSuccessful)
                    {
                        Console.WriteLine("Update_ClassVariables(): SN_Sensor6 successfully read from disk.");
                    }
                    else
                    {
                        Console.WriteLine("Update_ClassVariables(): Failed to read SN_Sensor6 from disk.");
                    }
                }
                if (bUpdate_TempOffset_ClassVar)
                {
                    // After this last read, bCommandSuccessful holds the result of whichever disk
                    // read ran most recently.
                    bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.ReadTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString, ref fTemperatureOffset_Sensor6);
                }
            }
            // The local flag is only ever true, so a failed read does not change
            // _bMethodSuccessful. It shows only in the debug output or in the class variables left
            // unchanged.
            _bMethodSuccessful = bMethodSuccessful;
            return;
        }

    }
}
