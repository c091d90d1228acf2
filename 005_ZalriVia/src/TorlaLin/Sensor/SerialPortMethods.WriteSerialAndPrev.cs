/*
 * Writes byte values to two-byte addresses on the coordinator or a sensor through SendCommand, and
 * counts a write as done only when byte 1 of the class-level ReadCommandReturn buffer echoes the
 * value sent. Each method repeats command Eight and keeps a flag per target, so later passes
 * resend only unconfirmed bytes, with a pause of iSleepTimeInMSBetweenEEPROMcommands between
 * attempts. One method places an eight-byte SN into a block of addresses picked per sensor and
 * calls SynchronizeCoordinator when any byte stays unconfirmed. Another writes one byte at 0x0021
 * and, for the coordinator, records it in RF_Coordinator. The third either sends a single command
 * Eleven when SN matches SN_Coordinator, or writes SN to three address ranges and then calls
 * RESET. All three report only through ref flags and share class fields such as bCommandSuccessful
 * and ReadCommandReturn, which every SendCommand call overwrites.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using ZalriVia.Sensor.SerialPortIO;


namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {

        /// <summary>
        /// Writes the eight bytes of SN into the address block chosen by SN_SensorNumber, and sends
        /// every command to the device named by SensorNumber. The two sensor arguments are
        /// independent, so the block that is written and the device that receives the commands can
        /// differ. bMethodSuccessful ends true only when all eight bytes were echoed back.
        /// bCoordinatorStillConnected ends false only when a failed write is followed by a failed
        /// SynchronizeCoordinator call. SN must hold at least eight bytes whenever SN_SensorNumber
        /// is a supported value, because SN[0] to SN[7] are read without a length check.
        /// </summary>
        private static void Write_SN_ToBeUsedByTempCmd(ref bool bCoordinatorStillConnected, ref DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte[] SN, enumSensorNumber SN_SensorNumber, ref bool bMethodSuccessful)
        {
            // The debug dump runs before any validation, so when bDEBUG_wTemp is set a null SN
            // throws here rather than later.
            if (bDEBUG_wTemp)
            {
                Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd() entered. SN_SensorNumber = " + SN_SensorNumber.ToString() + ". SensorNumber = " + SensorNumber.ToString());

                // The dump prints every byte SN holds, including any beyond the eight the writes
                // use, each in hexadecimal through the {0:X} format.
                for (int iJJ = 0; iJJ < SN.Length; iJJ++)
                {
                    Console.WriteLine(" SN[" + iJJ.ToString() + "] = {0:X}", SN[iJJ]);
                }
            }



            // Both outputs start true. The default case below can clear bMethodSuccessful, and
            // only the resynchronization branch at the end can clear bCoordinatorStillConnected.
            bMethodSuccessful = true;
            bCoordinatorStillConnected = true;

            // There is one confirmation flag per SN byte. Once a flag is set, later passes skip
            // that byte, so a byte whose echo matched is not sent again.
            bool bSn0Written = false;
            bool bSn1Written = false;
            bool bSn2Written = false;
            bool bSn3Written = false;
            bool bSn4Written = false;
            bool bSn5Written = false;
            bool bSn6Written = false;
            bool bSn7Written = false;


            // These starting values match the ZeroMeaningCoordinator case, and every supported
            // case reassigns all sixteen. C# requires locals to be assigned before use, and these
            // values are never sent when the default case is taken.
            byte SN_PREV_high_address_1 = 0x00;
            byte SN_PREV_low_address_1 = 0x6F;
            byte SN_ORIGINAL_high_address_1 = 0x00;
            byte SN_ORIGINAL_low_address_1 = 0x6E;
            byte SN_PREV_high_address_2 = 0x00;
            byte SN_PREV_low_address_2 = 0x6D;
            byte SN_ORIGINAL_high_address_2 = 0x00;
            byte SN_ORIGINAL_low_address_2 = 0x6C;
            byte SN_PREV_high_address_3 = 0x00;
            byte SN_PREV_low_address_3 = 0x6B;
            byte SN_ORIGINAL_high_address_3 = 0x00;
            byte SN_ORIGINAL_low_address_3 = 0x6A;
            byte SN_PREV_high_address_4 = 0x00;
            byte SN_PREV_low_address_4 = 0x69;
            byte SN_ORIGINAL_high_address_4 = 0x00;
            byte SN_ORIGINAL_low_address_4 = 0x68;


            // Each case fixes an eight-address block whose low bytes run from a base to base+7,
            // with high byte 0x00. The base steps by 8 per sensor: 0x68 for the coordinator, 0x70
            // for One, and so on up to 0x98 for Six. The loop writes SN[i] to base+i. For example,
            // with Three the base is 0x80, so SN[2] goes to SN_ORIGINAL_low_address_3 = 0x82 and
            // SN[7] goes to SN_PREV_low_address_1 = 0x87.
            switch (SN_SensorNumber)
            {
                case enumSensorNumber.ZeroMeaningCoordinator:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x6F;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x6E;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x6D;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x6C;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x6B;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x6A;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x69;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x68;
                    break;
                case enumSensorNumber.One:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x77;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x76;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x75;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x74;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x73;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x72;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x71;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x70;
                    break;
                case enumSensorNumber.Two:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x7F;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x7E;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x7D;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x7C;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x7B;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x7A;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x79;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x78;
                    break;
                case enumSensorNumber.Three:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x87;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x86;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x85;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x84;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x83;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x82;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x81;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x80;
                    break;
                case enumSensorNumber.Four:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x8F;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x8E;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x8D;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x8C;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x8B;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x8A;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x89;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x88;
                    break;
                case enumSensorNumber.Five:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x97;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x96;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x95;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x94;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x93;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x92;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x91;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x90;
                    break;
                case enumSensorNumber.Six:
                    SN_PREV_high_address_1 = 0x00;
                    SN_PREV_low_address_1 = 0x9F;
                    SN_ORIGINAL_high_address_1 = 0x00;
                    SN_ORIGINAL_low_address_1 = 0x9E;
                    SN_PREV_high_address_2 = 0x00;
                    SN_PREV_low_address_2 = 0x9D;
                    SN_ORIGINAL_high_address_2 = 0x00;
                    SN_ORIGINAL_low_address_2 = 0x9C;
                    SN_PREV_high_address_3 = 0x00;
                    SN_PREV_low_address_3 = 0x9B;
                    SN_ORIGINAL_high_address_3 = 0x00;
                    SN_ORIGINAL_low_address_3 = 0x9A;
                    SN_PREV_high_address_4 = 0x00;
                    SN_PREV_low_address_4 = 0x99;
                    SN_ORIGINAL_high_address_4 = 0x00;
                    SN_ORIGINAL_low_address_4 = 0x98;
                    break;
                // Any other SN_SensorNumber sends no command and skips the resynchronization step.
                // bMethodSuccessful becomes false while bCoordinatorStillConnected keeps its
                // starting value of true.
                default:
                    if (bDEBUG_wTemp || bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd(): Exception. SN_SensorNumber = " + SN_SensorNumber.ToString());
                    }
                    bMethodSuccessful = false;
                    break;

            }



            // Only the supported cases reach the writes, so the default case never reads SN[0] to
            // SN[7].
            if (bMethodSuccessful == true)
            {

                // There are five passes, and each tries only the bytes not yet confirmed, in the
                // order SN[7] down to SN[0]. Every attempt is followed by a pause, so a clean
                // first pass costs 8 pauses and the worst case costs 40. All five passes always
                // run; once every flag is set, the remaining passes send nothing and do not sleep.
                for (int iCount = 0; iCount < 5; iCount++)
                {

                    if (bSn7Written == false)
                    {
                        // Command Eight carries the address pair and the data byte, with 0 and
                        // demandAllSensorData_Input.offset as the last two values. The reply lands
                        // in the shared ReadCommandReturn, which the next call overwrites, so it
                        // is checked immediately.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_PREV_high_address_1, SN_PREV_low_address_1, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            // A byte counts as written only when the command succeeded and reply
                            // byte 1 equals the value sent. A successful command with a different
                            // echo leaves the flag false, so the byte is retried on the next pass.
                            if (ReadCommandReturn[1] == SN[7])
                            {
                                bSn7Written = true;
                            }
                        }
                        // The pause follows every attempt, whether it was confirmed or not.
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn6Written == false)
                    {
                        // SN[6] goes to base+6, the second address of the first pair.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_ORIGINAL_high_address_1, SN_ORIGINAL_low_address_1, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[6])
                            {
                                bSn6Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn5Written == false)
                    {
                        // SN[5] and SN[4] go to the second pair, base+5 and base+4.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_PREV_high_address_2, SN_PREV_low_address_2, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[5])
                            {
                                bSn5Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn4Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_ORIGINAL_high_address_2, SN_ORIGINAL_low_address_2, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[4])
                            {
                                bSn4Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn3Written == false)
                    {
                        // SN[3] and SN[2] go to the third pair, base+3 and base+2.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_PREV_high_address_3, SN_PREV_low_address_3, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[3])
                            {
                                bSn3Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn2Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_ORIGINAL_high_address_3, SN_ORIGINAL_low_address_3, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[2])
                            {
                                bSn2Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn1Written == false)
                    {
                        // SN[1] and SN[0] go to the last pair, base+1 and base, which end the
                        // pass.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_PREV_high_address_4, SN_PREV_low_address_4, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[1])
                            {
                                bSn1Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn0Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, SN_ORIGINAL_high_address_4, SN_ORIGINAL_low_address_4, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[0])
                            {
                                bSn0Written = true;
                            }
                        }
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                }





                // All eight flags must be set. One byte still unconfirmed after five passes fails
                // the whole method, and the bytes already confirmed are not rewritten or undone.
                if (bSn0Written && bSn1Written && bSn2Written && bSn3Written && bSn4Written && bSn5Written && bSn6Written && bSn7Written)
                {
                    bMethodSuccessful = true;
                }
                else
                {
                    // This message covers both a failed command and an echo mismatch, since the
                    // flags do not tell them apart.
                    if (bDEBUG_wTemp)
                    {
                        Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd(): Failed to acknowledge write eeprom commands.");
                    }
                    bMethodSuccessful = false;
                }





                // An unconfirmed write leads to a SynchronizeCoordinator call. Its result is kept
                // in the class field bCoordinatorSynchronized and copied into
                // bCoordinatorStillConnected. bMethodSuccessful stays false either way, so a
                // caller must read both flags to tell a failed write with a live link from a lost
                // link.
                if (bMethodSuccessful == false)
                {
                    bCoordinatorSynchronized = SynchronizeCoordinator();
                    if (bCoordinatorSynchronized)
                    {
                        bCoordinatorStillConnected = true;
                        
                    }
                    else
                    {
                        bCoordinatorStillConnected = false;
                    }
                }
            }

            // The exit log prints the final bMethodSuccessful for every path, including the
            // default case.
            if (bDEBUG_wTemp)
            {
                Console.WriteLine("\nWrite_SN_ToBeUsedByTempCmd() exiting with  bMethodSuccessful= " + bMethodSuccessful.ToString());
            }
        }




        /// <summary>
        /// Writes NEW_RF to address 0x0021 of the device named by SensorNumber, repeating until
        /// reply byte 1 echoes it, and sets _bMethodSuccessful from the outcome. When the target is
        /// the coordinator and the write is confirmed, the byte is also translated into
        /// RF_Coordinator. The attempt count comes from the value of
        /// iSleepTimeInMSToAwaitMessageReplyFromCoordinator, which is used here as a loop bound.
        /// </summary>
        private static void Write_Original_RF(enumSensorNumber SensorNumber, byte NEW_RF, ref bool _bMethodSuccessful, ref DemandAllSensorData_Input demandAllSensorData_Input)
        {

            byte address_high = 0x00;
            byte address_low = 0x21;
            // This flag is reassigned on every attempt. It becomes true on a confirmed echo, which
            // also ends the loop, and false after any other attempt, so after the loop it reflects
            // the last attempt.
            bool bRF_WrittenSuccessfully = true;

            for (int iCount = 0; iCount < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; iCount++)
            {
                // Same echo rule as the SN writes: the command must succeed and
                // ReadCommandReturn[1] must equal NEW_RF.
                bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, address_high, address_low, NEW_RF, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                if (bCommandSuccessful)
                {
                    if (ReadCommandReturn[1] == NEW_RF)
                    {
                        bRF_WrittenSuccessfully = true;
                        break;
                    }
                }
                bRF_WrittenSuccessfully = false;
                // Pauses happen only between attempts sent to sensors; writes to the coordinator
                // are retried back to back with no delay.
                if (SensorNumber != enumSensorNumber.ZeroMeaningCoordinator)
                {
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }

            // On success _bMethodSuccessful becomes true for any SensorNumber. Only the
            // coordinator branch below has a further effect.
            if (bRF_WrittenSuccessfully)
            {
                _bMethodSuccessful = true;
                // Only the coordinator's channel is stored. A confirmed write to a sensor leaves
                // RF_Coordinator unchanged.
                if (SensorNumber == enumSensorNumber.ZeroMeaningCoordinator)
                {
                    //also save RF updated to a class variable to be used with resynch
                    if (NEW_RF == 0x0B)
                    {
                        // The mapping runs in reverse: each step up in NEW_RF is one step down in
                        // channel name, from 0x0B as CH16 to 0x1A as CH1. For example, 0x10 is
                        // five above 0x0B, so it maps to CH16 minus five, CH11.
                        RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;
                    }
                    else if (NEW_RF == 0x0C)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH15_0x0C;
                    }
                    else if (NEW_RF == 0x0D)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH14_0x0D;
                    }
                    else if (NEW_RF == 0x0E)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH13_0x0E;
                    }
                    else if (NEW_RF == 0x0F)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH12_0x0F;
                    }
                    else if (NEW_RF == 0x10)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH11_0x10;
                    }
                    else if (NEW_RF == 0x11)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH10_0x11;
                    }
                    else if (NEW_RF == 0x12)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH9_0x12;
                    }
                    else if (NEW_RF == 0x13)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH8_0x13;
                    }
                    else if (NEW_RF == 0x14)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH7_0x14;
                    }
                    else if (NEW_RF == 0x15)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH6_0x15;
                    }
                    else if (NEW_RF == 0x16)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH5_0x16;
                    }
                    else if (NEW_RF == 0x17)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH4_0x17;
                    }
                    else if (NEW_RF == 0x18)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH3_0x18;
                    }
                    else if (NEW_RF == 0x19)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH2_0x19;
                    }
                    else if (NEW_RF == 0x1A)
                    {
                        RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                    }
                    else
                    {
                        // A byte outside 0x0B to 0x1A keeps the previous RF_Coordinator.
                        // _bMethodSuccessful stays true anyway, because the device echoed the
                        // write.
                        if (bDEBUG_RC || bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nWrite_Original_RF(): Exception 7j1.  RF not supported. Class var 'RF_Coordinator' not updated.");
                        }
                    }
                    // This logs whatever RF_Coordinator now holds, which after an unsupported byte
                    // is the earlier value.
                    if (bDEBUG_RC || bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nWrite_Original_RF(): Updated class var RF_Coordinator = " + RF_Coordinator.ToString());
                    }



                }

            }
            else
            {
                // After a failure RF_Coordinator is not touched, even when the target is the
                // coordinator.
                _bMethodSuccessful = false;
            }


        }

        /// <summary>
        /// Takes one of two paths. If bWritePermanently is false and SN equals SN_Coordinator byte
        /// for byte, it sends a single command Eleven to SensorNumber and returns. Otherwise it
        /// writes each SN byte to three address ranges and calls RESET for sensors One to Six, but
        /// only when all 24 writes are confirmed. bResetSuccessful reports the outcome. Only
        /// demandAllSensorData_Input.offset is read here, and the ref arguments are passed on to
        /// RESET. SN must hold at least eight bytes.
        /// </summary>
        private static void Write_PREV_and_RESET(bool bWritePermanently, enumSensorNumber SensorNumber, byte[] SN, ref bool bResetSuccessful,ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender)
        {
            bool bSensor1 = false;

            // bWritePermanently forces the three-range write path even when SN matches the
            // coordinator serial. The comparison reads SN[0] to SN[7] against SN_Coordinator[0] to
            // [7] and stops at the first mismatch.
            if (bWritePermanently)
            {
                bSensor1 = false;
            }
            else if (SN[0] == SN_Coordinator[0] && SN[1] == SN_Coordinator[1] && SN[2] == SN_Coordinator[2] && SN[3] == SN_Coordinator[3] && SN[4] == SN_Coordinator[4] && SN[5] == SN_Coordinator[5] && SN[6] == SN_Coordinator[6] && SN[7] == SN_Coordinator[7])
            {
                bSensor1 = true;
            }
            else
            {
                bSensor1 = false;
            }

           


            // This path sends no byte of SN; it only issues command Eleven with the fixed values
            // 0x01, 0x00 and 0x68.
            if (bSensor1)        //sensor 0
            {
                // Attempts are bounded by the value of
                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, used as a count. Each failed
                // attempt sets the result false and pauses before the next one.
                for (int iCount = 0; iCount < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; iCount++)
                {

                    bCommandSuccessful = SendCommand(enumCommandNumber.Eleven, SensorNumber, 0x01, 0x00, 0x68, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful == true)
                    {
                        // Success here means reply byte 1 equals 0x01, not the 0x68 data value
                        // that was sent. The method returns at once and skips any remaining
                        // attempts.
                        if (ReadCommandReturn[1] == 0x01)
                        {
                            bResetSuccessful = true;
                            return;
                        }
                    }
                    bResetSuccessful = false;
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
                // This line is reached only after every attempt failed, with bResetSuccessful
                // already false from the last one. RESET is not called on this path.
                return;
            }
            else
            {
                // There are twenty-four flags, three per SN byte: one for the 0x001x address, one
                // for 0x004x and one for 0x031x. Their names mix styles, but each one guards
                // exactly one of the writes below.
                bool bSn0Written = false;
                bool bSn1Written = false;
                bool bSn2Written = false;
                bool bSn3Written = false;
                bool bSn4Written = false;
                bool bPrevSn0Written = false;
                bool bPrevSn1Written = false;
                bool bPrevSn2Written = false;
                bool bPrevSn3Written = false;
                bool bPrevSn4Written = false;
                bool bSn5Written = false;
                bool bSn6Written = false;
                bool bSn7Written = false;
                bool bOriginalSn3Written = false;
                bool bOriginalSn2Written = false;
                bool bOriginalSn1Written = false;
                bool bOriginalSn0Written = false;
                bool bSnOriginalSn4Written = false;
                bool bPrevSn5Written = false;
                bool bPrevSn6Written = false;
                bool bPrevSn7Written = false;
                bool bSnOriginalSn5Written = false;
                bool bSnOriginalSn6Written = false;
                bool bSnOriginalSn7Written = false;


                // There are three passes, and each retries only unconfirmed writes. For byte i the
                // three targets are low 0x10+i and low 0x40+i under high 0x00, and low 0x10+i
                // under high 0x03. For example, SN[5] goes to 0x0015, 0x0045 and 0x0315. Within a
                // pass the order runs from SN[7] down to SN[0], three writes per byte. A clean run
                // costs 24 commands and pauses; the worst case costs 72.
                for (int iCount = 0; iCount < 3; iCount++)
                {

                    if (bSn7Written == false)
                    {
                        // Same confirmation rule as elsewhere: the command must succeed and reply
                        // byte 1 must equal SN[7].
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x17, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[7])
                            {
                                bSn7Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn7Written == false)
                    {
                        // This is the second copy of SN[7], at 0x0047.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x47, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[7])
                            {
                                bPrevSn7Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSnOriginalSn7Written == false)
                    {
                        // This is the third copy of SN[7], at low 0x17 under high address byte
                        // 0x03.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x17, SN[7], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[7])
                            {
                                bSnOriginalSn7Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn6Written == false)
                    {
                        // SN[6] goes to 0x0016, 0x0046 and 0x0316, following the same three-write
                        // pattern.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x16, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[6])
                            {
                                bSn6Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn6Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x46, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[6])
                            {
                                bPrevSn6Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSnOriginalSn6Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x16, SN[6], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[6])
                            {
                                bSnOriginalSn6Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }


                    if (bSn5Written == false)
                    {
                        // SN[5] goes to 0x0015, 0x0045 and 0x0315.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x15, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[5])
                            {
                                bSn5Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn5Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x45, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[5])
                            {
                                bPrevSn5Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSnOriginalSn5Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x15, SN[5], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[5])
                            {
                                bSnOriginalSn5Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn4Written == false)
                    {
                        // SN[4] goes to 0x0014, 0x0044 and 0x0314.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x14, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[4])
                            {
                                bSn4Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn4Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x44, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[4])
                            {
                                bPrevSn4Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSnOriginalSn4Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x14, SN[4], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[4])
                            {
                                bSnOriginalSn4Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn3Written == false)
                    {
                        // SN[3] goes to 0x0013, 0x0043 and 0x0313.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x13, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[3])
                            {
                                bSn3Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn3Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x43, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[3])
                            {
                                bPrevSn3Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bOriginalSn3Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x13, SN[3], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[3])
                            {
                                bOriginalSn3Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }


                    if (bSn2Written == false)
                    {
                        // SN[2] goes to 0x0012, 0x0042 and 0x0312.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x12, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[2])
                            {
                                bSn2Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn2Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x42, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[2])
                            {
                                bPrevSn2Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bOriginalSn2Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x12, SN[2], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[2])
                            {
                                bOriginalSn2Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bSn1Written == false)
                    {
                        // SN[1] goes to 0x0011, 0x0041 and 0x0311.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x11, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[1])
                            {
                                bSn1Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn1Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x41, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[1])
                            {
                                bPrevSn1Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bOriginalSn1Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x11, SN[1], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[1])
                            {
                                bOriginalSn1Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }


                    if (bSn0Written == false)
                    {
                        // SN[0] goes to 0x0010, 0x0040 and 0x0310, and these three writes end each
                        // pass.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x10, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[0])
                            {
                                bSn0Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bPrevSn0Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 0x40, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[0])
                            {
                                bPrevSn0Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }

                    if (bOriginalSn0Written == false)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 0x10, SN[0], 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true)
                        {
                            if (ReadCommandReturn[1] == SN[0])
                            {
                                bOriginalSn0Written = true;
                            }
                        }
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }



                }

                // The check covers all 24 flags. A single unconfirmed write after three passes
                // fails the method and skips RESET, and the writes that were confirmed are not
                // undone.
                if (!(bSn0Written && bSn1Written && bSn2Written && bSn3Written && bSn4Written && bSn5Written && bSn6Written && bSn7Written
                    && bPrevSn0Written && bPrevSn1Written && bPrevSn2Written && bPrevSn3Written && bPrevSn4Written && bPrevSn5Written && bPrevSn6Written && bPrevSn7Written
                    && bOriginalSn0Written && bOriginalSn1Written && bOriginalSn2Written && bOriginalSn3Written
                    && bSnOriginalSn4Written && bSnOriginalSn5Written && bSnOriginalSn6Written && bSnOriginalSn7Written))
                {
                    if (bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\n ! ! Write_PREV_and_RESET(): Failed to acknowledge write eeprom commands.");
                    }
                    // bResetSuccessful is false here whatever value the caller passed in, since
                    // RESET never runs.
                    bResetSuccessful = false;
                    return;
                }

                // The reset is issued after the passes end, only when every write was
                // confirmed. Sensors One to Six are passed to RESET as 1 to 6, and RESET sets
                // bResetSuccessful.
                switch (SensorNumber)
                {
                    case enumSensorNumber.One:
                        // The fourth argument to RESET is false in every case, and
                        // workerThreadReadProgress_SensorOne is passed whichever sensor is being
                        // reset.
                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false,1, ref bResetSuccessful);
                        break;
                    case enumSensorNumber.Two:
                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false,2, ref bResetSuccessful);
                        break;
                    case enumSensorNumber.Three:
                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false,3, ref bResetSuccessful);
                        break;
                    case enumSensorNumber.Four:
                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false,4, ref bResetSuccessful);
                        break;
                    case enumSensorNumber.Five:
                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false,5, ref bResetSuccessful);
                        break;
                    case enumSensorNumber.Six:
                        RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, false,6, ref bResetSuccessful);
                        break;
                    // ZeroMeaningCoordinator and any value outside One to Six end here after all
                    // 24 writes were confirmed. The device has therefore been written, but the
                    // method reports failure and sends no reset.
                    default:
                        bResetSuccessful = false;
                        if (bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\n ! ! Write_PREV_and_RESET(): Exception: Sensor number not supported.");
                        }
                        break;
                }




            }


        }



       
    }
}
