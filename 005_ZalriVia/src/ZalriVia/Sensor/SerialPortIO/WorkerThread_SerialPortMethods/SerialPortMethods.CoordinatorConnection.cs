/*
 * Brings the serial link to the coordinator up from the worker thread and prepares the shared
 * state that the other parts of this partial class read afterwards.
 * TryToOpenPortAndSynchCoordinator opens the port if needed and synchronizes with the coordinator.
 * It then chooses EEPROM and RESET delays from the firmware version, reads the coordinator serial
 * number and compares it with the copy kept on disk, and rebuilds the six-slot sensor map in
 * demandAllSensorData_Input. Last, it checks the coordinator EEPROM and reads its radio channel
 * into RF_Coordinator. Results leave through the ref flag bMethodSuccessful, through
 * workerThreadReadProgress_SensorOne (handed to the supervisor at the end) and through static
 * fields such as the delays, SN_Coordinator and RF_Coordinator. CloseSerialPort shuts the port
 * without letting an exception escape, and ComputeCoordinatorGetRegMessages builds fixed six-byte
 * request frames that end in a computed check byte.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using ZalriVia.Sensor.SerialPortIO;
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    internal static partial class SerialPortMethods
    {
        #region M E T H O D S

        /// <summary>
        /// All results travel through the ref parameters: demandAllSensorData_Input has its sensor
        /// map overwritten in place, workerThreadReadProgress_SensorOne carries the synchronization
        /// flag, the coordinator serial number and the user decision, and bMethodSuccessful ends up
        /// equal to the local bSynchronized. The sender object is only passed on to supervisor
        /// calls. The method can call itself again (Wait_CheckAgain, or a failed StartStream after
        /// GO_UseNew); the inner call then sets bMethodSuccessful and reports progress, and the
        /// outer frame returns at once. Exceptions thrown anywhere inside are caught at the end, so
        /// the caller sees them only as a false outcome.
        /// </summary>
        private static void TryToOpenPortAndSynchCoordinator(
            ref DemandAllSensorData.DemandAllSensorData_Input demandAllSensorData_Input,
            ref DemandAllSensorData.WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref Object sender,
            ref bool bMethodSuccessful)
        {// This method tries to open a serial port (if needed) and 
        // non-destructively setup communication with the Coordinator.
            try
            {
                // Single outcome flag for the whole method: set by the synchronization attempt,
                // cleared again if the coordinator serial number cannot be read, and finally
                // copied into bMethodSuccessful.
                bool bSynchronized = false;
                // Becomes true only through the byte-by-byte serial number comparison below; when
                // the disk copy cannot be read no comparison runs, so it stays false and the later
                // EEPROM step treats the coordinator as a known one.
                bool bNewCoordinatorInserted = false;

                // Reset before anything else so that the wait loop further down reacts only to a
                // decision made during this call; a choice left over from an earlier call would
                // otherwise end the wait immediately and be acted on again.
                workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo =
                    DemandAllSensorData.enumNewCoordinator_UserDecidedTo.EXIT_DO_NOTHING;

                // Two ways in: an open port gets exactly one synchronization attempt and is never
                // reopened, while a closed port goes through the open-and-retry loop in the else
                // branch.
                if (_serialPort.IsOpen == true)
                {
                    if (bDEBUG_TryToOpen == true)
                    {
                        Console.WriteLine("\nTryToOpenPortAndSynchCoordinator():  Serial port is already open.");
                    }
                    // bCoordinatorSynchronized is a class field, so the result stays visible to
                    // the other methods of the class after this returns; the local bSynchronized
                    // mirrors it only for the decisions made inside this method.
                    bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                    if (bCoordinatorSynchronized == true)
                    {
                        if (bDEBUG_TryToOpen == true)
                        {
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator():  Coordinator successfully synchronized.");
                        }
                        bSynchronized = true;
                    }
                    else
                    {
                        if (bDEBUG_TryToOpen == true)
                        {
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator():  Failed to synchronize Coordinator.");
                        }
                        bSynchronized = false;
                    }
                }
                else
                {
                    // Serial port was not open.

                    // MCU will not start to transmit 
                    // before port is open.
                    for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                    {
                        // Each pass calls OpenSerialPort and then pauses before testing IsOpen,
                        // giving the port time to come up. If the port is open but synchronization
                        // fails, the loop keeps going and calls OpenSerialPort again on the
                        // already open port. The loop bound and the pause length both come from
                        // class fields; if every pass fails, bSynchronized stays false and only
                        // the progress flag is cleared further down.
                        OpenSerialPort();
                        Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                        if (_serialPort.IsOpen == true)
                        {
                            bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                            if (bCoordinatorSynchronized == true)
                            {
                                if (bDEBUG_TryToOpen == true)
                                {
                                    Console.WriteLine("\nTryToOpenPortAndSynchCoordinator():  Port was not open, but is now open and Coordinator successfully synchronized.");
                                }
                                // Stopping at the first success means no further open attempts are
                                // made once the link is synchronized.
                                bSynchronized = true;
                                break;
                            }
                            else
                            {
                                bSynchronized = false;
                            }
                        }
                    }
                }

                if (bSynchronized == true)
                {// Port synch between Mobile and coordinator was successful.
                    // Set before the firmware and serial number reads so that the value reaches
                    // the supervisor through GetReadProgressArgs at the end even when a later step
                    // fails.
                    workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = true;
                    // The firmware version is read first so that the EEPROM and RESET delays are
                    // already chosen before the serial number and EEPROM work below runs.
                    bCommandSuccessful = Read_FIRMWARE_version(
                                            enumSensorNumber.ZeroMeaningCoordinator,
                                            ref demandAllSensorData_Input,
                                            ref FW_Sensor0);
                    if (bCommandSuccessful == true)
                    {

                        // Worked example: FW_Sensor0 equal to 1 or 2 sets both delays to 160 ms;
                        // any other value, such as 0 or 3, falls into the else branch and sets
                        // both to 250 ms.
                        if ((FW_Sensor0 == 2) || (FW_Sensor0 == 1))
                        {// Mega168
                            // Faster MCU-s
                            iSleepTimeInMSBetweenEEPROMcommands = 160;
                            // Both delays always change together, so the EEPROM command spacing
                            // and the RESET spacing never disagree about which kind of MCU is
                            // attached.
                            iSleepTimeInMSBetweenWritingRESET = 160;
                        }
                        else
                        {// Tiny2313
                            // Slowest MCU-s
                            iSleepTimeInMSBetweenEEPROMcommands = 250;
                            iSleepTimeInMSBetweenWritingRESET = 250;
                        }
                    }
                    else
                    {// Failed to read FW_Sensor0
                        // A failed firmware read picks the same 250 ms pair as an unknown version,
                        // so pacing falls back to the longer setting rather than keeping whatever
                        // values were set before.
                        iSleepTimeInMSBetweenEEPROMcommands = 250;
                        iSleepTimeInMSBetweenWritingRESET = 250;
                    }

                    #region S T O R E   S N   O F   C o o r d i n a t o r 

                    // Read SN fom EEPROM:

                    Read_SN(ref demandAllSensorData_Input,
                              enumSensorNumber.ZeroMeaningCoordinator,
                            ref SN_Coordinator,
                            ref bCommandSuccessful);
                    //
                    if (bCommandSuccessful == true)
                    {
                        // Copied into the progress record so that the supervisor receives the
                        // coordinator serial number with the final GetReadProgressArgs report.
                        workerThreadReadProgress_SensorOne.SN_Coordinator = SN_Coordinator;
                        if (bDEBUG_TryToOpen == true)
                        {
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): SN_Coordinator read from EEPROM:");
                            // Logs exactly eight bytes, the same length as the disk buffer below;
                            // SN_Coordinator must therefore hold at least eight bytes or the
                            // logging and the comparison would index past its end.
                            for (int i = 0; i < 8; i++)
                                Console.WriteLine("SN_Coordinator[ " + i.ToString() + "] = {0:X}", SN_Coordinator[i]);
                        }
                        // Check EEPROM disk for stored SN:
                        byte[] bytesSN_CoordinatorAlreadyOnDisk = new byte[8];
                        // Check the serial number that was stored on the 
                        // previously connected coordinator, in the file.
                        bCommandSuccessful = demandAllSensorData_Input.
                                             mainMenuForm.
                                             ex.
                                             ReadSensorSerialNumber(
                                                demandAllSensorData_Input.
                                                mainMenuForm.
                                                ex.
                                                CoordinatorSensorString,
                                                ref bytesSN_CoordinatorAlreadyOnDisk);
                        // The comparison and the new-coordinator handling run only when a copy was
                        // found on disk; otherwise the else branch further down stores the current
                        // serial number so that the next connection has something to compare
                        // against.
                        if (bCommandSuccessful == true)
                        {
                            if (bDEBUG_TryToOpen == true)
                            {
                                Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): SN_Coordinator_AlreadyOnDisk:");
                                for (int i = 0; i < 8; i++)
                                    Console.WriteLine(
                                        "SN_Coordinator_AlreadyOnDisk[ " +
                                        i.ToString() +
                                        "] = {0:X}", bytesSN_CoordinatorAlreadyOnDisk[i]);
                            }
                            // Compare the stored serial number with 
                            // the one read from EEPROM:
                            for (int i = 0; i < 8; i++)
                            {
                                // Worked example: if the disk copy matches the EEPROM bytes at
                                // indexes 0, 1 and 2 but differs at index 3, the flag becomes true
                                // and the loop stops at i = 3; two identical eight-byte arrays
                                // leave the flag false.
                                if (bytesSN_CoordinatorAlreadyOnDisk[i] != SN_Coordinator[i])
                                {
                                    bNewCoordinatorInserted = true;
                                    break;
                                }
                            }

                            if (bDEBUG_TryToOpen == true)
                            {
                                Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator():" +
                                    " bNewCoordinatorInserted = " +
                                    bNewCoordinatorInserted.ToString());
                            }
                            // Handling of a new coordinator is switched off:
                            bool bIgnoreNewCoordinator = true;
                            // While this local flag is true, any mismatch found above is discarded
                            // here, so the warning and wait branch below is not entered, the disk
                            // copy is not overwritten, and the flow continues as for the
                            // coordinator already known.
                            if (bIgnoreNewCoordinator == true)
                            {
                                bNewCoordinatorInserted = false;
                            }
                            // Raises the warning through the supervisor and then holds this worker
                            // thread until the user chooses what to do or the thread is told to
                            // stop.
                            if (bNewCoordinatorInserted == true)
                            {
                                demandAllSensorData_Input.serialPortSupervisor.
                                    Fire_NewCoordinatorWarning(sender);
                                // The loop watches two fields that are written from outside this
                                // method: ContinueWorkerThreadExecution turning false lets the
                                // worker shut down, and any decision other than EXIT_DO_NOTHING
                                // ends the wait so the switch below can act on it. Each pass
                                // sleeps 500 ms, so a decision is noticed at most about half a
                                // second after it is made.
                                while (
                                    (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true) &&
                                    (workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo ==
                                    DemandAllSensorData.enumNewCoordinator_UserDecidedTo.EXIT_DO_NOTHING))
                                {
                                    // Stop hardware communication while waiting for user
                                    // to choose what to do with the new coordinator
                                    // over the new coordinator dialogue:
                                    if (_serialPort.IsOpen == true)
                                    {
                                        // Closed on the first pass only; later passes find IsOpen
                                        // false and skip this, so the port stays closed until the
                                        // GO_UseNew branch reopens it or a recursive call opens it
                                        // again.
                                        CloseSerialPort();
                                        if (bDEBUG_TryToOpen == true)
                                        {
                                            Console.WriteLine(
                                                "\nTryToOpenPortAndSynchCoordinator(): " +
                                                "Just closed serial port while waiting.");
                                        }
                                    }
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        // Print message less frequently.
                                        iDEBUG_Counter++;
                                        // Worked example: at 500 ms per pass, 100 passes means one
                                        // message roughly every 50 seconds; the counter is a class
                                        // field, so its count carries over between calls.
                                        if (iDEBUG_Counter >= 100)
                                        {
                                            Console.WriteLine(
                                                "\nTryToOpenPortAndSynchCoordinator(): " +
                                                "Sleeping. What to do with new Coordinator?");
                                            iDEBUG_Counter = 0;
                                        }
                                    }
                                    Thread.Sleep(500);
                                }
                                if (bDEBUG_TryToOpen == true)
                                {
                                    Console.WriteLine(
                                        "\n = = = TryToOpenPortAndSynchCoordinator(): " +
                                        "while-loop exited = = =");
                                }
                                // Three outcomes: GO_UseNew stores the new serial number, reopens
                                // the port and restarts the stream; Wait_CheckAgain reruns the
                                // whole method; any other value, including EXIT_DO_NOTHING when
                                // the loop ended because the thread was told to stop, takes the
                                // default branch and continues with the sensor map refresh below.
                                switch (workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo)
                                {
                                    case DemandAllSensorData.enumNewCoordinator_UserDecidedTo.GO_UseNew:
                                        if (bDEBUG_TryToOpen == true)
                                        {
                                            Console.WriteLine(
                                                "\nTryToOpenPortAndSynchCoordinator(): " +
                                                "Using new Coordinator.");
                                        }
                                        // Overwrite stored coordinator serial 
                                        // number with this one:
                                        bCommandSuccessful = demandAllSensorData_Input.
                                                             mainMenuForm.
                                                             ex.
                                                             StoreSensorSerialNumber(
                                                             demandAllSensorData_Input.
                                                             mainMenuForm.
                                                             ex.
                                                             CoordinatorSensorString,
                                                             SN_Coordinator);
                                        // Storing on disk comes before reopening the port, and a
                                        // failed store is only logged; the flow goes on to reopen
                                        // and restart the stream either way.
                                        if (bCommandSuccessful == true)
                                        {
                                            if (bDEBUG_TryToOpen == true)
                                            {
                                                Console.WriteLine(
                                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                                    "SN of new Coordinator successfully stored to disk.");
                                            }
                                        }
                                        else
                                        {
                                            if ((bDEBUG_TryToOpen == true) ||
                                                (bDEBUG_ExOnly == true))
                                            {
                                                Console.WriteLine(
                                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                                    "Failed to store SN of new Coordinator to disk.");
                                            }
                                        }
                                        //*******************************************************************
                                        // User decided to GO, so re-open the serial port:
                                        //*******************************************************************
                                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                                        {
                                            // Stops at the first pass that finds the port open;
                                            // unlike the first open loop, no synchronization
                                            // happens here, and if the port never opens
                                            // StartStream below is still called.
                                            OpenSerialPort();
                                            Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                                            if (_serialPort.IsOpen == true)
                                                break;
                                        }
                                        // Setup bytes for start stream, start stream  
                                        // to get the input data structure updated.

                                        // DEBUG BELOW:
                                        if (bDEBUG_TryToOpen == true)
                                        {
                                            Console.WriteLine(
                                                "\nTryToOpenPortAndSynchCoordinator(): " +
                                                "Calls 'StartStream(false,..)' ");
                                        }
                                        // The outcome of StartStream, left in bCommandSuccessful,
                                        // decides between continuing with the EEPROM check and
                                        // serial number distribution or rerunning the whole
                                        // method.
                                        StartStream(
                                            false,
                                            ref demandAllSensorData_Input,
                                            ref workerThreadReadProgress_SensorOne,
                                            ref sender,
                                            ref bCommandSuccessful);
                                        //
                                        Thread.Sleep(iSleepTimeInMSBetweenEachSensorRESET);
                                        // The pause after StartStream always runs before its
                                        // result is tested, whether the stream started or not.
                                        if (bCommandSuccessful == true)
                                        {
                                            if (bDEBUG_TryToOpen == true)
                                            {
                                                Console.WriteLine(
                                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                                    "'StartStream()' successful.");
                                            }
                                            #region E E PR O M    C H E C K
                                            // The coordinator EEPROM is checked before its serial
                                            // number is handed to the sensors, so the distribution
                                            // below runs after that check has finished.
                                            CheckEEPROMofCoordinator(
                                                    ref demandAllSensorData_Input,
                                                    ref workerThreadReadProgress_SensorOne,
                                                    ref sender);
                                            // Coordinator MUST know which serial number belongs to which
                                            // sensors, and also all of the sensors must know what the
                                            // coordinator serial number is.

                                            // Step 1: Write the coordinator serial number to all sensor(s)
                                            //         that are INSTALLED AND ENABLED.
                                            //         Important is to use temporary commands for them so that
                                            //         the EEPROM is not re-written in the same execution
                                            //         of this program.
                                            //****************************************************
                                            // Write serial number of new Coordinator to 
                                            // all sensors:
                                            //
                                            // Write first SN to sensor #1
                                            // (quit if no further writing 
                                            // to sensors is needed.):
                                            if (demandAllSensorData_Input.GetSensorOneIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                            {
                                                // Only slots not marked NOT_INSTALLED_SO_EXIT
                                                // receive the coordinator serial number. A write
                                                // counts as successful only when both
                                                // bCommandSuccessful and
                                                // bCoordinatorConnected_ClassVar come back true; a
                                                // failure is only logged and the next slot is still
                                                // tried. Because every slot reuses
                                                // bCommandSuccessful, after the six blocks it holds
                                                // the result of the last installed slot only.
                                                Write_SN_ToBeUsedByTempCmd(
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref demandAllSensorData_Input,
                                                    enumSensorNumber.One,
                                                    SN_Coordinator, // from Coord 0.
                                                    enumSensorNumber.ZeroMeaningCoordinator,//
                                                    ref bCommandSuccessful);
                                                //
                                                if ((bCommandSuccessful == true) && (bCoordinatorConnected_ClassVar == true))
                                                {
                                                    if (bDEBUG_TryToOpen == true)
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "new 'SN_Coordinator' successfully written to sensor#1");
                                                    }
                                                }
                                                else
                                                {
                                                    if ((bDEBUG_TryToOpen == true) ||
                                                        (bDEBUG_ExOnly == true))
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "Exception. Failed to write new " +
                                                            "'SN_Coordinator' to sensor#1");
                                                    }
                                                }
                                            }
                                            // Write SN_Coordinator to ... sensor #2
                                            // (quit if no further writing 
                                            // to sensors is needed.):
                                            if (demandAllSensorData_Input.GetSensorTwoIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                            {
                                                // Same rule as slot one, applied to slot two; its
                                                // outcome does not depend on whether slot one
                                                // succeeded.
                                                Write_SN_ToBeUsedByTempCmd(
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref demandAllSensorData_Input,
                                                    enumSensorNumber.Two,
                                                    SN_Coordinator, // from Coord 0.
                                                    enumSensorNumber.ZeroMeaningCoordinator,
                                                    ref bCommandSuccessful);
                                                //
                                                if ((bCommandSuccessful == true) && (bCoordinatorConnected_ClassVar == true))
                                                {
                                                    if (bDEBUG_TryToOpen == true)
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "new 'SN_Coordinator' successfully written to sensor#2");
                                                    }
                                                }
                                                else
                                                {
                                                    if ((bDEBUG_TryToOpen == true) ||
                                                        (bDEBUG_ExOnly == true))
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "Exception. Failed to write new " +
                                                            "'SN_Coordinator' to sensor#2");
                                                    }
                                                }
                                            }
                                            // Write SN_Coordinator to ... sensor #3
                                            // (quit if no further writing to 
                                            // sensors is needed.):
                                            if (demandAllSensorData_Input.GetSensorThreeIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                            {
                                                // Slot three, written with the same temporary
                                                // command and the same success test as the slots
                                                // before.
                                                Write_SN_ToBeUsedByTempCmd(
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref demandAllSensorData_Input,
                                                    enumSensorNumber.Three,
                                                    SN_Coordinator, // from Coord 0.
                                                    enumSensorNumber.ZeroMeaningCoordinator,
                                                    ref bCommandSuccessful);
                                                //
                                                if ((bCommandSuccessful == true) && (bCoordinatorConnected_ClassVar == true))
                                                {
                                                    if (bDEBUG_TryToOpen == true)
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "new 'SN_Coordinator' successfully written to sensor#3");
                                                    }
                                                }
                                                else
                                                {
                                                    if ((bDEBUG_TryToOpen == true) ||
                                                        (bDEBUG_ExOnly == true))
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "Exception. Failed to write new " +
                                                            "'SN_Coordinator' to sensor#3");
                                                    }
                                                }
                                            }
                                            // Write SN_Coordinator to ... sensor #4
                                            // (quit if no further writing 
                                            // to sensors is needed.):
                                            if (demandAllSensorData_Input.GetSensorFourIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                            {
                                                // Slot four follows the same pattern; a failure here
                                                // does not stop slots five and six from being
                                                // written.
                                                Write_SN_ToBeUsedByTempCmd(
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref demandAllSensorData_Input,
                                                    enumSensorNumber.Four,
                                                    SN_Coordinator, // from Coord 0.
                                                    enumSensorNumber.ZeroMeaningCoordinator,
                                                    ref bCommandSuccessful);
                                                //
                                                if ((bCommandSuccessful == true) && (bCoordinatorConnected_ClassVar == true))
                                                {
                                                    if (bDEBUG_TryToOpen == true)
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "new 'SN_Coordinator' successfully written to sensor#4");
                                                    }
                                                }
                                                else
                                                {
                                                    if ((bDEBUG_TryToOpen == true) ||
                                                        (bDEBUG_ExOnly == true))
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "Exception. Failed to write new " +
                                                            "'SN_Coordinator' to sensor#4");
                                                    }
                                                }
                                            }
                                            // Write SN_Coordinator to ... sensor #5
                                            // (quit if no further writing to sensors 
                                            // is needed.):
                                            if (demandAllSensorData_Input.GetSensorFiveIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                            {
                                                // Slot five, again skipped entirely when the map
                                                // marks it as not installed.
                                                Write_SN_ToBeUsedByTempCmd(
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref demandAllSensorData_Input,
                                                    enumSensorNumber.Five,
                                                    SN_Coordinator, // from Coord 0.
                                                    enumSensorNumber.ZeroMeaningCoordinator,
                                                    ref bCommandSuccessful);
                                                //
                                                if ((bCommandSuccessful == true) && (bCoordinatorConnected_ClassVar == true))
                                                {
                                                    if (bDEBUG_TryToOpen == true)
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "new 'SN_Coordinator' successfully written to sensor#5");
                                                    }
                                                }
                                                else
                                                {
                                                    if ((bDEBUG_TryToOpen == true) ||
                                                        (bDEBUG_ExOnly == true))
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "Exception. Failed to write new " +
                                                            "'SN_Coordinator' to sensor#5");
                                                    }
                                                }
                                            }
                                            // Write SN_Coordinator to ... sensor #6
                                            // (quit if no further writing to sensors 
                                            // is needed.):
                                            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                            {
                                                // Slot six is the last one, so bCommandSuccessful
                                                // after this block reflects slot six if it is
                                                // installed, or otherwise the last installed slot
                                                // before it.
                                                Write_SN_ToBeUsedByTempCmd(
                                                    ref bCoordinatorConnected_ClassVar,
                                                    ref demandAllSensorData_Input,
                                                    enumSensorNumber.Six,
                                                    SN_Coordinator, // from Coord 0.
                                                    enumSensorNumber.ZeroMeaningCoordinator,
                                                    ref bCommandSuccessful);
                                                //
                                                if ((bCommandSuccessful == true) && (bCoordinatorConnected_ClassVar == true))
                                                {
                                                    if (bDEBUG_TryToOpen == true)
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "new 'SN_Coordinator' successfully written to sensor#6");
                                                    }
                                                }
                                                else
                                                {
                                                    if ((bDEBUG_TryToOpen == true) ||
                                                        (bDEBUG_ExOnly == true))
                                                    {
                                                        Console.WriteLine(
                                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                                            "Exception. Failed to write new " +
                                                            "'SN_Coordinator' to sensor#6");
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            if (bDEBUG_TryToOpen == true)
                                            {
                                                Console.WriteLine(
                                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                                    "'StartStream()' failed. Restarting method " +
                                                    "to try again...");
                                            }
                                            // Reruns the whole method from the start, including
                                            // opening and synchronizing the port. The return right
                                            // after it keeps this frame from continuing with the
                                            // sensor map refresh and the final report, because the
                                            // inner call has already set bMethodSuccessful and
                                            // reported progress.
                                            TryToOpenPortAndSynchCoordinator(
                                                            ref demandAllSensorData_Input,
                                                            ref workerThreadReadProgress_SensorOne,
                                                            ref sender,
                                                            ref bMethodSuccessful);
                                            return;
                                        }
                                        break;



                                    case DemandAllSensorData.enumNewCoordinator_UserDecidedTo.Wait_CheckAgain:
                                        if (bDEBUG_TryToOpen == true)
                                        {
                                            Console.WriteLine(
                                                "\n -:-:- TryToOpenPortAndSynchCoordinator(): " +
                                                "Calling this method again.");
                                        }
                                        // Rerunning starts again with the decision reset to
                                        // EXIT_DO_NOTHING, so if a mismatch is found again the
                                        // user is asked again; the return keeps this frame from
                                        // reporting a second time.
                                        TryToOpenPortAndSynchCoordinator(
                                                        ref demandAllSensorData_Input,
                                                        ref workerThreadReadProgress_SensorOne,
                                                        ref sender,
                                                        ref bMethodSuccessful);
                                        return;
                                    // Reached only with the decision left at EXIT_DO_NOTHING or
                                    // another value not handled above; nothing is stored on disk
                                    // and the flow continues below.
                                    default:
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // Failed to read SN_Coordinator from disk
                            if (bDEBUG_TryToOpen == true)
                            {
                                Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                    "Failed to read 'SN_Coordinator' from disk. " +
                                    "Storing to disk again...");
                            }
                            // With no readable copy on disk, the serial number just read from the
                            // coordinator becomes the stored one, so the next connection can
                            // compare against it; bNewCoordinatorInserted stays false on this
                            // path.
                            bCommandSuccessful = demandAllSensorData_Input.
                                                 mainMenuForm.
                                                 ex.
                                                 StoreSensorSerialNumber(
                                                 demandAllSensorData_Input.
                                                 mainMenuForm.
                                                 ex.
                                                 CoordinatorSensorString,
                                                 SN_Coordinator);
                            // A failed store is only logged; the method still goes on with the
                            // sensor map refresh and reports success if synchronization succeeded.
                            if (bCommandSuccessful == true)
                            {
                                if (bDEBUG_TryToOpen == true)
                                {
                                    Console.WriteLine(
                                        "\nTryToOpenPortAndSynchCoordinator(): " +
                                        "'SN_Coordinator' successfully " +
                                        "stored to disk again.");
                                }
                            }
                            else
                            {
                                if ((bDEBUG_TryToOpen == true) ||
                                    (bDEBUG_ExOnly == true))
                                {
                                    Console.WriteLine(
                                        "\nTryToOpenPortAndSynchCoordinator(): " +
                                        "Exception. Failed to store " +
                                        "'SN_Coordinator' to disk again.");
                                }
                            }
                        }
                        #endregion


                        // Dumps the map as it stood before the refresh, for comparison with the
                        // dump printed after the overwrite below.
                        if (bDEBUG_TryToOpen == true)
                        {
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator(): " +
                                "Sensor chain definition of 'demandAllSensorData_Input' " +
                                "BEFORE updating:");
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator():" +
                                "SensorOneIs = " +
                                demandAllSensorData_Input.GetSensorOneIs.ToString());
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator():" +
                                "SensorTwoIs = " +
                                demandAllSensorData_Input.GetSensorTwoIs.ToString());
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator():" +
                                "SensorThreeIs = " +
                                demandAllSensorData_Input.GetSensorThreeIs.ToString());
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator():" +
                                "SensorFourIs = " +
                                demandAllSensorData_Input.GetSensorFourIs.ToString());
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator():" +
                                "SensorFiveIs = " +
                                demandAllSensorData_Input.GetSensorFiveIs.ToString());
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator():" +
                                "SensorSixIs = " +
                                demandAllSensorData_Input.GetSensorSixIs.ToString());
                        }

                        #region R E F R E S H   S E N S O R  D E F I N I T I O N

                        // Refresh what sensors are connected:
                        enumTypeOfSensor enumTypeOfSensor_1 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor enumTypeOfSensor_2 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor enumTypeOfSensor_3 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor enumTypeOfSensor_4 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor enumTypeOfSensor_5 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                        enumTypeOfSensor enumTypeOfSensor_6 = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;

                        // The six locals start as NOT_INSTALLED_SO_EXIT and are filled through ref
                        // by the main menu, so any slot that this call leaves untouched counts as
                        // not installed when the map is overwritten below.
                        demandAllSensorData_Input.mainMenuForm.
                            CheckWhichSensorsTheUserHasInstalledAndEnabled(
                            ref enumTypeOfSensor_1,
                            ref enumTypeOfSensor_2,
                            ref enumTypeOfSensor_3,
                            ref enumTypeOfSensor_4,
                            ref enumTypeOfSensor_5,
                            ref enumTypeOfSensor_6);
                        #endregion

                        #region NEW SENSOR ADDITIONS

                        // bAddingNewSensor is a class field. When it is set, the slot chosen by
                        // SensorNumber_To_ADD is forced to a fixed type, whatever the main menu
                        // reported for it: One to BoomSensor, Two to PitchRollCompassSensor, Three
                        // to ArticBoomSensor, Four to ArmLaserSensor, Five to BucketSensor, Six to
                        // TiltBucketSensor. Example: Three makes slot three ArticBoomSensor and
                        // leaves the other five as read.
                        if (bAddingNewSensor == true)
                        {// NEW SENSOR(S) ADDED MANUALLY TO THE CHAIN:
                            if (bDEBUG_TryToOpen == true)
                            {
                                Console.WriteLine(
                                    " - * - * - * - * - * - * - * - * - * - * - * - *");
                                Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                    "bAddingNewSensor = true.");
                                Console.WriteLine(
                                    " - * - * - * - * - * - * - * - * - * - * - * - *");
                            }
                            switch (demandAllSensorData_Input.SensorNumber_To_ADD)
                            {
                                case enumSensorNumber.One:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "_Input.SensorNumber_To_ADD = BoomSensor");
                                    }
                                    enumTypeOfSensor_1 = enumTypeOfSensor.BoomSensor;
                                    break;
                                case enumSensorNumber.Two:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "_Input.SensorNumber_To_ADD = PitchRollCompassSensor");
                                    }
                                    enumTypeOfSensor_2 = enumTypeOfSensor.PitchRollCompassSensor;
                                    break;
                                case enumSensorNumber.Three:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "_Input.SensorNumber_To_ADD = ArticBoomSensor");
                                    }
                                    enumTypeOfSensor_3 = enumTypeOfSensor.ArticBoomSensor;
                                    break;
                                case enumSensorNumber.Four:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "_Input.SensorNumber_To_ADD = ArmLaserSensor");
                                    }
                                    enumTypeOfSensor_4 = enumTypeOfSensor.ArmLaserSensor;
                                    break;
                                case enumSensorNumber.Five:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "_Input.SensorNumber_To_ADD = BucketSensor");
                                    }
                                    enumTypeOfSensor_5 = enumTypeOfSensor.BucketSensor;
                                    break;
                                case enumSensorNumber.Six:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "_Input.SensorNumber_To_ADD = TiltBucketSensor");
                                    }
                                    enumTypeOfSensor_6 = enumTypeOfSensor.TiltBucketSensor;
                                    break;
                                // Any other value, such as ZeroMeaningCoordinator, changes no slot
                                // and is only logged.
                                default:
                                    if (bDEBUG_TryToOpen == true)
                                    {
                                        Console.WriteLine(
                                            "\nTryToOpenPortAndSynchCoordinator(): " +
                                            "EXCEPTION: " +
                                            "_Input.SensorNumber_To_ADD = " +
                                            demandAllSensorData_Input.SensorNumber_To_ADD);
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            if (bDEBUG_TryToOpen == true)
                            {
                                Console.WriteLine(
                                    " -  -  -  -  -  -  -  -  -  -  -  - ");
                                Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                    "bAddingNewSensor = false.");
                                Console.WriteLine(
                                    " -  -  -  -  -  -  -  -  -  -  -  - ");
                            }
                        }
                        #endregion

                        // Overwrite the new or old sensor connection map:
                        demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor_1;
                        // All six slots are replaced together, so a slot that was installed before
                        // but is now reported as absent becomes NOT_INSTALLED_SO_EXIT; code that
                        // later tests these getters sees only the refreshed map.
                        demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor_2;
                        demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor_3;
                        demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor_4;
                        demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor_5;
                        demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor_6;

                        if (bDEBUG_TryToOpen == true)
                        {
                            Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                    "Sensor chain definition of 'demandAllSensorData_Input' " +
                                    "AFTER updating:");
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): " +
                                              "SensorOneIs = " +
                                demandAllSensorData_Input.GetSensorOneIs.ToString());
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): " +
                                              "SensorTwoIs = " +
                                demandAllSensorData_Input.GetSensorTwoIs.ToString());
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): " +
                                              "SensorThreeIs = " +
                                demandAllSensorData_Input.GetSensorThreeIs.ToString());
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): " +
                                              "SensorFourIs = " +
                                demandAllSensorData_Input.GetSensorFourIs.ToString());
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): " +
                                              "SensorFiveIs = " +
                                demandAllSensorData_Input.GetSensorFiveIs.ToString());
                            Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): " +
                                              "SensorSixIs = " +
                                demandAllSensorData_Input.GetSensorSixIs.ToString());
                        }

                        // CheckEEPROMofCoordinator is skipped only when both a new coordinator was
                        // found and the decision equals USE_NEW_Coordinator. Example: for a known
                        // coordinator the first operand is true, so the check runs.
                        if ((bNewCoordinatorInserted == false) ||
                            (workerThreadReadProgress_SensorOne.NewCoordinator_UserDecidedTo !=
                             DemandAllSensorData.enumNewCoordinator_UserDecidedTo.USE_NEW_Coordinator))
                        {
                            CheckEEPROMofCoordinator(
                                    ref demandAllSensorData_Input,
                                    ref workerThreadReadProgress_SensorOne,
                                    ref sender);
                        }

                        //	Assume the Coordinator is connected:                                                          
                        bSynchronized = true;
                    }
                    else
                    {// Failed to read SN of the Coordinator
                        // With the serial number unreadable, bSynchronized turns false, so the
                        // EEPROM loaded check and the radio channel read below are skipped and the
                        // method reports failure.
                        bSynchronized = false;
                    }
                }
                else
                {// bSynchronized == false
                    // Synchronization failed, so no firmware, serial number or EEPROM commands are
                    // sent; only this flag and the final report reach the supervisor.
                    workerThreadReadProgress_SensorOne.CoordinatorIsSynchronized = false;
                }


                if (bSynchronized == true)
                {
                    // Runs only after the full sequence above succeeded; its result decides
                    // whether the radio channel is read at all.
                    CheckIfEEPROM_Loaded(
                        enumSensorNumber.ZeroMeaningCoordinator,
                        ref demandAllSensorData_Input,
                        ref workerThreadReadProgress_SensorOne,
                        ref sender,
                        ref bCommandSuccessful);
                    if (bCommandSuccessful == true)
                    {
                        #region E E PR O M    I N F O    F O R    M A I N    M E N U

                        // Coordinator is connected:
                        byte _Radiochannel = 0;

                        // Fills _Radiochannel with the coordinator's channel byte; that value is
                        // used only when the call also reports success in bCommandSuccessful.
                        Read_Original_RF(
                            enumSensorNumber.ZeroMeaningCoordinator,
                            ref _Radiochannel,
                            ref bCommandSuccessful,
                            ref demandAllSensorData_Input);

                        // Show RF after success
                        if (bCommandSuccessful == true)
                        {
                            // The sixteen accepted values 0x0B to 0x1A map onto the channels in
                            // reverse order, so the channel number is 27 minus the value. Worked
                            // examples: 0x0B (11) gives CH16, 0x12 (18) gives CH9 and 0x1A (26)
                            // gives CH1. Any other value leaves RF_Coordinator holding whatever it
                            // held before this call.
                            if (_Radiochannel == 0x0B)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;
                            }
                            else if (_Radiochannel == 0x0C)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH15_0x0C;
                            }
                            else if (_Radiochannel == 0x0D)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH14_0x0D;
                            }
                            else if (_Radiochannel == 0x0E)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH13_0x0E;
                            }
                            else if (_Radiochannel == 0x0F)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH12_0x0F;
                            }
                            else if (_Radiochannel == 0x10)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH11_0x10;
                            }
                            else if (_Radiochannel == 0x11)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH10_0x11;
                            }
                            else if (_Radiochannel == 0x12)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH9_0x12;
                            }
                            else if (_Radiochannel == 0x13)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH8_0x13;
                            }
                            else if (_Radiochannel == 0x14)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH7_0x14;
                            }
                            else if (_Radiochannel == 0x15)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH6_0x15;
                            }
                            else if (_Radiochannel == 0x16)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH5_0x16;
                            }
                            else if (_Radiochannel == 0x17)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH4_0x17;
                            }
                            else if (_Radiochannel == 0x18)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH3_0x18;
                            }
                            else if (_Radiochannel == 0x19)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH2_0x19;
                            }
                            else if (_Radiochannel == 0x1A)
                            {
                                RF_Coordinator = enumRadioChannelNumber.CH1_0x1A;
                            }
                            else
                            {
                                // An unmapped channel byte is only logged; the method still
                                // reports success, because bMethodSuccessful depends on
                                // bSynchronized alone.
                                if ((bDEBUG_TryToOpen == true) ||
                                    (bDEBUG_ExOnly == true))
                                {
                                    Console.WriteLine(
                                        "\nTryToOpenPortAndSynchCoordinator(): " +
                                        "Exception 4a6. Return value of 'Read_Original_RF()' " +
                                        "not supported. Class var 'RF_Coordinator' not set.");
                                }
                            }
                            if (bDEBUG_TryToOpen == true)
                            {
                                Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                    "Class variable RF_Coordinator = " +
                                    RF_Coordinator.ToString());
                            }
                        }
                        else
                        {
                            // A failed read also leaves RF_Coordinator unchanged and does not
                            // change the reported outcome.
                            if ((bDEBUG_TryToOpen == true) ||
                                (bDEBUG_ExOnly == true))
                            {
                                Console.WriteLine(
                                    "\nTryToOpenPortAndSynchCoordinator(): " +
                                    "Exception 4a7. 'Read_Original_RF()' failed. " +
                                    "Class var 'RF_Coordinator' not set. " +
                                    "Coordinator could be disconnected.");
                            }
                        }

                        #endregion
                    }
                    else
                    {
                        // With the EEPROM not loaded, the radio channel is not read, and
                        // RF_Coordinator keeps its earlier value.
                        if ((bDEBUG_TryToOpen == true) ||
                            (bDEBUG_ExOnly == true))
                        {
                            Console.WriteLine(
                                "\nTryToOpenPortAndSynchCoordinator(): " +
                                "Exception 4a8. EEPROM of Coordinator not loaded. " +
                                "'RF_Coordinator' not set.");
                        }
                    }
                }
                // Reached on success and on failure alike, so the supervisor always gets the
                // latest progress, including CoordinatorIsSynchronized and SN_Coordinator; it is
                // not reached after a recursive call returns early or when an exception jumps to
                // the catch block.
                demandAllSensorData_Input.serialPortSupervisor.
                    GetReadProgressArgs(
                        sender,
                        workerThreadReadProgress_SensorOne);
                // The caller's result is exactly bSynchronized: true only if synchronization
                // succeeded and the coordinator serial number was read.
                bMethodSuccessful = bSynchronized;
                // On failure, cz is called with TriedToOpenButFailed, but only if it is not null;
                // success is not signalled through it here.
                if ((bMethodSuccessful == false) && (cz != null))
                {
                    cz(CoordinatorStatus.TriedToOpenButFailed);
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                // An exception skips the progress report to the supervisor; the outcome is still
                // set to false and cz is notified as on any other failure.
                if ((bDEBUG_TryToOpen == true) ||
                    (bDEBUG_ExOnly == true))
                {
                    Console.WriteLine("\nTryToOpenPortAndSynchCoordinator(): Exception. " +
                                      "Returning 'false'. ");
                    Console.WriteLine(ex.ToString());
                }
                bMethodSuccessful = false;
                if (cz != null)
                {
                    cz(CoordinatorStatus.TriedToOpenButFailed);
                }
            }
        } // TryToOpenPortAndSynchCoordinator(...)

        /// <summary>
        /// Tests IsOpen first, so a call on a closed port only logs. Any exception from Close is
        /// caught and logged only when bDEBUG_OCSP is set, so callers such as the wait loop above
        /// can call it without a try block of their own. Being internal, it can also be called from
        /// outside this class within the same assembly.
        /// </summary>
        internal static void CloseSerialPort()
        {
            // This method needs different error handling, because it shall not be possible for it to fail.
            if (_serialPort.IsOpen == true)
            {
                try
                {
                    _serialPort.Close();
                    if (bDEBUG_OCSP == true)
                    {
                        Console.WriteLine("Serial port closed");
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                    if (bDEBUG_OCSP == true)
                    {
                        Console.WriteLine("Exception closing serial port ");
                    }
                }
            }
            else
            {
                if (bDEBUG_OCSP == true)
                {
                    Console.WriteLine("Serial port already closed.");
                }
            }
        } // private static void CloseSerialPort()

        /// <summary>
        /// Builds eight six-byte request frames, each made of five fixed bytes followed by a check
        /// byte that HashCRC8 computes over those five, and stores each frame in its own static
        /// field. The six LQI frames differ only in their first byte. Each call builds new arrays
        /// and replaces the ones stored before.
        /// </summary>
        private static void ComputeCoordinatorGetRegMessages()
        {// Method to compute get register messages
            // for coordinator.
            byte[] bytes;
            byte lastByte_value;

            // Compass sensor
            bytes = new byte[5] { 0x23, 0x03, 0x00, 0x00, 0x00 };
            // The length argument 5 makes HashCRC8 cover exactly bytes[0..4]; the result becomes
            // index 5 of the frame. Because the check byte is computed here rather than written as
            // a constant, changing any of the five header bytes updates it automatically.
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // The frame is a new array filled with the values of bytes, so reassigning bytes for
            // the next message does not alter this stored frame.
            GetRegMessage_CompassSensor = new byte[6] {
                                              bytes[0],
                                              bytes[1],
                                              bytes[2],
                                              bytes[3],
                                              bytes[4],
                                              lastByte_value
                                          };


            // Laser sensor
            bytes = new byte[5] { 0x43, 0x00, 0x08, 0x00, 0x00 };
            // Same construction as the compass frame, with a different five-byte header and
            // therefore its own check byte.
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            GetRegMessage_LaserSensor = new byte[6] {
                                            bytes[0],
                                            bytes[1],
                                            bytes[2],
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                             };


            // LQI #1
            bytes = new byte[5] { 0x13, 0x00, 0x09, 0x00, 0x00 };
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // The LQI frames for slots one to six are built the same way, one after another; each
            // gets its own check byte because the first byte differs.
            GetRegMessage_LQI_Sensor1 = new byte[6] { 
                                            bytes[0], 
                                            bytes[1], 
                                            bytes[2], 
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                            };

            // LQI #2
            bytes = new byte[5] { 0x23, 0x00, 0x09, 0x00, 0x00 };
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // Slot two's frame, built and stored just like the slot one frame above.
            GetRegMessage_LQI_Sensor2 = new byte[6] {  
                                            bytes[0],
                                            bytes[1],
                                            bytes[2],
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                            };

            // LQI #3
            bytes = new byte[5] { 0x33, 0x00, 0x09, 0x00, 0x00 };
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // Slot three's frame, built and stored the same way.
            GetRegMessage_LQI_Sensor3 = new byte[6] {  
                                            bytes[0],
                                            bytes[1],
                                            bytes[2],
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                            };

            // LQI #4
            bytes = new byte[5] { 0x43, 0x00, 0x09, 0x00, 0x00 };
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // Slot four's frame; only the first header byte differs from the other LQI frames.
            GetRegMessage_LQI_Sensor4 = new byte[6] {  
                                            bytes[0],
                                            bytes[1],
                                            bytes[2],
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                            };

            // LQI #5
            bytes = new byte[5] { 0x53, 0x00, 0x09, 0x00, 0x00 };
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // Slot five's frame, built the same way.
            GetRegMessage_LQI_Sensor5 = new byte[6] {  
                                            bytes[0],
                                            bytes[1],
                                            bytes[2],
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                            };

            // LQI #6
            bytes = new byte[5] { 0x63, 0x00, 0x09, 0x00, 0x00 };
            lastByte_value = HashCRC8(bytes, 5); // Calculating lastByte_value given bytes[0..4]
            // Slot six is the last frame built; after this line all eight static fields hold
            // freshly built arrays.
            GetRegMessage_LQI_Sensor6 = new byte[6] {  
                                            bytes[0],
                                            bytes[1],
                                            bytes[2],
                                            bytes[3],
                                            bytes[4],
                                            lastByte_value
                                            };

        } // Compute GetRegMessages for: Laser, Compass, LQI#1 ... LQI#6.


        #endregion

    } // SerialPortMethods
}
