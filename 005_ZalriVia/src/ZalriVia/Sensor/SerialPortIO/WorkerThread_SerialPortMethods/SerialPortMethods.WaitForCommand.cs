/*
 * WaitForCommand is the worker thread's dispatcher while no data stream is being served. It polls
 * request flags on workerThreadReadProgress_SensorOne in a fixed priority order, handles at most
 * one request per pass, and clears that request's flag before acting on it. Most successful
 * branches set bSTOPmethod and pass control to DemandAllSensorData or
 * AutoReconnectDemandAllSensorData, so the loop ends when that call returns. Other branches fall
 * back into the loop or into the idle branch, which sleeps 500 ms. Results travel through the
 * shared static bCommandSuccessful, which each helper overwrites by ref, and through class flags
 * such as bAddingNewSensor and iBootupDetector. When the coordinator stops answering, the
 * supervisor gets a WorkerThreadException followed by DASD_ExitConfirmed.
 */
using System;

//Added
using System.IO.Ports;
using System.Threading; //To allow for sleeping etc.
using ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.DemandAllSensorData; //Important to make the 'WorkerThreadReadProgress' class known

namespace ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethods
{
    ////////////////////////////////////////////////////////////////////////////////
    ////////////////////////////////////////////////////////////////////////////////
    internal static partial class SerialPortMethods
    {

        ////////////////////////////////////////////////////////////////////////////////
        ////////////////////////////////////////////////////////////////////////////////

