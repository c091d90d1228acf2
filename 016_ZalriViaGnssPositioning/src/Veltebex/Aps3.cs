using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Ntrip;
using ZalriVia.GnssPositioning.Resources;
using ZalriVia.GnssPositioning.Sbf;
using ZalriVia.GnssPositioning.UhfRadio;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Threading;

namespace ZalriVia.GnssPositioning.Veltebex
{
    /// <summary>
    /// Control class for the GNSS positioning capabilities of an Veltebex APS-3 receiver equipped with a dual frequency (L1/L2) GNSS receiver.
    /// </summary>    
    public sealed class Aps3 : IDisposable
    {
        #region Private/protected fields

        /// <summary>
        /// Static, so this lock is shared by every Aps3 instance in the process. Calls on rovers
        /// attached to different ports still serialize against each other, including the long waits
        /// in Restart and in the timed network check.
        /// </summary>
        private static readonly Object Aps3Lock = new Object();
        private Arwest arwest = null;
        /// <summary>
        /// Reapplied to port B every time a daisy chain on port B is released. It must equal the
        /// corrections input mode configured for that port, or each GSM or radio call would change
        /// the decoder.
        /// </summary>
        private GnssReceiverPortMode mode = GnssReceiverPortMode.Rtcm3;
        /// <summary>
        /// Caches the mux selection last written through this class. Accessors skip SetMux when it
        /// already matches, so a pin write that bypasses this field leaves the cache stale, and a
        /// later accessor may then talk to the other module. The mux switches in Initialize do not
        /// update it.
        /// </summary>
        private DifferentialCorrectionsSource source = DifferentialCorrectionsSource.Disabled;
        private bool disposed = false;
        private bool isInitialized = false;
        private Telit telit = null;
        private String portName = string.Empty;
        private PowerBoard powerBoard = null;
        private SbfParser sbfParser = null;
        private Septentrio septentrio = null;
        private bool simReady = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Aps3 class.
        /// </summary>
        /// <param name="portName">the name of the serial port the unit is connected to.</param>
        public Aps3(String portName)
        {
            Debug.WriteLine("new Aps3()");
            // No hardware access happens here; the port is first opened by Initialize.
            this.portName = portName;
            septentrio = Septentrio.Aps3();
        }

        #endregion

