/*
 * Works out which of six sensor slots are in use and loads data for each slot into fields that
 * this partial class shares. It asks mainMenuForm for the six sensor types through ref parameters
 * and records whether the chain ends at address Five or Six. A wired configuration stops there.
 * Otherwise it reads a firmware version for each installed slot, then, for every slot from one to
 * six, copies a stored set of sixteen accelerometer values into that slot's element of the
 * per-angle AccX/AccY arrays. A failed read is reported only on the console under a debug flag; a
 * calibration buffer of the wrong length also raises
 * bFailedToReadAccInterpFromDisk_SoReadFromEEPROM.
 */
using TorlaLin.Sensor;
using System;

namespace TorlaLin.Forms.Sensor
{
    public partial class SerialPortSupervisor : ZalriViaForm
    {
        /// <summary>
        /// Returns nothing, so every result lands in fields: SensorOneIs to SensorSixIs,
        /// AddressOfLastSensorInChain, the FW_SensorN fields, the AccX/AccY arrays and the failure
        /// flag. mainMenuForm and its ex member are used without null checks, so both must be set
        /// before the call or a NullReferenceException is thrown. A false return from any read
        /// never stops the method; it moves on to the next slot, so partial results are normal and
        /// the caller cannot tell from a return value.
        /// </summary>
        public void DefineSensorChain(bool bCalibrateASensor, enumTypeOfSensor TypeOfSensorToCalibrate)
        {
            // bDEBUG_DSC only gates console trace output here and in the blocks below; turning it
            // off changes no field or return path.
            if (bDEBUG_DSC == true)
            {
                Console.WriteLine("\nDefineSensorChain() entered.");
            }

            // The six ref arguments are overwritten with the types that mainMenuForm reports.
            // Every later firmware check and the chain-end decision read these fields, so this
            // call has to come first. Calling it again refreshes them from the current settings.
            mainMenuForm.CheckWhichSensorsTheUserHasInstalledAndEnabled(ref SensorOneIs, ref SensorTwoIs, ref SensorThreeIs, ref SensorFourIs, ref SensorFiveIs, ref SensorSixIs);
            // Only slot six decides the chain end; slots one to five are not inspected. For
            // example, with slots five and six both reporting NOT_INSTALLED_SO_EXIT the result is
            // still Five, and with slot six set to any other enum value the result is Six.
            if (SensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                AddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
            }
            else
            {
                // Reached for every slot-six value except NOT_INSTALLED_SO_EXIT, including any
                // sensor type added to the enum later.
                AddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
            }

            // Leaves early for a wired setup, after the sensor types and chain end are set but
            // before any firmware or calibration read. The FW_SensorN fields, the AccX/AccY arrays
            // and the failure flag then keep whatever values they held before this call.
            if (IsWiredSensorConfiguration == true)
            {
                return;
            }

            // Firmware is read only for slots whose type is not NOT_INSTALLED_SO_EXIT. The slot
            // number passed is 1-based and matches the field suffix, so slot one fills
            // FW_Sensor1_ReadFromDisk.
            if (SensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // The version comes back through the ref field. A false return is only logged, so
                // the field may hold a stale value or whatever the call wrote before failing;
                // nothing here resets it.
                if (mainMenuForm.ex.Read_FirmwareVersion(1, ref FW_Sensor1_ReadFromDisk) == false)
                {
                    // Firmware failures are logged under either debug flag, so bDEBUG_ExOnly alone
                    // is enough to see them without the rest of the trace.
                    if ((bDEBUG_DSC == true) || (bDEBUG_ExOnly == true))
                    {
                        Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(1) failed.");
                    }
                }
            }

            // Same pattern for slot two, which is read even when slot one is absent: each slot is
            // checked on its own, not as a prefix of the chain.
            if (SensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                if (mainMenuForm.ex.Read_FirmwareVersion(2, ref FW_Sensor2_ReadFromDisk) == false)
                {
                    if ((bDEBUG_DSC == true) || (bDEBUG_ExOnly == true))
                    {
                        Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(2) failed.");
                    }
                }
            }

            // Slot three, independent of the slots before it.
            if (SensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                if (mainMenuForm.ex.Read_FirmwareVersion(3, ref FW_Sensor3_ReadFromDisk) == false)
                {
                    if ((bDEBUG_DSC == true) || (bDEBUG_ExOnly == true))
                    {
                        Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(3) failed.");
                    }
                }
            }

            // Slot four, independent of the slots before it.
            if (SensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                if (mainMenuForm.ex.Read_FirmwareVersion(4, ref FW_Sensor4_ReadFromDisk) == false)
                {
                    if ((bDEBUG_DSC == true) || (bDEBUG_ExOnly == true))
                    {
                        Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(4) failed.");
                    }
                }
            }

            // Slot five, independent of the slots before it.
            if (SensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                if (mainMenuForm.ex.Read_FirmwareVersion(5, ref FW_Sensor5_ReadFromDisk) == false)
                {
                    if ((bDEBUG_DSC == true) || (bDEBUG_ExOnly == true))
                    {
                        Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(5) failed.");
                    }
                }
            }

            // Slot six uses the same test that chose Five or Six above, so a slot read here always
            // goes with a chain end of Six.
            if (SensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                if (mainMenuForm.ex.Read_FirmwareVersion(6, ref FW_Sensor6_ReadFromDisk) == false)
                {
                    if ((bDEBUG_DSC == true) || (bDEBUG_ExOnly == true))
                    {
                        Console.WriteLine("\nDefineSensorChain(): Read_FirmwareVersion(6) failed.");
                    }
                }
            }

            // One 17-element buffer is reused for all six slots and passed by ref, so each read
            // may replace it with an array of another length. Index 0 is never copied; entries 1
            // to 16 hold eight X/Y pairs, one pair for each 45-degree step from 0 to 315.
            float[] arrAccCalibrationValuesFromDisk = new float[17];

            // Unlike the firmware reads, this block and the five after it are not gated on the
            // SensorXIs types, so calibration is loaded for any slot that has it stored, installed
            // or not. Slot numbers are 1-based and array indexes 0-based: slot one writes element
            // [0].
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(1) == true)
            {
                // The value read runs only after the stored flag is true; if the flag is false,
                // nothing for this slot is read or changed.
                if (mainMenuForm.ex.READAccCalibrationValues(1, ref arrAccCalibrationValuesFromDisk) == true)
                {
                    // The length check guards the fixed indexes 1 to 16 that follow. If the ref
                    // call returned, say, 16 elements, reading index 16 would throw
                    // IndexOutOfRangeException; instead no value is copied, the arrays keep their
                    // old values and the failure flag is raised.
                    if (arrAccCalibrationValuesFromDisk.Length == 17)
                    {
                        // Pair k (1 to 8) sits at indexes 2k-1 for X and 2k for Y, at angle 45 ×
                        // (k-1). For example, indexes 7 and 8 give k = 4, so they fill the
                        // 135-degree X and Y entries; indexes 15 and 16 give k = 8, the 315-degree
                        // pair.
                        AccX_When_0deg[0] = arrAccCalibrationValuesFromDisk[1];
                        AccY_When_0deg[0] = arrAccCalibrationValuesFromDisk[2];
                        AccX_When_45deg[0] = arrAccCalibrationValuesFromDisk[3];
                        AccY_When_45deg[0] = arrAccCalibrationValuesFromDisk[4];
                        AccX_When_90deg[0] = arrAccCalibrationValuesFromDisk[5];
                        AccY_When_90deg[0] = arrAccCalibrationValuesFromDisk[6];
                        AccX_When_135deg[0] = arrAccCalibrationValuesFromDisk[7];
                        AccY_When_135deg[0] = arrAccCalibrationValuesFromDisk[8];
                        AccX_When_180deg[0] = arrAccCalibrationValuesFromDisk[9];
                        AccY_When_180deg[0] = arrAccCalibrationValuesFromDisk[10];
                        AccX_When_225deg[0] = arrAccCalibrationValuesFromDisk[11];
                        AccY_When_225deg[0] = arrAccCalibrationValuesFromDisk[12];
                        AccX_When_270deg[0] = arrAccCalibrationValuesFromDisk[13];
                        AccY_When_270deg[0] = arrAccCalibrationValuesFromDisk[14];
                        AccX_When_315deg[0] = arrAccCalibrationValuesFromDisk[15];
                        AccY_When_315deg[0] = arrAccCalibrationValuesFromDisk[16];

                        // The trace prints every value just copied for slot one, which lets a full
                        // set of sixteen be checked against the buffer layout.
                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor1 read from disk.");
                            Console.WriteLine("Sensor#1: AccX_When_0deg[0] = " + AccX_When_0deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_0deg[0] = " + AccY_When_0deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_45deg[0] = " + AccX_When_45deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_45deg[0] = " + AccY_When_45deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_90deg[0] = " + AccX_When_90deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_90deg[0] = " + AccY_When_90deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_135deg[0] = " + AccX_When_135deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_135deg[0] = " + AccY_When_135deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_180deg[0] = " + AccX_When_180deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_180deg[0] = " + AccY_When_180deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_225deg[0] = " + AccX_When_225deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_225deg[0] = " + AccY_When_225deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_270deg[0] = " + AccX_When_270deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_270deg[0] = " + AccY_When_270deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccX_When_315deg[0] = " + AccX_When_315deg[0].ToString());
                            Console.WriteLine("Sensor#1: AccY_When_315deg[0] = " + AccY_When_315deg[0].ToString());
                        }
                    }
                    else
                    {
                        // This method only ever sets the flag to true and never clears it, so a
                        // bad length on any one slot leaves it raised for the rest of the call
                        // even when later slots load correctly.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): Sensor#1: 'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                }
                else
                {
                    // A false return from the value read leaves this slot's array elements
                    // untouched and does not raise the failure flag; only the optional trace
                    // records it.
                    if (bDEBUG_DSC == true)
                    {
                        Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#1 calibration values from disk.");
                    }
                }
            }
            else
            {
                // Nothing is stored for this slot, so its array elements keep whatever they held
                // before the call.
                if (bDEBUG_DSC == true)
                {
                    Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor1 NOT stored on disk.");
                }
            }

            // Slot two fills element [1] of each AccX/AccY array, with the same buffer layout and
            // failure handling as slot one.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(2) == true)
            {
                // The buffer passed here may still hold slot one's values or a replaced array from
                // that read; it is only copied after this call returns true and the length check
                // passes.
                if (mainMenuForm.ex.READAccCalibrationValues(2, ref arrAccCalibrationValuesFromDisk) == true)
                {
                    if (arrAccCalibrationValuesFromDisk.Length == 17)
                    {
                        AccX_When_0deg[1] = arrAccCalibrationValuesFromDisk[1];
                        AccY_When_0deg[1] = arrAccCalibrationValuesFromDisk[2];
                        AccX_When_45deg[1] = arrAccCalibrationValuesFromDisk[3];
                        AccY_When_45deg[1] = arrAccCalibrationValuesFromDisk[4];
                        AccX_When_90deg[1] = arrAccCalibrationValuesFromDisk[5];
                        AccY_When_90deg[1] = arrAccCalibrationValuesFromDisk[6];
                        AccX_When_135deg[1] = arrAccCalibrationValuesFromDisk[7];
                        AccY_When_135deg[1] = arrAccCalibrationValuesFromDisk[8];
                        AccX_When_180deg[1] = arrAccCalibrationValuesFromDisk[9];
                        AccY_When_180deg[1] = arrAccCalibrationValuesFromDisk[10];
                        AccX_When_225deg[1] = arrAccCalibrationValuesFromDisk[11];
                        AccY_When_225deg[1] = arrAccCalibrationValuesFromDisk[12];
                        AccX_When_270deg[1] = arrAccCalibrationValuesFromDisk[13];
                        AccY_When_270deg[1] = arrAccCalibrationValuesFromDisk[14];
                        AccX_When_315deg[1] = arrAccCalibrationValuesFromDisk[15];
                        AccY_When_315deg[1] = arrAccCalibrationValuesFromDisk[16];

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor2 read from disk.");
                            Console.WriteLine("Sensor#2: AccX_When_0deg[1] = " + AccX_When_0deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_0deg[1] = " + AccY_When_0deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_45deg[1] = " + AccX_When_45deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_45deg[1] = " + AccY_When_45deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_90deg[1] = " + AccX_When_90deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_90deg[1] = " + AccY_When_90deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_135deg[1] = " + AccX_When_135deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_135deg[1] = " + AccY_When_135deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_180deg[1] = " + AccX_When_180deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_180deg[1] = " + AccY_When_180deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_225deg[1] = " + AccX_When_225deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_225deg[1] = " + AccY_When_225deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_270deg[1] = " + AccX_When_270deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_270deg[1] = " + AccY_When_270deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccX_When_315deg[1] = " + AccX_When_315deg[1].ToString());
                            Console.WriteLine("Sensor#2: AccY_When_315deg[1] = " + AccY_When_315deg[1].ToString());
                        }
                    }
                    else
                    {
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): Sensor#2: 'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                }
                else
                {
                    if (bDEBUG_DSC == true)
                    {
                        Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#2 calibration values from disk.");
                    }
                }
            }
            else
            {
                if (bDEBUG_DSC == true)
                {
                    Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor2 NOT stored on disk.");
                }
            }

            // Slot three fills element [2] of each array.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(3) == true)
            {
                if (mainMenuForm.ex.READAccCalibrationValues(3, ref arrAccCalibrationValuesFromDisk) == true)
                {
                    if (arrAccCalibrationValuesFromDisk.Length == 17)
                    {
                        AccX_When_0deg[2] = arrAccCalibrationValuesFromDisk[1];
                        AccY_When_0deg[2] = arrAccCalibrationValuesFromDisk[2];
                        AccX_When_45deg[2] = arrAccCalibrationValuesFromDisk[3];
                        AccY_When_45deg[2] = arrAccCalibrationValuesFromDisk[4];
                        AccX_When_90deg[2] = arrAccCalibrationValuesFromDisk[5];
                        AccY_When_90deg[2] = arrAccCalibrationValuesFromDisk[6];
                        AccX_When_135deg[2] = arrAccCalibrationValuesFromDisk[7];
                        AccY_When_135deg[2] = arrAccCalibrationValuesFromDisk[8];
                        AccX_When_180deg[2] = arrAccCalibrationValuesFromDisk[9];
                        AccY_When_180deg[2] = arrAccCalibrationValuesFromDisk[10];
                        AccX_When_225deg[2] = arrAccCalibrationValuesFromDisk[11];
                        AccY_When_225deg[2] = arrAccCalibrationValuesFromDisk[12];
                        AccX_When_270deg[2] = arrAccCalibrationValuesFromDisk[13];
                        AccY_When_270deg[2] = arrAccCalibrationValuesFromDisk[14];
                        AccX_When_315deg[2] = arrAccCalibrationValuesFromDisk[15];
                        AccY_When_315deg[2] = arrAccCalibrationValuesFromDisk[16];

                        // Unlike the other slots, the trace for slot three prints only a summary
                        // line, not the sixteen values.
                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor3 read from disk.");
                        }
                    }
                    else
                    {
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): Sensor#3: 'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                }
                else
                {
                    if (bDEBUG_DSC == true)
                    {
                        Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#3 calibration values from disk.");
                    }
                }
            }
            else
            {
                if (bDEBUG_DSC == true)
                {
                    Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor3 NOT stored on disk.");
                }
            }

            // Slot four fills element [3] of each array.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(4) == true)
            {
                if (mainMenuForm.ex.READAccCalibrationValues(4, ref arrAccCalibrationValuesFromDisk) == true)
                {
                    if (arrAccCalibrationValuesFromDisk.Length == 17)
                    {
                        AccX_When_0deg[3] = arrAccCalibrationValuesFromDisk[1];
                        AccY_When_0deg[3] = arrAccCalibrationValuesFromDisk[2];
                        AccX_When_45deg[3] = arrAccCalibrationValuesFromDisk[3];
                        AccY_When_45deg[3] = arrAccCalibrationValuesFromDisk[4];
                        AccX_When_90deg[3] = arrAccCalibrationValuesFromDisk[5];
                        AccY_When_90deg[3] = arrAccCalibrationValuesFromDisk[6];
                        AccX_When_135deg[3] = arrAccCalibrationValuesFromDisk[7];
                        AccY_When_135deg[3] = arrAccCalibrationValuesFromDisk[8];
                        AccX_When_180deg[3] = arrAccCalibrationValuesFromDisk[9];
                        AccY_When_180deg[3] = arrAccCalibrationValuesFromDisk[10];
                        AccX_When_225deg[3] = arrAccCalibrationValuesFromDisk[11];
                        AccY_When_225deg[3] = arrAccCalibrationValuesFromDisk[12];
                        AccX_When_270deg[3] = arrAccCalibrationValuesFromDisk[13];
                        AccY_When_270deg[3] = arrAccCalibrationValuesFromDisk[14];
                        AccX_When_315deg[3] = arrAccCalibrationValuesFromDisk[15];
                        AccY_When_315deg[3] = arrAccCalibrationValuesFromDisk[16];

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor4 read from disk.");
                            Console.WriteLine("Sensor#4: AccX_When_0deg[3] = " + AccX_When_0deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_0deg[3] = " + AccY_When_0deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_45deg[3] = " + AccX_When_45deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_45deg[3] = " + AccY_When_45deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_90deg[3] = " + AccX_When_90deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_90deg[3] = " + AccY_When_90deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_135deg[3] = " + AccX_When_135deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_135deg[3] = " + AccY_When_135deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_180deg[3] = " + AccX_When_180deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_180deg[3] = " + AccY_When_180deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_225deg[3] = " + AccX_When_225deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_225deg[3] = " + AccY_When_225deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_270deg[3] = " + AccX_When_270deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_270deg[3] = " + AccY_When_270deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccX_When_315deg[3] = " + AccX_When_315deg[3].ToString());
                            Console.WriteLine("Sensor#4: AccY_When_315deg[3] = " + AccY_When_315deg[3].ToString());
                        }
                    }
                    else
                    {
                        // Raised on a bad length for slot four, even if slots one to three loaded
                        // correctly.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): Sensor#4: 'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                }
                else
                {
                    if (bDEBUG_DSC == true)
                    {
                        Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#4 calibration values from disk.");
                    }
                }

            }
            else
            {
                if (bDEBUG_DSC == true)
                {
                    Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor4 NOT stored on disk.");
                }
            }

            // Slot five fills element [4] of each array.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(5) == true)
            {
                if (mainMenuForm.ex.READAccCalibrationValues(5, ref arrAccCalibrationValuesFromDisk) == true)
                {
                    if (arrAccCalibrationValuesFromDisk.Length == 17)
                    {
                        AccX_When_0deg[4] = arrAccCalibrationValuesFromDisk[1];
                        AccY_When_0deg[4] = arrAccCalibrationValuesFromDisk[2];
                        AccX_When_45deg[4] = arrAccCalibrationValuesFromDisk[3];
                        AccY_When_45deg[4] = arrAccCalibrationValuesFromDisk[4];
                        AccX_When_90deg[4] = arrAccCalibrationValuesFromDisk[5];
                        AccY_When_90deg[4] = arrAccCalibrationValuesFromDisk[6];
                        AccX_When_135deg[4] = arrAccCalibrationValuesFromDisk[7];
                        AccY_When_135deg[4] = arrAccCalibrationValuesFromDisk[8];
                        AccX_When_180deg[4] = arrAccCalibrationValuesFromDisk[9];
                        AccY_When_180deg[4] = arrAccCalibrationValuesFromDisk[10];
                        AccX_When_225deg[4] = arrAccCalibrationValuesFromDisk[11];
                        AccY_When_225deg[4] = arrAccCalibrationValuesFromDisk[12];
                        AccX_When_270deg[4] = arrAccCalibrationValuesFromDisk[13];
                        AccY_When_270deg[4] = arrAccCalibrationValuesFromDisk[14];
                        AccX_When_315deg[4] = arrAccCalibrationValuesFromDisk[15];
                        AccY_When_315deg[4] = arrAccCalibrationValuesFromDisk[16];

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor5 read from disk.");
                            Console.WriteLine("Sensor#5: AccX_When_0deg[4] = " + AccX_When_0deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_0deg[4] = " + AccY_When_0deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_45deg[4] = " + AccX_When_45deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_45deg[4] = " + AccY_When_45deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_90deg[4] = " + AccX_When_90deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_90deg[4] = " + AccY_When_90deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_135deg[4] = " + AccX_When_135deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_135deg[4] = " + AccY_When_135deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_180deg[4] = " + AccX_When_180deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_180deg[4] = " + AccY_When_180deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_225deg[4] = " + AccX_When_225deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_225deg[4] = " + AccY_When_225deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_270deg[4] = " + AccX_When_270deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_270deg[4] = " + AccY_When_270deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccX_When_315deg[4] = " + AccX_When_315deg[4].ToString());
                            Console.WriteLine("Sensor#5: AccY_When_315deg[4] = " + AccY_When_315deg[4].ToString());
                        }
                    }
                    else
                    {
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): Sensor#5: 'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                }
                else
                {
                    if (bDEBUG_DSC == true)
                    {
                        Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#5 calibration values from disk.");
                    }
                }
            }
            else
            {
                if (bDEBUG_DSC == true)
                {
                    Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor5 NOT stored on disk.");
                }
            }

            // Slot six fills element [5]. This runs even when slot six reported
            // NOT_INSTALLED_SO_EXIT and the chain end was set to Five, so element [5] can be
            // loaded for a slot outside the chain.
            if (mainMenuForm.ex.READAccCalibrationStoredToDiskBool(6) == true)
            {
                if (mainMenuForm.ex.READAccCalibrationValues(6, ref arrAccCalibrationValuesFromDisk) == true)
                {
                    // The same 17-element length rule applies as for the other slots; indexes 1 to
                    // 16 are read directly below.
                    if (arrAccCalibrationValuesFromDisk.Length == 17)
                    {

                        AccX_When_0deg[5] = arrAccCalibrationValuesFromDisk[1];
                        AccY_When_0deg[5] = arrAccCalibrationValuesFromDisk[2];
                        AccX_When_45deg[5] = arrAccCalibrationValuesFromDisk[3];
                        AccY_When_45deg[5] = arrAccCalibrationValuesFromDisk[4];
                        AccX_When_90deg[5] = arrAccCalibrationValuesFromDisk[5];
                        AccY_When_90deg[5] = arrAccCalibrationValuesFromDisk[6];
                        AccX_When_135deg[5] = arrAccCalibrationValuesFromDisk[7];
                        AccY_When_135deg[5] = arrAccCalibrationValuesFromDisk[8];
                        AccX_When_180deg[5] = arrAccCalibrationValuesFromDisk[9];
                        AccY_When_180deg[5] = arrAccCalibrationValuesFromDisk[10];
                        AccX_When_225deg[5] = arrAccCalibrationValuesFromDisk[11];
                        AccY_When_225deg[5] = arrAccCalibrationValuesFromDisk[12];
                        AccX_When_270deg[5] = arrAccCalibrationValuesFromDisk[13];
                        AccY_When_270deg[5] = arrAccCalibrationValuesFromDisk[14];
                        AccX_When_315deg[5] = arrAccCalibrationValuesFromDisk[15];
                        AccY_When_315deg[5] = arrAccCalibrationValuesFromDisk[16];

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor6 read from disk.");
                            Console.WriteLine("Sensor#6: AccX_When_0deg[5] = " + AccX_When_0deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_0deg[5] = " + AccY_When_0deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_45deg[5] = " + AccX_When_45deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_45deg[5] = " + AccY_When_45deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_90deg[5] = " + AccX_When_90deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_90deg[5] = " + AccY_When_90deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_135deg[5] = " + AccX_When_135deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_135deg[5] = " + AccY_When_135deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_180deg[5] = " + AccX_When_180deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_180deg[5] = " + AccY_When_180deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_225deg[5] = " + AccX_When_225deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_225deg[5] = " + AccY_When_225deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_270deg[5] = " + AccX_When_270deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_270deg[5] = " + AccY_When_270deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccX_When_315deg[5] = " + AccX_When_315deg[5].ToString());
                            Console.WriteLine("Sensor#6: AccY_When_315deg[5] = " + AccY_When_315deg[5].ToString());
                        }
                    }
                    else
                    {
                        // The last point where the flag can be raised in this call; its value
                        // after return reflects all six slots together.
                        bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true;

                        if (bDEBUG_DSC == true)
                        {
                            Console.WriteLine("\nDefineSensorChain(): Sensor#6: 'bFailedToReadAccInterpFromDisk_SoReadFromEEPROM = true'");
                        }
                    }
                }
                else
                {
                    if (bDEBUG_DSC == true)
                    {
                        Console.WriteLine("\nDefineSensorChain(): Exception. Failed to read sensor#6 calibration values from disk.");
                    }
                }
            }
            else
            {
                if (bDEBUG_DSC == true)
                {
                    Console.WriteLine("\nDefineSensorChain(): AccCalibrationValues_Sensor6 NOT stored on disk.");
                }
            }

            // The closing trace shows the six sensor types and the chain end. It is reached only
            // on the non-wired path, because the wired case has already returned.
            if (bDEBUG_DSC == true)
            {
                Console.WriteLine("\nDefineSensorChain() Exiting with");
                Console.WriteLine("\nSensorOneIs = " + SensorOneIs.ToString());
                Console.WriteLine("\nSensorTwoIs = " + SensorTwoIs.ToString());
                Console.WriteLine("\nSensorThreeIs = " + SensorThreeIs.ToString());
                Console.WriteLine("\nSensorFourIs = " + SensorFourIs.ToString());
                Console.WriteLine("\nSensorFiveIs = " + SensorFiveIs.ToString());
                Console.WriteLine("\nSensorSixIs = " + SensorSixIs.ToString());
                Console.WriteLine("\nAddressOfLastSensorInChains = " + AddressOfLastSensorInChain.ToString());
            }
        }// End of DefineSensorChain().
    }
}
