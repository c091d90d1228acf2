/*
 * Reads one sensor's stored calibration over the serial command channel, one byte per command, and
 * saves what it gets. For the chosen sensor it fetches four bytes (X high, X low, Y high, Y low)
 * for each of eight angles and decodes them into the shared faAccInterpolationPoint array. It then
 * reads two more bytes that become that sensor's temperature offset. If the sixteen decoded points
 * are not all equal, it reads the battery voltage, stores the points and notifies
 * serialPortSupervisor.EEPROM_Read, then reads and stores a firmware byte. Every read retries a
 * bounded number of times, and the outcome is returned only through the ref flag
 * _bMethodSuccessful.
 */
using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;
using Microsoft.Win32;
using System.Runtime.CompilerServices;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// Runs the whole sequence on the calling thread, which is blocked through every
        /// Thread.Sleep between retries. SensorNumberIncoming selects both the sensor that is
        /// addressed and which per-sensor fields are written. demandAllSensorData_Input supplies
        /// the settings object (mainMenuForm.ex), the supervisor and the offset argument for the
        /// firmware read. sender is only passed on to EEPROM_Read. Each exit path sets
        /// _bMethodSuccessful before it returns.
        /// </summary>
        private static void ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber SensorNumberIncoming, ref DemandAllSensorData_Input demandAllSensorData_Input, ref System.Object sender, ref bool _bMethodSuccessful)
        {
            // Any exception thrown below lands in the catch at the end, which reports failure.
            // That includes an index error from a short ReadCommandReturn or a short per-sensor
            // array.
            try
            {
                // This local holds the result. It is copied to the ref flag at each return, so the
                // caller sees false from the first step that fails, and true only if every step up
                // to the firmware store succeeded.
                bool bMethodSuccessful = true;

                if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                {
                    Console.WriteLine("\n *   *   *   *   *   *   *   *   *   *   *   *");
                    Console.WriteLine("\n   *   *   *   *   *   *   *   *   *   *   * ");
                    Console.WriteLine("\nEntering  ReadAccelerometerInterpolationPointsFromEEPROM(). SensorNumberIncoming = " + SensorNumberIncoming.ToString());
                }
                // These are two consecutive addresses, each written high byte first. The data
                // bytes read from them later become the sensor's temperature offset.
                byte[] SensorVersionAddress = new byte[2];
                SensorVersionAddress[0] = 0x02;
                SensorVersionAddress[1] = 0x62;

                byte[] SensorVersionAddress2 = new byte[2];
                SensorVersionAddress2[0] = 0x02;
                SensorVersionAddress2[1] = 0x63;

                // Holds the two bytes read from the address pair above. Index 0, from the first
                // address, becomes the high byte of the offset and index 1 the low byte.
                byte[] _sSensorVersionArray = new byte[2];



                // Set from the sensor number in the switch below and later passed to
                // Store_FirmwareVersion to say which sensor the firmware byte belongs to. It stays
                // -1 when the number is none of One to Six.
                int iFirmware = -1;
                // The coordinator is never read. It goes straight to the else branch near the end
                // and fails there, and because the result is then false, the firmware step is
                // skipped too.
                if (SensorNumberIncoming != enumSensorNumber.ZeroMeaningCoordinator)
                {
                    bMethodSuccessful = true;

                    // Slot 0 of the shared array is a tag holding the sensor number as a whole
                    // number. The storage step later compares it with 1 to 6 to choose which
                    // per-sensor array receives the copy, while slots 1 to 16 hold the decoded
                    // points.
                    switch (SensorNumberIncoming)
                    {
                        case enumSensorNumber.One:
                            // Sensor One tags slot 0 with 1 and records 1 as its firmware index.
                            // The cases for Two to Six follow the same pattern with their own
                            // number.
                            faAccInterpolationPoint[0] = 1;
                            iFirmware = 1;
                            break;
                        case enumSensorNumber.Two:
                            faAccInterpolationPoint[0] = 2;

                            iFirmware = 2;
                            break;
                        case enumSensorNumber.Three:
                            faAccInterpolationPoint[0] = 3;
                            iFirmware = 3;
                            break;
                        case enumSensorNumber.Four:
                            faAccInterpolationPoint[0] = 4;
                            iFirmware = 4;
                            break;
                        case enumSensorNumber.Five:
                            faAccInterpolationPoint[0] = 5;
                            iFirmware = 5;
                            break;
                        case enumSensorNumber.Six:
                            faAccInterpolationPoint[0] = 6;
                            iFirmware = 6;
                            break;
                        default:
                            // For a number outside One to Six, the slot is tagged -1, which
                            // matches none of the storage branches later, and iFirmware keeps its
                            // initial -1.
                            faAccInterpolationPoint[0] = -1;
                            break;
                    }

                    // SensorAngle tracks which angle the next pass will read. It starts at Deg_0
                    // because the addresses set just below belong to angle 0, and the loop
                    // advances it only at the end of each pass.
                    enumSensorAngle_Calibration SensorAngle = enumSensorAngle_Calibration.Deg_0;

                    if (bDEBUG_AIP_EEPROM)
                    {
                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): SensorAngle == 0");
                    }
                    // Angle 0 uses low bytes 0x00 to 0x03 under high byte 0x02, in the order X
                    // high, X low, Y high, Y low. Each later angle shifts this block by four, so
                    // angle index k reads 4k, 4k+1, 4k+2 and 4k+3; for example, index 3 reads 0x0C
                    // to 0x0F.
                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x00;

                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x01;

                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x02;

                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x03;



                    // Makes eight passes, one per angle, and each pass reads four single bytes.
                    // Pass k decodes into faAccInterpolationPoint[2k+1] for X and [2k+2] for Y, so
                    // pass 0 fills slots 1 and 2 and pass 7 fills slots 15 and 16. If any read
                    // runs out of attempts, the method returns at once, and later slots keep
                    // whatever they held from an earlier call.
                    for (int SensorAngle_Iterator = 0; SensorAngle_Iterator < 8; SensorAngle_Iterator++)
                    {

                        // Each iteration is 1 of the 8 successive sensor angles.

                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            // The loop bound iSleepTimeInMSToAwaitMessageReplyFromCoordinator is
                            // used here as an attempt count. Command Seven with the two address
                            // bytes asks the sensor for a single byte. The loop breaks on the
                            // first success and otherwise sleeps
                            // iSleepTimeInMSBetweenEEPROMcommands before trying again, so the
                            // worst case blocks for roughly the attempt count times that sleep.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                             SensorNumberIncoming,
                                                             Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0],
                                                             Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1],
                                                             0,
                                                             0,
                                                             0,
                                                             ref ReadCommandReturn);

                            if (bCommandSuccessful)
                            {
                                // Only element 1 of the reply carries the data byte. Elements 0, 2
                                // and 3 are printed only for debugging.
                                AccX_Byte1 = ReadCommandReturn[1];

                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte1 successful");
                                    Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                    Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                    Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                    Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);

                                }

                                // Leaving here keeps bCommandSuccessful true for the test after
                                // the loop.
                                break;
                            }
                            else
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte1 failed.");
                                }
                                // Waits before sending the same request again; the address is not
                                // changed between attempts.
                                Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }

                        // After the loop, bCommandSuccessful holds the last attempt's result, so
                        // false here means every attempt failed. If the attempt count is zero or
                        // less, no command is sent and this test sees the flag as the previous
                        // step left it.
                        if (!bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                            }
                            // Returning here skips the temperature, battery, storage and firmware
                            // steps. EEPROM_Read is not called on this path, only the ref flag
                            // reports the failure.
                            bMethodSuccessful = false;
                            _bMethodSuccessful = bMethodSuccessful;
                            return;
                        }

                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            // Uses the same retry pattern as the first byte, this time for the X
                            // low byte at the next address.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                             SensorNumberIncoming,
                                                             Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0],
                                                             Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1],
                                                             0,
                                                             0,
                                                             0,
                                                             ref ReadCommandReturn);

                            if (bCommandSuccessful)
                            {
                                // The X low byte goes into slot 0 of the decode array below, so it
                                // forms the low half of the 16-bit value.
                                AccX_Byte2 = ReadCommandReturn[1];
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte2 successful");
                                    Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                    Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                    Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                    Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                                }
                                break;
                            }
                            else
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte2 failed.");
                                }
                                Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        // Gives up on the whole method if the X low byte could not be read.
                        if (!bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                            }
                            bMethodSuccessful = false;
                            _bMethodSuccessful = bMethodSuccessful;
                            return;
                        }

                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            // Reads the Y high byte, third of the four bytes for this angle.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                             SensorNumberIncoming,
                                                             Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0],
                                                             Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1],
                                                             0,
                                                             0,
                                                             0,
                                                             ref ReadCommandReturn);

                            if (bCommandSuccessful)
                            {
                                // Kept until both Y bytes are in, then combined exactly like the X
                                // pair.
                                AccY_Byte1 = ReadCommandReturn[1];
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccY_Byte1 successful");
                                    Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                    Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                    Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                    Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                                }
                                break;
                            }
                            else
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccY_Byte1 failed.");
                                }
                                Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        // Gives up on the whole method if the Y high byte could not be read.
                        if (!bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                            }
                            bMethodSuccessful = false;
                            _bMethodSuccessful = bMethodSuccessful;
                            return;
                        }

                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            // Reads the Y low byte, last of the four bytes for this angle.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                             SensorNumberIncoming,
                                                             Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0],
                                                             Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1],
                                                             0,
                                                             0,
                                                             0,
                                                             ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                AccY_Byte2 = ReadCommandReturn[1];

                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccY_Byte2 successful");
                                    Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                    Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                    Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                    Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                                }
                                break;
                            }
                            else
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccY_Byte2 failed.");
                                }
                                Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                        // Gives up on the whole method if the Y low byte could not be read;
                        // nothing from this pass has been written to the array yet.
                        if (!bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                            }
                            bMethodSuccessful = false;
                            _bMethodSuccessful = bMethodSuccessful;
                            return;
                        }

                        // The bytes are passed low byte first because BitConverter reads in
                        // machine order, which is little-endian on x86 and x64, so the raw value
                        // is AccX_Byte1 * 256 + AccX_Byte2. For example, bytes 0x12 and 0x34 give
                        // 0x1234 = 4660. The shared fOffset_16bitUnsignedToSigned is then
                        // subtracted from that raw value, and in pass 2 the result goes to slot
                        // 2*2+1 = 5.
                        faAccInterpolationPoint[(2 * SensorAngle_Iterator + 1)] = BitConverter.ToUInt16(new byte[]{AccX_Byte2, AccX_Byte1}, 0) - fOffset_16bitUnsignedToSigned;

                        // Applies the same decode to Y and writes it to the even slot next to X;
                        // pass 2 writes slot 6.
                        faAccInterpolationPoint[(2 * SensorAngle_Iterator + 2)] = BitConverter.ToUInt16(new byte[]{AccY_Byte2, AccY_Byte1}, 0) - fOffset_16bitUnsignedToSigned;



                        // HERE's where we increment the sensor angle. This is the proper time to do so before continuing the loop to the next angle's 4 bytes that we need to read.
                        switch (SensorAngle)
                        {
                            // Advances the angle one step: Deg_0 to Deg_45, Deg_45 to Deg_90, and
                            // so on. Deg_315, which is reached after pass 6, is left unchanged, so
                            // the final pass does not move it further.
                            case enumSensorAngle_Calibration.Deg_0:
                                SensorAngle = enumSensorAngle_Calibration.Deg_45;
                                break;

                            case enumSensorAngle_Calibration.Deg_45:
                                SensorAngle = enumSensorAngle_Calibration.Deg_90;
                                break;

                            case enumSensorAngle_Calibration.Deg_90:
                                SensorAngle = enumSensorAngle_Calibration.Deg_135;
                                break;

                            case enumSensorAngle_Calibration.Deg_135:
                                SensorAngle = enumSensorAngle_Calibration.Deg_180;
                                break;

                            case enumSensorAngle_Calibration.Deg_180:
                                SensorAngle = enumSensorAngle_Calibration.Deg_225;
                                break;

                            case enumSensorAngle_Calibration.Deg_225:
                                SensorAngle = enumSensorAngle_Calibration.Deg_270;
                                break;

                            case enumSensorAngle_Calibration.Deg_270:
                                SensorAngle = enumSensorAngle_Calibration.Deg_315;
                                break;

                            case enumSensorAngle_Calibration.Deg_315:
                            case enumSensorAngle_Calibration.EXIT_LOOP:
                            default:
                                break;
                        }



                        // now we moved to the following angle
                        switch (SensorAngle)
                        {
                            // Loads the four addresses for the angle just reached, ready for the
                            // next pass. Every case ends with continue, which goes straight to the
                            // next pass of the outer for loop. After the last pass SensorAngle is
                            // still Deg_315, so the Deg_315 addresses are set again and the loop
                            // then ends.
                            case enumSensorAngle_Calibration.EXIT_LOOP:
                                continue;

                            case enumSensorAngle_Calibration.Deg_0:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 0");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x00;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x01;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x02;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x03;
                                continue;

                            // Angle index 1 uses addresses 0x04 to 0x07 (4*1 through 4*1+3), which
                            // pass 1 reads into slots 3 and 4.
                            case enumSensorAngle_Calibration.Deg_45:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 45");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x04;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x05;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x06;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x07;
                                continue;

                            // Angle index 2 uses addresses 0x08 to 0x0B, which pass 2 reads into
                            // slots 5 and 6.
                            case enumSensorAngle_Calibration.Deg_90:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 90");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x08;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x09;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x0A;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x0B;
                                continue;

                            // Angle index 3 uses addresses 0x0C to 0x0F, which pass 3 reads into
                            // slots 7 and 8.
                            case enumSensorAngle_Calibration.Deg_135:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 135");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x0C;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x0D;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x0E;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x0F;
                                continue;

                            // Angle index 4 uses addresses 0x10 to 0x13, which pass 4 reads into
                            // slots 9 and 10.
                            case enumSensorAngle_Calibration.Deg_180:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 180");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x10;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x11;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x12;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x13;
                                continue;

                            // Angle index 5 uses addresses 0x14 to 0x17, which pass 5 reads into
                            // slots 11 and 12.
                            case enumSensorAngle_Calibration.Deg_225:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 225");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x14;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x15;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x16;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x17;
                                continue;

                            // Angle index 6 uses addresses 0x18 to 0x1B, which pass 6 reads into
                            // slots 13 and 14.
                            case enumSensorAngle_Calibration.Deg_270:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 270");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x18;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x19;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x1A;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x1B;
                                continue;

                            // Angle index 7 uses addresses 0x1C to 0x1F, which pass 7 reads into
                            // slots 15 and 16. Because the angle stays at Deg_315, this case also
                            // runs after the last pass.
                            case enumSensorAngle_Calibration.Deg_315:
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 315");
                                }
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x1C;

                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x1D;

                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0x1E;

                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 0x02;
                                Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 0x1F;
                                continue;

                            default:
                                continue;

                        } // end switch (SensorAngle)


                    } // end for (SensorAngle)


                    /****** next read the 2 byte temperature offset, per sensor.  ******/

                    if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                    {
                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Starting to read temperature offset...");
                    }

                    // Reads the first temperature offset byte from the first address pair, with
                    // the same attempt count and sleep as the calibration reads.
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                         SensorNumberIncoming,
                                                         SensorVersionAddress[0],
                                                         SensorVersionAddress[1],
                                                         0,
                                                         0,
                                                         0,
                                                         ref ReadCommandReturn);

                        if (bCommandSuccessful)
                        {
                            // Saved as the high byte of the offset.
                            _sSensorVersionArray[0] = ReadCommandReturn[1];

                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Read temperature offset byte# 1 of 2 successful");
                                Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                            }
                            break;
                        }
                        else
                        {
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Read temperature offset byte# 1 of 2 failed.");
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    } // end for (i)


                    // If the first offset byte could not be read, the method fails here, even
                    // though all sixteen points were already decoded into the shared array.
                    if (!bCommandSuccessful)
                    {
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                        }
                        bMethodSuccessful = false;
                        _bMethodSuccessful = bMethodSuccessful;
                        return;
                    }

                    // Reads the second offset byte from the next address.
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                         SensorNumberIncoming,
                                                         SensorVersionAddress2[0],
                                                         SensorVersionAddress2[1],
                                                         0,
                                                         0,
                                                         0,
                                                         ref ReadCommandReturn);

                        if (bCommandSuccessful)
                        {
                            // Saved as the low byte of the offset.
                            _sSensorVersionArray[1] = ReadCommandReturn[1];

                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Read temperature offset byte# 2 of 2 successful");
                                Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                            }
                            break;
                        }
                        else
                        {
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Read temperature offset byte# 2 of 2 failed.");
                            }
                            Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                        }
                    } // end for (i)



                    // If the second offset byte could not be read, the method fails here and
                    // nothing is stored for this sensor.
                    if (!bCommandSuccessful)
                    {
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                        }
                        bMethodSuccessful = false;
                        _bMethodSuccessful = bMethodSuccessful;
                        return;
                    }

                    // Decodes the offset the same way as the points: _sSensorVersionArray[0] is
                    // the high byte, so bytes 0x01 and 0x02 give 0x0102 = 258 before the shared
                    // offset is subtracted. Each sensor has its own offset field and is stored
                    // under its own settings string. This happens before the uniformity check
                    // below, so the offset is saved even when that check later fails the method.
                    switch (SensorNumberIncoming)
                    {
                        case enumSensorNumber.One:
                            fTemperatureOffset_Sensor1 = BitConverter.ToUInt16(new byte[]{_sSensorVersionArray[1], _sSensorVersionArray[0]},
                                                                                0) - fOffset_16bitUnsignedToSigned;

                            // Sensor One is stored under BoomSensorString; each of the other cases
                            // pairs its sensor with its own string property on the same settings
                            // object.
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, fTemperatureOffset_Sensor1);

                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor1 = " + fTemperatureOffset_Sensor1.ToString());
                            }
                            break;
                        // Sensor Two is stored under PitchRollCompassSensorString and kept in
                        // fTemperatureOffset_Sensor2.
                        case enumSensorNumber.Two:
                            fTemperatureOffset_Sensor2 = BitConverter.ToUInt16(new byte[]{_sSensorVersionArray[1], _sSensorVersionArray[0]},
                                                                                0) - fOffset_16bitUnsignedToSigned;

                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, fTemperatureOffset_Sensor2);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor2 = " + fTemperatureOffset_Sensor2.ToString());
                            }
                            break;
                        // Sensor Three is stored under ArticBoomSensorString.
                        case enumSensorNumber.Three:
                            fTemperatureOffset_Sensor3 = BitConverter.ToUInt16(new byte[]{_sSensorVersionArray[1], _sSensorVersionArray[0]},
                                                                                0) - fOffset_16bitUnsignedToSigned;

                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString, fTemperatureOffset_Sensor3);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor3 = " + fTemperatureOffset_Sensor3.ToString());
                            }
                            break;
                        // Sensor Four is stored under ArmLaserSensorString.
                        case enumSensorNumber.Four:
                            fTemperatureOffset_Sensor4 = BitConverter.ToUInt16(new byte[]{_sSensorVersionArray[1], _sSensorVersionArray[0]},
                                                                                0) - fOffset_16bitUnsignedToSigned;

                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString, fTemperatureOffset_Sensor4);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor4 = " + fTemperatureOffset_Sensor4.ToString());
                            }
                            break;
                        // Sensor Five is stored under BucketSensorString.
                        case enumSensorNumber.Five:
                            fTemperatureOffset_Sensor5 = BitConverter.ToUInt16(new byte[]{_sSensorVersionArray[1], _sSensorVersionArray[0]}, 0) - fOffset_16bitUnsignedToSigned;

                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, fTemperatureOffset_Sensor5);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor5 = " + fTemperatureOffset_Sensor5.ToString());
                            }
                            break;
                        // Sensor Six is stored under TiltBucketSensorString. For a number outside
                        // One to Six, no case matches, so no offset is decoded or stored.
                        case enumSensorNumber.Six:
                            fTemperatureOffset_Sensor6 = BitConverter.ToUInt16(new byte[]{_sSensorVersionArray[1], _sSensorVersionArray[0]},
                                                                                0) - fOffset_16bitUnsignedToSigned;


                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString,
                                                                                                                    fTemperatureOffset_Sensor6);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor6 = " + fTemperatureOffset_Sensor6.ToString());
                            }
                            break;
                    } // end switch (SensorNumberIncoming)


                    /** finally, check that not all the interpolation points are all the same.  If so, then we are
                     * trying to read a sensor that has no Eeprom! */
                    if ((faAccInterpolationPoint[1] == faAccInterpolationPoint[2]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[3]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[4]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[5]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[6]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[7]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[8]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[9]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[10]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[11]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[12]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[13]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[14]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[15]) &&
                        (faAccInterpolationPoint[1] == faAccInterpolationPoint[16]))
                    {
                        // The condition compares each of slots 2 to 16 with slot 1; if all sixteen
                        // points are identical, the method fails. In that case the battery
                        // voltage, storage and firmware steps are skipped, and EEPROM_Read is not
                        // called.
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_ANS || bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Sensor is NOT calibrated. Returning 'false'");
                        }
                        bMethodSuccessful = false;
                    }

                    else
                    {
                        /***** next read the battery voltage and save it to disk *****/

                        ReadBatteryVoltageOfSingleSensorAndSaveToDisk(ref demandAllSensorData_Input, SensorNumberIncoming, ref bCommandSuccessful);

                        // The battery call reports through the same shared bCommandSuccessful flag
                        // passed by ref, so this test reflects that call alone. If it fails, no
                        // calibration points are stored.
                        if (bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): calling serialPortSupervisor.EEPROM_Read(). faAccInterpolationPoint[0] = " + faAccInterpolationPoint[0].ToString());
                            }

                            /*######	Write accelerometer interpolation points to disk.	######*/

                            if (faAccInterpolationPoint[0] == 1)
                            {
                                // The tag in slot 0 chooses the destination, and the whole shared
                                // array, tag included, is copied element by element. Each
                                // per-sensor array must therefore be at least as long as
                                // faAccInterpolationPoint, or the copy throws into the catch. If
                                // the tag is none of 1 to 6, nothing is stored and the result is
                                // left as it was.
                                for (int i = 0; i < faAccInterpolationPoint.Length; i++)
                                {
                                    faAccInterpolationPoint_Sensor1[i] = faAccInterpolationPoint[i];
                                }
                                // Only when the settings store succeeds is EEPROM_Read called with
                                // true, and it receives the per-sensor copy rather than the shared
                                // array.
                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(enumSensorNumber.One, faAccInterpolationPoint_Sensor1);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, true, faAccInterpolationPoint_Sensor1);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    // A failed store marks the method failed, which also skips the
                                    // firmware step below.
                                    bMethodSuccessful = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 2)
                            {
                                // Sensor Two follows the same copy, store and notify sequence,
                                // using its own array.
                                for (int i = 0; i < faAccInterpolationPoint.Length; i++)
                                {
                                    faAccInterpolationPoint_Sensor2[i] = faAccInterpolationPoint[i];
                                }
                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(enumSensorNumber.Two, faAccInterpolationPoint_Sensor2);


                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, true, faAccInterpolationPoint_Sensor2);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bMethodSuccessful = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 3)
                            {
                                // Sensor Three follows the same sequence with
                                // faAccInterpolationPoint_Sensor3.
                                for (int i = 0; i < faAccInterpolationPoint.Length; i++)
                                {
                                    faAccInterpolationPoint_Sensor3[i] = faAccInterpolationPoint[i];
                                }
                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(enumSensorNumber.Three, faAccInterpolationPoint_Sensor3);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, true, faAccInterpolationPoint_Sensor3);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bMethodSuccessful = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 4)
                            {
                                // Sensor Four follows the same sequence with
                                // faAccInterpolationPoint_Sensor4.
                                for (int i = 0; i < faAccInterpolationPoint.Length; i++)
                                {
                                    faAccInterpolationPoint_Sensor4[i] = faAccInterpolationPoint[i];
                                }

                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(enumSensorNumber.Four, faAccInterpolationPoint_Sensor4);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, true, faAccInterpolationPoint_Sensor4);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bMethodSuccessful = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 5)
                            {
                                // Sensor Five follows the same sequence with
                                // faAccInterpolationPoint_Sensor5.
                                for (int i = 0; i < faAccInterpolationPoint.Length; i++)
                                {
                                    faAccInterpolationPoint_Sensor5[i] = faAccInterpolationPoint[i];
                                }
                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(enumSensorNumber.Five, faAccInterpolationPoint_Sensor5);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, true, faAccInterpolationPoint_Sensor5);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bMethodSuccessful = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 6)
                            {
                                // Sensor Six follows the same sequence with
                                // faAccInterpolationPoint_Sensor6.
                                for (int i = 0; i < faAccInterpolationPoint.Length; i++)
                                {
                                    faAccInterpolationPoint_Sensor6[i] = faAccInterpolationPoint[i];
                                }
                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(enumSensorNumber.Six, faAccInterpolationPoint_Sensor6);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, true, faAccInterpolationPoint_Sensor6);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bMethodSuccessful = false;
                                }
                            }
                        }
                        else
                        {
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_ANS || bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Failed to read battery voltage. Returning 'false'");
                            }
                            // A failed battery read fails the method before any points are copied
                            // or stored.
                            bMethodSuccessful = false;
                        }
                    }
                } // if (SensorNumberIncoming != enumSensorNumber.ZeroMeaningCoordinator)

                else
                {
                    // This is the coordinator path: no command is sent, and the false result also
                    // keeps the firmware block from running.
                    bMethodSuccessful = false;
                    if (bDEBUG_AIP_EEPROM || bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Trying to read accelerometer value of Coordinator or sensor is not installed.");
                    }
                }

                //---------------------------------------------------- read firmware if sensor is present

                if (bMethodSuccessful)
                {
                    // The firmware byte is read only when every step above succeeded. The flag
                    // takes the place of a break: once it is set, the remaining attempts skip the
                    // command entirely, so no further commands or sleeps happen.
                    bool bFirmwareReadSuccess = false;
                    byte[] _sFirmware = new byte[2];
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        if (!bFirmwareReadSuccess)
                        {
                            // Sends address bytes 0 and 99 with the caller's offset as the fifth
                            // argument. Unlike the EEPROM reads above, a reply counts only when
                            // ReadCommandReturn[2] is also zero.
                            bCommandSuccessful = SendCommand(enumCommandNumber.Seven,
                                                                SensorNumberIncoming,
                                                                0,
                                                                99,
                                                                0,
                                                                0,
                                                                demandAllSensorData_Input.offset,     // arg  5
                                                                ref ReadCommandReturn);

                            if (bCommandSuccessful && ReadCommandReturn[2] == 0)
                            {
                                if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_CheckFIRMW)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): baFirmwareVersion[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                // Only index 1 of _sFirmware is ever filled, and index 0 stays 0.
                                // The byte is kept in the sensor's FW field and is also passed to
                                // the settings store below.
                                _sFirmware[1] = ReadCommandReturn[1];
                                switch (SensorNumberIncoming)
                                {
                                    case enumSensorNumber.One:
                                        FW_Sensor1 = _sFirmware[1];
                                        break;
                                    case enumSensorNumber.Two:
                                        FW_Sensor2 = _sFirmware[1];
                                        break;
                                    case enumSensorNumber.Three:
                                        FW_Sensor3 = _sFirmware[1];
                                        break;
                                    case enumSensorNumber.Four:
                                        FW_Sensor4 = _sFirmware[1];
                                        break;
                                    case enumSensorNumber.Five:
                                        FW_Sensor5 = _sFirmware[1];
                                        break;
                                    case enumSensorNumber.Six:
                                        FW_Sensor6 = _sFirmware[1];
                                        break;
                                }
                                bFirmwareReadSuccess = true;
                            }
                            else
                            {
                                // On a failed or rejected reply, waits before the next attempt, as
                                // the EEPROM reads do.
                                Thread.Sleep(iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        } // if (!bFirmwareReadSuccess)
                    } // for (i)


                    //----------------------------------------------

                    if (bFirmwareReadSuccess)
                    {

                        // iFirmware, set from the sensor number at the top, tells the settings
                        // store which sensor this byte belongs to.
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.Store_FirmwareVersion(iFirmware,
                                                                                                                _sFirmware[1]);


                        if (bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_CheckFIRMW)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Store_FirmwareVersion() successful.");
                            }
                        }
                        else
                        {
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_CheckFIRMW)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Store_FirmwareVersion() failed.");
                            }
                            // A failed firmware store turns an otherwise successful read into a
                            // failure.
                            bMethodSuccessful = false;
                        }
                    }
                    else
                    {
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_CheckFIRMW)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Failed to read Firmware version from EEPROM.");
                        }
                        // If no attempt returned a good reply, the method fails, even though the
                        // calibration points were already stored.
                        bMethodSuccessful = false;
                    }
                } // if (bMethodSuccessful)


                //------------------------------------------------
                // If bMethodSuccessful is false, the event handler in the calling function will take note and abort.

                if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_ANS)
                {
                    // This pause for sensor Five happens only when one of the debug flags above is
                    // set, so turning debugging on or off changes the timing for that sensor.
                    if (SensorNumberIncoming == enumSensorNumber.Five)
                        Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset);

                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM():  SensorNumberIncoming = " + SensorNumberIncoming.ToString() + " .Exiting with");
                    // Prints slots 1 to 16 in the same X, Y order in which pass k filled them.
                    for (int SensorAngle_Iterator = 0; SensorAngle_Iterator < 8; SensorAngle_Iterator++)
                    {
                        {
                            Console.WriteLine("faAccInterpolationPoint[" + (2 * SensorAngle_Iterator + 1).ToString() + "]" + faAccInterpolationPoint[2 * SensorAngle_Iterator + 1].ToString());
                            Console.WriteLine("faAccInterpolationPoint[" + (2 * SensorAngle_Iterator + 2).ToString() + "]" + faAccInterpolationPoint[2 * SensorAngle_Iterator + 2].ToString());
                        }
                    }

                }

                // This is the single normal exit. It copies the final result, which is false after
                // a failed uniformity check, battery read, store or firmware step.
                _bMethodSuccessful = bMethodSuccessful;
                return;
            }
            catch (Exception Ex)
            {
                // Any exception fails the method. Unlike the early returns, this path also calls
                // EEPROM_Read with false and the shared array, which may hold a mix of values from
                // this call and an earlier one.
                _bMethodSuccessful = false;

                // The exception text is built here and discarded; it is printed only when a debug
                // flag is set.
                Ex.ToString();
                if (bDEBUG_AIP_EEPROM || bDEBUG_ExOnly || bDEBUG_ReadAcc)
                {
                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception");
                    Console.WriteLine(Ex.ToString());
                }

                // Passes sender through unchanged and tells the supervisor that the read failed.
                demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read(sender, false, faAccInterpolationPoint);
                return;

            } // end catch (Exception Ex)


        }
    }
}
