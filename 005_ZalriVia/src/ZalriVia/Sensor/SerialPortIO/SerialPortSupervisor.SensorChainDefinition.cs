/*
 * Loads sensor-chain settings and stored accelerometer calibration into this form's fields.
 * DefineSensorChain first asks mainMenuForm which of six chain positions hold an installed sensor,
 * then picks the last chain address from position six alone. It reads a firmware version from disk
 * for each installed position. For each of the six positions it then copies sixteen stored X/Y
 * accelerometer readings, at eight angles 45 degrees apart, into that position's slot of the angle
 * arrays. All disk reads go through mainMenuForm.ex, a failed calibration read sets one shared
 * fallback flag instead of stopping the method, and console tracing is gated by bDEBUG_DSC and
 * bDEBUG_ExOnly.
 */
#region Using directives

using System.Windows.Forms;
using System;
using System.Drawing.Imaging;
using ZalriVia.Sensor;
using ZalriVia.Sensor.SerialPortIO;

using System.IO.Ports;


using System.Net.Sockets;
using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Sensor;

#endregion
namespace ZalriVia.Sensor.SerialPortIO
{
	#region Class: SerialPortSupervisor
	public partial class SerialPortSupervisor  : ZalriViaForm
	#endregion
    {

        // ------------------------------------------------------------------------
        // ----------------- Method DefineSensorChain -------------------
        // ------------------------------------------------------------------------
        internal void DefineSensorChain(bool bCalibrateASensor, enumTypeOfSensor TypeOfSensorToCalibrate) {

            // Entry trace. The call that follows fills SensorOneIs through SensorSixIs by ref from
            // the main menu form. Everything below reads those six fields, so this must run before
            // the address choice and the firmware reads. The fields also stay set for any later
            // code on this form.
            if (bDEBUG_DSC) {
                System.Console.WriteLine("\nDefineSensorChain() entered.");
            }

            // Call mainMenuForm.CheckWhichSensorsTheUserHasInstalledAndEnabled
            mainMenuForm.CheckWhichSensorsTheUserHasInstalledAndEnabled(ref SensorOneIs, 
                ref SensorTwoIs, 
                ref SensorThreeIs, 
                ref SensorFourIs, 
                ref SensorFiveIs, 
                ref SensorSixIs);

            // Set AddressOfLastSensorInChain
            if (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                // Sensor6 not installed so Sensor5 must be the last one in the chain.
                AddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
            } else {
                // The choice looks only at position six. Any value other than
                // NOT_INSTALLED_SO_EXIT gives Six, and positions one to four play no part. For
                // example, with sensors installed at one to three and none at four to six, the
                // result is still Five even though position five is empty.
                AddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
            }

            // Exchange "FW_SensorXX_ReadFromDisk" val.set
            if (SensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                // Firmware for position 1 is read only when that position is installed, and the
                // result comes back by ref into FW_Sensor1_ReadFromDisk. A false return is only
                // traced. The method does not stop, and it does not mark the failure anywhere that
                // later code could check.
                if (!mainMenuForm.ex.Read_FirmwareVersion(1, ref FW_Sensor1_ReadFromDisk)) {
                    // Either debug switch enables this message, so bDEBUG_ExOnly can trace
                    // exchange failures without the rest of the bDEBUG_DSC output.
                    if (bDEBUG_DSC || bDEBUG_ExOnly) {
                        System.Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(1) failed.");
                    }
                }
            }
            // Same pattern for position 2. Each position is checked on its own, so a gap in the
            // chain (for example, two not installed while three is) still lets three's firmware be
            // read.
            if (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                // Position 2's version is returned by ref into FW_Sensor2_ReadFromDisk. A false
                // return leads only to the trace below.
                if (!mainMenuForm.ex.Read_FirmwareVersion(2, ref FW_Sensor2_ReadFromDisk)) {
                    if (bDEBUG_DSC || bDEBUG_ExOnly) {
                        System.Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(2) failed.");
                    }
                }
            }
            // Position 3 follows the same rule: read only when installed, and log on failure.
            if (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                if (!mainMenuForm.ex.Read_FirmwareVersion(3, ref FW_Sensor3_ReadFromDisk)) {
                    if (bDEBUG_DSC || bDEBUG_ExOnly) {
                        System.Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(3) failed.");
                    }
                }
            }
            // Position 4 follows the same rule: read only when installed, and log on failure.
            if (SensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                if (!mainMenuForm.ex.Read_FirmwareVersion(4, ref FW_Sensor4_ReadFromDisk)) {
                    if (bDEBUG_DSC || bDEBUG_ExOnly) {
                        System.Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(4) failed.");
                    }
                }
            }
            // Position 5 follows the same rule: read only when installed, and log on failure.
            if (SensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                if (!mainMenuForm.ex.Read_FirmwareVersion(5, ref FW_Sensor5_ReadFromDisk)) {
                    if (bDEBUG_DSC || bDEBUG_ExOnly) {
                        System.Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(5) failed.");
                    }
                }
            }
            // Position 6 is last. After this point the firmware fields for installed positions
            // hold whatever Read_FirmwareVersion returned, and the fields for positions that are
            // not installed are left untouched by this method.
            if (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) {
                if (!mainMenuForm.ex.Read_FirmwareVersion(6, ref FW_Sensor6_ReadFromDisk)) {
                    if (bDEBUG_DSC || bDEBUG_ExOnly) {
                        System.Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(6) failed.");
                    }
                }
            }

            // One 17-entry buffer is shared by all six calibration reads and passed by ref, so
            // each read can fill or replace it. Entries 1 to 16 hold eight X/Y pairs. Entry 0 is
            // never copied into the angle arrays here.
            float[] addrFromFile = new float[17];

            // Exchange "AccCalibrationValues_SensorX" vals.set
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(1)) {
                // Sensor 1's values are fetched only when the stored-to-disk check is true. Unlike
                // the firmware reads, these six calibration blocks do not test
                // SensorOneIs..SensorSixIs, so a stored record is loaded even for a position
                // reported as not installed.
                if (mainMenuForm.ex.READAccCalibrationValues(1, ref addrFromFile)) {
                    // Because the buffer is passed by ref, the reader may hand back an array of
                    // another size. Checking for exactly 17 entries keeps the copies below, which
                    // index up to 16, from going out of range. Any other length sends control to
                    // the fallback-flag branch.
                    if (addrFromFile.Length == 17) {
                        // Chain position p uses element p-1 of each angle array, so sensor 1
                        // writes index 0. In the file layout, angle k*45 degrees takes X from
                        // entry 2k+1 and Y from entry 2k+2. For k=0 (0 degrees) that gives entries
                        // 1 and 2.
                        AccX_When_0deg[0] = addrFromFile[1];
                        AccY_When_0deg[0] = addrFromFile[2];

                        // k=1: 45 degrees takes entries 3 and 4, following the 2k+1 / 2k+2 rule.
                        AccX_When_45deg[0] = addrFromFile[3];
                        AccY_When_45deg[0] = addrFromFile[4];

                        // k=2: 90 degrees takes entries 5 and 6.
                        AccX_When_90deg[0] = addrFromFile[5];
                        AccY_When_90deg[0] = addrFromFile[6];

                        // k=3: 135 degrees takes entries 7 and 8.
                        AccX_When_135deg[0] = addrFromFile[7];
                        AccY_When_135deg[0] = addrFromFile[8];

                        // k=4: 180 degrees takes entries 9 and 10.
                        AccX_When_180deg[0] = addrFromFile[9];
                        AccY_When_180deg[0] = addrFromFile[10];

                        // k=5: 225 degrees takes entries 11 and 12.
                        AccX_When_225deg[0] = addrFromFile[11];
                        AccY_When_225deg[0] = addrFromFile[12];

                        // k=6: 270 degrees takes entries 13 and 14.
                        AccX_When_270deg[0] = addrFromFile[13];
                        AccY_When_270deg[0] = addrFromFile[14];

                        // k=7: 315 degrees takes the last pair, entries 15 and 16. This is why the
                        // buffer needs exactly 17 entries once index 0 is counted.
                        AccX_When_315deg[0] = addrFromFile[15];
                        AccY_When_315deg[0] = addrFromFile[16];


                        // Debug dump of all sixteen values just stored for sensor 1, in the same
                        // angle order as the copies, so a wrong file layout shows up as values
                        // under the wrong angle.
                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor1 read from disk.");

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_0deg[0] = " + AccX_When_0deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_0deg[0] = " + AccY_When_0deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_45deg[0] = " + AccX_When_45deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_45deg[0] = " + AccY_When_45deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_90deg[0] = " + AccX_When_90deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_90deg[0] = " + AccY_When_90deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_135deg[0] = " + AccX_When_135deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_135deg[0] = " + AccY_When_135deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_180deg[0] = " + AccX_When_180deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_180deg[0] = " + AccY_When_180deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_225deg[0] = " + AccX_When_225deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_225deg[0] = " + AccY_When_225deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_270deg[0] = " + AccX_When_270deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_270deg[0] = " + AccY_When_270deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccX_When_315deg[0] = " + AccX_When_315deg[0].ToString());

                            System.Console.WriteLine("Sensor#1: "
                                + "AccY_When_315deg[0] = " + AccY_When_315deg[0].ToString());
                        }
                    } else {
                        // A wrong-length buffer leaves sensor 1's angle slots as they were and
                        // sets the shared fallback flag. Nothing in this method sets the flag back
                        // to false, so one bad sensor leaves it true for the whole run, whatever
                        // the later sensors return.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): Sensor#1: "
                                + "'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                } else {
                    // A failed read sets the EEPROM flag. The angle arrays keep whatever
                    // values they held before the call.
                    bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    // Trace for a read that returned false. The flag set just above is the only
                    // lasting effect.
                    if (bDEBUG_DSC) {
                        System.Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#1 calibration values from disk.");
                    }
                }
            } else {
                // When no calibration is stored, the flag is not set and the arrays are not
                // touched. Only a stored record that fails to load triggers the fallback. A
                // missing record does not.
                if (bDEBUG_DSC) {
                    System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor1 NOT stored on disk.");
                }
            }

            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(2)) {
                // Sensor 2 reuses the same buffer. If this read returns true without replacing the
                // array, the buffer still holds the previous sensor's values, so the length check
                // below passes and those values are copied.
                if (mainMenuForm.ex.READAccCalibrationValues(2, ref addrFromFile)) {
                    if (addrFromFile.Length == 17) {
                        // Sensor 2 writes slot 1 of every angle array. The entry layout is the
                        // same as for sensor 1: odd entries are X, even entries are Y, in
                        // 45-degree steps.
                        AccX_When_0deg[1] = addrFromFile[1];
                        AccY_When_0deg[1] = addrFromFile[2];

                        AccX_When_45deg[1] = addrFromFile[3];
                        AccY_When_45deg[1] = addrFromFile[4];

                        AccX_When_90deg[1] = addrFromFile[5];
                        AccY_When_90deg[1] = addrFromFile[6];

                        AccX_When_135deg[1] = addrFromFile[7];
                        AccY_When_135deg[1] = addrFromFile[8];

                        AccX_When_180deg[1] = addrFromFile[9];
                        AccY_When_180deg[1] = addrFromFile[10];

                        AccX_When_225deg[1] = addrFromFile[11];
                        AccY_When_225deg[1] = addrFromFile[12];

                        AccX_When_270deg[1] = addrFromFile[13];
                        AccY_When_270deg[1] = addrFromFile[14];

                        AccX_When_315deg[1] = addrFromFile[15];
                        AccY_When_315deg[1] = addrFromFile[16];


                        // Full sixteen-value dump for sensor 2 in angle order.
                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor2 read from disk.");

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_0deg[1] = " + AccX_When_0deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_0deg[1] = " + AccY_When_0deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_45deg[1] = " + AccX_When_45deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_45deg[1] = " + AccY_When_45deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_90deg[1] = " + AccX_When_90deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_90deg[1] = " + AccY_When_90deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_135deg[1] = " + AccX_When_135deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_135deg[1] = " + AccY_When_135deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_180deg[1] = " + AccX_When_180deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_180deg[1] = " + AccY_When_180deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_225deg[1] = " + AccX_When_225deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_225deg[1] = " + AccY_When_225deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_270deg[1] = " + AccX_When_270deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_270deg[1] = " + AccY_When_270deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccX_When_315deg[1] = " + AccX_When_315deg[1].ToString());

                            System.Console.WriteLine("Sensor#2: "
                                + "AccY_When_315deg[1] = " + AccY_When_315deg[1].ToString());
                        }
                    } else {
                        // A wrong length for sensor 2 sets the same shared flag, so afterwards the
                        // flag alone cannot tell which sensor failed. Only the debug trace names
                        // the sensor.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): Sensor#2: "
                                + "'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                } else {
                    // A false return from the read also sets the flag and leaves slot 1 of the
                    // angle arrays unchanged.
                    bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    if (bDEBUG_DSC) {
                        System.Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#2 calibration values from disk.");
                    }
                }
            } else {
                // When nothing is stored for sensor 2, it keeps its prior slot values and the flag
                // is left as it is.
                if (bDEBUG_DSC) {
                    System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor2 NOT stored on disk.");
                }
            }