        private static void WaitForCommand(ref DemandAllSensorData_Input demandAllSensorData_Input, ref WorkerThreadReadProgress workerThreadReadProgress_SensorOne, ref Object sender)
        {
            // Every exception thrown in this block ends the method in the catch below. The loop is
            // not resumed, so the host must start the worker path again to get a new dispatcher.
            try
            {
                // Counts entries into WaitForCommand. The only other write in this method is the
                // reset to 0 in the import branch. The StartAutoReconnect branch tests for exactly
                // 2, so after a reset the first entry gives 1 and the second gives 2.
                iBootupDetector = iBootupDetector + 1;

                // Set to true just before a branch passes control on. After the callee returns,
                // the loop stops and the final WorkerThread_ExitConfirmed call is skipped, because
                // the callee took over the thread's work.
                bool bSTOPmethod = false;

                // The loop runs until a branch hands off or the host clears
                // ContinueWorkerThreadExecution. The host flag is only read at the top of each
                // pass, so a long helper call or inner wait finishes before shutdown is noticed
                // here.
                while (!bSTOPmethod && workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                {
                    // iDEBUG_Counter is shared by all the throttled debug prints below. Each
                    // branch resets it to its own value (0 or 5), so the print intervals interfere
                    // with each other when several branches run.
                    if (bDEBUG_WFC)
                    { iDEBUG_Counter++; }

                    // The else-if chain below gives the flags a fixed priority. Only the first set
                    // flag is served on a pass, and later flags stay set until a pass reaches
                    // them. Moving a branch up or down changes which request wins when several are
                    // raised at once.
                    if (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                    {
                            #region SensorOne: Continue DASD loop
                            // bExitAndRestartDASD is a class flag, not a host flag, so it is
                            // checked before every host request.
                            if (bExitAndRestartDASD)
                            {
                                // Cleared first so the restart runs once per request, even if a
                                // helper below throws.
                                bExitAndRestartDASD = false;
                                // bCommandSuccessful is passed by ref and overwritten with the
                                // outcome of this attempt. The check on the next line reads only
                                // this call's result.
                                TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    // StartStream runs only after a successful synchronization.
                                    // Its own result replaces bCommandSuccessful but is not
                                    // checked here.
                                    StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                }
                                else
                                {
                                    // A failed synchronization is only printed. The
                                    // StartAutoReconnect request below is still raised, so the
                                    // reconnect branch makes the next attempt.
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("\nWaitForCommand(): TryToOpenPortAndSynchCoordinator() failed."); }
                                }
                                if (bDEBUG_WFC || bDEBUG_SSC)
                                {System.Console.WriteLine("===WaitForCommand.bExitAndRestartDASD: Setting 'wt_SensorOne.StartAutoReconnect = true'");}
                                // Raised whether or not the restart worked. The StartAutoReconnect
                                // branch comes after GO_AddFirstSensor and
                                // SingleSensorDataRequestedByUser in the chain, so it runs on a
                                // later pass when neither of those is set.
                                workerThreadReadProgress_SensorOne.StartAutoReconnect = true;
                            }
                            #endregion
                            else if (workerThreadReadProgress_SensorOne.GO_AddFirstSensor)
                            {
                                // Cleared first so one host request produces one add attempt.
                                workerThreadReadProgress_SensorOne.GO_AddFirstSensor = false;
                                // Marks an add as in progress. On the success path it stays true
                                // when control passes to DemandAllSensorData. This branch clears
                                // it only when the coordinator is still missing after the
                                // reconnect wait.
                                bAddingNewSensor = true;
                                if (bDEBUG_ANS)
                                { System.Console.WriteLine("WaitForCommand.GO_AddFirstSensor: 'bAddingNewSensor' set to 'true'"); }

                                // Opens the port if needed and synchronizes the coordinator. Only
                                // the success flag is kept, copied into bCoordinatorSynchronized
                                // on the next line.
                                TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                { bCoordinatorSynchronized = true; } else {bCoordinatorSynchronized = false;}
                                // The coordinator warning form is removed and the AddingSensor
                                // state is shown before the sync result is checked, so the UI
                                // shows the add in progress on both paths.
                                demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);
                                demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);

                                if (bCoordinatorSynchronized)
                                {
                                    // bGO_AddFirstSensor tells the routines called next that this
                                    // stream start belongs to a first-sensor add.
                                    bGO_AddFirstSensor = true;

                                    
                                    // Waits the time a sensor needs after a reset before the chain
                                    // definition is changed and the stream restarted.
                                    Thread.Sleep(iSleepTimeInMSRequiredByASensorToAwakeAfterReset);

                                    // Set before the hand-off so the loop ends once
                                    // DemandAllSensorData returns.
                                    bSTOPmethod = true;
                                    // Five is the default last address. Only adding slot Six moves
                                    // it to Six.
                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                    // Each slot number has one fixed sensor type. For example,
                                    // SensorNumber_To_ADD == Three writes ArticBoomSensor into
                                    // GetSensorThreeIs and leaves the other slots unchanged. There
                                    // is no default, so any other value changes no slot but keeps
                                    // the Five last address.
                                    switch (demandAllSensorData_Input.SensorNumber_To_ADD)
                                    {
                                        case enumSensorNumber.One:
                                            demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
                                            break;
                                        case enumSensorNumber.Two:
                                            demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
                                            break;
                                        case enumSensorNumber.Three:
                                            demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
                                            break;
                                        case enumSensorNumber.Four:
                                            demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
                                            break;
                                        case enumSensorNumber.Five:
                                            demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
                                            break;
                                        case enumSensorNumber.Six:
                                            demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
                                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                            break;
                                    }
                                    // Restarts the stream with the updated chain definition. Its
                                    // result is not checked before the hand-off.
                                    StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: calls DASD(). bSTOPmethod = " + bSTOPmethod.ToString()); }
                                    // Passes control to the streaming routine. Because bSTOPmethod
                                    // is already true, WaitForCommand ends after this returns and
                                    // does not confirm the thread exit.
                                    DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }
                                else
                                {
                                    // Coordinator not synchronized: the add cannot proceed, so the
                                    // loss is reported and the thread waits for a reconnect
                                    // request.
                                    if (bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed)
                                    { System.Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: Coordinator disconnected. Throwing CoordinatorNotRespondingException."); }
                                    // Every coordinator-loss report in this method uses this same
                                    // argument list: the last bytes read, the four read buffers,
                                    // -1, and one true flag among the booleans.
                                    demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, new ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, true, false, false));
                                    // Tells the supervisor that the data loop is not running,
                                    // before the wait below blocks this thread.
                                    demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                                    #region Auto reconnect
                                    // Blocks in 500 ms steps until the host raises
                                    // StartAutoReconnect or stops the thread. bSTOPmethod is
                                    // always false at this point, so that term never ends the wait
                                    // here.
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution && !workerThreadReadProgress_SensorOne.StartAutoReconnect && !bSTOPmethod)
                                    {
                                        // With debugging on, the message appears about every 300
                                        // passes, roughly 150 seconds at 500 ms per pass.
                                        if (bDEBUG_WFC)
                                        {
                                            iDEBUG_Counter++;
                                            if (iDEBUG_Counter >= 300)
                                            { System.Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: Sleeping while waiting for Coordinator"); iDEBUG_Counter = 0; }
                                        }

                                        Thread.Sleep(500);
                                    }
                                    #region First call to DASD after reset has been executed
                                    // Skipped when the wait ended because the thread is stopping.
                                    // The outer loop then ends as well, and the exit is confirmed
                                    // after it.
                                    if (workerThreadReadProgress_SensorOne.StartAutoReconnect)
                                    {
                                        // Second attempt after the reconnect request.
                                        // StartAutoReconnect is not cleared here, so if this fails
                                        // it is still set and the StartAutoReconnect branch tries
                                        // again on a later pass.
                                        TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        if (bCommandSuccessful)
                                        {
                                            // Same UI steps as the first attempt, but only after a
                                            // successful sync. This retry has no wake-up sleep and
                                            // does not update bCoordinatorSynchronized.
                                            demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);
                                            demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);
                                            bGO_AddFirstSensor = true;
                                            bSTOPmethod = true;
                                            // Same slot-to-type mapping as the first attempt:
                                            // default last address Five, and Six only when slot
                                            // Six is added.
                                            demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Five;
                                            switch (demandAllSensorData_Input.SensorNumber_To_ADD)
                                            {
                                                case enumSensorNumber.One:
                                                    demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.BoomSensor;
                                                    break;
                                                case enumSensorNumber.Two:
                                                    demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.PitchRollCompassSensor;
                                                    break;
                                                case enumSensorNumber.Three:
                                                    demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.ArticBoomSensor;
                                                    break;
                                                case enumSensorNumber.Four:
                                                    demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.ArmLaserSensor;
                                                    break;
                                                case enumSensorNumber.Five:
                                                    demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.BucketSensor;
                                                    break;
                                                case enumSensorNumber.Six:
                                                    demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.TiltBucketSensor;
                                                    demandAllSensorData_Input.GetAddressOfLastSensorInChain = enumAddressOfLastSensorInChain.Six;
                                                    break;
                                            }
                                            // Restarts the stream with the new definition, then
                                            // hands control to DemandAllSensorData as on the first
                                            // path.
                                            StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: calls DASD(). bSTOPmethod = " + bSTOPmethod.ToString()); }
                                            DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                        }
                                        else
                                        {
                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("===WaitForCommand.GO_AddFirstSensor: Coordinator still NOT connected. Aborting."); }
                                            // The add is abandoned. The UI gets
                                            // FailedToAdd_NoCoordinator, and the in-progress flag
                                            // is cleared so the user can try again.
                                            demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator);
                                            bAddingNewSensor = false;
                                        }
                                    }
                                    #endregion
                                    #endregion
                                }
                            }
                            #region SensorOne: SingleSensorDataRequestedByUser
                            else if (workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser)
                            {
                                workerThreadReadProgress_SensorOne.SingleSensorDataRequestedByUser = false; //Must be reset here since HOST may call this method again!
                                #region RF error
                                // With no radio channel set, the single-sensor read cannot run.
                                // The coordinator must answer before the user can be prompted to
                                // pick a channel.
                                if (RADIO_CHANNEL == enumRF_USE_CHANNEL.ChannelNONE)
                                {
                                    // The synchronization only decides which of the two paths
                                    // runs. It does not retry.
                                    TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                    if (bCommandSuccessful)
                                    {
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser(): Radio ERROR => prompting user to select RF channel"); }
                                        // Reset before the error event fires, so the wait below
                                        // blocks until the UI stores a different decision.
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
                                        // The coordinator warning form is removed before the
                                        // radio-error event, so the channel prompt is not covered
                                        // by it.
                                        demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);
                                        demandAllSensorData_Input.serialPortSupervisor.Fire_RadioError(sender);

                                        // Polls every 250 ms until the user decides or the thread
                                        // is stopped. If the thread is stopped, the decision is
                                        // still NONE_EXIT and the else branch below runs.
                                        while (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT && workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                        {
                                            if (bDEBUG_WFC)
                                            {
                                                iDEBUG_Counter++;
                                                // Prints on the first pass, then resets the counter
                                                // to 5, so the next print comes after 95 more
                                                // passes, about 24 seconds at 250 ms.
                                                if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 100)
                                                {
                                                    System.Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: sleeps while waiting for user to select RF channel...");
                                                    iDEBUG_Counter = 5;
                                                }
                                            }
                                            // Called on every pass of the wait so the
                                            // verifying-radio form is kept closed while the
                                            // channel prompt is open.
                                            demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed);
                                            Thread.Sleep(250);
                                        }
                                        // Cleared so the separate ChangeRadioChannel branch does
                                        // not run the same change again on a later pass.
                                        workerThreadReadProgress_SensorOne.ChangeRadioChannel = false;
                                        // Only TRY_FIND_NEW_RF_CHANNEL starts a channel change.
                                        // Every other decision, including a wait ended by
                                        // shutdown, goes to the else branch.
                                        if (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.TRY_FIND_NEW_RF_CHANNEL)
                                        {
                                            // Uses the channel value the host stored in
                                            // RadioChannelValue, with every option flag false. The
                                            // outcome comes back in bCommandSuccessful.
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, false, false, false, false, false, ref sender, ref bCommandSuccessful);
                                            if (bCommandSuccessful)
                                            {
                                                // Completion is reported on both outcomes, so the UI
                                                // always learns how the change ended.
                                                demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, true);
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: ChangeRadioChannel() successful. Calling DASD() again."); }
                                                // Records the single-sensor request in the class
                                                // flag before the hand-off. The host flag was
                                                // already cleared at the top of this branch.
                                                bSingleSensorDataRequestedByUser = true;
                                                bSTOPmethod = true;
                                                // After a successful channel change, control passes
                                                // to DemandAllSensorData, not to
                                                // AutoReconnectDemandAllSensorData as on the
                                                // radio-OK path.
                                                DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                            }
                                            else
                                            {
                                                // On failure the request is dropped. The host must
                                                // raise SingleSensorDataRequestedByUser again to
                                                // retry.
                                                demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, false);
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: ChangeRadioChannel() failed. Going back to sleep."); }
                                            }

                                        }
                                        else
                                        {
                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser.ERROR_RF: User decided NOT to change RF channel. Going back to sleep."); }
                                            // Reset so a later radio error starts from the same
                                            // undecided state.
                                            workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
                                        }
                                    }
                                    else
                                    {
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.SingleSensorDataRequestedByUser(): Radio ERROR. Coordinator disconnected. Throwing CoordinatorNotRespondingException."); }
                                        // The coordinator is missing, so the radio prompt cannot
                                        // be offered. The loss is reported instead and the loop
                                        // continues.
                                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, new ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, true, false, false));
                                        demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                                    }
                                }

                                #endregion
                                else
                                {
                                    // Radio channel is set: the class flag records the
                                    // single-sensor request for the routine called below.
                                    bSingleSensorDataRequestedByUser = true;
                                    if (bDEBUG_WFC)
                                    {
                                        System.Console.WriteLine("\nWaitForCommand() _SensorOne.SingleSensorDataRequestedByUser entered. RF OK.");
                                        // Debug output shows which single sensor the host asked
                                        // for, read from SingleSensorOfWhichDataRequestedByUser.
                                        System.Console.WriteLine("\n _SensorOne.SingleSensorOfWhichDataRequestedByUser = " + workerThreadReadProgress_SensorOne.SingleSensorOfWhichDataRequestedByUser.ToString());
                                    }
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("===WaitForCommand.SingleSensorDataRequestedByUser entered"); }
                                    // Set before the hand-off so the loop ends when
                                    // AutoReconnectDemandAllSensorData returns.
                                    bSTOPmethod = true;
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("===WaitForCommand.SingleSensorDataRequestedByUser calls 'AutoReconnectDemandAllSensorData()'"); }
                                    // This path uses AutoReconnectDemandAllSensorData, unlike the
                                    // other hand-offs in this method, which all call
                                    // DemandAllSensorData.
                                    AutoReconnectDemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }
                            }
                            #endregion
                            #region SensorOne: Start reconnect to Coordinator
                            else if (workerThreadReadProgress_SensorOne.StartAutoReconnect)
                            {
                                #region Radio error
                                // Cleared first. A failed attempt below is therefore not retried
                                // until something raises StartAutoReconnect again.
                                workerThreadReadProgress_SensorOne.StartAutoReconnect = false;
                                // A radio error is redirected to the MakeSureSensorChainIsRunning
                                // branch. That branch handles the channel prompt and, when the
                                // channel is set, raises StartAutoReconnect again.
                                if (RADIO_CHANNEL == enumRF_USE_CHANNEL.ChannelNONE)
                                {
                                    workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = true;
                                }
                                    #region All sensors NOT installed => avoid stalling when User is exiting SW_Settings
                                else if (demandAllSensorData_Input.GetSensorOneIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorTwoIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorThreeIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorFourIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT && demandAllSensorData_Input.GetSensorFiveIs == enumTypeOfSensor.NOT_INSTALLED_SO_EXIT)
                                {
                                    // Only slots one to five are tested, so a configuration with
                                    // only slot six installed still reconnects. When all five are
                                    // NOT_INSTALLED_SO_EXIT, nothing is attempted and the loop
                                    // returns to idle.
                                    if (bDEBUG_WFC && iDEBUG_Counter >= 150)
                                    { System.Console.WriteLine("\nWaitForCommand._StartAutoReconnect: No sensors installed. Going back to sleep."); iDEBUG_Counter = 0; }
                                }
                                    #endregion
                                else
                                {
                                    // Reconnect attempt. Its result decides between the hand-off
                                    // and the coordinator-loss report below.
                                    TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                    // Debug output only. Failure messages are limited to one per
                                    // 500 counter steps.
                                    if (bDEBUG_WFC)
                                    {if (bCommandSuccessful)
                                         {System.Console.WriteLine("\nWFC._StartAutoReconnect(): TryToOpen..() successful. iBootupDetector = " + iBootupDetector);}
                                    else if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 500)
                                         {System.Console.WriteLine("\nWFC._StartAutoReconnect(): TryToOpen..() failed."); iDEBUG_Counter = 0;}
                                    }
                                #endregion
                                    if (bCommandSuccessful)
                                    {
                                        // Set before the hand-off so the loop ends when
                                        // DemandAllSensorData returns.
                                        bSTOPmethod = true;

                                        #region First call to DASD after FLASH has been written as part of reset to factory default settings
                                        // On exactly the second entry after iBootupDetector was
                                        // last 0, DemandAllSensorData is told to skip
                                        // RestoreEEPROM. For example, after the import branch
                                        // resets the counter, the next two entries give 1 and then
                                        // 2, and only the second sets DontCall_RestoreEEPROM.
                                        if (iBootupDetector == 2)
                                        {
                                            // The flag is set only here. It is never cleared in
                                            // this method.
                                            demandAllSensorData_Input.DontCall_RestoreEEPROM = true;
                                            if (bDEBUG_WFC || bDEBUG_SW_Settings)
                                            { System.Console.WriteLine("\nWFC._StartAutoReconnect(): iBootupDetector == 2, so skipping call to RestoreEEPROM()."); }
                                        }
                                        #endregion

                                        if (bDEBUG_WFC)
                                        {System.Console.WriteLine("\nWaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString());} 
                                        // Passes control to the streaming routine. WaitForCommand
                                        // returns once it comes back.
                                        DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    }
                                    else 
                                    {
                                        // The debug message is limited by the shared counter,
                                        // which is reset to 5 after printing.
                                        if (bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed)
                                        {if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 500)
                                         {System.Console.WriteLine("\nWaitForCommand.StartAutoReconnect(): Coordinator NOT connected. Calling DASD_ExitConfirmed() . bSTOPmethod = " + bSTOPmethod.ToString()); iDEBUG_Counter = 5;}
                                        }
                                        // The loss is reported to the supervisor. The loop then
                                        // continues, so idle passes follow until a new request
                                        // arrives.
                                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, new ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, true, false, false));
                                        // Confirms to the supervisor that no data loop is running
                                        // after the failed reconnect.
                                        demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                                    }
                                }
                            }
                            #endregion
                            #region SensorOne: Confirmed Sensor connection
                            else if (workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection)
                            {
                                // Clears the request and puts the worker back into a plain idle
                                // state. Nothing is sent to the devices, and the next pass falls
                                // through to idle unless another flag is set.
                                workerThreadReadProgress_SensorOne.StartAutoReconnectWhenConfirmedSensorConnection = false;
                                workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = false;
                                // EXIT_LOOP is the same mode the idle branch sets.
                                CurrentSensorMode = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensorMode.EXIT_LOOP;
                                // Cleared so the next add request runs
                                // CheckIfDirectSingleSensorLinkIsRunning again.
                                bDirectSingleSensorLinkRunning = false;

                                if (bDEBUG_WFC)
                                {
                                    System.Console.WriteLine("\nWaitForCommand() case _SensorOne.StartAutoReconnectWhenConfirmedSensorConnection entered");
                                    System.Console.WriteLine("\nWaitForCommand() just going to sleep. XX. To be updated."); //Mod 20090124
                                }
                            }
                            #endregion
                            #region SensorOne: A sensor of the chain deleted
                            else if (workerThreadReadProgress_SensorOne.ReStart_SensorDeleted)
                            {
                                // Cleared first so the deletion is handled once.
                                workerThreadReadProgress_SensorOne.ReStart_SensorDeleted = false;
                                // Removing a sensor invalidates the earlier confirmation of the
                                // original addresses. The flag is changed in memory and also
                                // written through mainMenuForm.ex, so both copies agree.
                                bAllOriginalSensorAdrPreviouslyConfirmedOK = false;
                                demandAllSensorData_Input.mainMenuForm.ex.Write_bAllOriginalSensorAdrPreviouslyConfirmedOK(false);
                                if (bDEBUG_WFC || bDEBUG_RestEEP)
                                { System.Console.WriteLine("\n� � WaitForCommand.ReStart_SensorDeleted():  Set 'bAllOriginalSensorAdrPreviouslyConfirmedOK = false' and stored to disk. � �"); }
                                // Uses SynchronizeCoordinator directly, which returns the result
                                // instead of setting bCommandSuccessful.
                                bCoordinatorSynchronized = SynchronizeCoordinator(ref workerThreadReadProgress_SensorOne);
                                if (bCoordinatorSynchronized)
                                {
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Coordinator connected "); }
                                    // Once bRequired3sensorsNOTinstalled is set, a deletion only
                                    // updates the definition and notifies the supervisor. No
                                    // stream is restarted and there is no hand-off.
                                    if (bRequired3sensorsNOTinstalled)
                                    {
                                        // Marks only the deleted slot as NOT_INSTALLED_SO_EXIT. An
                                        // unknown number changes no slot but the chain is still
                                        // republished below.
                                        switch (workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
                                        {
                                            case enumSensorNumber.One:
                                                demandAllSensorData_Input.GetSensorOneIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Two:
                                                demandAllSensorData_Input.GetSensorTwoIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Three:
                                                demandAllSensorData_Input.GetSensorThreeIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Four:
                                                demandAllSensorData_Input.GetSensorFourIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Five:
                                                demandAllSensorData_Input.GetSensorFiveIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Six:
                                                demandAllSensorData_Input.GetSensorSixIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            default:
                                                // Unknown slot numbers are only printed. No
                                                // exception is thrown.
                                                if (bDEBUG_WFC || bDEBUG_ExOnly)
                                                { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Exception. Unknown sensor number."); }
                                                break;
                                        }
                                        // All six slots are copied into the progress object so the
                                        // host sees the same definition as the worker.
                                        workerThreadReadProgress_SensorOne.SensorOneIs = demandAllSensorData_Input.GetSensorOneIs;
                                        workerThreadReadProgress_SensorOne.SensorTwoIs = demandAllSensorData_Input.GetSensorTwoIs;
                                        workerThreadReadProgress_SensorOne.SensorThreeIs = demandAllSensorData_Input.GetSensorThreeIs;
                                        workerThreadReadProgress_SensorOne.SensorFourIs = demandAllSensorData_Input.GetSensorFourIs;
                                        workerThreadReadProgress_SensorOne.SensorFiveIs = demandAllSensorData_Input.GetSensorFiveIs;
                                        workerThreadReadProgress_SensorOne.SensorSixIs = demandAllSensorData_Input.GetSensorSixIs;
                                        // Tells the supervisor the chain definition changed,
                                        // passing the six slot types just copied.
                                        demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(sender, workerThreadReadProgress_SensorOne.SensorOneIs, workerThreadReadProgress_SensorOne.SensorTwoIs, workerThreadReadProgress_SensorOne.SensorThreeIs, workerThreadReadProgress_SensorOne.SensorFourIs, workerThreadReadProgress_SensorOne.SensorFiveIs, workerThreadReadProgress_SensorOne.SensorSixIs);
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): bRequired3sensorsNOTinstalled. Going to sleep."); }
                                    }
                                    else if (workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE == enumSensorNumber.One || workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE == enumSensorNumber.Four || workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE == enumSensorNumber.Five)
                                    {
                                        // Reached only when slot One, Four or Five is deleted. The
                                        // chain is updated without talking to the sensors, and
                                        // bRequired3sensorsNOTinstalled is set afterwards.
                                        switch (workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
                                        {
                                            case enumSensorNumber.One:
                                                demandAllSensorData_Input.GetSensorOneIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Two:
                                                demandAllSensorData_Input.GetSensorTwoIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Three:
                                                demandAllSensorData_Input.GetSensorThreeIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Four:
                                                demandAllSensorData_Input.GetSensorFourIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Five:
                                                demandAllSensorData_Input.GetSensorFiveIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            case enumSensorNumber.Six:
                                                demandAllSensorData_Input.GetSensorSixIs = enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                                break;
                                            default:
                                                if (bDEBUG_WFC || bDEBUG_ExOnly)
                                                { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Exception 31d. Unknown sensor number."); }
                                                break;
                                        }
                                        // Same republish step as the first sub-branch: copy the
                                        // six slots, then notify the supervisor.
                                        workerThreadReadProgress_SensorOne.SensorOneIs = demandAllSensorData_Input.GetSensorOneIs;
                                        workerThreadReadProgress_SensorOne.SensorTwoIs = demandAllSensorData_Input.GetSensorTwoIs;
                                        workerThreadReadProgress_SensorOne.SensorThreeIs = demandAllSensorData_Input.GetSensorThreeIs;
                                        workerThreadReadProgress_SensorOne.SensorFourIs = demandAllSensorData_Input.GetSensorFourIs;
                                        workerThreadReadProgress_SensorOne.SensorFiveIs = demandAllSensorData_Input.GetSensorFiveIs;
                                        workerThreadReadProgress_SensorOne.SensorSixIs = demandAllSensorData_Input.GetSensorSixIs;
                                        demandAllSensorData_Input.serialPortSupervisor.SensorChainDefinitionAltered(sender, workerThreadReadProgress_SensorOne.SensorOneIs, workerThreadReadProgress_SensorOne.SensorTwoIs, workerThreadReadProgress_SensorOne.SensorThreeIs, workerThreadReadProgress_SensorOne.SensorFourIs, workerThreadReadProgress_SensorOne.SensorFiveIs, workerThreadReadProgress_SensorOne.SensorSixIs);
                                        // From now on every deletion takes the first sub-branch.
                                        // This method never clears the flag.
                                        bRequired3sensorsNOTinstalled = true;
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Sensor#1, sensor#4 or sensor#5 just deleted. Going to sleep."); }
                                    }
                                    else
                                    {
                                        // Any other slot goes through the device path. The port is
                                        // reopened and synchronized, and the stream is started
                                        // only if that worked.
                                        TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        if (bCommandSuccessful)
                                        { StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful); }
                                        else
                                        { if (bDEBUG_WFC) { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): TryToOpenPortAndSynchCoordinator() failed."); } }
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): calls DeleteSensor2or3or6FromChain() "); }
                                        // DeleteSensor2or3or6FromChain returns its outcome in
                                        // bCommandSuccessful and the coordinator state in
                                        // bCoordinatorConnected_ClassVar. Those two values pick
                                        // one of the three outcomes below.
                                        DeleteSensor2or3or6FromChain(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref bCoordinatorConnected_ClassVar, ref sender, ref bCommandSuccessful);
                                        if (bCommandSuccessful)
                                        {
                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): DeleteSensor2or3or6FromChain() successful."); }
                                            // Set before the hand-off so the loop ends after
                                            // DemandAllSensorData returns.
                                            bSTOPmethod = true;
                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString()); }
                                            DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                        }
                                        else if (bCoordinatorConnected_ClassVar)
                                        {
                                            // The deletion failed but the coordinator answers, so
                                            // nothing is reported and the thread stays idle.
                                            if (bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed)
                                            { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): DeleteSensor2or3or6FromChain() failed. Coordinator however connected. Going to sleep."); }
                                        }
                                        else
                                        {
                                            if (bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed)
                                            { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): DeleteSensor2or3or6FromChain() failed. Coordinator disconnected. Calling DASD_ExitConfirmed()"); }
                                            // Deletion failed and the coordinator is gone: the
                                            // loss is reported as in the other branches.
                                            demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, new ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, true, false, false));
                                            demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                                        }
                                    }
                                }
                                else // => if (!bCoordinatorSynchronized)
                                {
                                    // Coordinator not synchronized: the deleted slot is marked in
                                    // demandAllSensorData_Input only. The progress object is not
                                    // updated and SensorChainDefinitionAltered is not called on
                                    // this path.
                                    switch (workerThreadReadProgress_SensorOne.SensorNumber_To_DELETE)
                                    {
                                        case enumSensorNumber.One:
                                            demandAllSensorData_Input.GetSensorOneIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                            break;
                                        case enumSensorNumber.Two:
                                            demandAllSensorData_Input.GetSensorTwoIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                            break;
                                        case enumSensorNumber.Three:
                                            demandAllSensorData_Input.GetSensorThreeIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                            break;
                                        case enumSensorNumber.Four:
                                            demandAllSensorData_Input.GetSensorFourIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                            break;
                                        case enumSensorNumber.Five:
                                            demandAllSensorData_Input.GetSensorFiveIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                            break;
                                        case enumSensorNumber.Six:
                                            demandAllSensorData_Input.GetSensorSixIs = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensor.NOT_INSTALLED_SO_EXIT;
                                            break;
                                        default:
                                            // Unknown slot numbers are only printed, as in the
                                            // other switches.
                                            if (bDEBUG_WFC || bDEBUG_ExOnly)
                                            { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Exception 45w. Unknown sensor number."); }
                                            break;
                                    }
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("\nWaitForCommand.ReStart_SensorDeleted(): Coordinator disconnected. Sensor chain def of 'demandAllSensorData_Input' updated."); }
                                }
                            }
                            #endregion
                            #region SensorOne: A sensor added to the chain
                            else if (workerThreadReadProgress_SensorOne.ReStart_SensorAdded)
                            {
                                // Cleared first so one request produces one add attempt.
                                workerThreadReadProgress_SensorOne.ReStart_SensorAdded = false;
                                // Marks an add as in progress. Each outcome below either clears it
                                // or keeps it for the streaming routine.
                                bAddingNewSensor = true;
                                if (bDEBUG_ANS)
                                { System.Console.WriteLine("WaitForCommand.ReStart_SensorAdded: 'bAddingNewSensor' set to 'true'"); }

                                #region Synchronize Coordinator if Port is not initialized
                                // The port and coordinator are prepared before the chain is
                                // changed. Only the success flag is kept, in
                                // bCoordinatorSynchronized.
                                TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                { bCoordinatorSynchronized = true; } else { bCoordinatorSynchronized = false;}
                                // As in the first-sensor add, the warning form is removed and
                                // AddingSensor is shown whatever the sync result was.
                                demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);
                                demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);
                                // The stream starts only after a successful sync. The add below
                                // runs even when the sync failed, and its
                                // bCoordinatorConnected_ClassVar result covers that case.
                                if (bCoordinatorSynchronized)
                                {StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);}
                                else
                                { if (bDEBUG_WFC) { System.Console.WriteLine("\nWaitForCommand(): TryToOpenPortAndSynchCoordinator() failed."); } }
                                #endregion
                                if (bDEBUG_WFC)
                                { System.Console.WriteLine("\nWaitForCommand(): ReStart_SensorAdded. Calling 'CheckIfDirectSingleSensorLinkIsRunning()'."); }
                                // The check runs only while the class flag is false. A successful
                                // check leaves it false and a failed check sets it true, so later
                                // adds skip the check until something clears the flag.
                                if (!bDirectSingleSensorLinkRunning)
                                {
                                    CheckIfDirectSingleSensorLinkIsRunning(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref bCoordinatorConnected_ClassVar, ref sender, ref bCommandSuccessful);
                                    if (bCommandSuccessful == true)
                                    { bDirectSingleSensorLinkRunning = false; }
                                    else
                                    { bDirectSingleSensorLinkRunning = true; }
                                }
                                if (bDEBUG_WFC)
                                { System.Console.WriteLine("\nWaitForCommand(): ReStart_SensorAdded. bDirectSingleSensorLinkRunning = " + bDirectSingleSensorLinkRunning.ToString()); }
                                if (bDEBUG_WFC)
                                { System.Console.WriteLine("\nWaitForCommand(): ReStart_SensorAdded. Calling 'AddNewSensorToChainOrReplaceExisting()'."); }
                                // Adds or replaces the requested sensor. As with the deletion,
                                // bCommandSuccessful and bCoordinatorConnected_ClassVar select one
                                // of three outcomes.
                                AddNewSensorToChainOrReplaceExisting(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref bCoordinatorConnected_ClassVar, ref sender, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    if (bDEBUG_WFC)
                                    {
                                        System.Console.WriteLine("`   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `");
                                        System.Console.WriteLine("WaitForCommand(): AddNewSensorToChainOrReplaceExisting() successful.");
                                        System.Console.WriteLine("WaitForCommand(): Setting 'bAddingNewSensor_JustExecutedOK' = true");
                                        System.Console.WriteLine("`   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `   `");
                                    }
                                    // Set only after a first-attempt success. The retry success
                                    // path below does not set it.
                                    bAddingNewSensor_JustExecutedOK = true;
                                    // The UI is told the add worked before bAddingNewSensor is
                                    // cleared and control moves on.
                                    demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded);
                                    bAddingNewSensor = false;
                                    bSTOPmethod = true;
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("===WaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString()); }
                                    // Passes control to the streaming routine with the new chain
                                    // in place.
                                    DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }
                                else if (bCoordinatorConnected_ClassVar)
                                {
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed, but Coordinator connected. Going to sleep."); }
                                    // The sensor did not answer while the coordinator did, so the
                                    // UI is told the sensor is dead and the thread stays idle.
                                    demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead);
                                    bAddingNewSensor = false; //20080324 Always facilitate for user to perform a new attempt
                                }
                                else
                                {
                                    if (bDEBUG_WFC || bDEBUG_DASD_ExitConfirmed)
                                    { System.Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed. Coordinator disconnected. Calling DASD_ExitConfirmed()"); }
                                    // The coordinator was lost during the add: the loss is
                                    // reported before waiting for a reconnect.
                                    demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, new ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, true, false, false));
                                    demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();

                                    #region Reconnect to Coordinator
                                    // Same wait as in the first-sensor add: 500 ms steps until
                                    // StartAutoReconnect is raised or the thread stops.
                                    while (workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution && !workerThreadReadProgress_SensorOne.StartAutoReconnect && !bSTOPmethod)
                                    {
                                        if (bDEBUG_WFC)
                                        {
                                            iDEBUG_Counter++;
                                            // With debugging on, prints about every 300 passes,
                                            // roughly 150 seconds.
                                            if (iDEBUG_Counter >= 300)
                                            { System.Console.WriteLine("\nWaitForCommand().ReStart_SensorAdded: Sleeping while waiting for Coordinator"); iDEBUG_Counter = 0; }
                                        }

                                        Thread.Sleep(500);
                                    }
                                    #region Coordinator Connected
                                    // Skipped when the wait ended because the thread is stopping.
                                    if (workerThreadReadProgress_SensorOne.StartAutoReconnect)
                                    {
                                        // StartAutoReconnect is not cleared here either, so a
                                        // failure below leaves it set for the reconnect branch.
                                        TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                        if (bCommandSuccessful)
                                        {
                                            // On the retry the stream starts before the warning
                                            // form and AddingSensor state are updated, the
                                            // opposite order from the first attempt.
                                            StartStream(false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                            demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);
                                            demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.AddingSensor);

                                            // Exactly one retry of the add. Its result replaces
                                            // the StartStream result in bCommandSuccessful.
                                            AddNewSensorToChainOrReplaceExisting(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref bCoordinatorConnected_ClassVar, ref sender, ref bCommandSuccessful);
                                            if (bCommandSuccessful)
                                            {
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() successful the 2nd time."); }
                                                // Retry succeeded: the UI is told, the in-progress
                                                // flag is cleared, and control passes to the
                                                // streaming routine.
                                                demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.SensorSuccessfullyAdded);
                                                bAddingNewSensor = false;
                                                bSTOPmethod = true;
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("===WaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString()); }
                                                DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                            }
                                            else if (bCoordinatorConnected_ClassVar)
                                            {
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed the 2nd time, but Coordinator connected. Going to sleep."); }
                                                // The retry failed with the coordinator present, so
                                                // the sensor is reported dead.
                                                demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_SensorIsDead);
                                                bAddingNewSensor = false;
                                            }
                                            else
                                            {
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand(): AddNewSensorToChainOrReplaceExisting() failed the 2nd time becuase Coordinator disconnected again. Going to sleep."); }
                                                // The coordinator was lost again during the retry.
                                                // The add is abandoned without another
                                                // coordinator-loss report.
                                                demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator);
                                                bAddingNewSensor = false;
                                            }
                                        }
                                        else
                                        {
                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("\nWaitForCommand().ReStart_SensorAdded: Coordinator still NOT connected. Going to sleep."); }
                                            // No coordinator after the reconnect request: the add
                                            // is abandoned and the UI is told.
                                            demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.FailedToAdd_NoCoordinator);
                                            bAddingNewSensor = false;
                                        }
                                    }
                                    #endregion
                                    #endregion
                                }
                            }
                            #endregion
                            #region SensorOne: Switch or change RF channel => MakeSureSensorChainIsRunning
                            else if (workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning)
                            {
                                // The host flag is cleared and the class flag
                                // bMakeSureSensorChainIsRunning is set. This method never clears
                                // the class flag.
                                workerThreadReadProgress_SensorOne.MakeSureSensorChainIsRunning = false;
                                bMakeSureSensorChainIsRunning = true;
                                // Dumps the six slot types only when the shared counter has
                                // reached 200.
                                if (bDEBUG_WFC && iDEBUG_Counter >= 200)
                                {
                                    System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning(): entered with");
                                    System.Console.WriteLine("WaitForCommand(): _Input.GetSensorOneIs = " + demandAllSensorData_Input.GetSensorOneIs.ToString());
                                    System.Console.WriteLine("WaitForCommand(): _Input.GetSensorTwoIs = " + demandAllSensorData_Input.GetSensorTwoIs.ToString());
                                    System.Console.WriteLine("WaitForCommand(): _Input.GetSensorThreeIs = " + demandAllSensorData_Input.GetSensorThreeIs.ToString());
                                    System.Console.WriteLine("WaitForCommand(): _Input.GetSensorFourIs = " + demandAllSensorData_Input.GetSensorFourIs.ToString());
                                    System.Console.WriteLine("WaitForCommand(): _Input.GetSensorFiveIs = " + demandAllSensorData_Input.GetSensorFiveIs.ToString());
                                    System.Console.WriteLine("WaitForCommand(): _Input.GetSensorSixIs = " + demandAllSensorData_Input.GetSensorSixIs.ToString());
                                }
                                #region Radio error
                                // Same radio-error handling as the single-sensor branch, except
                                // that a successful channel change hands control to
                                // DemandAllSensorData without setting
                                // bSingleSensorDataRequestedByUser.
                                if (RADIO_CHANNEL == enumRF_USE_CHANNEL.ChannelNONE)
                                {
                                    TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                    if (bCommandSuccessful)
                                    {
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning(): Radio ERROR => prompting user to select RF channel"); }
                                        // Reset before the error event so the wait blocks until
                                        // the UI stores a new decision.
                                        workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
                                        demandAllSensorData_Input.serialPortSupervisor.Fire_KillCoordinatorWarningForm(sender);
                                        demandAllSensorData_Input.serialPortSupervisor.Fire_RadioError(sender);

                                        // Polls every 250 ms until the user decides or the thread
                                        // is stopped. The verifying-radio form is kept closed on
                                        // each pass.
                                        while (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT && workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution)
                                        {
                                            if (bDEBUG_WFC)
                                            {
                                                iDEBUG_Counter++;
                                                // Prints first, then resets the counter to 5, so the
                                                // next print comes about 95 passes, about 24
                                                // seconds, later.
                                                if (iDEBUG_Counter == 1 || iDEBUG_Counter >= 100)
                                                {
                                                    System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: sleeps while waiting for user to select RF channel...");
                                                    iDEBUG_Counter = 5;
                                                }
                                            }
                                            demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed);
                                            Thread.Sleep(250);
                                        }

                                        // Cleared so the ChangeRadioChannel branch does not repeat
                                        // this change on a later pass.
                                        workerThreadReadProgress_SensorOne.ChangeRadioChannel = false;
                                        if (workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo == enumRF_Switch_Failed_UserDecidedTo.TRY_FIND_NEW_RF_CHANNEL)
                                        {
                                            // Uses the host's RadioChannelValue, with all option
                                            // flags false, the same as in the other channel-change
                                            // calls.
                                            ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, false, false, false, false, false, ref sender, ref bCommandSuccessful);

                                            if (bCommandSuccessful)
                                            {
                                                demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, true);
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: ChangeRadioChannel() successful. Calling DASD() again."); }
                                                // Set before the hand-off so the loop ends once
                                                // DemandAllSensorData returns.
                                                bSTOPmethod = true;
                                                DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                            }
                                            else
                                            {
                                                // The failure is reported and the request is
                                                // dropped. The loop continues in idle.
                                                demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, false);
                                                if (bDEBUG_WFC)
                                                { System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: ChangeRadioChannel() failed. Going back to sleep."); }
                                            }

                                        }
                                        else
                                        {
                                            if (bDEBUG_WFC)
                                            { System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning.ERROR_RF: User decided NOT to change RF channel. Going back to sleep."); }
                                            // Reset so the next radio error starts undecided.
                                            workerThreadReadProgress_SensorOne.RF_Switch_Failed_UserDecidedTo = enumRF_Switch_Failed_UserDecidedTo.NONE_EXIT;
                                        }
                                    }
                                    else
                                    {
                                        // The debug message resets the counter to 0 after
                                        // printing.
                                        if (bDEBUG_WFC && iDEBUG_Counter >= 200)
                                        { System.Console.WriteLine("\nWaitForCommand.MakeSureSensorChainIsRunning(): Radio ERROR. Coordinator disconnected. Throwing CoordinatorNotRespondingException."); iDEBUG_Counter = 0; }
                                        // The coordinator is missing, so the user cannot be
                                        // prompted. The loss is reported instead.
                                        demandAllSensorData_Input.serialPortSupervisor.GetWrokerThreadExceptionArgs(sender, new ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.WorkerThreadException(iNumberOfBytesRead, DummyReadArrayByte1, DummyReadArrayByte2, DummyReadArrayByte3, DummyReadArrayByte4, -1, false, false, false, true, false, false));
                                        demandAllSensorData_Input.serialPortSupervisor.DASD_ExitConfirmed();
                                    }
                                }
                                #endregion
                                else
                                {
                                    // Only bExitAndRestartDASD, GO_AddFirstSensor and
                                    // SingleSensorDataRequestedByUser come before the
                                    // StartAutoReconnect branch, so unless one of them is set it
                                    // runs on the very next pass.
                                    workerThreadReadProgress_SensorOne.StartAutoReconnect = true; //So as to reuse the StartAutoReconnect code!!!!
                                }
                            }
                            #endregion
                            #region SensorOne: Change RF channel 
                            else if (workerThreadReadProgress_SensorOne.ChangeRadioChannel)
                            {
                                    // Cleared first so one request produces one change attempt.
                                    workerThreadReadProgress_SensorOne.ChangeRadioChannel = false;
                                    if (bDEBUG_WFC)
                                    { System.Console.WriteLine("\nWaitForCommand.ChangeRadioChannel entered"); }
                                    // The synchronization result is overwritten by the
                                    // ChangeRadioChannel call that follows, so only the channel
                                    // change decides the outcome.
                                    TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);

                                    // The new channel is taken from RadioChannelValue, which the
                                    // host sets together with the ChangeRadioChannel flag.
                                    ChangeRadioChannel(workerThreadReadProgress_SensorOne.RadioChannelValue, false, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, false, false, false, false, false, false, ref sender, ref bCommandSuccessful);
                                    if (bCommandSuccessful)
                                    {
                                        // On success the UI is notified and the streaming routine
                                        // is restarted on the new channel.
                                        demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, true);
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.ChangeRadioChannel: ChangeRadioChannel() successful. Calling DASD() again."); }
                                        bSTOPmethod = true;
                                        DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                    }
                                    else
                                    {
                                        // On failure the UI is notified and the loop returns to
                                        // idle. The host must raise the flag again to retry.
                                        demandAllSensorData_Input.serialPortSupervisor.Fire_ChangeRFChannelComplete(sender, false);
                                        if (bDEBUG_WFC)
                                        { System.Console.WriteLine("\nWaitForCommand.ChangeRadioChannel: ChangeRadioChannel() failed. Going back to sleep."); }
                                    }
                                }
                            #endregion
                            #region SensorOne: Import sensor chain from Coordinator
                            else if (workerThreadReadProgress_SensorOne.ImportSensorChainFromCoordinator)
                            {
                                // Cleared first so the import runs once per request.
                                workerThreadReadProgress_SensorOne.ImportSensorChainFromCoordinator = false;
                                if (bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
                                {
                                    if (workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator)
                                    { System.Console.WriteLine("\nWFC calls ImportSensorChainFromCoordinator() -sensor#2 included"); }
                                    else
                                    { System.Console.WriteLine("\nWFC calls ImportSensorChainFromCoordinator() -sensor#2 NOT included"); }
                                }
                                // Whether sensor #2 is included is passed straight through from
                                // ImportSensorTwoFromCoordinator. The result comes back in
                                // bCommandSuccessful.
                                ImportSensorChainFromCoordinator(workerThreadReadProgress_SensorOne.ImportSensorTwoFromCoordinator, ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref bCommandSuccessful);
                                // The import result is reported on both outcomes, before any
                                // hand-off.
                                demandAllSensorData_Input.serialPortSupervisor.ResultOfImportingSensorChain(sender, bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    bSTOPmethod = true;
                                    if (bDEBUG_WFC || bDEBUG_ImpChainFromCoord)
                                    { System.Console.WriteLine("===WaitForCommand(): ImportSensorChainFromCoordinator() successful."); System.Console.WriteLine("===WaitForCommand() calls DemandAllSensorData(). bSTOPmethod = " + bSTOPmethod.ToString()); }
                                    // Resets the entry counter, so the second WaitForCommand entry
                                    // after this import has iBootupDetector == 2 and skips
                                    // RestoreEEPROM.
                                    iBootupDetector = 0;
                                    // Control passes to the streaming routine only after a
                                    // successful import. A failed import stays in the loop.
                                    DemandAllSensorData(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                                }
                            }
                            #endregion
                            #region SensorOne: Configure SW
                            else if (workerThreadReadProgress_SensorOne.SensorSoftwareChangeRequiredByUser)
                            {
                                // Cleared first so CONFIG_SW runs once per request.
                                workerThreadReadProgress_SensorOne.SensorSoftwareChangeRequiredByUser = false;
                                if (bDEBUG_WFC)
                                { System.Console.WriteLine("````````````````````````````````````````````````````````"); System.Console.WriteLine("===WaitForCommand(): calls CONFIGURE_SW()."); System.Console.WriteLine("````````````````````````````````````````````````````````"); }
                                // bSTOPmethod stays false, so after CONFIG_SW returns the loop
                                // carries on and serves the next flag or idles.
                                CONFIG_SW(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender);
                            }
                            #endregion
                            #region SensorOne: Simple check if coordinator is connected
                            else if (workerThreadReadProgress_SensorOne.CheckIfCoordinatorIsConnected)
                            {
                                // Cleared first so one request gives one check.
                                workerThreadReadProgress_SensorOne.CheckIfCoordinatorIsConnected = false;
                                if (bDEBUG_WFC)
                                { System.Console.WriteLine("`   `   `   `   `   `   `   `   `   `   `   `   `"); System.Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): entered to get SN_Coord"); System.Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): calls TryToOpenPortAndSynchCoordinator()..."); }
                                // A successful synchronization is treated as proof that the
                                // coordinator is connected. SN_Coordinator is then read for the
                                // event below.
                                TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                if (bCommandSuccessful)
                                {
                                    if (bDEBUG_WFC)
                                    {
                                        System.Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): Coord is connected. OK.");
                                        // Prints each element of SN_Coordinator in hexadecimal,
                                        // based on the array's first-dimension length.
                                        for (int i = 0; i < SN_Coordinator.GetLength(0); i++)
                                        { System.Console.WriteLine(" SN_Coordinator[" + i.ToString() + "] = {0:X}", SN_Coordinator[i]); }
                                        System.Console.WriteLine("");
                                    }
                                    // Only the success case fires an event. A missing coordinator
                                    // is only printed in debug mode.
                                    demandAllSensorData_Input.serialPortSupervisor.Fire_CoordinatorNowConnected(sender, SN_Coordinator);
                                }
                                else if (bDEBUG_WFC)
                                { System.Console.WriteLine("\nWFC.CheckIfCoordinatorIsConnected(): Coord is NOT connected."); }
                            }
                            #endregion
                            #region SensorOne: idle - sleep
                            else
                            {
                                // Idle: the per-session state is reset, the port is closed if
                                // open, and synchronization is attempted again. While no flag is
                                // set this repeats roughly every 500 ms plus the time the calls
                                // take.
                                workerThreadReadProgress_SensorOne.IdentifyNonRespondingSensors = false;
                                // EXIT_LOOP is the same mode the confirmed-connection branch sets.
                                CurrentSensorMode = ZalriVia.Sensor.SerialPortIO.WorkerThread_SerialPortMethodsIO.enumTypeOfSensorMode.EXIT_LOOP;
                                bDirectSingleSensorLinkRunning = false;
                                // Checked first so the port is only closed when it is actually
                                // open.
                                if (_serialPort.IsOpen)
                                {
                                    CloseSerialPort();
                                }

                                // Makes sure the verifying-radio form is closed while the worker
                                // is idle.
                                demandAllSensorData_Input.serialPortSupervisor.VerifyingRadio(sender, enumReasonForReconfiguringOrVerifyingSensorChain.MakeSure_VerifyingRadioForm_IsClosed);

                                // The result is not used in this branch. Only the state the helper
                                // leaves behind carries over to the next pass.
                                TryToOpenPortAndSynchCoordinator(ref demandAllSensorData_Input, ref workerThreadReadProgress_SensorOne, ref sender, ref bCommandSuccessful);
                                if (bDEBUG_WFC && iDEBUG_Counter >= 800)
                                { System.Console.WriteLine("\nWaitForCommand() sleeps. bSTOPmethod = " + bSTOPmethod.ToString()); iDEBUG_Counter = 0;} 
                                // Sets the idle polling rate: a flag raised by the host is seen
                                // within about half a second plus the time of the calls above.
                                Thread.Sleep(500);
                            }
                            #endregion
                        }
                }
                // Reached when the loop ends without a hand-off, that is when
                // ContinueWorkerThreadExecution went false, so the supervisor is told the worker
                // thread is finishing.
                if (!bSTOPmethod)
                {
                    if (bDEBUG_WFC)
                    { System.Console.WriteLine("\nWaitForCommand() calls serialPortSupervisor.WorkerThread_ExitConfirmed()"); }
                    demandAllSensorData_Input.serialPortSupervisor.WorkerThread_ExitConfirmed();
                }

                // Closes the port only on shutdown. After a hand-off with the thread still
                // running, the port is left as the callee left it.
                if ((!workerThreadReadProgress_SensorOne.ContinueWorkerThreadExecution) && _serialPort.IsOpen)
                { CloseSerialPort(); }
            }
            catch (Exception ex)
            {
                // Any exception ends the method. It is only printed when debugging is on; the port
                // is closed and the supervisor receives the exit confirmation on this path.
                ex.ToString();
                // Exception details appear only with WaitForCommand or exception-only debugging
                // enabled.
                if (bDEBUG_WFC || bDEBUG_ExOnly)
                {
                    System.Console.WriteLine("\nWaitForCommand(): Exception ");
                    System.Console.WriteLine(ex.ToString());
                }

                // Checks for null before IsOpen so a missing port object does not throw a second
                // time inside the handler.
                if (_serialPort != null && _serialPort.IsOpen)
                { CloseSerialPort(); }
                // The exit is confirmed even when a hand-off was in progress when the exception
                // was thrown, so the supervisor is never left waiting.
                demandAllSensorData_Input.serialPortSupervisor.WorkerThread_ExitConfirmed();
            }
        }
    }
}
