/*
 * Writes and reads sensor EEPROM values over the serial link through SendCommand, which each
 * method here calls in a bounded retry loop. After each call the method checks the shared
 * bCommandSuccessful flag and, where needed, the ReadCommandReturn buffer. The writing methods
 * send command Eight and the reading methods send command Seven. Each call names a sensor, a
 * two-byte location and a value byte, and passes the caller's offset through unchanged. Each check
 * reads ReadCommandReturn right after the call it belongs to. Results go back through a ref bool
 * rather than a return value.
 */
using System;
using System.Threading;

using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    static partial class SerialPortMethods
    {
        /// <summary>
        /// Copies the eight bytes of SN into three EEPROM areas, 24 writes in all. A write counts
        /// only when the reply's second byte echoes the value written. Byte order is reversed:
        /// SN[7] goes to each area's Byte0 at the top address (15, 79 and 31), and SN[0] goes to
        /// Byte7 at the bottom (8, 72 and 24). The loop makes up to three passes, and each pass
        /// retries only the writes not yet confirmed. Passes continue after all 24 succeed but send
        /// nothing more. SN must hold at least eight bytes, or indexing it throws.
        /// </summary>
        static void Write_NEXT_AllEightBytes(enumSensorNumber SensorNumber, byte[] SN,
            ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref bool bMethodSuccessful, ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender)
        {
            //Define bool flag to define writing each byte succes, start value = false
            bool bFlagOkToWriteSN0 = false,
                 bFlagOkToWriteSN1 = false,
                 bFlagOkToWriteSN2 = false,
                 bFlagOkToWriteSN3 = false,
                 bFlagOkToWriteSN4 = false,
                 bFlagOkToWriteSN5 = false,
                 bFlagOkToWriteSN6 = false,
                 bFlagOkToWriteSN7 = false,

                 bFlagOkToWriteSNB0 = false,
                 bFlagOkToWriteSNB1 = false,
                 bFlagOkToWriteSNB2 = false,
                 bFlagOkToWriteSNB3 = false,
                 bFlagOkToWriteSNB4 = false,
                 bFlagOkToWriteSNB5 = false,
                 bFlagOkToWriteSNB6 = false,
                 bFlagOkToWriteSNB7 = false,

                 bFlagOkToWriteRF0 = false,
                 bFlagOkToWriteRF1 = false,
                 bFlagOkToWriteRF2 = false,
                 bFlagOkToWriteRF3 = false,
                 bFlagOkToWriteRF4 = false,
                 bFlagOkToWriteRF5 = false,
                 bFlagOkToWriteRF6 = false,
                 bFlagOkToWriteRF7 = false;
                


            // Try 3 times before leaving the for loop
            for (int i = 0; i < 3; i++)
            {
                // Write Value into SN_Byte0
                if (!bFlagOkToWriteSN0)
                {
                    // Location 0x00, 15 receives SN[7]. A reply that succeeds but echoes a
                    // different byte leaves the flag false, so this write is sent again on the
                    // next pass.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 15, SN[7], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    // The && skips reading ReadCommandReturn when the command failed, so a buffer
                    // left over from an earlier call cannot confirm this byte.
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[7])
                    {
                        bFlagOkToWriteSN0 = true;
                    }
                        
                    // The pause follows every attempt, passed or failed. It sits inside the flag
                    // check, so later passes add no delay for bytes already confirmed.
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte0
                if (!bFlagOkToWriteSNB0)
                {
                    // SNB copy of the same byte. It uses the same first location byte 0x00 and a
                    // second byte 64 higher than the SN copy (79 versus 15).
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 79, SN[7], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[7])
                    {
                        bFlagOkToWriteSNB0 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte0
                if (!bFlagOkToWriteRF0)
                {
                    // RF copy of the same byte. It uses first location byte 0x03, and its second
                    // byte 31 is 16 above the SN address 15.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 31, SN[7], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[7])
                    {
                        bFlagOkToWriteRF0 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte1
                if (!bFlagOkToWriteSN1)
                {
                    // Each group of three writes moves one index down in SN and one address down
                    // in every area: SN[6] goes to 14, 78 and 30.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 14, SN[6], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[6])
                    {
                        bFlagOkToWriteSN1 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte1
                if (!bFlagOkToWriteSNB1)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 78, SN[6], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[6])
                    {
                        bFlagOkToWriteSNB1 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte1
                if (!bFlagOkToWriteRF1)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 30, SN[6], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[6])
                    {
                        bFlagOkToWriteRF1 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte2
                if (!bFlagOkToWriteSN2)
                {
                    // SN[5] goes to 13, 77 and 29. A failed write here does not hold back the
                    // groups that follow within the same pass.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 13, SN[5], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[5])
                    {
                        bFlagOkToWriteSN2 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte2
                if (!bFlagOkToWriteSNB2)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 77, SN[5], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[5])
                    {
                        bFlagOkToWriteSNB2 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte2
                if (!bFlagOkToWriteRF2)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 29, SN[5], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[5])
                    {
                        bFlagOkToWriteRF2 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte3
                if (!bFlagOkToWriteSN3)
                {
                    // SN[4] goes to 12, 76 and 28.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 12, SN[4], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[4])
                    {
                        bFlagOkToWriteSN3 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte3
                if (!bFlagOkToWriteSNB3)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 76, SN[4], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[4])
                    {
                        bFlagOkToWriteSNB3 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte3
                if (!bFlagOkToWriteRF3)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 28, SN[4], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[4])
                    {
                        bFlagOkToWriteRF3 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte4
                if (!bFlagOkToWriteSN4)
                {
                    // SN[3] goes to 11, 75 and 27.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 11, SN[3], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[3])
                    {
                        bFlagOkToWriteSN4 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte4
                if (!bFlagOkToWriteSNB4)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 75, SN[3], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[3])
                    {
                        bFlagOkToWriteSNB4 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte4
                if (!bFlagOkToWriteRF4)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 27, SN[3], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[3])
                    {
                        bFlagOkToWriteRF4 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte5
                if (!bFlagOkToWriteSN5)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, iSleepTimeInMSToAwaitMessageReplyFromCoordinator, SN[2], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[2])
                    {
                        bFlagOkToWriteSN5 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte5
                if (!bFlagOkToWriteSNB5)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 74, SN[2], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[2])
                    {
                        bFlagOkToWriteSNB5 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte5
                if (!bFlagOkToWriteRF5)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 26, SN[2], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[2])
                    {
                        bFlagOkToWriteRF5 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte6
                if (!bFlagOkToWriteSN6)
                {
                    // SN[1] goes to 9, 73 and 25.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 9, SN[1], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[1])
                    {
                        bFlagOkToWriteSN6 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte6
                if (!bFlagOkToWriteSNB6)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 73, SN[1], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[1])
                    {
                        bFlagOkToWriteSNB6 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte6
                if (!bFlagOkToWriteRF6)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 25, SN[1], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[1])
                    {
                        bFlagOkToWriteRF6 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }



                // Write Value into SN_Byte7
                if (!bFlagOkToWriteSN7)
                {
                    // The last group writes SN[0] to 8, 72 and 24, the lowest address of each
                    // area.
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 8, SN[0], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[0])
                    {
                        bFlagOkToWriteSN7 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into SNB_Byte7
                if (!bFlagOkToWriteSNB7)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x00, 72, SN[0], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[0])
                    {
                        bFlagOkToWriteSNB7 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }

                // Write Value into RF_Byte7
                if (!bFlagOkToWriteRF7)
                {
                    bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x03, 24, SN[0], 0x00, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                    if (bCommandSuccessful && ReadCommandReturn[1] == SN[0])
                    {
                        bFlagOkToWriteRF7 = true;
                    }
                        
                    Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }


            }//End for loop


            // The nested ifs work as one AND across all 24 flags. No level has an else, so a
            // single false flag falls through to the failure assignment below. For example, if
            // only RF3 never echoes correctly in three passes, the method reports failure even
            // though 23 bytes were written.
            if (bFlagOkToWriteSN0)
                if (bFlagOkToWriteSN1)
                    if (bFlagOkToWriteSN2)
                        if (bFlagOkToWriteSN3)
                            if (bFlagOkToWriteSN4)
                                if (bFlagOkToWriteSN5)
                                    if (bFlagOkToWriteSN6)
                                        if (bFlagOkToWriteSN7)
                                            if (bFlagOkToWriteSNB0)
                                                if (bFlagOkToWriteSNB1)
                                                    if (bFlagOkToWriteSNB2)
                                                        if (bFlagOkToWriteSNB3)
                                                            if (bFlagOkToWriteSNB4)
                                                                if (bFlagOkToWriteSNB5)
                                                                    if (bFlagOkToWriteSNB6)
                                                                        if (bFlagOkToWriteSNB7)
                                                                            if (bFlagOkToWriteRF0)
                                                                                if (bFlagOkToWriteRF1)
                                                                                    if (bFlagOkToWriteRF2)
                                                                                        if (bFlagOkToWriteRF3)
                                                                                            if (bFlagOkToWriteRF4)
                                                                                                if (bFlagOkToWriteRF5)
                                                                                                    if (bFlagOkToWriteRF6)
                                                                                                        if (bFlagOkToWriteRF7)
                                            {
                                                bMethodSuccessful = true;
                                                // Returning here stops the failure assignment below
                                                // from overwriting the success.
                                                return;
                                            }   

            //method failure. one or more bytes did not get written
            bMethodSuccessful = false;
            
        }




        /// <summary>
        /// Writes one coefficient to both the X and the Y filter-constant locations, then writes
        /// the update frequency to location 0x01, 17. Only the frequency write is read back; X and
        /// Y count as done as soon as SendCommand reports success. A failure on X or on the
        /// frequency ends the method with false. A failure on Y lets the method continue but still
        /// makes the final result false. No pause separates the retries in this method.
        /// </summary>
        static void WriteAccelerometerFilterConstants_(enumSensorNumber SensorNumber, byte Acc_filterCoeff, 
            ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref object sender, ref bool _bMethodSuccessful, byte Acc_UpdateFrequency)
        {
            // Starts true. If iMaxNumberOfTimesToRepeatEEPROMcommands is zero or less, the X loop
            // never runs and the check below lets the method continue with no X write sent.
            bool bOperationSuccessful = true; // local


            // THE INTENT:
            // Write these constants to the sensors:
            // Acc_X_filterCoeff_

            // AND THIS:
            // Acc_Y_FilterConst, 


            // Do Acc_X first.

            // A few retries can help it out sometimes.



            
            // try MAX 20 times
            for (int iii = 0; iii < iMaxNumberOfTimesToRepeatEEPROMcommands; iii++)
            {
                // Sends Acc_filterCoeff to the X location. The reply is not compared with the
                // value, so any successful command ends the retries.
                bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, Acc_X_FilterConst_Byte1of2, Acc_X_FilterConst_Byte2of2, Acc_filterCoeff, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                // A success breaks out with the flag true, so the flag is false after the loop
                // only when every attempt failed.
                if (bCommandSuccessful)
                {
                    bOperationSuccessful = true;
                    break;
                }
                else
                    bOperationSuccessful = false;
            }


            if (!bOperationSuccessful) // we failed after many attempts
            {
                // stop trying - return false
                if (bDEBUG_AccCoeff) System.Console.WriteLine("\nWriteAccelerometerFilterConstants(): Aborting. Failed to write Acc_X coeff.");
                // Passes on false from the X step, so the Y and frequency writes are never
                // attempted.
                _bMethodSuccessful = bOperationSuccessful;

                return;
            }


            if (bDEBUG_AccCoeff) System.Console.WriteLine("\nWriteAccelerometerFilterConstants(): Acc_X successfully written.");


            // try MAX 20 times
            for (int iii = 0; iii < iMaxNumberOfTimesToRepeatEEPROMcommands; iii++)
            {
                // Sends the same coefficient to the Y location under the same rule: accept on
                // command success, with no readback.
                bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, Acc_Y_FilterConst_Byte1of2, Acc_Y_FilterConst_Byte2of2, Acc_filterCoeff, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                if (bCommandSuccessful)
                {
                    bOperationSuccessful = true;
                    break;
                }
                else
                    bOperationSuccessful = false;

            }

            // A failure on Acc_Y is only logged and does not stop the method. The frequency loop
            // below overwrites bOperationSuccessful, so the Y result is kept aside and combined
            // with it at the end.
            if (bDEBUG_AccCoeff) 
            {
                if (bOperationSuccessful)
                    System.Console.WriteLine("\nWriteAccelerometerFilterConstants(): Acc_Y successfully written.");
                else
                    System.Console.WriteLine("\nWriteAccelerometerFilterConstants(): Failed to write Acc_Y coeff.");
            }


            bool bAccYWritten = bOperationSuccessful;
            //Write the frequency
            // try MAX 20 times
            for (int iii = 0; iii < iMaxNumberOfTimesToRepeatEEPROMcommands; iii++)
            {
                // Location 0x01, 17 is the one Read_AccFilterConstants_ reads as 0x01, 0x11, since
                // 0x11 equals 17.
                bCommandSuccessful = SendCommand(enumCommandNumber.Eight, SensorNumber, 0x01, 17, Acc_UpdateFrequency, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);


                // Read back until success or max tries
                if (bCommandSuccessful)
                {
                    // Unlike the X and Y writes, the frequency write also needs the echoed byte to
                    // equal Acc_UpdateFrequency. A mismatch sets false and sends the write again.
                    if (ReadCommandReturn[1] == Acc_UpdateFrequency)
                    {
                        bOperationSuccessful = true;
                        break;
                    }
                    else
                        bOperationSuccessful = false;
                }
                else
                    bOperationSuccessful = false;
            }

            // False here means every attempt either failed or echoed a different byte, because the
            // first matching reply breaks out with true.
            if (!bOperationSuccessful) // we failed after many attempts
            {
                // stop trying - return false
                if (bDEBUG_AccCoeff) System.Console.WriteLine("\nWriteAccelerometerFilterConstants(): Aborting. Failed to write Acc update frequency.");
                _bMethodSuccessful = bOperationSuccessful;
                return;
            }





            // The frequency write succeeded here; the Y write decides the result.
            _bMethodSuccessful = bOperationSuccessful && bAccYWritten;
        } // END of method: WriteAccelerometerFilterConstants()





        /// <summary>
        /// Reads the X and Y filter constants and the update frequency of one sensor. It also tries
        /// to read a firmware byte, which is only printed. Values are written straight into the ref
        /// parameters as they arrive. On a false result, some of those parameters may already hold
        /// new readings while the rest keep the caller's values. Any exception during the exchange
        /// is caught and reported as false.
        /// </summary>
        static void Read_AccFilterConstants_(ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input, enumSensorNumber SensorNumberIncoming, ref byte Acc_X_FilterConst, ref byte Acc_Y_FilterConst, ref bool bMethodSuccessful, ref byte Acc_UpdateFrequency)
        {
            try
            {
                // THE INTENT:
                // Read these constants from the sensors:

                // Acc_X_FilterConst_Byte1of2,Acc_X_FilterConst_Byte2of2 = 0x00              ,0x61     --> Acc_X_filterCoeff_
                // Acc_Y_FilterConst_Byte1of2,Acc_Y_FilterConst_Byte2of2 = 0x00              ,0x62     --> Acc_Y_FilterConst
                // 
                // ...and also, read firmware version.

                // Firmware is the first one we try
                // try MAX 10 times
                bool bOK_firmware = false;
                // One flag per value lets each pass skip reads already done. Only these three
                // flags decide the result; the firmware flag does not.
                bool bOK_Acc_X = false;
                bool bOK_Acc_Y = false;
                bool bOK_AccUpdateFrequency = false;


                // Printed only when bDEBUG_AccCoeff is set, like every trace line in this method.
                if (bDEBUG_AccCoeff) System.Console.WriteLine("\nRead_AccFilterConstants() entered with SensorNumberIncoming = " + SensorNumberIncoming.ToString());


                // Stays 0x00 when no nonzero firmware reply arrives, and is used only in the debug
                // printout.
                byte byte_firmware = 0x00;

                // Passes do not stop early. Once all four values are in, the remaining passes send
                // nothing.
                for (int iii = 0; iii < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; iii++)
                {
                    if (!bOK_firmware)
                    {
                        // Command Seven at location 0, 99 with both value bytes zero.
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumberIncoming, 0, 99, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful)
                        {
                            // A zero reply is treated as no answer, so the firmware read is
                            // retried on later passes.
                            if (ReadCommandReturn[1] != 0x00)
                            {
                                byte_firmware = ReadCommandReturn[1];
                                bOK_firmware = true;
                                // The pause follows only a good read. A failed read moves straight
                                // on to the next request without waiting, and the same holds for
                                // the three reads below.
                                Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    }

                    if (!bOK_Acc_X)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumberIncoming, Acc_X_FilterConst_Byte1of2, Acc_X_FilterConst_Byte2of2, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful)
                        {
                            // Any successful reply is accepted, including zero, unlike the
                            // firmware read.
                            Acc_X_FilterConst = ReadCommandReturn[1];
                            bOK_Acc_X = true;
                            Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (!bOK_Acc_Y)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumberIncoming, Acc_Y_FilterConst_Byte1of2, Acc_Y_FilterConst_Byte2of2, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful)
                        {
                            // Set even if a later read in this pass fails, so the caller may get a
                            // new Y value alongside a false result.
                            Acc_Y_FilterConst = ReadCommandReturn[1];
                            bOK_Acc_Y = true;
                            Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                    if (!bOK_AccUpdateFrequency)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumberIncoming, 0x01, 0x11,  0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                        if (bCommandSuccessful)
                        {
                            // Location 0x01, 0x11 is where WriteAccelerometerFilterConstants_
                            // stores the frequency.
                            Acc_UpdateFrequency = ReadCommandReturn[1];
                            bOK_AccUpdateFrequency = true;
                            Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    }

                }


                // If Acc_X, Acc_Y and the update frequency are successfully read, return true.
                if (bOK_Acc_X && bOK_Acc_Y && bOK_AccUpdateFrequency)
                {
                    // Firmware success is not required here. A missing firmware byte only shows as
                    // 0 in the debug line below.
                    bMethodSuccessful = true;

                    // {0:X} prints the byte in hexadecimal, so a stored value of 26 appears as 1A.
                    if (bDEBUG_AccCoeff) System.Console.WriteLine("\nRead_AccFilterConstants(): OK. Acc_X_FilterConst = {0:X} ", Acc_X_FilterConst);
                    if (bDEBUG_AccCoeff) System.Console.WriteLine("\nRead_AccFilterConstants(): OK. Acc_Y_FilterConst = {0:X} ", Acc_Y_FilterConst);
                    if (bDEBUG_AccCoeff) System.Console.WriteLine("\nRead_AccFilterConstants(): OK. Acc_UpdateFrequency = {0:X} ", Acc_UpdateFrequency);

                    if (bDEBUG_AccCoeff) System.Console.WriteLine("\nRead_AccFilterConstants(): OK. Firmware version = {0:X} ", byte_firmware); 
                }
                else
                {
                    bMethodSuccessful = false;
                    if (bDEBUG_AccCoeff) System.Console.WriteLine("\nRead_AccFilterConstants(): Failed to read. Returning 'false'.");
                }
            }
            catch (Exception ex)
            {
                string strExceptionMessage = ex.ToString();
                // This covers any exception thrown by SendCommand or by indexing
                // ReadCommandReturn. Ref outputs assigned before the throw keep their new values.
                bMethodSuccessful = false;
                // Printed when either bDEBUG_AccCoeff or bDEBUG_ExOnly is set, so exceptions can
                // be shown without the full trace.
                if (bDEBUG_AccCoeff || bDEBUG_ExOnly) System.Console.WriteLine("\nRead_AccFilterConstants(): Exception. ");
                if (bDEBUG_AccCoeff || bDEBUG_ExOnly) System.Console.WriteLine(ex.ToString());
                return;
            }



        }




        /// <summary>
        /// Reads one byte from location 0x00, 33 and returns it through Read_RF. A reply counts
        /// only when the command succeeded and ReadCommandReturn[2] is zero; the value then comes
        /// from ReadCommandReturn[1]. Read_RF is zeroed first, so it holds 0 whenever the method
        /// reports failure.
        /// </summary>
        static void Read_Original_RF(enumSensorNumber SensorNumber, ref byte Read_RF, ref bool _bMethodSuccessful, ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input)
        {
            bool bOperationSuccessful = false;
            // init result/giveup set false
            Read_RF = 0;

            // try MAX 10 times
            for (int iii=0; iii < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; iii++)
            {

                bCommandSuccessful = SendCommand(enumCommandNumber.Seven, SensorNumber, 0x00, 33, 0x00, (byte)0, demandAllSensorData_Input.offset, ref ReadCommandReturn);

                // For example, a reply with 0x5A in the second byte and 0x00 in the third gives
                // Read_RF = 0x5A. The same reply with a nonzero third byte is rejected and
                // retried.
                if (bCommandSuccessful == true && ReadCommandReturn[2] == 0x00)
                {
                    // set the value
                    Read_RF = ReadCommandReturn[1];
                    bOperationSuccessful = true;
                    break;
                }
                else
                {
                    bOperationSuccessful = false;
                    // Broadcast requests retry at once without a pause, while any other sensor
                    // number waits iSleepTimeInMSBetweenEEPROMcommands before the next try.
                    if (SensorNumber != enumSensorNumber.BroadcastToSensors)
                        Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                }
            }

            // Copies the loop outcome into _bMethodSuccessful. On false, Read_RF keeps the 0 set
            // before the loop.
            if (bOperationSuccessful)
            {
                _bMethodSuccessful = true;
                return;
            }
            else
            {
                _bMethodSuccessful = false;
                return;
                
            }
        } // END of Read_Original_RF()
    }

}
