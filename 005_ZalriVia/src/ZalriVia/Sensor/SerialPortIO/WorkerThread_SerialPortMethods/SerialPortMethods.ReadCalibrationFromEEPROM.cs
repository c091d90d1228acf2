/*
 * Reads one sensor's calibration record from its EEPROM one byte at a time over the serial link,
 * checks it, and passes it to settings storage and to the serial-port supervisor. Every byte is
 * fetched by SendCommand with command Seven inside the same retry loop. Results travel through
 * static class state: the address arrays, the ReadCommandReturn buffer, bCommandSuccessful, the
 * shared faAccInterpolationPoint array and its per-sensor copies, and the temperature-offset and
 * FW_Sensor fields. The order is fixed: sixteen accelerometer values from page 2 bytes 0–31, the
 * temperature offset from bytes 98–99, an all-equal check, the battery read, storage plus
 * EEPROM_Read, then the firmware byte. The outcome is returned through _bMethodSuccessful.
 */
#define NDEBUG

using System;
using System.Windows.Forms;
using System.Threading;
using OpenNETCF.IO.Serial;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortSupervisor;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;

//! Namespace for class SerialPortMethods.
namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
  //! A collection of static methods utilized by class WorkerThread_SerialPortSupervisor.
  internal static partial class SerialPortMethods
  {
        //! PURPOSE: To read the battery voltage from (1) Adapter and (2) sensor, that are powered on when sending this command.
        private static void ReadAccelerometerInterpolationPoints_BatteryVoltage_AndTempOFFSET_FromEEPROM(enumSensorNumber SensorNumberIncoming, ref DemandAllSensorData_Input demandAllSensorData_Input, ref System.Object sender, ref System.Boolean _bMethodSuccessful)
        {
            // The try spans the whole method, so an exception from any read, conversion, storage
            // or supervisor call ends in the catch at the bottom. That catch reports failure and
            // calls EEPROM_Read with false. The explicit early returns after failed serial reads
            // do not make that callback; they only set _bMethodSuccessful to false.
            try
            {
                // bSuccess collects the outcome of the later stages and is copied into
                // _bMethodSuccessful before each early return and once at the end. Serial read
                // failures return at once. An uncalibrated sensor, a failed battery read, a failed
                // store or a missing firmware reply only clear it and let the method run on to its
                // end.
                Boolean bSuccess = true;

                // Debug output only. What is printed here does not affect the reads or the result.
                if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                {
                    Console.WriteLine("\n *   *   *   *   *   *   *   *   *   *   *   *");
                    Console.WriteLine("\n   *   *   *   *   *   *   *   *   *   *   * ");
                    Console.WriteLine("\nEntering  ReadAccelerometerInterpolationPointsFromEEPROM(). SensorNumberIncoming = " + SensorNumberIncoming.ToString());
                }

                // The temperature offset sits at page 2, bytes 98 and 99. Each array is the
                // two-byte address pair handed to SendCommand. Byte 98 is read first and becomes
                // the high byte when the pair is combined in the storage switch further down.
                Byte[] baTemp_MSB_Address = new Byte[2]{2,98};
                Byte[] baTemp_LSB_Address = new Byte[2]{2,99};
                // baTempOffset[0] receives the byte from address 98 and baTempOffset[1] the byte
                // from address 99. They are placed in swapped order when converted, so index 0
                // ends up as the high byte.
                Byte[] baTempOffset = new Byte[2];

                // Set to the sensor number 1–6 by the switch below and later passed to
                // Store_FirmwareVersion so the firmware byte is filed against this sensor. It
                // stays -1 when the incoming number matches none of the cases.
                int iNumberOfSensorsAcrossSystem = -1;
                // The angle state chooses which four-byte EEPROM block the next pass of the read
                // loop uses. It is set to Deg_0 again inside the sensor branch just before the
                // loop starts.
                enumSensorAngle_Calibration enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_0;

                // Check Coordinator (Sensor #0).
                if (((int)SensorNumberIncoming) != (int)SerialPortMethods.enumSensorNumber.Zero)
                {
                    bSuccess = true;
                    // Slot 0 of the shared faAccInterpolationPoint array is used as a tag holding
                    // the sensor number, while slots 1–16 receive the calibration values. After
                    // the battery read, the storage step looks at this tag to decide which
                    // per-sensor array to fill and which sensor to name when storing.
                    switch (SensorNumberIncoming)
                    {
                        case SerialPortMethods.enumSensorNumber.One:
                        {
                            // Sensor One tags slot 0 with 1. The later storage step then copies
                            // the whole array into faAccInterpolationPoint_Sensor1.
                            faAccInterpolationPoint[0] = 1;     // To allow setting up communication threads properly in class SerialPortSupervisor
                            iNumberOfSensorsAcrossSystem = 1;   // To allow calibration values to be stored to disk.
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Two:
                        {
                            faAccInterpolationPoint[0] = 2;
                            iNumberOfSensorsAcrossSystem = 2;
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Three:
                        {
                            faAccInterpolationPoint[0] = 3;
                            iNumberOfSensorsAcrossSystem = 3;
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Four:
                        {
                            faAccInterpolationPoint[0] = 4;
                            iNumberOfSensorsAcrossSystem = 4;
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Five:
                        {
                            faAccInterpolationPoint[0] = 5;
                            iNumberOfSensorsAcrossSystem = 5;
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Six:
                        {
                            faAccInterpolationPoint[0] = 6;
                            iNumberOfSensorsAcrossSystem = 6;
                            break;
                        }
                        // A sensor number outside One–Six tags slot 0 with -1 and leaves
                        // iNumberOfSensorsAcrossSystem at -1. The EEPROM reads below are still
                        // sent for that number, but no per-sensor branch in the storage step
                        // matches -1, so nothing is copied or stored there.
                        default:
                        {
                            faAccInterpolationPoint[0] = -1;
                            break;
                        }
                    }
                        
                    // Initialize
                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_0;
                    if (bDEBUG_AIP_EEPROM)
                    {
                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): SensorAngle == 0");
                    }
                    // Modify at the end of method.
                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;        // page 2
                    // The address fields are static arrays that the loop advances in place, so
                    // they must be reset to the first block here. Otherwise a previous call would
                    // leave them on bytes 28–31 and the first pass would read the wrong block.
                    // Each block is laid out as X high byte, X low byte, Y high byte, Y low byte.
                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0;        // byte 0
                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 1;
                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 2;
                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 3;

                    // There are eight passes, one per 45-degree calibration angle. Pass j14 reads
                    // page 2 bytes 4*j14 to 4*j14+3 and writes slots 2*j14+1 and 2*j14+2. Example:
                    // j14 = 3 reads bytes 12–15 and fills slots 7 (X) and 8 (Y). All sixteen
                    // values must arrive, or the method returns early.
                    for (Int32 j14 = 0; j14 < 8; j14++)
                    {
                        // The attempt limit is the value of
                        // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, used here as a count
                        // of tries. Each failed try is followed by a pause of
                        // iSleepTimeInMSBetweenEEPROMcommands, so the longest wait per byte is
                        // roughly that count times the pause. If the count is zero, no attempt is
                        // made and bCommandSuccessful keeps the value it last held.
                        for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            // Command Seven is sent with a page and byte address, and the byte
                            // read back arrives in ReadCommandReturn[1]. ReadCommandReturn is a
                            // shared buffer that the next call overwrites, so the wanted byte is
                            // copied into its own field straight away.
                            bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0], Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1], 0, 0, 0, ref ReadCommandReturn);
                            if (bCommandSuccessful)
                            {
                                // AccX_Byte1 is the high byte of the X value for this angle. It is
                                // combined with AccX_Byte2 once all four bytes of the block have
                                // arrived.
                                AccX_Byte1 = ReadCommandReturn[1];
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte1 successful");
                                    // Dumps all four reply bytes in hexadecimal. The method itself
                                    // only uses index 1 of this reply.
                                    Console.WriteLine(" ReadCommandReturn  [0]= {0:X}", ReadCommandReturn[0]);
                                    Console.WriteLine(" ReadCommandReturn  [1]= {0:X}", ReadCommandReturn[1]);
                                    Console.WriteLine(" ReadCommandReturn  [2]= {0:X}", ReadCommandReturn[2]);
                                    Console.WriteLine(" ReadCommandReturn  [3]= {0:X}", ReadCommandReturn[3]);
                                }
                                // The break leaves the retry loop with bCommandSuccessful true,
                                // which the check after the loop relies on to move on to the next
                                // byte.
                                break;
                            }
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte1 failed.");
                            }
                            // The pause follows only a failed attempt, giving the link time before
                            // the same address is asked for again.
                            System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                        }
                        // After the retry loop, bCommandSuccessful holds the result of the last
                        // attempt made. False means every attempt for this byte failed.
                        if (!bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                            }
                            // Any byte that cannot be read ends the method here with a false
                            // result. faAccInterpolationPoint keeps whatever slots were already
                            // filled, and neither storage nor the EEPROM_Read callback runs on
                            // this path.
                            bSuccess = false;
                            _bMethodSuccessful = bSuccess;
                            return;
                        }
                        else
                        {
                            for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                            {
                                // Second byte of the block: the X low byte, one address after the
                                // X high byte, read with the same retry pattern.
                                bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0], Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1], 0, 0, 0, ref ReadCommandReturn);
                                if (bCommandSuccessful)
                                {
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
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccX_Byte2 failed.");
                                }
                                System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            // A failure on the X low byte aborts the same way. Slots filled by
                            // earlier passes remain in the shared array.
                            if (!bCommandSuccessful)
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                                }
                                bSuccess = false;
                                _bMethodSuccessful = bSuccess;
                                return;
                            }

                            for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                            {
                                // Third byte of the block: the Y high byte, two addresses after
                                // the start of the block.
                                bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0], Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1], 0, 0, 0, ref ReadCommandReturn);
                                if (bCommandSuccessful)
                                {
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
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccY_Byte1 failed.");
                                }
                                System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            // A failure on the Y high byte aborts without touching the slots for
                            // this pass.
                            if (!bCommandSuccessful)
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                                }
                                bSuccess = false;
                                _bMethodSuccessful = bSuccess;
                                return;
                            }

                            for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                            {
                                // Fourth byte of the block: the Y low byte, the last address of
                                // the block.
                                bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0], Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1], 0, 0, 0, ref ReadCommandReturn);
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
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): READ AccY_Byte2 failed.");
                                }
                                System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                            }
                            // A failure on the last byte of the block also aborts. The slots for
                            // this pass are only written after all four bytes have been read.
                            if (!bCommandSuccessful)
                            {
                                if (bDEBUG_AIP_EEPROM)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                                }
                                bSuccess = false;
                                _bMethodSuccessful = bSuccess;
                                return;
                            }

                            // Get calibration points: (1) Raw AngleSensedByAccelerometerX  (2) Raw AngleSensedByAccelerometerY  
                            // Convert 16-bit unsigned to 16-bit signed.
                            faAccInterpolationPoint[2*j14 + 1] = (BitConverter.ToUInt16(new byte[2] { AccX_Byte2, AccX_Byte1 } , 0) - fOffset_16bitUnsignedToSigned);
                            // BitConverter.ToUInt16 on the pair {low, high} gives high*256 + low
                            // on a little-endian platform, and fOffset_16bitUnsignedToSigned is
                            // then subtracted to shift the value into a signed range. Example: a
                            // high byte of 0x01 and a low byte of 0x2C give 0x012C = 300 before
                            // the subtraction. Pass 0 fills slots 1 and 2; pass 7 fills slots 15
                            // and 16.
                            faAccInterpolationPoint[2*j14 + 2] = (BitConverter.ToUInt16(new byte[2] { AccY_Byte2, AccY_Byte1 } , 0) - fOffset_16bitUnsignedToSigned);

                            // Step 45 degrees
                            switch (enumSensorAngle)
                            {
                                // The first switch advances the angle one 45-degree step per pass.
                                // Deg_0 goes to Deg_45, and so on up to Deg_270, which goes to
                                // Deg_315.
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_0:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_45;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_45:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_90;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_90:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_135;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_135:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_180;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_180:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_225;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_225:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_270;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_270:
                                {
                                    enumSensorAngle = SerialPortMethods.enumSensorAngle_Calibration.Deg_315;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_315:
                                {
                                    // Deg_315 has no successor and keeps its value. The eighth
                                    // pass therefore sets bytes 28–31 again in the next switch,
                                    // after they have already been read, and the loop then ends.
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.EXIT_LOOP:
                                {
                                    // EXIT_LOOP and any other value leave the angle as it is.
                                    // Within this method the angle only ever takes values from
                                    // Deg_0 to Deg_315.
                                    break;
                                }
                                default:
                                {
                                    break;
                                }
                            }  // End switch.

                            // The second switch sets the addresses for the next pass from the
                            // angle just chosen. Angle index n (0 for 0°, 1 for 45°, … 7 for 315°)
                            // maps to page 2 bytes 4n to 4n+3. Trace: after pass 0 the angle is
                            // 45°, so pass 1 reads bytes 4–7.
                            switch (enumSensorAngle)
                            {
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_0:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 0");
                                    }
                                    // For next time
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;        // page 2
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 0;        // byte 0
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 1;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 3;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_45:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 45");
                                    }
                                    // The 45° block, bytes 4–7, is read by pass 1 and fills slots
                                    // 3 and 4.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 4;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 5;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 6;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 7;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_90:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 90");
                                    }
                                    // The 90° block, bytes 8–11, is read by pass 2 and fills slots
                                    // 5 and 6.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 8;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 9;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 10;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 11;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_135:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 135");
                                    }
                                    // The 135° block, bytes 12–15, is read by pass 3 and fills
                                    // slots 7 and 8.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 12;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 13;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 14;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 15;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_180:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 180");
                                    }
                                    // The 180° block, bytes 16–19, is read by pass 4 and fills
                                    // slots 9 and 10.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 16;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 17;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 18;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 19;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_225:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 225");
                                    }
                                    // The 225° block, bytes 20–23, is read by pass 5 and fills
                                    // slots 11 and 12.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 20;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 21;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 22;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 23;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_270:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 270");
                                    }
                                    // The 270° block, bytes 24–27, is read by pass 6 and fills
                                    // slots 13 and 14.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 24;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 25;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 26;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 27;
                                    break;
                                }
                                case SerialPortMethods.enumSensorAngle_Calibration.Deg_315:
                                {
                                    if (bDEBUG_AIP_EEPROM)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM() for-loop: SensorAngle == 315");
                                    }
                                    // The 315° block, bytes 28–31, is read by pass 7 and fills
                                    // slots 15 and 16. It is also the block the address fields
                                    // hold when the method ends.
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_1_InterpolationPoint_EEPROMaddress[1] = 28;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_X_Byte_2_InterpolationPoint_EEPROMaddress[1] = 29;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_1_InterpolationPoint_EEPROMaddress[1] = 30;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[0] = 2;
                                    Acc_Y_Byte_2_InterpolationPoint_EEPROMaddress[1] = 31;
                                    break;
                                }
                                default:
                                {
                                    // This is a catch for "EXIT_LOOP"
                                    break;
                                }
                            }  // End switch
                        }
                    }  // End for j14


                    // Read Temperature offset MSB and LSB
                    if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                    {
                        // The temperature offset is read only after all sixteen accelerometer
                        // values have arrived, using the same retry-then-abort pattern as the loop
                        // above.
                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Starting to read temperature offset...");
                    }
                
                    // Byte #1
                    for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        // Reads page 2 byte 98, which becomes the high byte of the offset.
                        bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, baTemp_MSB_Address[0], baTemp_MSB_Address[1], 0, 0, 0, ref ReadCommandReturn);
                        if (bCommandSuccessful)
                        {
                            baTempOffset[0] = ReadCommandReturn[1];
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
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Read temperature offset byte# 1 of 2 failed.");
                        }
                        System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    // Failing here returns before the points are checked or stored, even though
                    // all sixteen values were read. Nothing reaches storage or the supervisor on
                    // this path.
                    if (!bCommandSuccessful)
                    {
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                        }
                        bSuccess = false;
                        _bMethodSuccessful = bSuccess;
                        return;
                    }

                    // Byte #2
                    for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        // Reads page 2 byte 99, which becomes the low byte of the offset.
                        bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, baTemp_LSB_Address[0], baTemp_LSB_Address[1], 0, 0, 0, ref ReadCommandReturn);
                        if (bCommandSuccessful)
                        {
                            baTempOffset[1] = ReadCommandReturn[1];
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
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Read temperature offset byte# 2 of 2 failed.");
                        }
                        System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                    }
                    // A failure on the low byte aborts the same way, with the accelerometer values
                    // left only in the shared array.
                    if (!bCommandSuccessful)
                    {
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Aborting method");
                        }
                        bSuccess = false;
                        _bMethodSuccessful = bSuccess;
                        return;
                    }

                    // Store Temperature offsets                    
                    switch (SensorNumberIncoming)
                    {
                        case SerialPortMethods.enumSensorNumber.Zero:    // Coordinator doesn't have one.
                        {
                            break;
                        }
                        // Each sensor number has its own temperature-offset field and its own
                        // settings string, and the converted offset is kept in the field and
                        // handed to StoreTemperatureOffset together with that string.
                        case SerialPortMethods.enumSensorNumber.One:
                        {
                            // The pair is given as {byte 99, byte 98}, so byte 98 becomes the high
                            // byte on a little-endian platform. Example: 0x00 at 98 and 0x64 at 99
                            // give 100, and fOffset_16bitUnsignedToSigned is then subtracted, the
                            // same conversion used for the accelerometer values.
                            fTemperatureOffset_Sensor1 = BitConverter.ToUInt16(new byte[2] { baTempOffset[1], baTempOffset[0] }, 0) - fOffset_16bitUnsignedToSigned;
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BoomSensorString, fTemperatureOffset_Sensor1);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor1 = " + fTemperatureOffset_Sensor1.ToString());
                            }
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Two:
                        {
                            // Sensor Two follows the same conversion, stored under
                            // PitchRollCompassSensorString.
                            fTemperatureOffset_Sensor2 = BitConverter.ToUInt16(new byte[2] { baTempOffset[1], baTempOffset[0] }, 0) - fOffset_16bitUnsignedToSigned;
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.PitchRollCompassSensorString, fTemperatureOffset_Sensor2);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor2 = " + fTemperatureOffset_Sensor2.ToString());
                            }
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Three:
                        {
                            // Sensor Three follows the same conversion, stored under
                            // ArticBoomSensorString.
                            fTemperatureOffset_Sensor3 = BitConverter.ToUInt16(new byte[2] { baTempOffset[1], baTempOffset[0] }, 0) - fOffset_16bitUnsignedToSigned;
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArticBoomSensorString, fTemperatureOffset_Sensor3);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor3 = " + fTemperatureOffset_Sensor3.ToString());
                            }
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Four:
                        {
                            // Sensor Four follows the same conversion, stored under
                            // ArmLaserSensorString.
                            fTemperatureOffset_Sensor4 = BitConverter.ToUInt16(new byte[2] { baTempOffset[1], baTempOffset[0] }, 0) - fOffset_16bitUnsignedToSigned;
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.ArmLaserSensorString, fTemperatureOffset_Sensor4);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor4 = " + fTemperatureOffset_Sensor4.ToString());
                            }
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Five:
                        {
                            // Sensor Five follows the same conversion, stored under
                            // BucketSensorString.
                            fTemperatureOffset_Sensor5 = BitConverter.ToUInt16(new byte[2] { baTempOffset[1], baTempOffset[0] }, 0) - fOffset_16bitUnsignedToSigned;
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.BucketSensorString, fTemperatureOffset_Sensor5);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor5 = " + fTemperatureOffset_Sensor5.ToString());
                            }
                            break;
                        }
                        case SerialPortMethods.enumSensorNumber.Six:
                        {
                            // Sensor Six follows the same conversion, stored under
                            // TiltBucketSensorString.
                            fTemperatureOffset_Sensor6 = BitConverter.ToUInt16(new byte[2] { baTempOffset[1], baTempOffset[0] }, 0) - fOffset_16bitUnsignedToSigned;
                            bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreTemperatureOffset(demandAllSensorData_Input.mainMenuForm.ex.TiltBucketSensorString, fTemperatureOffset_Sensor6);
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ANS)
                            {
                                Console.WriteLine("\n---fTemperatureOffset_Sensor6 = " + fTemperatureOffset_Sensor6.ToString());
                            }
                            break;
                        }
                        default:
                        {
                            // Should never get to here
                            break;
                        }
                    }  // End switch

                    // All interpolation points equal: sensor is not calibrated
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
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc ||  bDEBUG_AIP_EEPROM || bDEBUG_ExOnly || bDEBUG_ANS)  
                        {
                            Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Sensor is NOT calibrated. Returning 'false'");
                        }
                        // If every value read for slots 1–16 is the same, for instance because
                        // every byte in the block held 0xFF, this branch is taken. bSuccess is
                        // cleared without an early return, so the battery read, the storage of the
                        // points and the firmware read are all skipped, and the method reports
                        // false at the end.
                        bSuccess = false;
                    }
                    else
                    {
                        // Read battery voltage and save it to SD card
                        ReadBatteryVoltageOfSingleSensorAndSaveToDisk(ref demandAllSensorData_Input, SensorNumberIncoming, ref bCommandSuccessful);

                        // The battery read reports through bCommandSuccessful by ref. Only a
                        // successful battery read lets the accelerometer points go on to storage
                        // and to the supervisor.
                        if (bCommandSuccessful)
                        {
                            if (bDEBUG_AIP_EEPROM)
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): calling serialPortSupervisor.EEPROM_Read(). faAccInterpolationPoint[0] = " + faAccInterpolationPoint[0].ToString());
                            }

                            // Slot 0, set from the sensor number at the start, selects the
                            // per-sensor array. The whole shared array, tag and sixteen values, is
                            // copied element by element, so a later call that refills
                            // faAccInterpolationPoint leaves this sensor's copy alone. The
                            // per-sensor array must be at least as long as the shared one, or the
                            // copy throws into the catch below.
                            if (faAccInterpolationPoint[0] == 1)
                            {
                                for (int j7 = 0; j7 < faAccInterpolationPoint.Length; j7++)
                                {
                                    faAccInterpolationPoint_Sensor1[j7] = faAccInterpolationPoint[j7];
                                }
                                
                                // The sensor's copy must be stored first. Only when
                                // StoreAccCalibrationValues reports success is the supervisor told
                                // through EEPROM_Read with true and that copy. On failure bSuccess
                                // is cleared and no EEPROM_Read call is made from this branch.
                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber.One, faAccInterpolationPoint_Sensor1);
                                if (bCommandSuccessful)
                                {
                                    // The sender received by ref is forwarded as the first
                                    // argument. The array passed is the sensor's own copy, not the
                                    // shared array that the next call will refill.
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, true, faAccInterpolationPoint_Sensor1);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bSuccess = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 2)
                            {
                                // Sensor Two follows the same copy-store-notify steps as sensor
                                // One, using faAccInterpolationPoint_Sensor2.
                                for (int j9 = 0; j9 < faAccInterpolationPoint.Length; j9++)
                                {
                                    faAccInterpolationPoint_Sensor2[j9] = faAccInterpolationPoint[j9];
                                }

                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber.Two, faAccInterpolationPoint_Sensor2);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, true, faAccInterpolationPoint_Sensor2);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bSuccess = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 3)
                            {
                                // Sensor Three follows the same copy-store-notify steps, using
                                // faAccInterpolationPoint_Sensor3.
                                for (int j11 = 0; j11 < faAccInterpolationPoint.Length; j11++)
                                {
                                    faAccInterpolationPoint_Sensor3[j11] = faAccInterpolationPoint[j11];
                                }

                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber.Three, faAccInterpolationPoint_Sensor3);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, true, faAccInterpolationPoint_Sensor3);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bSuccess = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 4)
                            {
                                // Sensor Four follows the same copy-store-notify steps, using
                                // faAccInterpolationPoint_Sensor4.
                                for (int j13 = 0; j13 < faAccInterpolationPoint.Length; j13++)
                                {
                                    faAccInterpolationPoint_Sensor4[j13] = faAccInterpolationPoint[j13];
                                }

                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber.Four, faAccInterpolationPoint_Sensor4);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, true, faAccInterpolationPoint_Sensor4);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bSuccess = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 5)
                            {
                                // Sensor Five follows the same copy-store-notify steps, using
                                // faAccInterpolationPoint_Sensor5. This j14 is a new loop
                                // variable, separate from the read loop above.
                                for (int j14 = 0; j14 < faAccInterpolationPoint.Length; j14++)
                                {
                                    faAccInterpolationPoint_Sensor5[j14] = faAccInterpolationPoint[j14];
                                }

                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber.Five, faAccInterpolationPoint_Sensor5);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, true, faAccInterpolationPoint_Sensor5);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bSuccess = false;
                                }
                            }
                            else if (faAccInterpolationPoint[0] == 6)
                            {
                                // Sensor Six follows the same copy-store-notify steps, using
                                // faAccInterpolationPoint_Sensor6.
                                for (int j16 = 0; j16 < faAccInterpolationPoint.Length; j16++)
                                {
                                    faAccInterpolationPoint_Sensor6[j16] = faAccInterpolationPoint[j16];
                                }

                                bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.StoreAccCalibrationValues(SerialPortMethods.enumSensorNumber.Six, faAccInterpolationPoint_Sensor6);
                                if (bCommandSuccessful)
                                {
                                    demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, true, faAccInterpolationPoint_Sensor6);
                                }
                                else
                                {
                                    if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc)
                                    {
                                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): ExcavatorSettingsIO.StoreAccCalibrationValues() failed. Returning 'false'");
                                    }
                                    bSuccess = false;
                                }
                            }                           
                        } // Read battery voltage
                        else
                        {
                            if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_AIP_EEPROM || bDEBUG_ExOnly || bDEBUG_ANS)  
                            {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Failed to read battery voltage. Returning 'false'");
                            }
                            // When the battery read fails, the points read from the EEPROM are
                            // neither copied nor stored, and the firmware step below is skipped
                            // because bSuccess is now false.
                            bSuccess = false;
                        }
                    }

                } //End if SensorNumberIncoming != 0 (Coordinator)
                else
                {
                    // Sensor Zero skips every EEPROM read and reports false. The firmware step
                    // below is skipped too, because it runs only while bSuccess is true.
                    bSuccess = false;
                    if (bDEBUG_AIP_EEPROM || bDEBUG_ExOnly)
                    {
                        Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Trying to read accelerometer value of Coordinator or sensor is not installed.");
                    }
                }  // End if/else SensorNumberIncoming != 0


                // Read software version, in a similar manner to how the temperature offset was read.
                // Must do now since settings will now be stored to EEPROM, and therefore packet format will change, and blocking methods will not work.
                if (bSuccess)
                {
                    // Read firmware version
                    Byte[] baFirmwareVersion = new Byte[2];
                    // Read from the very last EEPROM byte
                    Boolean bReadCompleted = false;
                    // Unlike the loops above, this loop does not break on success. Instead,
                    // bReadCompleted makes the remaining iterations do nothing, so they neither
                    // send commands nor sleep. A pause follows only a failed or rejected reply.
                    for (int i = 0; i < WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        if (!bReadCompleted)
                        {
                            // Reads page 0 byte 99 and, unlike the other reads, passes
                            // demandAllSensorData_Input.offset as the last argument. A reply is
                            // accepted only when SendCommand succeeded and ReadCommandReturn[2] is
                            // zero; anything else counts as a miss and is retried.
                            bCommandSuccessful = SendCommand(WorkerThread_SerialPortMethods.SerialPortMethods.enumCommandNumber.Seven, SensorNumberIncoming, 0, 99, 0, 0, demandAllSensorData_Input.offset, ref ReadCommandReturn);
                            // Ignore any CRC error
                            if (bCommandSuccessful && (ReadCommandReturn[2] == 0x00))
                            {
                                if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_CheckFIRMW)
                                {
                                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): baFirmwareVersion[1] = {0:X}", ReadCommandReturn[1]);
                                }
                                // Only index 1 of baFirmwareVersion is ever filled, so index 0
                                // stays zero. The single byte is what gets kept in the per-sensor
                                // field and stored to disk.
                                baFirmwareVersion[1] = ReadCommandReturn[1];

                                // Assign w.r.t the sensor number                        
                                switch (SensorNumberIncoming)
                                {
                                    // Each FW_Sensor field keeps the firmware byte for one sensor
                                    // number. A number outside One–Six matches no case, so no
                                    // field is set, although the byte is still passed to
                                    // Store_FirmwareVersion below.
                                    case SerialPortMethods.enumSensorNumber.One:
                                    {
                                        FW_Sensor1 = baFirmwareVersion[1];
                                        break;
                                        }
                                    case SerialPortMethods.enumSensorNumber.Two:
                                    {
                                        FW_Sensor2 = baFirmwareVersion[1];
                                        break;
                                        }
                                    case SerialPortMethods.enumSensorNumber.Three:
                                    {
                                        FW_Sensor3 = baFirmwareVersion[1];
                                        break;
                                        }
                                    case SerialPortMethods.enumSensorNumber.Four:
                                    {
                                        FW_Sensor4 = baFirmwareVersion[1];
                                        break;
                                        }
                                    case SerialPortMethods.enumSensorNumber.Five:
                                    {
                                        FW_Sensor5 = baFirmwareVersion[1];
                                        break;
                                        }
                                    case SerialPortMethods.enumSensorNumber.Six:
                                    {
                                        FW_Sensor6 = baFirmwareVersion[1];
                                        break;
                                        }
                                    default:
                                    {
                                        break;
                                    }
                                } // End switch
                                bReadCompleted = true;
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSBetweenEEPROMcommands);
                            }
                        }
                    } // End for i (firmware)

                    // Save firmware to disk if read successfully
                    if (bReadCompleted)
                    {
                        // iNumberOfSensorsAcrossSystem carries the sensor number chosen at the
                        // start, so the byte is stored against this sensor, or against -1 when no
                        // case matched. A failed store clears bSuccess, but the FW_Sensor field
                        // already holds the value.
                        bCommandSuccessful = demandAllSensorData_Input.mainMenuForm.ex.Store_FirmwareVersion(iNumberOfSensorsAcrossSystem, baFirmwareVersion[1]);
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
                                bSuccess = false;
                            }
                    }
                    else
                    {
                        if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_CheckFIRMW)
                        {
                                Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception. Failed to read Firmware version from EEPROM.");
                        }
                        // If no accepted reply came within the attempt limit, the method reports
                        // false. The calibration points stored earlier and the EEPROM_Read(true)
                        // already sent stay in effect.
                        bSuccess = false;
                    }
                } // End if bSuccess (firmware)


                // This block runs only when one of the debug flags is set, and that includes the
                // pause for sensor Five. With every flag off, the method returns without that
                // wait.
                if (bDEBUG_AIP_EEPROM || bDEBUG_ReadAcc || bDEBUG_ANS)
                {
                    // Try and allow sensors to reset properly
                    if (SensorNumberIncoming == SerialPortMethods.enumSensorNumber.Five)
                    {
                        Thread.Sleep(WorkerThread_SerialPortMethods.SerialPortMethods.iSleepTimeInMSRequiredByASensorToAwakeAfterReset); // Needs about a second to awake fully
                    }
                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM():  SensorNumberIncoming = " + SensorNumberIncoming.ToString() + " .Exiting with");
                    // Prints slots 1–16 as X and Y pairs, one pair per calibration angle, in the
                    // same order the read loop filled them.
                    for (int j17 = 0; j17 < 8; j17++)
                    {
                        Console.WriteLine("faAccInterpolationPoint[" + (2 * j17 + 1).ToString() + "]" + faAccInterpolationPoint[2*j17 + 1].ToString());
                        Console.WriteLine("faAccInterpolationPoint[" + (2 * j17 + 2).ToString() + "]" + faAccInterpolationPoint[2*j17 + 2].ToString());
                    }
                }
                // This is the one place a normal run hands bSuccess to the caller. Every early
                // return before it has already set _bMethodSuccessful to false itself.
                _bMethodSuccessful = bSuccess;
            }
            catch (Exception ex)
            {
                // Any exception lands here, including one thrown by the storage calls, the array
                // copies or EEPROM_Read itself. The result is false, and the supervisor then
                // receives EEPROM_Read with false and the shared array, which may be only partly
                // filled. If EEPROM_Read threw on the success path, it is called a second time
                // here.
                _bMethodSuccessful = false;
                ex.ToString();
                if (bDEBUG_AIP_EEPROM || bDEBUG_ExOnly || bDEBUG_ReadAcc)
                {
                    Console.WriteLine("\nReadAccelerometerInterpolationPointsFromEEPROM(): Exception");
                    Console.WriteLine(ex.ToString());
                }
                demandAllSensorData_Input.serialPortSupervisor.EEPROM_Read((System.Object)sender, false, faAccInterpolationPoint);
            }
        }  // End method.
  }  // End class.
}  // End namespace.
