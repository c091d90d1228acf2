/*
 * Takes a GNSS rover from construction to delivering corrected positions, and reports progress
 * through the public status field and completion flags that other threads read. The constructor
 * picks a simulated or hardware rover by mode, subscribes to its connection events and queues
 * InitializeGNSS on the thread pool. InitializeGNSS takes the shared COM-port semaphore and starts
 * asynchronous rover initialization. InitializedCallback maps the outcome to a Status value and
 * releases the semaphore; on success it calls SetSettingsGPS. SetSettingsGPS applies the
 * correction setup (radio base or NTRIP over cellular), waits for network registration, brings up
 * internet and the office database through MakeInternetConnection, starts NTRIP, then sets masks,
 * antennas and NMEA output.
 */
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Enums;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.Rtcm3;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.Ntrip;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.GPS_Classes;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using UserOperations = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations;

namespace ZalriVia.GNSS
{
	public class GNSSController
	{
		/// <summary>
		/// Stages and failures written to status by the background initialization and connection
		/// steps; callers poll status to follow progress.
		/// </summary>
		[Obfuscation(Feature = "renaming", ApplyToMembers = true)]
		public enum Status
		{
			Starting,
			NoInternetConnection,
			ContactingNtrip,
			EstalishingBaszenlaLorSettings,
			ContactWithGPSSettingSetting,
			StartupFailed,
			SimError,
			PinError,
			DriverError,
			RoverNotFound,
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
			UmtsSimNotLocked,
			Default,
			UnknownFirmware,
			SimRemoved,
			ApnFailed,
			HardwareError,
			UnhandledError,
			Localization,
			NetworkServerDown,
			NetworkServerRestartInProgress,
			NetworkServerTimeout
		}

		private readonly MainMenuForm mainMenuForm;
		/// <summary>
		/// Created on first need in MakeInternetConnection from the first available modem, then
		/// reused by later calls.
		/// </summary>
		public ZalriVia.Data.RemoteStorage.IInternetConnection DialupConnection;
		private bool fromSetup;
		public GNSSAccelerometer gnssAccelerometer;
		/// <summary>
		/// Grows by one CRLF-terminated line per hardware fault reported in a failed
		/// initialization.
		/// </summary>
		public string hardwareErrorList = "";
		public GNSSInitializationParameters GnssInitializationParameters;
		/// <summary>
		/// Set true on every exit from InitializedCallback, and also by the catch blocks in the
		/// cellular and APN steps.
		/// </summary>
		public bool InitializationCompleted;
		/// <summary>
		/// True only when EndInitialize reported no error and the PIN step did not fail.
		/// </summary>
		public bool InitializationCompletedSuccessfully;
		public KeyValuePair<GnssRoverComponent, GnssRoverInitializeError> InitializationResult;
		/// <summary>
		/// Backing field fed by ConnectionChanged events and set true once EndInitialize succeeds.
		/// </summary>
		private bool _isConnectedToZalriViaRover;
		public IGnssRover rover;
		/// <summary>
		/// Ensures SetupSerialPort runs once per controller, on the first SetSettingsGPS pass.
		/// </summary>
		private bool serialPortDefined;
		/// <summary>
		/// Guard against overlapping SetSettingsGPS calls: a second call made while one runs does
		/// nothing, not even the final status update.
		/// </summary>
		public bool settingGNSSSettings;
		public Status status;
		public string UnhandledErrorList = "";

		/// <summary>
		/// Milliseconds of connectivity polling after dialing. Each poll sleeps 500 ms, but
		/// IsInternetConnected itself can take up to about 5 s, so the real wait can exceed this.
		/// </summary>
		private const int InternetConnectionCheckDuration = 30000;

		public GNSSController(GNSSInitializationParameters gnssInitializationParameters,
			MainMenuForm mainMenuForm)
		{
			status = Status.Starting;
			this.mainMenuForm = mainMenuForm;
			gnssAccelerometer = new GNSSAccelerometer(this.mainMenuForm);
			GnssInitializationParameters = gnssInitializationParameters;

			// Demo and 2D modes use the simulator. It is seeded with the first localization
			// location only when internet is reachable and that entry is exactly two characters
			// long; otherwise, and on any exception, the default simulator is used.
			if (UsefulBoolMethods.DemoOr2DMode(mainMenuForm.SelectedMode))
				try
				{
					if (IsInternetConnected())
					{
						var locations = new List<string>(LocalizationManager.GetLocation());
						if (locations != null && locations.Count > 0 && locations[0].Length == 2)
							rover = new GnssRoverSimulator(locations[0]);
						else
							rover = new GnssRoverSimulator();
					}
					else
				{
					rover = new GnssRoverSimulator();
				}
				}
				catch (Exception)
				{
					rover = new GnssRoverSimulator();
				}
			else
				rover = new GnssRover();

			// Subscribed before initialization is queued, so connection changes that happen during
			// startup are already tracked.
			rover.ConnectionChanged += Rover_ConnectionChanged;

			// The constructor returns at once with status Starting; the outcome arrives later
			// through status and InitializationCompleted.
			ThreadPool.QueueUserWorkItem(InitializeGNSS);
		}

