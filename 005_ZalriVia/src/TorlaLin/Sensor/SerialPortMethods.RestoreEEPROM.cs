/*
 * Checks and, on request, repairs the NEXT and PREV neighbour addresses that link a Coordinator to
 * up to six sensors, keeping its state in static fields of SerialPortMethods. It first derives the
 * expected 8-byte neighbours of sensors one to four from which of sensors two and three are
 * installed. It then has Restore_Original_NEXT_and_PREV undo temporary changes and
 * IdWrongEEPROMvalues fill one wrong-flag per field plus a validity verdict. With writes requested
 * it walks from the Coordinator to sensor six, writing flagged fields, resetting each sensor and
 * re-checking so later steps use fresh flags. MajorMethodCurrentlyExecuting is set on entry and
 * cleared on every exit.
 */
using System;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

using System.Windows.Forms;

using System.IO.Ports;
using System.Runtime.Remoting.Channels;
using System.Data.Odbc;
using System.Management;


using ZalriVia.Common.Utilities;
using ZalriVia.Geodesy;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
	// Object containing the static methods
	public static partial class SerialPortMethods
	{
        /// <summary>
        /// Runs one full check-and-repair pass. With bExecuteWriteEEPROMcommands false it only
        /// undoes temporary address changes and checks them, and nothing is written to a sensor
        /// permanently. With true it also runs the write phase. demandAllSensorData_Input supplies
        /// which sensors are installed and the form used for logging, and gets its last-sensor
        /// address set here. bCoordinatorStillConnected and _bMethodSuccessful are outputs for the
        /// caller, and _bLowBatteries is only cleared. sender and
        /// workerThreadReadProgress_SensorOne are passed through to every device call and are never
        /// read here.
        /// </summary>
        private static void RestoreEEPROM(bool bExecuteWriteEEPROMcommands,
                                          ref DemandAllSensorData_Input demandAllSensorData_Input,
                                          ref bool bCoordinatorStillConnected,
                                          ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
                                          ref bool _bLowBatteries,
                                          ref object sender,
                                          ref bool _bMethodSuccessful)
        {
            // One try covers the whole pass, so an exception from any device call or array copy
            // ends the method through the catch with _bMethodSuccessful false and the status
            // cleared, instead of reaching the caller. In that case bCoordinatorStillConnected
            // keeps whatever value it last had, and bDirectSingleSensorLinkRunning is not updated.
            try
            {
                // MAJOR METHOD ENTERED. SET GLOBAL STATUS VARIABLE
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.RestoreEEPROM;

                // Local result of the pass. Detected failures set it to false. Once false, only
                // the closing check at the end of the write phase can raise it back to true. It is
                // copied into _bMethodSuccessful on every exit path.
                bool bMethodSuccessful = true;

                // Console traces in this method all depend on bDEBUG_RestEEP and change no state,
                // so turning them on or off alters no results.
                if (bDEBUG_RestEEP == true)
                    Console.WriteLine("\n= = = RestoreEEPROM() entered = = =");

                // Sensor-log lines all go through mainMenuForm.ex.WriteSensorLogToDisk with the
                // form's VersionNumber and false as the last argument, and only when
                // bCONFIG_TurnONsensorLog is set. This first entry records whether writes were
                // requested, which separates a check-only pass from a repairing one when reading
                // the log.
                if (bCONFIG_TurnONsensorLog == true)
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM() entered with 'bExecuteWriteEEPROMcommands' = " + bExecuteWriteEEPROMcommands.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);

                bMethodSuccessful = true;
                // bCoordinatorStillConnected is returned to the caller and also gates every
                // per-sensor write section below. It starts true here. After that it is changed
                // only by the SynchronizeCoordinator re-checks that follow a sensor's writes, and
                // it is set false by the two disconnected branches near the end.
                bCoordinatorStillConnected = true;

                // Example: sensor six marked NOT_INSTALLED_SO_EXIT gives Five as the last address,
                // and any other value gives Six. The value is stored in the shared input object,
                // so the caller sees it after return even if the pass fails.
                if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                else
                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five; // Default before restoring from eeprom or asking user.

                // receiveFailBit is a shared field and _bLowBatteries the caller's variable. Both
                // are cleared at the start so values from an earlier pass are not reported as this
                // pass's results. Nothing later in this method sets either of them.
                receiveFailBit = 0x00;
                _bLowBatteries = false;

                // The four branches test the installed state of sensors two and three and together
                // cover every combination, so exactly one runs. Each copies 8 bytes (indices 0 to
                // 7) of a neighbour's serial number into the expected NEXT of sensors one and two
                // and the expected PREV of sensors three and four. The write phase later writes
                // these arrays back to the sensors. Every source array must hold at least 8 bytes;
                // a shorter one throws and the pass ends in the catch.
                if ((demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                    (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                {
                    // The normal situation. Assuming all sensors installed OK (sensor 6 might not be installed)
                    
                    for (int loopCount = 0; loopCount <= 7; loopCount++)
                    {
                        // Both installed: the chain runs one, two, three, four. So sensor one's
                        // NEXT is two, two's NEXT is three, three's PREV is two and four's PREV is
                        // three.
                        SN_Original_NEXT_sensor1[loopCount] = SN_Sensor2[loopCount];
                        SN_Original_NEXT_sensor2[loopCount] = SN_Sensor3[loopCount];
                        SN_Original_PREV_sensor4[loopCount] = SN_Sensor3[loopCount];   // Which sensor is before sensor 4?
                        SN_Original_PREV_sensor3[loopCount] = SN_Sensor2[loopCount];   // Which sensor is before sensor 3?
                    }
                }
                else if ((demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                         (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                {
                    // Here: Sensor two was not detected but sensor three was.
                    for (int loopCount = 0; loopCount <= 7; loopCount++)
                    {
                        // Sensor two missing: sensor one links straight to three, so one's NEXT
                        // becomes SN_Sensor3 and three's PREV becomes SN_Sensor1. Four's PREV
                        // stays three. Sensor two's NEXT is also filled with three, but the write
                        // phase skips sensor two when it is not installed.
                        SN_Original_NEXT_sensor1[loopCount] = SN_Sensor3[loopCount];
                        SN_Original_NEXT_sensor2[loopCount] = SN_Sensor3[loopCount];
                        SN_Original_PREV_sensor4[loopCount] = SN_Sensor3[loopCount];   // Which sensor is before sensor 4?
                        SN_Original_PREV_sensor3[loopCount] = SN_Sensor1[loopCount];   // Which sensor is before sensor 3?
                    }
                }
                else if ((demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                         (demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                {
                    // Here, sensor three not installed, but sensor two is:
                    for (int loopCount = 0; loopCount <= 7; loopCount++)
                    {
                        // Sensor three missing: sensor two links straight to four, so two's NEXT
                        // becomes SN_Sensor4 and four's PREV becomes SN_Sensor2. Sensor one's NEXT
                        // is still two. Three's PREV is filled with two, but sensor three's
                        // section is skipped when it is not installed.
                        SN_Original_NEXT_sensor1[loopCount] = SN_Sensor2[loopCount];
                        SN_Original_NEXT_sensor2[loopCount] = SN_Sensor4[loopCount];
                        SN_Original_PREV_sensor4[loopCount] = SN_Sensor2[loopCount];   // Which sensor is before sensor 4?
                        SN_Original_PREV_sensor3[loopCount] = SN_Sensor2[loopCount];   // Which sensor is before sensor 3?
                    }
                }
                else if ((demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                         (demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                {
                    // Here, neither sensor two or three installed (they use 31DOF transmitter) so going direct to sensor four:
                    for (int loopCount = 0; loopCount <= 7; loopCount++)
                    {
                        // Both missing: sensor one links directly to four, so one's NEXT is
                        // SN_Sensor4 and four's PREV is SN_Sensor1. The NEXT of two and the PREV
                        // of three keep their usual neighbours, but the write phase never uses
                        // them because both sections are guarded by the installed test.
                        SN_Original_NEXT_sensor1[loopCount] = SN_Sensor4[loopCount];
                        SN_Original_NEXT_sensor2[loopCount] = SN_Sensor3[loopCount];   // Is not connected

                        SN_Original_PREV_sensor4[loopCount] = SN_Sensor1[loopCount];   // Which sensor is before sensor 4?
                        SN_Original_PREV_sensor3[loopCount] = SN_Sensor2[loopCount];   // Which sensor is before sensor 3?
                    }
                }

                // Debug-only dump of the installed state of all six sensors. It reads
                // demandAllSensorData_Input and changes nothing.
                if (bDEBUG_RestEEP == true)
                {
                    if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        Console.WriteLine("\nSensorOneIs   = INSTALLED");
                    else
                        Console.WriteLine("\nSensorOneIs   = NOT INSTALLED");

                    if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        Console.WriteLine("\nSensorTwoIs   = INSTALLED");
                    else
                        Console.WriteLine("\nSensorTwoIs   = NOT INSTALLED");

                    if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        Console.WriteLine("\nSensorThreeIs = INSTALLED");
                    else
                        Console.WriteLine("\nSensorThreeIs = NOT INSTALLED");

                    if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        Console.WriteLine("\nSensorFourIs  = INSTALLED");
                    else
                        Console.WriteLine("\nSensorFourIs  = NOT INSTALLED");

                    if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        Console.WriteLine("\nSensorFiveIs  = INSTALLED");
                    else
                        Console.WriteLine("\nSensorFiveIs  = NOT INSTALLED");

                    if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                        Console.WriteLine("\nSensorSixIs  = INSTALLED");
                    else
                        Console.WriteLine("\nSensorSixIs  = NOT INSTALLED");
                }


                // **************************************************************************************************************
                // **************************************************************************************************************
                // **************************************************************************************************************
                // This is the start of the huge chunk of code of determining if things are wrong and fix it.
                // **************************************************************************************************************
                // **************************************************************************************************************
                // **************************************************************************************************************

                if (bCONFIG_TurnONsensorLog == true)
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM() calls  IdWrongEEPROMvalues()", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);

                // Passed by ref to every IdWrongEEPROMvalues call and read afterwards as that
                // call's verdict on the links. It decides whether the second check runs, feeds the
                // closing success check of the write phase, and is one of the conditions for
                // storing the confirmed-OK flag at the end. It starts false, so the pass never
                // counts as confirmed unless a check sets it.
                bool bTemporaryAddr_Valid = false;

                if (bDEBUG_RestEEP == true)
                    Console.WriteLine("\nRestoreEEPROM(): Starts by calling 'Restore_Original_NEXT_and_PREV()' for temp adr changes...");

                // First pass of Restore_Original_NEXT_and_PREV. All thirteen wrong-flags are
                // forced to true: seven NEXT flags for the Coordinator and sensors one to six,
                // then six PREV flags for sensors one to six, in the same order as the later call.
                // This way every field is restored before anything is measured. Its connection
                // result goes into bCoordinatorConnected_ClassVar, which IdWrongEEPROMvalues then
                // receives by ref. bCommandSuccessful is never read in this method.
                Restore_Original_NEXT_and_PREV(   ref demandAllSensorData_Input,
                                                  ref sender,
                                                  ref bCoordinatorConnected_ClassVar,
                                                  ref workerThreadReadProgress_SensorOne,
                                                  ref bCommandSuccessful,
                                                  true, true, true, true, true, true, true,
                                                  true, true, true, true, true, true);

                // The idea of this bool is to prevent hiccup from the following particular situation when 'WriteBasicSettingsToSensorEEPROM()'
                // is used to add a third sensor. Log file shows that a new third sensor was added/appended, and that the adr of sensor 
                // #four was changed. Unfortunately the system tries to confirm the status of the system by starting with a call here to
                // 'IdWrongEEPROMvalues()', which assumes that all EEPROM adr are wrong, the original ones being either read from the sensors or
                // a previously set adr. This is a mistake I think, that I fail to remember. Was maybe done when I first designed the system
                // because at that time all the adr were the same ('SN_Sensor1[n] = {1,1,0....}'). However, the system has been in use now
                // for a while so there are always connections of sensors to each other, and this call here to 'IdWrongEEPROMvalues()' is wrong.

                if (bAddingNewSensor_JustExecutedOK == true)
                {
                    if (bDEBUG_RestEEP == true)
                        Console.WriteLine("RestoreEEPROM((): bAddingNewSensor_JustExecutedOK == true. NOT assuming all addresses to be wrong.");

                    // Just after a sensor was added, the fifth argument is false, so the check
                    // judges the links as they stand instead of assuming every address is wrong,
                    // as the trace text says. The flag is cleared right after, so only one pass
                    // gets this relaxed check. All thirteen wrong-flags and the verdict come back
                    // by ref and drive the second restore and the write phase.
                    IdWrongEEPROMvalues( ref bTemporaryAddr_Valid,
                                        ref bCoordinatorConnected_ClassVar,
                                        ref demandAllSensorData_Input,
                                        ref workerThreadReadProgress_SensorOne,
                                         false,
                                        ref sender,
                                        ref bSensor0_NEXTvalue_Wrong,
                                        ref bSensor1_NEXTvalue_Wrong,
                                        ref bSensor2_NEXTvalue_Wrong,
                                        ref bSensor3_NEXTvalue_Wrong,
                                        ref bSensor4_NEXTvalue_Wrong,
                                        ref bSensor5_NEXTvalue_Wrong,
                                        ref bSensor6_NEXTvalue_Wrong,
                                        ref bSensor1_PREVvalue_Wrong,
                                        ref bSensor2_PREVvalue_Wrong,
                                        ref bSensor3_PREVvalue_Wrong,
                                        ref bSensor4_PREVvalue_Wrong,
                                        ref bSensor5_PREVvalue_Wrong,
                                        ref bSensor6_PREVvalue_Wrong);

                    bAddingNewSensor_JustExecutedOK = false;  // Reset to original fresh state.
                }
                else
                {
                    if (bDEBUG_RestEEP == true)
                        Console.WriteLine("RestoreEEPROM((): bAddingNewSensor_JustExecutedOK == false. Assuming all addresses to be wrong.");

                    // Default path: true as the fifth argument, which per the trace text makes the
                    // check start from the assumption that every address is wrong. It fills the
                    // same thirteen flags and verdict as the other branch.
                    IdWrongEEPROMvalues( ref bTemporaryAddr_Valid,
                                        ref bCoordinatorConnected_ClassVar,
                                        ref demandAllSensorData_Input,
                                        ref workerThreadReadProgress_SensorOne,
                                        true,
                                        ref sender,
                                        ref bSensor0_NEXTvalue_Wrong,
                                        ref bSensor1_NEXTvalue_Wrong,
                                        ref bSensor2_NEXTvalue_Wrong,
                                        ref bSensor3_NEXTvalue_Wrong,
                                        ref bSensor4_NEXTvalue_Wrong,
                                        ref bSensor5_NEXTvalue_Wrong,
                                        ref bSensor6_NEXTvalue_Wrong,
                                        ref bSensor1_PREVvalue_Wrong,
                                        ref bSensor2_PREVvalue_Wrong,
                                        ref bSensor3_PREVvalue_Wrong,
                                        ref bSensor4_PREVvalue_Wrong,
                                        ref bSensor5_PREVvalue_Wrong,
                                        ref bSensor6_PREVvalue_Wrong);
                }




                // If the call to 'IdWrongEEPROMvalues()' above deduced that the Coordinator was still connected
                // then 'IdWrongEEPROMvalues()' has used 'Restore_Original_NEXT_and_PREV()' to restore the original
                // sensor adrs if they had been changed temporarily. Good news because it save the programmer re-booting the system, which was the existing solution
                // before this coordinator and this software had been developed.
                // If, however, for any reason 'IdWrongEEPROMvalues()' above deduced that the Coordinator was no longer connected,
                // then the variable 'bCoordinatorConnected_ClassVar' will now be FALSE




                
                if (bCoordinatorConnected_ClassVar == true)
                {
                    // If bCoordinatorConnected_ClassVar == TRUE, then we have informed 'IdWrongEEPROMvalues()'
                    // that sensor one is directly linked to the Coordinator.
                    // Also note that 'IdWrongEEPROMvalues()' returns what it saw in 'bTemporaryAddr_Valid'

                    if (bCONFIG_TurnONsensorLog == true)
                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM() calls  'Restore_Original_NEXT_and_PREV()' to try to restore sensor chain by temporarily changing NEXT and PREV", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);

                    if (bDEBUG_RestEEP == true)
                        Console.WriteLine("\nRestoreEEPROM() calls 'Restore_Original_NEXT_and_PREV()' to try temp adr changes to restore chain...");

                    // Second restore, now fed the flags IdWrongEEPROMvalues produced rather than
                    // all-true. The flags are passed by value, so this call cannot change them and
                    // they reach the write phase as the check left them. It may set
                    // bCoordinatorConnected_ClassVar false, and the test right after it stops all
                    // further device traffic in that case.
                    Restore_Original_NEXT_and_PREV( ref demandAllSensorData_Input,
                                                    ref sender,
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref workerThreadReadProgress_SensorOne,
                                                    ref bCommandSuccessful,
                                                    bSensor0_NEXTvalue_Wrong,
                                                    bSensor1_NEXTvalue_Wrong,
                                                    bSensor2_NEXTvalue_Wrong,
                                                    bSensor3_NEXTvalue_Wrong,
                                                    bSensor4_NEXTvalue_Wrong,
                                                    bSensor5_NEXTvalue_Wrong,
                                                    bSensor6_NEXTvalue_Wrong,
                                                    bSensor1_PREVvalue_Wrong,
                                                    bSensor2_PREVvalue_Wrong,
                                                    bSensor3_PREVvalue_Wrong,
                                                    bSensor4_PREVvalue_Wrong,
                                                    bSensor5_PREVvalue_Wrong,
                                                    bSensor6_PREVvalue_Wrong);

                    
                    // If the Coordinator was found before doing a 'Restore_Original_NEXT_and_PREV()' sensor restoration,
                    // there is a good chance that it will still be found afterwards, perhaps in a different communication direction.
                    if (bCoordinatorConnected_ClassVar == true)
                    {
                        // New on 10. June 2010:
                        // If the adr previously seemed to be wrong, they are checked once more after the temporary adr shifting
                        // done by 'Restore_Original_NEXT_and_PREV()'.
                        if (bTemporaryAddr_Valid == false)
                        {
                            // Re-check only when the first verdict was invalid. The false fifth
                            // argument makes it judge the links as the second restore left them.
                            // It overwrites the verdict and all thirteen flags, so the write phase
                            // works from this newer picture instead of the first check's.
                            IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                ref bCoordinatorConnected_ClassVar,
                                                ref demandAllSensorData_Input,
                                                ref workerThreadReadProgress_SensorOne,
                                                false,
                                                ref sender,
                                                ref bSensor0_NEXTvalue_Wrong,
                                                ref bSensor1_NEXTvalue_Wrong,
                                                ref bSensor2_NEXTvalue_Wrong,
                                                ref bSensor3_NEXTvalue_Wrong,
                                                ref bSensor4_NEXTvalue_Wrong,
                                                ref bSensor5_NEXTvalue_Wrong,
                                                ref bSensor6_NEXTvalue_Wrong,
                                                ref bSensor1_PREVvalue_Wrong,
                                                ref bSensor2_PREVvalue_Wrong,
                                                ref bSensor3_PREVvalue_Wrong,
                                                ref bSensor4_PREVvalue_Wrong,
                                                ref bSensor5_PREVvalue_Wrong,
                                                ref bSensor6_PREVvalue_Wrong);

                            // Here the Coordinator answers but the links are still invalid after
                            // both the temporary restore and the re-check. The pass is marked
                            // failed now. With writes requested, the closing check at the end of
                            // the write phase can still raise the result back to true if the
                            // repairs make a later verdict valid.
                            if (bTemporaryAddr_Valid == false)
                            {
                                // Here, the Coordinator WAS found after we changed the temporary NEXT and PREV of Sensor One, but
                                // the sensor chain is still not working, which we know because the result of 'IdWrongEEPROMvalues()' is FALSE
                                // so we have to write NEXT and PREV for sensor one to make it work.
                                bMethodSuccessful = false;

                                if (bDEBUG_RestEEP == true)
                                {
                                    if (bExecuteWriteEEPROMcommands == true)
                                        Console.WriteLine("\n - = - RestoreEEPROM(): Failed to restore sensor chain with temporary adr changes. Write eeprom requested...");
                                    else
                                        Console.WriteLine("\n - = - RestoreEEPROM(): Failed to restore sensor chain with temporary adr changes. Skipping write eeprom.");
                                }

                                if (bCONFIG_TurnONsensorLog == true)
                                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Failed to restore sensor chain with temporary adr changes.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            }
                        }
                        else
                        {
                            // Here, the Coordinator was found again, and the sensor chain still works because the result of 'IdWrongEEPROMvalues()' is TRUE
                        
                            if (bDEBUG_RestEEP == true)
                                Console.WriteLine("\n - = - RestoreEEPROM(): Sensor chain successfully restored with temporary adr changes.");

                            if (bCONFIG_TurnONsensorLog == true)
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Sensor chain successfully restored with temporary adr changes.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                        }

                        // Write phase, done in a fixed order: the Coordinator's own NEXT first,
                        // then sensors one to six. Each later section temporarily redirects the
                        // Coordinator and then points it back at sensor one, and each sensor's
                        // section ends with a fresh IdWrongEEPROMvalues run whose flags decide
                        // what the following sections do. Without the request nothing below runs,
                        // and bMethodSuccessful keeps the verdict of the checks above.
                        if (bExecuteWriteEEPROMcommands == true)
                        {
                            if (bCONFIG_TurnONsensorLog == true)
                                demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Starting to write NEXT and PREV adr and resetting sensors...", demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                            
                            // Write the NEXT adr of the Coordinator:
                            if (bSensor0_NEXTvalue_Wrong == true)
                            {
                                // The Coordinator's NEXT is written back to SN_Sensor1. This is
                                // the only call here with true as the first argument. Unlike the
                                // sensor sections, a failed reset here returns at once with
                                // failure and does not try SynchronizeCoordinator first.
                                Write_NEXT_and_RESET(true,
                                                     enumSensorNumber.ZeroMeaningCoordinator,
                                                     SN_Sensor1,
                                                     ref bResetSuccessful,
                                                     ref demandAllSensorData_Input,
                                                     ref workerThreadReadProgress_SensorOne,
                                                     ref sender);

                                if (bResetSuccessful == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): NEXT adr of Coordinator set to SN_Sensor1 again");
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to temporarily change NEXT adr of Coordinator.");

                                    bMethodSuccessful = false;
                                    // Each early return sets _bMethodSuccessful and clears
                                    // MajorMethodCurrentlyExecuting. It skips the
                                    // bDirectSingleSensorLinkRunning update, the confirmed-OK flag
                                    // and the exit trace and log at the end of the method, so
                                    // those keep their previous values.
                                    _bMethodSuccessful = bMethodSuccessful;

                                    // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                    MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                    return;
                                }
                            }

                            // Remember, bCoordinatorSynchronized has already been called!

                            if ((bSensor1_NEXTvalue_Wrong == true) && (bSensor1_PREVvalue_Wrong == false))  // Reversed
                            {
                                // Write NEXT:
                                if (bDEBUG_RestEEP == true)
                                    Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#1...");

                                // Sensor one, NEXT only. Unlike sensors two to six there is no
                                // Coordinator redirect first; sensor one is written directly with
                                // the NEXT derived at the top, SN_Original_NEXT_sensor1. Example:
                                // with sensor two missing, that is SN_Sensor3. The write's own
                                // bCommandSuccessful is not read, and only the reset result below
                                // decides the failure path.
                                Write_NEXT_AllEightBytes(enumSensorNumber.One,
                                                         SN_Original_NEXT_sensor1,
                                                         ref demandAllSensorData_Input,
                                                         ref bCommandSuccessful,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                // Reset sensor
                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                      false, 1, ref bResetSuccessful);

                                // bResetSuccessful is a shared field that Write_NEXT_and_RESET and
                                // Write_PREV_and_RESET also set. Only the value left by the RESET
                                // just above is tested here, so a failed earlier step shows up
                                // only if it also makes this reset fail.
                                if (bResetSuccessful == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Sensor#1 successfully reset.");
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#1.");

                                    bMethodSuccessful = false;

                                    // A failed reset marks the pass failed but is not fatal.
                                    // SynchronizeCoordinator is tried, and the method returns only
                                    // if that also fails. If the Coordinator answers, processing
                                    // goes on to the post-check and the next sensor with
                                    // bMethodSuccessful already false.
                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized == false)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                        _bMethodSuccessful = bMethodSuccessful;

                                        // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            if ((bSensor1_NEXTvalue_Wrong == false) && (bSensor1_PREVvalue_Wrong == true))  // Reversed
                            {
                                // Write PREV:
                                if (bDEBUG_RestEEP == true)
                                    Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#1...");

                                // Sensor one, PREV only: PREV is written as SN_Coordinator. Every
                                // sensor-one PREV write in this method uses that value, because
                                // sensor one follows the Coordinator whichever other sensors are
                                // installed.
                                Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.One,
                                                         SN_Coordinator,
                                                         ref bCommandSuccessful,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                // Reset sensor
                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                     false, 1, ref bResetSuccessful);

                                if (bResetSuccessful == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#1 successfully set to 0 again.");
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#1 after writing PREV value.");

                                    bMethodSuccessful = false;

                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    // Same failure rule as the NEXT case: the method returns only
                                    // when the Coordinator cannot be synchronized, otherwise it
                                    // continues with the pass marked failed.
                                    if (bCoordinatorSynchronized == false)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                        _bMethodSuccessful = bMethodSuccessful;

                                        // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            if ((bSensor1_NEXTvalue_Wrong == true) && (bSensor1_PREVvalue_Wrong == true))
                            {
                                if (bDEBUG_RestEEP == true)
                                    Console.WriteLine("RestoreEEPROM((): writing NEXT and PREV sensor#1...");

                                // Both fields wrong: NEXT (SN_Original_NEXT_sensor1) and PREV
                                // (SN_Coordinator) are written back to back, and a single RESET
                                // follows, so one reset covers both writes. Neither write's
                                // bCommandSuccessful is checked.
                                Write_NEXT_AllEightBytes(enumSensorNumber.One,
                                                         SN_Original_NEXT_sensor1,
                                                         ref demandAllSensorData_Input,
                                                         ref bCommandSuccessful,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.One,
                                                         SN_Coordinator,
                                                         ref bCommandSuccessful,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                // Reset sensor
                                RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                      false, 1, ref bResetSuccessful);

                                if (bResetSuccessful == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Sensor#1 successfully reset.");
                                }
                                else
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#1.");

                                    bMethodSuccessful = false;

                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized == false)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                        _bMethodSuccessful = bMethodSuccessful;

                                        // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                        MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                        return;
                                    }
                                }
                            }

                            // The flags tested here are the same ones that chose the three cases
                            // above, so this block follows any write to sensor one. It refreshes
                            // bCoordinatorStillConnected, which gates the later sections, and
                            // re-runs IdWrongEEPROMvalues so sensors two to six are judged on the
                            // links as they are after sensor one's repair.
                            if ((bSensor1_NEXTvalue_Wrong == true) || (bSensor1_PREVvalue_Wrong == true))
                            {
                                // bSensor1_NEXTvalue_Wrong is really meaning sensorOne_IdWrongEEPROMvalues...

                                // If sensor one is wrong at this point, or the call to 'Restore_Original_NEXT_and_PREV()'
                                // resulted in the link to the Coordinator being lost  (bMethodSuccessful = FALSE), then
                                // we will do a final check, and update some global bools to reflect the status of the connection though:

                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                // Example: if sensor one's reset left the Coordinator silent,
                                // SynchronizeCoordinator returns false and
                                // bCoordinatorStillConnected becomes false. IdWrongEEPROMvalues is
                                // then not called, so the flags keep their old values, and the
                                // guarded sections for sensors two and three are skipped.
                                if (bCoordinatorSynchronized == true)
                                    bCoordinatorStillConnected = true;
                                else
                                    bCoordinatorStillConnected = false;

                                if (bCoordinatorStillConnected == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");

                                    // False fifth argument: judge the current links without
                                    // assuming they are all wrong. This refreshes the verdict and
                                    // every flag, including sensor one's, and the fresh flags for
                                    // sensors two to six decide which of their cases run.
                                    IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                        ref bCoordinatorConnected_ClassVar,
                                                        ref demandAllSensorData_Input,
                                                        ref workerThreadReadProgress_SensorOne,
                                                        false,
                                                        ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong,
                                                        ref bSensor1_NEXTvalue_Wrong,
                                                        ref bSensor2_NEXTvalue_Wrong,
                                                        ref bSensor3_NEXTvalue_Wrong,
                                                        ref bSensor4_NEXTvalue_Wrong,
                                                        ref bSensor5_NEXTvalue_Wrong,
                                                        ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong,
                                                        ref bSensor2_PREVvalue_Wrong,
                                                        ref bSensor3_PREVvalue_Wrong,
                                                        ref bSensor4_PREVvalue_Wrong,
                                                        ref bSensor5_PREVvalue_Wrong,
                                                        ref bSensor6_PREVvalue_Wrong);
                                }
                            }


                            // If Sensor two is installed we repeat for this sensor.
                            // If sensor two is not installed, it will have previously been marked as OK already:

                            if ((bCoordinatorStillConnected == true) &&
                                (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                            {
                                // Sensor two, NEXT only. Cases for sensors two to six mostly share
                                // one pattern. First the Coordinator's NEXT is pointed at the
                                // target's serial number and the target's PREV at SN_Coordinator,
                                // so the target sits directly after the Coordinator while it is
                                // written. Then the real values are written, the sensor is reset,
                                // and the Coordinator's NEXT is set back to SN_Sensor1.
                                if ((bSensor2_NEXTvalue_Wrong == true) && (bSensor2_PREVvalue_Wrong == false))  // Reversed
                                {
                                    // Write NEXT:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#2...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor2,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Two,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Sensor two's NEXT comes from the array derived at the top:
                                    // SN_Sensor3 normally, or SN_Sensor4 when sensor three is not
                                    // installed.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Two,
                                                             SN_Original_NEXT_sensor2,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 2, ref bResetSuccessful);

                                    // The redirect calls also write bResetSuccessful, but RESET
                                    // overwrites it before this test. A failed redirect is
                                    // therefore seen only through the result of the sensor's own
                                    // reset.
                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#2 successfully reset.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#2.");

                                        bMethodSuccessful = false;

                                        // If resynchronising works, the section goes on and still
                                        // puts the Coordinator's NEXT back to SN_Sensor1 after
                                        // this block. The result of that restoring call is never
                                        // checked, in this section or in any later one.
                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 2:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }


                                // Sensor two, PREV only. After the same redirect, the PREV is
                                // written as SN_Sensor1 directly rather than from a derived array.
                                // This section runs only when sensor two is installed, and in that
                                // case sensor one precedes it in every layout.
                                if ((bSensor2_NEXTvalue_Wrong == false) && (bSensor2_PREVvalue_Wrong == true))  // Reversed
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#2...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor2,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET( false, enumSensorNumber.Two,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write PREV:
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Two,
                                                             SN_Sensor1,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 2, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#2 successfully set to 1 again.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#2 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        // On a lost Coordinator the method returns before the
                                        // restoring write, so the Coordinator's NEXT is left
                                        // pointing at SN_Sensor2.
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 2:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }

                                // Sensor two, both fields wrong: redirect, then NEXT from
                                // SN_Original_NEXT_sensor2 and PREV as SN_Sensor1, one RESET for
                                // both, and finally the Coordinator's NEXT back to SN_Sensor1.
                                if ((bSensor2_NEXTvalue_Wrong == true) && (bSensor2_PREVvalue_Wrong == true))
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#2...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor2,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Two,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write NEXT
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Two,
                                                             SN_Original_NEXT_sensor2,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Write PREV:
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Two,
                                                             SN_Sensor1,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 2, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#2 successfully reset.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#2.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 2:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }




                                // Same refresh as after sensor one, but nested inside sensor two's
                                // guard. It is skipped when sensor two is absent or the link was
                                // already lost, and in that case the flags for the later sensors
                                // stay as they were.
                                if ((bSensor2_NEXTvalue_Wrong == true) || (bSensor2_PREVvalue_Wrong == true))
                                {
                                    // bSensor2_NEXTvalue_Wrong is really meaning sensorTwo_IdWrongEEPROMvalues...

                                    // If sensor two is wrong at this point, or the call to 'Restore_Original_NEXT_and_PREV()'
                                    // resulted in the link to the Coordinator being lost  (bMethodSuccessful = FALSE), then
                                    // we will check for a lost coordinator once again:

                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized == true)
                                        bCoordinatorStillConnected = true;
                                    else
                                        bCoordinatorStillConnected = false;

                                    if (bCoordinatorStillConnected == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");

                                        // The fresh flags from this call decide the cases for
                                        // sensors three to six.
                                        IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                            ref bCoordinatorConnected_ClassVar,
                                                            ref demandAllSensorData_Input,
                                                            ref workerThreadReadProgress_SensorOne,
                                                            false,
                                                            ref sender,
                                                            ref bSensor0_NEXTvalue_Wrong,
                                                            ref bSensor1_NEXTvalue_Wrong,
                                                            ref bSensor2_NEXTvalue_Wrong,
                                                            ref bSensor3_NEXTvalue_Wrong,
                                                            ref bSensor4_NEXTvalue_Wrong,
                                                            ref bSensor5_NEXTvalue_Wrong,
                                                            ref bSensor6_NEXTvalue_Wrong,
                                                            ref bSensor1_PREVvalue_Wrong,
                                                            ref bSensor2_PREVvalue_Wrong,
                                                            ref bSensor3_PREVvalue_Wrong,
                                                            ref bSensor4_PREVvalue_Wrong,
                                                            ref bSensor5_PREVvalue_Wrong,
                                                            ref bSensor6_PREVvalue_Wrong);
                                    }
                                }
                            }


                            // If Sensor three is installed we repeat for this sensor.
                            // If sensor three is not installed, it will have previously been marked as OK already:

                            if ((bCoordinatorStillConnected == true) &&
                                (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                            {
                                if ((bSensor3_NEXTvalue_Wrong == true) && (bSensor3_PREVvalue_Wrong == false)) // Reversed
                                {
                                    // Write NEXT:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#3...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor3,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Three,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Sensor three, NEXT only: after the redirect, the NEXT is
                                    // written as SN_Sensor4. No derived array is needed, since
                                    // sensor four follows sensor three whenever three is installed
                                    // in the layouts set up at the top.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Three,
                                                             SN_Sensor4,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 3, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#3 successfully reset.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#3.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        // A lost Coordinator here returns with the Coordinator's
                                        // NEXT still redirected to SN_Sensor3.
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 3:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }


                                if ((bSensor3_NEXTvalue_Wrong == false) && (bSensor3_PREVvalue_Wrong == true)) // Reversed
                                {
                                    // Write PREV:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#3...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor3,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Three,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Sensor three, PREV only: the PREV comes from the derived
                                    // array, SN_Sensor2 normally or SN_Sensor1 when sensor two is
                                    // missing. Example: with sensor two absent, sensor three is
                                    // told its predecessor is sensor one.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Three,
                                                             SN_Original_PREV_sensor3,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 3, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        // The trace shows only index 7, the last of the 8 bytes
                                        // written.
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#3 successfully set to " + SN_Original_PREV_sensor3[7].ToString() + " again.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#3 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 3:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }

                                // Sensor three, both fields wrong: redirect, then NEXT as
                                // SN_Sensor4 and PREV from SN_Original_PREV_sensor3, one RESET,
                                // and the Coordinator's NEXT back to SN_Sensor1.
                                if ((bSensor3_NEXTvalue_Wrong == true) && (bSensor3_PREVvalue_Wrong == true))
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#3...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor3,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Three,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write NEXT
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Three,
                                                             SN_Sensor4,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Write PREV:
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Three,
                                                             SN_Original_PREV_sensor3,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 3, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#3 successfully reset.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#3.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 1. 
                                    // 'Write_NEXT_and_RESET()' will set all 8 bytes of the Coordinator to original value:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }



                                // Post-check for sensor three, nested in its guard like sensor
                                // two's. When it runs and the Coordinator answers, the re-run
                                // gives sensors four to six fresh flags.
                                if ((bSensor3_NEXTvalue_Wrong == true) || (bSensor3_PREVvalue_Wrong == true))
                                {
                                    // bSensor3_NEXTvalue_Wrong is really meaning sensorThree_IdWrongEEPROMvalues...

                                    // If sensor three is wrong at this point
                                    // or the call to 'Restore_Original_NEXT_and_PREV()'
                                    // resulted in the link to the Coordinator being lost  (bMethodSuccessful = FALSE), then
                                    // I again check for a lost Coordinator and try again:
                                    // then I continue here

                                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                    if (bCoordinatorSynchronized == true)
                                        bCoordinatorStillConnected = true;
                                    else
                                        bCoordinatorStillConnected = false;

                                    if (bCoordinatorStillConnected == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");

                                        IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                            ref bCoordinatorConnected_ClassVar,
                                                            ref demandAllSensorData_Input,
                                                            ref workerThreadReadProgress_SensorOne,
                                                            false,
                                                            ref sender,
                                                            ref bSensor0_NEXTvalue_Wrong,
                                                            ref bSensor1_NEXTvalue_Wrong,
                                                            ref bSensor2_NEXTvalue_Wrong,
                                                            ref bSensor3_NEXTvalue_Wrong,
                                                            ref bSensor4_NEXTvalue_Wrong,
                                                            ref bSensor5_NEXTvalue_Wrong,
                                                            ref bSensor6_NEXTvalue_Wrong,
                                                            ref bSensor1_PREVvalue_Wrong,
                                                            ref bSensor2_PREVvalue_Wrong,
                                                            ref bSensor3_PREVvalue_Wrong,
                                                            ref bSensor4_PREVvalue_Wrong,
                                                            ref bSensor5_PREVvalue_Wrong,
                                                            ref bSensor6_PREVvalue_Wrong);
                                    }
                                }
                            }
                                


                                


                            //***********************************************************************
                            // ADDED ON 18. Februar 2010 to avoid loss of coordinator:
                            //*********************************************************************** 
                            // If the connection to the Coordinator was lost during one of the previous commands,
                            // then 'bCoordinatorStillConnected' is false and the rest of the commands will fail.

                            // Since one or more of the previous sections may have turned 'bCoordinatorStillConnected' had to 'FALSE'
                            // I am only performing the rest of this method as long as we are dealing with an active Coordinator,
                            // for the rest of the sensors in the chain:

                            // Sensor four:
                            if (bCoordinatorStillConnected == true)
                            {
                                // Sensor four, NEXT only. Its section has no installed test: every
                                // layout at the top treats sensor four as present, so only the
                                // Coordinator still answering decides whether this section runs.
                                if ((bSensor4_NEXTvalue_Wrong == true) && (bSensor4_PREVvalue_Wrong == false))  // Reversed
                                {
                                    // Write NEXT:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#4...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor4,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Four,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Sensor four's NEXT is written as SN_Sensor5.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Four,
                                                             SN_Sensor5,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 4, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#4 successfully reset.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#4.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        // If resynchronising fails, the method returns with the
                                        // Coordinator's NEXT still redirected to SN_Sensor4.
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }


                                    // Write the normal value of the coordinator from before the setting changed NEXT = 4:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }


                                if ((bSensor4_NEXTvalue_Wrong == false) && (bSensor4_PREVvalue_Wrong == true))  // Reversed
                                {
                                    // Write PREV:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#4...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor4,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Four,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Sensor four, PREV only: from the derived array, so
                                    // SN_Sensor3 when three is installed, SN_Sensor2 when only
                                    // three is missing, and SN_Sensor1 when both two and three are
                                    // missing.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Four,
                                                             SN_Original_PREV_sensor4,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                         false, 4, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#4 successfully set to " + SN_Original_PREV_sensor4[7].ToString() + " again.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#4 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 4:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }

                                // Sensor four, both fields wrong: redirect, then NEXT as
                                // SN_Sensor5 and PREV from SN_Original_PREV_sensor4, one RESET,
                                // and the Coordinator's NEXT back to SN_Sensor1.
                                if ((bSensor4_NEXTvalue_Wrong == true) && (bSensor4_PREVvalue_Wrong == true))
                                {

                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#4...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor4,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Four,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write NEXT
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Four,
                                                             SN_Sensor5,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Write PREV:
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Four,
                                                             SN_Original_PREV_sensor4,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                         false, 4, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#4 successfully reset.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#4.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 4:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }
                            }



                            // Unlike the checks for sensors two and three, this one sits outside
                            // the connection guard, so it can run with bCoordinatorStillConnected
                            // already false. A successful SynchronizeCoordinator then sets it back
                            // to true, which lets sensor five's section run even after an earlier
                            // loss.
                            if ((bSensor4_NEXTvalue_Wrong == true) || (bSensor4_PREVvalue_Wrong == true))
                            {
                                // bSensor4_NEXTvalue_Wrong is really meaning sensorFour_IdWrongEEPROMvalues...

                                // If sensor four is wrong at this point
                                // or the call to 'Restore_Original_NEXT_and_PREV()'
                                // resulted in the link to the Coordinator being lost  (bMethodSuccessful = FALSE), then
                                // I again check for a lost Coordinator and try again:
                                // then I continue here

                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized == true)
                                    bCoordinatorStillConnected = true;
                                else
                                    bCoordinatorStillConnected = false;

                                if (bCoordinatorStillConnected == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");

                                    // Flags refreshed here decide the cases for sensors five and
                                    // six.
                                    IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                        ref bCoordinatorConnected_ClassVar,
                                                        ref demandAllSensorData_Input,
                                                        ref workerThreadReadProgress_SensorOne,
                                                        false,
                                                        ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong,
                                                        ref bSensor1_NEXTvalue_Wrong,
                                                        ref bSensor2_NEXTvalue_Wrong,
                                                        ref bSensor3_NEXTvalue_Wrong,
                                                        ref bSensor4_NEXTvalue_Wrong,
                                                        ref bSensor5_NEXTvalue_Wrong,
                                                        ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong,
                                                        ref bSensor2_PREVvalue_Wrong,
                                                        ref bSensor3_PREVvalue_Wrong,
                                                        ref bSensor4_PREVvalue_Wrong,
                                                        ref bSensor5_PREVvalue_Wrong,
                                                        ref bSensor6_PREVvalue_Wrong);
                                }
                            }
                                


                            //***********************************************************************
                            // ADDED ON 18. Februar 2010 to avoid loss of coordinator:
                            //*********************************************************************** 
                            // If the connection to the Coordinator was lost during one of the previous commands,
                            // then 'bCoordinatorStillConnected' is false and the rest of the commands will fail.

                            // Since one or more of the previous sections may have turned 'bCoordinatorStillConnected' had to 'FALSE'
                            // I am only performing the rest of this method as long as we are dealing with an active Coordinator,
                            // for the rest of the sensors in the chain:

                            // Sensor five:
                            if (bCoordinatorStillConnected == true)
                            {
                                // Sensor five, NEXT only: it uses the redirect pattern like
                                // sensors two to four, then restores the Coordinator's NEXT to
                                // SN_Sensor1 after the reset.
                                if ((bSensor5_NEXTvalue_Wrong == true) && (bSensor5_PREVvalue_Wrong == false))  // Reversed
                                {
                                    // Write NEXT:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#5...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor5,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Five,
                                                         SN_Coordinator,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Sensor five's NEXT is written as SN_Sensor6.
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Five,
                                                             SN_Sensor6,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 5, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#5 successfully set to SN_sensor4");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#5 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 5:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }


                                // Sensor five's PREV-only and both-wrong cases skip the
                                // Coordinator redirect used elsewhere and write straight to sensor
                                // five. Because nothing was redirected, they also have no
                                // Coordinator restore afterwards.
                                if ((bSensor5_NEXTvalue_Wrong == false) && (bSensor5_PREVvalue_Wrong == true))  // Reversed
                                {
                                    // Write PREV:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#5...");

                                    // PREV is written as SN_Sensor4, since sensor four precedes
                                    // sensor five in every layout here.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Five,
                                                             SN_Sensor4,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 5, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#5 successfully set to SN_sensor4");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#5 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                }

                                // Sensor five, both fields wrong: NEXT as SN_Sensor6 and PREV as
                                // SN_Sensor4, written directly without a redirect, then a single
                                // RESET.
                                if ((bSensor5_NEXTvalue_Wrong == true) && (bSensor5_PREVvalue_Wrong == true))
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#5...");

                                    // Write NEXT
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Five,
                                                             SN_Sensor6,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Write PREV:
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Five,
                                                             SN_Sensor4,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 5, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#5 successfully reset after writing both NEXT and PREV.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#5.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }
                                }
                            }

                            // Post-check for sensor five, again outside the connection guard, so
                            // it can reconnect a lost Coordinator before sensor six's section.
                            if ((bSensor5_NEXTvalue_Wrong == true) || (bSensor5_PREVvalue_Wrong == true))
                            {
                                // bSensor5_NEXTvalue_Wrong is really meaning sensorFive_IdWrongEEPROMvalues...

                                // If sensor five is wrong at this point
                                // or the call to 'Restore_Original_NEXT_and_PREV()'
                                // resulted in the link to the Coordinator being lost  (bMethodSuccessful = FALSE), then
                                // I again check for a lost Coordinator and try again:
                                // then I continue here

                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized == true)
                                    bCoordinatorStillConnected = true;
                                else
                                    bCoordinatorStillConnected = false;

                                if (bCoordinatorStillConnected == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");

                                    IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                        ref bCoordinatorConnected_ClassVar,
                                                        ref demandAllSensorData_Input,
                                                        ref workerThreadReadProgress_SensorOne,
                                                        false,
                                                        ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong,
                                                        ref bSensor1_NEXTvalue_Wrong,
                                                        ref bSensor2_NEXTvalue_Wrong,
                                                        ref bSensor3_NEXTvalue_Wrong,
                                                        ref bSensor4_NEXTvalue_Wrong,
                                                        ref bSensor5_NEXTvalue_Wrong,
                                                        ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong,
                                                        ref bSensor2_PREVvalue_Wrong,
                                                        ref bSensor3_PREVvalue_Wrong,
                                                        ref bSensor4_PREVvalue_Wrong,
                                                        ref bSensor5_PREVvalue_Wrong,
                                                        ref bSensor6_PREVvalue_Wrong);
                                }
                            }


                            
                            // If Sensor six is installed we repeat for this sensor.
                            // If sensor six is not installed, it will have previously been marked as OK already:

                            if ((bCoordinatorStillConnected == true) &&
                                (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
                            {
                                // Sensor six is written only when it is installed. All three of
                                // its cases use the redirect pattern and end by restoring the
                                // Coordinator's NEXT to SN_Sensor1.
                                if ((bSensor6_NEXTvalue_Wrong == true) && (bSensor6_PREVvalue_Wrong == false))  // Reversed
                                {
                                    // Write NEXT:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT sensor#6...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false, enumSensorNumber.ZeroMeaningCoordinator,
                                                                SN_Sensor6,
                                                                ref bResetSuccessful,
                                                                ref demandAllSensorData_Input,
                                                                ref workerThreadReadProgress_SensorOne,
                                                                ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six,
                                                                SN_Coordinator,
                                                                ref bResetSuccessful,
                                                                ref demandAllSensorData_Input,
                                                                ref workerThreadReadProgress_SensorOne,
                                                                ref sender);

                                    Write_NEXT_AllEightBytes(enumSensorNumber.Six,
                                                             SN_Sensor6,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 6, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#6 successfully set to SN_sensor5");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#6 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        // On a lost Coordinator the method returns with the
                                        // Coordinator's NEXT still redirected to SN_Sensor6.
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 6:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }


                                if ((bSensor6_NEXTvalue_Wrong == false) && (bSensor6_PREVvalue_Wrong == true))
                                {
                                    // Write PREV:
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write PREV sensor#6...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor6,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six,
                                                                SN_Coordinator,
                                                                ref bResetSuccessful,
                                                                ref demandAllSensorData_Input,
                                                                ref workerThreadReadProgress_SensorOne,
                                                                ref sender);

                                    // Sensor six, PREV only: after the redirect, PREV is written
                                    // as SN_Sensor5.
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Six,
                                                             SN_Sensor5,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 6, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): PREV value of sensor#6 successfully set to SN_sensor5");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#6 after writing PREV value.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 6:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }

                                // Sensor six, both fields wrong: redirect, then NEXT and PREV
                                // (SN_Sensor5) written, one RESET, and the Coordinator's NEXT back
                                // to SN_Sensor1.
                                if ((bSensor6_NEXTvalue_Wrong == true) && (bSensor6_PREVvalue_Wrong == true))
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): Starting to write NEXT and PREV sensor#6...");

                                    // Write_Next requires a change of coordinator:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor6,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);

                                    // Write Prev requires a change of sensor one:
                                    Write_PREV_and_RESET(false, enumSensorNumber.Six,
                                                                SN_Coordinator,
                                                                ref bResetSuccessful,
                                                                ref demandAllSensorData_Input,
                                                                ref workerThreadReadProgress_SensorOne,
                                                                ref sender);

                                    // Write NEXT
                                    Write_NEXT_AllEightBytes(enumSensorNumber.Six,
                                                             SN_Sensor6,
                                                             ref demandAllSensorData_Input,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Write PREV:
                                    Write_PREV_AllEightBytes(ref demandAllSensorData_Input, enumSensorNumber.Six,
                                                             SN_Sensor5,
                                                             ref bCommandSuccessful,
                                                             ref workerThreadReadProgress_SensorOne,
                                                             ref sender);

                                    // Reset sensor
                                    RESET(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender,
                                          false, 6, ref bResetSuccessful);

                                    if (bResetSuccessful == true)
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Sensor#6 successfully reset after writing both NEXT and PREV.");
                                    }
                                    else
                                    {
                                        if (bDEBUG_RestEEP == true)
                                            Console.WriteLine("\nRestoreEEPROM(): Failed to reset sensor#6.");

                                        bMethodSuccessful = false;

                                        bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                        if (bCoordinatorSynchronized == false)
                                        {
                                            if (bDEBUG_RestEEP == true)
                                                Console.WriteLine("\nRestoreEEPROM(): Coordinator disconnected.");

                                            _bMethodSuccessful = bMethodSuccessful;

                                            // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                                            MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
                                            return;
                                        }
                                    }

                                    // Write the normal value of the coordinator from before the setting changed NEXT = 6:
                                    Write_NEXT_and_RESET(false,
                                                         enumSensorNumber.ZeroMeaningCoordinator,
                                                         SN_Sensor1,
                                                         ref bResetSuccessful,
                                                         ref demandAllSensorData_Input,
                                                         ref workerThreadReadProgress_SensorOne,
                                                         ref sender);
                                }
                            }


                        

                            // Last post-check, outside the connection guard. It runs whenever
                            // sensor six's flags still read wrong, including when sensor six is
                            // not installed and its flags were set by an earlier check.
                            if ((bSensor6_NEXTvalue_Wrong == true) || (bSensor6_PREVvalue_Wrong == true))
                            {
                                // bSensor6_NEXTvalue_Wrong is really meaning sensorSix_IdWrongEEPROMvalues...

                                // If sensor six is wrong at this point
                                // or the call to 'Restore_Original_NEXT_and_PREV()'
                                // resulted in the link to the Coordinator being lost  (bMethodSuccessful = FALSE), then
                                // I again check for a lost Coordinator and try again:
                                // then I continue here

                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized == true)
                                    bCoordinatorStillConnected = true;
                                else
                                    bCoordinatorStillConnected = false;

                                if (bCoordinatorStillConnected == true)
                                {
                                    if (bDEBUG_RestEEP == true)
                                        Console.WriteLine("\nRestoreEEPROM(): calling 'IdWrongEEPROMvalues()' again.");

                                    // This is the last possible re-run before the write phase
                                    // closes. The closing check after it raises bMethodSuccessful
                                    // back to true when the latest verdict is valid and both
                                    // connection flags are true, which overrides earlier reset
                                    // failures. Example: sensor one's reset fails, the Coordinator
                                    // resynchronises, the later writes succeed and the last
                                    // verdict is valid, so the pass reports success.
                                    IdWrongEEPROMvalues(ref bTemporaryAddr_Valid,
                                                        ref bCoordinatorConnected_ClassVar,
                                                        ref demandAllSensorData_Input,
                                                        ref workerThreadReadProgress_SensorOne,
                                                        false,
                                                        ref sender,
                                                        ref bSensor0_NEXTvalue_Wrong,
                                                        ref bSensor1_NEXTvalue_Wrong,
                                                        ref bSensor2_NEXTvalue_Wrong,
                                                        ref bSensor3_NEXTvalue_Wrong,
                                                        ref bSensor4_NEXTvalue_Wrong,
                                                        ref bSensor5_NEXTvalue_Wrong,
                                                        ref bSensor6_NEXTvalue_Wrong,
                                                        ref bSensor1_PREVvalue_Wrong,
                                                        ref bSensor2_PREVvalue_Wrong,
                                                        ref bSensor3_PREVvalue_Wrong,
                                                        ref bSensor4_PREVvalue_Wrong,
                                                        ref bSensor5_PREVvalue_Wrong,
                                                        ref bSensor6_PREVvalue_Wrong);
                                }
                            }


                                





                            //***********************************************************************
                            // FINAL SAFETY CHECK ADDED ON 10. June 2010:
                            //*********************************************************************** 
                            // If the last call to 'IdWrongEEPROMvalues()' found all adr OK and the Coordinator is still connected,
                            // then the local 'bMethodSuccessful' is corrected to TRUE.
                            if ((bTemporaryAddr_Valid == true) && (bCoordinatorConnected_ClassVar == true) && (bCoordinatorStillConnected == true))
                                bMethodSuccessful = true;
                        }
                    }
                    else  // bCoordinatorStillConnected = false; The Coordinator has been lost!
                    {
                        // Reached when the second restore left bCoordinatorConnected_ClassVar
                        // false. No re-check and no writes take place, and the pass fails with the
                        // caller told the Coordinator is gone.
                        if (bDEBUG_RestEEP == true)
                            Console.WriteLine("\nRestoreEEPROM(): Coordinator has been disconnected.");

                        bMethodSuccessful = false;
                        bCoordinatorStillConnected = false;
                    }

                    // **************************************************************************************************************
                    // **************************************************************************************************************
                    // **************************************************************************************************************
                    // This is the end of the huge chunk of code dealing with changing adr and back again.
                    // **************************************************************************************************************
                    // **************************************************************************************************************
                    // **************************************************************************************************************
                }
                else
                {
                    // Reached when the first check already left bCoordinatorConnected_ClassVar
                    // false. The second restore and the write phase are both skipped.
                    if (bDEBUG_RestEEP == true)
                        Console.WriteLine("\nRestoreEEPROM(): Coordinator has been disconnected.");

                    bMethodSuccessful = false;
                    bCoordinatorStillConnected = false;
                }


                // Set this global class variable, used by other methods to achieve a faster restoring of normal conditions:

                if (bMethodSuccessful == true)
                {
                    // bDirectSingleSensorLinkRunning ends false after a successful pass and true
                    // after a failed one, including the disconnected branches. Only the early
                    // returns and the catch leave it unchanged.
                    bDirectSingleSensorLinkRunning = false;

                    // This bool means that all adr seem OK. Now, sometimes, one or a few sensors have been added to the chain.
                    // In these cases we do not know that all adr were OK earlier, so it is not the case here, and must be true.

                    if ((bTemporaryAddr_Valid == true) && (bRequired3sensorsNOTinstalled == false))
                    {
                        // The confirmed-OK flag needs a successful pass, a valid last verdict and
                        // bRequired3sensorsNOTinstalled false. Example: a pass that succeeds
                        // without writes but after a failed check leaves the flag untouched. This
                        // method only ever sets it to true, never clears it.
                        bAllOriginalSensorAdrPreviouslyConfirmedOK = true;
                        // Stores the same true value through the form's ex object, next to the
                        // class field, so it is kept beyond this object's static state.
                        demandAllSensorData_Input.mainMenuForm.ex.Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(true);

                        if (bDEBUG_RestEEP == true)
                            Console.WriteLine("\n� � RestoreEEPROM(): 'bAllOriginalSensorAdrPreviouslyConfirmedOK = true' stored to disk. � �");
                    }
                }
                else
                    bDirectSingleSensorLinkRunning = true;


                // The exit trace and log report the local result, the same value handed back in
                // _bMethodSuccessful just below.
                if (bDEBUG_RestEEP == true)
                    Console.WriteLine("\nRestoreEEPROM(): Exiting with bMethodSuccessful = " + bMethodSuccessful.ToString());

                if (bCONFIG_TurnONsensorLog == true)
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("RestoreEEPROM(): Exiting with bMethodSuccessful = " + bMethodSuccessful.ToString(), demandAllSensorData_Input.mainMenuForm.VersionNumber, false);

                // The normal path publishes its result here. The status field is cleared only
                // after this, so it still shows RestoreEEPROM while the result is set.
                _bMethodSuccessful = bMethodSuccessful;

                // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
            }
            catch (Exception er)
            {
                // Any exception counts as failure. The catch does not touch
                // bCoordinatorStillConnected or bDirectSingleSensorLinkRunning, so those keep the
                // values set before the throw.
                _bMethodSuccessful = false;

                er.ToString();

                if (bDEBUG_RestEEP == true)
                {
                    // The full exception text is shown only when debug tracing is on; it is not
                    // written to the sensor log.
                    Console.WriteLine("\nRestoreEEPROM(): Exception:");
                    Console.WriteLine(er.ToString());
                }

                // MAJOR METHOD EXITING. SET GLOBAL STATUS VARIABLE
                MajorMethodCurrentlyExecuting = enumMajorMethodCurrentlyExecuting.UNKNOWN_SO_EXIT;
            }
        }
    }
}
