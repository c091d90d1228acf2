/*
 * Writes an eight-byte value SN into a sensor's EEPROM one byte per command and checks that each
 * reply echoes the byte that was sent. Write_NEXT_and_RESET has two paths. When the coordinator is
 * the target and the write is not permanent, it looks SN up through SN_Is_StoredAt and, if found,
 * sends command Eleven with the returned values. Otherwise it writes every SN byte to three
 * locations and then resets the target through RESET, restarting the stream for the coordinator.
 * Write_PREV_AllEightBytes makes three writes per byte and reports success only when all 24 writes
 * were confirmed. Both methods go through SendCommand and read its outcome from the shared static
 * bCommandSuccessful and ReadCommandReturn.
 */
using TorlaLin.Sensor;
using System;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        #region "ZalriVia" SPECIFIC.  

        // Write Next and Reset
        /// <summary>
        /// Write Next and Reset Sensor.  
        /// </summary>
        private static void Write_NEXT_and_RESET(bool bWritePermanently, enumSensorNumber SensorNumber, byte[] SN, ref bool bResetSuccessful, ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender)
        {
            // Chooses the path. True sends command Eleven and never resets. False runs the byte
            // writes and then the reset switch. Only the coordinator lookup below can set it to
            // true.
            bool blSensorFound = false;

            // Starts at zero. It is passed by ref to SN_Is_StoredAt, and whatever value it holds
            // afterward is what command Eleven sends as its stored-at argument.
            byte bytStoredAtNumberBUFF = new byte();
            // Starting value for the set argument of command Eleven. Like the stored-at buffer,
            // SN_Is_StoredAt receives it by ref, so the value actually sent is the one it holds
            // after that call.
            byte byteSetBUFF = 0x68;

            // A permanent write skips the lookup entirely and goes to the byte writes, even when
            // the target is the coordinator.
            if (bWritePermanently == true)
            {
                blSensorFound = false;
            }
            else
            {
                // Only the coordinator is looked up. Sensors One to Six, and any other value,
                // always take the byte-write path when bWritePermanently is false.
                if (SensorNumber == enumSensorNumber.ZeroMeaningCoordinator)  // The Coordinator.
                {
                    // The lookup result lands in the shared static bCommandSuccessful, the same
                    // field that SendCommand results use later. Here true means SN was found and
                    // the two buffers now hold the values to send.
                    bCommandSuccessful = SN_Is_StoredAt(SN, ref bytStoredAtNumberBUFF, ref byteSetBUFF);

                    if (bCommandSuccessful == true)
                    {
                        blSensorFound = true;
                    }
                    else
                    {
                        blSensorFound = false;
                    }
                }
                else
                {
                    blSensorFound = false;
                }
            }

            // This path sends command Eleven only. It performs no EEPROM byte writes and calls
            // neither RESET nor StartStream, whether it succeeds or fails.
            if (blSensorFound == true)
            {
                // The attempt count is the numeric value of
                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, not a duration. A value of 3
                // sends command Eleven at most three times. A value of zero or less sends nothing
                // and goes straight to the return below, leaving bResetSuccessful as the caller
                // passed it.
                for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)   //  For ZalriVia "null/empty payload" issue.
                {
                    // Command Eleven carries the stored-at and set values from SN_Is_StoredAt plus
                    // the caller's offset. The reply is written into the shared ReadCommandReturn
                    // buffer, which the next line inspects.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumber, 0X00, bytStoredAtNumberBUFF, byteSetBUFF, 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    // Success needs two things: SendCommand reports the command went through, and
                    // the second reply byte is zero. A transport success with any nonzero second
                    // byte counts as a failed attempt and leads to a retry.
                    if (bCommandSuccessful == true && ReadCommandReturn[1] == 0)
                    {
                        // This is the only place on this path that reports success. The caller
                        // sees true without any reset having been run.
                        bResetSuccessful = true;
                        // Leaves at the first confirmed attempt, so later attempts are never sent.
                        return;
                    }
                    else
                    {
                        // Cleared after each failed attempt. If every attempt fails, the caller
                        // receives false even if it passed true in.
                        bResetSuccessful = false;
                    }

                    if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                    {
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }

                // Reached only after every attempt failed, or when the attempt count was not
                // positive. It returns without falling back to the byte writes.
                return;
            }
            else
            {
                // One would expect that the "correct set" should be the first one defined at initialization of the sensor (i.e., not modified afterward by Next), and then append the new one to the end of the storage stack.

                bool bit07CuredSetCorrect_2 = false;
                // One flag for each (SN byte, location) pair, 24 in all. A flag turns true once
                // that write's echo matched, and from then on it stops the write from being resent
                // in later passes. The flags are read only inside the loop below, never after it.
                bool bit07UncuredSetCorrect_2 = false;
                bool bit06CuredSetCorrect_2 = false;
                bool bit06UncuredSetCorrect_2 = false;
                bool bit05CuredSetCorrect_2 = false;
                bool bit05UncuredSetCorrect_2 = false;
                bool bit04CuredSetCorrect_2 = false;
                bool bit04UncuredSetCorrect_2 = false;
                bool bit03CuredSetCorrect_2 = false;
                bool bit03UncuredSetCorrect_2 = false;
                bool bit02CuredSetCorrect_2 = false;
                bool bit02UncuredSetCorrect_2 = false;
                bool bit01CuredSetCorrect_2 = false;
                bool bit01UncuredSetCorrect_2 = false;
                bool bit00CuredSetCorrect_2 = false;
                bool bit00UncuredSetCorrect_2 = false;
                // The Third flags track the writes sent with 0x03 as the first address argument.
                // For SN byte k, these go to 0x18 plus k.
                bool bit07ThirdSetCorrect_2 = false;
                bool bit06ThirdSetCorrect_2 = false;
                bool bit05ThirdSetCorrect_2 = false;
                bool bit04ThirdSetCorrect_2 = false;
                bool bit03ThirdSetCorrect_2 = false;
                bool bit02ThirdSetCorrect_2 = false;
                bool bit01ThirdSetCorrect_2 = false;
                bool bit00ThirdSetCorrect_2 = false;

                // Three passes over the same 24 writes. Each pass resends only the writes not yet
                // confirmed. For example, if the 0x0F write of SN[7] echoes a different byte in
                // pass one, pass two resends just that write and skips the confirmed ones.
                // Whatever is still unconfirmed after pass three is abandoned, and the reset below
                // runs anyway. This costs at most 72 commands and at least 24.
                for (int i = 0; i < 3; i++)
                {               
                    // Bytes are written from SN[7] down to SN[0]. Each byte gets its three writes
                    // before the next byte starts. SN needs at least eight elements, or SN[7]
                    // throws an IndexOutOfRangeException on the first write.
                    if (bit07CuredSetCorrect_2 == false)  //  Store value of 7 in Stored At 15 and set that that location to Cured.
                    {
                        // Command Eight with a first address argument of 0x00 and a second of
                        // 0x0F, which is 0x08 plus 7, carrying SN[7]. The reply goes into the
                        // shared ReadCommandReturn.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0x0F, SN[7], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        // The write counts only if the device echoes the same byte in
                        // ReadCommandReturn[1]. Transport success with a different echo leaves the
                        // flag false, so the next pass retries the write.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[7])
                        {
                            bit07CuredSetCorrect_2 = true;

                        }

                        // The pause between EEPROM commands is applied for sensors One to Six and
                        // skipped when the coordinator is the target.
                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    // The Uncured copy of byte k goes to 0x48 plus k. For SN[7] that is 0x4F,
                    // which sits 0x40 above the Cured address 0x0F.
                    if (bit07UncuredSetCorrect_2 == false)  //  Similarly, but for 7 Uncured.
                    {
                        // The same echo check and retry rule apply to every one of the 24 writes
                        // in this loop.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X4F, SN[7], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[7])
                        {
                            bit07UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit07ThirdSetCorrect_2 == false)  //  Similarly, but for 7 at 0x1F.
                    {
                        // The third copy uses 0x03 as the first address argument with 0x1F, which
                        // is 0x18 plus 7. It is the only write for this byte that does not use
                        // 0x00 there.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X1F, SN[7], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[7])
                        {
                            bit07ThirdSetCorrect_2 = true;
                        }

                        // Without this pause, the next command would follow this one immediately
                        // on a sensor target.
                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit06CuredSetCorrect_2 == false)  //  Store value of 6 in Stored At 14 and set that that location to Cured.
                    {
                        // Byte 6 follows the same pattern as byte 7: 0x0E, then 0x4E, then 0x1E
                        // with 0x03, each one lower than the byte-7 addresses.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X0E, SN[6], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[6])
                        {
                            bit06CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit06UncuredSetCorrect_2 == false)  //  Similarly, but for 6 Uncured.
                    {
                        // 0x4E is the Cured address 0x0E plus 0x40.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X4E, SN[6], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[6])
                        {
                            bit06UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit06ThirdSetCorrect_2 == false)  //  Similarly, but for 6 at 0x1E.
                    {
                        // 0x1E is 0x18 plus 6, sent with the 0x03 first argument.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X1E, SN[6], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[6])
                        {
                            bit06ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit05CuredSetCorrect_2 == false)  //  Store value of 5 in Stored At 13 and set that that location to Cured.
                    {
                        // Byte 5 goes to 0x0D, 0x4D and 0x1D. Each address is derived as base plus
                        // the SN index.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X0D, SN[5], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[5])
                        {
                            bit05CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit05UncuredSetCorrect_2 == false)  //  Similarly, but for 5 Uncured.
                    {
                        // Uncured copy of SN[5] at 0x4D.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X4D, SN[5], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[5])
                        {
                            bit05UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit05ThirdSetCorrect_2 == false)  //  Similarly, but for 5 at 0x1D.
                    {
                        // Third copy of SN[5] at 0x1D with the 0x03 first argument.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X1D, SN[5], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[5])
                        {
                            bit05ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit04CuredSetCorrect_2 == false)  //  Store value of 4 in Stored At 12 and set that that location to Cured.
                    {
                        // Byte 4 goes to 0x0C, 0x4C and 0x1C.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X0C, SN[4], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[4])
                        {
                            bit04CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit04UncuredSetCorrect_2 == false)  //  Similarly, but for 4 Uncured.
                    {
                        // Uncured copy of SN[4] at 0x4C.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X4C, SN[4], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[4])
                        {
                            bit04UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit04ThirdSetCorrect_2 == false)  //  Similarly, but for 4 at 0x1C.
                    {
                        // Third copy of SN[4] at 0x1C.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X1C, SN[4], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[4])
                        {
                            bit04ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit03CuredSetCorrect_2 == false)  //  Store value of 3 in Stored At 11 and set that that location to Cured.
                    {
                        // Byte 3 goes to 0x0B, 0x4B and 0x1B.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X0B, SN[3], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[3])
                        {
                            bit03CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit03UncuredSetCorrect_2 == false)  //  Similarly, but for 3 Uncured.
                    {
                        // Uncured copy of SN[3] at 0x4B.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X4B, SN[3], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[3])
                        {
                            bit03UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit03ThirdSetCorrect_2 == false)  //  Similarly, but for 3 at 0x1B.
                    {
                        // Third copy of SN[3] at 0x1B.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X1B, SN[3], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[3])
                        {
                            bit03ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit02CuredSetCorrect_2 == false)  //  Store value of 2 in Stored At 10 and set that that location to Cured.
                    {
                        // Byte 2 goes to 0x0A, 0x4A and 0x1A.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X0A, SN[2], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[2])
                        {
                            bit02CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit02UncuredSetCorrect_2 == false)  //  Similarly, but for 2 Uncured.
                    {
                        // Uncured copy of SN[2] at 0x4A.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X4A, SN[2], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[2])
                        {
                            bit02UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit02ThirdSetCorrect_2 == false)  //  Similarly, but for 2 at 0x1A.
                    {
                        // Third copy of SN[2] at 0x1A.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X1A, SN[2], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[2])
                        {
                            bit02ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit01CuredSetCorrect_2 == false)  //  Store value of 1 in Stored At 09 and set that that location to Cured.
                    {
                        // Byte 1 goes to 0x09, 0x49 and 0x19.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X09, SN[1], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[1])
                        {
                            bit01CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit01UncuredSetCorrect_2 == false)  //  Similarly, but for 1 Uncured.
                    {
                        // Uncured copy of SN[1] at 0x49.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X49, SN[1], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[1])
                        {
                            bit01UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit01ThirdSetCorrect_2 == false)  //  Similarly, but for 1 at 0x19.
                    {
                        // Third copy of SN[1] at 0x19.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X19, SN[1], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[1])
                        {
                            bit01ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit00CuredSetCorrect_2 == false)  //  Store value of 0 in Stored At 08 and set that that location to Cured.
                    {
                        // Byte 0 reaches the base addresses themselves: 0x08, 0x48 and 0x18.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X08, SN[0], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[0])
                        {
                            bit00CuredSetCorrect_2 = true;

                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit00UncuredSetCorrect_2 == false)  //  Similarly, but for 0 Uncured.
                    {
                        // Uncured copy of SN[0] at 0x48, the lowest address in the 0x48 to 0x4F
                        // range.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X00, 0X48, SN[0], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[0])
                        {
                            bit00UncuredSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (bit00ThirdSetCorrect_2 == false)  //  Similarly, but for 0 at 0x18.
                    {
                        // Third copy of SN[0] at 0x18. This is the last write of each pass.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0X03, 0X18, SN[0], 0X00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[0])
                        {
                            bit00ThirdSetCorrect_2 = true;
                        }

                        if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                        {
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }

                // The reset runs whether or not the writes were confirmed. bResetSuccessful
                // therefore reports only the outcome of RESET, and StartStream for the
                // coordinator, not the outcome of the EEPROM writes.
                switch (SensorNumber)
                {
                    // For the coordinator, a successful reset is followed by a stream restart and
                    // a pause before returning.
                    case enumSensorNumber.ZeroMeaningCoordinator:
                        {
                            // RESET is called with false and target index 0. It fills
                            // bResetSuccessful by ref, and the next line reads that value.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 0, ref bResetSuccessful);

                            if (bResetSuccessful == true)
                            {
                                // StartStream receives the same ref flag, so its outcome replaces
                                // the reset result that was just checked.
                                StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bResetSuccessful);

                                // Don't comment out; serves the purposed of ensuring at least one second between first reset and possible following Send Command.
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);

                                // Returns only after the pause has elapsed, which holds back any
                                // command the caller sends next.
                                return;
                            }

                            // Reached when the coordinator's RESET failed. The method ends with
                            // bResetSuccessful false, as RESET left it, and no stream restart is
                            // attempted.
                            break;
                        }
                        
                    // Sensors One to Six map to RESET target indexes 1 to 6. Unlike the
                    // coordinator, there is no stream restart and no pause.
                    case enumSensorNumber.One:
                        {
                            // The caller receives RESET's verdict unchanged, and the method
                            // returns immediately.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 1, ref bResetSuccessful);
                            return;
                        }
                        
                    case enumSensorNumber.Two:
                        {
                            // The same pattern applies with target index 2.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 2, ref bResetSuccessful);
                            return;
                        }

                    case enumSensorNumber.Three:
                        {
                            // The same pattern applies with target index 3.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 3, ref bResetSuccessful);
                            return;
                        }

                    case enumSensorNumber.Four:
                        {
                            // The same pattern applies with target index 4.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 4, ref bResetSuccessful);
                            return;
                        }

                    case enumSensorNumber.Five:
                        {
                            // The same pattern applies with target index 5.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 5, ref bResetSuccessful);
                            return;
                        }
                        
                    case enumSensorNumber.Six:
                        {
                            // The same pattern applies with target index 6.
                            RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false, 6, ref bResetSuccessful);
                            return;
                        }

                    // Any other enumeration value lands here, but only after the write loop above
                    // has already sent its commands to that target.
                    default:
                        {
                            // Reports failure without calling RESET.
                            bResetSuccessful = false;

                            // The message is printed only when the bDEBUG_ExOnly switch is on.
                            // Otherwise this case fails silently, and the false flag is the
                            // caller's only sign.
                            if (bDEBUG_ExOnly == true)
                            {
                                Console.WriteLine("\n ! ! Write_NEXT_and_RESET(): Exception: Sensor number not supported.");
                            }
                                
                            break;
                        }
                }
            }
        }

        // This should always work;  will ensure correct operation to permit second site survey.
        /// <summary>
        /// INTERNAL ONLY, BUT SHOULD ALWAYS WORK.  
        /// </summary>
        private static void Write_PREV_AllEightBytes(ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte[] SN, ref bool bMethodSuccessful, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender) 
        {
            // Three groups of eight flags, one per SN byte. DirectByteWrite tracks the 0x00 write
            // near 0x10. Found tracks the 0x00 write near 0x40. PreviouslyCorrectSet tracks the
            // write that uses 0x03 as the first address argument. Unlike Write_NEXT_and_RESET, all
            // 24 are checked after the loop.
            bool blDirectByteWrite00 = false;               
            bool blDirectByteWrite01 = false;
            bool blDirectByteWrite02 = false;
            bool blDirectByteWrite03 = false;
            bool blDirectByteWrite04 = false;
            bool blDirectByteWrite05 = false;
            bool blDirectByteWrite06 = false;
            bool blDirectByteWrite07 = false;
            // PreviouslyCorrectSet flags cover the writes sent with first address argument 0x03.
            bool blPreviouslyCorrectSet00 = false;
            bool blPreviouslyCorrectSet01 = false;
            bool blPreviouslyCorrectSet02 = false;
            bool blPreviouslyCorrectSet03 = false;
            bool blPreviouslyCorrectSet04 = false;
            bool blPreviouslyCorrectSet05 = false;
            bool blPreviouslyCorrectSet06 = false;
            bool blPreviouslyCorrectSet07 = false;
            // Despite their name, the Found flags are set by writes with an echo check, the same
            // way as the other two groups.
            bool bl00Found = false;
            bool bl01Found = false;
            bool bl02Found = false;
            bool bl03Found = false;
            bool bl04Found = false;
            bool bl05Found = false;
            bool bl06Found = false;
            bool bl07Found = false;

            // Up to three passes. Each pass resends only the writes still unconfirmed, so the loop
            // costs at most 72 commands and at least 24, with a pause after every one.
            for (int i = 0; i < 3; i++)
            {
                // Bytes run from SN[7] down to SN[0]. SN needs at least eight elements, or SN[7]
                // throws an IndexOutOfRangeException on the first write.
                if (blDirectByteWrite07 == false)
                {
                    // Command Eight with 0x00 and 0x17, which is 0x10 plus 7, carrying SN[7]. The
                    // reply lands in the shared ReadCommandReturn.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x17, SN[7], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    // A write is confirmed only when transport succeeded and the echoed byte
                    // equals the value sent. Otherwise the next pass retries it.
                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[7])
                    {
                        blDirectByteWrite07 = true;
                    }

                    // Unlike Write_NEXT_and_RESET, this method pauses after every command,
                    // coordinator included.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl07Found == false)
                {
                    // 0x47 is 0x40 plus 7. For SN byte k, the Found writes go to 0x40 plus k.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x47, SN[7], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[7])
                    {
                        bl07Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet07 == false)
                {
                    // Same second address argument as the direct write, 0x17, but with 0x03 as the
                    // first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x17, SN[7], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[7])
                    {
                        blPreviouslyCorrectSet07 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite06 == false)
                {
                    // Byte 6 follows the same pattern: 0x16 and 0x46 with 0x00, then 0x16 with
                    // 0x03.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x16, SN[6], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[6])
                    {
                        blDirectByteWrite06 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl06Found == false)
                {
                    // Found write of SN[6] at 0x46.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x46, SN[6], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[6])
                    {
                        bl06Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet06 == false)
                {
                    // SN[6] at 0x16 with the 0x03 first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x16, SN[6], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[6])
                    {
                        blPreviouslyCorrectSet06 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite05 == false)
                {
                    // Byte 5 goes to 0x15 and 0x45, then 0x15 with 0x03.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x15, SN[5], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[5])
                    {
                        blDirectByteWrite05 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl05Found == false)
                {
                    // Found write of SN[5] at 0x45.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x45, SN[5], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[5])
                    {
                        bl05Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet05 == false)
                {
                    // SN[5] at 0x15 with the 0x03 first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x15, SN[5], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[5])
                    {
                        blPreviouslyCorrectSet05 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite04 == false)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, iMaxNumberOfTimesToRepeatEEPROMcommands, SN[4], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[4])
                    {
                        blDirectByteWrite04 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl04Found == false)
                {
                    // Found write of SN[4] at 0x44.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x44, SN[4], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[4])
                    {
                        bl04Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet04 == false)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, iMaxNumberOfTimesToRepeatEEPROMcommands, SN[4], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[4])
                    {
                        blPreviouslyCorrectSet04 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite03 == false)
                {
                    // Byte 3 goes to 0x13 and 0x43, then 0x13 with 0x03.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x13, SN[3], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[3])
                    {
                        blDirectByteWrite03 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl03Found == false)
                {
                    // Found write of SN[3] at 0x43.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x43, SN[3], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[3])
                    {
                        bl03Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet03 == false)
                {
                    // SN[3] at 0x13 with the 0x03 first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x13, SN[3], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[3])
                    {
                        blPreviouslyCorrectSet03 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite02 == false)
                {
                    // Byte 2 goes to 0x12 and 0x42, then 0x12 with 0x03.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x12, SN[2], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[2])
                    {
                        blDirectByteWrite02 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl02Found == false)
                {
                    // Found write of SN[2] at 0x42.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x42, SN[2], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[2])
                    {
                        bl02Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet02 == false)
                {
                    // SN[2] at 0x12 with the 0x03 first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x12, SN[2], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[2])
                    {
                        blPreviouslyCorrectSet02 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite01 == false)
                {
                    // Byte 1 goes to 0x11 and 0x41, then 0x11 with 0x03.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x11, SN[1], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[1])
                    {
                        blDirectByteWrite01 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl01Found == false)
                {
                    // Found write of SN[1] at 0x41.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x41, SN[1], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[1])
                    {
                        bl01Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet01 == false)
                {
                    // SN[1] at 0x11 with the 0x03 first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x11, SN[1], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[1])
                    {
                        blPreviouslyCorrectSet01 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                if (blDirectByteWrite00 == false)
                {
                    // Byte 0 uses the base addresses: 0x10 and 0x40, then 0x10 with 0x03.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x10, SN[0], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[0])
                    {
                        blDirectByteWrite00 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (bl00Found == false)
                {
                    // Found write of SN[0] at 0x40.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x40, SN[0], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[0])
                    {
                        bl00Found = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                if (blPreviouslyCorrectSet00 == false)
                {
                    // Last write of each pass: SN[0] at 0x10 with the 0x03 first argument.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x10, SN[0], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SN[0])
                    {
                        blPreviouslyCorrectSet00 = true;
                    }

                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }

            // Success requires all 24 flags. One write left unconfirmed after three passes, such
            // as a single mismatched echo for SN[0] at 0x40, makes the whole method report
            // failure. Writes that did succeed are not undone.
            if (blDirectByteWrite00 == true && blDirectByteWrite01 == true && blDirectByteWrite02 == true && blDirectByteWrite03 == true && blDirectByteWrite04 == true && blDirectByteWrite05 == true && blDirectByteWrite06 == true && blDirectByteWrite07 == true  && blPreviouslyCorrectSet00 == true && blPreviouslyCorrectSet01 == true && blPreviouslyCorrectSet02 == true && blPreviouslyCorrectSet03 == true && blPreviouslyCorrectSet04 == true && blPreviouslyCorrectSet05 == true && blPreviouslyCorrectSet06 == true && blPreviouslyCorrectSet07 == true && bl00Found == true && bl01Found == true && bl02Found == true && bl03Found == true && bl04Found == true && bl05Found == true && bl06Found == true && bl07Found == true)
            {
                // Only a fully confirmed run of all 24 writes sets the caller's flag to true.
                bMethodSuccessful = true;
                return;
            }
            else
            {
                // Overwrites whatever the caller passed in, so a stale true cannot survive a
                // partial failure.
                bMethodSuccessful = false;
            }
        }
        
        #endregion
    }
}
