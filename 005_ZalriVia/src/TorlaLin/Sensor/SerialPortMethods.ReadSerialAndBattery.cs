/*
 * Reads data from a sensor's EEPROM and reads the sensor's battery voltage, over a serial command
 * channel. Every method sends its reads through SendCommand with command Seven, or command Three
 * for the battery, and retries each byte a bounded number of times. A reply counts as good when
 * SendCommand reports success and ReadCommandReturn[2] is 0; the data byte is then taken from
 * ReadCommandReturn[1]. All methods share the class-level ReadCommandReturn buffer and
 * bCommandSuccessful flag, so calls that overlap would overwrite each other's reply. Results come
 * back through ref parameters, with a ref success flag that is set on every path.
 */
using System;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Reads EEPROM bytes 0x0E and 0x0F and returns them in Read_NEXT_address_Last2Bytes[0] and
        /// [1]. A first pass succeeds only if both bytes reply and are equal. Otherwise a second
        /// pass re-reads both bytes and succeeds whenever both reply, even if they still differ.
        /// Exceptions are caught and give false.
        /// </summary>
        private static void Read_NEXT_Last2Bytes(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, ref byte[] Read_NEXT_address_Last2Bytes, ref bool bMethodSuccessful)
        {
            try
            {
                // A new array is assigned on every call, so the caller's old buffer is never
                // written. Both entries stay 0 until a read succeeds.
                Read_NEXT_address_Last2Bytes = new byte[2];

                // Each flag is kept separately so a retry only re-sends the byte that has not yet
                // replied. The loop does not stop early: once both flags are set, the remaining
                // iterations send nothing.
                bool bRead15succeeded = false;
                bool bRead14succeeded = false;
                // Each pass allows at most iMaxNumberOfTimesToRepeatEEPROMcommands rounds, and
                // each round tries every byte that is still missing once.
                for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                {
                    if (!bRead15succeeded)
                    {
                        // The shared reply buffer is filled with 7 before each send. If
                        // SendCommand does not write index 2, the value 7 there makes the status
                        // check below fail, so a zero status left over from an earlier command
                        // cannot count as a reply.
                        ReadCommandReturn[0] = 7;
                        ReadCommandReturn[1] = 7;
                        ReadCommandReturn[2] = 7;
                        ReadCommandReturn[3] = 7;
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x0F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ NEXT_address: BYTE#15 (LOW byte)
                        // The reply is accepted only if SendCommand succeeded and the status byte
                        // ReadCommandReturn[2] is 0. The EEPROM data byte itself is in
                        // ReadCommandReturn[1].
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            // Byte 0x0F goes to index 1 and byte 0x0E goes to index 0, so the
                            // array holds the high byte first.
                            Read_NEXT_address_Last2Bytes[1] = ReadCommandReturn[1];
                            bRead15succeeded = true;
                            // The pause comes only after a good reply. It spaces this command from
                            // the next EEPROM command; a failed attempt is retried at once.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                    if (!bRead14succeeded)
                    {
                        ReadCommandReturn[0] = 7;
                        ReadCommandReturn[1] = 7;
                        ReadCommandReturn[2] = 7;
                        ReadCommandReturn[3] = 7;
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x0E, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ NEXT_address: BYTE#14 (HIGH byte)
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            // Stored at index 0, the high-byte slot. The first-pass equality test
                            // compares this slot with index 1.
                            Read_NEXT_address_Last2Bytes[0] = ReadCommandReturn[1];
                            bRead14succeeded = true;
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }

                // The first pass succeeds only when both bytes replied and hold the same value.
                // For example, 0x3A and 0x3A give true here, while 0x3A and 0x3B, or a missing
                // reply, both lead to the second pass below.
                if (bRead15succeeded && bRead14succeeded && Read_NEXT_address_Last2Bytes[0] == Read_NEXT_address_Last2Bytes[1])
                {
                    bMethodSuccessful = true;
                }
                else
                {
                    if (bDEBUG_rNEXT)
                    {
                        Console.WriteLine("\nRead_NEXT_Last2Bytes(): Coordinator FW error? Read last 2 bytes of NEXT but they're not identical. Reading once more...");
                        Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[0] = {0:X} ", Read_NEXT_address_Last2Bytes[0]);
                        Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[1] = {0:X} ", Read_NEXT_address_Last2Bytes[1]);
                    }
                    // Both flags are cleared, so the second pass re-reads both bytes even if one
                    // was read before. A byte that gets no reply in this pass keeps the value from
                    // the first pass in the array.
                    bRead15succeeded = false;
                    bRead14succeeded = false;
                    // Same request and retry rules as the first pass, with the same retry count
                    // and the same pause after each good reply.
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bRead15succeeded)
                        {
                            ReadCommandReturn[0] = 7;
                            ReadCommandReturn[1] = 7;
                            ReadCommandReturn[2] = 7;
                            ReadCommandReturn[3] = 7;
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x0F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ NEXT_address: BYTE#15 (LOW byte)
                            if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                            {
                                Read_NEXT_address_Last2Bytes[1] = ReadCommandReturn[1];
                                bRead15succeeded = true;
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        if (!bRead14succeeded)
                        {
                            ReadCommandReturn[0] = 7;
                            ReadCommandReturn[1] = 7;
                            ReadCommandReturn[2] = 7;
                            ReadCommandReturn[3] = 7;
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x0E, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ NEXT_address: BYTE#14 (HIGH byte)
                            if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                            {
                                Read_NEXT_address_Last2Bytes[0] = ReadCommandReturn[1];
                                bRead14succeeded = true;
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }
                    // In this second pass, both bytes replying is enough for success; the bytes
                    // are not compared here. Any mismatch is only written to the sensor log when
                    // logging is turned on.
                    if (bRead15succeeded && bRead14succeeded)
                    {
                        bMethodSuccessful = true;

                        if (bCONFIG_TurnONsensorLog)
                        {
                            if (Read_NEXT_address_Last2Bytes[0] != Read_NEXT_address_Last2Bytes[1])        // this EEPROM read is performed several times in the program at different stages: therefore only log when read failed
                            {
                                // The log entry goes through the main menu form's logger and
                                // carries the form's version number.
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("Read_NEXT_Last2Bytes(): Read confirmed, but bytes not identical even after 2nd read. SensorNumber = " + SensorNumber.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                        }
                    }
                    else
                    {
                        // False is returned only when at least one of the two bytes got no good
                        // reply within the second pass.
                        bMethodSuccessful = false;
                        if (bDEBUG_rNEXT)
                        {
                            Console.WriteLine("\nRead_NEXT_Last2Bytes(): 2nd read also failed (no reply). Returning 'false'.");
                            Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[0] = {0:X} ", Read_NEXT_address_Last2Bytes[0]);
                            Console.WriteLine("Read_NEXT_Last2Bytes(): Last2Bytes[1] = {0:X} ", Read_NEXT_address_Last2Bytes[1]);
                        }
                        if (bCONFIG_TurnONsensorLog)
                        {
                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("Read_NEXT_Last2Bytes(): 2nd read also failed (no reply). SensorNumber = " + SensorNumber.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception inside the method gives false. The array may then hold partial
                // data.
                e.ToString();
                bMethodSuccessful = false;
                if (bDEBUG_rNEXT || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nRead_NEXT_Last2Bytes(): Exception. ");
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Reads the 8-byte EEPROM block 0x38 to 0x3F into Read_SN[0] to Read_SN[7], one byte at a
        /// time. Each byte has its own retry loop and is tried even if an earlier byte failed. The
        /// result is true only when all eight bytes replied. Exceptions give false.
        /// </summary>
        private static void Read_SN(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, ref byte[] Read_SN, ref bool bMethodSuccessful)
        {
            try
            {
                // A fresh 8-byte array is assigned, so bytes that never reply stay 0.
                Read_SN = new byte[8];

                /// Read first byte of serial number ///
                bool bReadSN_Byte1_succeeded = false;
                bool bReadSN_Byte2_succeeded = false;
                bool bReadSN_Byte3_succeeded = false;
                bool bReadSN_Byte4_succeeded = false;
                bool bReadSN_Byte5_succeeded = false;
                bool bReadSN_Byte6_succeeded = false;
                bool bReadSN_Byte7_succeeded = false;
                bool bReadSN_Byte8_succeeded = false;

                // The number of attempts per byte is the value of
                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, used here as a loop count. The
                // loop ends at the first good reply through the break.
                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte1_succeeded)
                    {
                        // Unlike Read_NEXT_Last2Bytes, the reply buffer is not pre-filled here.
                        // The status check relies on SendCommand writing ReadCommandReturn[2].
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x38, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#56
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte1_succeeded = true;
                            Read_SN[0] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#1 read.");
                            }
                            // The break leaves the retry loop at once. The success flag therefore
                            // never allows a second send for this byte.
                            break;
                        }

                        // The pause after a failed attempt is skipped for sensor One, so its
                        // retries follow each other with no delay. All other sensors wait
                        // iSleepTimeInMSBetweenEEPROMcommands between attempts.
                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                // Byte 0x39 goes to index 1. It is read whatever happened to byte 0x38, so a
                // single bad byte does not stop the rest of the read.
                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte2_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x39, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#57
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte2_succeeded = true;
                            Read_SN[1] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#2 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte3_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3A, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#58
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte3_succeeded = true;
                            Read_SN[2] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#3 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte4_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3B, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#59
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte4_succeeded = true;
                            Read_SN[3] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#4 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte5_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3C, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#60
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte5_succeeded = true;
                            Read_SN[4] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#5 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte6_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3D, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#61
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte6_succeeded = true;
                            Read_SN[5] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#6 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte7_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3E, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#62
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte7_succeeded = true;
                            Read_SN[6] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#7 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    if (!bReadSN_Byte8_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#63
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte8_succeeded = true;
                            Read_SN[7] = ReadCommandReturn[1];
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN(): byte#8 read.");
                            }
                            break;
                        }

                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                // All eight flags must be set for success. For example, if byte 0x3C never
                // replied, Read_SN[4] stays 0 and the result is false, while the other seven bytes
                // are still filled.
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded && bReadSN_Byte4_succeeded && bReadSN_Byte5_succeeded && bReadSN_Byte6_succeeded && bReadSN_Byte7_succeeded && bReadSN_Byte8_succeeded)
                {
                    bMethodSuccessful = true;

                    if (bDEBUG_rSN)
                    {
                        Console.WriteLine("\nRead_SN(): SN successfully read from EEPROM of sensor#" + SensorNumber.ToString() + ". Returning 'true'.");
                    }
                }
                else
                {
                    bMethodSuccessful = false;
                    if (bDEBUG_rSN)
                    {
                        Console.WriteLine("\nRead_SN(): Failed to read SN from EEPROM of sensor#" + SensorNumber.ToString() + ". Returning 'false'.");
                    }
                }
            }
            catch (Exception e)
            {
                // An exception gives false, and Read_SN keeps whatever bytes were read up to that
                // point.
                e.ToString();
                bMethodSuccessful = false;
                if (bDEBUG_rSN || bDEBUG_ExOnly)
                {
                    Console.WriteLine("\nRead_SN(): Exception. ");
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Reads iNumberOfBytesToRead consecutive EEPROM bytes starting at the 16-bit address given
        /// as a high and low byte, and stores them in BytesRead. It stops at the first byte that
        /// gets no good reply and returns false. There is no try/catch here, so exceptions from
        /// SendCommand go to the caller.
        /// </summary>
        private static void ReadFromStartAdr(byte StartAddress_HIbyte, byte StartAddress_LOWbyte, int iNumberOfBytesToRead, enumSensorNumber SensorNumber, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref byte[] BytesRead, ref bool _bMethodSuccessful)
        {
            // The flag is cleared first, so any early return leaves it false.
            _bMethodSuccessful = false;
            // BytesRead is replaced by a new array of the requested length. With a length of 0,
            // the loop is skipped and the result is true with an empty array.
            BytesRead = new byte[iNumberOfBytesToRead];
            // Reads[i] marks that byte i has replied. It stops further sends for that index and is
            // checked after the retry loop.
            bool[] Reads = new bool[iNumberOfBytesToRead];
            for (int i = 0; i < iNumberOfBytesToRead; i++)
            {
                // Each byte gets up to iSleepTimeInMSToAwaitMessageReplyFromCoordinator attempts,
                // used as a loop count, as in Read_SN.
                for (int j = 0; j < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; j++)
                {
                    if (!Reads[i])
                    {
                        // The high and low address bytes are sent as the address parameters.
                        // Unlike the serial-number reads, the high byte here can be non-zero.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, StartAddress_HIbyte, StartAddress_LOWbyte, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                        {
                            Reads[i] = true;
                            BytesRead[i] = ReadCommandReturn[1];
                            break;
                        }

                        // As in Read_SN, sensor One retries without a pause.
                        if (SensorNumber != enumSensorNumber.One)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }
                // A byte that used up all its attempts ends the whole read at once. Bytes after it
                // are not requested, and BytesRead keeps the earlier bytes and zeros for the rest.
                if (!Reads[i])
                {
                    _bMethodSuccessful = false;
                    return;
                }
                // The address moves forward with a carry into the high byte. For example, a start
                // of 0x01/0xFE with three bytes reads 0x01FE, then 0x01FF, then 0x0200.
                if (StartAddress_LOWbyte == 255)
                {
                    StartAddress_HIbyte++;
                    StartAddress_LOWbyte = 0;
                }
                else
                    StartAddress_LOWbyte++;
            }
            // Reached only when every requested byte replied.
            _bMethodSuccessful = true;
        }

        /// <summary>
        /// Checks that the sensor's EEPROM bytes 0x38 to 0x3F equal SNtoCompareWith[0] to [7], in
        /// order. It stops trying further bytes at the first byte that never matches. The result is
        /// true only when all eight match. SNtoCompareWith must have at least 8 entries; a shorter
        /// or null array throws inside the try and gives false.
        /// </summary>
        private static void Read_SN_AndCompare(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, Byte[] SNtoCompareWith, ref bool _bMethodSuccessful)
        {
            try
            {
                if (bDEBUG_rSN)
                {
                    Console.WriteLine(" % - % - % - % - % - % - % - % - % - % - % - % - % - % -");
                    Console.WriteLine("\nRead_SN_AndCompare() entered with  SensorNumber = " + SensorNumber.ToString());
                }

                /// Read first byte of serial number ///
                bool bReadSN_Byte1_succeeded = false;
                bool bReadSN_Byte2_succeeded = false;
                bool bReadSN_Byte3_succeeded = false;
                bool bReadSN_Byte4_succeeded = false;
                bool bReadSN_Byte5_succeeded = false;
                bool bReadSN_Byte6_succeeded = false;
                bool bReadSN_Byte7_succeeded = false;
                bool bReadSN_Byte8_succeeded = false;
                // Byte 0x38 gets up to iMaxNumberOfTimesToRepeatEEPROMcommands attempts. Here the
                // retry limit is the repeat count, not the reply-wait value used by Read_SN.
                for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                {
                    if (!bReadSN_Byte1_succeeded)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x38, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#56
                        // A reply whose data byte differs from the expected value counts as a
                        // failed attempt and is retried, the same as no reply. A real mismatch
                        // therefore uses up all the retries before the method gives up.
                        if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[0] && ReadCommandReturn[2] == 0)
                        {
                            bReadSN_Byte1_succeeded = true;
                            if (bDEBUG_rSN)
                            {
                                Console.WriteLine("\nRead_SN_AndCompare(): byte#1 of SN match.");
                            }
                            break;
                        }
                        // After every failed or mismatched attempt there is a pause, for every
                        // sensor including sensor One.
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }
                // Each later byte is only requested when all earlier bytes matched. After the
                // first failure, no more commands are sent and every following flag stays false.
                if (bReadSN_Byte1_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte2_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x39, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#57
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[1] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte2_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#2 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte3_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3A, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#58
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[2] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte3_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#3 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte4_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3B, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#59
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[3] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte4_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#4 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded && bReadSN_Byte4_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte5_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3C, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#60
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[4] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte5_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#5 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded && bReadSN_Byte4_succeeded && bReadSN_Byte5_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte6_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3D, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#61
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[5] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte6_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#6 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded && bReadSN_Byte4_succeeded && bReadSN_Byte5_succeeded && bReadSN_Byte6_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte7_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3E, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#62
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[6] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte7_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#7 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded && bReadSN_Byte4_succeeded && bReadSN_Byte5_succeeded && bReadSN_Byte6_succeeded && bReadSN_Byte7_succeeded)
                {
                    for (int i = 0; i < iMaxNumberOfTimesToRepeatEEPROMcommands; i++)
                    {
                        if (!bReadSN_Byte8_succeeded)
                        {
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#63
                            if (bCommandSuccessful && ReadCommandReturn[1] == SNtoCompareWith[7] && ReadCommandReturn[2] == 0)
                            {
                                bReadSN_Byte8_succeeded = true;
                                if (bDEBUG_rSN)
                                {
                                    Console.WriteLine("\nRead_SN_AndCompare(): byte#8 of SN match.");
                                }
                                break;
                            }
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }
                // True only when all eight bytes matched in sequence. For example, a mismatch at
                // byte 0x3B leaves flags four to eight false, so the result is false.
                if (bReadSN_Byte1_succeeded && bReadSN_Byte2_succeeded && bReadSN_Byte3_succeeded && bReadSN_Byte4_succeeded && bReadSN_Byte5_succeeded && bReadSN_Byte6_succeeded && bReadSN_Byte7_succeeded && bReadSN_Byte8_succeeded)
                {
                    _bMethodSuccessful = true;

                    if (bDEBUG_rSN)
                    {
                        Console.WriteLine("\nRead_SN_AndCompare(): SN read from EEPROM of sensor#" + SensorNumber.ToString() + " is identical to 'SNtoCompareWith'. Returning 'true'.");
                    }
                }
                else
                {
                    _bMethodSuccessful = false;
                    if (bDEBUG_rSN)
                    {
                        Console.WriteLine("\nRead_SN_AndCompare(): SN read from EEPROM of sensor#" + SensorNumber.ToString() + " does not match 'SNtoCompareWith'. Returning 'false'.");
                    }
                }
            }
            catch (Exception e)
            {
                // An exception gives false, including an index error from a SNtoCompareWith
                // shorter than 8.
                e.ToString();
                _bMethodSuccessful = false;
                if (bDEBUG_rSN)
                {
                    Console.WriteLine("\nRead_SN_AndCompare(): Exception. Returning 'false'");
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Compares only EEPROM byte 0x3F with ByteToCompareWith. It has three outcomes: a matching
        /// reply gives true at once; a valid reply with a different value gives false at once
        /// without retrying; no valid reply is retried until the loop ends and then gives false.
        /// </summary>
        private static void Read_SN_LastByte_AndCompare(enumSensorNumber SensorNumber, byte ByteToCompareWith, ref DemandAllSensorData_Input demandAllSensorData_Input, ref bool _bMethodSuccessful)
        {
            try
            {
                /// Read LAST byte of serial number ///
                bool bByteReadOK = true;
                // The attempt count is iSleepTimeInMSToAwaitMessageReplyFromCoordinator, used as a
                // loop count. Only attempts with no good reply lead to a further try.
                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);          // READ SN: BYTE#63
                    // A match needs a successful command, a zero status byte and a data byte equal
                    // to ByteToCompareWith.
                    if (bCommandSuccessful && ReadCommandReturn[1] == ByteToCompareWith && ReadCommandReturn[2] == 0)
                    {
                        if (bDEBUG_rSN)
                        {
                            Console.WriteLine("\nRead_SN_LastByte_AndCompare(): OK. Match. 0x3F read from sensor = {0:X}", ReadCommandReturn[1]);
                        }
                        bByteReadOK = true;
                        break;
                    }
                    else if (bCommandSuccessful && ReadCommandReturn[1] != ByteToCompareWith && ReadCommandReturn[2] == 0)
                    {
                        if (bDEBUG_rSN)
                        {
                            Console.WriteLine("\nRead_SN_LastByte_AndCompare(): 0x3F read from EEPROM of sensor#" + SensorNumber.ToString() + " does NOT match 'ByteToCompareWith'.");
                        }
                        // A clear mismatch is final. The break skips any further tries, because
                        // the sensor replied and its value is known.
                        bByteReadOK = false;
                        break;
                    }
                    else
                    {
                        if (bDEBUG_rSN)
                        {
                            Console.WriteLine("\nRead_SN_LastByte_AndCompare(): Read 0x3F failed. Trying to read again...");
                        }
                        // The flag is set to false on each failed attempt. If the last attempt
                        // also fails, false is the result.
                        bByteReadOK = false;
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                // The result reflects only the last attempt made: a match, a mismatch, or no
                // reply.
                _bMethodSuccessful = bByteReadOK;
            }
            catch (Exception e)
            {
                // Any exception gives false.
                e.ToString();
                _bMethodSuccessful = false;
                if (bDEBUG_rSN)
                {
                    Console.WriteLine("\nRead_SN_LastByte_AndCompare(): Exception. ");
                    Console.WriteLine(e.ToString());
                }
            }
        }

        /// <summary>
        /// Sends command Three to one sensor and turns the 16-bit value in its reply into a
        /// voltage. The sensor's firmware number decides how the value is scaled. With bReadOnce
        /// set, the first valid reply is final; without it, replies reading 0 are retried.
        /// fBatteryVoltage is left unchanged if no valid reply arrives.
        /// </summary>
        private static void ReadBatteryVoltageOfSingleSensor(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, bool bReadOnce, ref float fBatteryVoltage, ref bool bMethodSuccessful)
        {
            // Cleared first, so the default case and a loop with no valid reply both leave false.
            bMethodSuccessful = false;

            // FW_Sensor picks the scaling below. ReadCommandReturn_BatteryLevelByte is the value
            // ReadCommandReturn[0] must hold for the reply to be taken as this sensor's battery
            // reply.
            byte FW_Sensor; byte ReadCommandReturn_BatteryLevelByte;
            switch (SensorNumber)
            {
                case enumSensorNumber.One:
                    FW_Sensor = FW_Sensor1;
                    ReadCommandReturn_BatteryLevelByte = 22;        /// '22' is in line after '21' (SensorNumber of sensor1), and is hence the key who's response details the sensor's battery voltage 
                    break;

                case enumSensorNumber.Two:
                    FW_Sensor = FW_Sensor2;
                    // The key values go up by 16 per sensor: 22, 38, 54, 70, 86 and 102 for
                    // sensors One to Six.
                    ReadCommandReturn_BatteryLevelByte = 38;
                    break;

                case enumSensorNumber.Three:
                    FW_Sensor = FW_Sensor3;
                    ReadCommandReturn_BatteryLevelByte = 54;
                    break;

                case enumSensorNumber.Four:
                    FW_Sensor = FW_Sensor4;
                    ReadCommandReturn_BatteryLevelByte = 70;
                    break;

                case enumSensorNumber.Five:
                    FW_Sensor = FW_Sensor5;
                    ReadCommandReturn_BatteryLevelByte = 86;
                    break;

                case enumSensorNumber.Six:
                    FW_Sensor = FW_Sensor6;
                    ReadCommandReturn_BatteryLevelByte = 102;
                    break;

                default:
                    // Any other sensor value returns false before any command is sent, and
                    // fBatteryVoltage is not touched.
                    if (bDEBUG_RBV)
                    {
                        Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): Exception. SensorNumber unknown. Returning 'false'.");
                    }
                    return;
            }

            if (bDEBUG_RBV)
            {
                Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): SensorNumber = " + SensorNumber.ToString());
            }

            // Up to iSleepTimeInMSToAwaitMessageReplyFromCoordinator attempts, used as a loop
            // count. Command Three is sent with address bytes 0x00 and 0x06 on each attempt.
            for (int j = 0; j < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; j++)
            {
                /// Read sensor date ///
                bCommandSuccessful = SendCommand(enumCommandNumber.Three, SensorNumber, 0x00, 0x06, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                // A reply is used only if its first byte equals this sensor's key. A reply with
                // any other first byte is treated as a failed attempt.
                if (bCommandSuccessful && ReadCommandReturn[0] == ReadCommandReturn_BatteryLevelByte)
                {
                    // In repeat mode, a valid reply after the first attempt waits once before its
                    // value is read. With bReadOnce set, no pause is made here.
                    if (!bReadOnce)
                    {
                        if (j > 0)
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    // The two reply bytes are passed to BitConverter as [2] then [1]. On a
                    // little-endian host this makes ReadCommandReturn[1] the high byte. For
                    // example, [1]=0x9B and [2]=0x18 give 0x9B18 = 39704.
                    fBatteryVoltage = BitConverter.ToUInt16(new byte[2] { ReadCommandReturn[2], ReadCommandReturn[1] }, 0);

                    /// Firmware version 5 uses its own battery voltage scaling ///
                    if (FW_Sensor == 5)
                    {
                        // For firmware 5, the raw value is divided by 12440. For example, 39704 /
                        // 12440 ≈ 3.19 V. Any other firmware value is multiplied by
                        // fBatteryVoltageScaleFactor_FW2 instead.
                        fBatteryVoltage = fBatteryVoltage / 12440f;   // unit Volts
                    }
                    else
                        fBatteryVoltage = fBatteryVoltage * fBatteryVoltageScaleFactor_FW2;

                    // Success is set as soon as one keyed reply has been read, even when the
                    // voltage is 0. If every later attempt in repeat mode reads 0, the method
                    // still returns true with 0.
                    bMethodSuccessful = true;
                    if (bDEBUG_RBV)
                    {
                        Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): iteration number j = " + j.ToString());
                        Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]);
                        Console.WriteLine("ReadCommandReturn[2] = {0:X}", ReadCommandReturn[2]);
                        Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): fBatteryVoltage = " + fBatteryVoltage.ToString());
                    }

                    // With bReadOnce set, the first keyed reply ends the loop whatever its value.
                    if (bReadOnce)
                        break;      // SUCCESS
                    else
                    {
                        // In repeat mode only a non-zero voltage ends the method. A reading of 0
                        // sends the command again on the next iteration.
                        if (fBatteryVoltage != 0)
                            return;    // SUCCESS
                    }
                }
                else
                {
                    // A reply that failed or lacks the sensor's key waits before the next attempt,
                    // for every sensor.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }
        }
    }
}