            // Sensor 3 runs the same three-way check: stored, then read, then length.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(3)) {
                if (mainMenuForm.ex.READAccCalibrationValues(3, ref addrFromFile)) {
                    if (addrFromFile.Length == 17) {
                        // Sensor 3 writes slot 2. Entries 1 to 16 map to the eight angles exactly
                        // as for the earlier sensors.
                        AccX_When_0deg[2] = addrFromFile[1];
                        AccY_When_0deg[2] = addrFromFile[2];

                        AccX_When_45deg[2] = addrFromFile[3];
                        AccY_When_45deg[2] = addrFromFile[4];

                        AccX_When_90deg[2] = addrFromFile[5];
                        AccY_When_90deg[2] = addrFromFile[6];

                        AccX_When_135deg[2] = addrFromFile[7];
                        AccY_When_135deg[2] = addrFromFile[8];

                        AccX_When_180deg[2] = addrFromFile[9];
                        AccY_When_180deg[2] = addrFromFile[10];

                        AccX_When_225deg[2] = addrFromFile[11];
                        AccY_When_225deg[2] = addrFromFile[12];

                        AccX_When_270deg[2] = addrFromFile[13];
                        AccY_When_270deg[2] = addrFromFile[14];

                        AccX_When_315deg[2] = addrFromFile[15];
                        AccY_When_315deg[2] = addrFromFile[16];


                        // For sensor 3 the trace reports only that the values were read. It does
                        // not list them one by one as the other sensors' traces do.
                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor3 read from disk.");
                        }
                    } else {
                        // A wrong length sets the shared fallback flag, and slot 2 keeps its
                        // previous values.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): Sensor#3: "
                                + "'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                } else {
                    // A failed read for sensor 3 sets the flag in the same way.
                    bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    if (bDEBUG_DSC) {
                        System.Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#3 calibration values from disk.");
                    }
                }
            } else {
                // When no record is stored, this is only traced and the flag does not change.
                if (bDEBUG_DSC) {
                    System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor3 NOT stored on disk.");
                }
            }

            // Sensor 4 runs the same three-way check.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(4)) {
                if (mainMenuForm.ex.READAccCalibrationValues(4, ref addrFromFile)) {
                    if (addrFromFile.Length == 17) {
                        // Sensor 4 writes slot 3 of each angle array.
                        AccX_When_0deg[3] = addrFromFile[1];
                        AccY_When_0deg[3] = addrFromFile[2];

                        AccX_When_45deg[3] = addrFromFile[3];
                        AccY_When_45deg[3] = addrFromFile[4];

                        AccX_When_90deg[3] = addrFromFile[5];
                        AccY_When_90deg[3] = addrFromFile[6];

                        AccX_When_135deg[3] = addrFromFile[7];
                        AccY_When_135deg[3] = addrFromFile[8];

                        AccX_When_180deg[3] = addrFromFile[9];
                        AccY_When_180deg[3] = addrFromFile[10];

                        AccX_When_225deg[3] = addrFromFile[11];
                        AccY_When_225deg[3] = addrFromFile[12];

                        AccX_When_270deg[3] = addrFromFile[13];
                        AccY_When_270deg[3] = addrFromFile[14];

                        AccX_When_315deg[3] = addrFromFile[15];
                        AccY_When_315deg[3] = addrFromFile[16];


                        // Sixteen-value dump for sensor 4.
                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor4 read from disk.");

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_0deg[3] = " + AccX_When_0deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_0deg[3] = " + AccY_When_0deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_45deg[3] = " + AccX_When_45deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_45deg[3] = " + AccY_When_45deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_90deg[3] = " + AccX_When_90deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_90deg[3] = " + AccY_When_90deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_135deg[3] = " + AccX_When_135deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_135deg[3] = " + AccY_When_135deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_180deg[3] = " + AccX_When_180deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_180deg[3] = " + AccY_When_180deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_225deg[3] = " + AccX_When_225deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_225deg[3] = " + AccY_When_225deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_270deg[3] = " + AccX_When_270deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_270deg[3] = " + AccY_When_270deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccX_When_315deg[3] = " + AccX_When_315deg[3].ToString());

                            System.Console.WriteLine("Sensor#4: "
                                + "AccY_When_315deg[3] = " + AccY_When_315deg[3].ToString());
                        }
                    } else {
                        // A wrong length for sensor 4 sets the shared flag.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): Sensor#4: "
                                + "'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                } else {
                    // A failed read for sensor 4 sets the shared flag.
                    bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    if (bDEBUG_DSC) {
                        System.Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#4 calibration values from disk.");
                    }
                }
            } else {
                // When no record is stored for sensor 4, this is only traced.
                if (bDEBUG_DSC) {
                    System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor4 NOT stored on disk.");
                }
            }

            // Sensor 5 runs the same three-way check.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(5)) {
                if (mainMenuForm.ex.READAccCalibrationValues(5, ref addrFromFile)) {
                    if (addrFromFile.Length == 17) {
                        // Sensor 5 writes slot 4 of each angle array.
                        AccX_When_0deg[4] = addrFromFile[1];
                        AccY_When_0deg[4] = addrFromFile[2];

                        AccX_When_45deg[4] = addrFromFile[3];
                        AccY_When_45deg[4] = addrFromFile[4];

                        AccX_When_90deg[4] = addrFromFile[5];
                        AccY_When_90deg[4] = addrFromFile[6];

                        AccX_When_135deg[4] = addrFromFile[7];
                        AccY_When_135deg[4] = addrFromFile[8];

                        AccX_When_180deg[4] = addrFromFile[9];
                        AccY_When_180deg[4] = addrFromFile[10];

                        AccX_When_225deg[4] = addrFromFile[11];
                        AccY_When_225deg[4] = addrFromFile[12];

                        AccX_When_270deg[4] = addrFromFile[13];
                        AccY_When_270deg[4] = addrFromFile[14];

                        AccX_When_315deg[4] = addrFromFile[15];
                        AccY_When_315deg[4] = addrFromFile[16];


                        // Sixteen-value dump for sensor 5.
                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor5 read from disk.");

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_0deg[4] = " + AccX_When_0deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_0deg[4] = " + AccY_When_0deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_45deg[4] = " + AccX_When_45deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_45deg[4] = " + AccY_When_45deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_90deg[4] = " + AccX_When_90deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_90deg[4] = " + AccY_When_90deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_135deg[4] = " + AccX_When_135deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_135deg[4] = " + AccY_When_135deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_180deg[4] = " + AccX_When_180deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_180deg[4] = " + AccY_When_180deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_225deg[4] = " + AccX_When_225deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_225deg[4] = " + AccY_When_225deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_270deg[4] = " + AccX_When_270deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_270deg[4] = " + AccY_When_270deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_315deg[4] = " + AccX_When_315deg[4].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_315deg[4] = " + AccY_When_315deg[4].ToString());
                        }
                    } else {
                        // A wrong length for sensor 5 sets the shared flag.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): Sensor#5: "
                                + "'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                } else {
                    // A failed read for sensor 5 sets the shared flag.
                    bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    if (bDEBUG_DSC) {
                        System.Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#5 calibration values from disk.");
                    }
                }
            } else {
                // When no record is stored for sensor 5, this is only traced.
                if (bDEBUG_DSC) {
                    System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor5 NOT stored on disk.");
                }
            }

            // Sensor 6 is the last calibration read. It runs whatever AddressOfLastSensorInChain
            // was set to above, so slot 5 can be filled even when Five was chosen.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(6)) {
                if (mainMenuForm.ex.READAccCalibrationValues(6, ref addrFromFile)) {
                    if (addrFromFile.Length == 17) {
                        // Sensor 6 writes slot 5, the highest index used here, so each angle array
                        // must hold at least six elements.
                        AccX_When_0deg[5] = addrFromFile[1];
                        AccY_When_0deg[5] = addrFromFile[2];

                        AccX_When_45deg[5] = addrFromFile[3];
                        AccY_When_45deg[5] = addrFromFile[4];

                        AccX_When_90deg[5] = addrFromFile[5];
                        AccY_When_90deg[5] = addrFromFile[6];

                        AccX_When_135deg[5] = addrFromFile[7];
                        AccY_When_135deg[5] = addrFromFile[8];

                        AccX_When_180deg[5] = addrFromFile[9];
                        AccY_When_180deg[5] = addrFromFile[10];

                        AccX_When_225deg[5] = addrFromFile[11];
                        AccY_When_225deg[5] = addrFromFile[12];

                        AccX_When_270deg[5] = addrFromFile[13];
                        AccY_When_270deg[5] = addrFromFile[14];

                        AccX_When_315deg[5] = addrFromFile[15];
                        AccY_When_315deg[5] = addrFromFile[16];


                        // Sixteen-value dump of slot 5. The per-line labels are the literal text
                        // shown here.
                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor6 read from disk.");

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_0deg[5] = " + AccX_When_0deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_0deg[5] = " + AccY_When_0deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_45deg[5] = " + AccX_When_45deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_45deg[5] = " + AccY_When_45deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_90deg[5] = " + AccX_When_90deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_90deg[5] = " + AccY_When_90deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_135deg[5] = " + AccX_When_135deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_135deg[5] = " + AccY_When_135deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_180deg[5] = " + AccX_When_180deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_180deg[5] = " + AccY_When_180deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_225deg[5] = " + AccX_When_225deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_225deg[5] = " + AccY_When_225deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_270deg[5] = " + AccX_When_270deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_270deg[5] = " + AccY_When_270deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccX_When_315deg[5] = " + AccX_When_315deg[5].ToString());

                            System.Console.WriteLine("Sensor#5: "
                                + "AccY_When_315deg[5] = " + AccY_When_315deg[5].ToString());
                        }
                    } else {
                        // A wrong length for sensor 6 sets the shared flag. After this block the
                        // flag is true if any of the six stored records failed to load.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC) {
                            System.Console.WriteLine("\nDefineSensorChain(): Sensor#6: "
                                + "'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                } else {
                    // A failed read for sensor 6 sets the shared flag.
                    bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;
                    if (bDEBUG_DSC) {
                        System.Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#6 calibration values from disk.");
                    }
                }
            } else {
                // When no record is stored for sensor 6, this is only traced. The method then ends
                // without returning any status, so callers must look at the fields it set.
                if (bDEBUG_DSC) {
                    System.Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor6 NOT stored on disk.");
                }
            }


            // Start DEBUG Excerpt //
            if (bDEBUG_DSC) {
                // Exit trace of the chain state this method leaves behind. It shows the six sensor
                // types and the chosen last address, but not the firmware values or the fallback
                // flag.
                System.Console.WriteLine("\nDefineSensorChain() Exiting with");
                System.Console.WriteLine("\nSensorOneIs = " + SensorOneIs.ToString());
                System.Console.WriteLine("\nSensorTwoIs = " + SensorTwoIs.ToString());
                System.Console.WriteLine("\nSensorThreeIs = " + SensorThreeIs.ToString());
                System.Console.WriteLine("\nSensorFourIs = " + SensorFourIs.ToString());
                System.Console.WriteLine("\nSensorFiveIs = " + SensorFiveIs.ToString());
                System.Console.WriteLine("\nSensorSixIs = " + SensorSixIs.ToString());
                // The last address printed here is the value chosen from position six near the
                // start of the method. Nothing after that choice changes it.
                System.Console.WriteLine("\nAddressOfLastSensorInChains = " + AddressOfLastSensorInChain.ToString());
            }
            // End DEBUG Excerpt //
        }

    }
    #region Class: SerialPortSupervisor
}
#endregion
