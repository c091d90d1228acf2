/*
 * Runs one data-streaming session for up to six sensors in a chain and then parks in
 * WaitForCommand. It first rebuilds progress records for sensors two to six from class-level
 * readings. It reports all six records plus an all-false exception record to the supervisor, and
 * works out from the input which sensors are installed and which one ends the chain. If any sensor
 * is installed, it makes sure the serial port is open, reads the coordinator's radio channel when
 * iBootupDetector is 1, synchronizes and, unless a stream is already running, initializes the
 * coordinator, then checks for a direct single-sensor link. It then repeats
 * OneWhileLoopIterationOfDASD until a flag on the sensor-one progress object stops it, turning
 * each kind of failure into a WorkerThreadException report. Every exit path, including both catch
 * blocks, calls DASD_ExitConfirmed before WaitForCommand, and the class-level flags it sets carry
 * state into later calls.
 */
using ZalriVia.Common.Logging;
using System;
using System.Threading;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using System.IO;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Sensor
{
    public static partial class SerialPortMethods    // declare whole class public to export its functions 
    {
        #region ALL CommandDemand_KindOfARelayMethodToForwardCommandToSerialPortRun_ONE SERIAL PORT OPERATIONS METHOD 

        //**********************DemandAllSensorData_Input-Demand All Sensor data method:***************************\\

        private static void DemandAllSensorData(
                                                ref DemandAllSensorData_Input demandAllSensorData_Input,
                                                ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne,
                                                ref object sender
                                                )
        {
            // Counts calls to this method in a class-level field. The port block below reads the
            // coordinator's EEPROM and radio channel only when the count equals 1. If the count
            // started at 0, the first call sees 1 and does the read, while a second call sees 2
            // and skips it.
            iBootupDetector = iBootupDetector + 1;//only timestamp if this is zero at CheckIfEEPROM_Loaded()

            if (bDEBUG_DASD)
            {
                Console.WriteLine("\nEntering DemandAllSensorData(). iBootupDetector = " + iBootupDetector.ToString());
            }


            // The SerialPort will be stopped if Continue is set to false 
            workerThreadReadProgress_SensorOne.Continue_DASD = true;
            // Continue_DASD is forced true on every entry, so a stop left over from the previous
            // session does not carry into this one. The reset request is copied from the caller's
            // input on each call.
            workerThreadReadProgress_SensorOne.ResetSensorsAndCoordinator = demandAllSensorData_Input.GetResetSensorsAndCoordinator;


            // Sensors two to six get fresh progress records on every call, each built with its
            // sensor number first, then the class-level fAcc, fComp, fTemperature, fBattery,
            // fLaser and LQI fields for that sensor. These five objects are the ones passed by ref
            // into every OneWhileLoopIterationOfDASD call below, while sensor one reuses the
            // caller's object.
            WorkerThreadReadProgress onewTRP_SensorTwo = new WorkerThreadReadProgress(
                2,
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

            WorkerThreadReadProgress onewTRP_SensorThree = new WorkerThreadReadProgress(
                3,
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

            WorkerThreadReadProgress onewTRP_SensorFour = new WorkerThreadReadProgress(
                4,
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

            WorkerThreadReadProgress onewTRP_SensorFive = new WorkerThreadReadProgress(
                5,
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

            WorkerThreadReadProgress onewTRP_SensorSix = new WorkerThreadReadProgress(
                6,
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

            // Report workerThreadReadProgress
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, workerThreadReadProgress_SensorOne);
            // These reports happen on every call, before the installed-sensor check. Even a call
            // that ends at once with no sensors installed has passed all six records to the
            // supervisor, sensor one first and then two to six in order.
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, onewTRP_SensorTwo);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, onewTRP_SensorThree);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, onewTRP_SensorFour);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, onewTRP_SensorFive);
            demandAllSensorData_Input.serialPortSupervisor.GetReadProgressArgs(sender, onewTRP_SensorSix);

            // An exception record with every flag false and -1 in the numeric slot is reported at
            // the start of each session. Each failure report further down differs from it only in
            // which one of the last three flags is true.
            WorkerThreadException onewtException = new WorkerThreadException(
                iNumberOfBytesRead,
                DummyReadArrayByte1,
                DummyReadArrayByte2,
                DummyReadArrayByte3,
                DummyReadArrayByte4,
                -1,
                false,
                false,
                false,
                false,
                false,
                false);


            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, onewtException);

            //**************************\\
            if (demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT ||
                demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT ||
                demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // Sensors one, four and five count as required: if any one of them is marked
                // NOT_INSTALLED_SO_EXIT this flag is set, and the nested check then decides
                // whether all six are missing. Example: with only sensor four missing,
                // bRequired3sensorsNOTinstalled is true but bNoSensorsInstalled is false, so the
                // port and stream steps below still run.
                bRequired3sensorsNOTinstalled = true;
                //Following parechesis needs to work to achieve backwards compatibility to when bNoSensorsInstalled==true 
                if (demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT &&
                demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorSixIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                {
                    // Only this case, with all six sensors marked NOT_INSTALLED_SO_EXIT, skips the
                    // whole port, coordinator and stream block and goes straight to
                    // DASD_ExitConfirmed and WaitForCommand.
                    bNoSensorsInstalled = true;
                }
                else
                {
                    bNoSensorsInstalled = false;
                }
                
            }
            else
            {
                // The sensor log line is written only when the class-level bCONFIG_TurnONsensorLog
                // switch is on, and it is tagged with the main form's version number.
                if (SerialPortMethods.bCONFIG_TurnONsensorLog == true)
                {
                    demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("DASD(): All required sensors installed.",
                        demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                }
                
                // Both flags are class-level, so they are cleared explicitly here; otherwise a
                // value left by an earlier call with missing sensors would still apply to this
                // session.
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


            //**************************End WhichSensorsToCollectInput()****************************\\


            if (demandAllSensorData_Input.GetSensorSixIs != enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
            {
                // The chain ends at sensor six whenever six is installed. In every other case it
                // is recorded as five, even when five itself is marked NOT_INSTALLED_SO_EXIT. The
                // value is written into the input object the caller passed by ref.
                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
            }
            else    // then SensorFive is the last
            {
                demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
            }

            // Prints the first six elements of both register-message arrays in hexadecimal, only
            // when the class-level bDEBUG_DASD switch is on. The arrays are only read here.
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


            // Starts at NO_ExceptionOccured and is handed by ref to every
            // OneWhileLoopIterationOfDASD call. After a failed iteration its value picks the
            // report: ReadTimeOutException produces a coordinator-not-responding record, and
            // SensorsNotRespondingException produces one with the last flag set.
            enumTypeOfExceptionCausingDisconnect enumTypeOfExceptionCausingDisconnect_Temp = enumTypeOfExceptionCausingDisconnect.NO_ExceptionOccured;
            
            // Exceptions from anything inside this try land in the IOException or general catch
            // below. That includes the open retries, the coordinator reads, the direct-link
            // checks, the stream loop and the WaitForCommand call at its end. The inner try around
            // coordinator setup handles its own failures first.
            try     // try statement works over multiple steps: Checks, re-check _serialPort open, CoordinatorSetUp, while-loop-DemandAllSensorData
            {
                //This is the expected crash-point when sensors are not connected

                if (!bNoSensorsInstalled)     // so when any of the required sensors are installed
                {

                    // Check whether port is OPEN or NOT OPEN
                    if (!_serialPort.IsOpen)
                    {
                        // 10 tries, 50 ms apart
                        for (int intSmallTimeOutTime = 0; intSmallTimeOutTime < iSleepTimeInMSToAwaitMessageReplyFromCoordinator; intSmallTimeOutTime++)
                        {
                            if (bDEBUG_DASD)
                            {
                                Console.WriteLine("DASD(): Port not open. Trying to open and wait 50 ms");
                            }
                            
                                // Each try opens the port and synchronizes the coordinator. The
                                // number of tries comes from
                                // iSleepTimeInMSToAwaitMessageReplyFromCoordinator, and the pause
                                // after a failed try is iMaxNumberOfToleratedReceiveFails
                                // milliseconds. If every try fails, the loop simply ends and the
                                // IsOpen re-check below decides the path.
                                TryToOpenPortAndSynchCoordinator(
                                ref demandAllSensorData_Input,
                                ref workerThreadReadProgress_SensorOne,
                                ref sender, 
                                ref bCommandSuccessful
                                );

                            // bCommandSuccessful is a class-level field reused by every call in
                            // this method, so each test of it reads the value left by the call
                            // just before it.
                            if (bCommandSuccessful)
                            {
                                break;      // breaks intSmallTimeOutTime - this method is not blocking
                            }
                            else
                            {
                                Thread.Sleep(SerialPortMethods.iMaxNumberOfToleratedReceiveFails);
                            }
                        }
                    }

                    // RE-Check whether port is OPEN or NOT OPEN

                    if (_serialPort.IsOpen)
                    {
                        // This runs only when iBootupDetector equals 1: it verifies the
                        // coordinator's EEPROM is loaded, then reads its radio channel into
                        // RF_Coordinator. On any other call RF_Coordinator keeps its earlier
                        // value.
                        if (iBootupDetector == 1)
                        {
                            CheckIfEEPROM_Loaded(
                                enumSensorNumber.ZeroMeaningCoordinator,
                                ref demandAllSensorData_Input,
                                ref workerThreadReadProgress_SensorOne,
                                ref sender,
                                ref bCommandSuccessful
                                );

                            if (bCommandSuccessful)
                            {
                                //Sets class variable RF_Coordinator:
                                byte address=0;     // byte address is only required in other syntaxes for generic RF-response-handling.
                                // Read_Original_RF writes the coordinator's reply into the local
                                // address byte and its own success into bCommandSuccessful. Both
                                // are checked before RF_Coordinator is touched.
                                Read_Original_RF(
                                    enumSensorNumber.ZeroMeaningCoordinator,
                                    ref address,
                                    ref bCommandSuccessful,
                                    ref demandAllSensorData_Input
                                    );



                                if (bCommandSuccessful)     
                                {
                                    // Maps the 16 reply values 0x0B to 0x1A onto channels in
                                    // reverse order: 0x0B gives CH16_0x0B, 0x0C gives CH15_0x0C,
                                    // and 0x1A gives CH1_0x1A. Any other value, such as 0x0A or
                                    // 0x1B, leaves RF_Coordinator as it was and only prints a
                                    // debug line.
                                    if (address == 0x0B) {RF_Coordinator = enumRadioChannelNumber.CH16_0x0B;}
                                    else if (address == 0x0C) { RF_Coordinator = enumRadioChannelNumber.CH15_0x0C; }
                                    else if (address == 0x0D) { RF_Coordinator = enumRadioChannelNumber.CH14_0x0D; }
                                    else if (address == 0x0E) { RF_Coordinator = enumRadioChannelNumber.CH13_0x0E; }
                                    else if (address == 0x0F) { RF_Coordinator = enumRadioChannelNumber.CH12_0x0F; }
                                    else if (address == 0x10) { RF_Coordinator = enumRadioChannelNumber.CH11_0x10; }
                                    else if (address == 0x11) { RF_Coordinator = enumRadioChannelNumber.CH10_0x11; }
                                    else if (address == 0x12) { RF_Coordinator = enumRadioChannelNumber.CH9_0x12; }
                                    else if (address == 0x13) { RF_Coordinator = enumRadioChannelNumber.CH8_0x13; }
                                    else if (address == 0x14) { RF_Coordinator = enumRadioChannelNumber.CH7_0x14; }
                                    else if (address == 0x15) { RF_Coordinator = enumRadioChannelNumber.CH6_0x15; }
                                    else if (address == 0x16) { RF_Coordinator = enumRadioChannelNumber.CH5_0x16; }
                                    else if (address == 0x17) { RF_Coordinator = enumRadioChannelNumber.CH4_0x17; }
                                    else if (address == 0x18) { RF_Coordinator = enumRadioChannelNumber.CH3_0x18; }
                                    else if (address == 0x19) { RF_Coordinator = enumRadioChannelNumber.CH2_0x19; }
                                    else if (address == 0x1A) { RF_Coordinator = enumRadioChannelNumber.CH1_0x1A; }
                                    else 
                                    {
                                        if (SerialPortMethods.bDEBUG_RC || SerialPortMethods.bDEBUG_ExOnly)
                                        {
                                            Console.WriteLine("\n -!-!-!-DASD(): Exception 4a6. Return value of 'Read_Original_RF()' not supported. Class var 'RF_Coordinator' not set.");
                                        }
                                    }

                                    if (bDEBUG_RC)
                                    {
                                        Console.WriteLine("\nDASD(): Class variable RF_Coordinator = " + RF_Coordinator.ToString());
                                    }
                                }
                                else
                                {
                                    // A failed channel read leaves RF_Coordinator unchanged and
                                    // sends nothing to the supervisor; setup continues with
                                    // synchronization below.
                                    if (SerialPortMethods.bDEBUG_RC || SerialPortMethods.bDEBUG_ExOnly)
                                    {
                                        Console.WriteLine("\n -!-!-!-DASD(): Exception 4a7. 'Read_Original_RF()' failed. Class var 'RF_Coordinator' not set. Coordinator could be disconnected.");
                                    }
                                }

                            }
                            else
                            {
                                // A failed EEPROM check skips the channel read entirely, again
                                // with only a debug message, and coordinator setup still
                                // continues.
                                if (SerialPortMethods.bDEBUG_RC || SerialPortMethods.bDEBUG_ExOnly)
                                {
                                    Console.WriteLine("\n -!-!-!-DASD(): Exception 4a8. EEPROM of Coordinator not loaded. 'RF_Coordinator' not set.");
                                }   
                            }
                        }
                           


                        // Set up Coordinator
                        try
                        {
                            // Set CoordinatorSynchronized flag
                            bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);


                            // If coordinator still didn't answer, then don't start inner while-loop
                            if (bCoordinatorSynchronized)
                            {
                                // A stream left running from an earlier session is reused without
                                // re-initializing. Otherwise InitializeCoordinator runs and
                                // reports its outcome through the class-level bCoordinatorSet.
                                if (!bStreamAlreadyRunning)
                                {
                                    if (bDEBUG_IC)
                                    {
                                        Console.Write("\n*******DADS() calls 'InitializeCoordinator()'***********");
                                    }

                                    SerialPortMethods.InitializeCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref bCoordinatorSet,
                                                               ref sender, ref bInitialCallToChangeSensorModeSuccessful);
                                    // Clearing Continue_DASD here stops the session.
                                    // bCoordinatorSet being false also routes execution past the
                                    // stream loop to the coordinator-not-responding report further
                                    // down.
                                    if (!bCoordinatorSet)   //! means not
                                    {
                                        workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                    }

                                }
                                else
                                {
                                    if (bDEBUG_IC)
                                    {
                                        Console.Write("\n*******DADS() does NOT call 'InitializeCoordinator()' !!!!");
                                    }
                                    // With a stream already running, the coordinator is treated as
                                    // set. bStreamAlreadyRunning is cleared, so the next call
                                    // initializes the coordinator again unless the flag is set
                                    // once more in between.
                                    bCoordinatorSet = true;
                                    bStreamAlreadyRunning = false;
                                }
                            }
                            else
                            {
                                if (bDEBUG_ExOnly)
                                {
                                    Console.WriteLine("\nCoordinator connection not synchronized, so abort");
                                }
                                // A synchronization failure reports a coordinator-not-responding
                                // record and clears Continue_DASD, but leaves bCoordinatorSet as
                                // it was. If bCoordinatorSet is still true from an earlier call,
                                // the direct-link check below still runs while the cleared flag
                                // keeps the stream loop from iterating. If it is false, the else
                                // branch further down sends a second such report.
                                WorkerThreadException wTE_SerialPort_CITOD_Exception = new WorkerThreadException(
                                    iNumberOfBytesRead,
                                    DummyReadArrayByte1,
                                    DummyReadArrayByte2,
                                    DummyReadArrayByte3,
                                    DummyReadArrayByte4,
                                    -1,
                                    false,
                                    false,
                                    false,
                                    true,       //CoordinatorNotRespondingException (the program believes CoordinatorHasBeenDetachedFrom)
                                    false,       //_serialPort_ExceptionClosed
                                    false);      //bSensorsNotRespondingExceptionOccured
                                demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_CITOD_Exception);
                                workerThreadReadProgress_SensorOne.Continue_DASD = false;
                            }
                        }
                        catch (Exception exc)
                        {
                            exc.ToString();

                            // Any exception during synchronization or initialization marks the
                            // coordinator as not set. Execution then skips the stream loop and
                            // also reaches the coordinator-not-responding report in the else
                            // branch below, after the one sent here.
                            bCoordinatorSet = false;

                            if (bDEBUG_DASD)
                            {
                                Console.WriteLine("DemandAllSensorData(): Unable to set up Coordinator ");
                            }

                            if (bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nDemandAllSensorData(): Exception in Coordinator setup.");
                            }

                            WorkerThreadException wTE_SerialPort_CITOD_Exception = new WorkerThreadException(
                                iNumberOfBytesRead,
                                DummyReadArrayByte1,
                                DummyReadArrayByte2,
                                DummyReadArrayByte3,
                                DummyReadArrayByte4,
                                -1,
                                false,
                                false,
                                false,
                                true,
                                false,
                                false);      //bSensorsNotRespondingExceptionOccured

                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_CITOD_Exception);
                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                        }

                        // Flush buffer if there is something! Communication sequence hopefully re-aligned!
                        _serialPort.DiscardInBuffer();
                        // Both buffers are emptied after setup whatever its outcome, so bytes left
                        // from synchronization, initialization or a failed exchange do not precede
                        // the first stream message. This runs outside the inner try, so a port
                        // failure here goes to the outer catches.
                        _serialPort.DiscardOutBuffer();


                        if (bCoordinatorSet)
                        {
                            // A class-level flag set true before any stream iteration, so its
                            // value at loop start does not depend on how an earlier session ended.
                            bLast4BytesReadWasValidMessage = true;

                            if (bDEBUG_DASD)
                            {
                                Console.WriteLine("DemandAllSensorData(): Coordinator OK. Entering write-read loop.");
                            }
                            
                            // Local result of each iteration, passed by ref so
                            // OneWhileLoopIterationOfDASD can report failure. Only a false value
                            // after an iteration leads into the exit branches inside the loop.
                            bool bOneWhileLoopIterationOfDASDSuccessful = true;


                                // The .NET-native System. SerialPort does not natively support direct sensor links, as needed for ACK-response time measurement
                                // Therefore we define our own variable 'bDirectSingleSensorLinkRunning' at class level, to defend the state of this.
                                if (!bDirectSingleSensorLinkRunning)
                                { //E0
                                    // The direct-link check runs only while
                                    // bDirectSingleSensorLinkRunning is false. Once a direct link
                                    // has been found, the class-level flag stays true, and this
                                    // method neither runs the check again nor clears the flag.
                                    if (bDEBUG_DASD || bDEBUG_CheckDirect)
                                    {
                                        Console.WriteLine("\nDemandAllSensorData() calls CheckIfDirect..(). iBootupDetector = " + iBootupDetector.ToString());
                                    }
                                    if (SerialPortMethods.bCONFIG_TurnONsensorLog == true)
                                    {
                                        demandAllSensorData_Input.mainMenuForm.ex.WriteSensorLogToDisk("DASD(): Calling CheckIfDirectSingleSensorLinkIsRunning()...",
                                        demandAllSensorData_Input.mainMenuForm.VersionNumber, false);
                                    }


                                    // Defining 'bDirectSingleSensorLinkRunning' is required, as the .NET-native System. SerialPort does not natively support direct sensor links.
                                    // Thus 'CheckIfDir..()' must be called every time DASD is called if direct 2sensormode is not already running

                                    
                                    CheckIfDirectSingleSensorLinkIsRunning(
                                        ref demandAllSensorData_Input,
                                        ref workerThreadReadProgress_SensorOne,
                                        ref bCoordinatorConnected_ClassVar,
                                        ref sender,
                                        ref bCommandSuccessful);

                                    // The result is inverted: a successful
                                    // CheckIfDirectSingleSensorLinkIsRunning call means no direct
                                    // link is running. A failed call is taken as a running direct
                                    // link and triggers the lookup of its partner sensor, stored
                                    // in DirectSingleSensorLinkRunningWith.
                                    if (bCommandSuccessful)
                                    {
                                        bDirectSingleSensorLinkRunning = false;
                                    }
                                    else
                                    {
                                        bDirectSingleSensorLinkRunning = true;

                                        // bCoordinatorConnected_ClassVar is passed by ref to both
                                        // checks, so either one can update the class-level
                                        // connection state before streaming starts.
                                        CheckWhichSensorTheCoordinatorIsRunningADirectLinkWith(
                                            ref demandAllSensorData_Input,
                                            ref workerThreadReadProgress_SensorOne,
                                            ref sender,
                                            ref DirectSingleSensorLinkRunningWith,
                                            ref bCoordinatorConnected_ClassVar);
                                    }
                                }
                                if (bDEBUG_IC)
                                {
                                    Console.WriteLine("\n= =DASD(): bDirectSingleSensorLinkRunning = " + bDirectSingleSensorLinkRunning.ToString());
                                    Console.WriteLine("\n= =DASD(): DirectSingleSensorLinkRunningWith = " + DirectSingleSensorLinkRunningWith.ToString());
                                }
                        
                        
                                // Runs one stream exchange per pass until either
                                // ContinueWorkerThreadExecution or Continue_DASD on the sensor-one
                                // object is false. After a successful pass, only a change to these
                                // two flags ends the loop. After a failed pass, every branch below
                                // clears Continue_DASD, so one failure always ends the session.
                                while (
                            (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == true)
                            && (workerThreadReadProgress_SensorOne.Continue_DASD == true)
                            )
                                {
                                    // Everything with regards to DemandAllSensorData is in here!
                                    OneWhileLoopIterationOfDASD(
                                        ref demandAllSensorData_Input,
                                        ref workerThreadReadProgress_SensorOne,
                                        ref onewTRP_SensorTwo,
                                        ref onewTRP_SensorThree,
                                        ref onewTRP_SensorFour,
                                        ref onewTRP_SensorFive,
                                        ref onewTRP_SensorSix,
                                        ref enumTypeOfExceptionCausingDisconnect_Temp,
                                        ref bOneWhileLoopIterationOfDASDSuccessful,
                                        ref sender
                                        );

                                    // Only the first matching branch applies, tested in this
                                    // order: bExitAndRestartDASD, bExitDASDandEnterWFCjustToSleep,
                                    // ReStart_SensorDeleted, ReStart_SensorAdded,
                                    // StartAutoReconnectWhenConfirmedSensorConnection, then the
                                    // recorded exception kind. Example: a read timeout while
                                    // ReStart_SensorAdded is true stops the loop without any
                                    // exception report.
                                    if (!bOneWhileLoopIterationOfDASDSuccessful)
                                    {
                                        if (SerialPortMethods.bDEBUG_ExOnly)
                                        {
                                            Console.WriteLine("\nDemandAllSensorData(): bOneWhileLoopIterationOfDASDSuccessful == false");
                                        }

                                        // bExitAndRestartDASD is only read here, never cleared, so
                                        // it is still set when the session ends.
                                        if (bExitAndRestartDASD)
                                        {
                                            // serialPortSp is already built, thus we don't have to throw
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                        }
                                        else if (bExitDASDandEnterWFCjustToSleep)
                                        {
                                            // Unlike bExitAndRestartDASD, this flag is cleared
                                            // here, so each sleep request ends exactly one
                                            // session.
                                            bExitDASDandEnterWFCjustToSleep = false;

                                            // Clears GO_AddFirstSensor,
                                            // SingleSensorDataRequestedByUser, both
                                            // StartAutoReconnect flags and both ReStart flags on
                                            // the sensor-one object, so none of them is still set
                                            // when WaitForCommand runs after the loop.
                                            workerThreadReadProgress_SensorOne.GO_AddFirstSensor = false;
                                            workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false;

                                            if (SerialPortMethods.bDEBUG_WFC)
                                            {
                                                Console.WriteLine("\nDASD(): bExitDASDandEnterWFCjustToSleep, setting 'SensorOne.SingleSensorDataRequestedByUser = false'");
                                            }

                                            workerThreadReadProgress_SensorOne.StartAutoReconnect = false;
                                            workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection = false;
                                            workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = false;
                                            workerThreadReadProgress_SensorOne.ReStart_SensorAdded = false;
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                
                                        }
                                        else if (workerThreadReadProgress_SensorOne.ReStart_SensorDeleted == true)
                                        {
                                            // The deleted-sensor, added-sensor and
                                            // confirmed-connection reconnect cases stop the
                                            // session without an exception report and leave their
                                            // own flag set on the sensor-one object.
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                        }
                                        else if (workerThreadReadProgress_SensorOne.ReStart_SensorAdded == true)
                                        {
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                        }
                                        else if (workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection == true)
                                        {
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                        }
                                        else if (enumTypeOfExceptionCausingDisconnect_Temp == enumTypeOfExceptionCausingDisconnect.ReadTimeOutException)
                                        {
                                            if (SerialPortMethods.bDEBUG_ExOnly)
                                            {
                                                Console.WriteLine("\nDASD(): OneDASD() failure caused by ReadTimeOut. Throwing CoordinatorNotRespondingException and entering WaitForCommand()");
                                            }
                                            
                                            // A read timeout is reported with the fourth flag,
                                            // coordinator-not-responding. This is the same record
                                            // the final else branch sends for any other failure
                                            // kind.
                                            WorkerThreadException wTE_SerialPort_DASD_Exception = new WorkerThreadException(
                                            iNumberOfBytesRead,
                                            DummyReadArrayByte1,
                                            DummyReadArrayByte2,
                                            DummyReadArrayByte3,
                                            DummyReadArrayByte4,
                                            -1,
                                            false,
                                            false,
                                            false,
                                            true,     //CoordinatorNotRespondingException (the program believes CoordinatorHasBeenDetachedFrom)
                                            false,      //serialPort_ExceptionClosed
                                            false);    //bSensorsNotRespondingExceptionOccured

                                            // If exception, continue here each time
                                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_DASD_Exception);
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                        }
                                        else if (enumTypeOfExceptionCausingDisconnect_Temp == enumTypeOfExceptionCausingDisconnect.SensorsNotRespondingException)
                                        {
                                            if (SerialPortMethods.bDEBUG_ExOnly)
                                            {
                                                Console.WriteLine("\n OneWhileLoopIterationOfDASD failure caused by SensorsNotRespondingException");
                                            }
                                            // Sensors not responding is the only stream failure
                                            // reported with the last flag true instead of the
                                            // coordinator flag.
                                            WorkerThreadException wTE_SerialPort_SNRE = new WorkerThreadException(
                                            iNumberOfBytesRead,
                                            DummyReadArrayByte1,
                                            DummyReadArrayByte2,
                                            DummyReadArrayByte3,
                                            DummyReadArrayByte4,
                                            -1,
                                            false,
                                            false,
                                            false,
                                            false,     
                                            false,      
                                            true);    //bSensorsNotRespondingExceptionOccured
                                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_SNRE);
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;
                                        }
                                        else
                                        {
                                            // Covers every other recorded kind, including
                                            // NO_ExceptionOccured when the iteration failed
                                            // without setting one; it is reported exactly like a
                                            // read timeout.
                                            if (SerialPortMethods.bDEBUG_ExOnly)
                                            {
                                                Console.WriteLine("\n OneWhileLoopIterationOfDASD failure NOT caused by ReadTimeOut");
                                            }
                                            WorkerThreadException wTE_SerialPort_DASD_Exception = new WorkerThreadException(
                                                iNumberOfBytesRead,
                                                DummyReadArrayByte1,
                                                DummyReadArrayByte2,
                                                DummyReadArrayByte3,
                                                DummyReadArrayByte4,
                                                -1,
                                                false,
                                                false,
                                                false,
                                                true,       //CoordinatorNotRespondingException (the program believes CoordinatorHasBeenDetachedFrom)
                                                false,       //serialPort_ExceptionClosed
                                                false);      //bSensorsNotRespondingExceptionOccured

                                            // If exception, continue here each time
                                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_DASD_Exception);
                                            workerThreadReadProgress_SensorOne.Continue_DASD = false;

                                        }
                                    
                                    }
                
                                }
                        }
                        else // If Coordinator NOT Set
                        {
                            if (bDEBUG_ExOnly)
                            {
                                Console.WriteLine("\nDemandAllSensorData(): Coordinator setup failed, so throwing CoordinatorNotRespondingException");
                            }
                            // Reached whenever bCoordinatorSet is false after setup, so a failed
                            // synchronization or a setup exception produces a second
                            // coordinator-not-responding report here. Continue_DASD is not touched
                            // in this branch.
                            WorkerThreadException wTE_SerialPort_CITOD_Exception = new WorkerThreadException(
                                iNumberOfBytesRead,
                                DummyReadArrayByte1,
                                DummyReadArrayByte2,
                                DummyReadArrayByte3,
                                DummyReadArrayByte4,
                                -1,
                                false,
                                false,
                                false,
                                true,   // CoordinatorNotRespondingException (the program believes CoordinatorHasBeenDetachedFrom)
                                false,  // _serialPort_ExceptionClosed
                                false);  // bSensorsNotRespondingExceptionOccured
                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_CITOD_Exception);
                        }

                        if (bDEBUG_DASD)
                        {
                            Console.WriteLine("\nDemandAllSensorData(): Stopping stream and exiting ");
                        }
                    }                 


                    else // if SerialPort NOT open
                    {
                        //The most important thing is, that DemandAllSensorData is not kept alive here, or else the program will freeze
                        if (bDEBUG_ExOnly)
                        {
                            Console.WriteLine("\nDemandAllSensorData(): _serialPort NOT open!");
                        }

                        // The fixed 500 ms pause comes after the open retries have already failed,
                        // so this path costs the full retry time plus half a second before the
                        // report and exit.
                        Thread.Sleep(500);

                        // A port that stays closed is reported as coordinator-not-responding, not
                        // with the closed-port flag, which only the IOException catch sets.
                        WorkerThreadException wTE_SerialPort_DASD_Exception = new WorkerThreadException(
                           iNumberOfBytesRead,
                           DummyReadArrayByte1,
                           DummyReadArrayByte2,
                           DummyReadArrayByte3,
                           DummyReadArrayByte4,
                           -1,
                           false,
                           false,
                           false,
                           true,     //CoordinatorNotRespondingException (the program believes CoordinatorHasBeenDetachedFrom)
                           false,      //_serialPort_ExceptionClosed
                           false);    //bSensorsNotRespondingExceptionOccured
                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_DASD_Exception);
                    }
                }

                
                if (bDEBUG_DASD_ExitConfirmed)
                {
                    Console.WriteLine("\n** DemandAllSensorData() exits and calls DASD_ExitConfirmed() AND WaitForCommand() **");
                }

                // Normal exit for every path through the try, including the no-sensors case. The
                // supervisor is told the session has ended before WaitForCommand takes over, and
                // this method resumes only after WaitForCommand returns.
                demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                WaitForCommand(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);

                // The port is closed only when ContinueWorkerThreadExecution is false after
                // WaitForCommand returns and the port is still open. Otherwise it stays open for
                // whatever runs next.
                if ((workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution == false) && (_serialPort.IsOpen))
                {
                    CloseSerialPort();
                }

            }
            catch (IOException ioe)
            {
                // An IOException is the only case reported with the serialPort_ExceptionClosed
                // flag. The port is not closed in this path, unlike the normal exit.
                if (bDEBUG_ExOnly || bDEBUG_DASD_ExitConfirmed)
                {
                    Console.WriteLine("\nDemandAllSensorData(): IOException. Calling DASD_ExitConfirmed()");
                }

                ioe.ToString();

                WorkerThreadException wTE_SerialPort_DASD_Exception = new WorkerThreadException(
                          iNumberOfBytesRead,
                          DummyReadArrayByte1,
                          DummyReadArrayByte2,
                          DummyReadArrayByte3,
                          DummyReadArrayByte4,
                          -1,               //Send invalid double to signal that double was not calculated
                          false,
                          false,
                          false,
                          false,     //Not transferCoordinatorHasBeenDetachedFromSensor
                          true,       //serialPort_ExceptionClosed
                          false);       //bSensorsNotRespondingExceptionOccured

                // If exception has been already thrown for some reason, report it, 
                demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_DASD_Exception);
                // If the exception came from the WaitForCommand call at the end of the try,
                // DASD_ExitConfirmed and WaitForCommand run a second time here.
                demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                // Continue_DASD is cleared before waiting here, whereas the normal exit leaves it
                // as setup or the loop left it. In the no-sensors case it is still the true set on
                // entry.
                workerThreadReadProgress_SensorOne.Continue_DASD = false;
                WaitForCommand(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
            }

            catch (Exception ex)
            {
                // Any non-IO exception outside the inner setup try ends up here, for example from
                // the EEPROM or channel reads, the direct-link checks or a stream iteration. Its
                // full text is printed only when a debug switch is on.
                ex.ToString();
                if (bDEBUG_ExOnly || bDEBUG_DASD_ExitConfirmed)
                {
                    Console.WriteLine("\nDemandAllSensorData(): Exception. Calling DASD_ExitConfirmed()");
                    Console.WriteLine(ex.ToString());
                }

                // Reported as coordinator-not-responding, the same flag used for a failed setup or
                // stream, so the supervisor cannot tell this case apart from those by the record
                // alone.
                WorkerThreadException wTE_SerialPort_DASD_Exception = new WorkerThreadException(
                          iNumberOfBytesRead,
                          DummyReadArrayByte1,
                          DummyReadArrayByte2,
                          DummyReadArrayByte3,
                          DummyReadArrayByte4,
                          -1,               //Send invalid double to signal that double was not calculated
                          false,
                          false,
                          false,
                          true,     //CoordinatorNotRespondingException (the program believes CoordinatorHasBeenDetachedFrom)
                          false,       //serialPort_ExceptionClosed
                          false);       //bSensorsNotRespondingExceptionOccured

                //and report it, 
                demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, wTE_SerialPort_DASD_Exception);
                // Same exit order as the IOException path: report, confirm the exit, clear
                // Continue_DASD, then wait for the next command.
                demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                workerThreadReadProgress_SensorOne.Continue_DASD = false;
                WaitForCommand(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
            }
            
        }   //End of DemandAllSensorData()

    }   //END of class SerialPortMethods

        #endregion
}
