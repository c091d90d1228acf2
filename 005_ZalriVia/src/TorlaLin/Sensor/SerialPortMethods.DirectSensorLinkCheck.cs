/*
 * Walks a chain of up to six sensors, starting at sensor 1, to decide whether they are linked in
 * an accepted order, and returns the verdict in the ref flag bNormalStreamRunning and in a status
 * event. For each sensor it calls three helpers in a fixed order: CheckIfEEPROM_Loaded, then
 * Read_PREV_AndCompare_Last2Bytes against the sensor the walk came from, then Read_NEXT_Last2Bytes
 * to choose the next sensor. Every helper reports through the shared bCommandSuccessful flag,
 * which is tested right after each call. The accepted chains are 1-2-3-4-5, 1-2-4-5, 1-3-4-5 and
 * 1-4-5, each extended by sensor 6 when GetSensorSixIs does not say NOT_INSTALLED_SO_EXIT. Any
 * failed step ends the walk with a not-normal verdict, which the trace text calls assuming a
 * direct link; at boot, with the check configured off, the walk is skipped and the link is taken
 * as normal.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Management;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods
    {
        /// <summary>
        /// bNormalStreamRunning is written on both paths and holds the verdict.
        /// bCoordinatorStillConnected is written only when the full walk runs, so on the boot
        /// shortcut the caller's value is left unchanged. sender is only forwarded to the status
        /// events and the helpers. workerThreadReadProgress_SensorOne is the one progress object
        /// passed to CheckIfEEPROM_Loaded for every sensor number, not just for sensor 1. The
        /// method has no return statement, so it never leaves the walk early: control always falls
        /// through to the event at the end of the else branch.
        /// </summary>
        static private void CheckIfDirectSingleSensorLinkIsRunning(ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                                   ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
                                                                   ref bool bCoordinatorStillConnected,
                                                                   ref object sender,
                                                                   ref bool bNormalStreamRunning)
        {
            // Only the exact value 2 of iBootupDetector, together with
            // bCONFIG_EnableSensorCheckAtBootup being false, takes this shortcut. Any other
            // detector value, or the config flag set to true, runs the full walk below. Example:
            // iBootupDetector 2 with the flag false sets the verdict to normal and sends no
            // command through any helper in this method.
            if ((iBootupDetector == 2) && (!bCONFIG_EnableSensorCheckAtBootup))
            {
                // This trace prints when either bDEBUG_CheckDirect or bDEBUG_SW_Settings is set.
                // Every other console trace in the method depends on bDEBUG_CheckDirect alone.
                if (bDEBUG_CheckDirect || bDEBUG_SW_Settings)
                {
                    Console.WriteLine("\nChekIfDirect..(): Bootup && bCONFIG_EnableSensorCheckAtBootup = false, so ASSUMING chain is OK.");
                }

                // Disk log lines go through mainMenuForm.ex.WriteSensorLogToDisk together with the
                // form's VersionNumber, and only when bCONFIG_TurnONsensorLog is set. The console
                // trace and the disk log are gated by separate flags, so a step can produce either
                // one, both or neither.
                if (bCONFIG_TurnONsensorLog)
                {
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): iBootupDetector == 2 && bCONFIG_EnableSensorCheckAtBootup == false so returning true without performing any check.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                }

                // This path fires no status event, neither ChekIfDirect_Starts nor either result.
                // Listeners that count on the event pair receive nothing for a skipped boot check
                // and must rely on the ref flag instead.
                bNormalStreamRunning = true;
            }
            else
            {
                // The start event fires before any sensor is queried. The else branch has no early
                // exit, so exactly one of the two result events at the end follows each start
                // event raised here.
                demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.ChekIfDirect_Starts);

                // Set to true once the full check begins. Nothing later in this method reads or
                // clears it, so after a full walk the caller always sees true, whatever the
                // verdict on the stream.
                bCoordinatorStillConnected = true;

                // This is a provisional value. Every leaf of the nested checks below assigns
                // bNormalStreamRunning again, either true for an accepted chain or false for any
                // failure. The final value is therefore set by the last branch reached, and the
                // result event at the end reads it.
                bNormalStreamRunning = true;

                // One two-byte buffer for each sensor whose NEXT address may be read. Sensor 6 has
                // no buffer because the walk never reads its NEXT address: sensor 6 is always the
                // end of the chain. Each buffer is compared only after the Read_NEXT_Last2Bytes
                // call that received it has left bCommandSuccessful true.
                byte[] SN_NEXT_sensor1 = new byte[2];
                byte[] SN_NEXT_sensor2 = new byte[2];
                byte[] SN_NEXT_sensor3 = new byte[2];
                byte[] SN_NEXT_sensor4 = new byte[2];
                byte[] SN_NEXT_sensor5 = new byte[2];

                // Sensor 1 is the fixed start of every walk. It is the only sensor whose PREV
                // address is never compared, because no sensor comes before it in the chain. Its
                // EEPROM must be reported loaded before its NEXT address is read.
                CheckIfEEPROM_Loaded(enumSensorNumber.One, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                // bCommandSuccessful is not a local variable: it is a static flag of the class,
                // and each helper call overwrites it through ref. It must be tested right after
                // the call that set it, before any other helper runs, or the result of the earlier
                // call is lost.
                if (bCommandSuccessful)
                {
                    if (bDEBUG_CheckDirect)
                    {
                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#1 EEPROM loaded.");
                    }

                    if (bCONFIG_TurnONsensorLog)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#1 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                    }

                    // The two bytes left in SN_NEXT_sensor1 decide which of the three chain shapes
                    // below the walk follows. If this call reports failure, the bytes are never
                    // inspected and sensor 1 is reported dead.
                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.One, ref SN_NEXT_sensor1, ref bCommandSuccessful);

                    if (bCommandSuccessful)
                    {
                        // A NEXT address is accepted only when both bytes hold the same sensor
                        // number. Sensor 1 may point to 2, 3 or 4. The pair 0x02,0x02 takes this
                        // branch, 0x03,0x03 skips sensor 2, and 0x04,0x04 skips sensors 2 and 3. A
                        // mixed pair such as 0x02,0x03 matches none of the three tests and ends in
                        // the illegal-address branch for sensor 1.
                        if ((SN_NEXT_sensor1[0] == 0x02) && (SN_NEXT_sensor1[1] == 0x02))
                        {
                            if (bDEBUG_CheckDirect)
                            {
                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#1 = 0x02");
                            }

                            if (bCONFIG_TurnONsensorLog)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#1 = 0x02.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                            }

                            // With the EEPROM check placed before the PREV compare, a sensor whose
                            // EEPROM is not reported loaded ends the walk with the EEPROM trace,
                            // and its PREV address is never read.
                            CheckIfEEPROM_Loaded(enumSensorNumber.Two, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                            if (bCommandSuccessful)
                            {
                                if (bDEBUG_CheckDirect)
                                {
                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#2 EEPROM loaded.");
                                }

                                if (bCONFIG_TurnONsensorLog)
                                {
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#2 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                }

                                // This is the backward half of the hop from sensor 1 to sensor 2.
                                // The last argument, 1, is the sensor the walk came from, so
                                // sensor 1 must point forward to 2 and sensor 2 must point back to
                                // 1. The leading true is the same in every call to this helper in
                                // this method.
                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Two, 1, ref bCommandSuccessful);

                                // Any false flag after the compare ends the walk, and the trace
                                // reports it as a PREV mismatch. The code does not tell a failed
                                // read apart from a wrong value at this point.
                                if (bCommandSuccessful == false)
                                {
                                    bNormalStreamRunning = false;

                                    if (bDEBUG_CheckDirect)
                                    {
                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#2 != 0x01 => NOT normal stream.");
                                    }

                                    if (bCONFIG_TurnONsensorLog)
                                    {
                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#2 != 0x01 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                    }
                                }
                                else
                                {
                                    // Sensor 2's NEXT address chooses between the full chain,
                                    // where 0x03,0x03 leads to sensor 3, and a chain that skips
                                    // sensor 3, where 0x04,0x04 leads to sensor 4. The skip case
                                    // is handled in the else branch further down.
                                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Two, ref SN_NEXT_sensor2, ref bCommandSuccessful);

                                    if (bCommandSuccessful)
                                    {
                                        // Example: 0x03,0x03 continues here with sensor 3, and
                                        // 0x04,0x04 goes to the skip branch. 0x05,0x05, or any
                                        // mixed pair, ends in the illegal-address branch for
                                        // sensor 2, because sensor 2 may skip at most one sensor.
                                        if ((SN_NEXT_sensor2[0] == 0x03) && (SN_NEXT_sensor2[1] == 0x03))
                                        {
                                            if (bDEBUG_CheckDirect)
                                            {
                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#2 = 0x03.");
                                            }

                                            if (bCONFIG_TurnONsensorLog)
                                            {
                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#2 = 0x03.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                            }

                                            // Sensor 3 in the chain 1-2-3 goes through the same
                                            // three steps as sensor 2. Only the expected
                                            // predecessor changes, to 2.
                                            CheckIfEEPROM_Loaded(enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                            if (bCommandSuccessful)
                                            {
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM loaded.");
                                                }

                                                if (bCONFIG_TurnONsensorLog)
                                                {
                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#3 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                }

                                                // The expected predecessor is 2 because in this
                                                // branch the walk reached sensor 3 from sensor 2. In
                                                // the branch where sensor 1 points straight to
                                                // sensor 3, the same sensor is compared against 1
                                                // instead.
                                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Three, 2, ref bCommandSuccessful);

                                                if (bCommandSuccessful == false)
                                                {
                                                    bNormalStreamRunning = false;

                                                    if (bDEBUG_CheckDirect)
                                                    {
                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#3 != 0x02 => NOT normal stream");
                                                    }

                                                    if (bCONFIG_TurnONsensorLog)
                                                    {
                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#3 != 0x02 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                    }
                                                }
                                                else
                                                {
                                                    // From sensor 3 on, no more skips are allowed.
                                                    // Sensor 3 must point to sensor 4, so 0x04,0x04 is
                                                    // the only value it accepts.
                                                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Three, ref SN_NEXT_sensor3, ref bCommandSuccessful);

                                                    if (bCommandSuccessful)
                                                    {
                                                        // When sensor 3's NEXT address is accepted here, no
                                                        // trace line is written. The walk goes straight on
                                                        // to sensor 4's EEPROM check.
                                                        if ((SN_NEXT_sensor3[0] == 0x04) && (SN_NEXT_sensor3[1] == 0x04))
                                                        {
                                                            // Every accepted chain shape passes through sensor 4
                                                            // and then sensor 5. Each of the four branches
                                                            // therefore carries its own copy of this sensor 4 to
                                                            // sensor 5 sequence, and a change to that sequence
                                                            // has to be repeated in all four.
                                                            CheckIfEEPROM_Loaded(enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                            if (bCommandSuccessful)
                                                            {
                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                                                                }

                                                                if (bCONFIG_TurnONsensorLog)
                                                                {
                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                }

                                                                // The predecessor is 3 for the chain 1-2-3-4. The
                                                                // copies of this step in the other branches pass 2
                                                                // for the chain 1-2-4, 3 for the chain 1-3-4, and 1
                                                                // for the chain 1-4.
                                                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Four, 3, ref bCommandSuccessful);

                                                                if (bCommandSuccessful == false)
                                                                {
                                                                    bNormalStreamRunning = false;

                                                                    if (bDEBUG_CheckDirect)
                                                                    {
                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x03 => NOT normal stream");
                                                                    }

                                                                    if (bCONFIG_TurnONsensorLog)
                                                                    {
                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#4 != 0x03 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Sensor 4 has only one legal target. Every chain
                                                                    // that reaches sensor 4 must continue to sensor 5,
                                                                    // so 0x05,0x05 is the single accepted pair.
                                                                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);

                                                                    if (bCommandSuccessful)
                                                                    {
                                                                        // On a mismatch, the else branch prints both bytes
                                                                        // to the console in hexadecimal and writes them to
                                                                        // the disk log in decimal. This is the only hop
                                                                        // whose rejected bytes are shown.
                                                                        if ((SN_NEXT_sensor4[0] == 0x05) && (SN_NEXT_sensor4[1] == 0x05))
                                                                        {
                                                                            // Sensor 5 is required in every accepted chain. If
                                                                            // its EEPROM is not reported loaded, the verdict is
                                                                            // not normal even when no sixth sensor is
                                                                            // configured.
                                                                            CheckIfEEPROM_Loaded(enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                                            if (bCommandSuccessful)
                                                                            {
                                                                                if (bDEBUG_CheckDirect)
                                                                                {
                                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                                                                }

                                                                                if (bCONFIG_TurnONsensorLog)
                                                                                {
                                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                }

                                                                                // Every branch passes 4 here, because sensor 4 is
                                                                                // the only sensor allowed to point to sensor 5.
                                                                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Five, 4, ref bCommandSuccessful);

                                                                                if (bCommandSuccessful == false)
                                                                                {
                                                                                    bNormalStreamRunning = false;

                                                                                    if (bDEBUG_CheckDirect)
                                                                                    {
                                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                                                                    }

                                                                                    if (bCONFIG_TurnONsensorLog)
                                                                                    {
                                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#5 != 0x04 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Sensor 6 is optional. When GetSensorSixIs equals
                                                                                    // NOT_INSTALLED_SO_EXIT, the walk stops after sensor
                                                                                    // 5's PREV check with a normal verdict, and sensor
                                                                                    // 5's NEXT address is not read at all. Any other
                                                                                    // value of GetSensorSixIs requires sensor 5 to point
                                                                                    // to a working sensor 6.
                                                                                    if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                                                                    {
                                                                                        // Read only when a sixth sensor is expected. If the
                                                                                        // read fails, sensor 5 is reported dead, even though
                                                                                        // its EEPROM and PREV checks have just passed.
                                                                                        Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);

                                                                                        if (bCommandSuccessful)
                                                                                        {
                                                                                            // Example: with a sixth sensor configured, 0x06,0x06
                                                                                            // goes on to sensor 6. Any other pair, including one
                                                                                            // that would never be looked at without a sixth
                                                                                            // sensor, gives the illegal-address verdict for
                                                                                            // sensor 5.
                                                                                            if ((SN_NEXT_sensor5[0] == 0x06) && (SN_NEXT_sensor5[1] == 0x06))
                                                                                            {
                                                                                                // Sensor 6 gets the EEPROM check and the PREV
                                                                                                // compare but no NEXT read, because it is the last
                                                                                                // sensor the walk knows about.
                                                                                                CheckIfEEPROM_Loaded(enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                                                                if (bCommandSuccessful)
                                                                                                {
                                                                                                    if (bDEBUG_CheckDirect)
                                                                                                    {
                                                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                                                                                    }

                                                                                                    if (bCONFIG_TurnONsensorLog)
                                                                                                    {
                                                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                                    }

                                                                                                    // This is the final backward check: sensor 6 must
                                                                                                    // point back to sensor 5. When a sixth sensor is
                                                                                                    // configured, passing this compare is the only way
                                                                                                    // to reach a normal verdict.
                                                                                                    Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Six, 5, ref bCommandSuccessful);

                                                                                                    if (bCommandSuccessful == false)
                                                                                                    {
                                                                                                        bNormalStreamRunning = false;

                                                                                                        if (bDEBUG_CheckDirect)
                                                                                                        {
                                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                                                                                        }

                                                                                                        if (bCONFIG_TurnONsensorLog)
                                                                                                        {
                                                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#6 != 0x05 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Normal verdict for the full chain 1-2-3-4-5-6. The
                                                                                                        // result event at the end then reports
                                                                                                        // ChekIfDirect_Result_OK.
                                                                                                        bNormalStreamRunning = true;

                                                                                                        if (bDEBUG_CheckDirect)
                                                                                                        {
                                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                                                                                        }

                                                                                                        if (bCONFIG_TurnONsensorLog)
                                                                                                        {
                                                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    // Reached when sensor 5 pointed to 6 and a sixth
                                                                                                    // sensor is configured, but sensor 6's EEPROM is not
                                                                                                    // reported loaded. The configured sensor is treated
                                                                                                    // as absent, which makes the whole chain not normal.
                                                                                                    if (bDEBUG_CheckDirect)
                                                                                                    {
                                                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                                                    }

                                                                                                    if (bCONFIG_TurnONsensorLog)
                                                                                                    {
                                                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                                    }

                                                                                                    bNormalStreamRunning = false;
                                                                                                }
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                // Sensor 5 answered, but its NEXT pair was not
                                                                                                // 0x06,0x06 while a sixth sensor is configured. The
                                                                                                // verdict is the same as for a failed read; only the
                                                                                                // trace text differs.
                                                                                                bNormalStreamRunning = false;

                                                                                                if (bDEBUG_CheckDirect)
                                                                                                {
                                                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                                                                                }

                                                                                                if (bCONFIG_TurnONsensorLog)
                                                                                                {
                                                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // A failed NEXT read is reported as a dead sensor,
                                                                                            // not as an illegal address. Both cases set the same
                                                                                            // false verdict.
                                                                                            bNormalStreamRunning = false;

                                                                                            if (bDEBUG_CheckDirect)
                                                                                            {
                                                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 is dead. Assmuing the worst, namely a direct link");
                                                                                            }

                                                                                            if (bCONFIG_TurnONsensorLog)
                                                                                            {
                                                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Normal verdict without sensor 6. Sensor 1 passed
                                                                                        // its EEPROM and NEXT checks, sensors 2 to 4 passed
                                                                                        // all three checks, and sensor 5 passed its EEPROM
                                                                                        // and PREV checks; sensor 5's NEXT address is not
                                                                                        // needed here.
                                                                                        bNormalStreamRunning = true;

                                                                                        if (bDEBUG_CheckDirect)
                                                                                        {
                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                                                                        }

                                                                                        if (bCONFIG_TurnONsensorLog)
                                                                                        {
                                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 not installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Sensor 4 pointed to 5, but sensor 5's EEPROM is
                                                                                // not reported loaded. The walk stops here before
                                                                                // the GetSensorSixIs test, so the sixth-sensor
                                                                                // setting has no effect on this verdict.
                                                                                if (bDEBUG_CheckDirect)
                                                                                {
                                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                                }

                                                                                if (bCONFIG_TurnONsensorLog)
                                                                                {
                                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                }

                                                                                bNormalStreamRunning = false;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Sensor 4 answered with a pair other than
                                                                            // 0x05,0x05. Pairs that would be legal elsewhere,
                                                                            // such as 0x04,0x04, are rejected here as well.
                                                                            bNormalStreamRunning = false;

                                                                            if (bDEBUG_CheckDirect)
                                                                            {
                                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                                                                // The value comes before the trailing " = " in the
                                                                                // format string. For example, a byte 0x0A prints as
                                                                                // "SN_NEXT_sensor4[0] A = ".
                                                                                Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", SN_NEXT_sensor4[0]);
                                                                                Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", SN_NEXT_sensor4[1]);
                                                                            }

                                                                            if (bCONFIG_TurnONsensorLog)
                                                                            {
                                                                                // byte.ToString() gives decimal, so the same 0x0A
                                                                                // byte appears as 10 in the disk log while the
                                                                                // console shows A.
                                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // The NEXT read on sensor 4 failed after its EEPROM
                                                                        // and PREV checks had passed. It is reported as a
                                                                        // dead sensor.
                                                                        bNormalStreamRunning = false;

                                                                        if (bDEBUG_CheckDirect)
                                                                        {
                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 is dead. Assmuing the worst, namely a direct link");
                                                                        }

                                                                        if (bCONFIG_TurnONsensorLog)
                                                                        {
                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Sensor 3 pointed to 4, but sensor 4's EEPROM is
                                                                // not reported loaded. No PREV or NEXT command is
                                                                // sent to sensor 4 in this case.
                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                }

                                                                if (bCONFIG_TurnONsensorLog)
                                                                {
                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                }

                                                                bNormalStreamRunning = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Any pair from sensor 3 other than 0x04,0x04 ends
                                                            // here. For example, 0x05,0x05 would skip sensor 4,
                                                            // and that is never accepted.
                                                            bNormalStreamRunning = false;

                                                            if (bDEBUG_CheckDirect)
                                                            {
                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#3. Assume the worst, namely a direct link");
                                                            }

                                                            if (bCONFIG_TurnONsensorLog)
                                                            {
                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#3. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The NEXT read on sensor 3 failed. The walk stops
                                                        // before any sensor from 4 onward is queried.
                                                        bNormalStreamRunning = false;

                                                        if (bDEBUG_CheckDirect)
                                                        {
                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 is dead. Assmuing the worst, namely a direct link");
                                                        }

                                                        if (bCONFIG_TurnONsensorLog)
                                                        {
                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#3 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Sensor 2 pointed to 3, but sensor 3's EEPROM is
                                                // not reported loaded. The PREV compare against 2 is
                                                // therefore never reached.
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                }

                                                if (bCONFIG_TurnONsensorLog)
                                                {
                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#3 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                }

                                                bNormalStreamRunning = false;
                                            }
                                        }
                                        else
                                        {
                                            // This is the second pair accepted from sensor 2.
                                            // 0x04,0x04 means sensor 3 is skipped and the chain is
                                            // 1-2-4-5, with sensor 6 added when one is configured.
                                            // Sensor 3 is never queried on this path.
                                            if ((SN_NEXT_sensor2[0] == 0x04) && (SN_NEXT_sensor2[1] == 0x04))
                                            {
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#2 = 0x04");
                                                }

                                                if (bCONFIG_TurnONsensorLog)
                                                {
                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#2 = 0x04.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                }

                                                // Sensor 4 is reached directly from sensor 2 here.
                                                // It goes through the same EEPROM, PREV and NEXT
                                                // sequence as in the full chain, except for the
                                                // expected predecessor.
                                                CheckIfEEPROM_Loaded(enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                if (bCommandSuccessful)
                                                {
                                                    if (bDEBUG_CheckDirect)
                                                    {
                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                                                    }

                                                    if (bCONFIG_TurnONsensorLog)
                                                    {
                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                    }

                                                    // The expected predecessor is 2, because the walk
                                                    // entered sensor 4 from sensor 2. Example: if sensor
                                                    // 4 reports a PREV of 3, the compare against 2 fails
                                                    // and the verdict is not normal, even though 3 would
                                                    // be correct in the full chain.
                                                    Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Four, 2, ref bCommandSuccessful);

                                                    if (bCommandSuccessful == false)
                                                    {
                                                        bNormalStreamRunning = false;

                                                        if (bDEBUG_CheckDirect)
                                                        {
                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x02 => NOT normal stream");
                                                        }

                                                        if (bCONFIG_TurnONsensorLog)
                                                        {
                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#4 != 0x02 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Sensor 4 must again point to 5. From this point
                                                        // the checks match the full chain step for step.
                                                        Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);

                                                        if (bCommandSuccessful)
                                                        {
                                                            if ((SN_NEXT_sensor4[0] == 0x05) && (SN_NEXT_sensor4[1] == 0x05))
                                                            {
                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#4 = 0x05");
                                                                }

                                                                if (bCONFIG_TurnONsensorLog)
                                                                {
                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): NEXT adr of sensor#4 = 0x05.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                }

                                                                // Sensor 5's EEPROM check on the path 1-2-4. A
                                                                // failure here is also traced with element 2 of
                                                                // ReadCommandReturn in the else branch below.
                                                                CheckIfEEPROM_Loaded(enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                                if (bCommandSuccessful)
                                                                {
                                                                    if (bDEBUG_CheckDirect)
                                                                    {
                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                                                    }

                                                                    if (bCONFIG_TurnONsensorLog)
                                                                    {
                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                    }

                                                                    // Sensor 5 must point back to 4, the same as in
                                                                    // every other branch.
                                                                    Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Five, 4, ref bCommandSuccessful);

                                                                    if (bCommandSuccessful == false)
                                                                    {
                                                                        bNormalStreamRunning = false;

                                                                        if (bDEBUG_CheckDirect)
                                                                        {
                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                                                        }

                                                                        if (bCONFIG_TurnONsensorLog)
                                                                        {
                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#5 != 0x04 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Same sixth-sensor decision as in the full chain.
                                                                        // When NOT_INSTALLED_SO_EXIT is set, the chain
                                                                        // 1-2-4-5 is accepted as it stands.
                                                                        if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                                                        {
                                                                            Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);

                                                                            if (bCommandSuccessful)
                                                                            {
                                                                                if ((SN_NEXT_sensor5[0] == 0x06) && (SN_NEXT_sensor5[1] == 0x06))
                                                                                {
                                                                                    CheckIfEEPROM_Loaded(enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                                                    if (bCommandSuccessful)
                                                                                    {
                                                                                        if (bDEBUG_CheckDirect)
                                                                                        {
                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                                                                        }

                                                                                        if (bCONFIG_TurnONsensorLog)
                                                                                        {
                                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM loaded.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                        }

                                                                                        // Sensor 6 must point back to 5. The result of this
                                                                                        // compare settles the verdict for the chain
                                                                                        // 1-2-4-5-6.
                                                                                        Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Six, 5, ref bCommandSuccessful);

                                                                                        if (bCommandSuccessful == false)
                                                                                        {
                                                                                            bNormalStreamRunning = false;

                                                                                            if (bDEBUG_CheckDirect)
                                                                                            {
                                                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                                                                            }

                                                                                            if (bCONFIG_TurnONsensorLog)
                                                                                            {
                                                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): PREV sensor#6 != 0x05 => NOT normal stream.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // Normal verdict for the chain 1-2-4-5-6.
                                                                                            bNormalStreamRunning = true;

                                                                                            if (bDEBUG_CheckDirect)
                                                                                            {
                                                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                                                                            }

                                                                                            if (bCONFIG_TurnONsensorLog)
                                                                                            {
                                                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // A sixth sensor is configured and sensor 5 pointed
                                                                                        // to it, but its EEPROM is not reported loaded, so
                                                                                        // the chain 1-2-4-5-6 is rejected.
                                                                                        if (bDEBUG_CheckDirect)
                                                                                        {
                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                                        }

                                                                                        if (bCONFIG_TurnONsensorLog)
                                                                                        {
                                                                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                        }

                                                                                        bNormalStreamRunning = false;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // Sensor 5 answered with a pair other than 0x06,0x06
                                                                                    // while a sixth sensor is configured.
                                                                                    bNormalStreamRunning = false;

                                                                                    if (bDEBUG_CheckDirect)
                                                                                    {
                                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                                                                    }

                                                                                    if (bCONFIG_TurnONsensorLog)
                                                                                    {
                                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Sensor 5's NEXT read failed on the path 1-2-4. It
                                                                                // is reported as a dead sensor.
                                                                                bNormalStreamRunning = false;

                                                                                if (bDEBUG_CheckDirect)
                                                                                {
                                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 is dead. Assmuing the worst, namely a direct link");
                                                                                }

                                                                                if (bCONFIG_TurnONsensorLog)
                                                                                {
                                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Normal verdict for the chain 1-2-4-5 with no sixth
                                                                            // sensor configured.
                                                                            bNormalStreamRunning = true;

                                                                            if (bDEBUG_CheckDirect)
                                                                            {
                                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                                                            }

                                                                            if (bCONFIG_TurnONsensorLog)
                                                                            {
                                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#6 not installed. LOOKS NORMAL.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (bDEBUG_CheckDirect)
                                                                    {
                                                                        // Unlike most traces here, this one has no leading
                                                                        // newline. It is followed by element 2 of
                                                                        // ReadCommandReturn in hexadecimal and by the flag
                                                                        // itself.
                                                                        Console.WriteLine("CheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                        Console.WriteLine("ReadCommandReturn[2] {0:X} = ", ReadCommandReturn[2]);
                                                                        // The flag always prints False here: this is the
                                                                        // else branch of the test on it, and nothing in
                                                                        // between changes it.
                                                                        Console.WriteLine("bCommandSuccessful = " + bCommandSuccessful.ToString());
                                                                    }

                                                                    if (bCONFIG_TurnONsensorLog)
                                                                    {
                                                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                    }

                                                                    bNormalStreamRunning = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Sensor 4 answered on the path 1-2-4 with a pair
                                                                // other than 0x05,0x05. Its bytes are shown exactly
                                                                // as in the full-chain branch, in hex on the console
                                                                // and decimal on disk.
                                                                bNormalStreamRunning = false;

                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                                                    Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", SN_NEXT_sensor4[0]);
                                                                    Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", SN_NEXT_sensor4[1]);
                                                                }

                                                                if (bCONFIG_TurnONsensorLog)
                                                                {
                                                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Sensor 4's NEXT read failed on the path 1-2-4.
                                                            bNormalStreamRunning = false;

                                                            if (bDEBUG_CheckDirect)
                                                            {
                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#4 is dead. Assmuing the worst, namely a direct link");
                                                            }

                                                            if (bCONFIG_TurnONsensorLog)
                                                            {
                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): sensor#4 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Sensor 2 pointed to 4, but sensor 4's EEPROM is
                                                    // not reported loaded. In this branch only the
                                                    // console trace is produced; no disk log line is
                                                    // written.
                                                    if (bDEBUG_CheckDirect)
                                                    {
                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                    }

                                                    bNormalStreamRunning = false;
                                                }
                                            }
                                            else
                                            {
                                                // Reached for any sensor 2 pair other than 0x03,0x03
                                                // and 0x04,0x04, for example 0x05,0x05 or 0x02,0x02.
                                                // Only a console trace is produced.
                                                bNormalStreamRunning = false;

                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#2. Assume the worst, namely a direct link");
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Sensor 2's NEXT read failed after its EEPROM and PREV
                                        // checks had passed.
                                        bNormalStreamRunning = false;

                                        if (bDEBUG_CheckDirect)
                                        {
                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#2 is dead. Assmuing the worst, namely a direct link");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Sensor 1 pointed to 2, but sensor 2's EEPROM is not reported
                                // loaded. The walk ends before the PREV compare against 1.
                                if (bDEBUG_CheckDirect)
                                {
                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#2 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                }

                                bNormalStreamRunning = false;
                            }
                        }
                        else if ((SN_NEXT_sensor1[0] == 0x03) && (SN_NEXT_sensor1[1] == 0x03))
                        {
                            // Chain 1-3-4-5, with sensor 6 added when one is configured. Sensor 2
                            // is skipped and never queried. In this branch every step writes only
                            // a console trace, except the rejection of sensor 4's NEXT pair, which
                            // also writes to the disk log.
                            if (bDEBUG_CheckDirect)
                            {
                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#1 = 0x03");
                            }

                            // Sensor 3 is entered directly from sensor 1. Its EEPROM must be
                            // reported loaded before the backward check.
                            CheckIfEEPROM_Loaded(enumSensorNumber.Three, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                            if (bCommandSuccessful)
                            {
                                if (bDEBUG_CheckDirect)
                                {
                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM loaded.");
                                }

                                // The expected predecessor is 1 here, not 2 as in the full chain,
                                // because sensor 1 pointed straight to sensor 3.
                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Three, 1, ref bCommandSuccessful);

                                if (bCommandSuccessful == false)
                                {
                                    bNormalStreamRunning = false;

                                    if (bDEBUG_CheckDirect)
                                    {
                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#3 != 0x01 => NOT normal stream");
                                    }
                                }
                                else
                                {
                                    // Sensor 3 must point to 4. From here the sequence matches the
                                    // full chain, including the expected predecessors 3 for sensor
                                    // 4 and 4 for sensor 5.
                                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Three, ref SN_NEXT_sensor3, ref bCommandSuccessful);

                                    if (bCommandSuccessful)
                                    {
                                        if ((SN_NEXT_sensor3[0] == 0x04) && (SN_NEXT_sensor3[1] == 0x04))
                                        {
                                            // Sensor 4's EEPROM check on the path 1-3.
                                            CheckIfEEPROM_Loaded(enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                            if (bCommandSuccessful)
                                            {
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                                                }

                                                // Sensor 4 must point back to 3, the same as in the
                                                // full chain, because sensor 3 is present on this
                                                // path.
                                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Four, 3, ref bCommandSuccessful);

                                                if (bCommandSuccessful == false)
                                                {
                                                    bNormalStreamRunning = false;

                                                    if (bDEBUG_CheckDirect)
                                                    {
                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x03 => NOT normal stream");
                                                    }
                                                }
                                                else
                                                {
                                                    // Sensor 4's NEXT address must be 0x05,0x05.
                                                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);

                                                    if (bCommandSuccessful)
                                                    {
                                                        if ((SN_NEXT_sensor4[0] == 0x05) && (SN_NEXT_sensor4[1] == 0x05))
                                                        {
                                                            // Sensor 5's EEPROM check on the path 1-3-4.
                                                            CheckIfEEPROM_Loaded(enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                            if (bCommandSuccessful)
                                                            {
                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                                                }

                                                                // Sensor 5 must point back to 4.
                                                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Five, 4, ref bCommandSuccessful);

                                                                if (bCommandSuccessful == false)
                                                                {
                                                                    bNormalStreamRunning = false;

                                                                    if (bDEBUG_CheckDirect)
                                                                    {
                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Sixth-sensor decision for the path 1-3-4-5.
                                                                    // NOT_INSTALLED_SO_EXIT ends the walk here with a
                                                                    // normal verdict.
                                                                    if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                                                    {
                                                                        Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);

                                                                        if (bCommandSuccessful)
                                                                        {
                                                                            if ((SN_NEXT_sensor5[0] == 0x06) && (SN_NEXT_sensor5[1] == 0x06))
                                                                            {
                                                                                CheckIfEEPROM_Loaded(enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                                                if (bCommandSuccessful)
                                                                                {
                                                                                    if (bDEBUG_CheckDirect)
                                                                                    {
                                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                                                                    }

                                                                                    // Sensor 6 must point back to 5 to complete the
                                                                                    // chain 1-3-4-5-6.
                                                                                    Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Six, 5, ref bCommandSuccessful);

                                                                                    if (bCommandSuccessful == false)
                                                                                    {
                                                                                        bNormalStreamRunning = false;

                                                                                        if (bDEBUG_CheckDirect)
                                                                                        {
                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Normal verdict for the chain 1-3-4-5-6.
                                                                                        bNormalStreamRunning = true;

                                                                                        if (bDEBUG_CheckDirect)
                                                                                        {
                                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // The configured sixth sensor's EEPROM is not
                                                                                    // reported loaded, so the chain 1-3-4-5-6 is
                                                                                    // rejected.
                                                                                    if (bDEBUG_CheckDirect)
                                                                                    {
                                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                                    }

                                                                                    bNormalStreamRunning = false;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                // Sensor 5 answered with a pair other than 0x06,0x06
                                                                                // while a sixth sensor is configured.
                                                                                bNormalStreamRunning = false;

                                                                                if (bDEBUG_CheckDirect)
                                                                                {
                                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            // Sensor 5's NEXT read failed on the path 1-3-4.
                                                                            bNormalStreamRunning = false;

                                                                            if (bDEBUG_CheckDirect)
                                                                            {
                                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#5 is dead. Assmuing the worst, namely a direct link");
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Normal verdict for the chain 1-3-4-5 with no sixth
                                                                        // sensor configured.
                                                                        bNormalStreamRunning = true;

                                                                        if (bDEBUG_CheckDirect)
                                                                        {
                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Sensor 5's EEPROM is not reported loaded on the
                                                                // path 1-3-4.
                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                }

                                                                bNormalStreamRunning = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Sensor 4 gave a pair other than 0x05,0x05. This is
                                                            // the one rejection in the 1-3 branch that also
                                                            // writes to the disk log.
                                                            bNormalStreamRunning = false;

                                                            if (bDEBUG_CheckDirect)
                                                            {
                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                                                // Same layout as the other sensor 4 dumps: a byte
                                                                // 0x07 prints as "SN_NEXT_sensor4[0] 7 = ".
                                                                Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", SN_NEXT_sensor4[0]);
                                                                Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", SN_NEXT_sensor4[1]);
                                                            }

                                                            if (bCONFIG_TurnONsensorLog)
                                                            {
                                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Sensor 4's NEXT read failed on the path 1-3.
                                                        bNormalStreamRunning = false;

                                                        if (bDEBUG_CheckDirect)
                                                        {
                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#4 is dead. Assmuing the worst, namely a direct link");
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Sensor 3 pointed to 4, but sensor 4's EEPROM is
                                                // not reported loaded.
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                }

                                                bNormalStreamRunning = false;
                                            }
                                        }
                                        else
                                        {
                                            // Any sensor 3 pair other than 0x04,0x04 ends the 1-3
                                            // branch here.
                                            bNormalStreamRunning = false;

                                            if (bDEBUG_CheckDirect)
                                            {
                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#3. Assume the worst, namely a direct link");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Sensor 3's NEXT read failed after its EEPROM and
                                        // backward checks had passed.
                                        bNormalStreamRunning = false;

                                        if (bDEBUG_CheckDirect)
                                        {
                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#3 is dead. Assmuing the worst, namely a direct link");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Sensor 1 pointed to 3, but sensor 3's EEPROM is not reported
                                // loaded.
                                if (bDEBUG_CheckDirect)
                                {
                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#3 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                }

                                bNormalStreamRunning = false;
                            }
                        }
                        else if ((SN_NEXT_sensor1[0] == 0x04) && (SN_NEXT_sensor1[1] == 0x04))
                        {
                            // Chain 1-4-5, with sensor 6 added when one is configured. This is the
                            // shortest accepted shape, in which sensor 1 skips sensors 2 and 3 and
                            // neither is queried.
                            if (bDEBUG_CheckDirect)
                            {
                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): NEXT adr of sensor#1 = 0x04");
                            }

                            // Sensor 4 is entered directly from sensor 1.
                            CheckIfEEPROM_Loaded(enumSensorNumber.Four, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                            if (bCommandSuccessful)
                            {
                                if (bDEBUG_CheckDirect)
                                {
                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM loaded.");
                                }

                                // The expected predecessor is 1, because sensor 1 pointed straight
                                // to sensor 4. Example: a sensor 4 that reports a PREV of 3 fails
                                // here, even though that value passes in the chains 1-2-3-4 and
                                // 1-3-4.
                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Four, 1, ref bCommandSuccessful);

                                if (bCommandSuccessful == false)
                                {
                                    bNormalStreamRunning = false;

                                    if (bDEBUG_CheckDirect)
                                    {
                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#4 != 0x01 => NOT normal stream");
                                    }
                                }
                                else
                                {
                                    // Sensor 4 must point to 5, just as on every other path.
                                    Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Four, ref SN_NEXT_sensor4, ref bCommandSuccessful);

                                    if (bCommandSuccessful)
                                    {
                                        if ((SN_NEXT_sensor4[0] == 0x05) && (SN_NEXT_sensor4[1] == 0x05))
                                        {
                                            // Sensor 5's EEPROM check on the path 1-4.
                                            CheckIfEEPROM_Loaded(enumSensorNumber.Five, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                            if (bCommandSuccessful)
                                            {
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM loaded.");
                                                }

                                                // Sensor 5 must point back to 4.
                                                Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Five, 4, ref bCommandSuccessful);

                                                if (bCommandSuccessful == false)
                                                {
                                                    bNormalStreamRunning = false;

                                                    if (bDEBUG_CheckDirect)
                                                    {
                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#5 != 0x04 => NOT normal stream");
                                                    }
                                                }
                                                else
                                                {
                                                    // Sixth-sensor decision for the path 1-4-5.
                                                    if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                                    {
                                                        Read_NEXT_Last2Bytes(ref demandAllSensorData_Input, enumSensorNumber.Five, ref SN_NEXT_sensor5, ref bCommandSuccessful);

                                                        if (bCommandSuccessful)
                                                        {
                                                            if ((SN_NEXT_sensor5[0] == 0x06) && (SN_NEXT_sensor5[1] == 0x06))
                                                            {
                                                                CheckIfEEPROM_Loaded(enumSensorNumber.Six, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                                                if (bCommandSuccessful)
                                                                {
                                                                    if (bDEBUG_CheckDirect)
                                                                    {
                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM loaded.");
                                                                    }

                                                                    // Sensor 6 must point back to 5 to complete the
                                                                    // chain 1-4-5-6.
                                                                    Read_PREV_AndCompare_Last2Bytes(true, ref demandAllSensorData_Input, enumSensorNumber.Six, 5, ref bCommandSuccessful);

                                                                    if (bCommandSuccessful == false)
                                                                    {
                                                                        bNormalStreamRunning = false;

                                                                        if (bDEBUG_CheckDirect)
                                                                        {
                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): PREV sensor#6 != 0x05 => NOT normal stream");
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        // Normal verdict for the chain 1-4-5-6.
                                                                        bNormalStreamRunning = true;

                                                                        if (bDEBUG_CheckDirect)
                                                                        {
                                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 installed. LOOKS NORMAL");
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // The configured sixth sensor's EEPROM is not
                                                                    // reported loaded, so the chain 1-4-5-6 is rejected.
                                                                    if (bDEBUG_CheckDirect)
                                                                    {
                                                                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                                    }

                                                                    bNormalStreamRunning = false;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // Sensor 5 answered with a pair other than 0x06,0x06
                                                                // while a sixth sensor is configured.
                                                                bNormalStreamRunning = false;

                                                                if (bDEBUG_CheckDirect)
                                                                {
                                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#5. Assume the worst, namely a direct link");
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Sensor 5's NEXT read failed on the path 1-4.
                                                            bNormalStreamRunning = false;

                                                            if (bDEBUG_CheckDirect)
                                                            {
                                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): sensor#5 is dead. Assmuing the worst, namely a direct link");
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Normal verdict for the chain 1-4-5, which has only
                                                        // three sensors, with no sixth sensor configured.
                                                        bNormalStreamRunning = true;

                                                        if (bDEBUG_CheckDirect)
                                                        {
                                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#6 not installed. LOOKS NORMAL");
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Sensor 5's EEPROM is not reported loaded on the
                                                // path 1-4.
                                                if (bDEBUG_CheckDirect)
                                                {
                                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#5 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                                }

                                                bNormalStreamRunning = false;
                                            }
                                        }
                                        else
                                        {
                                            // Sensor 4 on the path 1-4 gave a pair other than
                                            // 0x05,0x05. The bytes are dumped the same way as in
                                            // the other branches.
                                            bNormalStreamRunning = false;

                                            if (bDEBUG_CheckDirect)
                                            {
                                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link");
                                                Console.WriteLine("SN_NEXT_sensor4[0] {0:X} = ", SN_NEXT_sensor4[0]);
                                                Console.WriteLine("SN_NEXT_sensor4[1] {0:X} = ", SN_NEXT_sensor4[1]);
                                            }

                                            if (bCONFIG_TurnONsensorLog)
                                            {
                                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#4. Assume the worst, namely a direct link. SN_NEXT_sensor4[0] = " + SN_NEXT_sensor4[0].ToString() + ", SN_NEXT_sensor4[1] =  " + SN_NEXT_sensor4[1].ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Sensor 4's NEXT read failed on the path 1-4. The disk
                                        // log line here has no closing period, unlike the matching
                                        // lines elsewhere.
                                        bNormalStreamRunning = false;

                                        if (bDEBUG_CheckDirect)
                                        {
                                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 is dead. Assmuing the worst, namely a direct link");
                                        }

                                        if (bCONFIG_TurnONsensorLog)
                                        {
                                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 is dead. Assmuing the worst, namely a direct link", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Sensor 1 pointed to 4, but sensor 4's EEPROM is not reported
                                // loaded.
                                if (bDEBUG_CheckDirect)
                                {
                                    Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                                }

                                if (bCONFIG_TurnONsensorLog)
                                {
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#4 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                                }

                                bNormalStreamRunning = false;
                            }   
                        }
                        else
                        {
                            // Reached for any sensor 1 pair other than 0x02,0x02, 0x03,0x03 and
                            // 0x04,0x04. For example, 0x05,0x05 would skip three sensors, and
                            // 0x01,0x01 would point sensor 1 at itself.
                            bNormalStreamRunning = false;

                            if (bDEBUG_CheckDirect)
                            {
                                Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Illegal NEXT adr of sensor#1. Assume the worst, namely a direct link");
                            }

                            if (bCONFIG_TurnONsensorLog)
                            {
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Illegal NEXT adr of sensor#1. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                            }
                        }
                    }
                    else
                    {
                        // Sensor 1's NEXT read failed after its EEPROM check had passed. No other
                        // sensor is queried.
                        bNormalStreamRunning = false;

                        if (bDEBUG_CheckDirect)
                        {
                            Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#1 is dead. Assmuing the worst, namely a direct link");
                        }

                        if (bCONFIG_TurnONsensorLog)
                        {
                            demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#1 is dead. Assmuing the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                        }
                    }
                }
                else
                {
                    // Sensor 1's EEPROM is not reported loaded. The walk ends at its first step,
                    // with no NEXT read on any sensor.
                    if (bDEBUG_CheckDirect)
                    {
                        Console.WriteLine("\nCheckIfDirectSingleSensorLinkIsRunning(): Sensor#1 EEPROM NOT loaded. Assume the worst, namely a direct link.");
                    }

                    if (bCONFIG_TurnONsensorLog)
                    {
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("ChekIfDirect..(): Sensor#1 EEPROM NOT loaded. Assume the worst, namely a direct link.", demandAllSensorData_Input.mainMenuForm.VersionNumber);
                    }

                    bNormalStreamRunning = false;
                }

                // Exactly one result event is fired, chosen by the verdict that the last reached
                // leaf left in bNormalStreamRunning. It uses the same sender as the start event.
                if (bNormalStreamRunning)
                {
                    demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.ChekIfDirect_Result_OK);
                }
                else
                {
                    // The NotOK result covers every kind of failure alike, whether a missing
                    // EEPROM, a dead sensor, an illegal NEXT pair or a PREV mismatch. Only the
                    // console and disk traces say which one occurred.
                    demandAllSensorData_Input.serialPortSupervisor.FireSensorCommunicationStatusEvent(sender, enumSensorCommunicationStatus.ChekIfDirect_Result_NotOK);
                }
            }
        }
    }
}