		private void Rover_ConnectionChanged(object sender, GnssRoverConnectionChangedEventArgs e)
		{
			IsConnectedToZalriViaRover = e.Status == GnssRoverConnectionStatus.Connected;
		}

		public bool IsConnectedToZalriViaRover
		{
			get
			{
				// Before initialization starts, or after it fails, the flag is not trusted and the
				// hardware is probed by enumeration instead. Enumeration waits on the COM-port
				// semaphore, so during initialization this call blocks until InitializedCallback
				// releases it.
				if (!IsInitializing && !IsInitialized)
					return EnumerateRovers() > 0;

				// The demo's simulated rover is no rover connected: the answer comes from the enumeration too.
				if (rover.Model == GnssRoverModel.Unknown || rover.Model == GnssRoverModel.Simulator)
					return EnumerateRovers() > 0;

				return _isConnectedToZalriViaRover;
			}
			private set => _isConnectedToZalriViaRover = value;
		}

		private bool IsInitialized => rover.IsInitialized;

		private bool IsInitializing => rover.IsInitializing;

		/// <summary>
		/// Holds the COM-port semaphore so enumeration does not interleave with other serial
		/// traffic. Any exception is logged and counted as zero rovers.
		/// </summary>
		public static int EnumerateRovers()
		{
			try
			{
				Computer.ComPortSemaphore.WaitOne();
				var numberOfRovers = GnssRover.Enumerated();
				Computer.ComPortSemaphore.Release();
				return numberOfRovers;
			}
			catch (Exception ex)
			{
                    Computer.ComPortSemaphore.Release();
                    ExceptionLogger.LogToFile(ex);
				return 0;
			}
		}

		public bool IsConnectedToZalriViaOffice { get; private set; }

		/// <summary>
		/// Reads the rover of the form's current controller, which does not have to be this
		/// instance.
		/// </summary>
		public NtripClientStatus ntripClientStatus => mainMenuForm.GnssController.rover.NtripClientStatus;

		/// <summary>
		/// The semaphore taken here stays held across the asynchronous initialization and is
		/// released in InitializedCallback, or below if starting throws. The SIM PIN is passed as
		/// the async state only when it is valid and at least one position system exists; otherwise
		/// the state is null.
		/// </summary>
		private void InitializeGNSS(object stateInfo)
		{
			try
			{
				Computer.ComPortSemaphore.WaitOne();
				if (UsefulBoolMethods.IsPinOK(mainMenuForm.ex.ReadSimPin()) && mainMenuForm.ex.GetAllPositionSystemNames().Length != 0)
				{
					rover.BeginInitialize(InitializedCallback, mainMenuForm.ex.ReadSimPin());
				}
				else
				{
					rover.BeginInitialize(InitializedCallback, null);
				}
			}
			catch (Exception ex)
			{
				ExceptionLogger.LogToFile(ex);
				Computer.ComPortSemaphore.Release();
			}
		}

		/// <summary>
		/// Fetches the NTRIP sourcetable synchronously and fills three index-aligned arrays:
		/// mountpoint, identifier and correction signal for each source. An empty table yields
		/// empty arrays and CouldNotConnectMountPoint. A non-numeric port string throws
		/// FormatException from Convert.ToInt32.
		/// </summary>
		public ErrorState GetMountPoints(out string[] sMountPoints, out string[] sMountPointDescriptions,
			out CorrectionSignal[] corrArray, CellularSettingsStruct cellSettings)
		{
			var ntripSourcetable = NtripClient.GetSourcetable(cellSettings.IpAdress, Convert.ToInt32(cellSettings.Port));
			sMountPointDescriptions = new string[ntripSourcetable.Sources.Count];
			sMountPoints = new string[ntripSourcetable.Sources.Count];
			corrArray = new CorrectionSignal[ntripSourcetable.Sources.Count];
			var ntripSources = ntripSourcetable.Sources.ToList();
			for (var i = 0; i < ntripSourcetable.Sources.Count; i++)
			{
				sMountPoints[i] = ntripSources[i].Mountpoint;
				sMountPointDescriptions[i] = ntripSources[i].Identifier;
				corrArray[i] = UsefulEnumConverter.GetCorrSignal(ntripSources[i].Format);
			}

			if (sMountPointDescriptions.Length == 0)
				return ErrorState.CouldNotConnectMountPoint;

			return ErrorState.OK;
		}

		/// <summary>
		/// The accelerometer is disposed only when a rover exists. The event is unhooked before the
		/// rover is disposed, so a late connection event cannot reach this controller.
		/// </summary>
		public void Dispose()
		{
			if (rover != null)
			{
				UseFulDisposeMethods.Dispose(gnssAccelerometer);

				rover.ConnectionChanged -= Rover_ConnectionChanged;
				rover.Dispose();
			}
		}