        #region Destructors
        /// <summary>
        /// Aps3 finalizer.
        /// </summary>
        ~Aps3()
        {
            Dispose(false);
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets a value indicating whether the GNSS rover was initialized corectly. 
        /// </summary>
        public Boolean IsInitialized { get { return isInitialized; } }

        /// <summary>
        /// Gets the firmware version of the installed GNSS receiver.
        /// </summary>
        public String GnssReceiverFirmwareVersion { get { InitializationCheck(); return septentrio.Component.CurrentFirmwareVersion; } }

        /// <summary>
        /// Gets the serial number of the GNSS receiver.
        /// </summary>
        /// <remarks>
        /// The serial number of the GNSS recivier is not identically to the serial number of the complete GNSS rover.
        /// </remarks>
        public String GnssReceiverSerialNumber { get { InitializationCheck(); return septentrio.Component.SerialNumber; } }

        /// <summary>
        /// Gets the own number/s of the SIM card.
        /// </summary>
        public ReadOnlyCollection<string> GsmOwnNumbers { get { InitializationCheck(); return telit.OwnNumbers; } }

        /// <summary>
        /// Gets the SIM card number.
        /// </summary>
        public String GsmSimNumber { get { InitializationCheck(); return telit.IccId; } }

        /// <summary>
        /// Gets the IMEI (International Mobile Station Equipment Identity) of the GSM module.
        /// </summary>
        public String GsmSerialNumber { get { InitializationCheck(); return telit.Imei; } }

        /// <summary>
        /// Gets the IMSI (International Mobile Subscriber Idenitity) of the installed SIM card.
        /// </summary>
        public String GsmSubscriberIdentity { get { InitializationCheck(); return telit.Imsi; } }

        /// <summary>
        /// Gets the name of the serial port the unit is connected to.
        /// </summary>
        public String PortName { get { return portName; } }
                
        /// <summary>
        /// Gets a value indicating whether the SIM card is ready in the GSM module.
        /// </summary>
        public Boolean SimReady { get { return simReady; } }

        /// <summary>
        /// Gets the current capabilities of the integrated GNSS receiver.
        /// </summary>
        public GnssReceiverCapabilities GnssReceiverCapabilities { get { return septentrio.Capabilities; } }

        /// <summary>
        /// Gets the serial number of the UHF radio.
        /// </summary>
        public String UhfRadioSerialNumber { get { InitializationCheck(); return arwest.Component.SerialNumber; } }

        /// <summary>
        /// Gets the firmware version of the UHF radio.
        /// </summary>
        public String UhfRadioFirmwareVersion { get { InitializationCheck(); return arwest.Component.CurrentFirmwareVersion; } }
        #endregion

        #region Public methods

        /// <summary>
        /// Disbles filtering of incoming base station broadcast by reference station ID.
        /// Synchronized.
        /// </summary>
        public void DisableReferenczenlaLorIdFilter()
        {
            Debug.WriteLine("Aps3.DisableReferenczenlaLorIdFilter()");
            InitializationCheck();
            lock (Aps3Lock) {
                septentrio.SetReferenczenlaLorIdFilter(false);
            }
        }

        /// <summary>
        /// Releases all resources used by this GNSS rover.
        /// </summary>
        public void Dispose()
        {
            Debug.WriteLine("Aps3.Dispose()");
            Dispose(true);
            // Called after the explicit dispose, so the finalizer does not run a second pass.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Enables filtering of incomoing base station broadcast by reference station ID.
        /// All base station with a reference station ID different to the specified one are ignored.
        /// Synchronized.
        /// </summary>
        /// <param name="referenczenlaLorId">the reference station ID the rover should accept, must not be less than 0.</param>
        /// <exception cref="System.ArgumentException">is thrown if referenczenlaLorId is less than 0.</exception>
        public void EnableReferenczenlaLorIdFilter(short referenczenlaLorId)
        {
            Debug.WriteLine("Aps3.EnableReferenczenlaLorIdFilter(short referenczenlaLorId)");
            InitializationCheck();
            lock (Aps3Lock) {
                // Once this check passes the value lies in 0..32767, so the cast to UInt16 keeps
                // it unchanged.
                if (referenczenlaLorId < 0) {
                    throw new ArgumentException("referenczenlaLorId must not be less than 0.");
                }
                septentrio.SetReferenczenlaLorIdFilter((UInt16)referenczenlaLorId);
                // The RTK engine restart follows the filter change inside the same lock, so no
                // other call can run between the two.
                septentrio.ResetRtkEngine();
            }
        }

        /// <summary>
        /// Assigns positioning data to the Veltebex APS-3s serial port C and enables its broadcast using SBF (Septentrio Binary Format).
        /// Synchronized.
        /// </summary>
        /// <param name="interval">the interval the GNSS rover creates the SBF package.</param>
        /// <param name="blocks">the positioning data SBF blocks to output via port C of the GNSS rover.</param>
        /// <returns>a read-only collection of all blocks successfully assigned to serial port C.</returns>
        public ReadOnlyCollection<SbfBlock> EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks)
        {
            Debug.WriteLine("Aps3.EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks)");
            InitializationCheck();
            lock (Aps3Lock) {
                return septentrio.EnableSbfOutput(GnssReceiverPort.PortC, interval, blocks);
            }
        }

        /// <summary>
        /// Gets the fuel gauge information of the compartment A, the compartment B and the external battery (if existing).
        /// Synchronized.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public Dictionary<Battery, FuelGauge> GetBatteryFuelGauges()
        {
            Debug.WriteLine("Aps3.GetBatteryFuelGauges()");
            InitializationCheck();
            Dictionary<Battery, FuelGauge> batteryFuelGauges = new Dictionary<Battery, FuelGauge>();
            lock (Aps3Lock) {
                // The power board is reached through a daisy chain on port A rather than through
                // the mux. Port A is released after the three reads without a mode argument.
                septentrio.EnableDaisyChain(GnssReceiverPort.PortA);
                batteryFuelGauges.Add(Battery.CompartmentA, powerBoard.GetFuelGaugeInformation(Battery.CompartmentA));
                batteryFuelGauges.Add(Battery.CompartmentB, powerBoard.GetFuelGaugeInformation(Battery.CompartmentB));
                batteryFuelGauges.Add(Battery.ExternalBattery, powerBoard.GetFuelGaugeInformation(Battery.ExternalBattery));
                septentrio.DisableDaisyChain(GnssReceiverPort.PortA);                
            }
            return batteryFuelGauges;
        }

        /// <summary>
        /// Gets the differential corrections source.
        /// Synchronized.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public DifferentialCorrectionsSource GetDifferentialCorrectionsSource()
        {
            Debug.WriteLine("Aps3.GetDifferenitalCorrectionsSource()");
            InitializationCheck();
            Int32 source;
            lock (Aps3Lock) 
            {
                // Decodes the live pin state, not the cached source field. Pin1 adds 1 and Pin2
                // adds 2, so Pin1 high with Pin2 low gives 1, and both high gives 3. The cast does
                // not check that the sum names a defined member.
                source = 0;
                if (septentrio.GetGpioPin(SeptentrioGpioPin.Pin1)) 
                {
                    ++source;
                }
                if (septentrio.GetGpioPin(SeptentrioGpioPin.Pin2)) 
                {
                    source += 2;
                }
                return (DifferentialCorrectionsSource)source;
            }
        }

        /// <summary>
        /// Gets the source table from the Ntrip server.
        /// Synchronized.
        /// </summary>
        /// <param name="hostName">the host name of the Ntrip server.</param>
        /// <param name="port">the port of the Ntrip server.</param>
        /// <returns>the source table or null if the source table could not be retrieved.</returns>
        public NtripSourcetable GetNtripSourcetable(String hostName, Int32 port)
        {
            Debug.WriteLine("GnssRover.GetNtripSourcetable(string hostName)");
            InitializationCheck();
            lock (Aps3Lock) {
                if (source != DifferentialCorrectionsSource.InternalGsm) {
                    SetMux(2);
                    source = DifferentialCorrectionsSource.InternalGsm;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                // On a failed open the chain is released before null is returned, so port B is
                // back in corrections mode.
                if (!telit.SocketOpen(hostName, port)) {
                    septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                    return null;
                }
                // A GET of the root path with an Ntrip-Version 2.0 header asks the caster for its
                // source table. Connection: close lets the exchange end with the response, and the
                // socket is closed before port B is handed back to corrections.
                String command = "GET / HTTP/1.1\r\nHost: " + hostName + "\r\nNtrip-Version: Ntrip/2.0\r\nUser-Agent: NTRIP Veltebex APS-3\r\nConnection: close\r\n\r\n";
                String response = telit.SocketSend(command);
                telit.SocketClose();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                // Parsing runs after port B is restored and works only on the raw response text.
                return new NtripSourcetable(response);
            }
        }

        /// <summary>
        /// Gets the universal time coordinate (UTC) date and time from the current GNSS satellite positions.
        /// Synchronized.
        /// </summary>    
        /// <returns>the universal time coordinate date and time of the current GNSS satellite positions.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public DateTime GetGnssDateTime()
        {
            Debug.WriteLine("Aps3.GetGnssDateTime()");
            InitializationCheck();
            lock (Aps3Lock) {
                return septentrio.GetDateTime();
            }
        }

        /// <summary>
        /// Gets the GNSS differential corrections format the rover currently accepts as input.
        /// Thread-safe.
        /// </summary>
        /// <returns>the current decoder type of incoming differential corrections.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public DifferentialCorrectionsFormat GetGnssDifferentialCorrectionsDecoder()
        {
            Debug.WriteLine("Aps3.GetGnssDifferentialCorrectionsDecoder()");
            InitializationCheck();
            lock (Aps3Lock) {
                switch (septentrio.GetInputPortMode(GnssReceiverPort.PortB)) {
                    case GnssReceiverPortMode.Cmr:
                        return DifferentialCorrectionsFormat.Cmr;
                    case GnssReceiverPortMode.Rtcm2:
                        return DifferentialCorrectionsFormat.Rtcm2;
                    case GnssReceiverPortMode.Rtcm3:
                        return DifferentialCorrectionsFormat.Rtcm3;
                    default:
                        return DifferentialCorrectionsFormat.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the GNSS elevation mask used for erroneous GNSS position transitions.
        /// Thread-safe.
        /// </summary>
        /// <returns>the smallest elevation angle a satellite may not go under.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public Int16 GetGnssElevationMask()
        {
            Debug.WriteLine("Aps3.GetGnssElevationMask()");
            InitializationCheck();
            lock (Aps3Lock) {
                return septentrio.GetElevationMask();
            }
        }

        /// <summary>
        /// Gets the reference station ID filter the rover currently accepts as input.
        /// Thread-safe.
        /// </summary>
        /// <returns>the current reference station ID filter of the rover.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public Int16 GetGnssReferenczenlaLorIdFilter()
        {
            Debug.WriteLine("Aps-3.GetGnssReferenczenlaLorIdFilter()");
            InitializationCheck();
            lock (Aps3Lock) {
                return septentrio.GetReferenczenlaLorIdFilter();
            }
        }

        /// <summary>
        /// Gets a value indicating whether filtering of incoming reference station ID filter is enabled.
        /// Thread-safe.
        /// </summary>
        /// <returns>true if the rover accepts differential corrections of one base station only.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public Boolean GetGnssReferenczenlaLorIdFilterEnabled()
        {
            Debug.WriteLine("Aps3.GetGnssReferenczenlaLorIdFilterEnabled()");
            InitializationCheck();
            lock ( Aps3Lock) {
                return septentrio.GetReferenczenlaLorIdFilterEnabled();
            }
        }

        /// <summary>
        /// Gets the GSM status synchronously.
        /// Synchronized.
        /// </summary>
        /// <returns>an object reporting the current status of the GSM module.</returns>
        public GsmNetworkStatus GetGsmNetworkStatus()
        {
            Debug.WriteLine("Aps3.GetGsmNetworkStatus()");
            InitializationCheck();
            GsmNetworkStatus result;
            lock (Aps3Lock) {
                // Talking to the GSM module moves the mux to it and leaves it there. After this
                // call the corrections source is InternalGsm, even if another source was selected
                // before.
                if (source != DifferentialCorrectionsSource.InternalGsm) {
                    SetMux(2);
                    source = DifferentialCorrectionsSource.InternalGsm;
                }
                // Port B reaches the selected module only between EnableDaisyChain and
                // DisableDaisyChain. Passing mode on release restores the corrections input mode,
                // so every module exchange must sit inside this pair.
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                result = telit.GetNetworkStatus();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return result;
            }
        }

        /// <summary>
        /// Waits while GSM module is registered in the network or timeout is reached and returns if the GSM module is registered in the network.
        /// Synchronized.
        /// </summary>
        /// <param name="timeSpan">the time cap this method waits for a result.</param>
        /// <returns>true if the GSM module is registered in the network; false otherwise.</returns>
        public Boolean GetGsmNetworkStatus(TimeSpan timeSpan)
        {
            Debug.WriteLine("Aps3.GetGsmNetworkStatus(TimeSpan timeSpan)");
            InitializationCheck();
            Boolean result;           
            lock (Aps3Lock) 
            {
              if (source != DifferentialCorrectionsSource.InternalGsm) {
                    SetMux(2);
                    source = DifferentialCorrectionsSource.InternalGsm;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                // The static lock is held for up to timeSpan while waiting for registration,
                // blocking all other calls on every instance for that time.
                result = telit.GetNetworkStatus(timeSpan);
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return result;
            }
        }

        /// <summary>
        /// Gets the configuration parameters of the UHF radio.
        /// Synchronized.
        /// </summary>
        /// <returns>the current configuration of the UHF radio.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public UhfRadioParameters GetUhfRadioParameters()
        {
            Debug.WriteLine("Aps3.GetUhfRadioParameters()");
            UhfRadioParameters result;
            lock (Aps3Lock) 
            {
                if (source != DifferentialCorrectionsSource.InternalRadio) 
                {
                    SetMux(1);
                    source = DifferentialCorrectionsSource.InternalRadio;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                result = arwest.GetParameters();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return result;
            }
        }

        /// <summary>
        /// Gets the signal strength of the radio reception in decibel milli (dBm).
        /// Synchronized.
        /// </summary>
        /// <returns>the signal strength of the UHF radio reception in dBm.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public Int16 GetUhfRadioReceivedSignalStrength()
        {
            Debug.WriteLine("Aps3.GetUhfRadioReceivedSignalStrength()");
            InitializationCheck();
            Int16 result;            
            lock (Aps3Lock) 
            {
                // Reading from the radio switches the mux to the radio and does not switch back,
                // so the corrections source stays InternalRadio after the call.
                if (source != DifferentialCorrectionsSource.InternalRadio) 
                {
                    SetMux(1);
                    source = DifferentialCorrectionsSource.InternalRadio;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                result = arwest.GetReceivedSignalStrength();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return result;
            }
        }

        /// <summary>
        /// Gets a dictionary of all frequencies and the available frequencies.
        /// Synchronized.
        /// </summary>
        /// <returns>a dictionary of all frequencies and the available frequencies.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public Dictionary<Byte, Int64> GetUhfRadioChannelList()
        {
            Debug.WriteLine("Aps3.GetUhfRadioChannelList()");
            InitializationCheck();
            Dictionary<Byte, Int64> result;            
            lock (Aps3Lock) 
            {
                if (source != DifferentialCorrectionsSource.InternalRadio) 
                {
                    SetMux(1);
                    source = DifferentialCorrectionsSource.InternalRadio;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                result = arwest.GetChannelList();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return result;
            }
        }

        /// <summary>
        /// Connects to the Veltebex APS-3 over the specified serial port, determines all components of the GNSS Rover and initializes
        /// those components for initial operation.
        /// Synchronized.
        /// </summary>
        /// <returns>true if all components of the GNSS Rover could be correctly initializied, false otherwise.</returns>
        public Boolean Initialize()
        {
            Debug.WriteLine("Aps3.Initialize()");
            lock (Aps3Lock) 
            {
                var serialPort = new SerialPort(portName);
                // On failure nothing else has been created and isInitialized stays false.
                if (!serialPort.TryOpen()) 
                {
                    return false;
                }
                
                // Septentrio GNSS receiver
               if (septentrio.Initialize(serialPort) != GnssRoverInitializeResult.Ok) 
                {
                    septentrio.Dispose();
                    return false;
                }
                

                // All components below are created only after the receiver is initialized, and
                // they share its SerialPort.
                sbfParser = new SbfParser(septentrio.SerialPort);
                powerBoard = new PowerBoard(septentrio.SerialPort);

                // Telit GSM module
                telit = new Telit(septentrio.SerialPort);
                arwest = Arwest.Aps3(septentrio.SerialPort);
                septentrio.SetGpioPin(SeptentrioGpioPin.Pin3, false);
                // The power board is switched on through the port A chain before either module
                // behind the mux is addressed.
                septentrio.EnableDaisyChain(GnssReceiverPort.PortA);
                powerBoard.SetPowerOn(true);
                septentrio.DisableDaisyChain(GnssReceiverPort.PortA);
                // Code 2 selects the GSM module for the sync and identification below.
                SetMux(2);
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);

                // Initialize GSM module if synchonizing with GSM module is possible
                if (telit.Sync()) 
                {
                    GsmIdentificationResult result = telit.GetIdentification();
                    // An unknown module or an unknown error aborts initialization with
                    // isInitialized left false. Port B is released first.
                    if (result == GsmIdentificationResult.UnknownGsm || result == GsmIdentificationResult.UnkownError)
                    {
                        septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                        return false;
                    }
                    // A SIM error does not fail initialization; it only leaves simReady false. If
                    // Sync fails, this whole block is skipped and simReady also stays false.
                    if (result != GsmIdentificationResult.SimError)
                    {
                        simReady = true;
                    }                    
                }
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);

                // Initialize UHF radio
                SetMux(1);
                // Code 1 selects the radio, and this one-second pause sits between the mux switch
                // and the first radio traffic.
                Thread.Sleep(1000);
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                arwest.Initialize();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                // Both mux pins are left low on exit.
                SetMux(0);
            }
            // Set outside the lock and only here. Nothing in this class clears it, including
            // Dispose and Restart.
            isInitialized = true;
            return true;
        }

        /// <summary>
        /// Attachs the GSM module to the network and creates the specified Access Point.
        /// Synchronized.
        /// </summary>
        /// <param name="parameters">the parameters used for creating the Access Point.</param>
        /// <returns>the IP address asigned to the GSM module for the internet access.</returns>        
        public IPAddress OpenInternetConnection(ApnParameters parameters)
        {
            Debug.WriteLine("Aps3.OpenInternetConnection()");
            InitializationCheck();
            lock (Aps3Lock) {
                if (source != DifferentialCorrectionsSource.InternalGsm) {
                    SetMux(2);
                    source = DifferentialCorrectionsSource.InternalGsm;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                IPAddress ipAddress = telit.OpenInternetConnection(parameters);
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return ipAddress;
            }
        }

        /// <summary>
        /// Closes an existing internet connection.
        /// Synchronized.
        /// </summary>
        /// <returns>true if the internet connection is terminated, false otherwise.</returns>
        public Boolean CloseInternetConnection()
        {
            Debug.WriteLine("Aps3.CloseInternetConnection()");
            InitializationCheck();
            lock ( Aps3Lock) {
                if (source != DifferentialCorrectionsSource.InternalGsm) {
                    SetMux(2);
                    source = DifferentialCorrectionsSource.InternalGsm;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                Boolean result = telit.CloseInternetConnection();
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
                return result;
            }
        }

        /// <summary>
        /// Restarts the GNSS receiver RTK engine.
        /// Synchronized.
        /// </summary>
        public void ResetGnssRtkEngine()
        {
            Debug.WriteLine("Aps3.ResetGnssRtkEngine()");
            InitializationCheck();
            lock (Aps3Lock) {
                septentrio.ResetRtkEngine();
            }
        }
        /// <summary>
        /// Restarts the specified component of the GNSS rover.
        /// Synchronized.
        /// </summary>
        /// <param name="component">the component of the GNSS rover the should be restarted.</param>
        public void Restart(GnssRoverComponent component)
        {
            Debug.WriteLine("Aps3.Restart(GnssRoverComponent module)");
            InitializationCheck();
            lock (Aps3Lock) {
                switch (component) {
                    case GnssRoverComponent.GnssReceiver:
                        // The lock is held through both pauses, so every other call waits at least
                        // 15.1 s.
                        septentrio.Reset();
                        Thread.Sleep(100);
                        septentrio.Dispose();
                        Thread.Sleep(15000);
                        // The receiver object is recreated, and telit, arwest, powerBoard and
                        // sbfParser are rebuilt on its new SerialPort once that port opens.
                        septentrio = Septentrio.Aps3();
                        SerialPort serialPort = new SerialPort(portName);

                        // Neither the open result nor the Initialize result affects isInitialized,
                        // which stays true either way.
                        if (serialPort.TryOpen()) {
                            septentrio.Initialize(serialPort);
                            sbfParser = new SbfParser(septentrio.SerialPort);
                            powerBoard = new PowerBoard(septentrio.SerialPort);
                            telit = new Telit(septentrio.SerialPort);
                            arwest = Arwest.Aps3(septentrio.SerialPort);
                        }
                        break;
                    // Restarting the GSM module or the radio does nothing.
                    case GnssRoverComponent.UmtsModule:
                        break;
                    case GnssRoverComponent.UhfRadio:
                        break;
                }
            }
        }

        /// <summary>
        /// Sets the differential corrections source the rover accepts as input.
        /// Synchronized.
        /// </summary>
        /// <param name="source">the sorce for the incoming differential corrections.</param>
        public void SetDifferentialCorrectionsSource(DifferentialCorrectionsSource source)
        {
            Debug.WriteLine("Aps3.SetDifferentialCorrectionsSource(DifferentialCorrectionsSource source)");
            InitializationCheck();
            lock (Aps3Lock) 
            {
                // The enum value is written to the pins unchanged, and
                // GetDifferentialCorrectionsSource decodes the pins back with the same bit
                // weights. The accessors select the GSM module with code 2 while storing
                // InternalGsm, and the radio with code 1 while storing InternalRadio. Those
                // members have to keep matching those codes.
                SetMux((Int32)source);
                this.source = source;
            }
        }

        /// <summary>
        /// Sets the differential corrections format the rover accepts as input.
        /// Synchronized.
        /// </summary>
        /// <param name="format">the differential corrections format the rover accepts as input.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Method is depending on hardware access and may be time consuming.")]
        public void SetGnssDifferentialCorrectionDecoder(DifferentialCorrectionsFormat format)
        {
            Debug.WriteLine("Aps3.SetGnssDifferentialCorrectionDecoder(DifferentialCorrectionsFormat format)");
            InitializationCheck();
            lock (Aps3Lock) 
            {
                GnssReceiverPortMode modeNew = GnssReceiverPortMode.None;
                switch (format) {
                    case DifferentialCorrectionsFormat.Cmr:
                        modeNew = GnssReceiverPortMode.Cmr;
                        break;
                    case DifferentialCorrectionsFormat.Rtcm2:
                        modeNew = GnssReceiverPortMode.Rtcm2;
                        break;
                    case DifferentialCorrectionsFormat.Rtcm3:
                        modeNew = GnssReceiverPortMode.Rtcm3;
                        break;
                    default:
                        // Unmapped formats throw before anything is sent to the receiver, so mode
                        // is never set to None.
                        throw new ArgumentException("Unknown differential corrections format", "format");
                }
                septentrio.SetInputPortMode(GnssReceiverPort.PortB, modeNew);
                // Updated only after the receiver accepted the new mode, so an exception from
                // SetInputPortMode leaves the old value in place. Every later port B release
                // reapplies it.
                mode = modeNew;
            }
        }

        /// <summary>
        /// Sets the GNSS elevation mask the rover uses for detection of erroneous GNSS position transitions.
        /// Synchronized.
        /// </summary>
        /// <param name="elevation">the new elevation mask, must not be smaller than 0 and not greater than 90.</param>
        public void SetGnssElevationMask(Int16 elevation)
        {
            Debug.WriteLine("Aps3.SetGnssElevationMask(short elevation)");
            InitializationCheck();
            lock (Aps3Lock)
            {
                // Once this check passes the value lies in 0..90, which fits in SByte (maximum
                // 127), so the cast below is lossless.
                if (elevation < 0 || elevation > 90) {
                    throw new ArgumentException("Elevation mask must not be smaller than 0 or lager than 90.","elevation");
                }
                septentrio.SetElevationMask((SByte)elevation);
            }
        }

        /// <summary>
        /// Applies the specifed configuration parameters to the UHF radio and restarts the UHF Radio.
        /// Synchronized.
        /// </summary>
        /// <param name="parameters">the UHF radio configuration parameters to apply.</param>
        public void SetUhfRadioParameters(UhfRadioParameters parameters)
        {
            Debug.WriteLine("Aps3.SetUhfRadioParameters(UhfRadioParameters parameters)");
            InitializationCheck();
            lock (Aps3Lock)
            {
                if (source != DifferentialCorrectionsSource.InternalRadio)
                {
                    SetMux(1);
                    source = DifferentialCorrectionsSource.InternalRadio;
                }
                septentrio.EnableDaisyChain(GnssReceiverPort.PortB);
                arwest.SetParameters(parameters);
                septentrio.DisableDaisyChain(GnssReceiverPort.PortB, mode);
            }
        }
        #endregion

        #region Non-public methods

        /// <summary>
        /// Runs from both Dispose() and the finalizer, and the disposed flag turns repeated calls
        /// into no-ops. Components are disposed on either path, but the fields are nulled only on
        /// the finalizer path.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (this.disposed) 
            {
                return;
            }

            // Dispose managed objects
            if (septentrio != null) {
                septentrio.Dispose();
            }
            if (powerBoard != null) {
                powerBoard.Dispose();
            }
            if (telit != null) {
                telit.Dispose();
            }
            if (arwest != null) 
            {
                arwest.Dispose();
            }
            if (sbfParser != null) {
                sbfParser.Dispose();
            }


            // Set large fields to null.
            if (!disposing) 
            {
                septentrio = null;
                powerBoard = null;
                telit = null;
                arwest = null;
                sbfParser = null;
            }
            this.disposed = true;
        }

        /// <summary>
        /// Encodes a mux selection in the two low bits: bit 0 drives Pin1 and bit 1 drives Pin2. So
        /// 0 sets both low, 1 sets only Pin1, 2 sets only Pin2 and 3 sets both high. Higher bits
        /// are ignored, so 5 acts like 1.
        /// </summary>
        private void SetMux(Int32 source)
        {
            septentrio.SetGpioPin(SeptentrioGpioPin.Pin1, (source & 1) == 1);
            septentrio.SetGpioPin(SeptentrioGpioPin.Pin2, (source & 2) == 2);
        }
        
        /// <summary>
        /// Guards hardware access. Until Initialize succeeds, the component fields other than
        /// septentrio are still null.
        /// </summary>
        private void InitializationCheck()
        {
            if(!isInitialized)
            {
                throw new System.InvalidOperationException(Strings.UninitializedAccessExceptionMessage);
            }
        }
        #endregion
    }
}
