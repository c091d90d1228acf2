/*
 * Brings up a GNSS rover (a simulator in demo or 2D mode, otherwise the real device) and then
 * applies the stored position-system settings to it. A thread-pool worker waits for the
 * coordinator serial port to settle and starts asynchronous initialisation with the stored SIM
 * PIN. The completion callback turns the result into a Status value and, on success, runs
 * SetSettingsGPS on that same thread. SetSettingsGPS waits for cellular registration, dials a RAS
 * internet link, syncs with the office database, configures an NTRIP caster or a UHF base radio,
 * and finally enables NMEA output and stores the settings. The status field is shared state that
 * is rewritten at each of these stages.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.Xml.Schema;
using ZalriVia.GnssPositioning;
using ZalriVia;
using ZalriVia.GnssPositioning.Ntrip;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Sensor;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes {
    /// <summary>
    /// One controller owns one rover for its lifetime. Most methods reach the rover through
    /// mainMenuForm.zalriViaGNSSController rather than through this instance's field, so the two
    /// paths refer to the same rover only when the form holds this controller.
    /// </summary>
    internal class ZalriVia_GNSS_Controller {

        /// <summary>
        /// Becomes true only after every office step in MakeInternetConnection has run. It is reset
        /// to false at the start of that block and again on any exception there. It does not show
        /// whether the office credentials were accepted.
        /// </summary>
        private bool connectedDPOffice;
        internal bool ConnectedDPOffice {
            get { return connectedDPOffice; }
            set { connectedDPOffice = value; }
        }

        /// <summary>
        /// Progress and result of initialisation, settings, internet and NTRIP setup. It is written
        /// from the thread-pool worker and the initialisation callback with no locking.
        /// </summary>
        internal ZalriVia_GNSS_Controller.Status status;
        /// <summary>
        /// Created in the constructor. It is hooked to events and given calibration values in
        /// SetSettingsGPS, and disposed in Dispose before the rover.
        /// </summary>
        internal ZalriViaGNSSAccelrometer zalriViaGNSSAccelrometer;

        /// <summary>
        /// Copied from the bFromSetupIncoming argument on each MakeInternetConnection call. When
        /// true, SetSettingsGPS skips starting NTRIP. The value persists until the next call, so a
        /// pass in which registration fails keeps whatever the previous call left.
        /// </summary>
        private bool bFromSetup;
        /// <summary>
        /// Makes the serial port on the rover's data output be set up on the first SetSettingsGPS
        /// call only. Later calls reuse that port.
        /// </summary>
        private bool bSerialPortSet = false;
        /// <summary>
        /// Re-entrancy guard for SetSettingsGPS. A call that arrives while another is running does
        /// nothing at all; it is neither queued nor retried.
        /// </summary>
        internal bool bSettingGPSSettings = false;
        
#region InitialisingCoordinator
        internal IGnssRover rover;
        internal GPS_InformationClass gpsInformationClass;
        
        private MainMenuForm mainMenuForm;

        /// <summary>
        /// Set only in the success branch of InitializedCallback, meaning the rover was found and
        /// the PIN step did not fail.
        /// </summary>
        internal bool bInitialOK = false;
        /// <summary>
        /// Signals that initialisation has ended, whether it succeeded or failed. On success it is
        /// set only after the whole SetSettingsGPS sequence has finished. It is also set when
        /// exceptions occur during network registration or while setting the APN.
        /// </summary>
        internal bool bResultReturnedInitialisation = false;

        /// <summary>
        /// Holds the raw pair returned by EndInitialize. The PIN checks rewrite only a local copy,
        /// so a PIN failure appears here as RoverFound while status is PinError.
        /// </summary>
        internal KeyValuePair<GnssRoverComponent,GnssRoverInitializeResult> InitialisationResult = new KeyValuePair<GnssRoverComponent,GnssRoverInitializeResult>();

        /// <summary>
        /// Returns before any hardware work is done. Initialisation runs later on a thread-pool
        /// thread, and status starts as Starting until the callback changes it.
        /// </summary>
        internal ZalriVia_GNSS_Controller(GPS_InformationClass gpsInformationClassIncoming,MainMenuForm mainMenuFormIncoming) {
            status = Status.Starting;
            mainMenuForm = mainMenuFormIncoming;
            zalriViaGNSSAccelrometer = new ZalriViaGNSSAccelrometer(mainMenuForm);
            gpsInformationClass = gpsInformationClassIncoming;
            if (UsefulBoolMethods.IsDemoOr2D(mainMenuForm.gpsOrRegularModeEnum)) {
                rover = new GnssRoverSimulator();
            }
            else {
                rover = new GnssRover();
            }
            // The work is queued so the constructor does not block while the coordinator port is
            // still unopened.
            ThreadPool.QueueUserWorkItem(InitialiseWhenReady);
        }

        private void InitialiseWhenReady(object stateInfo) {
            try {
                // Polls every 100 ms with no timeout until the coordinator port leaves
                // NotYetOpened, so this worker waits indefinitely if the port never changes state.
                while (mainMenuForm.coordStatus == SerialPortMethods.CoordinatorStatus.NotYetOpened) {
                    Thread.Sleep(100);
                }
                // If the port ended in any state other than Opened, this raises
                // skipWhileRoverInitialising and waits on notGoingFurtherOK. InitializedCallback
                // clears the flag again once EndInitialize returns.
                if (mainMenuForm.coordStatus != SerialPortMethods.CoordinatorStatus.Opened) {
                    SerialPortMethods.skipWhileRoverInitialising = true;
                    while (SerialPortMethods.notGoingFurtherOK == false) {
                        Thread.Sleep(100);
                    }
                }
                // The stored PIN is passed only if it passes IsPinOK and at least one position
                // system exists; otherwise null is passed. Whatever is passed comes back as
                // ar.AsyncState in InitializedCallback.
                if (UsefulBoolMethods.IsPinOK(mainMenuForm.ex.ReadSimPin(mainMenuForm.ex.ReadCurrentPositioningSystem())) && mainMenuForm.ex.GetAllPositionSystemNames().Length > 0) {
                    rover.BeginInitialize(InitializedCallback, mainMenuForm.ex.ReadSimPin(mainMenuForm.ex.ReadCurrentPositioningSystem()));
                }
                else {
                    rover.BeginInitialize(InitializedCallback, null);
                }
            }
            catch (Exception exceptionZalriVia) {
                // An exception here is only logged. No callback follows, so status stays Starting
                // and bResultReturnedInitialisation stays false.
                UseFulIOMethods.WriteExceptionLogToDisk(exceptionZalriVia, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
            }
        }
        /// <summary>
        /// Runs when rover initialisation completes. It turns the result into a Status value and,
        /// on success, applies all settings on this same thread.
        /// </summary>
        private void InitializedCallback(IAsyncResult ar) {
            try {
                KeyValuePair<GnssRoverComponent, GnssRoverInitializeResult> initialisationResult = rover.EndInitialize(ar);
                // Clears the flag raised in InitialiseWhenReady before any outcome is examined, so
                // the serial-port code is released on both failure and success.
                SerialPortMethods.skipWhileRoverInitialising = false;
                InitialisationResult = initialisationResult;
                // The PIN is checked only for RoverFound, and only when the SIM is not already
                // Ready. Rewriting the local pair to Error sends the flow into the failure branch
                // below.
                if (initialisationResult.Value == GnssRoverInitializeResult.RoverFound) {//when it has checked PIN
                    //first validate the PIN properly.
                    if (rover.SimPinAuthentication != SimPinAuthentication.Ready) {
                        try {
                            // An empty PIN is treated as a PinError at once, without asking the
                            // rover to try it.
                            if ((string)ar.AsyncState == string.Empty) {
                                status = Status.PinError;
                                initialisationResult = new KeyValuePair<GnssRoverComponent, GnssRoverInitializeResult>(initialisationResult.Key, GnssRoverInitializeResult.Error);//so that we stop here
                            }
                            else {
                                rover.SetSimPinAuthentication((string)ar.AsyncState);
                            }
                        }
                        catch (SimPinAuthenticationException) {
                            status = Status.PinError;
                            initialisationResult = new KeyValuePair<GnssRoverComponent, GnssRoverInitializeResult>(initialisationResult.Key, GnssRoverInitializeResult.Error);//so that we stop here
                        }
                        catch (ArgumentException) {
                            status = Status.PinError;
                            initialisationResult = new KeyValuePair<GnssRoverComponent, GnssRoverInitializeResult>(initialisationResult.Key, GnssRoverInitializeResult.Error);//so that we stop here
                        }
                    }
                }
                // Failure branch. An existing PinError is left as it is; any other result is
                // mapped to a Status. For example, PinRequired becomes UmtsSimNotLocked and
                // RoverNotFound becomes RoverNotFound.
                if (initialisationResult.Value != GnssRoverInitializeResult.RoverFound) {
                    if (status == Status.PinError) {
                    }
                    else {
                        switch (initialisationResult.Value) {
                            case GnssRoverInitializeResult.DeviceDriverError:
                                status = Status.DriverError;
                                break;
                            case GnssRoverInitializeResult.RoverNotFound:
                                status = Status.RoverNotFound;
                                break;
                            case GnssRoverInitializeResult.RequestedSimNotFound:
                            case GnssRoverInitializeResult.RequestedSimStateInvalid:
                                status = Status.SimError;
                                break;
                            case GnssRoverInitializeResult.UnknownFirmware:
                                status = Status.UnknownFirmware;
                                break;
                            case GnssRoverInitializeResult.RequestedSimRemoved:
                                status = Status.SimRemoved;
                                break;
                            case GnssRoverInitializeResult.PinRequired:
                                status = Status.UmtsSimNotLocked;
                                break;
                            case GnssRoverInitializeResult.Error:
                                status = Status.StartupFailed;
                                break;
                            case GnssRoverInitializeResult.ComponentError:
                                // For ComponentError, the component in the key decides the status.
                                // The firmware updater, the GNSS receiver and the XYZ handler all
                                // count as a board failure. Any component not listed becomes
                                // Default.
                                switch (initialisationResult.Key) {
                                    case GnssRoverComponent.FirmwareUpdater:
                                    case GnssRoverComponent.GnssReceiver:
                                    case GnssRoverComponent.XyzHandler:
                                        status = Status.RoverBoardFailed;
                                        break;
                                    case GnssRoverComponent.UhfRadio:
                                        status = Status.RadioFailed;
                                        break;
                                    case GnssRoverComponent.CellularModule:
                                        status = Status.CellPhoneFailed;
                                        break;
                                    default:
                                        status = Status.Default;
                                        break;
                                }
                                break;
                            default:
                                status = Status.Default;
                                break;
                        }
                    }
                }
                else {
                    // Success branch. It marks initialisation OK and applies the settings, with
                    // internet dialling controlled by the AutoDial setting. That call can block
                    // for a long time: up to about 50 s waiting for the network and 15 s for
                    // NTRIP.
                    status = Status.ContactWithGPSSettingSetting;
                    bInitialOK = true;
                    bool bConnectCellPhone = mainMenuForm.gpsInformation.positionSystemStruct.AutoDial;
                    SetSettingsGPS(false, bConnectCellPhone);
                }
                // Reached after both the failure mapping and a completed SetSettingsGPS, so
                // waiting code sees the final status.
                bResultReturnedInitialisation = true;
            }
            catch (Exception exceptionZalriVia) {
                // Any exception, whatever its source, ends as CellPhoneFailed and still marks
                // initialisation as returned.
                bResultReturnedInitialisation = true;
                UseFulIOMethods.WriteExceptionLogToDisk(exceptionZalriVia, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                status = Status.CellPhoneFailed;
            }
        }
#endregion InitialisingCoordinator

        /// <summary>
        /// Created on the first MakeInternetConnection call and reused after that.
        /// </summary>
        private RasControllerClass rasControllerclass = null;
        /// <summary>
        /// Set after the first dialling attempt. Until then, GetRasConnState reports Disconnected
        /// even if a RAS object exists.
        /// </summary>
        private bool bRasTried;
        /// <summary>
        /// Reports Disconnected until a RAS object exists and a dial has been attempted; after that
        /// it returns the live RAS state.
        /// </summary>
        internal RasConnState GetRasConnState {
            get {
                if (rasControllerclass != null) {
                    if (bRasTried) {
                        return rasControllerclass.ReturnStatus.State;
                    }
                    else {
                        return RasConnState.Disconnected;
                    }
                }
                else {
                    return RasConnState.Disconnected;
                }
            }
        }

        /// <summary>
        /// Does nothing when no dial object exists. Otherwise it stops the NTRIP client and then
        /// disconnects once, waiting at most about 5.5 s in total: 500 ms, then up to ten more 500
        /// ms steps while the cellular module still reports internet.
        /// </summary>
        internal void DisConnectRas() {
            if (rasControllerclass != null) {
                bool bDisconnectTried = false;
                // DisConnect is called only once, followed by a bounded wait; the loop then ends
                // whether or not RAS reports Disconnected.
                while (GetRasConnState != RasConnState.Disconnected && bDisconnectTried == false) {
                    // NTRIP is stopped before the link drops, so the client is not left running on
                    // a dead connection.
                    if (mainMenuForm.zalriViaGNSSController.rover.NtripClientStatus != NtripClientStatus.Stopped) {
                        mainMenuForm.zalriViaGNSSController.rover.NtripClientStop();
                    }
                    if (bDisconnectTried == false) {
                        bDisconnectTried = true;
                        rasControllerclass.DisConnect();
                        Thread.Sleep(500);
                        for (int iIndex = 0; UsefulBoolMethods.CellPhoneConnected(rover.GetInternetRegistration()) && iIndex < 10; iIndex++) {
                            Thread.Sleep(500);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fetches the NTRIP source table from the caster at the given IP and port and fills three
        /// parallel arrays, so index i in each array describes the same source. The port string
        /// goes through Convert.ToInt32, which throws on non-numeric text. An empty table returns
        /// CouldNotConnectMountPoint with zero-length arrays. For example, three sources give
        /// three-element arrays and OK.
        /// </summary>
        internal ErrorState GetMountPoints(out string[] sMountPoints, out string[] sMountPointDescriptions, out CorrectionSignal[] corrArray, CellularSettingsStruct cellSettings) {
            NtripSourcetable mySourceTable = GnssRover.GetNtripSourcetable(cellSettings.IpAdress, Convert.ToInt32(cellSettings.Port));
            sMountPointDescriptions = new string[mySourceTable.Sources.Count];
            sMountPoints = new string[mySourceTable.Sources.Count];
            corrArray = new CorrectionSignal[mySourceTable.Sources.Count];
            for (int iMountPoints = 0; iMountPoints < mySourceTable.Sources.Count; iMountPoints++) {
                sMountPoints[iMountPoints] = mySourceTable.Sources[iMountPoints].Mountpoint;
                sMountPointDescriptions[iMountPoints] = mySourceTable.Sources[iMountPoints].Identifier;
                corrArray[iMountPoints] = UsefulEnumConverter.GetCorrSignal(mySourceTable.Sources[iMountPoints].Format);
            }
            if (sMountPointDescriptions.Length == 0) {
                return ErrorState.CouldNotConnectMountPoint;
            }
            else {
                return ErrorState.OK;
            }
        }

        /// <summary>
        /// Does nothing when there is no rover. The accelerometer is released before the rover it
        /// reads from.
        /// </summary>
        internal void Dispose() {
            if(rover!=null){
                UseFulDisposeMethods.Dispose(zalriViaGNSSAccelrometer);
                rover.Dispose();
            }
        }

        /// <summary>
        /// Sets the final status after settings are applied. An existing network problem on CPOS is
        /// left unchanged. Otherwise, for CPOS with navigation setups, it waits for NTRIP and maps
        /// the client state. Base setups, or the case with no setups, count as success.
        /// </summary>
        private void SetStatusAfterConnecting(bool toConnect) {
            if (UsefulBoolMethods.InternetOrNetworkProblem(status) && mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS) {
                //we cannot go any further, than an initialisation saying that there are problems with the network (see settingsPositionCoordinator.cs
            }
            else {
                if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS && mainMenuForm.ex.GetAllNavigationSetupNames().Length > 0) {
                    int iNtripSecond = 0;
                    // Polls once a second, for at most 15 polls (about 15 s), until the NTRIP
                    // client reports that it has finished connecting.
                    while (UsefulBoolMethods.NTRIPACCESSFINISHED(rover.NtripClientStatus) == false && iNtripSecond < 15) {
                        Thread.Sleep(1000);
                        iNtripSecond++;
                    }
                    // With AutoDial off and no connect requested, NTRIP was never started, so the
                    // client state is ignored and the run counts as success.
                    if (mainMenuForm.gpsInformation.positionSystemStruct.AutoDial == false && toConnect == false) {
                        //it didn't even try to connect NMEA due to autodial problems (defined in previous code)
                        status = Status.FinishedSuccesfully;
                    }
                    else {
                        // Only Connecting counts as success and AuthenticationError maps to a
                        // caster error. Any other state, including one still unfinished after the
                        // 15 s wait, becomes FailedToStartNtrip.
                        switch (rover.NtripClientStatus) {
                            case NtripClientStatus.Connecting://it has started up properly
                            case NtripClientStatus.Connecting://it has started up properly
                                status = Status.FinishedSuccesfully;
                                break;
                            case NtripClientStatus.AuthenticationError:
                                status = Status.CasterAutenthicationNotSuccesful;
                                break;
                            default:
                                status = Status.FailedToStartNtrip;//other settings/mountpoints might try again without restarting the gps, as this did not succeed with the current settings
                                break;
                        }
                    }
                }
                else {
                    //only a base, which is always ok.
                    status = Status.FinishedSuccesfully;
                }
            }
        }

        /// <summary>
        /// Reads the NTRIP client state live from the rover on each access.
        /// </summary>
        internal NtripClientStatus ntripClientStatus {
            get {
                return mainMenuForm.zalriViaGNSSController.rover.NtripClientStatus;
            }
        }

        internal void ConnectOrDisconnectNTRIP() {
            if (mainMenuForm.zalriViaGNSSController.rover.NtripClientStatus != NtripClientStatus.Stopped) {
                mainMenuForm.zalriViaGNSSController.rover.NtripClientStop();
            }
            else {
                SetSettingsGPS(false, true);
            }
        }

        /// <summary>
        /// Sets the settings on the ZalriViaGNSS
        /// </summary>
        /// <param name="bForceRestartInternet">Forces a disconnect or reconnect of the internet (fot instance when settings on the cellphone are changed)</param>
        internal void SetSettingsGPS(bool bForceRestartInternet, bool toConnect) {
            // The guard is cleared in the finally block, even on an exception.
            // SetStatusAfterConnecting runs after the guard is released, so its NTRIP wait can
            // overlap another settings pass.
            if (bSettingGPSSettings == false) {
                bSettingGPSSettings = true;
                try {

                // The serial port is set up only after initialisation, on the port the rover
                // reports for data output.
                if (bSerialPortSet == false) {
                    bSerialPortSet = true;
                    gpsInformationClass.SetupSerialPort(rover.GnssDataOutputPort);//now that it is initialised this can be opened again safely
                }
               
                if (mainMenuForm.zalriViaGNSSController.rover.NtripClientStatus != NtripClientStatus.Stopped) {
                    mainMenuForm.zalriViaGNSSController.rover.NtripClientStop();//we need to stop it, to avoid errors when changing settings
                }
                // With no navigation setups nothing is configured and status goes straight to
                // FinishedSuccesfully. The switch handles CPOS and Base only; any other source
                // skips straight to the shared steps after it.
                if (mainMenuForm.ex.GetAllNavigationSetupNames().Length > 0) {
                    switch (gpsInformationClass.positionSystemStruct.CorrectionSignalSource) {
                        case CorrectionSignalSource.CPOS:
                            if (UsefulBoolMethods.IsSelvatro(rover)) {
                                mainMenuForm.zalriViaGNSSController.rover.SetGnssIgnoreReferenczenlaLorReceiverType(gpsInformationClass.positionSystemStruct.cellSettings.IgnoreGNSSReceiver);
                            }
                            // For CPOS, corrections from any reference station ID are accepted.
                            rover.DisableGnssReferenczenlaLorIdFilter();

                            // Blocks for up to about 50 s waiting for registration, then dials the
                            // internet with bFromSetup false so that NTRIP is started below.
                            WaitWhileCellPhoneRegistersOnNetwork(bForceRestartInternet);
                            break;
                        case CorrectionSignalSource.Base:
                            if (UsefulBoolMethods.IsSelvatro(rover)) {
                                mainMenuForm.zalriViaGNSSController.rover.SetGnssIgnoreReferenczenlaLorReceiverType(gpsInformationClass.positionSystemStruct.baseSettings.IgnoreGNSSReceiver);
                            }
                            // The Base path also waits for the network and dials the internet,
                            // before the radio is configured.
                            WaitWhileCellPhoneRegistersOnNetwork(bForceRestartInternet);
                            status = Status.EstalishingBaszenlaLorSettings;
                            // A base ID of 0 turns the reference-station filter off. Any other ID
                            // is converted to a 16-bit value and only that station is accepted.
                            if (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.ID == 0) {
                                rover.DisableGnssReferenczenlaLorIdFilter();
                            }
                            else {
                                rover.EnableGnssReferenczenlaLorIdFilter(Convert.ToInt16(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.ID));
                            }

                            // The corrections decoder follows the signal type chosen in the base
                            // settings.
                            rover.SetGnssDifferentialCorrectionsDecoder(UsefulEnumConverter.GetCorrSignal(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.correctionSignal));

                            // The radio is configured only when the frequency text parses as a
                            // 64-bit integer; otherwise the radio keeps its current parameters,
                            // while the ID filter and decoder above still apply.
                            if (UsefulBoolMethods.CanConvertToInt64(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency)) {
                                UhfRadioParameters uhfRadioParameters = new UhfRadioParameters(Convert.ToInt64(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency),
                                    UsefulEnumConverter.GetRadioProtocol(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.radioProtocol),
                                    mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage,
                                    UsefulEnumConverter.GetChannelWidth(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing));
                                // This radio model gets remapped protocols. SelvatroCompatible1W
                                // becomes Rtcm and SelvatroCompatHighPower becomes SelvatroCompatible,
                                // while frequency, forwarding and channel width are kept.
                                if(rover.Components[GnssRoverComponent.UhfRadio].ComponentId==GnssRoverComponentId.MaxonSps9J2Radio){
                                    // The two checks run in sequence. A SelvatroCompatible1W value
                                    // is already Rtcm when the second check runs, so at most one
                                    // remap takes place.
                                    if (uhfRadioParameters.Compatibility == UhfRadioCompatibility.SelvatroCompatible1W) {
                                        uhfRadioParameters = new UhfRadioParameters(Convert.ToInt64(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency),
                                            UhfRadioCompatibility.Rtcm, mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage,
                                            UsefulEnumConverter.GetChannelWidth(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing));
                                    }
                                    if (uhfRadioParameters.Compatibility == UhfRadioCompatibility.SelvatroCompatHighPower) {
                                        uhfRadioParameters = new UhfRadioParameters(Convert.ToInt64(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.sChannelFrequency),
                                            UhfRadioCompatibility.SelvatroCompatible, mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage,
                                            UsefulEnumConverter.GetChannelWidth(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing));
                                    }
                                }
                                // A rover that does not support UHF radio parameters throws
                                // NotSupportedException, which is ignored so the rest of the
                                // settings still apply.
                                try {
                                    rover.SetUhfRadioParameters(uhfRadioParameters);
                                }
                                catch (NotSupportedException) {
                                }
                            }

                            break;
                    }

                    // NTRIP is skipped when the last MakeInternetConnection call came from setup.
                    if (!bFromSetup) {
                        ToDoWhenInitalisedAndInternetEstablished(toConnect);
                    }
                    // The elevation mask setting is cast to short before it is sent to the rover.
                    mainMenuForm.zalriViaGNSSController.rover.SetGnssElevationMask((short)mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask);
                    // Accelerometer events are hooked only on hardware with a built-in
                    // accelerometer and gyro, but the calibration values further down are applied
                    // whenever the object exists.
                    if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm)) {
                        zalriViaGNSSAccelrometer.HookToEvent();
                    }
                    #region GNSSAntenna
                    // An empty name leaves the rover's current antenna calibration database in
                    // place.
                    if (mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName != String.Empty) {
                        mainMenuForm.zalriViaGNSSController.rover.SelectGnssAntennaCalibrationDatabaseName(mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName);
                    }
                    #endregion GNSSAntenna

                    #region Auxiliary_Receiver
                    // A distance of 0 releases a locked auxiliary receiver. A nonzero distance
                    // re-locks only when it differs from the current separation at three decimals.
                    // For example, 1.250 against a stored 1.262 re-locks, while 1.2501 against
                    // 1.2503 does not.
                    if (UsefulBoolMethods.IsSelvatroWithRightFirmware(mainMenuForm)) {
                        float fDistance = mainMenuForm.ex.ReadDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName);
                        GnssAuxiliaryReceiverParameters gnssAuxiliaryParametersReceiver = rover.GetGnssAuxiliaryReceiverParameters();
                        if (fDistance == 0) {
                            if (gnssAuxiliaryParametersReceiver.Locked) {
                                rover.ReleaseGnssAuxiliaryReceiver();
                            }
                        }
                        else {
                            if (Math.Round(gnssAuxiliaryParametersReceiver.Separation, 3) != Math.Round(fDistance, 3)) {
                                rover.LockGnssAuxiliaryReceiver(fDistance);
                            }
                        }
                    }
                    #endregion Auxiliary_Receiver

                    if (zalriViaGNSSAccelrometer != null) {
                        zalriViaGNSSAccelrometer.SetCalibrationValues();
                    }

                    // NMEA output is enabled last, after all receiver settings; it also saves the
                    // position system.
                    EnableNMEAOutput();
                }
                else {
                    status = Status.FinishedSuccesfully;
                }
                }
                finally {
                    bSettingGPSSettings = false;
                }
                // Runs for every pass that took the guard, including the case with no navigation
                // setups. Any exception from the block above skips it, because the finally block
                // does not catch.
                SetStatusAfterConnecting(toConnect);
            }
        }

        /// <summary>
        /// Polls registration up to 10 times at 5 s intervals, about 50 s at most, while the module
        /// reports Searching or NotRegistered. It then reads registration once more. Only
        /// Registered or Roaming lead to dialling; any other result returns without changing the
        /// internet link.
        /// </summary>
        private void WaitWhileCellPhoneRegistersOnNetwork(bool bForceRestartInternet) {
            try {
                int iINdex = 0;
                UmtsNetworkRegistration umtsNetworkRegistration;
                for (umtsNetworkRegistration = rover.GetCellularNetworkRegistration(); (umtsNetworkRegistration == CellularNetworkRegistration.Searching || umtsNetworkRegistration == CellularNetworkRegistration.NotRegistered) && iINdex < 10; iINdex++) {
                    status = Status.SearchingForNetwork;
                    Thread.Sleep(5000);
                    umtsNetworkRegistration = rover.GetCellularNetworkRegistration();
                }
                UmtsNetworkRegistration umtsNetworkRegistration2 = rover.GetCellularNetworkRegistration();
                if (umtsNetworkRegistration2 == CellularNetworkRegistration.Registered || umtsNetworkRegistration2 == CellularNetworkRegistration.Roaming) {//then we can go on
                    MakeInternetConnection(gpsInformationClass.positionSystemStruct.Name, gpsInformationClass.positionSystemStruct.cellConnection.Apn, gpsInformationClass.positionSystemStruct.cellConnection.ApnUserName, gpsInformationClass.positionSystemStruct.cellConnection.ApnPassword, false, bForceRestartInternet);
                }
            }
            catch (Exception exceptionZalriVia) {
                // On any exception, status becomes CellPhoneFailed and initialisation is marked as
                // returned, so waiting code stops waiting.
                bResultReturnedInitialisation = true;
                UseFulIOMethods.WriteExceptionLogToDisk(exceptionZalriVia, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                status = Status.CellPhoneFailed;
            }
        }

#region NMEA
        /// <summary>
        /// The output interval comes from the stored frequency setting. The sentence pair and the
        /// parser type are chosen together per receiver type.
        /// </summary>
        internal void EnableNMEAOutput() {
            if (UsefulBoolMethods.IsSelvatro(rover)) {
                // Selvatro receivers send GGA plus the raw measurement sentence (PTPSR). Other
                // receivers send GGA plus position-versus-time (HRP), with SBF output turned off
                // first. The parser type is set to match, so the two must change together.
                mainMenuForm.zalriViaGNSSController.rover.EnableNmeaOutput(UsefulEnumConverter.GetOutPutInterval(mainMenuForm.gpsInformation.positionSystemStruct.frequency), NmeaSentence.FixData, NmeaSentence.RawMeasurementData);
                mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat = NMEAFormat.PTPSR_And_GGA;
                mainMenuForm.gpsInformation.extractGPSInfoCOM1.nmea_Type = NMEAFormat.PTPSR_And_GGA;
            }
            else {
                rover.DisableSbfOutput();
                mainMenuForm.gpsInformation.extractGPSInfoCOM1.nmea_Type = NMEAFormat.HRP_and_GGA;
                mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat = NMEAFormat.HRP_and_GGA;
                mainMenuForm.zalriViaGNSSController.rover.EnableNmeaOutput(UsefulEnumConverter.GetOutPutInterval(mainMenuForm.gpsInformation.positionSystemStruct.frequency), NmeaSentence.FixData, NmeaSentence.PositionVersusTime);
            }
            // Persists the position system with the NmeaFormat just set, so the stored format
            // matches what the receiver now sends.
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
        }
#endregion NMEA

        #region RAS
        /// <summary>
        /// Sets the APN, dials the internet over RAS and, when the internet is up, syncs with the
        /// office database. It blocks throughout, including a fixed 2 s wait at the end whenever
        /// the internet is connected.
        /// </summary>
        internal void MakeInternetConnection(string sName, string sAPN, string sUserName, string sPassword, bool bFromSetupIncoming, bool bForceReconect) {
            bFromSetup = bFromSetupIncoming;

            try {
                // The APN is written only when the module does not already report Registered or
                // Roaming, so an existing connection keeps its APN.
                switch (rover.GetInternetRegistration()) {
                    case CellularNetworkRegistration.Registered:
                    case CellularNetworkRegistration.Roaming:
                        break;//it already has a connection, so we wont reset all the settings
                    default:
                        rover.SetUmtsAccessPointName(sAPN);
                        break;
                }
            }
            catch (GnssRoverException exZalriVia) {
                // ApnFailed is replaced on the next step by EstablishingInternet; the lasting
                // traces are the log and bResultReturnedInitialisation.
                bResultReturnedInitialisation = true;
                UseFulIOMethods.WriteExceptionLogToDisk(exZalriVia, mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                status = Status.ApnFailed;
            }

            try {
                status = Status.EstablishingInternet;
                // The first call always dials. Later calls dial again if the link is not fully
                // connected, and redial a working link only when bForceReconect is true.
                if (rasControllerclass == null) {
                    rasControllerclass = new RasControllerClass();
                    FinalRasConnect(sUserName, sPassword);
                }
                else {
                    if (rasControllerclass.ReturnStatus.RasError == RasError.Success && rasControllerclass.ReturnStatus.State == RasConnState.Connected && mainMenuForm.zalriViaGNSSController.IsInternetAndRasConnectedZalriViaGNSS()) {
                        //already connected, so no need
                        if (bForceReconect) {
                            rasControllerclass.DisConnect();
                            FinalRasConnect(sUserName, sPassword);
                        }
                    }
                    else {
                        FinalRasConnect(sUserName, sPassword);
                    }
                }
            }
            catch (Exception ex) {
                // A dialling exception is shown to the user and not rethrown, so the office step
                // below still runs if the internet is available.
                MessageBox.Show(ex.StackTrace);
                String sTest = ex.ToString();
            }
            // From here on, GetRasConnState reports the live RAS state.
            bRasTried = true;
            
            if (ZalriVia.GNSS.GNSSController.IsInternetConnected()) {
                status = Status.ConnectingDPOffice;
                try {
                    using (SqlConnection myConnection = new SqlConnection(ZalriVia.DatabaseOperationsZalriViaCloud.RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase)) {
                        // A failed open is only recorded on the form. The following steps still
                        // use the connection, and their exceptions end in the catch below with
                        // ConnectedDPOffice false.
                        mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(myConnection);

                        ConnectedDPOffice = false;
                        long ID;
                        // The user and the office-user flag are set only when the stored
                        // credentials are accepted. The license and sync steps run either way.
                        if (ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations.IsUsernameAndPasswordOK(mainMenuForm.ex.ReadDPOfficeUsername(), mainMenuForm.ex.ReadDPOfficePassword(), out ID, myConnection)) {
                            mainMenuForm.UserClass = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations.GetUserFromID(ID, myConnection);
                            mainMenuForm.ZalriViaOfficeUserOK = true;
                        }

                        mainMenuForm.syncWithOffice.SetComputerOfficeLicense(myConnection, mainMenuForm.UserClass);
                        try {
                            // Buffered no-NMEA times are deleted only after SendNoNMEA returns.
                            // Any failure in this block is ignored, so the rest of the sync
                            // continues.
                            Double[] doubleNoNMEA = mainMenuForm.ex.ReadNoNMEATimeSinceComputer();
                            if (doubleNoNMEA.Length > 0) {
                                mainMenuForm.syncWithOffice.SendNoNMEA(myConnection, doubleNoNMEA);
                                mainMenuForm.ex.DeleteNoNMEATimeSinceComputer();
                            }
                        }
                        catch { }
                        mainMenuForm.syncWithOffice.UpdateMainMenuForm();
                        ConnectedDPOffice = true;
                    }
                }
                catch (Exception exceptionGeneral) {
                    String s = exceptionGeneral.ToString();
                    ConnectedDPOffice = false;
                }
                System.Threading.Thread.Sleep(2000);
                //since the internet LED is delayed a bit. 
            }
        }
        /// <summary>
        /// Dials with the given credentials, then reinitialises the cellular module. Every
        /// exception is swallowed, so callers learn the result only through the RAS state.
        /// </summary>
        private void FinalRasConnect(string sUserName, string sPassword) {
            try {
                rasControllerclass.EstablishInternetConnectionWithCinterion(sUserName, sPassword);
                rover.ReinitializeCellularModule();//to make internet work immediately
            }
            catch { }
        }
        #endregion RAS

        /// <summary>
        /// Only CPOS is handled. With internet and a connect request, NTRIP starts if a mount point
        /// is set, and a null mount point gives FailedToStartNtrip. If no connect is requested,
        /// status is left as it is. Without internet, the registration state sets the status.
        /// </summary>
        private void ToDoWhenInitalisedAndInternetEstablished(bool toConnect) {////Ntrip related stuff.
            if (gpsInformationClass.positionSystemStruct.CorrectionSignalSource == CorrectionSignalSource.CPOS) {
                if (ZalriVia.GNSS.GNSSController.IsInternetConnected()) {
                    if (toConnect) {
                        if (gpsInformationClass.positionSystemStruct.cellSettings.MountPoint != null) {
                            #region NtripSetup
                            status = Status.ContactingNtrip;
                            // Configure the NTRIP client to connect to the NTRIP caster where the reference station is located:
                            mainMenuForm.zalriViaGNSSController.rover.SetGnssDifferentialCorrectionsDecoder(UsefulEnumConverter.GetCorrSignal(gpsInformationClass.positionSystemStruct.cellSettings.correctionSignal));

                            // The port text goes through Convert.ToUInt16, which throws on
                            // non-numeric text or values above 65535. The exception leaves
                            // SetSettingsGPS, and when called from InitializedCallback it ends as
                            // CellPhoneFailed.
                            NtripClientRun(new NtripClientParameters(
                                gpsInformationClass.positionSystemStruct.cellSettings.IpAdress,
                                Convert.ToUInt16(gpsInformationClass.positionSystemStruct.cellSettings.Port),
                                gpsInformationClass.positionSystemStruct.cellSettings.MountPoint,
                                gpsInformationClass.positionSystemStruct.cellSettings.Mountpoint_UserName,
                                gpsInformationClass.positionSystemStruct.cellSettings.Mountpoint_Password));
                            #endregion NtripSetup
                        }
                        else {
                            status = Status.FailedToStartNtrip;
                        }
                    }
                }
                else {
                    // bRegistered is true when one of the three listed states matched. Any other
                    // state, for example Roaming with no internet, ends as NoInternetConnection.
                    bool bRegistered = false;
                    switch (rover.GetCellularNetworkRegistration()) {
                        case CellularNetworkRegistration.Searching:
                            bRegistered = true;
                            status = Status.SearchingForNetworkAfterFinish;
                            break;
                        case CellularNetworkRegistration.NotRegistered:
                            bRegistered = true;
                            status = Status.NotRegistredOnNetwork;
                            break;
                        case CellularNetworkRegistration.RegistrationDenied:
                            bRegistered = true;
                            status = Status.NetworkRegistrationDenied;
                            break;
                    }
                    if (bRegistered== false) {
                        status = Status.NoInternetConnection;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the parameters straight to the rover and sets no status; the NTRIP outcome is
        /// read later from the client state.
        /// </summary>
        internal void NtripClientRun(NtripClientParameters ntripClientParameters) {
            rover.NtripClientRun(ntripClientParameters);
        }

        /// <summary>
        /// Looks up the name in the rover's antenna calibration database. Any exception, such as an
        /// unknown entry, gives an empty string instead of an error.
        /// </summary>
        internal string GetAntennaDisplayName(GnssAntenna databaseName) {
            string displayString;
            try {
                displayString = GnssRover.GnssAntennaCalibrationDatabase[databaseName].Name;
            }
            catch {
                displayString = string.Empty;
            }
            return displayString;
        }

        /// <summary>
        /// Returns the four directions at right angles to the given one, leaving out that direction
        /// and its opposite. For example, up gives forward, backward, right and left. A value not
        /// listed gives an empty array.
        /// </summary>
        internal DirectionsFacing[] GetPossibleDirectionsConnectors(DirectionsFacing directionsFacing) {
            List<DirectionsFacing> possibleDirections = new List<DirectionsFacing>();
            switch (directionsFacing) {
                case DirectionsFacing.up:
                case DirectionsFacing.down:
                    possibleDirections.Add(DirectionsFacing.forward);
                    possibleDirections.Add(DirectionsFacing.backward);
                    possibleDirections.Add(DirectionsFacing.right);
                    possibleDirections.Add(DirectionsFacing.left);
                    break;
                case DirectionsFacing.forward:
                case DirectionsFacing.backward:
                    possibleDirections.Add(DirectionsFacing.up);
                    possibleDirections.Add(DirectionsFacing.down);
                    possibleDirections.Add(DirectionsFacing.right);
                    possibleDirections.Add(DirectionsFacing.left);
                    break;
                case DirectionsFacing.right:
                case DirectionsFacing.left:
                    possibleDirections.Add(DirectionsFacing.forward);
                    possibleDirections.Add(DirectionsFacing.backward);
                    possibleDirections.Add(DirectionsFacing.up);
                    possibleDirections.Add(DirectionsFacing.down);
                    break;
            }
            return possibleDirections.ToArray();
        }

        /// <summary>
        /// Values are assigned in declaration order, so inserting a member shifts the numbers of
        /// every member after it.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum Status {
            Starting,
            NoInternetConnection,
            ContactingNtrip,
            EstalishingBaszenlaLorSettings,
            /// <summary>
            /// Set once initialisation succeeds, just before the settings pass starts.
            /// </summary>
            ContactWithGPSSettingSetting,
            StartupFailed,
            SimError,
            PinError,
            DriverError,
            RoverNotFound,
            /// <summary>
            /// Normal end state after SetStatusAfterConnecting, also used when no navigation setups
            /// exist.
            /// </summary>
            FinishedSuccesfully,
            EstablishingInternet,
            CasterAutenthicationNotSuccesful,
            FailedToStartNtrip,
            RoverBoardFailed,
            RadioFailed,
            CellPhoneFailed,
            ConnectingDPOffice,
            SearchingForNetwork,
            SearchingForNetworkAfterFinish,
            NotRegistredOnNetwork,
            NetworkRegistrationDenied,
            /// <summary>
            /// Mapped from the PinRequired initialisation result.
            /// </summary>
            UmtsSimNotLocked,
            /// <summary>
            /// Fallback for any initialisation result or failed component that has no mapping of
            /// its own.
            /// </summary>
            Default,
            UnknownFirmware,
            SimRemoved,
            /// <summary>
            /// Set when writing the APN throws GnssRoverException, and replaced at once when
            /// dialling starts.
            /// </summary>
            ApnFailed
        }
    }
}