		/// <summary>
		/// The outcome is tracked as a component/error pair; GnssRoverInitializeError.None after
		/// the inner try means success.
		/// </summary>
		private void InitializedCallback(IAsyncResult ar)
		{
			try
			{
				GnssRoverComponent component = default(GnssRoverComponent);
				GnssRoverInitializeError error = GnssRoverInitializeError.None;
				try
				{
					rover.EndInitialize(ar);
					mainMenuForm.gnssRoverInitializedEvent.Set();
					IsConnectedToZalriViaRover = true;
					if (rover.SimPinAuthentication != SimPinAuthentication.Ready)
					{
						try
						{
							// The async state is the PIN given to BeginInitialize. An empty PIN
							// fails straight to PinError. A null state is not equal to Empty, so
							// it goes to SetSimPinAuthentication; either exception type caught
							// below also gives PinError.
							if ((string) ar.AsyncState == string.Empty)
							{
								status = Status.PinError;
								component = GnssRoverComponent.CellularModule;
								error = GnssRoverInitializeError.UnknownError;
							}
							else
							{
								rover.SetSimPinAuthentication((string) ar.AsyncState);
							}
					}
						catch (SimPinAuthenticationException)
					{
							status = Status.PinError;
							component = GnssRoverComponent.CellularModule;
							error = GnssRoverInitializeError.UnknownError;
						}
						catch (ArgumentException)
						{
							status = Status.PinError;
							component = GnssRoverComponent.CellularModule;
							error = GnssRoverInitializeError.UnknownError;
						}
					}
				}
				catch (GnssRoverInitializeException ex)
				{
					component = ex.Component;
					error = ex.Error;
                    if (error == GnssRoverInitializeError.HardwareError)
                    {
						foreach (var item in ex.HardwareErrors)
						{
							// Names are compared in lowercase. Two known faults get readable text,
							// and any other fault is appended by its name.
							if (item.ToString().ToLower() == "voltagehybrid")
								hardwareErrorList += "Check the power connection\r\n";
							else if (item.ToString().ToLower() == "gnssantenna")
								hardwareErrorList += "Gnss Antenna short circuit\r\n";
							else
								hardwareErrorList += item + "\r\n";
						}
					}
				}
				catch (Exception)
				{
					error = GnssRoverInitializeError.UnknownError;
				}

				// On failure, the localizer is still created if missing. A PinError set above
				// takes precedence over the error-to-status mapping.
				if (error != GnssRoverInitializeError.None)
				{ 
                    if (mainMenuForm.localization == null)
                        mainMenuForm.InitializeLocalizer();

                    if (status == Status.PinError)
                    {
                        //Leave it at PinError
                    }
                    else
                    {
                        switch (error)
						{
							case GnssRoverInitializeError.DriverError:
								status = Status.DriverError;
								break;
							case GnssRoverInitializeError.RoverNotFound:
								status = Status.RoverNotFound;
								break;
							case GnssRoverInitializeError.SimNotSupported:
							case GnssRoverInitializeError.SimMalfunction:
								status = Status.SimError;
								break;
							case GnssRoverInitializeError.SimRemoved:
								status = Status.SimRemoved;
								break;
							case GnssRoverInitializeError.UnknownFirmware:
								status = Status.UnknownFirmware;
								break;
							case GnssRoverInitializeError.SimHolderNotLocked:
								status = Status.UmtsSimNotLocked;
								break;
							case GnssRoverInitializeError.UnknownError:
								status = Status.StartupFailed;
								break;
							case GnssRoverInitializeError.HardwareError:
								status = Status.HardwareError;
								break;
							// For SetupError the status depends on the failing component, e.g.
							// CellularModule gives CellPhoneFailed.
							case GnssRoverInitializeError.SetupError:
								switch (component)
								{
									case GnssRoverComponent.Motherboard:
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
				else
				{
                    // Success path: localizer first, then SetSettingsGPS, with the saved AutoDial
                    // setting deciding whether NTRIP is started.
                    status = Status.Localization;
                    mainMenuForm.InitializeLocalizer();

                    status = Status.ContactWithGPSSettingSetting;
					InitializationCompletedSuccessfully = true;

					var toConnect = mainMenuForm.gpsInformation.positionSystemStruct.AutoDial;
					SetSettingsGPS(false, toConnect);
				}
				// Reached on both the success and failure paths, releasing the semaphore taken in
				// InitializeGNSS.
				InitializationCompleted = true;
				Computer.ComPortSemaphore.Release();
			}
			catch (Exception ex)
			{
				// An unexpected exception still marks completion and releases the semaphore.
				// Entries in UnhandledErrorList are separated by a newline, and each holds type,
				// message and stack trace.
				InitializationCompleted = true;
				ExceptionLogger.LogToFile(ex);
				status = Status.UnhandledError;

                if (UnhandledErrorList.Length > 0)
                {
                    UnhandledErrorList += Environment.NewLine;
                }

                UnhandledErrorList = UnhandledErrorList + ex.GetType() + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace;

                Computer.ComPortSemaphore.Release();
			}
		}

		/// <summary>
		/// Leaves status untouched when it already shows an internet or network problem under CPOS,
		/// so that error stays visible. For CPOS with navigation setups, NTRIP status is polled
		/// once a second up to 15 times (about 15 s) before deciding. Without AutoDial and without
		/// toConnect, the result counts as success whatever NTRIP reports.
		/// </summary>
		private void SetStatusAfterConnecting(bool toConnect)
		{
			if (!UsefulBoolMethods.InternetOrNetworkProblem(status) ||
				mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource !=
				CorrectionSignalSource.CPOS)
			{
				if (mainMenuForm.gpsInformation.positionSystemStruct.CorrectionSignalSource ==
					CorrectionSignalSource.CPOS &&
					mainMenuForm.ex.GetAllNavigationSetupNames().Length != 0)
				{
					var i = 0;
					while (!UsefulBoolMethods.NTRIPACCESSFINISHED(rover.NtripClientStatus) && i < 15)
					{
						Thread.Sleep(1000);
						i++;
					}

					if (!mainMenuForm.gpsInformation.positionSystemStruct.AutoDial && !toConnect)
					{
						status = Status.FinishedSuccesfully;
					}
					else
					{
						switch (rover.NtripClientStatus)
						{
							case NtripClientStatus.Connected:
							case NtripClientStatus.Stopped:
								status = Status.FinishedSuccesfully;
								break;
							case NtripClientStatus.AuthenticationError:
								status = Status.CasterAutenthicationNotSuccesful;
								break;
							default:
								status = Status.FailedToStartNtrip;
								break;
						}
					}
				}
				else
				{
					status = Status.FinishedSuccesfully;
				}
			}
		}

		/// <summary>
		/// Toggles NTRIP: any state other than Stopped is stopped; from Stopped, the settings are
		/// reapplied with toConnect true, which starts NTRIP under CPOS.
		/// </summary>
		public void ConnectOrDisconnectNTRIP()
		{
			if (mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.Stopped)
			{
				mainMenuForm.GnssController.rover.NtripClientStop();
			}
			else
			{
				SetSettingsGPS(false, true);
			}
		}

		/// <summary>
		/// Order matters: a running NTRIP client is stopped, the correction source is configured,
		/// internet is brought up, NTRIP is started, and masks, antennas and NMEA output follow.
		/// The final status update runs only after the guard has been released.
		/// </summary>
		public void SetSettingsGPS(bool bForceRestartInternet, bool toConnect)
		{
			if (!settingGNSSSettings)
			{
				settingGNSSSettings = true;
				try
				{

				if (!serialPortDefined)
				{
					serialPortDefined = true;
					GnssInitializationParameters.SetupSerialPort(rover.GnssDataOutputPort);
				}

				if (mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.Stopped)
				{
					mainMenuForm.GnssController.rover.NtripClientStop();
				}

				// With no navigation setups, nothing is configured and the pass counts as
				// finished.
				if (mainMenuForm.ex.GetAllNavigationSetupNames().Length != 0)
				{
					switch (GnssInitializationParameters.positionSystemStruct.CorrectionSignalSource)
					{
						case CorrectionSignalSource.Base:
							if (UsefulBoolMethods.IsSelvatro(rover))
                            {
								mainMenuForm.GnssController.rover.SetGnssIgnoreReferenczenlaLorReceiverType(
								   GnssInitializationParameters.positionSystemStruct.baseSettings.IgnoreGNSSReceiver);
							}


							WaitWhileCellPhoneRegistersOnNetwork(bForceRestartInternet);
							status = Status.EstalishingBaszenlaLorSettings;
							// Base ID 0 accepts corrections from any base, so the filter is
							// disabled. A non-zero ID outside the Int16 range throws
							// OverflowException from Convert.ToInt16.
							if (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.ID == 0)
							{
								rover.DisableGnssReferenczenlaLorIdFilter();
							}
							else
							{
								rover.EnableGnssReferenczenlaLorIdFilter(
									Convert.ToInt16(mainMenuForm.gpsInformation.positionSystemStruct
										.baseSettings.ID));
							}

							rover.SetGnssDifferentialCorrectionsDecoder(UsefulEnumConverter.GetCorrSignal(mainMenuForm.gpsInformation
								.positionSystemStruct.baseSettings.correctionSignal));

							// Radio parameters are applied only when the frequency string parses
							// as Int64; otherwise the radio keeps its current settings.
							if (UsefulBoolMethods.CanConvertToInt64(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings
								.sChannelFrequency))
							{
								var uhfRadioParameters = new UhfRadioParameters(
									Convert.ToInt64(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings
										.sChannelFrequency),
									UsefulEnumConverter.GetRadioProtocol(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.radioProtocol),
									mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage,
									UsefulEnumConverter.GetChannelWidth(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing));

								// Dual-mode radios remap two compatibility values. The first
								// replacement does not match the second check, so at most one
								// remap applies per pass.
								if (rover.Components[GnssRoverComponent.UhfRadio].ComponentId ==
									GnssRoverComponentId.DualModeRadio)
								{
									if (uhfRadioParameters.Compatibility ==
										UhfRadioCompatibility.Generic9600bpsDashed)
									{
										uhfRadioParameters = new UhfRadioParameters(
											Convert.ToInt64(mainMenuForm.gpsInformation.positionSystemStruct
												.baseSettings.sChannelFrequency),
											UhfRadioCompatibility.TrimtalkNavigation,
											mainMenuForm.gpsInformation.positionSystemStruct.baseSettings
												.bForwardMessage,
											UsefulEnumConverter.GetChannelWidth(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings
												.enumChannelSpacing));
									}

									if (uhfRadioParameters.Compatibility ==
										UhfRadioCompatibility.Trimtalk450sNavigation)
									{
										uhfRadioParameters = new UhfRadioParameters(
											Convert.ToInt64(mainMenuForm.gpsInformation.positionSystemStruct
												.baseSettings.sChannelFrequency),
											UhfRadioCompatibility.Generic9600bps,
											mainMenuForm.gpsInformation.positionSystemStruct.baseSettings
												.bForwardMessage,
											UsefulEnumConverter.GetChannelWidth(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings
												.enumChannelSpacing));
									}
								}

								// A NotSupportedException from the radio is swallowed, so the
								// remaining setup still runs.
								try
								{
									rover.SetUhfRadioParameters(uhfRadioParameters);
								}
								catch (NotSupportedException)
								{
									// ignored
								}
							}

							break;
						case CorrectionSignalSource.CPOS:
							if (UsefulBoolMethods.IsSelvatro(rover))
								mainMenuForm.GnssController.rover.SetGnssIgnoreReferenczenlaLorReceiverType(
									   GnssInitializationParameters.positionSystemStruct.cellSettings.IgnoreGNSSReceiver);
							// The ID filter is disabled because corrections come from the NTRIP
							// caster rather than a selected base.
							rover.DisableGnssReferenczenlaLorIdFilter();
							WaitWhileCellPhoneRegistersOnNetwork(bForceRestartInternet);
							break;
					}

					// fromSetup holds the value of the latest MakeInternetConnection call. The
					// cellular wait above sets it to false when registration succeeded; otherwise
					// the earlier value stays.
					if (!fromSetup) ToDoWhenInitalisedAndInternetEstablished(toConnect);

					mainMenuForm.GnssController.rover.SetGnssElevationMask(
						(short) mainMenuForm.gpsInformation.positionSystemStruct.iElevationMask);
					if (mainMenuForm.HasBuiltInAccelrometerGyro())
					{
						gnssAccelerometer.HookToEvent();
					}

					// The same calibration database is selected for both the main and auxiliary
					// antennas.
					if (mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName != string.Empty)
					{
						mainMenuForm.GnssController.rover.SelectGnssAntennaCalibrationDatabaseName(
							GnssRoverAntenna.Main,
							mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName);
						mainMenuForm.GnssController.rover.SelectGnssAntennaCalibrationDatabaseName(
							GnssRoverAntenna.Aux1,
							mainMenuForm.gpsInformation.positionSystemStruct.AntennaDatabaseName);
					}

					// A stored separation of 0 unlocks the auxiliary receiver. Otherwise it is
					// relocked only when the values differ at three decimals, e.g. 1.2344 and
					// 1.2341 both round to 1.234, so no relock happens.
					if (mainMenuForm.IsSelvatroWithRightFirmware())
					{
						var distanceBetweenAntenna = mainMenuForm.ex.ReadDistanceAntennas(mainMenuForm.ex.GetCurrentExcavatorName);
						var auxiliaryReceiverParameters = rover.GetGnssAuxiliaryReceiverParameters();
						if (distanceBetweenAntenna == 0)
						{
							if (auxiliaryReceiverParameters.Locked)
							{
								rover.ReleaseGnssAuxiliaryReceiver();
							}
						}
						else
						{
							if (Math.Round(auxiliaryReceiverParameters.Separation, 3) !=
								Math.Round(distanceBetweenAntenna, 3))
							{
								rover.LockGnssAuxiliaryReceiver(distanceBetweenAntenna);
							}
						}
					}

					if (gnssAccelerometer != null)
					{
						gnssAccelerometer.SetCalibrationValues();
					}

					// Runs last and also persists the position system chosen for NMEA output.
					EnableNMEAOutput();
				}
				else
				{
					status = Status.FinishedSuccesfully;
				}

				}
				finally
				{
				settingGNSSSettings = false;
				}
				SetStatusAfterConnecting(toConnect);
			}
		}

		/// <summary>
		/// Polls every 5 s, up to 10 times (about 50 s), while the module is searching or not
		/// registered. Internet is attempted only when the final reading is registered or roaming.
		/// Any exception gives CellPhoneFailed and marks completion.
		/// </summary>
		private void WaitWhileCellPhoneRegistersOnNetwork(bool bForceRestartInternet)
		{
			try
			{
				var i = 0;
				var registration = rover.GetCellularNetworkRegistration();
				while ((registration == CellularNetworkRegistration.Searching ||
						registration == CellularNetworkRegistration.NotRegistered) && i < 10)
				{
					status = Status.SearchingForNetwork;
					Thread.Sleep(5000);
					registration = rover.GetCellularNetworkRegistration();
					i++;
				}

				var res2 = rover.GetCellularNetworkRegistration();

				if (res2 == CellularNetworkRegistration.Registered ||
					res2 == CellularNetworkRegistration.Roaming)
					MakeInternetConnection(GnssInitializationParameters.positionSystemStruct, false,
						bForceRestartInternet);
			}
			catch (Exception e)
			{
				InitializationCompleted = true;
				ExceptionLogger.LogToFile(e);
				status = Status.CellPhoneFailed;
			}
		}

		/// <summary>
		/// The sentence pair depends on the rover type. The same format is written to both the
		/// stored struct and the COM1 extractor so parsing matches what the receiver sends; the
		/// other branch disables SBF output first.
		/// </summary>
		public void EnableNMEAOutput()
		{
			if (UsefulBoolMethods.IsSelvatro(rover))
			{
				mainMenuForm.GnssController.rover.EnableNmeaOutput(
					UsefulEnumConverter.GetOutPutInterval(mainMenuForm.gpsInformation.positionSystemStruct.frequency),
					NmeaSentence.GpsFixData, NmeaSentence.SelvatroAttitudeParameters);
				mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat = NMEAFormat.PTPSR_And_GGA;
				mainMenuForm.gpsInformation.extractGPSInfoCOM1.NmeaFormat = NMEAFormat.PTPSR_And_GGA;
			}
			else
			{
				rover.DisableSbfOutput();
				mainMenuForm.gpsInformation.extractGPSInfoCOM1.NmeaFormat = NMEAFormat.HRP_and_GGA;
				mainMenuForm.gpsInformation.positionSystemStruct.NmeaFormat = NMEAFormat.HRP_and_GGA;
				mainMenuForm.GnssController.rover.EnableNmeaOutput(
					UsefulEnumConverter.GetOutPutInterval(mainMenuForm.gpsInformation.positionSystemStruct.frequency),
					NmeaSentence.GpsFixData, NmeaSentence.SeptentrioHeadingRollPitchInformation);
			}

			// The position system is stored with the NMEA format just chosen.
			mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct,
				mainMenuForm,
				false);
		}

		/// <summary>
		/// Sets the APN if cellular internet is not yet registered, dials when there is no
		/// connectivity, reinitializes the cellular module, then logs in to the office database. An
		/// APN failure sets ApnFailed but the remaining steps still run.
		/// </summary>
		public void MakeInternetConnection(PositionSystemStruct positionSystemStruct, bool bFromSetupIncoming,
			bool bForceReconect)
		{
			fromSetup = bFromSetupIncoming;

			try
			{
				// Registered and roaming keep the existing APN; any other state applies the stored
				// APN credentials with PAP.
				var registration = rover.GetInternetRegistration();
				switch (registration)
				{
					case CellularNetworkRegistration.Registered:
						break;
					case CellularNetworkRegistration.Roaming:
						break;
					default:
					{
						var ntNetworkCredential = new NetworkCredential(positionSystemStruct.cellConnection.ApnUserName,
							positionSystemStruct.cellConnection.ApnPassword);
						var cellularInternetParameters = new CellularInternetParameters(
							positionSystemStruct.cellConnection.Apn, ntNetworkCredential,
							CellularInternetAuthenticationMethod.Pap);
						rover.SetCellularInternetParameters(cellularInternetParameters);

						break;
					}
				}
			}
			catch (GnssRoverException ex)
			{
				InitializationCompleted = true;
				ExceptionLogger.LogToFile(ex);
				status = Status.ApnFailed;
			}

			var networkCredentialinternetConnect = new NetworkCredential(
				positionSystemStruct.cellConnection.ApnUserName,
				positionSystemStruct.cellConnection.ApnPassword);
			// DemoExcavator3D never dials. The dial is started without awaiting it, and
			// connectivity is polled until it appears or the timeout passes.
			if (mainMenuForm.SelectedMode != GNSSMode.DemoExcavator3D && !IsInternetConnected())
            {
                status = Status.EstablishingInternet;
                if (DialupConnection == null)
				{
					DialupConnection = new ZalriVia.Data.RemoteStorage.DialUpInternetConnection(DialUpInternetConnection.AvailableModems.First());
				}
				// A forced reconnect drops the current dial-up session before new credentials are
				// applied.
				if (bForceReconect)
				{
					DialupConnection.Disconnect();
				}
				DialupConnection.UpdateCredentials(networkCredentialinternetConnect);
				Task.Run(() =>
				{
					return DialupConnection.ConnectAsync();
				});

				Stopwatch timer = new Stopwatch();
				timer.Start();

				while (!IsInternetConnected() && timer.ElapsedMilliseconds < InternetConnectionCheckDuration)
				{
					Thread.Sleep(500);
				}
			}

			// Runs whether or not connectivity was reached.
			rover.ReinitializeCellularModule();
			if (IsInternetConnected())
			{
                status = Status.ConnectingDPOffice;
                try
				{
					// Office flags are set step by step: connection result, then user lookup,
					// license, pending no-NMEA records, and form refresh.
					using (var newCon = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
					{
						// OpenSQLOfficeConnectionSuccess decides the failure flag.
						// IsConnectedToZalriViaOffice becomes true only if every step in this
						// using block completes.
						mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !UseFulIOMethods.OpenSQLOfficeConnectionSuccess(newCon);

						IsConnectedToZalriViaOffice = false;
						long getUserId = 0;

						if (UserOperations.IsUsernameAndPasswordOK(mainMenuForm.ex.ReadDPOfficeUsername(),
								mainMenuForm.ex.ReadDPOfficePassword(), ref getUserId, newCon))
						{
							mainMenuForm.UserClass = UserOperations.GetUserFromID(getUserId, newCon);
							mainMenuForm.ZalriViaOfficeUserOK = true;
						}

						mainMenuForm.syncWithOffice.SetComputerOfficeLicense(newCon, mainMenuForm.UserClass);

						try
						{
							// Stored no-NMEA times are deleted only after they were sent; any
							// failure here is ignored and keeps them locally.
							var noNMEAdoubleArray = mainMenuForm.ex.ReadNoNMEATimeSinceComputer();
							if (noNMEAdoubleArray.Length != 0)
							{
								mainMenuForm.syncWithOffice.SendNoNMEA(newCon, noNMEAdoubleArray);
								mainMenuForm.ex.DeleteNoNMEATimeSinceComputer();
							}
						}
						catch
						{
							// ignored
						}

						mainMenuForm.syncWithOffice.UpdateMainMenuForm();
						IsConnectedToZalriViaOffice = true;
					}
				}
				catch (Exception e)
				{
					// Any failure in the office steps leaves the office flag false.
					e.ToString();
					IsConnectedToZalriViaOffice = false;
				}

                Thread.Sleep(2000);
			}
		}

		/// <summary>
		/// Only under CPOS: with internet and toConnect, NTRIP is started for the stored
		/// mountpoint; a null mountpoint gives FailedToStartNtrip. Without internet, the status
		/// reflects cellular registration.
		/// </summary>
		private void ToDoWhenInitalisedAndInternetEstablished(bool toConnect)
		{
			mainMenuForm.gnssRoverInitializedEvent.Set();
			if (GnssInitializationParameters.positionSystemStruct.CorrectionSignalSource ==
				CorrectionSignalSource.CPOS)
			{
				if (IsInternetConnected())
				{
					if (toConnect)
						if (GnssInitializationParameters.positionSystemStruct.cellSettings.MountPoint != null)
						{
							status = Status.ContactingNtrip;
							mainMenuForm.GnssController.rover.SetGnssDifferentialCorrectionsDecoder(
								UsefulEnumConverter.GetCorrSignal(GnssInitializationParameters.positionSystemStruct.cellSettings.correctionSignal));
							// Blocks until both the localizer and the rover initialization have
							// signalled.
							WaitHandle.WaitAll(new WaitHandle[]
								{mainMenuForm.localizerEvent, mainMenuForm.gnssRoverInitializedEvent});

                            var ntripClientParameters = new NtripClientParameters(
								GnssInitializationParameters.positionSystemStruct.cellSettings.IpAdress,
								int.Parse(GnssInitializationParameters.positionSystemStruct.cellSettings.Port),
								GnssInitializationParameters.positionSystemStruct.cellSettings.MountPoint,
								GnssInitializationParameters.positionSystemStruct.cellSettings.Mountpoint_UserName,
								GnssInitializationParameters.positionSystemStruct.cellSettings.Mountpoint_Password);

							// A transformation controller is created only for the source whose URI
							// matches and whose Transformation flag is set; a match without the
							// flag ends the search.
							foreach (var s in mainMenuForm.localization.DifferentialCorrectionSources)
								if (s.Uri == ntripClientParameters.Uri)
								{
									if (!s.Transformation)
									{
										break;
									}
									mainMenuForm.transformationMessagesController =
										new TransformationMessagesController(mainMenuForm.localization, rover,
											() => mainMenuForm.gnssPosition, ntripClientParameters.Uri);
									break;
								}

							rover.NtripClientRun(ntripClientParameters);
						}
						else
						{
							status = Status.FailedToStartNtrip;
						}
				}
				else
				{
					// Searching, not registered and denied get their own status values; any other
					// registration state falls back to NoInternetConnection.
					var hasChange = false;
					var registration = rover.GetCellularNetworkRegistration();
					switch (registration)
					{
						case CellularNetworkRegistration.Searching:
							hasChange = true;
							status = Status.SearchingForNetworkAfterFinish;
							break;
						case CellularNetworkRegistration.NotRegistered:
							hasChange = true;
							status = Status.NotRegistredOnNetwork;
							break;

						case CellularNetworkRegistration.RegistrationDenied:
							hasChange = true;
							status = Status.NetworkRegistrationDenied;
							break;
					}

					if (!hasChange)
					{
						status = Status.NoInternetConnection;
					}
				}
			}
		}

		/// <summary>
		/// Any lookup failure, such as an unknown antenna, returns an empty string.
		/// </summary>
		public string GetAntennaDisplayName(GnssAntenna databaseName)
		{
			try
			{
				var chiangMaiInfo = GnssRover.GnssAntennaCalibrationDatabase[databaseName];
				return chiangMaiInfo.Name;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Up or down gives the four horizontal directions. Forward or backward gives up, down,
		/// forward and backward. Left or right gives left, right, up and down. Any other value
		/// gives an empty array.
		/// </summary>
		public DirectionsFacing[] GetPossibleDirectionsConnectors(DirectionsFacing directionsFacing)
		{
			var antennaList = new List<DirectionsFacing>();

			switch (directionsFacing)
			{
				case DirectionsFacing.up:
				case DirectionsFacing.down:
					antennaList.Add(DirectionsFacing.left);
					antennaList.Add(DirectionsFacing.right);
					antennaList.Add(DirectionsFacing.forward);
					antennaList.Add(DirectionsFacing.backward);
					break;
				case DirectionsFacing.forward:
				case DirectionsFacing.backward:
					antennaList.Add(DirectionsFacing.up);
					antennaList.Add(DirectionsFacing.down);
					antennaList.Add(DirectionsFacing.forward);
					antennaList.Add(DirectionsFacing.backward);
					break;
				case DirectionsFacing.right:
				case DirectionsFacing.left:
					antennaList.Add(DirectionsFacing.left);
					antennaList.Add(DirectionsFacing.right);
					antennaList.Add(DirectionsFacing.up);
					antennaList.Add(DirectionsFacing.down);
					break;
			}

			return antennaList.ToArray();
		}

		public bool IsInternetAndRasConnectedZalriViaGNSS()
		{
			return IsInternetConnected();
		}

		/// <summary>
		/// A DNS name is resolved and each address is tried in order, returning the first connected
		/// socket. An IP literal is connected directly. Resolution failure, all attempts failing,
		/// or any other host-name type return null.
		/// </summary>
		private static Socket ConnectWrapper(string hostName, int port)
		{
			switch (Uri.CheckHostName(hostName))
			{
				case UriHostNameType.Dns:
					IPHostEntry ipHostInfo = null;
					try
					{
						ipHostInfo = Dns.GetHostEntry(hostName);
					}
					catch (SocketException) { return null; }
					foreach (var address in ipHostInfo.AddressList)
					{
						var ipe = new IPEndPoint(address, port);
						var tempSocket = new Socket(ipe.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
						try
						{
							tempSocket.Connect(ipe);
						}
						catch (SocketException)
						{
							continue;
						}
						if (tempSocket.Connected)
						{
							return tempSocket;
						}
						else
						{
							continue;
						}
					}
					return null;

				case UriHostNameType.IPv4:
				case UriHostNameType.IPv6:
					IPEndPoint ipe2 = new IPEndPoint(IPAddress.Parse(hostName), port);
					Socket tempSocket2 =
						new Socket(ipe2.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
					try
					{
						tempSocket2.Connect(ipe2);
					}
					catch (SocketException) { return null; }
					if (tempSocket2.Connected)
						return tempSocket2;
					else
						return null;
			}

			return null;
		}

		/// <summary>
		/// Sends a plain HTTP/1.1 request to the connectivity-check host and polls the reply 25
		/// times at 200 ms, about 5 s in all. The result is true only when the body after the
		/// header separator equals the expected text exactly. Any exception counts as not
		/// connected.
		/// </summary>
		public static bool IsInternetConnected()
		{
			try
			{
				using (var _Socket = ConnectWrapper("www.msftncsi.com", 80))
				{
					if (_Socket == null)
						return false;

					//Microsoft’s Network Connectivity Status Indicator
					string _GET = "GET /ncsi.txt HTTP/1.1\r\n" +
								  "Host: www.msftncsi.com\r\n" +
								  "User-Agent: ZalriVia Internet test\r\n" +
								  "Connection: close\r\n\r\n";
					_Socket.Send(Encoding.ASCII.GetBytes(_GET));

					string _Response = String.Empty;
					for (int w = 0; w < 25; w++)
					{
						Thread.Sleep(200);
						// Reads only the bytes already available; the read is empty when nothing
						// has arrived yet.
						byte[] b = new byte[_Socket.Available];
						_Socket.Receive(b);
						_Response += Encoding.ASCII.GetString(b, 0, b.Length);
						int index = _Response.IndexOf("\r\n\r\n");
						if (index > -1)
						{
							_Response = _Response.Substring(index + 4);
							if (_Response == "Microsoft NCSI")
							{
								_Socket.Shutdown(SocketShutdown.Both);
								_Socket.Close();

								return true;
							}
						}
					}

					_Socket.Shutdown(SocketShutdown.Both);
					_Socket.Close();
					return false;
				}
			}
			catch
			{
				return false;
			}
		}
	}
}
