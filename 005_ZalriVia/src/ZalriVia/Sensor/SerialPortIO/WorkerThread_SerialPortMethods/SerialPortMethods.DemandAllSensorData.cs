/*
 * Runs the worker thread's streaming session with a coordinator that relays up to six sensors over
 * a serial port. It builds one progress record per sensor and publishes them, works out which
 * sensors are installed, and opens and synchronizes the port. On the first entry it reads the
 * coordinator's radio channel, then initializes the coordinator unless a stream is flagged as
 * already running, and checks for a direct single-sensor link. It then polls through
 * OneWhileLoopIterationOfDASD until a stop flag is set. State is shared through class-level static
 * flags, failures go to the supervisor as WorkerThreadException records, and every exit path
 * confirms exit and then calls WaitForCommand.
 */
namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    using System;
    using System.IO.Ports;
    using System.Threading;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.ChangeDataRate;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.ChangeSensingMode;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.ClearAndRewriteEEPROM;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.ConstructSingleSensorMeasRequest;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.InitializeCoordinator;
    using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.ReadEEPROMsettings;
    using HardwareMethods;

    internal static partial class SerialPortMethods
    {
        /// <summary>
        /// Sensor one's progress record comes from the caller by ref and carries the control flags
        /// this method reads and writes: Continue_DASD, ContinueWorkerThreadExecution and the
        /// restart and reconnect requests. The records for sensors two to six are local to each
        /// call.
        /// </summary>
        private static void DemandAllSensorData(
            ref DemandAllSensorData_Input demandAllSensorData_Input,
            ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
            ref object sender
            )
        {
            // Counts every entry into this method. The coordinator EEPROM and radio-channel read
            // below runs only when the counter equals 1 after this increment.
            iBootupDetector++;
            if (bDEBUG_DASD) { Console.WriteLine("\nEntering DemandAllSensorData(). iBootupDetector = " + iBootupDetector.ToString()); }
            // Set back to true on entry so that a stop left over from an earlier session cannot
            // end the new polling loop at once. Every failure path below sets it to false again.
            workerThreadReadProgress_SensorOne.Continue_DASD = true;
            // Copies the reset request from the input into sensor one's record, where the rest of
            // the session reads it.
            workerThreadReadProgress_SensorOne.ResetSensorsAndCoordinator = demandAllSensorData_Input.GetResetSensorsAndCoordinator;

            // Records for sensors two to six are rebuilt on each call from the class-level
            // per-sensor fields, with the sensor number as the first argument. Sensor one uses the
            // caller's record instead.
            WorkerThreadReadProgress workerThreadReadProgress_SensorTwo
                = new WorkerThreadReadProgress(
                2,        //"SensorNumber"
                fAcc_X_SensorTwo,
                fAcc_Y_SensorTwo,
                fAcc_Z_SensorTwo,
                fComp_X_SensorTwo,
                fComp_Y_SensorTwo,
                fComp_Z_SensorTwo,
                fTemperature_SensorTwo,
                fBattery_SensorTwo,
                fLaser_SensorTwo,
                LQI_SensorTwo);

            WorkerThreadReadProgress workerThreadReadProgress_SensorThree
    = new WorkerThreadReadProgress(
    3,        //"SensorNumber"
                fAcc_X_SensorThree,
                fAcc_Y_SensorThree,
                fAcc_Z_SensorThree,
                fComp_X_SensorThree,
                fComp_Y_SensorThree,
                fComp_Z_SensorThree,
                fTemperature_SensorThree,
                fBattery_SensorThree,
                fLaser_SensorThree,
                LQI_SensorThree);

            WorkerThreadReadProgress workerThreadReadProgress_SensorFour
= new WorkerThreadReadProgress(
4,        //"SensorNumber"
                fAcc_X_SensorFour,
                fAcc_Y_SensorFour,
                fAcc_Z_SensorFour,
                fComp_X_SensorFour,
                fComp_Y_SensorFour,
                fComp_Z_SensorFour,
                fTemperature_SensorFour,
                fBattery_SensorFour,
                fLaser_SensorFour,
                LQI_SensorFour);
            WorkerThreadReadProgress workerThreadReadProgress_SensorFive
= new WorkerThreadReadProgress(
5,        //"SensorNumber"
                fAcc_X_SensorFive,
                fAcc_Y_SensorFive,
                fAcc_Z_SensorFive,
                fComp_X_SensorFive,
                fComp_Y_SensorFive,
                fComp_Z_SensorFive,
                fTemperature_SensorFive,
                fBattery_SensorFive,
                fLaser_SensorFive,
                LQI_SensorFive);
            WorkerThreadReadProgress workerThreadReadProgress_SensorSix
= new WorkerThreadReadProgress(
6,        //"SensorNumber"
                fAcc_X_SensorSix,
                fAcc_Y_SensorSix,
                fAcc_Z_SensorSix,
                fComp_X_SensorSix,
                fComp_Y_SensorSix,
                fComp_Z_SensorSix,
                fTemperature_SensorSix,
                fBattery_SensorSix,
                fLaser_SensorSix,
                LQI_SensorSix);

            // Publishes all six records to the supervisor before any serial traffic, so it holds a
            // starting record for every sensor even if setup fails.
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorOne);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorTwo);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorThree);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorFour);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorFive);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorSix);

            // Sent before any work, this record has none of the six flags set and -1 in the slot
            // that precedes them. Every later report uses the same layout with exactly one flag
            // set.
            WorkerThreadException workerThreadException = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                , -1, false, false, false, false, false, false);
            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException);

            // Only sensors one, four and five count as required. If only sensor two is missing,
            // nothing here is set. If sensor four is missing, bRequired3sensorsNOTinstalled
            // becomes true, while bNoSensorsInstalled stays false unless all six are missing.
            if ((demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                || (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                || (demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT))
            {
                bRequired3sensorsNOTinstalled = true;
                if ( (demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                    (demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                    (demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                    (demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                    (demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) &&
                    (demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT) )
                {
                    // All six are missing. This is the one case that skips every serial-port step
                    // below and goes straight to the exit confirmation and WaitForCommand.
                    bNoSensorsInstalled = true;
                }
                else
                {
                    bNoSensorsInstalled = false;
                }
            }
            else
            {
                // The log line is written only when sensor logging is switched on in the
                // configuration. The two flags below are cleared either way.
                if (bCONFIG_TurnONsensorLog) {demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk(
                    "DASD(): All required sensors installed.", demandAllSensorData_Input.mainMenuForm.VersionNumber, false); }
                bRequired3sensorsNOTinstalled = false;
                bNoSensorsInstalled = false;
            }
            if (bDEBUG_ANS)
            {
                Console.WriteLine("\n- -DASD(): _Input.GetSensorOneIs = " + demandAllSensorData_Input.GetSensorOneIs.ToString());
                Console.WriteLine("\n- -DASD(): _Input.GetSensorTwoIs = " + demandAllSensorData_Input.GetSensorTwoIs.ToString());
                Console.WriteLine("\n- -DASD(): _Input.GetSensorThreeIs = " + demandAllSensorData_Input.GetSensorThreeIs.ToString());
                Console.WriteLine("\n- -DASD(): _Input.GetSensorFourIs = " + demandAllSensorData_Input.GetSensorFourIs.ToString());
                Console.WriteLine("\n- -DASD(): _Input.GetSensorFiveIs = " + demandAllSensorData_Input.GetSensorFiveIs.ToString());
                Console.WriteLine("\n- -DASD(): _Input.GetSensorSixIs = " + demandAllSensorData_Input.GetSensorSixIs.ToString());
            }

            // Any value other than NOT_INSTALLED_SO_EXIT for sensor six makes it the last sensor
            // in the chain. Otherwise Five is chosen, even when sensor five is not installed
            // either.
            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
            }
            else
            {
                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
            }

            // Prints the first six entries of both register message arrays in hex. With the flag
            // on, each array needs at least six elements.
            if (bDEBUG_DASD)
            {
                Console.WriteLine("GetRegMessage_LaserSensor[0,1,2,3,4,5] (hex)=");
                Console.WriteLine("     [0]= {0:X}", GetRegMessage_LaserSensor[0]);
                Console.WriteLine("     [1]= {0:X}", GetRegMessage_LaserSensor[1]);
                Console.WriteLine("     [2]= {0:X}", GetRegMessage_LaserSensor[2]);
                Console.WriteLine("     [3]= {0:X}", GetRegMessage_LaserSensor[3]);
                Console.WriteLine("     [4]= {0:X}", GetRegMessage_LaserSensor[4]);
                Console.WriteLine("     [5]= {0:X}", GetRegMessage_LaserSensor[5]);
                Console.WriteLine("GetRegMessage_CompassSensor[0,1,2,3,4,5] (hex)=");
                Console.WriteLine("     [0]= {0:X}", GetRegMessage_CompassSensor[0]);
                Console.WriteLine("     [1]= {0:X}", GetRegMessage_CompassSensor[1]);
                Console.WriteLine("     [2]= {0:X}", GetRegMessage_CompassSensor[2]);
                Console.WriteLine("     [3]= {0:X}", GetRegMessage_CompassSensor[3]);
                Console.WriteLine("     [4]= {0:X}", GetRegMessage_CompassSensor[4]);
                Console.WriteLine("     [5]= {0:X}", GetRegMessage_CompassSensor[5]);
            }

            // OneWhileLoopIterationOfDASD writes this by ref. It is read only after a failed
            // iteration, to decide which report to send.
            enumTypeOfExceptionCausingDisconnect enumTypeOfExceptionCausingDisconnect_LOC = enumTypeOfExceptionCausingDisconnect.NO_ExceptionOccured;

            // Both exception handlers of this outer try also confirm the exit and call
            // WaitForCommand, just as the normal path does. An IOException gets a different flag
            // from every other exception.
            try
            {
                if (!bNoSensorsInstalled)
                {
                    // Retries opening and synchronizing until one attempt succeeds. The number of
                    // attempts is iSleepTimeInMSToAwaitMessageReplyFromCoordinator, and
                    // iMaxNumberOfToleratedReceiveFails is the pause between attempts in
                    // milliseconds.
                    if (!_serialPort.IsOpen)
                    {
                        for (int i = 0; i < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; i++)
                        {
                            if (bDEBUG_DASD) { Console.WriteLine("DASD(): Port not open. Trying to open and wait 50 ms"); }
                            TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input
                                , ref workerThreadReadProgress_SensorOne
                                , ref sender
                                , ref bCommandSuccessful);
                            if (bCommandSuccessful)
                            {
                                break;
                            }
                            // The pause runs only after a failed attempt, because success breaks
                            // out of the loop first.
                            System.Threading.Thread.Sleep(iMaxNumberOfToleratedReceiveFails);
                        }
                    }
                    // The port is checked again rather than trusting bCommandSuccessful, because
                    // the retry loop can run out without opening it.
                    if (_serialPort.IsOpen)
                    {
                        // Runs only on the first entry. It checks the coordinator's EEPROM and
                        // then reads its stored radio channel into the class-level RF_Coordinator.
                        if (iBootupDetector == 1)
                        {
                            CheckIfEEPROM_Loaded(enumSensorNumber.ZeroMeaningCoordinator
                                , ref demandAllSensorData_Input
                                , ref workerThreadReadProgress_SensorOne, ref sender
                                , ref bCommandSuccessful);
                            if (bCommandSuccessful)
                            {
                                // Starts at 0, which no branch of the mapping below accepts. If
                                // the read leaves it at 0, RF_Coordinator is not changed.
                                byte byteReadRForiginal_LOC = 0;
                                Read_Original_RF(enumSensorNumber.ZeroMeaningCoordinator
                                    , ref byteReadRForiginal_LOC
                                    , ref bCommandSuccessful
                                    , ref demandAllSensorData_Input);
                                if (bCommandSuccessful)
                                {
                                    // The channel number is 0x1B minus the byte. For example, 0x0B
                                    // (11) gives 27 - 11 = 16, so CH16, and 0x1A (26) gives CH1.
                                    // Any byte outside 0x0B to 0x1A leaves RF_Coordinator at its
                                    // previous value.
                                    if (byteReadRForiginal_LOC == 0x0B) { RF_Coordinator = enumRadioChannelNumber.CH16_0x0B; }
                                    else if (byteReadRForiginal_LOC == 0x0C) { RF_Coordinator = enumRadioChannelNumber.CH15_0x0C; }
                                    else if (byteReadRForiginal_LOC == 0x0D) { RF_Coordinator = enumRadioChannelNumber.CH14_0x0D; }
                                    else if (byteReadRForiginal_LOC == 0x0E) { RF_Coordinator = enumRadioChannelNumber.CH13_0x0E; }
                                    else if (byteReadRForiginal_LOC == 0x0F) { RF_Coordinator = enumRadioChannelNumber.CH12_0x0F; }
                                    else if (byteReadRForiginal_LOC == 0x10) { RF_Coordinator = enumRadioChannelNumber.CH11_0x10; }
                                    else if (byteReadRForiginal_LOC == 0x11) { RF_Coordinator = enumRadioChannelNumber.CH10_0x11; }
                                    else if (byteReadRForiginal_LOC == 0x12) { RF_Coordinator = enumRadioChannelNumber.CH9_0x12; }
                                    else if (byteReadRForiginal_LOC == 0x13) { RF_Coordinator = enumRadioChannelNumber.CH8_0x13; }
                                    else if (byteReadRForiginal_LOC == 0x14) { RF_Coordinator = enumRadioChannelNumber.CH7_0x14; }
                                    else if (byteReadRForiginal_LOC == 0x15) { RF_Coordinator = enumRadioChannelNumber.CH6_0x15; }
                                    else if (byteReadRForiginal_LOC == 0x16) { RF_Coordinator = enumRadioChannelNumber.CH5_0x16; }
                                    else if (byteReadRForiginal_LOC == 0x17) { RF_Coordinator = enumRadioChannelNumber.CH4_0x17; }
                                    else if (byteReadRForiginal_LOC == 0x18) { RF_Coordinator = enumRadioChannelNumber.CH3_0x18; }
                                    else if (byteReadRForiginal_LOC == 0x19) { RF_Coordinator = enumRadioChannelNumber.CH2_0x19; }
                                    else if (byteReadRForiginal_LOC == 0x1A) { RF_Coordinator = enumRadioChannelNumber.CH1_0x1A; }
                                    else
                                    {
                                        if (bDEBUG_RC || bDEBUG_ExOnly){Console.WriteLine("\n -!-!-!-DASD(): Exception 4a6. Return value of 'Read_Original_RF()' not supported. Class var 'RF_Coordinator' not set.");}
                                    }
                                    if (bDEBUG_RC) { Console.WriteLine("\nDASD(): Class variable RF_Coordinator = " + RF_Coordinator.ToString());}
                                }
                                else
                                {
                                    // Read_Original_RF failed, so RF_Coordinator keeps its
                                    // previous value. The session still goes on to
                                    // synchronization.
                                    if (bDEBUG_RC || bDEBUG_ExOnly) { Console.WriteLine("\n -!-!-!-DASD(): Exception 4a7. 'Read_Original_RF()' failed. Class var 'RF_Coordinator' not set. Coordinator could be disconnected."); }
                                }
                            }
                            else
                            {
                                if (bDEBUG_RC || bDEBUG_ExOnly)
                                {
                                    // The EEPROM check failed, so the channel read is skipped
                                    // entirely and setup goes on with synchronization.
                                    Console.WriteLine("\n -!-!-!-DASD(): Exception 4a8. EEPROM of Coordinator not loaded. 'RF_Coordinator' not set.");
                                }
                            }
                        }
                        // This catch takes every exception from synchronization and
                        // initialization, IOException included. Failures here are therefore
                        // reported as a coordinator failure and never reach the outer handlers.
                        try
                        {
                            // The result is kept in a class-level flag, so it is also visible to
                            // the other methods of this partial class.
                            bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                            if (bCoordinatorSynchronized)
                            {
                                // When a stream is flagged as already running, initialization is
                                // skipped and the coordinator is treated as set. The flag is
                                // cleared so that the next entry initializes again.
                                if (!bStreamAlreadyRunning)
                                {
                                    if (bDEBUG_IC) { Console.Write("\n*******DADS() calls 'InitializeCoordinator()'***********"); }
                                    InitializeCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne
, ref bCoordinatorSet, ref sender, ref bInitialCallToChangeSensorModeSuccessful);
                                    // Initialization failed. Stopping the loop here, together with
                                    // bCoordinatorSet being false, sends control to the
                                    // coordinator-failure report below instead of into polling.
                                    if (!bCoordinatorSet)
                                    {
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                }
                                else
                                {
                                    if (bDEBUG_IC) { Console.Write("\n*******DADS() does NOT call 'InitializeCoordinator()' !!!!"); }
                                    bCoordinatorSet = true;
                                    bStreamAlreadyRunning = false;
                                }
                                
                            }
                            else
                            {
                                // Reports with the fourth flag set. bCoordinatorSet is not changed
                                // here, so the branch below sees whatever value it held before.
                                // The polling loop still does not iterate, because Continue_DASD
                                // is false.
                                if (bDEBUG_ExOnly) { Console.WriteLine("\nCoordinator connection not synchronized, so abort"); }
                                WorkerThreadException workerThreadException2 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                    , -1, false, false, false, true, false, false);
                                    demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException2);
                                    workerThreadReadProgress_SensorOne.Continue_DASD = false;
                            }
                        }
                        catch (Exception exceptionOhterThan_NoRespond_ReadTimeout)
                        {
                            // The exception text is discarded. Only the flag report below carries
                            // the failure out of this method.
                            exceptionOhterThan_NoRespond_ReadTimeout.ToString();
                            bCoordinatorSet = false;
                            if (bDEBUG_DASD) { Console.WriteLine("DemandAllSensorData(): Unable to set up Coordinator "); }
                            if (bDEBUG_ExOnly) { Console.WriteLine("\nDemandAllSensorData(): Exception in Coordinator setup."); }
                            WorkerThreadException workerThreadException2 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                    , -1, false, false, false, true, false, false);
                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException2);
                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                        }
                        // Runs after every setup outcome. It drops bytes left over from the
                        // synchronization and initialization exchange, so that the first poll does
                        // not read them as a sensor reply.
                        _serialPort.DiscardInBuffer();
                        _serialPort.DiscardOutBuffer();
                        if (bCoordinatorSet)
                        {

                            // Set before polling, so the first iteration starts on the assumption
                            // that the previous read was a valid message.
                            bLast4BytesReadWasValidMessage = true;

                            if (bDEBUG_DASD) { Console.WriteLine("DemandAllSensorData(): Coordinator OK. Entering write-read loop."); }
                            // Must start true, because only OneWhileLoopIterationOfDASD sets it to
                            // false, and the failure handling below checks it after each
                            // iteration.
                            bool b_OneDASD_IterationSuccessful_LOC = true;  //init req'd
                            // When a direct link is already known to be running, both the check
                            // and the sensor lookup are skipped. DirectSingleSensorLinkRunningWith
                            // then keeps its earlier value.
                            if (!bDirectSingleSensorLinkRunning)
                            {
                                if (bDEBUG_DASD || bDEBUG_CheckDirect) { Console.WriteLine("\nDemandAllSensorData() calls CheckIfDirect..(). iBootupDetector = " + iBootupDetector.ToString()); }
                                if (bCONFIG_TurnONsensorLog) { demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk(
                                    "DASD(): Calling CheckIfDirectSingleSensorLinkIsRunning()...", demandAllSensorData_Input.mainMenuForm.VersionNumber, false); }
                                CheckIfDirectSingleSensorLinkIsRunning(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne
                                    , ref bCoordinatorConnected_ClassVar, ref sender, ref bCommandSuccessful);
                                // A successful check means the coordinator is not on a direct
                                // link. A failed check is taken to mean a direct link is running,
                                // and the next call finds out which sensor it is with.
                                if (bCommandSuccessful)
                                {
                                    bDirectSingleSensorLinkRunning = false;
                                }
                                else
                                {
                                    bDirectSingleSensorLinkRunning = true;
                                    CheckWhichSensorTheCoordinatorIsRunningADirectLinkWith(ref demandAllSensorData_Input
                                        , ref workerThreadReadProgress_SensorOne, ref sender
                                        , ref DirectSingleSensorLinkRunningWith, ref bCoordinatorConnected_ClassVar);
                                }
                            }
                            if (bDEBUG_IC) { Console.WriteLine("\n= =DASD(): bDirectSingleSensorLinkRunning = " + bDirectSingleSensorLinkRunning.ToString()); }
                            if (bDEBUG_IC) { Console.WriteLine("\n= =DASD(): DirectSingleSensorLinkRunningWith = " + DirectSingleSensorLinkRunningWith.ToString()); }

                            // Each successful iteration keeps the loop going. Every failure branch
                            // below clears Continue_DASD, so one failed iteration ends the loop,
                            // and so does clearing ContinueWorkerThreadExecution.
                            while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution && workerThreadReadProgress_SensorOne.Continue_DASD)
                            {
                                OneWhileLoopIterationOfDASD(ref demandAllSensorData_Input
                                    , ref workerThreadReadProgress_SensorOne
                                    , ref workerThreadReadProgress_SensorTwo
                                    , ref workerThreadReadProgress_SensorThree
                                    , ref workerThreadReadProgress_SensorFour
                                    , ref workerThreadReadProgress_SensorFive
                                    , ref workerThreadReadProgress_SensorSix
                                    , ref enumTypeOfExceptionCausingDisconnect_LOC
                                    , ref b_OneDASD_IterationSuccessful_LOC
                                    , ref sender);
                                // The branches are tested in order and the first match wins. The
                                // exit, sleep, sensor-deleted, sensor-added and reconnect cases
                                // stop without a report. Only the last three send a
                                // WorkerThreadException.
                                if (!b_OneDASD_IterationSuccessful_LOC)
                                {
                                    if (bDEBUG_ExOnly) { Console.WriteLine("\nDemandAllSensorData(): bOneWhileLoopIterationOfDASDSuccessful == false"); }
                                    if (bExitAndRestartDASD)
                                    {
                                        // bExitAndRestartDASD is not cleared here, so it is still
                                        // set when control reaches WaitForCommand.
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else if (bExitDASDandEnterWFCjustToSleep)
                                    {
                                        // Clears this flag and the pending add, single-sensor,
                                        // reconnect and restart requests on sensor one's record,
                                        // so none of them is still set when control reaches
                                        // WaitForCommand.
                                        bExitDASDandEnterWFCjustToSleep = false;
                                        workerThreadReadProgress_SensorOne.GO_AddFirstSensor = false;
                                        workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;
                                        if (bDEBUG_WFC) { Console.WriteLine("\nDASD(): bExitDASDandEnterWFCjustToSleep, setting 'SensorOne.SingleSensorDataRequestedByUser = false'"); }
                                        workerThreadReadProgress_SensorOne.StartAutoReconnect = false;
                                        workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection = false;
                                        workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = false;
                                        workerThreadReadProgress_SensorOne.ReStart_SensorAdded = false;
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else if (workerThreadReadProgress_SensorOne.ReStart_SensorDeleted)
                                    {
                                        // A deleted sensor ends the session without a report.
                                        // ReStart_SensorDeleted stays set for the code that runs
                                        // after this method.
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else if (workerThreadReadProgress_SensorOne.ReStart_SensorAdded)
                                    {
                                        // An added sensor ends the session without a report.
                                        // ReStart_SensorAdded stays set.
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else if (workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection)
                                    {
                                        // A confirmed-connection reconnect request ends the
                                        // session without a report, and the request flag stays
                                        // set.
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else if (enumTypeOfExceptionCausingDisconnect_LOC == enumTypeOfExceptionCausingDisconnect.CoordinatorNotRespondingException)
                                    {
                                        // A coordinator read timeout is reported with the fourth
                                        // flag set, the same flag used for setup failures.
                                        if (bDEBUG_ExOnly) { Console.WriteLine("\nDASD(): OneDASD() failure caused by ReadTimeOut. Throwing CoordinatorNotRespondingException and entering WaitForCommand()"); }
                                        WorkerThreadException workerThreadException3 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                    , -1, false, false, false, true, false, false);
                                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException3);
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else if (enumTypeOfExceptionCausingDisconnect_LOC == enumTypeOfExceptionCausingDisconnect.SensorsNotRespondingException)
                                    {
                                        // A sensor that does not respond is the only case reported
                                        // with the sixth flag set.
                                        if (bDEBUG_ExOnly) { Console.WriteLine("\n OneWhileLoopIterationOfDASD failure caused by SensorsNotRespondingException"); }
                                        WorkerThreadException workerThreadException3 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                        , -1, false, false, false, false, false, true);
                                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException3);
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                    else
                                    {
                                        // Any other failure is reported exactly like a coordinator
                                        // timeout, with the fourth flag set.
                                        if (bDEBUG_ExOnly) { Console.WriteLine("\n OneWhileLoopIterationOfDASD failure NOT caused by ReadTimeOut"); }
                                        WorkerThreadException workerThreadException4 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                        , -1, false, false, false, true, false, false);
                                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException4);
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }
                                }
                            }//end of while loop
                        }
                        else
                        {
                            // The coordinator was never set, so polling is skipped and the failure
                            // is reported with the fourth flag set.
                            if (bDEBUG_ExOnly) { Console.WriteLine("\nDemandAllSensorData(): Coordinator setup failed, so throwing CoordinatorNotRespondingException"); }
                            WorkerThreadException workerThreadException4 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                    , -1, false, false, false, true, false, false);
                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException4);
                        }
                        if (bDEBUG_DASD) { Console.WriteLine("\nDemandAllSensorData(): Stopping stream and exiting "); }
                    }
                    else
                    {
                        // The port could not be opened after all retries. The 500 ms wait comes
                        // before the fourth-flag report.
                        if (bDEBUG_ExOnly) { Console.WriteLine("\nDemandAllSensorData(): _serialPort NOT open!"); }

                        System.Threading.Thread.Sleep(500);
                        WorkerThreadException workerThreadException4 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                    , -1, false, false, false, true, false, false);
                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException4);
                    }
                }

                // Reached after the serial work ends normally, and also directly when no sensors
                // are installed.
                if (bDEBUG_DASD_ExitConfirmed) { Console.WriteLine("\n** DemandAllSensorData() exits and calls DASD_ExitConfirmed() AND WaitForCommand() **"); }
                // The supervisor is told that the session has ended before this thread blocks in
                // WaitForCommand.
                demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                //has to be here
                WaitForCommand(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

                // Runs after WaitForCommand returns. The port is closed only when the worker
                // thread has been told to stop and the port is still open.
                if (!workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution && _serialPort.IsOpen)
                {
                    CloseSerialPort();
                }
            }
            catch (System.IO.IOException ioExceptionF)
            {
                // Only an IOException thrown outside the inner setup try gets here, for example
                // from the buffer discards, the port checks or the polling loop.
                if (bDEBUG_ExOnly || bDEBUG_DASD_ExitConfirmed) { Console.WriteLine("\nDemandAllSensorData(): IOException. Calling DASD_ExitConfirmed()"); }
                ioExceptionF.ToString();
                // This is the only report with the fifth flag set. Unlike the normal path, this
                // handler does not close the port after WaitForCommand.
                WorkerThreadException workerThreadException5 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                , -1, false, false, false, false, true, false);
                demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException5);
                demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();

                // Cleared so that a loop still running is not resumed with the old flag when a new
                // session starts.
                workerThreadReadProgress_SensorOne.Continue_DASD = false;
                WaitForCommand(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
            }
            catch (Exception exceptionOhterThan_IOException)
            {
                // Any other exception is reported with the fourth flag set. Its full text is
                // printed only when one of the two debug flags is on.
                exceptionOhterThan_IOException.ToString();
                if (bDEBUG_ExOnly || bDEBUG_DASD_ExitConfirmed)
                {
                    Console.WriteLine("\nDemandAllSensorData(): Exception. Calling DASD_ExitConfirmed()");
                    Console.WriteLine(exceptionOhterThan_IOException.ToString());
                }
                WorkerThreadException workerThreadException6 = new WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4
                                    , -1, false, false, false, true, false, false);
                demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, workerThreadException6);
                demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                // Same ending as the IOException handler: confirm the exit, stop the loop flag and
                // wait for the next command, without closing the port.
                workerThreadReadProgress_SensorOne.Continue_DASD = false;
                WaitForCommand(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
            }
        }
    }
}
