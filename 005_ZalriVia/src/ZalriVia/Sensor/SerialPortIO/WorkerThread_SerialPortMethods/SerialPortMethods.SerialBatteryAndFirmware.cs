/*
 * Reads data from sensor memory through the coordinator and checks it. It covers byte ranges, the
 * eight serial-number bytes, the battery voltage and the firmware version byte. Every method works
 * the same way: it calls SendCommand, then reads the reply from the shared ReadCommandReturn
 * buffer and the shared bCommandSuccessful flag. Each reply is therefore valid only until the next
 * SendCommand call. For command Seven a reply counts only when bCommandSuccessful is true and
 * ReadCommandReturn[2] is zero, and ReadCommandReturn[1] carries the data byte. Failed attempts
 * sleep iSleepTimeInMSBetweenEEPROMcommands and retry up to a fixed count, so a dead sensor costs
 * roughly count times sleep time before the method gives up.
 */
using System;
using HardwareMethods;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;
using OpenNETCF.IO.Serial;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {
        /// <summary>
        /// Reads iNumberOfBytesToRead consecutive bytes, one command Seven per byte, starting at
        /// the 16-bit address StartAddress_HIbyte:StartAddress_LOWbyte. The address parameters are
        /// passed by value, so the caller's values stay unchanged. _bMethodSuccessful becomes true
        /// only after every byte arrives. On the first byte that exhausts its retries the method
        /// returns false at once, and BytesRead then holds only the bytes before that address,
        /// followed by zeros.
        /// </summary>
        private static void ReadFromStartAdr(byte StartAddress_HIbyte, byte StartAddress_LOWbyte, int iNumberOfBytesToRead, enumSensorNumber SensorNumber, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref byte[] BytesRead, ref bool _bMethodSuccessful)
        {
            _bMethodSuccessful = false;

            // BytesRead is replaced with a new array on every call, so the caller's old array is
            // never filled in place.
            BytesRead = new byte[iNumberOfBytesToRead];     // Bytes that are read from the coordinator.
            bool[] bx = new bool[iNumberOfBytesToRead];     // One-Flag for each byte, telling whether it has been read successfully.

            // One pass of this loop per address. The address is advanced at the bottom only after
            // its byte has been stored.
            for (int i = 0; i <= iNumberOfBytesToRead - 1; i++)
            {
                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator is used here as a number of
                // attempts per byte, not as a time. The inner break ends the retries as soon as
                // this byte is read.
                for (int j = 0; j < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; j++)
                {
                    if (bx[i] != true)
                    {
                        // The reply for this address lands in the shared ReadCommandReturn. A
                        // reply only counts when the command succeeded and ReadCommandReturn[2] is
                        // zero, and the data byte is taken from ReadCommandReturn[1].
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, StartAddress_HIbyte, StartAddress_LOWbyte, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful == true && ReadCommandReturn[2] == 0)
                        {
                            bx[i] = true;
                            BytesRead[i] = ReadCommandReturn[1];
                            break;
                        }
                        else
                        {
                            // With NONE_SO_EXIT as the sensor, failed attempts are retried with no
                            // pause between them.
                            if (SensorNumber != enumSensorNumber.NONE_SO_EXIT)
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }
                }

                // Reached after all attempts for this byte failed. Returning here skips every
                // later address.
                if (bx[i] != true)
                {
                    _bMethodSuccessful = false;
                    return;
                }

                // Carries the low byte into the high byte. For example, 0x00:0xFF advances to
                // 0x01:0x00, and 0x00:0x10 advances to 0x00:0x11.
                if (StartAddress_LOWbyte + 1 > 255)
                {
                    StartAddress_HIbyte++;
                    StartAddress_LOWbyte = 0;
                }
                else
                {
                    StartAddress_LOWbyte++;
                }
            }

            // When iNumberOfBytesToRead is zero, the loop never runs and the method reports
            // success with an empty BytesRead.
            _bMethodSuccessful = true;
        }  // ReadFromStartAdr()

        /// <summary>
        /// Compares the serial number stored at addresses 0x0038 to 0x003F with SNtoCompareWith[0]
        /// to SNtoCompareWith[7], one byte per address. Each byte gets up to
        /// iMaxNumberOfTimesToRepeatEEPROMcommands attempts. A byte that reads fine but differs is
        /// treated like a failed read and is tried again. Each stage runs only when all earlier
        /// bytes matched, so the first byte that never matches leaves all later flags false.
        /// _bMethodSuccessful is true only when all eight bytes matched.
        /// </summary>
        private static void Read_SN_AndCompare(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, byte[] SNtoCompareWith, ref bool _bMethodSuccessful)
        {
            try
            {
                if (bDEBUG_rSN)
                {
                    System.Console.WriteLine(" % - % - % - % - % - % - % - % - % - % - % - % - % - % -");
                    System.Console.WriteLine("\nRead_SN_AndCompare() entered with  SensorNumber = " + SensorNumber.ToString());
                }

                // One flag per serial-number byte, set when that byte was read with status zero
                // and equal to the expected byte.
                bool bByte1 = false;
                bool bByte2 = false;
                bool bByte3 = false;
                bool bByte4 = false;
                bool bByte5 = false;
                bool bByte6 = false;
                bool bByte7 = false;
                bool bByte8 = false;


                //  *1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-*1-
                for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                {
                    // This is always false on entry to each attempt, because a match sets the flag
                    // and breaks out of the loop in the same step.
                    if (bByte1 == false)
                    {
                        // Address 0x0038 holds serial byte 1. A reply that differs from
                        // SNtoCompareWith[0] falls into the sleep-and-retry branch, the same as a
                        // failed command.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x38, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[0] && ReadCommandReturn[2] == 0)
                        {
                            bByte1 = true;
                            if (bDEBUG_rSN == true)
                            {
                                System.Console.WriteLine("\nRead_SN_AndCompare(): byte#1 of SN match.");
                            }
                            break;
                        }
                        else
                        {
                            // This sleep runs after every failed or mismatched attempt, including
                            // the last one, and it is not skipped for NONE_SO_EXIT.
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }

                //  *2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-*2-
                if (bByte1 == true)
                {
                    // Runs only when byte 1 matched. The same gating then grows by one flag for
                    // each later byte, so each stage needs all earlier flags set.
                    for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                    {
                        if (bByte2 == false)
                        {
                            // Serial byte 2 at 0x0039 must equal SNtoCompareWith[1].
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x39, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[1] && ReadCommandReturn[2] == 0)
                            {
                                bByte2 = true;
                                if (bDEBUG_rSN == true)
                                {
                                    System.Console.WriteLine("\nRead_SN_AndCompare(): byte#2 of SN match.");
                                }
                                break;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }
                }


                //  *3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-*3-
                if (bByte1 == true)
                {
                    if (bByte2 == true)
                    {
                        for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                        {
                            if (bByte3 == false)
                            {
                                // Serial byte 3 at 0x003A must equal SNtoCompareWith[2].
                                bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x3A, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[2] && ReadCommandReturn[2] == 0)
                                {
                                    bByte3 = true;
                                    if (bDEBUG_rSN == true)
                                    {
                                        System.Console.WriteLine("\nRead_SN_AndCompare(): byte#3 of SN match.");
                                    }
                                    break;
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                }
                            }
                        }
                    }
                }


                //  *4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-*4-
                if (bByte1 == true)
                {
                    if (bByte2 == true)
                    {
                        if (bByte3 == true)
                        {
                            for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                            {
                                if (bByte4 == false)
                                {
                                    // Serial byte 4 at 0x003B must equal SNtoCompareWith[3].
                                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x3B, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[3] && ReadCommandReturn[2] == 0)
                                    {
                                        bByte4 = true;
                                        if (bDEBUG_rSN == true)
                                        {
                                            System.Console.WriteLine("\nRead_SN_AndCompare(): byte#4 of SN match.");
                                        }
                                        break;
                                    }
                                    else
                                    {
                                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                    }
                                }
                            }
                        }
                    }
                }


                //  *5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-*5-
                if (bByte1 == true)
                {
                    if (bByte2 == true)
                    {
                        if (bByte3 == true)
                        {
                            if (bByte4 == true)
                            {
                                for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                                {
                                    if (bByte5 == false)
                                    {
                                        // Serial byte 5 at 0x003C must equal SNtoCompareWith[4].
                                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x3C, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                        if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[4] && ReadCommandReturn[2] == 0)
                                        {
                                            bByte5 = true;
                                            if (bDEBUG_rSN == true)
                                            {
                                                System.Console.WriteLine("\nRead_SN_AndCompare(): byte#5 of SN match.");
                                            }
                                            break;
                                        }
                                        else
                                        {
                                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //  *6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*6-*
                if (bByte1 == true)
                {
                    if (bByte2 == true)
                    {
                        if (bByte3 == true)
                        {
                            if (bByte4 == true)
                            {
                                if (bByte5 == true)
                                {
                                    for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                                    {
                                        if (bByte6 == false)
                                        {
                                            // Serial byte 6 at 0x003D must equal
                                            // SNtoCompareWith[5].
                                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x3D, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                            if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[5] && ReadCommandReturn[2] == 0)
                                            {
                                                bByte6 = true;
                                                if (bDEBUG_rSN == true)
                                                {
                                                    System.Console.WriteLine("\nRead_SN_AndCompare(): byte#6 of SN match.");
                                                }
                                                break;
                                            }
                                            else
                                            {
                                                System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //  *7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-*7-
                if (bByte1 == true)
                {
                    if (bByte2 == true)
                    {
                        if (bByte3 == true)
                        {
                            if (bByte4 == true)
                            {
                                if (bByte5 == true)
                                {
                                    if (bByte6 == true)
                                    {
                                        for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                                        {
                                            if (bByte7 == false)
                                            {
                                                // Serial byte 7 at 0x003E must equal
                                                // SNtoCompareWith[6].
                                                bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x3E, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                                if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[6] && ReadCommandReturn[2] == 0)
                                                {
                                                    bByte7 = true;
                                                    if (bDEBUG_rSN == true)
                                                    {
                                                        System.Console.WriteLine("\nRead_SN_AndCompare(): byte#7 of SN match.");
                                                    }
                                                    break;
                                                }
                                                else
                                                {
                                                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }


                //  *8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-*8-
                if (bByte1 == true)
                {
                    if (bByte2 == true)
                    {
                        if (bByte3 == true)
                        {
                            if (bByte4 == true)
                            {
                                if (bByte5 == true)
                                {
                                    if (bByte6 == true)
                                    {
                                        if (bByte7 == true)
                                        {
                                            for (int iRetryCounter = 0; iRetryCounter < iMaxNumberOfTimesToRepeatEEPROMcommands; iRetryCounter++)
                                            {
                                                if (bByte8 == false)
                                                {
                                                    // Serial byte 8 at 0x003F must equal
                                                    // SNtoCompareWith[7], the same address
                                                    // Read_SN_LastByte_AndCompare checks on its own.
                                                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 0x3F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                                                    if (bCommandSuccessful == true && ReadCommandReturn[1] == SNtoCompareWith[7] && ReadCommandReturn[2] == 0)
                                                    {
                                                        bByte8 = true;
                                                        if (bDEBUG_rSN == true)
                                                        {
                                                            System.Console.WriteLine("\nRead_SN_AndCompare(): byte#8 of SN match.");
                                                        }
                                                        break;
                                                    }
                                                    else
                                                    {
                                                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                //  *9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-*9-
                if (bByte1 == true && 
                    bByte2 != false && 
                    bByte3 != false && 
                    bByte4 != false && 
                    bByte5 != false && 
                    bByte6 != false && 
                    bByte7 != false && 
                    bByte8 != false)
                {
                    // Reached only when all eight flags are set. Because of the gating, this is
                    // equivalent to bByte8 alone being true.
                    _bMethodSuccessful = true;
                    if (bDEBUG_rSN == true)
                    {
                        System.Console.WriteLine("\nRead_SN_AndCompare(): SN read from EEPROM of sensor#" + SensorNumber.ToString() + " is identical to 'SNtoCompareWith'. Returning 'true'.");
                    }
                }
                else
                {
                    _bMethodSuccessful = false;
                    if (bDEBUG_rSN == true)
                    {
                        System.Console.WriteLine("\nRead_SN_AndCompare(): SN read from EEPROM of sensor#" + SensorNumber.ToString() + " does not match 'SNtoCompareWith'. Returning 'false'.");
                    }
                }
            }

            catch (System.Exception ex)
            {
                // Any exception is caught here, including the IndexOutOfRangeException from a
                // SNtoCompareWith shorter than the bytes reached, and the result becomes false.
                string s = ex.ToString();
                _bMethodSuccessful = false;
                if (bDEBUG_rSN == true)
                {
                    System.Console.WriteLine("\nRead_SN_AndCompare(): Exception. Returning 'false'");
                    System.Console.WriteLine(ex.ToString());
                }
            }
        }  //  Read_SN_AndCompare()



        /// <summary>
        /// Checks only serial byte 8 at address 0x003F against ByteToCompareWith. Unlike
        /// Read_SN_AndCompare, it tells a failed read from a wrong value. A failed read is retried
        /// after a sleep, while a successful read that differs ends the loop at once with false.
        /// The attempt count is iSleepTimeInMSToAwaitMessageReplyFromCoordinator.
        /// </summary>
        private static void Read_SN_LastByte_AndCompare(enumSensorNumber SensorNumber, byte ByteToCompareWith, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref bool _bMethodSuccessful)
        {
            try
            {
                // When the attempt count is zero or less, the loop never runs and this initial
                // true becomes the result without any read.
                bool bMatch = true;

                for (int iNumberOfRetires = 0; iNumberOfRetires < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; iNumberOfRetires++)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0, 0x3F, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                    // A successful read with the expected byte ends the loop with a match.
                    if (bCommandSuccessful == true && ReadCommandReturn[1] == ByteToCompareWith && ReadCommandReturn[2] == 0)
                    {
                        if (bDEBUG_rSN == true)
                        {
                            System.Console.WriteLine("\nRead_SN_LastByte_AndCompare(): OK. Match. 0x3F read from sensor = {0:X}", ReadCommandReturn[1]);
                        }
                        bMatch = true;
                        break;
                    }
                    else
                    {
                        // A clean read with a different byte is final. Retrying would read the
                        // same memory cell, so the loop stops without sleeping.
                        if (bCommandSuccessful == true && ReadCommandReturn[1] != ByteToCompareWith && ReadCommandReturn[2] == 0)
                        {
                            if (bDEBUG_rSN == true)
                            {
                                System.Console.WriteLine("\nRead_SN_LastByte_AndCompare(): 0x3F read from EEPROM of sensor#" + SensorNumber.ToString() + " does NOT match 'ByteToCompareWith'.");
                            }
                            bMatch = false;
                            break;
                        }
                        else
                        {
                            if (bDEBUG_rSN == true)
                            {
                                System.Console.WriteLine("\nRead_SN_LastByte_AndCompare(): Read 0x3F failed. Trying to read again...");
                            }
                            // A failed read leaves bMatch false. The result stays false if every
                            // remaining attempt also fails.
                            bMatch = false;
                            System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }
                }

                // Only the last iteration's outcome decides the result, because every branch sets
                // bMatch.
                _bMethodSuccessful = bMatch;
            }

            catch (System.Exception ex)
            {
                string s = ex.ToString();
                _bMethodSuccessful = false;
                if (bDEBUG_rSN == true)
                {
                    System.Console.WriteLine("\nRead_SN_LastByte_AndCompare(): Exception. ");
                    System.Console.WriteLine(ex.ToString());
                }
            }
        }  //  Read_SN_LastByte_AndCompare()
        


        /// <summary>
        /// Reads the raw battery value of one sensor (One to Six) with command Three at address
        /// 0x0006 and converts it to volts. The conversion depends on that sensor's firmware field
        /// FW_SensorN. With bReadOnce true, the first accepted reply is final. Otherwise a zero
        /// reading is discarded and retried. bMethodSuccessful is false on return only when no
        /// reply was ever accepted or the sensor number is outside One to Six.
        /// </summary>
        private static void ReadBatteryVoltageOfSingleSensor(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, bool bReadOnce, ref float fBatteryVoltage, ref bool bMethodSuccessful)
        {
            bMethodSuccessful = false;

            // Placeholders that the switch overwrites for every accepted sensor. Any other sensor
            // returns before they are used.
            byte FW_version = 0xFF;
            byte xFirstByte_BI = 0x16;
            // xFirstByte_BI is the value ReadCommandReturn[0] must carry for a reply from this
            // sensor. Its high nibble is the sensor number and its low nibble is 6, for example
            // 0x36 for sensor Three.
            switch (SensorNumber)
            {
                case (enumSensorNumber.One):
                    FW_version = FW_Sensor1;
                    xFirstByte_BI = 0x16;
                    break;

                case (enumSensorNumber.Two):
                    FW_version = FW_Sensor2;
                    xFirstByte_BI = 0x26;
                    break;

                case (enumSensorNumber.Three):
                    FW_version = FW_Sensor3;
                    xFirstByte_BI = 0x36;
                    break;

                case (enumSensorNumber.Four):
                    FW_version = FW_Sensor4;
                    xFirstByte_BI = 0x46;
                    break;
                
                case (enumSensorNumber.Five):
                    FW_version = FW_Sensor5;
                    xFirstByte_BI = 0x56;
                    break;

                case (enumSensorNumber.Six):
                    FW_version = FW_Sensor6;
                    xFirstByte_BI = 0x66;
                    break;

                // Any other sensor, including NONE_SO_EXIT, returns with bMethodSuccessful still
                // false and fBatteryVoltage untouched.
                default:
                    if (bDEBUG_RBV == true)
                    {
                        System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): Exception. SensorNumber unknown. Returning 'false'.");
                    }
                    return;
            }

            if (bDEBUG_RBV == true)
            {
                System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): SensorNumber = " + SensorNumber.ToString());
            }

            // The loop bound acts as a number of attempts, the same as in the other read methods.
            for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
            {
                bCommandSuccessful = SendCommand(enumCommandNumber.Three, SensorNumber, 0x00, 0x06, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                // A reply whose first byte does not match this sensor's xFirstByte_BI is rejected,
                // even when the command succeeded.
                if (bCommandSuccessful == true && ReadCommandReturn[0] == xFirstByte_BI)
                {
                    // In repeated mode, an accepted reply after the first attempt waits
                    // iSleepTimeInMSBetweenEEPROMcommands before it is decoded.
                    if (bReadOnce == false && i > 0)
                    {
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    


                    byte[] byByte = new byte[2];
                    byByte[0] = ReadCommandReturn[2];     // 30.11.2010: bytes reversed
                    byByte[1] = ReadCommandReturn[1];     // 30.11.2010: bytes reversed
                    // BitConverter uses the machine byte order. On a little-endian machine
                    // ReadCommandReturn[1] becomes the high byte, so [1]=0x91 and [2]=0xC8 give
                    // 0x91C8 = 37320.
                    fBatteryVoltage = (float)BitConverter.ToUInt16(byByte, 0);
                    // With firmware 5 the raw value is divided by 12440, so 37320 becomes 3.0
                    // volts.
                    if (FW_version == 5)
                    {
                        fBatteryVoltage = fBatteryVoltage / 12440f;
                    }
                    else
                    {
                        // All other firmware values, including the 0xFF placeholder, use the
                        // shared fBatteryVoltageScaleFactor_FW2 multiplier.
                        fBatteryVoltage = fBatteryVoltage * fBatteryVoltageScaleFactor_FW2;
                    }
                    // Success is set on each accepted reply. In repeated mode a zero voltage still
                    // returns success if no nonzero reading follows before the attempts run out.
                    bMethodSuccessful = true;



                    if (bDEBUG_RBV == true)
                    {
                        System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): iteration number j = " + i.ToString());
                        System.Console.WriteLine("ReadCommandReturn[1] = {0:X}", ReadCommandReturn[1]); 	// Debug
                        System.Console.WriteLine("ReadCommandReturn[2] = {0:X}", ReadCommandReturn[2]); 	// Debug
                        System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensor(): fBatteryVoltage = " + fBatteryVoltage.ToString());
                    }

                    // In single-read mode the first accepted reply is returned, even when it
                    // decodes to zero.
                    if (bReadOnce == true)
                    {
                        return;
                    }
                    else
                    {
                        // In repeated mode only a nonzero voltage ends the loop early. A zero
                        // reading goes back round for another attempt without the sleep from the
                        // rejected branch.
                        if (fBatteryVoltage != 0)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    // Rejected or failed replies wait before the next attempt.
                    System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }  // for loop
        }  // ReadBatteryVoltageOfSingleSensor()




        /// <summary>
        /// Reads one sensor's battery voltage once and hands it to StoreBatteryVoltage. The value
        /// goes into the argument slot for that sensor, and the other five slots get NONE_SO_EXIT
        /// and 0. bMethodSuccessful ends true only when both the read and the store succeed.
        /// </summary>
        private static void ReadBatteryVoltageOfSingleSensorAndSaveToDisk(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumber, ref bool bMethodSuccessful)
        {
            if (bDEBUG_RBV == true)
            {
                System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk() entered. SensorNumber = " + SensorNumber.ToString());
            }
            // This initial true is always overwritten in one of the branches below.
            bMethodSuccessful = true;

            float fBatteryVoltage = 0;
            // A local flag receives the read result, because SendCommand writes the shared
            // bCommandSuccessful field. That field is then reused for the store result, so its
            // value after this call reflects the store and not the read.
            bool bReadSuccessful = false;
            // bReadOnce is true here, so a reading of zero volts is accepted and stored as is.
            ReadBatteryVoltageOfSingleSensor(ref demandAllSensorData_Input, SensorNumber, true, ref fBatteryVoltage, ref bReadSuccessful);
            if (bReadSuccessful == true)
            {
                // StoreBatteryVoltage takes six sensor/value pairs in order One to Six. Only the
                // pair matching SensorNumber carries the reading.
                switch (SensorNumber)
                {
                    case (enumSensorNumber.One):
                        // The store result goes into the shared bCommandSuccessful field, which
                        // the check below reads.
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.One, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0);
                        break;

                    case (enumSensorNumber.Two):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.Two, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0);
                        break;

                    case (enumSensorNumber.Three):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.Three, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0);
                        break;

                    case (enumSensorNumber.Four):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.Four, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0);
                        break;

                    case (enumSensorNumber.Five):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.Five, fBatteryVoltage, enumSensorNumber.NONE_SO_EXIT, 0);
                        break;

                    case (enumSensorNumber.Six):
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreBatteryVoltage(true, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.NONE_SO_EXIT, 0, enumSensorNumber.Six, fBatteryVoltage);
                        break;

                    // Not reached after a successful read, because
                    // ReadBatteryVoltageOfSingleSensor already rejects every sensor outside One to
                    // Six.
                    default:
                        break;
                }

                // This reflects the store result from the switch, not the earlier SendCommand.
                if (bCommandSuccessful == true)
                {
                    if (bDEBUG_RBV == true)
                    {
                        System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk(): Battery voltage successfully stored to disk. Returning 'true'.");
                    }
                    bMethodSuccessful = true;
                }
                else
                {
                    if (bDEBUG_RBV == true)
                    {
                        System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk(): Failed to store battery voltage to disk. Returning 'false'.");
                    }
                    bMethodSuccessful = false;
                }
            }
            else
            {
                if (bDEBUG_RBV == true)
                {
                    System.Console.WriteLine("\nReadBatteryVoltageOfSingleSensorAndSaveToDisk(): Failed to read battery voltage from sensor. Returning 'false'.");
                }
                bMethodSuccessful = false;
            }
        }  // ReadBatteryVoltageOfSingleSensorAndSaveToDisk()




        /// <summary>
        /// Reads the firmware version byte from address 0x0063 with command Seven and retries up to
        /// iSleepTimeInMSToAwaitMessageReplyFromCoordinator times. On success it writes the byte to
        /// FW_version and returns true. On failure it returns false and leaves FW_version as the
        /// caller passed it.
        /// </summary>
        private static bool Read_FIRMWARE_version(enumSensorNumber SensorNumberIncoming, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref byte FW_version)
        {
            bool bSuccessful = false;
            // Only element 1 of this buffer is written and read.
            byte[] bFW_Version_two_bytes = new byte[2];

            for (int iRetry = 0; iRetry < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; iRetry++)
            {
                if (bSuccessful != true)
                {
                    // The version byte is ReadCommandReturn[1], valid only when the command
                    // succeeded and ReadCommandReturn[2] is zero.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumberIncoming, 0x00, 0x63, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful == true && ReadCommandReturn[2] == 0)
                    {
                        bFW_Version_two_bytes[1] = ReadCommandReturn[1];
                        bSuccessful = true;
                        break;
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                    }
                }
            }

            // FW_version is changed only here, so callers can keep a default value when the read
            // fails.
            if (bSuccessful == true)
            {
                FW_version = (byte)bFW_Version_two_bytes[1];
                return true;
            }
            else
            {
                // Failure is logged when either the firmware debug flag or the exception-only
                // debug flag is set.
                if (bDEBUG_CheckFIRMW == true || bDEBUG_ExOnly)
                {
                    System.Console.WriteLine("\nRead_FIRMWARE_version(): Failed to read FW Byte2of2");
                }
                return false;
            }
        }
    }
}
