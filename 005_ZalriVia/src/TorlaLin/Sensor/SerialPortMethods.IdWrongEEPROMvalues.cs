/*
 * Verifies the stored neighbour addresses (PREV and NEXT) of a chain of up to six sensors and
 * reports through ref flags which ones are still wrong. The caller either passes in the flags it
 * already holds or sets bAssumeEveryAdrWrong so that every installed sensor is treated as suspect.
 * Sensors are walked in order 1 to 6, and each sensor is examined only if every earlier sensor
 * came out clean, so one bad link stops the walk. For each sensor, CheckIfEEPROM_Loaded is called
 * first unless the sensor is already known to be readable. Then Read_PREV_AndCompare and
 * Read_NEXT_AndCompare compare its stored addresses with the expected neighbour serials, and the
 * shared bCommandSuccessful flag carries each call's outcome back. At the end
 * bAll_NEXT_PREV_Correct is raised only if all twelve PREV/NEXT flags are false.
 */
using System;
using System.IO.Ports;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// The ref flags are both input and output. On entry they say which addresses are suspected
        /// wrong (ignored when bAssumeEveryAdrWrong is true). On exit each is false only for an
        /// address that was confirmed or never suspected. Sensor 1's PREV is compared with
        /// SN_Coordinator, so sensor 0 stands for the coordinator end of the chain. No sensor 6
        /// NEXT address is ever read.
        /// </summary>
        static void IdWrongEEPROMvalues(
            ref bool bAll_NEXT_PREV_Correct, ref bool bCoordinatorStillConnected,
            ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            bool bAssumeEveryAdrWrong, ref object sender,
            ref bool bSensor0_NEXTvalue_Wrong, ref bool bSensor1_NEXTvalue_Wrong, ref bool bSensor2_NEXTvalue_Wrong, ref bool bSensor3_NEXTvalue_Wrong, ref bool bSensor4_NEXTvalue_Wrong, ref bool bSensor5_NEXTvalue_Wrong, ref bool bSensor6_NEXTvalue_Wrong,
            ref bool bSensor1_PREVvalue_Wrong, ref bool bSensor2_PREVvalue_Wrong, ref bool bSensor3_PREVvalue_Wrong, ref bool bSensor4_PREVvalue_Wrong, ref bool bSensor5_PREVvalue_Wrong, ref bool bSensor6_PREVvalue_Wrong
            )
        {
            // Any exception is caught and swallowed below. The ref flags then keep whatever values
            // they had reached when the exception was thrown.
            try
            {
                // Nothing in this method lowers this flag again, so the resynchronisation block
                // near the end depends only on this value.
                bCoordinatorStillConnected = true;
                // The flag starts out false and is raised only by the final tally, so an early
                // exception or a skipped sensor leaves it false.
                bAll_NEXT_PREV_Correct = false;
                // These gates block every later sensor while they are true. They become true only
                // in assume-everything-wrong mode, and each is cleared only once its sensor's
                // EEPROM is confirmed loaded. There is no gate for sensor 6 because nothing comes
                // after it.
                bool bEEPROM_Loaded_Confirmed_Sensor1 = false;
                bool bEEPROM_Loaded_Confirmed_Sensor2 = false;
                bool bEEPROM_Loaded_Confirmed_Sensor3 = false;
                bool bEEPROM_Loaded_Confirmed_Sensor4 = false;
                bool bEEPROM_Loaded_Confirmed_Sensor5 = false;
                // The flag is cleared here and raised again only at the end, when sensor 1's PREV
                // address (the link to the coordinator) is still wrong.
                bSensor0_NEXTvalue_Wrong = false;

                if (bDEBUG_RestEEP)
                {
                    Console.WriteLine("'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'");
                    Console.WriteLine("\nIdWrongEEPROMvalues() entered. 'bAddingNewSensor' = " + bAddingNewSensor.ToString());
                }

                // When one of these is true, the sensor skips CheckIfEEPROM_Loaded and goes
                // straight to the address comparisons. All of them stay false in assume mode, so
                // there every examined sensor gets the EEPROM check first.
                bool bSensor1_values_confirmed_correct = false;
                bool bSensor2_values_confirmed_correct = false;
                bool bSensor3_values_confirmed_correct = false;
                bool bSensor4_values_confirmed_correct = false;
                bool bSensor5_values_confirmed_correct = false;
                bool bSensor6_values_confirmed_correct = false;

                // For "preserve option"...
                if (bAssumeEveryAdrWrong)
                {
                    // Sensor 1 has no install check and is always treated as present. Its gate is
                    // closed until its EEPROM is confirmed loaded.
                    bSensor1_NEXTvalue_Wrong = true;
                    bSensor1_PREVvalue_Wrong = true;
                    bEEPROM_Loaded_Confirmed_Sensor1 = true;

                    // An installed sensor 2 gets both addresses marked suspect and its gate
                    // closed.
                    if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bSensor2_NEXTvalue_Wrong = true;
                        bSensor2_PREVvalue_Wrong = true;
                        bEEPROM_Loaded_Confirmed_Sensor2 = true;
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\nIdWrongEEPROMvalues(): Sensor#2 installed");
                        }
                    }
                    else
                    {
                        // A missing sensor has its flags cleared so that it neither blocks the
                        // gates of later sensors nor fails the final all-correct tally.
                        bSensor2_NEXTvalue_Wrong = false;
                        bSensor2_PREVvalue_Wrong = false;
                        bEEPROM_Loaded_Confirmed_Sensor2 = false;
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\nIdWrongEEPROMvalues(): Sensor#2 NOT installed");
                        }
                    }

                    if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bSensor3_NEXTvalue_Wrong = true;
                        bSensor3_PREVvalue_Wrong = true;
                        bEEPROM_Loaded_Confirmed_Sensor3 = true;
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\nIdWrongEEPROMvalues(): Sensor#3 installed");
                        }
                    }
                    else
                    {
                        bSensor3_NEXTvalue_Wrong = false;
                        bSensor3_PREVvalue_Wrong = false;
                        bEEPROM_Loaded_Confirmed_Sensor3 = false;
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\nIdWrongEEPROMvalues(): Sensor#3 NOT installed");
                        }
                    }

                    // Sensors 4 and 5 have no install check, so their PREV addresses, and sensor
                    // 4's NEXT address, are always marked suspect. Sensor 5's NEXT depends on
                    // whether sensor 6 exists.
                    bSensor4_NEXTvalue_Wrong = true;
                    bSensor4_PREVvalue_Wrong = true;
                    bEEPROM_Loaded_Confirmed_Sensor4 = true;
                    bSensor5_PREVvalue_Wrong = true;
                    bEEPROM_Loaded_Confirmed_Sensor5 = true;

                    // Sensor 5 has a NEXT neighbour only when sensor 6 is installed. Sensor 6's
                    // NEXT is set false in both branches because nothing checks it.
                    if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    {
                        bSensor5_NEXTvalue_Wrong = true;
                        bSensor6_NEXTvalue_Wrong = false;
                        bSensor6_PREVvalue_Wrong = true;
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\nIdWrongEEPROMvalues(): Sensor#6 installed");
                        }
                    }
                    else
                    {
                        // Without sensor 6, sensor 5 is the end of the chain. Its NEXT and all of
                        // sensor 6's flags are cleared so that the final tally can still succeed.
                        bSensor5_NEXTvalue_Wrong = false;
                        bSensor6_NEXTvalue_Wrong = false;
                        bSensor6_PREVvalue_Wrong = false;
                        if (bDEBUG_RestEEP)
                        {
                            Console.WriteLine("\nIdWrongEEPROMvalues(): Sensor#6 NOT installed");
                        }
                    }// else
                }
                else
                {
                    // Only flags that are true are printed. Sensor 0's flag was cleared at entry,
                    // so its line is not printed.
                    if (bDEBUG_RestEEP)
                    {
                        Console.WriteLine("_   _   _   _");
                        Console.WriteLine("\nIdWrongEEPROMvalues(): bAssumeEveryAdrWrong == false. Only checking non-confirmed adr:");
                        if (bSensor0_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor0_NEXTvalue_Wrong = " + bSensor0_NEXTvalue_Wrong.ToString());
                        if (bSensor1_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor1_NEXTvalue_Wrong = " + bSensor1_NEXTvalue_Wrong.ToString());
                        if (bSensor2_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor2_NEXTvalue_Wrong = " + bSensor2_NEXTvalue_Wrong.ToString());
                        if (bSensor3_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor3_NEXTvalue_Wrong = " + bSensor3_NEXTvalue_Wrong.ToString());
                        if (bSensor4_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor4_NEXTvalue_Wrong = " + bSensor4_NEXTvalue_Wrong.ToString());
                        if (bSensor5_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor5_NEXTvalue_Wrong = " + bSensor5_NEXTvalue_Wrong.ToString());
                        if (bSensor6_NEXTvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor6_NEXTvalue_Wrong = " + bSensor6_NEXTvalue_Wrong.ToString());
                        Console.WriteLine("");
                        if (bSensor1_PREVvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor1_PREVvalue_Wrong = " + bSensor1_PREVvalue_Wrong.ToString());
                        if (bSensor2_PREVvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor2_PREVvalue_Wrong = " + bSensor2_PREVvalue_Wrong.ToString());
                        if (bSensor3_PREVvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor3_PREVvalue_Wrong = " + bSensor3_PREVvalue_Wrong.ToString());
                        if (bSensor4_PREVvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor4_PREVvalue_Wrong = " + bSensor4_PREVvalue_Wrong.ToString());
                        if (bSensor5_PREVvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor5_PREVvalue_Wrong = " + bSensor5_PREVvalue_Wrong.ToString());
                        if (bSensor6_PREVvalue_Wrong)
                            Console.WriteLine("IdWrongEEPROMvalues(): bSensor6_PREVvalue_Wrong = " + bSensor6_PREVvalue_Wrong.ToString());
                        Console.WriteLine("");
                        Console.WriteLine("_   _   _   _");
                    }

                    // A sensor counts as readable if at least one of its two addresses is not
                    // suspected. Example: NEXT wrong = true, PREV wrong = false gives confirmed =
                    // true, so CheckIfEEPROM_Loaded is skipped and only NEXT is re-read. If both
                    // are true, confirmed stays false and the EEPROM check runs first.
                    if (bSensor1_NEXTvalue_Wrong == false)
                        bSensor1_values_confirmed_correct = true;
                    if (bSensor2_NEXTvalue_Wrong == false)
                        bSensor2_values_confirmed_correct = true;
                    if (bSensor3_NEXTvalue_Wrong == false)
                        bSensor3_values_confirmed_correct = true;
                    if (bSensor4_NEXTvalue_Wrong == false)
                        bSensor4_values_confirmed_correct = true;
                    if (bSensor5_NEXTvalue_Wrong == false)
                        bSensor5_values_confirmed_correct = true;
                    if (bSensor6_NEXTvalue_Wrong == false)
                        bSensor6_values_confirmed_correct = true;

                    // This second pass adds the PREV half of the OR. A true value set by the NEXT
                    // pass is never cleared again here.
                    if (bSensor1_PREVvalue_Wrong == false)
                        bSensor1_values_confirmed_correct = true;
                    if (bSensor2_PREVvalue_Wrong == false)
                        bSensor2_values_confirmed_correct = true;
                    if (bSensor3_PREVvalue_Wrong == false)
                        bSensor3_values_confirmed_correct = true;
                    if (bSensor4_PREVvalue_Wrong == false)
                        bSensor4_values_confirmed_correct = true;
                    if (bSensor5_PREVvalue_Wrong == false)
                        bSensor5_values_confirmed_correct = true;
                    if (bSensor6_PREVvalue_Wrong == false)
                        bSensor6_values_confirmed_correct = true;
                }

                // Each comparison loop runs this many passes. Because every pass re-tests the
                // wrong flag, a larger count would retry only the addresses that failed, not
                // re-read ones already confirmed.
                int letsCheckEachAdrThisManyTimes = 1;

                // Sensor 1 is the head of the chain and has no gate of its own.
                if (bSensor1_values_confirmed_correct == false)
                {
                    // The result comes back through the class-level bCommandSuccessful flag. It is
                    // read immediately after the call because the next read overwrites it.
                    CheckIfEEPROM_Loaded(enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                        bSensor1_values_confirmed_correct = true;
                }

                // Clearing the gate here is what lets later sensors proceed. If the EEPROM check
                // failed in assume mode, the gate stays true and sensors 2 to 6 are all skipped.
                if (bSensor1_values_confirmed_correct == true)
                {
                    bEEPROM_Loaded_Confirmed_Sensor1 = false;
                    for (int i = 0; i < letsCheckEachAdrThisManyTimes; i++)
                    {
                        // Sensor 1's PREV neighbour is the coordinator, so its stored PREV is
                        // compared with SN_Coordinator.
                        if (bSensor1_PREVvalue_Wrong)
                        {
                            Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.One, SN_Coordinator, ref bCommandSuccessful);
                            if (bCommandSuccessful == true)
                            {
                                bSensor1_PREVvalue_Wrong = false;
                                if (bDEBUG_RestEEP)
                                {
                                    Console.WriteLine("\nIdWrongEEPROMvalues(): PREV address of sensor#1 is OK");
                                }
                            }
                            else
                                bSensor1_PREVvalue_Wrong = true;
                        }

                        if (bSensor1_NEXTvalue_Wrong)
                        {
                            // The expected NEXT for sensor 1 is SN_Original_NEXT_sensor1 rather
                            // than the serial of sensor 2.
                            Read_NEXT_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.One, SN_Original_NEXT_sensor1, ref bCommandSuccessful);
                            if (bCommandSuccessful == true)
                            {
                                bSensor1_NEXTvalue_Wrong = false;
                                if (bDEBUG_RestEEP)
                                {
                                    Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT address of sensor#1 is OK");
                                }
                            }
                            else
                                bSensor1_NEXTvalue_Wrong = true;
                        }
                    } // for(sens1...
                }

                // The gate requires sensor 2 to be installed and sensor 1 to be fully clean.
                // Example: in assume mode, if sensor 1's NEXT read fails, its NEXT flag stays true
                // and this block and every later one are skipped.
                if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                    && !bEEPROM_Loaded_Confirmed_Sensor1 && !bSensor1_PREVvalue_Wrong && !bSensor1_NEXTvalue_Wrong)
                {
                    if (bSensor2_values_confirmed_correct == false)
                    {
                        // This is the same pattern as for sensor 1: the EEPROM check runs only
                        // when neither address was trusted on entry.
                        CheckIfEEPROM_Loaded(enumSensorNumber.Two, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        if (bCommandSuccessful == true)
                            bSensor2_values_confirmed_correct = true;
                    }

                    if (bSensor2_values_confirmed_correct == true)
                    {
                        bEEPROM_Loaded_Confirmed_Sensor2 = false;
                        for (int i = 0; i < letsCheckEachAdrThisManyTimes; i++)
                        {
                            if (bSensor2_PREVvalue_Wrong)
                            {
                                // Sensor 2's PREV must match sensor 1's serial.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Sensor1, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                {
                                    bSensor2_PREVvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV address of sensor#2 is OK");
                                    }
                                }
                                else
                                    bSensor2_PREVvalue_Wrong = true;
                            }

                            if (bSensor2_NEXTvalue_Wrong)
                            {
                                // The expected NEXT is SN_Original_NEXT_sensor2, not a live
                                // neighbour serial.
                                Read_NEXT_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Two, SN_Original_NEXT_sensor2, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                {
                                    bSensor2_NEXTvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT address of sensor#2 is OK");
                                    }
                                }
                                else
                                    bSensor2_NEXTvalue_Wrong = true;
                            }
                        } // for(sens 2...
                    }
                }// bSensor2Is...
                else
                {
                    // A skipped sensor keeps its incoming flags, so any that were true still make
                    // the final tally fail.
                    if (bDEBUG_RestEEP)
                        Console.WriteLine("\nIdWrongEEPROMvalues.elseS2: skipping S2 check");
                }

                // The gate requires sensor 3 to be installed and both sensor 1 and sensor 2 to be
                // clean. A sensor 2 that is not installed passes this gate in assume mode because
                // its flags were cleared above.
                if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                    && !bEEPROM_Loaded_Confirmed_Sensor1 && !bSensor1_PREVvalue_Wrong && !bSensor1_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor2 && !bSensor2_PREVvalue_Wrong && !bSensor2_NEXTvalue_Wrong)
                {
                    if (bSensor3_values_confirmed_correct == false)
                    {
                        CheckIfEEPROM_Loaded(enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        if (bCommandSuccessful == true)
                            bSensor3_values_confirmed_correct = true;
                    }

                    if (bSensor3_values_confirmed_correct == true)
                    {
                        bEEPROM_Loaded_Confirmed_Sensor3 = false;
                        for (int i = 0; i < letsCheckEachAdrThisManyTimes; i++)
                        {
                            if (bSensor3_PREVvalue_Wrong)
                            {
                                // The expected PREV comes from SN_Original_PREV_sensor3. Per the
                                // inline note, that value holds either sensor 2's or sensor 3's
                                // serial.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Original_PREV_sensor3, ref bCommandSuccessful); // Sensor 2 or 3
                                if (bCommandSuccessful == true)
                                {
                                    bSensor3_PREVvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV address of sensor#3 is OK");
                                    }
                                }
                                else
                                    bSensor3_PREVvalue_Wrong = true;
                            }

                            if (bSensor3_NEXTvalue_Wrong)
                            {
                                // Sensor 3's NEXT must match sensor 4's serial.
                                Read_NEXT_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Three, SN_Sensor4, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                {
                                    bSensor3_NEXTvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT address of sensor#3 is OK");
                                    }
                                }
                                else
                                    bSensor3_NEXTvalue_Wrong = true;
                            }
                        } // for(sens 3...
                    }
                } // bSensor3Is...
                else
                {
                    if (bDEBUG_RestEEP)
                        Console.WriteLine("\nIdWrongEEPROMvalues.elseS3: skipping S3 check");
                }

                // Sensor four is always installed, no check needed
                if (!bEEPROM_Loaded_Confirmed_Sensor1 && !bSensor1_PREVvalue_Wrong && !bSensor1_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor2 && !bSensor2_PREVvalue_Wrong && !bSensor2_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor3 && !bSensor3_PREVvalue_Wrong && !bSensor3_NEXTvalue_Wrong)
                {
                    // Sensor 4 has no install check. Its block runs as soon as sensors 1 to 3 are
                    // clean.
                    if (bSensor4_values_confirmed_correct == false)
                    {
                        CheckIfEEPROM_Loaded(enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        if (bCommandSuccessful == true)
                            bSensor4_values_confirmed_correct = true;
                    }

                    if (bSensor4_values_confirmed_correct == true)
                    {
                        bEEPROM_Loaded_Confirmed_Sensor4 = false;
                        for (int i = 0; i < letsCheckEachAdrThisManyTimes; i++)
                        {
                            if (bSensor4_PREVvalue_Wrong)
                            {
                                // The expected PREV comes from SN_Original_PREV_sensor4, which the
                                // inline note describes as sensor 3's or sensor 4's serial.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Original_PREV_sensor4, ref bCommandSuccessful); // Sensor 3 or 4
                                if (bCommandSuccessful == true)
                                {
                                    bSensor4_PREVvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV address of sensor#4 is OK");
                                    }
                                }
                                else
                                    bSensor4_PREVvalue_Wrong = true;
                            }

                            if (bSensor4_NEXTvalue_Wrong)
                            {
                                // Sensor 4's NEXT must match sensor 5's serial.
                                Read_NEXT_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Four, SN_Sensor5, ref bCommandSuccessful);
                                if (bCommandSuccessful == true)
                                {
                                    bSensor4_NEXTvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT address of sensor#4 is OK");
                                    }
                                }
                                else
                                    bSensor4_NEXTvalue_Wrong = true;
                            }
                        } // for(sens 4...
                    }
                }
                else
                {
                    // Sensor 4 is skipped only when an earlier sensor left a gate or flag raised.
                    if (bDEBUG_RestEEP)
                        Console.WriteLine("\nIdWrongEEPROMvalues.elseS4: skipping S4 check");
                }

                // The gate for sensor 5 requires sensors 1 to 4 to be clean. There is no install
                // check for sensor 5.
                if (!bEEPROM_Loaded_Confirmed_Sensor1 && !bSensor1_PREVvalue_Wrong && !bSensor1_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor2 && !bSensor2_PREVvalue_Wrong && !bSensor2_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor3 && !bSensor3_PREVvalue_Wrong && !bSensor3_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor4 && !bSensor4_PREVvalue_Wrong && !bSensor4_NEXTvalue_Wrong)
                {
                    // Sensor five is always installed, no check needed
                    if (bSensor5_values_confirmed_correct == false)
                    {
                        // The outcome is again read from bCommandSuccessful right after the call.
                        CheckIfEEPROM_Loaded(enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        if (bCommandSuccessful == true)
                            bSensor5_values_confirmed_correct = true;
                    }

                    if (bSensor5_values_confirmed_correct == true)
                    {
                        bEEPROM_Loaded_Confirmed_Sensor5 = false;
                        for (int i = 0; i < letsCheckEachAdrThisManyTimes; i++)
                        {
                            if (bSensor5_PREVvalue_Wrong)
                            {
                                // Sensor 5's PREV must match sensor 4's serial.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Sensor4, ref bCommandSuccessful); // Sensor 4 or 5
                                if (bCommandSuccessful == true)
                                {
                                    bSensor5_PREVvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV address of sensor#5 is OK");
                                    }
                                }
                                else
                                    bSensor5_PREVvalue_Wrong = true;
                            }

                            // S5NEXT...
                            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                            {
                                // This read is nested inside the sensor 6 install check, so with
                                // no sensor 6 a NEXT flag passed in as true stays true and fails
                                // the final tally.
                                if (bSensor5_NEXTvalue_Wrong)
                                {
                                    Read_NEXT_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Five, SN_Sensor6, ref bCommandSuccessful);
                                    if (bCommandSuccessful == true)
                                    {
                                        bSensor5_NEXTvalue_Wrong = false;
                                        if (bDEBUG_RestEEP)
                                        {
                                            Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT address of sensor#5 is OK");
                                        }
                                    }
                                    else
                                        bSensor5_NEXTvalue_Wrong = true;
                                }
                            }
                        } // for(sens 5...
                    }
                }
                else
                {
                    if (bDEBUG_RestEEP)
                        Console.WriteLine("\nIdWrongEEPROMvalues.elseS5: skipping S5 check");
                }

                // The gate requires sensor 6 to be installed and all of sensors 1 to 5 to be
                // clean.
                if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT
                    && !bEEPROM_Loaded_Confirmed_Sensor1 && !bSensor1_PREVvalue_Wrong && !bSensor1_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor2 && !bSensor2_PREVvalue_Wrong && !bSensor2_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor3 && !bSensor3_PREVvalue_Wrong && !bSensor3_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor4 && !bSensor4_PREVvalue_Wrong && !bSensor4_NEXTvalue_Wrong
                    && !bEEPROM_Loaded_Confirmed_Sensor5 && !bSensor5_PREVvalue_Wrong && !bSensor5_NEXTvalue_Wrong)
                {
                    if (bSensor6_values_confirmed_correct == false)
                    {
                        // On failure only a debug line is written. Sensor 6's PREV flag keeps its
                        // value and the PREV read below is skipped.
                        CheckIfEEPROM_Loaded(enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                        if (bCommandSuccessful == true)
                            bSensor6_values_confirmed_correct = true;
                        else
                        {
                            if (bDEBUG_RestEEP)
                            {
                                Console.WriteLine("\nIdWrongEEPROMvalues(): CheckIfEEPROM_Loaded( Sensor6 ) failed.");
                            }
                        }
                    }

                    if (bSensor6_values_confirmed_correct == true)
                    {
                        // Sensor 6 is the tail, so only its PREV address is compared.
                        for (int i = 0; i < letsCheckEachAdrThisManyTimes; i++)
                        {
                            // S6 PREV...
                            if (bSensor6_PREVvalue_Wrong)
                            {
                                if (bDEBUG_RestEEP)
                                {
                                    Console.WriteLine("\nIdWrongEEPROMvalues(): Calling Read_PREV_AndCompare(enumSensorNumber.Six)");
                                }
                                // Sensor 6's PREV must match sensor 5's serial.
                                Read_PREV_AndCompare(true, ref demandAllSensorData_Input, enumSensorNumber.Six, SN_Sensor5, ref bCommandSuccessful); // Sensor 5 or 6
                                if (bCommandSuccessful == true)
                                {
                                    bSensor6_PREVvalue_Wrong = false;
                                    if (bDEBUG_RestEEP)
                                    {
                                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV address of sensor#6 is OK");
                                    }
                                }
                                else
                                    bSensor6_PREVvalue_Wrong = true;
                            }
                        } // for(sens 6...
                    }
                    else
                    {
                        // This branch is reached when the EEPROM check for sensor 6 did not
                        // succeed.
                        if (bDEBUG_RestEEP)
                            Console.WriteLine("\nIdWrongEEPROMvalues(): bEEPROM_Loaded_Confirmed_Sensor6 == false. Skipping to check PREV.");
                    }
                }// bSensor6Is...
                else
                {
                    // Sensor 6 is skipped when it is not installed or when any earlier sensor left
                    // a gate or flag raised.
                    if (bDEBUG_RestEEP)
                        Console.WriteLine("\nIdWrongEEPROMvalues.elseS6: skipping S6 check");
                }
                // All twelve flags must be false. A sensor that was skipped by a gate keeps its
                // suspect flags, so a blocked chain always ends here with bAll_NEXT_PREV_Correct
                // false.
                if (bSensor1_PREVvalue_Wrong == false && bSensor2_PREVvalue_Wrong == false && bSensor3_PREVvalue_Wrong == false
                    && bSensor4_PREVvalue_Wrong == false && bSensor5_PREVvalue_Wrong == false && bSensor6_PREVvalue_Wrong == false
                    && bSensor1_NEXTvalue_Wrong == false && bSensor2_NEXTvalue_Wrong == false && bSensor3_NEXTvalue_Wrong == false
                    && bSensor4_NEXTvalue_Wrong == false && bSensor5_NEXTvalue_Wrong == false && bSensor6_NEXTvalue_Wrong == false)
                {
                    // This is the only place the overall success flag is raised.
                    bAll_NEXT_PREV_Correct = true;
                    if (bDEBUG_RestEEP)
                    {
                        Console.WriteLine("\n :.:.: IdWrongEEPROMvalues(): All NEXT and PREV correct. All OK.");
                    }
                }
                else
                {
                    if (bDEBUG_RestEEP)
                    {
                        Console.WriteLine("\n :.:.: IdWrongEEPROMvalues(): One or more original addresses wrong. Returning 'false'.");
                    }
                    // A wrong PREV on sensor 1 means the coordinator link is bad, so it is also
                    // reported on the coordinator side through the sensor 0 flag.
                    if (bSensor1_PREVvalue_Wrong)
                        bSensor0_NEXTvalue_Wrong = true;
                }


                // When the connection flag is false, SynchronizeCoordinator is tried, and the flag
                // is restored only if synchronisation succeeds.
                if (bCoordinatorStillConnected == false)
                {
                    // The result is kept in the class-level bCoordinatorSynchronized flag as well
                    // as being used for the check below.
                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                    if (bCoordinatorSynchronized == true)
                    {
                        bCoordinatorStillConnected = true;
                    }
                }

                // This debug summary lists only the flags that are still true on exit.
                if (bDEBUG_RestEEP)
                {
                    if (bSensor1_NEXTvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT adr sensor#1 is wrong");
                    if (bSensor2_NEXTvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT adr sensor#2 is wrong");
                    if (bSensor3_NEXTvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT adr sensor#3 is wrong");
                    if (bSensor4_NEXTvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT adr sensor#4 is wrong");
                    if (bSensor5_NEXTvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT adr sensor#5 is wrong");
                    if (bSensor6_NEXTvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): NEXT adr sensor#6 is wrong");

                    if (bSensor1_PREVvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV adr sensor#1 is wrong");
                    if (bSensor2_PREVvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV adr sensor#2 is wrong");
                    if (bSensor3_PREVvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV adr sensor#3 is wrong");
                    if (bSensor4_PREVvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV adr sensor#4 is wrong");
                    if (bSensor5_PREVvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV adr sensor#5 is wrong");
                    if (bSensor6_PREVvalue_Wrong)
                        Console.WriteLine("\nIdWrongEEPROMvalues(): PREV adr sensor#6 is wrong");


                    // The logged value is the final overall result that the caller receives.
                    Console.WriteLine("\nIdWrongEEPROMvalues(): Exiting with bAll_NEXT_PREV_Correct = " + bAll_NEXT_PREV_Correct.ToString());
                    Console.WriteLine("'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'___'");
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // The exception text is printed only when debugging is on. Otherwise the method
                // returns silently with the flags as they were left.
                if (bDEBUG_RestEEP)
                {
                    Console.WriteLine("\nIdWrongEEPROMvalues(): Exception ");
                    Console.WriteLine(ex.ToString());
                }
            }
        }//IdWrongEEPROMvalues
    }
}
