/*
 * Talks to a cellular modem over a serial port with AT commands: it detects the model and
 * firmware, applies presets, and answers SIM, PIN, network, signal, serving-cell, GPIO and ADC
 * queries. Initialize opens the port and starts a background reader thread before sending any
 * command, because every reply reaches callers through that thread: ATCommand writes one line and
 * polls until ReadData stores the echoed reply in commandReply. Lines starting with '+' or '^' go
 * to ParseUrc instead and from there to the caller's callbacks. The AutoResetEvent wait also
 * serves as a stop signal, so once disposal signals it, pending calls return early. Static members
 * find module ports by USB ids and reallocate the module's interfaces with their own thread-less
 * command loop.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using ZalriVia.GnssPositioning.Resources;

namespace ZalriVia.GnssPositioning.CellularModule
{
    internal sealed class Cinterion : IDisposable, ICellularModule, IGnssRoverComponent
    {
        /// <summary>
        /// Separator placed between the firmware version and the application revision, both in the
        /// supported-version lists below and in the version string Component builds, so the two
        /// strings must use the same separator to be compared.
        /// </summary>
        private const string ApplicationRevisionNumber = " ARN ";
        /// <summary>
        /// Line ending used to write commands and to read the echo and URC lines. ReadData switches
        /// to CR LF only while it collects a reply body and then switches back.
        /// </summary>
        private const string CarriageReturnLine = "\r";
        /// <summary>
        /// Used while reading a reply body. Splitting on CR LF turns the gap after the echo into an
        /// empty string, which gives most replies the fixed shape echo, "", info line, "", "OK";
        /// the length checks and index 2 reads throughout rely on that shape.
        /// </summary>
        private const string CarriageReturnLineFeed = "\r\n";
        /// <summary>
        /// USB vendor id passed to UsbDevice.GetUsbDevices by the port lookup helpers, together
        /// with the product ids written in those methods.
        /// </summary>
        private const ushort UsbVendorId = 0x1E2D;
        /// <summary>
        /// Five seconds: the serial ReadTimeout, the normal wait for a command reply, the watchdog
        /// period and the limit of the static ATCommand loop.
        /// </summary>
        private static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Three-minute limit applied only to commands starting with "AT+COPS=?" or "AT+COPS=1,".
        /// ATCommand uses it for its reply wait and ReadData uses it while waiting for the first
        /// reply bytes.
        /// </summary>
        private static readonly TimeSpan NetworkTimeout = TimeSpan.FromMinutes(3);
        /// <summary>
        /// 0.5 minutes, that is 30 seconds, allowed for simDataReady to become true after a PIN is
        /// accepted or a PH8P SIM reports READY.
        /// </summary>
        private static readonly TimeSpan PinTimeout = TimeSpan.FromMinutes(0.5);

        /// <summary>
        /// Initialize checks the firmware version against this list. It is the only list here that
        /// Component reports without application revisions, so the EU3 ids are matched on the bare
        /// version alone.
        /// </summary>
        private static readonly ICollection<string> SupportedEU3FirmwareVersions = new List<string> { "01.014" };

        /// <summary>
        /// Initialize accepts either entry as the base PH8P firmware version.
        /// </summary>
        private static readonly IList<string> SupportedPH8FirmwareVersions = new List<string> { "03.001", "03.320" };

        private static readonly IList<string> SupportedPls8FirmwareVersions = new List<string> { "03.017" };

        private static readonly IList<string> SupportedEls61E2FirmwareVersions = new List<string> { "01.000" };

        /// <summary>
        /// Built by concatenation: the first base version plus " ARN " plus a revision gives
        /// entries such as "03.001 ARN 01.001.07". Only index 0 of the base list is combined, so
        /// the second base version appears in none of these entries.
        /// </summary>
        private static readonly ICollection<string> SupportedPH8FirmwareVersionsWithApplicationRevisions =
            new List<string> { SupportedPH8FirmwareVersions[0] + ApplicationRevisionNumber + "01.001.07", SupportedPH8FirmwareVersions[0] + ApplicationRevisionNumber + "01.001.24" };

        /// <summary>
        /// Same construction for Pls8E: one entry made of its only base version, the separator and
        /// one application revision.
        /// </summary>
        private static readonly ICollection<string> SupportedPls8FirmwareVersionsWithApplicationRevisions =
            new List<string> { SupportedPls8FirmwareVersions[0] + ApplicationRevisionNumber + "01.000.09" };

        /// <summary>
        /// Same construction for Els61E2: one base version joined to one application revision.
        /// </summary>
        private static readonly ICollection<string> SupportedEls61E2FirmwareVersionsWithApplicationRevisions =
            new List<string> { SupportedEls61E2FirmwareVersions[0] + ApplicationRevisionNumber + "00.029.00" };

        private readonly bool adc2MonitorEnabled;

        private readonly ushort adc2MonitorInterval;

        /// <summary>
        /// Invoked from the read thread, only for the EU3 component ids. It receives Disconnected
        /// when the watchdog expires and Connected whenever bytes are waiting on the port.
        /// </summary>
        private readonly Action<GnssRoverComponent, GnssRoverConnectionStatus> connectionStatusCallback;

        /// <summary>
        /// Local record of each GPIO's direction, indexed by (int)GpioPin, with ten entries that
        /// all start as Disabled. GetGpioPin, SetGpioPin and the pin monitor check it before
        /// sending a command, and SetGpioPinConfiguration changes it only after the module answers
        /// OK.
        /// </summary>
        private readonly IList<GpioPinDirection> gpioPinDirection = new List<GpioPinDirection>
        {
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled,
            GpioPinDirection.Disabled
        };

        /// <summary>
        /// Invoked from the read thread when a +CGREG URC arrives, with its first value cast to
        /// CellularNetworkRegistration.
        /// </summary>
        private readonly Action<CellularNetworkRegistration> internetRegistrationChangedCallback;

        /// <summary>
        /// Invoked from the read thread when a +CREG URC arrives, with its first value cast to
        /// CellularNetworkRegistration.
        /// </summary>
        private readonly Action<CellularNetworkRegistration> networkRegistrationChangedCallback;

        /// <summary>
        /// Checked only in Initialize: RoverFlexpad and RoverEr300 keep the port's existing
        /// handshake, and every other model is switched to RTS handshaking.
        /// </summary>
        private readonly GnssRoverModel roverModel;

        /// <summary>
        /// Invoked from the read thread with the ^SCTM_B URC value cast to
        /// CellularTemperatureState.
        /// </summary>
        private readonly Action<CellularTemperatureState> temperatureStateChangedCallback;

        /// <summary>
        /// Second space-separated token of the sixth ATI1 reply line. Component appends it after "
        /// ARN ".
        /// </summary>
        private string applicationRevision = String.Empty;

        /// <summary>
        /// Factor applied by GetAdc to Adc1 readings only. It starts at 1, so readings pass through
        /// unchanged until the setter is used.
        /// </summary>
        private volatile float adc1Multiplier = 1;

        /// <summary>
        /// Set by EnableAdcMonitor on an OK reply. GetAdc uses it to stop the monitor around a
        /// single read and restart it afterwards.
        /// </summary>
        private bool adc1MonitorEnabled;

        /// <summary>
        /// Interval given to the last successful EnableAdcMonitor call, reused by GetAdc when it
        /// restarts the monitor.
        /// </summary>
        private ushort adc1MonitorInterval;

        /// <summary>
        /// Reply lines of the current command. ATCommand and EnableEcho set it to null before
        /// writing, and the read thread assigns a complete list, so a non-null value means a reply
        /// has arrived.
        /// </summary>
        private volatile List<string> commandReply;

        /// <summary>
        /// Module id set by Initialize from the ATI1 model line. Until then it keeps its default
        /// value, which matches none of the model cases, so the model-specific switches fall
        /// through to their defaults.
        /// </summary>
        private volatile GnssRoverComponentId component;

        /// <summary>
        /// Read only by GetPinAuthentication: when it is true and the module is PH8P, a READY reply
        /// also waits for the SIM data to become ready.
        /// </summary>
        private bool selectSimInitialization;

        /// <summary>
        /// Set once by Dispose. ATCommand then throws ObjectDisposedException.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Starts true, and Reinitialize and the +CGREG URC set it again. The next ATCommand then
        /// sends ATE1 first, so the module echoes commands and ReadData can recognise replies by
        /// their leading "AT".
        /// </summary>
        private volatile bool enableEchoRequired = true;

        /// <summary>
        /// Set by EnableEcho just before ATE1 is written. While it is set, ReadData turns a bare
        /// "OK" line into a three-line reply, because such an OK comes without the echo line that
        /// normally starts a reply.
        /// </summary>
        private volatile bool enablingEcho;

        /// <summary>
        /// IMEI read during Initialize, formatted with dashes by GetImei, and reported by
        /// Component.
        /// </summary>
        private string imei = String.Empty;

        /// <summary>
        /// Number of MNC digits used by HomeNetworkIdentity to cut the IMSI. It stays 2 unless
        /// GetMobileNetworkCodeLength reads another value on the Ready path.
        /// </summary>
        private byte mobileNetworkCodeLength = 2;

        /// <summary>
        /// Third ATI1 reply line. Initialize rejects any module whose manufacturer line differs
        /// from the one expected string.
        /// </summary>
        private string manufacturer = String.Empty;

        /// <summary>
        /// Fourth ATI1 reply line. Initialize maps it to the component id, and Component reports it
        /// after the manufacturer.
        /// </summary>
        private string model = String.Empty;

        /// <summary>Used to wait while serial port reading thread is aborting between abort requests.</summary>
        private readonly AutoResetEvent wait = new AutoResetEvent(false);

        /// <summary>
        /// Signalled by ReadThread as soon as it starts. Initialize gives it one second before
        /// treating the start as failed.
        /// </summary>
        private readonly AutoResetEvent waitThreadStart = new AutoResetEvent(false);

        /// <summary>
        /// Assigned by Initialize and shared with the read thread, which reopens it when it finds
        /// the port closed.
        /// </summary>
        private volatile SerialPort serialPort;

        /// <summary>
        /// Fifth ATI1 reply line. The firmware version is this text with its first nine characters
        /// removed.
        /// </summary>
        private string softwareStatus = String.Empty;

        /// <summary>
        /// Set to true by a +PBREADY URC or by ^SSIM READY, and to false by any other ^SSIM value.
        /// SetPinAuthentication and GetPinAuthentication poll it.
        /// </summary>
        private volatile bool simDataReady;

        /// <summary>
        /// Background reader started by Initialize. ReadThreadJoin signals wait and joins it.
        /// </summary>
        private volatile Thread readThread;

        /// <summary>
        /// Replaced before every command with a timer of the same period as the reply wait. The
        /// read thread checks it only for the EU3 ids and resets it whenever bytes arrive.
        /// </summary>
        private volatile HighResolutionTimer watchdog = new HighResolutionTimer(DefaultTimeout);

        /// <summary>
        /// Only stores the callbacks and the rover model. No port is opened until Initialize runs,
        /// and the callbacks are later invoked on the read thread, not on the caller's thread.
        /// </summary>
        public Cinterion(Action<CellularNetworkRegistration> networkRegistrationChangedCallback, Action<CellularNetworkRegistration> internetRegistrationChangedCallback, Action<GnssRoverComponent, GnssRoverConnectionStatus> connectionStatusCallback, Action<CellularTemperatureState> temperatureStateChangedCallback, GnssRoverModel roverModel)
        {
            this.networkRegistrationChangedCallback = networkRegistrationChangedCallback;
            this.internetRegistrationChangedCallback = internetRegistrationChangedCallback;
            this.connectionStatusCallback = connectionStatusCallback;
            this.temperatureStateChangedCallback = temperatureStateChangedCallback;
            this.roverModel = roverModel;
        }

        /// <summary>
        /// Runs Dispose(false), which still stops the read thread and closes the port, and then
        /// also nulls the thread and port references.
        /// </summary>
        ~Cinterion()
        {
            Dispose(false);
        }

        /// <summary>
        /// ICCID read during Initialize unless the PIN state is Error or Unknown; it stays empty
        /// otherwise.
        /// </summary>
        public string IccId { get; private set; } = string.Empty;

        /// <summary>
        /// Loaded by GetPinAuthentication on the Ready path through GetImsi. It stays empty if all
        /// ten IMSI attempts fail.
        /// </summary>
        public string Imsi { get; private set; } = String.Empty;

        /// <summary>
        /// Replaced on the Ready path by GetOwnNumbers. That list may hold one empty string when
        /// the module reports no number details.
        /// </summary>
        public ICollection<string> OwnNumbers { get; private set; } = new Collection<string>();

        /// <summary>
        /// Sets SIM initialization based on rover setting.
        /// </summary>
        public bool SelectSimInitialization
        {
            // Only affects the PH8P READY case in GetPinAuthentication, so it must be set before
            // Initialize or SetPinAuthentication to take effect there.
            set
            {
                selectSimInitialization = value;
            }
        }

        /// <summary>
        /// Write-only. GetAdc multiplies Adc1 readings by this value, so with 2.5 a raw 12.00 V is
        /// returned as 30.0.
        /// </summary>
        public float Adc1Multiplier
        {
            set
            {
                adc1Multiplier = value;
            }
        }

        /// <summary>
        /// Requires a Ready PIN state. It splits the IMSI into its first three digits and the next
        /// mobileNetworkCodeLength digits, so "001011234567890" with length 2 gives "001" and "01".
        /// </summary>
        public CellularNetworkIdentity HomeNetworkIdentity
        {
            get
            {
                PinAuthenticationCheck();
                // Substring throws when the IMSI is shorter than 3 plus the MNC length, which
                // includes the empty IMSI left by failed reads.
                return new CellularNetworkIdentity(Imsi.Substring(0, 3), Imsi.Substring(3, mobileNetworkCodeLength));
            }
        }

        /// <summary>
        /// serialPort is assigned only by Initialize and set to null by finalization, so this
        /// property relies on a port having been given.
        /// </summary>
        public string PortName
        {
            get
            {
                return serialPort.PortName;
            }
        }

        /// <summary>
        /// Becomes true only when Initialize reaches its end without an error return. Nothing here
        /// sets it back to false.
        /// </summary>
        public bool IsInitialized { get; private set; }

        public GnssRoverComponentInformation Component
        {
            get
            {
                // Derives the version with the same nine-character removal Initialize uses. A
                // status of nine characters or fewer is reported unchanged.
                string firmwareVersion = softwareStatus;

                if (firmwareVersion.Length > 9)
                {
                    firmwareVersion = firmwareVersion.Remove(0, 9);
                }

                // The reported version always has the form "version ARN revision". Only the PH8P,
                // Pls8E and Els61E2 lists use that same form, while EU3 is given its bare version
                // list.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        return new GnssRoverComponentInformation(component, manufacturer + " " + model, imei, firmwareVersion + ApplicationRevisionNumber + applicationRevision, SupportedEU3FirmwareVersions);
                    case GnssRoverComponentId.CinterionPH8P:
                        return new GnssRoverComponentInformation(component, manufacturer + " " + model, imei, firmwareVersion + ApplicationRevisionNumber + applicationRevision, SupportedPH8FirmwareVersionsWithApplicationRevisions);
                    case GnssRoverComponentId.CinterionPls8E:
                        return new GnssRoverComponentInformation(component, manufacturer + " " + model, imei, firmwareVersion + ApplicationRevisionNumber + applicationRevision, SupportedPls8FirmwareVersionsWithApplicationRevisions);
                    case GnssRoverComponentId.CinterionEls61E2:
                        return new GnssRoverComponentInformation(component, manufacturer + " " + model, imei, firmwareVersion + ApplicationRevisionNumber + applicationRevision, SupportedEls61E2FirmwareVersionsWithApplicationRevisions);
                }

                // Any other component, including one not yet identified, is reported with an empty
                // supported-version list.
                return new GnssRoverComponentInformation(component, manufacturer + " " + model, imei, firmwareVersion + ApplicationRevisionNumber + applicationRevision, new List<string>());
            }
        }

        /// <summary>
        /// Set by Initialize and by SetPinAuthentication. PinAuthenticationCheck throws unless it
        /// is Ready, which gates most network and SIM data queries.
        /// </summary>
        public SimPinAuthentication PinAuthentication { get; private set; }

        public CellularModuleCapabilities Capabilities
        {
            get
            {
                // Default GPRS packet switched modes
                var packetSwitchedModes = new List<CellularPacketSwitchedStatusIndication>();

                // Chooses which packet-switched indications each model may report. A component not
                // listed, such as one not yet identified, gets an empty list.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        packetSwitchedModes.AddRange(new[] { CellularPacketSwitchedStatusIndication.GprsAvailable, CellularPacketSwitchedStatusIndication.EgprsAvailable, CellularPacketSwitchedStatusIndication.WcdmaAvailable, CellularPacketSwitchedStatusIndication.HsdpaAvailable });
                        break;
                    case GnssRoverComponentId.CinterionPH8P:
                        packetSwitchedModes.AddRange(new[] { CellularPacketSwitchedStatusIndication.GprsAvailable, CellularPacketSwitchedStatusIndication.EgprsAvailable, CellularPacketSwitchedStatusIndication.WcdmaAvailable, CellularPacketSwitchedStatusIndication.HsdpaAvailable, CellularPacketSwitchedStatusIndication.HspaAvailable });
                        break;
                    case GnssRoverComponentId.CinterionPls8E:
                    case GnssRoverComponentId.CinterionEls61E2:
                        packetSwitchedModes.AddRange(new[] { CellularPacketSwitchedStatusIndication.GprsAvailable, CellularPacketSwitchedStatusIndication.EgprsAvailable, CellularPacketSwitchedStatusIndication.WcdmaAvailable, CellularPacketSwitchedStatusIndication.HsdpaAvailable, CellularPacketSwitchedStatusIndication.HspaAvailable, CellularPacketSwitchedStatusIndication.LteAvailable });
                        break;
                }

                // SIM application support is claimed for PH8P, Pls8E and Els61E2.
                // GetSimApplications still answers with an empty array for Els61E2 without asking
                // the module.
                bool supportsSimApplications = false;

                switch (component)
                {
                    case GnssRoverComponentId.CinterionPH8P:
                    case GnssRoverComponentId.CinterionPls8E:
                    case GnssRoverComponentId.CinterionEls61E2:
                        supportsSimApplications = true;
                        break;
                }

                // The first pair is the range GetReceivedSignalStrength produces from CSQ values 0
                // to 31: 0*2-113 = -113 and 31*2-113 = -51. The second pair is passed as given.
                return new CellularModuleCapabilities(
                    packetSwitchedModes,
                    -113, -51, -140, -44, supportsSimApplications);
            }
        }

        /// <summary>
        /// Disposes resource.
        /// </summary>
        public void Dispose()
        {
            // Stops the read thread and closes the port, then suppresses the finalizer so the work
            // is not repeated.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Builds a command such as "AT^SRADC=&lt;pin&gt;,1,500" for a 500 interval. The reply must
        /// have exactly three lines, otherwise it throws; an OK in the last line returns true, any
        /// other text returns false.
        /// </summary>
        public bool EnableAdcMonitor(AdcPin adcNumber, ushort interval)
        {
            string command = ("AT^SRADC=" + (byte) adcNumber) + ",1," + interval.ToString(CultureInfo.InvariantCulture);

            var response = ATCommand(command);
            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // On OK it records the flag and interval in the adc1 fields, which GetAdc reads to
            // decide whether to stop and restart a monitor.
            if (response[2] == "OK")
            {
                adc1MonitorEnabled = true;
                adc1MonitorInterval = interval;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Requires a Ready PIN state. "AT+COPS=0" must answer with the three-line echo, blank, OK
        /// shape, otherwise it throws.
        /// </summary>
        public void EnableAutomaticNetworkSelection()
        {
            PinAuthenticationCheck();
            var command = "AT+COPS=0";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Requires a Ready PIN state and sends "AT+COPS=2". Any reply other than the three-line OK
        /// shape throws.
        /// </summary>
        public void DisconnectFromNetwork()
        {
            PinAuthenticationCheck();
            var command = "AT+COPS=2";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Starts the pin monitor for each listed pin; every pin must already be configured as
        /// input.
        /// </summary>
        public bool EnableGpioPinMonitor(params GpioPin[] gpioNumbers)
        {
            return ChangeGpioPinMonitor(true, gpioNumbers);
        }

        /// <summary>
        /// Returns volts; those of Adc1 are scaled by Adc1Multiplier. A running monitor on the
        /// pin is stopped for the single read and restarted afterwards.
        /// </summary>
        public float GetAdc(AdcPin adcNumber)
        {
            // Unknown is rejected before any command is sent, because its byte value would
            // otherwise go into the command string.
            if (adcNumber == AdcPin.Unknown)
            {
                throw new ArgumentException("Can not get voltage from unknown ADC.");
            }

            // A running monitor is stopped before the single read, so that the read command gets a
            // reply of the usual query shape.
            if (((adcNumber == AdcPin.Adc1) && adc1MonitorEnabled) ||
                ((adcNumber == AdcPin.Adc2) && adc2MonitorEnabled))
            {
                DisableAdcMonitor(adcNumber);
            }

            // Without a mode argument the command is a one-off query, answered by a five-line
            // reply whose third line holds the value.
            var command = "AT^SRADC=" + (byte)adcNumber;

            var response = ATCommand(command);

            // The monitor is restarted before the reply is checked, so it runs again even when
            // this read then throws.
            if (((adcNumber == AdcPin.Adc1) && adc1MonitorEnabled))
            {
                EnableAdcMonitor(AdcPin.Adc1, adc1MonitorInterval);
            }

            if ((adcNumber == AdcPin.Adc2) && adc2MonitorEnabled)
            {
                EnableAdcMonitor(AdcPin.Adc2, adc2MonitorInterval);
            }

            // Expects echo, blank, value line, blank, OK.
            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // Takes the third comma-separated field of the value line and divides it by 100, so a
            // field of 1234 becomes 12.34.
            float reply = float.Parse(response[2].Split(',')[2], CultureInfo.InvariantCulture) / 100;

            // Only Adc1 is scaled; Adc2 readings are returned exactly as parsed.
            return (adcNumber == AdcPin.Adc1) ? (reply * adc1Multiplier) : reply;
        }

        /// <summary>
        /// Reads one GPIO input level. This is not available on Els61E2.
        /// </summary>
        public bool GetGpioPin(GpioPin gpioNumber)
        {
            // Reads Component, which builds a whole information object, just to compare the
            // component id.
            if (Component.ComponentId == GnssRoverComponentId.CinterionEls61E2)
            {
                throw new NotSupportedException();
            }

            // Pins are numbered from 0 in the enum and from 1 in the message, so GpioPin value 0
            // is reported as "GPIO1".
            if (gpioPinDirection[(int)gpioNumber] != GpioPinDirection.Input)
            {
                throw new ArgumentException("GPIO" + ((byte)gpioNumber + 1) + "must be configured as input.");
            }

            var command = "AT^SGIO=" + (byte)gpioNumber;
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The level is the last character of the value line: "1" gives true, anything else
            // gives false.
            return response[2].EndsWith("1", StringComparison.Ordinal);
        }

        /// <summary>
        /// Requires a Ready PIN state. It returns the packet-domain registration state from the
        /// second field of the "+CGREG: n,stat" line.
        /// </summary>
        public CellularNetworkRegistration GetGprsNetworkRegistration()
        {
            PinAuthenticationCheck();
            var command = "AT+CGREG?";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // For a line "+CGREG: 1,5", splitting on commas gives "5", which is cast straight to
            // CellularNetworkRegistration. A missing second field throws IndexOutOfRangeException.
            return (CellularNetworkRegistration)byte.Parse(response[2].Split(',')[1], NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Requires a Ready PIN state. The whole "+COPS:" line, after the name substitutions, is
        /// handed to CellularCurrentNetwork for parsing.
        /// </summary>
        public CellularCurrentNetwork GetNetworkInformation()
        {
            PinAuthenticationCheck();
            var command = "AT+COPS?";
            var response = ATCommand(command);
            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // ReplaceOperatorNameErrors rewrites fixed substrings in the operator names before
            // they are parsed.
            return new CellularCurrentNetwork(ReplaceOperatorNameErrors(response[2]));
        }

        /// <summary>
        /// Scans for networks. ATCommand gives this command the three-minute timeout, so the call
        /// can block that long.
        /// </summary>
        public CellularNetworkCollection GetNetworks()
        {
            // For the EU3 ids the scan is refused on Windows 10 or newer, which IsWindows10OrNewer
            // detects from the registry.
            switch (component)
            {
                case GnssRoverComponentId.CinterionEU3E:
                case GnssRoverComponentId.CinterionEU3P:
                    // ENG-2863: Because of a known hardware issue in Windows 10 or newer environment, it is not possible to use network searching with EU3-E.
                    if (IsWindows10OrNewer())
                    {
                        throw new PlatformNotSupportedException();
                    }

                    break;
            }

            // The Ready PIN check comes after the platform check, so an EU3 module on a newer
            // Windows reports the platform error first.
            PinAuthenticationCheck();
            var command = "AT+COPS=?";
            var response = ATCommand(command);

            // A plain ERROR reply, for example when the module refuses the scan, returns an empty
            // collection instead of throwing.
            if (response.Length == 3 && response[2] == "ERROR")
            {
                return new CellularNetworkCollection(String.Empty);
            }

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The single line listing all found networks is passed on whole for the collection to
            // parse.
            return new CellularNetworkCollection(ReplaceOperatorNameErrors(response[2]));
        }

        /// <summary>
        /// Unlike the GPRS variant, this works without a Ready PIN state. It casts the second field
        /// of the "+CREG: n,stat" line.
        /// </summary>
        public CellularNetworkRegistration GetNetworkRegistration()
        {
            var command = "AT+CREG?";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return (CellularNetworkRegistration)byte.Parse(response[2].Split(',')[1], NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the name from the fourth comma field of the eons indicator, with double quotes and
        /// literal "\00" sequences removed.
        /// </summary>
        public String GetOperatorName()
        {
            var command = "AT^SIND=\"eons\",0";
            var response = ATCommand(command);
            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The field is trimmed only after the removals, so spaces left in their place are
            // removed too.
            return (response[2].Split(',')[3]).Replace("\"", String.Empty).Replace("\\00", String.Empty).Trim();
        }

        /// <summary>
        /// Requires a Ready PIN state. Only the first context line of the reply is used, and any
        /// further lines are ignored.
        /// </summary>
        public PacketDataProtocolContext GetPacketDataProtocolContext()
        {
            PinAuthenticationCheck();
            var command = "AT+CGDCONT?";
            var response = ATCommand(command);
            // The reply may hold several context lines, so only a minimum length and the final OK
            // are checked.
            if (response.Length < 5 || response.Last() != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // Removing 10 characters strips the "+CGDCONT: " prefix. A line with no comma after it
            // leaves a single field, which is returned as an empty context with value 0.
            var context = response[2].Remove(0, 10).Split(',');
            if (context.Length == 1)
            {
                return new PacketDataProtocolContext(String.Empty, String.Empty, 0);
            }

            // The regex drops a trailing operator suffix from the access point name, so
            // "internet.mnc01.mcc001.gprs" becomes "internet". A name without such a suffix
            // matches the whole string. The address comes from the fourth field, and the sixth is
            // parsed as a byte.
            return new PacketDataProtocolContext(System.Text.RegularExpressions.Regex.Match(context[2].Trim('"'), @"(.*(?=\.mnc\d{2,3}\.mcc\d{2,3}\.gprs|\.apn\.epc\.mnc\d{2,3}\.mcc\d{2,3}\.3gppnetwork\.org))|^.*").Value, context[3].Trim('"'), byte.Parse(context[5], NumberStyles.Number, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Only Pls8E and Els61E2 query the module. Every other model returns method None with
        /// empty credentials.
        /// </summary>
        public AuthenticationParameters GetAuthenticationParameters()
        {
            switch (component)
            {
                case GnssRoverComponentId.CinterionPls8E:
                case GnssRoverComponentId.CinterionEls61E2:
                {
                    var command = "AT^SGAUTH?";
                    var response = ATCommand(command);
                    if (response.Length < 5 || response.Last() != "OK")
                    {
                        throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                    }

                    // Substring(11) skips the 9-character "^SGAUTH: " prefix and two more
                    // characters, which covers a one-digit context id and its comma. "^SGAUTH:
                    // 1,2,\"x\"" therefore yields the fields "2" and "\"x\"".
                    var list = response[2].Substring(11).Split(',');
                    CellularInternetAuthenticationMethod method = CellularInternetAuthenticationMethod.None;
                    // "1" maps to Pap, "2" to Chap, and any other code leaves the method at None.
                    switch (list[0])
                    {
                        case "1":
                            method = CellularInternetAuthenticationMethod.Pap;
                            break;
                        case "2":
                            method = CellularInternetAuthenticationMethod.Chap;
                            break;
                    }

                    // The second field, stripped of quotes, is passed as the first argument of
                    // NetworkCredential, and the second argument stays empty.
                    string password = list.Length > 1 ? list[1].Trim('"') : String.Empty;

                    // Username may be empty
                    return new AuthenticationParameters(method, new NetworkCredential(password, string.Empty));
                }
            }

            return new AuthenticationParameters(CellularInternetAuthenticationMethod.None, new NetworkCredential(String.Empty, String.Empty));
        }

        /// <summary>
        /// Always writes context id 1. The method is sent as its enum number, followed by the
        /// quoted Password and then the quoted UserName.
        /// </summary>
        public void SetAuthenticationParameters(AuthenticationParameters parameters)
        {
            switch (component)
            {
                case GnssRoverComponentId.CinterionPls8E:
                case GnssRoverComponentId.CinterionEls61E2:
                {
                    // Each credential is trimmed of whitespace and surrounding quotes before it is
                    // wrapped in new quotes, so a value already written in quotes is not quoted
                    // twice.
                    var command = "AT^SGAUTH=1," + (int)parameters.Method + ",\"" + parameters.Credentials.Password.Trim().Trim('"').Trim() + "\",\"" + parameters.Credentials.UserName.Trim().Trim('"').Trim() + "\"";
                    var response = ATCommand(command);
                    // Only the final OK is checked, because the reply length may vary.
                    if (response.Length < 3 || response.Last() != "OK")
                    {
                        throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                    }

                    break;
                }
                // All models other than Pls8E and Els61E2 reject the call with
                // NotSupportedException.
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Requires a Ready PIN state. The third comma field of the psinfo indicator is cast to
        /// CellularPacketSwitchedStatusIndication.
        /// </summary>
        public CellularPacketSwitchedStatusIndication GetPacketSwitchedStatusIndication()
        {
            PinAuthenticationCheck();
            var command = "AT^SIND=\"psinfo\",0";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The value line must split into exactly three fields, otherwise the reply counts as
            // unexpected.
            var mode = response[2].Split(',');
            if (mode.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // A value that is not a number or does not fit a byte falls through to the same
            // unexpected-response exception as a malformed line.
            try
            {
                return (CellularPacketSwitchedStatusIndication)byte.Parse(mode[2], NumberStyles.Number, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
            }
            catch (FormatException)
            {
            }

            throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
        }

        /// <summary>
        /// Reads the remaining PIN and PUK attempts. The first reply decides which of two methods
        /// is used to count them.
        /// </summary>
        public SimPinAuthenticationCounters GetPinAuthenticationCounters()
        {
            // Sends a restricted SIM access request whose third field holds hex data. The first
            // data byte selects the path below.
            var command = "AT+CRSM=242";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // At least three comma fields are required, so that the hex data field exists.
            var reply = response[2].Split(',');
            if (reply.Length < 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // Substring(1, 2) skips the opening quote. When the first data byte is "62", the
            // counters come from two AT+CSIM exchanges; otherwise they are read from fixed offsets
            // in this reply.
            if (reply[2].Length >= 3 && reply[2].Substring(1, 2) == "62")
            {
                byte pin = 0;
                byte puk = 0;

                // The answer's status is read after the 10-character prefix: in "+CSIM:
                // 4,\"63C3\"", "63C" sits at offset 10 and the hex digit 3 at offset 13 is the PIN
                // count.
                command = "AT+CSIM=10,\"0020000100\"";
                response = ATCommand(command);

                if (response.Length != 5 || response[4] != "OK")
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                // Any status other than "63C" followed by a digit leaves the count at 0, and a
                // non-hex digit is ignored the same way.
                if (response[2].Length >= 14 && response[2].Substring(10, 3) == "63C")
                {
                    try
                    {
                        pin = byte.Parse(response[2].Substring(13, 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }

                // Same exchange and the same parsing at offset 13 for the PUK count.
                command = "AT+CSIM=10,\"002C000100\"";
                response = ATCommand(command);

                if (response.Length != 5 || response[4] != "OK")
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                if (response[2].Length >= 14 && response[2].Substring(10, 3) == "63C")
                {
                    try
                    {
                        puk = byte.Parse(response[2].Substring(13, 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }

                // Both counts default to 0 when their status is not understood, so 0 can mean
                // either no attempts left or an unrecognised answer.
                return new SimPinAuthenticationCounters(pin, puk);
            }

            // Otherwise the counters are single bytes at character offsets 50 and 52 of the data
            // line.
            if (response[2].Length >= 53)
            {
                try
                {
                    byte pin = byte.Parse(response[2].Substring(50, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    // Bit 0x80 must be set in each byte. If it is clear, the result reports the
                    // counters as unavailable instead of giving a number.
                    if ((pin & 0x80) == 0x00)
                    {
                        return new SimPinAuthenticationCounters(false);
                    }

                    // The low four bits hold the count, so 0x83 gives 3 attempts.
                    pin &= 0x0F;

                    byte puk = byte.Parse(response[2].Substring(52, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if ((puk & 0x80) == 0x00)
                    {
                        return new SimPinAuthenticationCounters(false);
                    }

                    puk &= 0x0F;
                    return new SimPinAuthenticationCounters(pin, puk);
                }
                catch (FormatException)
                {
                }
            }

            // Data too short to hold the bytes, or bytes that are not hex, also report the
            // counters as unavailable.
            return new SimPinAuthenticationCounters(false);
        }

        /// <summary>
        /// Requires a Ready PIN state. It returns a dBm-like value, or short.MinValue when the
        /// reading is unknown.
        /// </summary>
        public short GetReceivedSignalStrength()
        {
            PinAuthenticationCheck();
            // Capabilities is used only to see whether LTE indications are supported, which
            // decides between the combined LTE query and a plain CSQ query.
            var module = Capabilities;
            if (module.PacketSwitchedModes.Contains(CellularPacketSwitchedStatusIndication.LteAvailable))
            {
                // The two commands are sent in one line, so the expected seven lines are: echo,
                // blank, monitor line, blank, CSQ line, blank, OK.
                var command = "AT^SMONI;+CSQ";
                var response = ATCommand(command);

                // Any other reply shape falls through to the exception after this block.
                if (response.Length == 7 && response.Last() == "OK")
                {
                    // Dispose +CSQ if LTE.
                    var monitor = response[2].Split(new[] { ": ", "," }, StringSplitOptions.None);
                    // The monitor line is split on ": " and on commas, so field 1 is the access
                    // technology and, on 4G, field 13 is taken as the signal value.
                    if (monitor[1] == "4G")
                    {
                        short rsrp;
                        // A 4G line that is too short, or whose field 13 is not numeric, gives
                        // short.MinValue.
                        if (monitor.Length > 13 && short.TryParse(monitor[13], NumberStyles.Number, CultureInfo.InvariantCulture, out rsrp))
                        {
                            return rsrp;
                        }

                        // Unknown or undetectable RSRP value
                        return short.MinValue;
                    }
                    
                    // Use CSQ.
                    var rssi = byte.Parse(response[4].Substring(6, response[4].IndexOf(',') - 6), NumberStyles.Number, CultureInfo.InvariantCulture);

                    // (CSQ: 0 dBm)
                    if (rssi == 99)
                    {
                        // CSQ 99 is returned as -113, the same value as CSQ 0.
                        return -113;
                    }

                    // Values 32 to 98 and above 99 are outside the mapped range and become
                    // short.MinValue.
                    if (rssi > 31)
                    {
                        // Unknown or undetectable RSSI/RSRP value
                        return short.MinValue;
                    }

                    // Two dB per step from -113: CSQ 20 gives 20*2-113 = -73.
                    return (short)((rssi * 2) - 113);
                }

                // This is reached when the LTE-capable module's reply is not the seven-line OK
                // shape.
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
            else
            {
                // Modules without LTE indications use a plain CSQ query.
                var command = "AT+CSQ";
                var response = ATCommand(command);

                if (response.Length != 5 || response[4] != "OK")
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                // The value starts after the 6-character "+CSQ: " prefix and ends at the first
                // comma, so "+CSQ: 20,99" yields 20.
                var rssi = byte.Parse(response[2].Substring(6, response[2].IndexOf(',') - 6), NumberStyles.Number, CultureInfo.InvariantCulture);

                // (CSQ: 0 dBm)
                if (rssi == 99)
                {
                    // As on the LTE path, 99 maps to -113.
                    return -113;
                }

                // Any other value above 31 is reported as unknown.
                if (rssi > 31)
                {
                    // Unknown or undetectable RSSI value
                    return short.MinValue;
                }

                // Same mapping as above: CSQ 0 gives -113, and 31 gives -51.
                return (short)((rssi * 2) - 113);
            }
        }

        /// <summary>
        /// Reads the provider name from SIM data. An ERROR reply or a blank name falls back to the
        /// network-provided name, which needs a Ready PIN state or returns empty.
        /// </summary>
        public string GetServiceProviderName()
        {
            var command = "AT+CRSM=176,28486,0,0,17";
            var response = ATCommand(command);

            if (response.Length == 3 && response[2] == "ERROR")
            {
                return GetServiceProviderNameFromNetwork();
            }

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The third field holds the hex data; its quotes are removed before the bytes are
            // decoded.
            var reply = response[2].Split(',');
            reply[2] = reply[2].Trim('"');
            string name = String.Empty;
            // Starts at character 2, which skips the first data byte. Each following pair of hex
            // digits becomes one character, and "FF" padding ends the name.
            for (int i = 2; i < reply[2].Length; i += 2)
            {
                var characterCode = reply[2].Substring(i, 2);
                if (characterCode.Equals("FF", StringComparison.Ordinal))
                {
                    break;
                }

                // Bytes are turned directly into chars, so "0041424344FF" decodes to "ABCD".
                name += ((char)byte.Parse(characterCode, NumberStyles.HexNumber, CultureInfo.InvariantCulture)).ToString();
            }

            // A name made only of spaces counts as empty and triggers the network fallback.
            name = name.Trim();
            if (name.Length == 0)
            {
                return GetServiceProviderNameFromNetwork();
            }

            return name;
        }

        /// <summary>
        /// EU3 ids and Els61E2 return no applications without sending a command. Every other model
        /// requires a Ready PIN state and reads a bit mask with ATI2.
        /// </summary>
        public ICollection<SimApplication> GetSimApplications()
        {
            switch (component)
            {
                case GnssRoverComponentId.CinterionEU3E:
                case GnssRoverComponentId.CinterionEU3P:
                    return new SimApplication[0];
                case GnssRoverComponentId.CinterionEls61E2:
                    return new SimApplication[0];
                default:
                    PinAuthenticationCheck();
                    // The reply's third line must split on spaces into exactly four tokens, and
                    // the last token must start with "0x".
                    var command = "ATI2";
                    var response = ATCommand(command);
                    if (response.Length != 5 || response[4] != "OK")
                    {
                        throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                    }

                    var reply = response[2].Split((char)0x20);
                    if (reply.Length != 4 || reply[3].Length < 2 || reply[3].Substring(0, 2) != "0x")
                    {
                        throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                    }

                    // The hex after "0x" is a bit mask: 0x01 adds Gsm, 0x02 adds Usim and 0x04
                    // adds Isim, so "0x03" yields Gsm and Usim.
                    var mode = byte.Parse(reply[3].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    var applications = new Collection<SimApplication>();

                    if ((mode & 0x01) == 0x01)
                    {
                        applications.Add(SimApplication.Gsm);
                    }

                    if ((mode & 0x02) == 0x02)
                    {
                        applications.Add(SimApplication.Usim);
                    }

                    if ((mode & 0x04) == 0x04)
                    {
                        applications.Add(SimApplication.Isim);
                    }

                    // Bits outside these three are ignored, and a mask of 0 returns an empty
                    // collection.
                    return applications;
            }
        }

        /// <summary>
        /// Els61E2 reads the SIM tray indicator. Other models first read the card status and, only
        /// when a card is present, ask for the detailed SIM status.
        /// </summary>
        public SimStatus GetSimStatus()
        {
            String command;
            String[] response;
            byte value;
            SimStatus status;

            // The tray indicator can only report Removed, Inserted or Unknown, so on this model
            // PIN and initialization states never appear here.
            if (component == GnssRoverComponentId.CinterionEls61E2)
            {
                command = "AT^SIND=\"simtray\",2";
                response = ATCommand(command);

                if (response.Length != 5 || response[4] != "OK")
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                // The state is the third comma field of the indicator line.
                value = byte.Parse(response[2].Split(',')[2], NumberStyles.Number, CultureInfo.InvariantCulture);

                switch (value)
                {
                    case 0:
                        status = SimStatus.Removed;
                        break;
                    case 1:
                        status = SimStatus.Inserted;
                        break;
                    default:
                        status = SimStatus.Unknown;
                        break;
                }

                return status;
            }

            // For other models the card status comes from the second comma field of the query
            // reply.
            command = "AT^SCKS?";
            response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            value = byte.Parse(response[2].Split(',')[1], NumberStyles.Number, CultureInfo.InvariantCulture);

            // 0 gives Removed, 2 NotSupported and 3 Malfunction. Only 1 leads to the second query,
            // and any other value gives Unknown.
            switch (value)
            {
                case 0:
                    return SimStatus.Removed;
                case 2:
                    return SimStatus.NotSupported;
                case 3:
                    return SimStatus.Malfunction;
                case 1:
                    // The detailed state is the third field: 0 Removed, 1 Inserted, 3 PinRequired
                    // and 5 Initialized, with all other values Unknown.
                    command = "AT^SIND=\"simstatus\",2";
                    response = ATCommand(command);

                    if (response.Length != 5 || response[4] != "OK")
                    {
                        throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                    }

                    value = byte.Parse(response[2].Split(',')[2], NumberStyles.Number, CultureInfo.InvariantCulture);

                    switch (value)
                    {
                        case 0:
                            status = SimStatus.Removed;
                            break;
                        case 1:
                            status = SimStatus.Inserted;
                            break;
                        case 3:
                            status = SimStatus.PinRequired;
                            break;
                        case 5:
                            status = SimStatus.Initialized;
                            break;
                        default:
                            status = SimStatus.Unknown;
                            break;
                    }

                    return status;
            }

            return SimStatus.Unknown;
        }

        /// <summary>
        /// Returns the third comma field of the temperature line as a signed byte. A value outside
        /// -128 to 127 throws OverflowException.
        /// </summary>
        public sbyte GetTemperature()
        {
            var command = "AT^SCTM?";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return sbyte.Parse(response[2].Split(',')[2], NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Requires a Ready PIN state. It parses the quoted time field of the nitz indicator as UTC
        /// and returns DateTime.MinValue when the quotes are empty.
        /// </summary>
        public DateTime GetDateTime()
        {
            PinAuthenticationCheck();
            var command = "AT^SIND=\"nitz\",2";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The value lies between the first and second double quote; the substring keeps only
            // what is between them.
            var quoteStart = response[2].IndexOf('"');
            var quoteEnd = response[2].IndexOf('"', quoteStart + 1);
            int length = quoteEnd - quoteStart;
            var reply = response[2].Substring(quoteStart + 1, length - 1);
            if (reply.Length == 0)
            {
                return DateTime.MinValue;
            }

            // Fixed offsets read a "yy/MM/dd,hh:mm:ss" layout: two-digit fields at 0, 3, 6, 9, 12
            // and 15. The year is taken as 2000 plus the two digits.
            int year = 2000 + int.Parse(reply.Substring(0, 2), CultureInfo.InvariantCulture);
            int month = int.Parse(reply.Substring(3, 2), CultureInfo.InvariantCulture);
            int day = int.Parse(reply.Substring(6, 2), CultureInfo.InvariantCulture);
            int hour = int.Parse(reply.Substring(9, 2), CultureInfo.InvariantCulture);
            int minute = int.Parse(reply.Substring(12, 2), CultureInfo.InvariantCulture);
            int second = int.Parse(reply.Substring(15, 2), CultureInfo.InvariantCulture);

            // The DateTime constructor throws if any field is out of range, for example a month of
            // 13.
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
        }

        /// <summary>
        /// Requires a Ready PIN state. It reads the zone offset from the fourth field of the same
        /// nitz line, counted in quarter hours.
        /// </summary>
        public TimeSpan GetTimeZone()
        {
            PinAuthenticationCheck();
            var command = "AT^SIND=\"nitz\",2";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            var quoteStart = response[2].IndexOf('"');
            var quoteEnd = response[2].IndexOf('"', quoteStart + 1);
            int length = quoteEnd - quoteStart;
            // The quoted time text is removed first, because the comma inside it would otherwise
            // shift the field positions.
            response[2] = response[2].Remove(quoteStart + 1, length - 1);

            string[] parameters = response[2].Split(',');
            // A line with fewer than four fields after that removal gives a zero offset.
            if (parameters.Length < 4)
            {
                return TimeSpan.Zero;
            }

            try
            {
                // Quarter hours are split into hours by shifting right two bits and into minutes
                // by the remainder times 15: 9 quarters give 2 hours and 15 minutes.
                return new TimeSpan(int.Parse(parameters[3], CultureInfo.InvariantCulture) >> 2, int.Parse(parameters[3], CultureInfo.InvariantCulture) % 4 * 0x0F, 0);
            }
            catch (FormatException)
            {
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Reads the second field of the output-power setting with its quotes removed. Any value
        /// other than "8" counts as full power enabled.
        /// </summary>
        public bool GetIsFullPowerGsmEnabled()
        {
            var command = "AT^SCFG=\"Radio/OutputPowerReduction\"";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            var parameters = response[2].Split(',');
            if (parameters.Length < 2)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // This matches the setters: EnableFullPowerGsm writes "4" and DisableFullPowerGsm
            // writes "8".
            return parameters[1].Replace("\"", String.Empty) != "8";
        }

        /// <summary>
        /// Writes "4", which the getter then reports as enabled. A reply other than the five-line
        /// OK shape throws.
        /// </summary>
        public void EnableFullPowerGsm()
        {
            var command = "AT^SCFG=\"Radio/OutputPowerReduction\",\"4\"";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Writes "8", the only value the getter reports as disabled.
        /// </summary>
        public void DisableFullPowerGsm()
        {
            var command = "AT^SCFG=\"Radio/OutputPowerReduction\",\"8\"";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Requires a Ready PIN state. It reads the fifth nitz field, after removing the quoted
        /// time text, as a whole number of hours.
        /// </summary>
        public TimeSpan GetDaylightSavingTimeDelta()
        {
            PinAuthenticationCheck();
            var command = "AT^SIND=\"nitz\",2";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            var quoteStart = response[2].IndexOf('"');
            var quoteEnd = response[2].IndexOf('"', quoteStart + 1);
            int length = quoteEnd - quoteStart;
            response[2] = response[2].Remove(quoteStart + 1, length - 1);

            string[] parameters = response[2].Split(',');
            // A line without a fifth field, or one that is not numeric, gives zero.
            if (parameters.Length < 5)
            {
                return TimeSpan.Zero;
            }

            try
            {
                return new TimeSpan(int.Parse(parameters[4], CultureInfo.InvariantCulture), 0, 0);
            }
            catch (FormatException)
            {
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Reports enabled only when the second space-separated token of the value line is exactly
        /// "11".
        /// </summary>
        public bool GetIsAntennaDiversityEnabled()
        {
            var command = "AT^SAD=12";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return response[2].Split(' ')[1] == "11";
        }

        /// <summary>
        /// Only the last reply line is checked, so the reply may have any length as long as it ends
        /// with OK.
        /// </summary>
        public void DisableAntennaDiversity()
        {
            var command = "AT^SAD=10";
            var response = ATCommand(command);

            if (response.Last() != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Sends all model-specific presets as one command line and checks the reply line count. It
        /// returns false without sending anything for an unidentified module.
        /// </summary>
        public bool ConfigurePresets()
        {
            // The subcommands are joined behind one "AT" and separated by semicolons; the last has
            // no trailing semicolon.
            string command = "AT";
            byte nominalEcho;

            switch (component)
            {
                case GnssRoverComponentId.CinterionEU3E:
                case GnssRoverComponentId.CinterionEU3P:
                    command += "^SDPORT=3;";
                    command += "^SCFG=\"MEopMode/RM\",\"1\";";
                    command += "^SCFG=\"MEShutdown/OnIgnition\",\"on\"";
                    // The expected counts fit the reply layout of echo, blank line, one value line
                    // and one blank for each ^SCFG setting, then OK: two settings give 1+1+4+1 =
                    // 7, and four give 11.
                    nominalEcho = 7;
                    break;
                case GnssRoverComponentId.CinterionPH8P:
                    command += "^SDPORT=6;";
                    command += "^SCFG=\"MEopMode/PwrSave\",\"disabled\",\"0\",\"36000\";";
                    command += "^SCFG=\"MEShutdown/OnIgnition\",\"on\";";
                    command += "^SCFG=\"SAT/GTP\",\"+BIP\";";
                    command += "^SCFG=\"SAT/UTP\",\"+BIP\"";
                    nominalEcho = 11;
                    break;
                case GnssRoverComponentId.CinterionPls8E:
                    command += "+CMEE=0;";
                    command += "^SSET=1;";
                    command += "&W;";
                    command += "^SCFG=\"MEopMode/PwrSave\",\"disabled\",\"0\",\"36000\";";
                    command += "^SCFG=\"MEShutdown/OnIgnition\",\"on\";";
                    command += "^SCFG=\"SAT/GTP\",\"+BIP\";";
                    command += "^SCFG=\"SAT/UTP\",\"+BIP\"";
                    nominalEcho = 11;
                    break;
                case GnssRoverComponentId.CinterionEls61E2:
                    command += "^SCFG=\"SAT/GTP\",\"+BIP\";";
                    command += "^SCFG=\"SAT/UTP\",\"+BIP\"";
                    nominalEcho = 7;
                    break;
                default:
                    return false;
            }

            // Uses the normal five-second limit, so all presets must be answered within it.
            var response = ATCommand(command);
            // A count that differs from the expected layout, for example when a setting returns
            // ERROR, throws.
            if (response.Length != nominalEcho || response.Last() != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // ~scfg = save to profile
            // ~sdport = modules needs reset
            switch (component)
            {
                // The pause after a successful preset is 1000 ms for the EU3 ids and PH8P and 100
                // ms otherwise. A set wait signal cuts it short, because the result of WaitOne is
                // ignored.
                case GnssRoverComponentId.CinterionEU3E:
                case GnssRoverComponentId.CinterionEU3P:
                case GnssRoverComponentId.CinterionPH8P:
                    // Module seems to send extra URCs and seems to block some presets
                    wait.WaitOne(1000, false);
                    break;
                default:
                    // Other modules need time to execute presets
                    wait.WaitOne(100, false);
                    break;
            }

            // True only says the presets were answered as expected; it says nothing about the
            // module having applied them.
            return true;
        }

        /// <summary>
        /// Always returns an empty dictionary.
        /// </summary>
        public IDictionary<string, int> VerifyOptions()
        {
            return new Dictionary<string, int>();
        }

        /// <summary>
        /// Firmware upgrade is not offered for these modules.
        /// </summary>
        public void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Opens the port, starts the reader, identifies model and firmware, checks the interface
        /// allocation, applies the basic settings, and reads IMEI, PIN state and ICCID. Each
        /// failure returns a specific error instead of throwing.
        /// </summary>
        public GnssRoverInitializeError Initialize(SerialPort serialPort)
        {
            // The port is stored before anything else, so the read thread started below uses this
            // same instance.
            this.serialPort = serialPort;
            switch (roverModel)
            {
                case GnssRoverModel.RoverFlexpad:
                case GnssRoverModel.RoverEr300:
                    break;
                default:
                    // RTS handshaking is forced for every rover model except the two listed.
                    this.serialPort.Handshake = Handshake.RequestToSend;
                    break;
            }

            // Makes blocking reads in ReadData give up after five seconds; ReadData then returns
            // and waits for more data.
            this.serialPort.ReadTimeout = (int)DefaultTimeout.TotalMilliseconds;
            this.serialPort.WriteTimeout = 100;

            // Handles RTS and DTR assertion.
            if (!this.serialPort.TryOpen())
            {
                // TryOpen is an extension used here and in ReadThread; a false result is reported
                // as NoConnection.
                return GnssRoverInitializeError.NoConnection;
            }
            try
            {
                // Clears.
                this.serialPort.DiscardInBuffer();
                // Stale bytes are discarded before the reader starts, so old output cannot be
                // taken for a reply.
                this.serialPort.DiscardOutBuffer();
            }
            catch (Exception e) when (e is InvalidOperationException || e is System.IO.IOException)
            {
                // Serial port is closed by another thread.
                return GnssRoverInitializeError.NoConnection;
            }

            // Starts asynchronous data read.
            readThread = new Thread(new ThreadStart(ReadThread)) { Name = this.GetType().Name + ".ReadThread", Priority = ThreadPriority.AboveNormal };
            // Commands below depend on this thread, because ATCommand only polls commandReply,
            // which ReadData fills.
            readThread.Start();

            // Waits for start verification.
            if (!(waitThreadStart.WaitOne(1000, false)))
            {
                // Without the start signal within one second, no reply could be received, so
                // initialization stops with UnknownError.
                return GnssRoverInitializeError.UnknownError;
            }

            // The outer catch turns port access and I/O failures anywhere below into NoConnection.
            try
            {
                var command = String.Empty;
                var response = new[] { String.Empty };

                try
                {
                    // This is the first ATCommand call, so enableEchoRequired makes it send ATE1
                    // before ATI1.
                    command = "ATI1";
                    response = ATCommand(command);
                }
                catch (Exception e) when (e is GnssRoverException || e is TimeoutException)
                {
                    return GnssRoverInitializeError.UnknownError;
                }

                // Expects eight lines: echo, blank, four identity lines, blank, OK.
                if (response.Length != 8 || response[7] != "OK")
                {
                    // No response from Cinterion device.
                    return GnssRoverInitializeError.UnknownError;
                }

                manufacturer = response[2];
                model = response[3];
                softwareStatus = response[4];
                // The application revision is the second space-separated token of the sixth line;
                // if there is none, the revision stays empty.
                var applicationRevisionNumber = response[5].Split(' ');
                if (applicationRevisionNumber.Length > 1)
                {
                    applicationRevision = applicationRevisionNumber[1];
                }

                // The manufacturer string is checked before the model, so a module from another
                // maker returns UnknownModule.
                if (manufacturer != "Cinterion")
                {
                    return GnssRoverInitializeError.UnknownModule;
                }

                // Only these five model strings are accepted; any other returns UnknownModule
                // before the component id is used.
                switch (model)
                {
                    case "EU3-E":
                        component = GnssRoverComponentId.CinterionEU3E;
                        break;
                    case "EU3-P":
                        component = GnssRoverComponentId.CinterionEU3P;
                        break;
                    case "PH8-P":
                        component = GnssRoverComponentId.CinterionPH8P;
                        break;
                    case "PLS8-E":
                        component = GnssRoverComponentId.CinterionPls8E;
                        break;
                    case "ELS61-E2":
                        component = GnssRoverComponentId.CinterionEls61E2;
                        break;
                    default:
                        return GnssRoverInitializeError.UnknownModule;
                }

                // For a status line with a nine-character prefix, such as "REVISION 03.001", the
                // removal leaves "03.001", which is then looked up in the model's base list.
                var firmwareVersion = softwareStatus;
                if (firmwareVersion.Length > 9)
                {
                    firmwareVersion = firmwareVersion.Remove(0, 9);
                }

                // Each model accepts only its own base firmware list; a version not in it returns
                // UnknownFirmware.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        if (!SupportedEU3FirmwareVersions.Contains(firmwareVersion))
                        {
                            return GnssRoverInitializeError.UnknownFirmware;
                        }

                        break;
                    case GnssRoverComponentId.CinterionPH8P:
                        if (!SupportedPH8FirmwareVersions.Contains(firmwareVersion))
                        {
                            return GnssRoverInitializeError.UnknownFirmware;
                        }

                        break;
                    case GnssRoverComponentId.CinterionPls8E:
                        if (!SupportedPls8FirmwareVersions.Contains(firmwareVersion))
                        {
                            return GnssRoverInitializeError.UnknownFirmware;
                        }

                        break;
                    case GnssRoverComponentId.CinterionEls61E2:
                        if (!SupportedEls61E2FirmwareVersions.Contains(firmwareVersion))
                        {
                            return GnssRoverInitializeError.UnknownFirmware;
                        }

                        break;
                }

                // Modem interface allocation verification:
                var interfaceDescriptor = CinterionInterface.Unknown;

                // Els61E2 is assumed to be on its application interface. Other models are asked
                // which port they are connected to.
                if (component == GnssRoverComponentId.CinterionEls61E2)
                {
                    interfaceDescriptor = CinterionInterface.Application;
                }
                else
                {
                    response = ATCommand("AT^SQPORT?");
                    if (response.Last() != "OK")
                    {
                        return GnssRoverInitializeError.SetupError;
                    }

                    // Removing nine characters strips the "^SQPORT: " prefix, leaving "Modem" or
                    // "Application".
                    switch (response[2].Remove(0, 9))
                    {
                        case "Modem":
                            interfaceDescriptor = CinterionInterface.Modem;
                            break;
                        case "Application":
                            interfaceDescriptor = CinterionInterface.Application;
                            break;
                    }
                }

                // Only the application interface is accepted. A modem port, or an answer that was
                // not recognised, returns UnknownError.
                if (interfaceDescriptor != CinterionInterface.Application)
                {
                    return GnssRoverInitializeError.UnknownError;
                }

                // Pls8E and Els61E2 skip the USB interface allocation check.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionPls8E:
                    case GnssRoverComponentId.CinterionEls61E2:
                        break;
                    default:

                        // Serial USB driver interface allocation verification:
                        response = ATCommand("AT^SDPORT?");
                        if (response.Last() != "OK")
                        {
                            return GnssRoverInitializeError.SetupError;
                        }

                        // Only a 10-character line, such as "^SDPORT: 3", is accepted; its last
                        // digit is cast to CinterionInterfaceAllocation.
                        if (response[2].Length == 10)
                        {
                            try
                            {
                                // The EU3 ids must report Usb and PH8P must report CdcAcm;
                                // anything else returns UnknownError.
                                var sdport = (CinterionInterfaceAllocation)byte.Parse(response[2][9].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                                switch (component)
                                {
                                    case GnssRoverComponentId.CinterionEU3E:
                                    case GnssRoverComponentId.CinterionEU3P:
                                        if (sdport != CinterionInterfaceAllocation.Usb)
                                        {
                                            return GnssRoverInitializeError.UnknownError;
                                        }

                                        break;
                                    case GnssRoverComponentId.CinterionPH8P:
                                        if (sdport != CinterionInterfaceAllocation.CdcAcm)
                                        {
                                            return GnssRoverInitializeError.UnknownError;
                                        }

                                        break;
                                }

                                // This break leaves the model switch, so the allocation check
                                // falls through to the settings below.
                                break;
                            }
                            catch (FormatException)
                            {
                                return GnssRoverInitializeError.UnknownError;
                            }
                        }
                        else
                        {
                            return GnssRoverInitializeError.UnknownError;
                        }
                }

                // Decides whether the LED flash setting is added to the command line below.
                var enableSimDataReadyIndicator = false;

                if (component == GnssRoverComponentId.CinterionEls61E2)
                {
                    // For Els61E2 the whole configuration listing is read, and its thirteenth line
                    // decides the LED setting.
                    response = ATCommand("AT^SCFG?");
                    if (response.Last() != "OK")
                    {
                        return GnssRoverInitializeError.SetupError;
                    }

                    // At least 47 lines are required before index 12 is trusted to be the expected
                    // configuration line.
                    if (response.Length < 47)
                    {
                        return GnssRoverInitializeError.SetupError;
                    }

                    // The LED is enabled only when the second comma field of that line, without
                    // quotes, is "std".
                    var sequence = response[12].Split(',');
                    if (sequence.Length < 2)
                    {
                        return GnssRoverInitializeError.SetupError;
                    }

                    enableSimDataReadyIndicator = sequence[1].Trim('"') == "std";
                }
                else
                {
                    // All other models always get the LED setting.
                    enableSimDataReadyIndicator = true;
                }

                // The settings below are built into one command line so that one reply confirms
                // all of them.
                command = "AT";

                // LED functionality if a module is equipped.
                if (enableSimDataReadyIndicator)
                {
                    // Adds the LED flash mode, with a second parameter of 50.
                    command += "^SLED=" + (byte)LedFeatureMode.Flash + ",50;";
                }

                // Performs GPIO initialization.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                    case GnssRoverComponentId.CinterionEls61E2:

                        // The EU3 ids and Els61E2 also open the GPIO drivers 0 and 1 before any
                        // pin is configured.
                        command += "^SPIO=0;";
                        command += "^SPIO=1;";

                        break;
                }

                // Automatic time zone update must be enabled before enabling time zone monitor.
                command += "^SCTM=1,1;";

                // Enables registration monitor
                command += "+CREG=1;";

                // Disable full functionality ("OK" if SAP enabled).
                if (component != GnssRoverComponentId.CinterionEls61E2)
                {
                    // This subcommand is added for every model except Els61E2.
                    command += "^SSET=1;";
                }

                try
                {
                    // Only the final OK is checked, because the number of lines depends on which
                    // settings were added.
                    response = ATCommand(command);
                    if (response.Last() != "OK")
                    {
                        return GnssRoverInitializeError.SetupError;
                    }

                    // GetImei and GetPinAuthentication throw on unexpected replies; the catch
                    // below turns that into SetupError.
                    imei = GetImei();

                    // Always.
                    PinAuthentication = GetPinAuthentication();
                    // The ICCID is read only when a SIM answered the PIN query with a known state.
                    if (PinAuthentication != SimPinAuthentication.Error && PinAuthentication != SimPinAuthentication.Unknown)
                    {
                        IccId = GetIccId();
                    }
                }
                catch (Exception e) when (e is GnssRoverException || e is TimeoutException)
                {
                    return GnssRoverInitializeError.SetupError;
                }

                // Reached only after every check and setting succeeded.
                IsInitialized = true;

                return GnssRoverInitializeError.None;
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.IO.IOException)
            {
                // Serial port is unavailable, in use or it has been closed by another thread.
                return GnssRoverInitializeError.NoConnection;
            }
        }

        /// <summary>
        /// Restarts the module. Only the three-line OK reply is checked; nothing here waits for the
        /// module to come back.
        /// </summary>
        public void Reset()
        {
            var command = "AT+CFUN=1,1";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Requires a Ready PIN state. It selects a network manually by its numeric id and access
        /// technology, which gets the three-minute reply limit.
        /// </summary>
        public void SelectNetwork(CellularNetwork network)
        {
            PinAuthenticationCheck();
            // The id is inserted in quotes and the radio access technology as its enum number.
            var command = "AT+COPS=1,2,\"" + network.Identification + "\"," + (int)network.RadioAccessTechnology;
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// The pin must be recorded as output. The command sends 1 for true and 0 for false.
        /// </summary>
        public bool SetGpioPin(GpioPin gpioNumber, bool value)
        {
            if (gpioPinDirection[(int)gpioNumber] != GpioPinDirection.Output)
            {
                throw new ArgumentException("GPIO" + ((byte)gpioNumber + 1) + "must be configured as output.");
            }

            var command = "AT^SSIO=" + (byte)gpioNumber + "," + (value ? "1" : "0");
            var response = ATCommand(command);

            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // A three-line reply ending in OK returns true; a three-line ERROR returns false.
            return response[2] == "OK";
        }

        /// <summary>
        /// Sends one ^SCPIN=0 subcommand per pin in a single line. The local direction table is not
        /// changed here.
        /// </summary>
        public bool DisableGpioPin(params GpioPin[] pins)
        {
            string command = "AT";

            foreach (var pin in pins)
            {
                command += "^SCPIN=0," + (byte)pin + ";";
            }

            // The whole line must come back as exactly three lines, so only one overall OK or
            // ERROR is expected.
            var response = ATCommand(command);

            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return response[2] == "OK";
        }

        /// <summary>
        /// Applies several pin configurations in one command line and records the new directions
        /// only after an OK reply.
        /// </summary>
        public bool SetGpioPinConfiguration(params GpioPinConfiguration[] configurations)
        {
            // A first pass validates every entry before anything is sent: a pin that already has a
            // direction must be disabled before it gets a new one.
            foreach (var configuration in configurations)
            {
                if (configuration.Direction != GpioPinDirection.Disabled && gpioPinDirection[(int)configuration.Pin] != GpioPinDirection.Disabled)
                {
                    throw new ArgumentException("GPIO" + ((byte)configuration.Pin + 1) + "must be disabled before reconfiguration.");
                }
            }

            string command = "AT";

            // Disabling a pin that is already disabled adds no subcommand. With only such entries,
            // the line is a bare "AT".
            foreach (var configuration in configurations)
            {
                if (configuration.Direction == GpioPinDirection.Disabled)
                {
                    if (gpioPinDirection[(int)configuration.Pin] != GpioPinDirection.Disabled)
                    {
                        command += "^SCPIN=0," + (byte)configuration.Pin + ";";
                    }
                }
                else
                {
                    // The enabled form carries the pin, the direction as its enum number, and the
                    // initial value as 1 or 0.
                    command += "^SCPIN=1," + (byte)configuration.Pin + "," + (byte)configuration.Direction + "," + (configuration.InitialValue ? "1" : "0") + ";";
                }
            }

            var response = ATCommand(command);
            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // On ERROR the local table stays unchanged, matching the module's state before the
            // call.
            if (response[2] != "OK")
            {
                return false;
            }

            // Every listed pin, including one disabled without a subcommand, takes the requested
            // direction.
            foreach (var configuration in configurations)
            {
                gpioPinDirection[(int)configuration.Pin] = configuration.Direction;
            }

            return true;
        }

        /// <summary>
        /// Requires a Ready PIN state. It changes the SIM PIN with the old and new values quoted as
        /// given.
        /// </summary>
        public void ChangePinAuthentication(string oldPin, string newPin)
        {
            PinAuthenticationCheck();
            var command = "AT+CPWD=\"SC\",\"" + oldPin + "\",\"" + newPin + "\"";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Requires a Ready PIN state. The last character of the value line tells whether the SIM
        /// lock is active: '1' is true, anything else false.
        /// </summary>
        public bool GetIsSimPinAuthenticationEnabled()
        {
            PinAuthenticationCheck();
            var command = "AT+CLCK=\"SC\",2";
            var response = ATCommand(command);
            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return response[2][response[2].Length - 1] == '1';
        }

        /// <summary>
        /// Requires a Ready PIN state and enables the SIM PIN lock using the supplied PIN.
        /// </summary>
        public void EnableSimPinAuthentication(string pin)
        {
            PinAuthenticationCheck();
            var command = "AT+CLCK=\"SC\",1,\"" + pin + "\"";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Requires a Ready PIN state and disables the SIM PIN lock using the supplied PIN.
        /// </summary>
        public void DisableSimPinAuthentication(string pin)
        {
            PinAuthenticationCheck();
            var command = "AT+CLCK=\"SC\",0,\"" + pin + "\"";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Enters the PIN, or the PUK with a new PIN, then waits until the SIM data is ready and
        /// refreshes PinAuthentication. It returns false if disposal interrupts the wait.
        /// </summary>
        public bool SetPinAuthentication(string pin, string puk)
        {
            var command = String.Empty;
            // An empty PUK sends the PIN alone; a non-empty PUK sends the PUK followed by the PIN.
            if (puk.Length != 0)
            {
                command += "AT+CPIN=\"" + puk + "\",\"" + pin + "\"";
            }
            else
            {
                command += "AT+CPIN=\"" + pin + "\"";
            }

            // The reply must have exactly three lines.
            var response = ATCommand(command);
            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // ERROR means the code was rejected. The state is read again so that the thrown
            // exception carries the current PIN state.
            if (response[2] == "ERROR")
            {
                // Get retries.
                PinAuthentication = GetPinAuthentication();
                throw new SimPinAuthenticationException("Wrong PIN or PUK provided.", PinAuthentication);
            }

            if (response[2] != "OK")
            {
                // Unknown response.
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The module may need some time after accepting the code, so up to 30 seconds are
            // allowed for a ready URC.
            HighResolutionTimer pinTimer = new HighResolutionTimer(PinTimeout);

            // Resets the watchdog according to the current timeout delay.
            watchdog = new HighResolutionTimer(pinTimer.Timeout);

            // simDataReady is set by the read thread from +PBREADY or ^SSIM READY. It is not reset
            // here, so a flag left over from an earlier ready URC ends the wait at once.
            while (!simDataReady)
            {
                if (pinTimer.Alarm)
                {
                    throw new TimeoutException("Could not read SIM card.");
                }

                // Sleeps while the reading thread updates the data.
                if (wait.WaitOne(50, false))
                {
                    // A signalled wait means disposal is in progress, so the method stops without
                    // refreshing the PIN state.
                    return false;
                }
            }

            // On Ready this also loads IMSI, own numbers and the MNC length.
            PinAuthentication = GetPinAuthentication();

            return true;
        }

        /// <summary>
        /// Requires a Ready PIN state. The access point name and address are stripped of whitespace
        /// and quotes and quoted again; the compression values are sent as given.
        /// </summary>
        public void SetPacketDataProtocolContext(PacketDataProtocolContext packetDataProtocolContext)
        {
            PinAuthenticationCheck();

            var command = "AT+CGDCONT=" + packetDataProtocolContext.PacketDataProtocolContextIdentifier + ",\"" + packetDataProtocolContext.PacketDataProtocolType + "\",\"" + packetDataProtocolContext.AccessPointName.Trim().Trim('"').Trim() + "\",\"" + packetDataProtocolContext.PacketDataProtocolAddress.Trim().Trim('"').Trim() + "\"," + packetDataProtocolContext.DataCompression + "," + packetDataProtocolContext.HeaderCompression;
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Parses the first comma-separated line of the cell monitor. The branch is chosen by
        /// whether the first field ends in 4G, 3G or 2G, and the field positions differ in each
        /// branch.
        /// </summary>
        public CellularCellInformation GetServingCell()
        {
            var command = "AT^SMONI=255";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The cell data line is split on commas, and its first field tells the technology.
            var output = response[2].Split(',');

            // LTE.
            if (output[0].EndsWith("4G", StringComparison.Ordinal) && output.Length > 8)
            {
                // Both tables are indexed by band number, and index 0 holds NaN as a placeholder
                // for an unknown band.
                var mhz = new List<double> { Double.NaN, 2110, 1930, 1805, 2110, 869, 875, 2620, 925, 1844.9, 2110, 1475.9, 728, 746, 758 };
                var offset = new List<double> { Double.NaN, 0, 600, 1200, 1950, 2400, 2650, 2750, 3450, 3800, 4150, 4750, 5000, 5180, 5280 };
                // A band that cannot be parsed falls back to index 0, whose NaN entries make the
                // computed frequency NaN.
                if (!(byte.TryParse(output[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out var band) && band <= mhz.Count))
                {
                    band = 0;
                }

                // Frequency in MHz is the band's base value plus 0.1 MHz per channel above the
                // band's offset: band 3 with channel 1300 gives 1805 + 0.1*(1300-1200) = 1815 MHz.
                var earfcn = ushort.Parse(output[1], NumberStyles.Integer, CultureInfo.InvariantCulture);

                // EARFCN
                var uplinkFrequency = mhz[band] + 0.1 * (earfcn - offset[band]);

                // The MHz value is converted to Hz. Fields 6 and 7 are passed as text, and fields
                // 8 and 9 are parsed as hex numbers.
                return new CellularCellInformation(CellularNetworkRadioAccessTechnology.Lte, (uint)(uplinkFrequency * 1000000), output[6], output[7], ushort.Parse(output[8], NumberStyles.HexNumber, CultureInfo.InvariantCulture), Int32.Parse(output[9], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            }

            // UMTS/WCDMA/HSPA.
            if (output[0].EndsWith("3G", StringComparison.Ordinal) && output.Length > 8)
            {
                // The channel number times 200000 gives Hz, so 10700 gives 2140000000; fields 7
                // and 8 are parsed as hex.
                return new CellularCellInformation(CellularNetworkRadioAccessTechnology.Umts, UInt32.Parse(output[1], NumberStyles.Integer, CultureInfo.InvariantCulture) * 200000, output[5], output[6], UInt16.Parse(output[7], NumberStyles.HexNumber, CultureInfo.InvariantCulture), Int32.Parse(output[8], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
            }

            // GSM/GPRS
            if (output[0].EndsWith("2G", StringComparison.Ordinal) && output.Length > 6)
            {
                // The GSM branch adds a signal value, which stays NaN when field 16 is missing or
                // not a valid integer.
                var receivedSignalStrength = float.NaN;
                if (output.Length > 16)
                {
                    try
                    {
                        // Field 16 is multiplied by 0.55 as written here.
                        receivedSignalStrength = (float.Parse(output[16], NumberStyles.Integer, CultureInfo.InvariantCulture) * 0.55f);
                    }
                    catch (FormatException)
                    {
                    }
                    catch (OverflowException)
                    {
                    }
                }

                // ArfcnToFrequency returns MHz, which is converted to Hz; fields 5 and 6 are
                // parsed as hex.
                return new CellularCellInformation(CellularNetworkRadioAccessTechnology.Gsm, (uint)(ArfcnToFrequency(UInt16.Parse(output[1], NumberStyles.Integer, CultureInfo.InvariantCulture)) * 1000000), output[3], output[4], UInt16.Parse(output[5], NumberStyles.HexNumber, CultureInfo.InvariantCulture), Int32.Parse(output[6], NumberStyles.HexNumber, CultureInfo.InvariantCulture), receivedSignalStrength);
            }

            // A line that fits none of the three layouts gives an empty cell with Unknown
            // technology.
            return new CellularCellInformation(CellularNetworkRadioAccessTechnology.Unknown, 0, String.Empty, String.Empty, 0, 0);
        }

        /// <summary>
        /// Requires a Ready PIN state. It reads 11 data bytes and decodes country code, network
        /// code and area code from swapped BCD digits.
        /// </summary>
        public SimNetworkLocation GetSimNetworkLocation()
        {
            PinAuthenticationCheck();
            var command = "AT+CRSM=176,28542,0,0,11";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            var data = response[2].Split(',');
            // 24 characters are the 22 hex digits of 11 bytes plus the two quotes.
            if (data.Length != 3 || data[2].Length != 24)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // Taking ten characters from offset 9 selects data bytes 4 to 8, counted from 0 after
            // the opening quote.
            var value = data[2].Substring(9, 10);
            // Each byte stores its two digits low digit first, so value "21F3541A2B" gives country
            // code "123" from characters 1, 0 and 3.
            string mobileCountryCode = new string(new char[] { value[1], value[0], value[3] });
            // The network code comes from characters 5 and 4, giving "45" in that example.
            string mobileNetworkCode = new string(new char[] { value[5], value[4] });

            // An 'F' in character 2 marks a two-digit network code; any other character is added
            // as the third digit.
            if (value[2] != 'F')
            {
                mobileNetworkCode += value[2];
            }

            // The last four characters are the area code in hex, so "1A2B" gives 6699.
            var locationAreaCode = UInt16.Parse(value.Substring(6, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

            return new SimNetworkLocation(mobileCountryCode, mobileNetworkCode, locationAreaCode);
        }

        /// <summary>
        /// Splits the result line on commas and spaces, so "+CRSM: 144,0,\"03\"" gives four tokens
        /// with the status codes at index 1 and 2 and the data at index 3.
        /// </summary>
        public SimPhase GetSimPhase()
        {
            var command = "AT+CRSM=176,28590,0,0,1";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            var reply = response[2].Split(new[] { ',', ' ' });
            // Status codes 106 and 130 with empty data are taken to mean a USIM.
            if (reply.Length == 4 && reply[1] == "106" && reply[2] == "130" && reply[3] == "\"\"")
            {
                return SimPhase.Usim;
            }

            // With status codes 144 and 0, the single data byte, without quotes, is cast to
            // SimPhase.
            if (reply.Length == 4 && reply[1] == "144" && reply[2] == "0")
            {
                byte value;
                if (!byte.TryParse(reply[3].Replace("\"", String.Empty), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
                {
                    return SimPhase.Unknown;
                }

                // A value not defined in SimPhase is still returned as a number, because the cast
                // does not check it.
                return (SimPhase)value;
            }

            return SimPhase.Unknown;
        }

        /// <summary>
        /// Reads the preferred languages from the first SIM file. If that fails, it falls back to a
        /// second file that holds one-byte language codes.
        /// </summary>
        public ICollection<CultureInfo> GetLanguagePreference()
        {
            var command = "AT+CRSM=176,12037";
            var response = ATCommand(command);

            // ATCommand returns an empty array when disposal interrupts it, so that case is
            // checked before the last element is read.
            if (response.Length == 0)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            if (response[response.Length - 1] == "ERROR")
            {
                // The fallback first asks for the file's description, to learn how many bytes to
                // read.
                command = "AT+CRSM=192,28421";
                response = ATCommand(command);

                // An ERROR here means neither file could be read, so the result is empty.
                if (response[response.Length - 1] == "ERROR")
                {
                    return new CultureInfo[0];
                }

                if (response.Length != 5)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                var reply = response[2].Split(',');
                // The surrounding quotes are removed so that character offsets count from the
                // first data byte.
                reply[2] = reply[2].Substring(1, reply[2].Length - 2);

                // Data in Transparent File Body starts from byte 7
                var size = byte.Parse(reply[2].Substring(6, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                // The size byte at offsets 6 and 7 is used as the read length for the following
                // read.
                command = "AT+CRSM=176,28421,0,0," + size.ToString(CultureInfo.InvariantCulture);
                response = ATCommand(command);

                if (response[response.Length - 1] == "ERROR")
                {
                    return new CultureInfo[0];
                }

                if (response.Length != 5)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                reply = response[2].Split(',');
                reply[2] = reply[2].Substring(1, reply[2].Length - 2);

                // Codes not in this table are skipped, so unknown entries or padding add nothing.
                var languageCodes = new Dictionary<byte, CultureInfo>
                {
                    { 0x00, new CultureInfo("DE") },
                    { 0x01, new CultureInfo("EN") },
                    { 0x02, new CultureInfo("IT") },
                    { 0x03, new CultureInfo("FR") },
                    { 0x04, new CultureInfo("ES") },
                    { 0x05, new CultureInfo("NL") },
                    { 0x06, new CultureInfo("SV") },
                    { 0x07, new CultureInfo("DA") },
                    { 0x08, new CultureInfo("PT") },
                    { 0x09, new CultureInfo("FI") },
                    { 0x0a, new CultureInfo("NO") },
                    { 0x0b, new CultureInfo("EL") },
                    { 0x0c, new CultureInfo("TR") },
                    { 0x0d, new CultureInfo("HU") },
                    { 0x0e, new CultureInfo("PL") },
                    { 0x20, new CultureInfo("CS") },
                    { 0x21, new CultureInfo("HE") },
                    { 0x22, new CultureInfo("AR") },
                    { 0x23, new CultureInfo("RU") },
                    { 0x24, new CultureInfo("IS") }
                };

                var cultures = new Collection<CultureInfo>();
                // Each pair of hex digits is one code. A pair that is not valid hex throws
                // FormatException.
                for (int i = 0; i < reply[2].Length; i += 2)
                {
                    var code = byte.Parse(reply[2].Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if (languageCodes.ContainsKey(code))
                    {
                        cultures.Add(languageCodes[code]);
                    }
                }

                return cultures;
            }

            // In the primary file each entry is four hex digits, that is two ASCII letters.
            if (response.Length == 5 && response[4] == "OK")
            {
                var cultures = new Collection<CultureInfo>();
                var reply = response[2].Split(',');
                reply[2] = reply[2].Substring(1, reply[2].Length - 2);
                // "656E" becomes "en" and then the culture "en". An "FFFF" entry marks unused
                // space and ends the list.
                for (int i = 0; i < reply[2].Length; i += 4)
                {
                    var code = reply[2].Substring(i, 4);
                    if (code.Equals("FFFF", StringComparison.Ordinal))
                    {
                        break;
                    }

                    var highByte = (char)byte.Parse(code.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    var lowByte = (char)byte.Parse(code.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

                    var codeString = new string(new[] { highByte, lowByte });

                    // The CultureInfo constructor throws for letter pairs it does not know as a
                    // culture name.
                    cultures.Add(new CultureInfo(codeString));
                }

                return cultures;
            }

            throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
        }

        /// <summary>
        /// Requires a Ready PIN state and resets the module settings to factory defaults with a
        /// three-line OK reply.
        /// </summary>
        public void FactoryDefaults()
        {
            PinAuthenticationCheck();
            var command = "AT&F";
            var response = ATCommand(command);
            if (response.Length != 3 || response[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
        }

        /// <summary>
        /// Sets a flag that makes the next ATCommand send ATE1 before its own command.
        /// </summary>
        public void Reinitialize()
        {
            enableEchoRequired = true;
        }

        /// <summary>
        /// Sends one command and returns the lines the read thread collected, starting with the
        /// echoed command. It returns an empty array when disposal signals wait, and throws on
        /// write failure or timeout.
        /// </summary>
        internal string[] ATCommand(string command)
        {
            // Once disposed, the port and events are closed, so the call fails before touching
            // them.
            if (disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // Echo is turned on first, because ReadData only treats lines starting with "AT" as a
            // reply; without echo, replies would not be recognised.
            if (enableEchoRequired)
            {
                EnableEcho();
                enableEchoRequired = false;
            }

            // The old reply is cleared before writing, so the polling loop below can only end on
            // the reply to this command.
            commandReply = null;
            // Each command is terminated with CR only.
            serialPort.NewLine = "\r";
            try
            {
                // Write errors, such as a closed port or a write timeout, are wrapped as
                // unexpected-response exceptions naming the command.
                serialPort.WriteLine(command);
            }
            catch (System.IO.IOException e)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, e, GnssRoverComponent.CellularModule, command);
            }
            catch (InvalidOperationException e)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, e, GnssRoverComponent.CellularModule, command);
            }

            HighResolutionTimer highTimeout = null;
            // These are the same two prefixes ReadData treats specially, so both sides use the
            // three-minute limit for scans and manual selection.
            if (command.StartsWith("AT+COPS=?", StringComparison.Ordinal) ||
                command.StartsWith("AT+COPS=1,", StringComparison.Ordinal))
            {
                highTimeout = new HighResolutionTimer(NetworkTimeout);
            }
            else
            {
                highTimeout = new HighResolutionTimer(DefaultTimeout);
            }

            // Resets the watchdog according to the current timeout delay.
            watchdog = new HighResolutionTimer(highTimeout.Timeout);

            // Polls every 20 ms until the read thread publishes a reply or the limit passes.
            while (commandReply == null)
            {
                // Sleeps while the reading thread updates the data.
                if (wait.WaitOne(20, false))
                {
                    // A signalled wait means disposal has begun; an empty array tells callers that
                    // no reply came.
                    return new string[0];
                }

                // The timeout is thrown wrapped in an unexpected-response exception, with the
                // limit in its message.
                if (highTimeout.Alarm)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, new TimeoutException(Strings.ResponseTimeout + " " + highTimeout.Timeout), GnssRoverComponent.CellularModule, command);
                }
            }

            // Waits for reply to be finished.
            if (wait.WaitOne(100, false))
            {
                // The extra 100 ms pause happens after the reply has already been published, and
                // disposal during it also returns an empty array.
                return new string[0];
            }

            // A copy is returned, so callers may change the array, as some methods here do,
            // without affecting the stored list.
            return commandReply.ToArray();
        }

        /// <summary>
        /// Converts a GSM channel number to MHz with a separate base and 0.2 MHz spacing for each
        /// channel range, and returns NaN above 1023.
        /// </summary>
        private static double ArfcnToFrequency(ushort arfcn)
        {
            // Page 53:
            // http://cache.freescale.com/files/rf_if/doc/app_note/AN2409.pdf

            if (arfcn <= 124)
            {
                // Channels 0 to 124: 890 + 0.2*n, so channel 60 gives 902 MHz.
                return 890.0 + 0.2 * arfcn;
            }
            else if (arfcn <= 251)
            {
                // Channels 125 to 251 count from 128 up from 824.2 MHz.
                return 824.2 + (0.2 * (arfcn - 128));
            }
            else if (arfcn <= 293)
            {
                // Channels up to 293 count from 259 up from 450.6 MHz.
                return 450.6 + (0.2 * (arfcn - 259));
            }
            else if (arfcn <= 340)
            {
                // Channels up to 340 count from 306 up from 479 MHz.
                return 479 + (0.2 * (arfcn - 306));
            }
            else if (arfcn <= 511)
            {
                // Channels up to 511 count from 438 up from 747.2 MHz.
                return 747.2 + (0.2 * (arfcn - 438));
            }
            else if (arfcn <= 885)
            {
                // Channels 512 to 885 count from 512 up from 1710.2 MHz, so channel 600 gives
                // 1727.8 MHz.
                return 1710.2 + (0.2 * (arfcn - 512));
            }
            else if (arfcn <= 1023)
            {
                // Channels up to 1023 are counted back from 1024, so channel 1000 gives 890 - 4.8
                // = 885.2 MHz.
                return 890.0 + 0.2 * (arfcn - 1024);
            }

            // Callers multiply by 1000000 and cast to uint, so a NaN result also flows into that
            // cast.
            return Double.NaN;
        }

        /// <summary>
        /// Reads the version from the registry. Windows before version 10 does not have these two
        /// values, so their absence gives false.
        /// </summary>
        private static bool IsWindows10OrNewer()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                // Both value names must be present before they are read and cast to int.
                if (key != null && new List<string>(key.GetValueNames()).Contains(@"CurrentMajorVersionNumber") &&
                    new List<string>(key.GetValueNames()).Contains(@"CurrentMinorVersionNumber"))
                {
                    // Compares as a Version, so 10.0 and anything above it count as newer.
                    return new Version((int)key.GetValue(@"CurrentMajorVersionNumber"), (int)key.GetValue(@"CurrentMinorVersionNumber")) >= new Version(10, 0);
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces fixed substrings of operator names in a raw reply line. Each pair is applied to
        /// the whole line in turn.
        /// </summary>
        private static String ReplaceOperatorNameErrors(String reply)
        {
            var errors = new Dictionary<String, String>
            {
                { "F?roya", "Føroya" },
                { "N NetCom", "Telia N" },
                { "NetCom", "Telia" }
            };

            // Replace changes every occurrence of a key, and the result of one pair is what the
            // next pair works on.
            foreach (String err in errors.Keys)
            {
                reply = reply.Replace(err, errors[err]);
            }

            return reply;
        }

        /// <summary>
        /// Guards every command that needs an unlocked SIM; the exception carries the current state
        /// so callers can see whether PIN, PUK or something else is needed.
        /// </summary>
        private void PinAuthenticationCheck()
        {
            if (PinAuthentication != SimPinAuthentication.Ready)
            {
                throw new SimPinAuthenticationException("This command requires successful PIN authentication.", PinAuthentication);
            }
        }

        /// <summary>
        /// Returns empty instead of throwing when the PIN state is not Ready, so
        /// GetServiceProviderName can fall back here at any time.
        /// </summary>
        private string GetServiceProviderNameFromNetwork()
        {
            if (PinAuthentication != SimPinAuthentication.Ready)
            {
                return String.Empty;
            }

            var command = "AT^SIND=\"eons\",0";
            var response = ATCommand(command);
            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // At least six comma fields are needed, because field 5 decides between fields 3 and
            // 4.
            var operators = response[2].Split(',');
            if (operators.Length < 6)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // Field 5 equal to "0" selects field 3, any other value field 4. Quotes, spaces and
            // literal "\00" sequences are removed.
            return ((operators[5] == "0") ? operators[3] : operators[4]).Trim('"', ' ').Replace("\\00", String.Empty);
        }

        /// <summary>
        /// Shared by the enable path for the pin monitor: every pin is checked as input first, then
        /// one ^SCPOL subcommand per pin is sent in a single line.
        /// </summary>
        private bool ChangeGpioPinMonitor(bool enable, params GpioPin[] gpioNumbers)
        {
            foreach (var number in gpioNumbers)
            {
                // Checking all pins before building the command means nothing is sent if any pin
                // fails.
                if (gpioPinDirection[(int)number] != GpioPinDirection.Input)
                {
                    throw new ArgumentException("GPIO" + ((byte)number + 1) + " must be configured as input before enabling monitor.");
                }
            }

            string command = "AT";
            foreach (var number in gpioNumbers)
            {
                // The first parameter turns the monitor on or off; the second is the pin number as
                // a byte.
                command += "^SCPOL=" + (enable ? "1" : "0") + "," + (byte)number + ";";
            }

            var response = ATCommand(command);
            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // A three-line reply ending in OK gives true; ERROR gives false.
            return response[2] == "OK";
        }

        /// <summary>
        /// Sends the monitor-off form of the ADC command. GetAdc calls it before a single read
        /// while a monitor is running.
        /// </summary>
        private bool DisableAdcMonitor(AdcPin adcNumber)
        {
            // Mode 0 turns the monitor off. The adc1 monitor fields are not changed here, so
            // GetAdc can still restart the monitor.
            string command = "AT^SRADC=" + (byte) adcNumber + ",0";

            var response = ATCommand(command);
            if (response.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return response[2] == "OK";
        }

        /// <summary>
        /// Runs once: it stops the reader, closes both events and the port, and marks the object
        /// disposed so that ATCommand refuses further calls.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            //Stops receiver thread.
            waitThreadStart.Close();

            // Signals wait and joins, so the reader leaves its loop before the port it reads from
            // is disposed.
            ReadThreadJoin();

            // wait is closed only after the join, because the reader waits on it until the end.
            wait.Close();
            if (serialPort != null)
            {
                if (serialPort.IsOpen)
                {
                    try
                    {
                        // Disposal is attempted only when the port is open, and an
                        // InvalidOperationException from it is ignored.
                        serialPort.Dispose();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

            // Only the finalizer path drops the thread and port references.
            if (!disposing)
            {
                readThread = null;
                serialPort = null;
            }

            // Set last, so a second Dispose call after a partly completed first one would run the
            // steps again.
            disposed = true;
        }

        /// <summary>Enables echo for serial data.</summary>
        private bool EnableEcho()
        {
            // Returns false without a port. It is only reached through ATCommand, after Initialize
            // has assigned one.
            if (serialPort == null)
            {
                return false;
            }

            // Uses the same publish-and-poll handshake as ATCommand, but without wrapping write
            // errors.
            var command = "ATE1";
            commandReply = null;
            serialPort.NewLine = "\r";
            // Must be set before the write, so that ReadData can map a bare OK reply to this
            // command.
            enablingEcho = true;
            serialPort.WriteLine(command);

            HighResolutionTimer highTimeout = new HighResolutionTimer(DefaultTimeout);

            // Resets the watchdog according to the current timeout delay.
            watchdog = new HighResolutionTimer(highTimeout.Timeout);

            // Polls every 20 ms for up to five seconds; a timeout throws a plain TimeoutException.
            while (commandReply == null)
            {
                // Sleeps while the reading thread updates the data.
                if (wait.WaitOne(20, false))
                {
                    return false;
                }

                if (highTimeout.Alarm)
                {
                    throw new TimeoutException();
                }
            }

            // Waits for reply to be finished.
            if (wait.WaitOne(100, false))
            {
                return false;
            }

            // Both the normal echoed reply and the reply that ReadData builds for a bare OK have
            // three lines.
            if (commandReply.Count != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // Returns whether the last line is OK. ATCommand ignores this result and clears
            // enableEchoRequired either way.
            return commandReply[2] == "OK";
        }

        /// <summary>
        /// Turns on +CGREG URCs, which feed the internet registration callback. It is called on
        /// every path that reaches the Ready state.
        /// </summary>
        private bool EnableGprsNetworkRegistrationMonitor()
        {
            var command = "AT+CGREG=1";
            var data = ATCommand(command);

            if (data.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            return data[2] == "OK";
        }

        /// <summary>
        /// Reads 10 SIM data bytes and returns them as a digit string by swapping the two digits of
        /// each byte and dropping trailing F padding.
        /// </summary>
        private string GetIccId()
        {
            var command = "AT+CRSM=176,12258,0,0,10";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // A reply without exactly three comma fields returns empty instead of throwing.
            var reply = response[2].Split(',');
            if (reply.Length == 3)
            {
                //Removes quotes if any.
                var rawData = reply[2].Replace("\"", String.Empty);

                // Swaps nibbles:
                var swapped = new StringBuilder();
                // Swaps each pair, so "981032547698" becomes "890123456789". Data of odd length
                // would index past its end.
                for (int i = 0; i < rawData.Length; i += 2)
                {
                    swapped.Append(rawData[i + 1]);
                    swapped.Append(rawData[i]);
                }

                //Removes paddings.
                while (swapped[swapped.Length - 1] == 'F')
                {
                    // Trailing F digits are padding, for example "...9F" after the swap loses its
                    // final F.
                    swapped.Remove(swapped.Length - 1, 1);
                }

                // An all-F value would empty the builder and then fail on the next padding check.
                return swapped.ToString();
            }

            return String.Empty;
        }

        /// <summary>Returns the IMEI of the module.</summary>
        private string GetImei()
        {
            // Formats the IMEI with dashes after 2, 8 and 14 digits.
            var command = "AT+CGSN";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // The positions count the dashes already inserted: "123456789012345" becomes
            // "12-345678-901234-5".
            return response[2].Insert(2, "-").Insert(9, "-").Insert(16, "-");
        }

        /// <summary>
        /// Tries the IMSI query up to ten times, one second apart, while the SIM answers ERROR. It
        /// returns empty if all tries fail or disposal interrupts.
        /// </summary>
        private string GetImsi()
        {
            // Ten tries with one-second pauses give the SIM about ten seconds to become readable.
            for (int i = 0; i < 10; i++)
            {
                var command = "AT+CIMI";
                var data = ATCommand(command);

                if (data.Length < 3)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
                }

                // SIM might not be initialized yet.
                if (data[2] == "ERROR")
                {
                    // wait doubles as the disposal signal, so a set event ends the retries with an
                    // empty IMSI.
                    if (wait.WaitOne(1000, false))
                    {
                        return String.Empty;
                    }

                    continue;
                }

                // On success the third reply line is returned exactly as received.
                return data[2];
            }

            return String.Empty;
        }

        /// <summary>
        /// Collects the number field of each "+CNUM" line. An ERROR reply gives an empty list, and
        /// an OK reply with no number lines gives one empty string.
        /// </summary>
        private IList<string> GetOwnNumbers()
        {
            var command = "AT+CNUM";
            var data = ATCommand(command);

            if (data.Length < 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // A final line other than OK means the SIM holds no number, so the result is empty
            // instead of an error.
            if (data[data.Length - 1] != "OK")
            {
                // No own number set.
                return new List<string>();
            }
            
            // Five or more lines mean at least one number line sits between the leading echo and
            // blank and the trailing blank and OK.
            if (data.Length >= 5)
            {
                var result = new List<string>();
                // Blank separator lines split into one field and are skipped by the field count
                // check.
                for (var i = 2; i < (data.Length - 2); i++)
                {
                    var list = data[i].Split(',');
                    if (list.Length >= 2)
                    {
                        // The second-to-last comma field is taken, so "+CNUM: ,\"+1234567\",145"
                        // yields "+1234567".
                        result.Add(list[list.Length - 2].Replace("\"", String.Empty));
                    }
                }
                return result;
            }

            // <alpha> and <service> parameters are not supported for most modules.
            return new List<string> { String.Empty };
        }

        /// <summary>
        /// Maps the +CPIN reply to a SimPinAuthentication. When it returns Ready, it also enables
        /// GPRS registration URCs and loads IMSI, own numbers and the MNC length.
        /// </summary>
        private SimPinAuthentication GetPinAuthentication()
        {
            var command = "AT+CPIN?";
            var response = ATCommand(command);

            // A three-line ERROR reply has no value line and is treated as a missing SIM.
            if (response.Length == 3 && response[2] == "ERROR")
            {
                // SIM card missing.
                return SimPinAuthentication.Error;
            }

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }

            // An ERROR in the value position gives the same Error state.
            if (response[2] == "ERROR")
            {
                return SimPinAuthentication.Error;
            }

            // Removing seven characters strips the "+CPIN: " prefix, leaving the state text.
            var responseParameter = response[2].Remove(0, 7);
            HighResolutionTimer pinTimer;

            // Only READY leads to the Ready path; the PIN and PUK texts map to their own states,
            // and any other text gives Unknown.
            switch (responseParameter)
            {
                case "READY":
                    
                    // ENG-500: PH8 module SIM may be in invalid state after initialization.
                    if (!selectSimInitialization || component != GnssRoverComponentId.CinterionPH8P)
                    {
                        // PIN not in use.
                        break;
                    }

                    // For PH8P with the setting turned on, a READY answer waits up to 30 seconds
                    // for the SIM data ready URC, and throws TimeoutException if it does not come.
                    pinTimer = new HighResolutionTimer(PinTimeout);
                    while (!simDataReady)
                    {
                        if (pinTimer.Alarm)
                        {
                            throw new System.TimeoutException("Could not read SIM card.");
                        }

                        // Sleeps while the reading thread updates the data.
                        if (wait.WaitOne(50, false))
                        {
                            // A signalled wait leaves only the polling loop, so the Ready path
                            // below still runs during disposal.
                            break;
                        }
                    }

                    break;
                case "SIM PIN":
                    return SimPinAuthentication.SimPin;
                case "SIM PUK":
                    return SimPinAuthentication.SimPuk;
                case "SIM PIN2":
                    return SimPinAuthentication.SimPin2;
                case "SIM PUK2":
                    return SimPinAuthentication.SimPuk2;
                default:
                    return SimPinAuthentication.Unknown;
            }

            // SIM ready.
            EnableGprsNetworkRegistrationMonitor();
            // These follow-up reads happen each time Ready is reached, so every refresh of
            // PinAuthentication to Ready reloads them.
            Imsi = GetImsi();
            OwnNumbers = GetOwnNumbers();
            mobileNetworkCodeLength = GetMobileNetworkCodeLength();
            return SimPinAuthentication.Ready;
        }

        /// <summary>
        /// Number of digits in MNC. Can be 2 or 3.
        /// </summary>
        private byte GetMobileNetworkCodeLength()
        {
            // Reads four SIM data bytes and takes the MNC length from the fourth. It falls back to
            // 2 when the reply does not carry the data.
            var command = "AT+CRSM=176,28589,0,0,4";
            var response = ATCommand(command);

            if (response.Length != 5 || response[4] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule, command);
            }
            // 0x2C is the comma character, so this is a comma split like the others.
            var reply = response[2].Split((char)0x2C);
            // The data is accepted only when the first field ends in "144" and the third field is
            // exactly four bytes in hex plus two quotes.
            if (!reply[0].EndsWith("144", StringComparison.Ordinal) || reply.Length < 3 || reply[2].Length != 10)
            {
                // MNC length not available, defaults to two digits.
                return 2;
            }

            // Fourth byte of the data holds the MNC length.
            return byte.Parse(reply[2].Substring(7, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses an Unsolicited Result Code.
        /// </summary>
        /// <param name="urc">Details of the Unsolicited Result Code.</param>
        private void ParseUrc(string[] urc)
        {
            // URCs arrive on the read thread. Malformed values throw OverflowException,
            // ArgumentException or IndexOutOfRangeException, which are caught below so a bad line
            // cannot stop the reader.
            try
            {
                // ReadData splits on ':', ' ' and ',', so "+CREG: 2" becomes "+CREG", "" and "2".
                // That is why values are read from index 2 and the length checks count the empty
                // token.
                switch (urc[0])
                {
                    // This URC alone marks the SIM data ready.
                    case "+PBREADY":

                        // Some modules don't send other SIM indications.
                        simDataReady = true;
                        break;
                    case "^SSIM":
                        if (urc.Length < 2)
                        {
                            break;
                        }

                        // Any ^SSIM value other than READY clears the flag again.
                        simDataReady = urc[1] == "READY";
                        break;
                    case "+CGREG":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        // The +CGREG value is cast to CellularNetworkRegistration and passed on
                        // only when a callback was supplied.
                        internetRegistrationChangedCallback?.Invoke((CellularNetworkRegistration)byte.Parse(urc[2], NumberStyles.Number, CultureInfo.InvariantCulture));
                        // After this URC the next ATCommand re-sends ATE1 before its command.
                        enableEchoRequired = true;
                        break;
                    case "+CREG":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        // Same handling for +CREG, without the echo reset.
                        networkRegistrationChangedCallback?.Invoke((CellularNetworkRegistration)byte.Parse(urc[2], NumberStyles.Number, CultureInfo.InvariantCulture));
                        break;
                    // ^SBC with a value throws a GnssRoverException naming the value. It is not
                    // one of the exceptions caught here or in ReadThread.
                    case "^SBC":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        // The message is fixed text, and the URC value is passed as the third
                        // argument.
                        throw new GnssRoverException("Unsafe operating conditions detected. Please shut down immediately.", GnssRoverComponent.CellularModule, urc[2]);
                    case "^SCTM_B":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        // The temperature state is parsed as Int32 and cast to
                        // CellularTemperatureState before the callback.
                        temperatureStateChangedCallback?.Invoke((CellularTemperatureState)Int32.Parse(urc[2], NumberStyles.Number, CultureInfo.InvariantCulture));
                        break;
                    case "^SCPOL":
                        if (urc.Length < 4)
                        {
                            break;
                        }

                        // GPIO data not needed to be be processed since GnssRover reads always actual value.
                        break;
                    // ^SRADC and ^SCPOL URCs are only length-checked; their values are dropped.
                    case "^SRADC":
                        if (urc.Length < 4)
                        {
                            break;
                        }

                        // ADC data not needed to be be processed since GnssRover reads always actual value.
                        break;
                }
            }
            catch (OverflowException)
            {
                // Invalid URC from module - skip.
            }
            catch (ArgumentException)
            {
                // Invalid URC from module - skip.
            }
            catch (IndexOutOfRangeException)
            {
                // Invalid URC from module - skip.
            }
        }

        /// <summary>
        /// Reads lines while bytes are waiting. A line starting with "AT" begins a command reply,
        /// which is collected up to OK or ERROR, and lines starting with '+' or '^' are parsed as
        /// URCs.
        /// </summary>
        private void ReadData()
        {
            // The outer loop keeps going while bytes remain, so several URCs or a URC followed by
            // a reply are handled in one call.
            do
            {
                string rawMessage = String.Empty;
                // With CR as the line ending, a CR LF pair first gives an empty line and then a
                // line starting with LF, so empty lines are skipped and the LF is removed.
                do
                {
                    try
                    {
                        // A read that times out ends this call; ReadThread tries again on its next
                        // pass.
                        rawMessage = serialPort.ReadLine();
                    }
                    catch (TimeoutException)
                    {
                        return;
                    }

                    if (rawMessage.Length > 0)
                    {
                        // Removes possible <LF>.
                        if (rawMessage[0] == '\n')
                        {
                            rawMessage = rawMessage.Remove(0, 1);
                        }
                    }
                }

                // Module seems to send also some empty URC messages. Filtering these by reading until actual message.
                while (rawMessage.Length == 0);

                // While echo is being enabled, a bare OK without a preceding echo line is turned
                // into the three-line shape that EnableEcho checks.
                if (rawMessage == "OK" && enablingEcho)
                {
                    // Command "ATE1" is sent but reply is "OK", strange...
                    enablingEcho = false;
                    // Publishing the list ends the polling in EnableEcho.
                    commandReply = new List<string> { "ATE1", String.Empty, "OK" };

                    return;
                }

                // The first character decides how the line is handled; lines starting with any
                // other character are dropped.
                switch (rawMessage[0])
                {
                    case 'A':

                        // Command, eg. "AT^SIND?: ...".
                        if (rawMessage.StartsWith("AT", StringComparison.Ordinal))
                        {
                            // The echoed command becomes element 0 of the reply, which is why
                            // callers find the value line at index 2.
                            List<string> commandResponse = new List<string> { rawMessage };
                            // Switching to CR LF makes the body split into blank lines and content
                            // lines, up to the OK or ERROR line.
                            serialPort.NewLine = CarriageReturnLineFeed;
                            do
                            {
                                // For a network scan or manual selection, it waits up to three
                                // minutes for the first bytes, because a blocking ReadLine would
                                // give up after five seconds.
                                if (rawMessage.StartsWith("AT+COPS=?", StringComparison.Ordinal) ||
                                    rawMessage.StartsWith("AT+COPS=1,", StringComparison.Ordinal))
                                {
                                    HighResolutionTimer highTimeout = new HighResolutionTimer(NetworkTimeout);

                                    // Resets the watchdog according to the current timeout delay.
                                    watchdog = new HighResolutionTimer(highTimeout.Timeout);
                                    // Checks every 100 ms. Timeout or disposal returns without
                                    // publishing, so ATCommand reaches its own timeout or disposal
                                    // result.
                                    while (serialPort.BytesToRead == 0)
                                    {
                                        if (highTimeout.Alarm)
                                        {
                                            return;
                                        }

                                        // Sleeps while the reading thread updates the data.
                                        if (wait.WaitOne(100, false))
                                        {
                                            return;
                                        }
                                    }
                                }

                                try
                                {
                                    // A read timeout here drops the partial reply, and the
                                    // caller's wait then runs into its own timeout.
                                    rawMessage = serialPort.ReadLine();
                                }
                                catch (TimeoutException)
                                {
                                    return;
                                }

                                commandResponse.Add(rawMessage);
                            }
                            while (rawMessage != "OK" && rawMessage != "ERROR");
                            // CR is restored before publishing, so the next echo and URC lines are
                            // read the same way as before.
                            serialPort.NewLine = CarriageReturnLine;
                            // A copy is published in one assignment, so ATCommand never sees a
                            // half-filled list.
                            commandReply = new List<string>(commandResponse);
                        }

                        break;

                    // Unsolicited Result Code reading.
                    case '+':
                    // The '+' and '^' cases share the same handling.
                    case '^':
                        // This consumes the LF that follows the CR ending of the URC line, so the
                        // next line does not start with it.
                        serialPort.ReadByte();
                        // Splitting on ':', space and comma produces the token layout ParseUrc
                        // indexes into.
                        ParseUrc(rawMessage.Split(':', ' ', ','));
                        break;
                }
            }
            while (serialPort.BytesToRead > 0);
        }

        /// <summary>
        /// Runs until wait is signalled. It reopens a closed port, feeds available data to
        /// ReadData, and for the EU3 ids reports connection status from the watchdog.
        /// </summary>
        private void ReadThread()
        {
            // Acknowledges start of this thread.
            waitThreadStart.Set();

            // Each pass sleeps about 50 ms, or 500 ms after an error or a failed reopen, while
            // checking for the stop signal.
            while (true)
            {
                // Only the EU3 ids use the watchdog. When it expires without traffic, Disconnected
                // is reported on every pass until bytes arrive.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:

                        // Processes watchdog in case the rover supports it and no activity has been observed for some time.
                        if (watchdog.Alarm)
                        {
                            // Module not responding.
                            // Note: This event is sometimes also triggered even when there is communication between the rover and the module?
                            connectionStatusCallback(GnssRoverComponent.CellularModule, GnssRoverConnectionStatus.Disconnected);
                        }

                        break;
                }

                try
                {
                    // When the port was closed, for example after a device reconnect, it is
                    // reopened and its buffers are cleared before reading.
                    if (!serialPort.IsOpen)
                    {
                        // Drivers are installed after notification of the OS.
                        if (!serialPort.TryOpen())
                        {
                            // Waits a while.
                            if (wait.WaitOne(500, false))
                            {
                                break;
                            }

                            continue;
                        }

                        // Clears.
                        serialPort.DiscardInBuffer();
                        serialPort.DiscardOutBuffer();
                    }

                    // Waiting bytes count as activity: for the EU3 ids, Connected is reported and
                    // the watchdog restarted before the data is read.
                    if (serialPort.BytesToRead > 0)
                    {
                        // Processes watchdog in case the rover supports it and activity has been observed.
                        switch (component)
                        {
                            case GnssRoverComponentId.CinterionEU3E:
                            case GnssRoverComponentId.CinterionEU3P:

                                // Module responding.
                                // Note: This event is sometimes also triggered even when there is no communication between the rover and the module?
                                connectionStatusCallback(GnssRoverComponent.CellularModule, GnssRoverConnectionStatus.Connected);

                                // Resets the watchdog.
                                watchdog.Reset();

                                break;
                        }

                        // Data received.
                        ReadData();
                    }

                    // A signalled wait ends the thread; this is how ReadThreadJoin stops it.
                    if (wait.WaitOne(50, false))
                    {
                        break;
                    }
                }
                catch (Exception e) when (e is System.IO.IOException || e is NullReferenceException || e is InvalidOperationException || e is UnauthorizedAccessException)
                {
                    // Disconnected.
                    // Port is closed by another thread.
                    if (wait.WaitOne(500, false))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Nothing happens if Initialize never started a reader.
        /// </summary>
        private void ReadThreadJoin()
        {
            if (readThread == null)
            {
                return;
            }

            // This is the only place the shared wait is signalled, so every WaitOne on it that
            // returns true means shutdown has begun.
            wait.Set();
            // Join blocks until the reader sees the signal, which can take as long as a pending
            // five-second ReadLine.
            readThread.Join();
        }

        /// <summary>
        /// Opens its own port at 115200 baud and reads lines until "^SYSSTART" arrives. It returns
        /// false after one minute; read errors are ignored and reading continues.
        /// </summary>
        public static bool WaitForSystemStart(string serialPortName)
        {
            // One deadline covers the whole wait, however many lines arrive before the start line.
            HighResolutionTimer timer = new HighResolutionTimer(TimeSpan.FromMinutes(1));
            using (var wait = new AutoResetEvent(false))
            {
                // A separate port object is used, so the caller's port must be closed first, as
                // ConfigureServiceInterfaces does.
                using (var port = new System.IO.Ports.SerialPort(serialPortName, 115200))
                {
                    // ReadLine is called only once at least two bytes are waiting. The local event
                    // is never signalled, so WaitOne serves only as a 50 ms sleep.
                    port.Handshake = Handshake.RequestToSend;
                    port.ReadTimeout = 5000;
                    port.NewLine = CarriageReturnLineFeed;
                    port.Open();

                    var reply = String.Empty;
                    do
                    {
                        try
                        {
                            while (port.BytesToRead < 2)
                            {
                                if (wait.WaitOne(50, false))
                                {
                                    return false;
                                }

                                if (timer.Alarm)
                                {
                                    return false;
                                }
                            }

                            // Any line other than "^SYSSTART" is discarded and the loop keeps
                            // reading.
                            reply = port.ReadLine();
                        }
                        catch (System.IO.IOException)
                        {
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        catch (TimeoutException)
                        {
                        }
                    }
                    while (reply != "^SYSSTART");
                }
            }

            return true;
        }

        /// <summary>
        /// Looks up the serial port of one fixed USB product id. Modem uses interface 0 and
        /// Application interface 2, and the first device with a port name wins.
        /// </summary>
        public static string GetGetEls61PortName(CinterionInterface interfaceDescriptor)
        {
            byte? mi;
            switch (interfaceDescriptor)
            {
                case CinterionInterface.Modem:
                    mi = 0;
                    break;
                case CinterionInterface.Application:
                    mi = 2;
                    break;
                default:
                    throw new NotSupportedException();
            }

            // Returns an empty string when no matching device has a port, which GetSerialPortNames
            // takes as the sign to look at other products.
            return UsbDevice.GetUsbDevices(UsbVendorId, 0x005B, mi).Where(device => device.PortName.Length > 0).Select(device => device.PortName).FirstOrDefault() ?? String.Empty;
        }

        /// <summary>
        /// Returns the serial port names of the connected modules.
        /// </summary>
        public static ICollection<string> GetSerialPortNames(CinterionInterface interfaceDescriptor)
        {
            // Here the interface numbers are the other way round from the lookup above: Modem is 2
            // and Application is 0.
            byte? mi;
            switch (interfaceDescriptor)
            {
                case CinterionInterface.Modem:
                    mi = 2;
                    break;
                case CinterionInterface.Application:
                    mi = 0;
                    break;
                default:
                    throw new NotSupportedException();
            }

            // ELS61-E2 requires different method.
            var portName = GetGetEls61PortName(interfaceDescriptor);
            // If the single-product lookup finds a port, that port is the only result.
            if (portName.Length > 0)
            {
                return new List<string> { portName };
            }

            // Otherwise devices of several product ids are gathered, each filtered by the
            // interface number.
            var devices = new List<UsbDevice>();
            devices.AddRange(UsbDevice.GetUsbDevices(UsbVendorId, 0x0051, mi));
            devices.AddRange(UsbDevice.GetUsbDevices(UsbVendorId, 0x0052, mi));
            if (interfaceDescriptor == CinterionInterface.Modem)
            {
                // For Modem, one more product id is added without an interface filter.
                devices.AddRange(UsbDevice.GetUsbDevices(UsbVendorId, 0x0054));
            }

            devices.AddRange(UsbDevice.GetUsbDevices(UsbVendorId, 0x0061, mi));

            // Devices without a port name are dropped, so the result may be empty.
            return devices.Where(device => device.PortName.Length > 0).Select(device => device.PortName).ToList();
        }

        /// <summary>
        /// Identifies the module on a closed port and changes its interface allocation, logging
        /// before and after. It returns false on any failure, including a port that is already
        /// open.
        /// </summary>
        public static bool ConfigureInterface(SerialPort serialPort, CinterionInterfaceAllocation allocation)
        {
            serialPort.ReadTimeout = (int)DefaultTimeout.TotalMilliseconds;
            serialPort.WriteTimeout = 100;
            serialPort.Handshake = Handshake.RequestToSend;
            // Refuses a port that is already open, so it cannot interfere with a running instance.
            if (serialPort.IsOpen)
            {
                return false;
            }

            try
            {
                // Sets RTS and DTR.
                if (!serialPort.TryOpen())
                {
                    return false;
                }

                // Commands are written with CR, matching the instance path.
                serialPort.NewLine = CarriageReturnLine;

                // Enable echo
                serialPort.WriteLine("ATE1");
                System.Threading.Thread.Sleep(100);
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();

                // Three queries in one line. Indexes are counted from the end of the reply, so
                // extra leading echo or blank lines do not shift them.
                var configData = ATCommand(serialPort, "ATI1;+CGSN;^SQPORT");
                var component = GnssRoverComponentId.Unknown;
                // At least ten lines ending in OK are required before the fixed offsets from the
                // end are used.
                if (configData.Count >= 10 && configData.Last() == "OK")
                {
                    // Gets device.
                    switch (configData[configData.Count - 9])
                    {
                        // Only four model strings are mapped. Any other, including the Els61E2
                        // model, stays Unknown and returns false after logging data is gathered.
                        case "EU3-E":
                            component = GnssRoverComponentId.CinterionEU3E;
                            break;
                        case "EU3-P":
                            component = GnssRoverComponentId.CinterionEU3P;
                            break;
                        case "PH8-P":
                            component = GnssRoverComponentId.CinterionPH8P;
                            break;
                        case "PLS8-E":
                            component = GnssRoverComponentId.CinterionPls8E;
                            break;
                    }

                    // The log uses the manufacturer and model lines, the IMEI formatted like
                    // GetImei, the second token of the revision line and the second token of the
                    // interface line.
                    Dictionary<string, string> logData = new Dictionary<string, string>
                    {
                        {
                            "Component",
                            configData[configData.Count - 10] + " " + configData[configData.Count - 9]
                        },
                        {
                            "Serial number", configData[configData.Count -5].Insert(2, "-").Insert(9, "-").Insert(16, "-")
                        },
                        {
                            "Firmware version", configData[configData.Count - 8].Split(' ')[1]
                        },
                        {
                            "Interface", configData[configData.Count - 3].Split(' ')[1]
                        }
                    };

                    // Pls8E is reconfigured through service sets; the other known models go
                    // through the ^SDPORT allocation.
                    switch (component)
                    {
                        case GnssRoverComponentId.Unknown:
                            return false;

                        // PLS8-E uses APP
                        case GnssRoverComponentId.CinterionPls8E:
                            // The helper adds the active service set to the log data and restarts
                            // the module before returning.
                            var output = ConfigureServiceInterfaces(serialPort, logData);
                            var presetSuccess = output.Item1;
                            logData = output.Item2;
                            logData.Add("Result", presetSuccess ? "Successfully configured interface allocation." : "Failed configuring interface allocation.");
                            GnssRover.Log(GnssRoverError.InterfaceAllocationReset, logData);
                            return presetSuccess;
                        default:
                            // A four-line reply ending in OK is required; any other shape falls to
                            // the final false.
                            configData = ATCommand(serialPort, "AT^SDPORT?");
                            if (configData.Count == 4 && configData.Last() == "OK")
                            {
                                // Gets active service set.
                                CinterionInterfaceAllocation prevInterface;
                                try
                                {
                                    // The current allocation is the second space-separated token
                                    // of the value line, which is logged before it is changed.
                                    prevInterface = (CinterionInterfaceAllocation)Int32.Parse(configData[configData.Count - 3].Split(' ')[1], CultureInfo.InvariantCulture);
                                }
                                catch (FormatException)
                                {
                                    return false;
                                }
                                catch (OverflowException)
                                {
                                    return false;
                                }

                                logData.Add("Allocation", prevInterface.ToString());

                                // Writes the requested allocation as its enum number.
                                configData = ATCommand(serialPort, "AT^SDPORT=" + (int)allocation);

                                // The outcome is logged whether it succeeded or failed, and that
                                // outcome is returned.
                                var presetSucceeded = configData.Count > 0 && configData.Last() == "OK";
                                logData.Add("Result", presetSucceeded ? "Successfully configured interface allocation." : "Failed configuring interface allocation.");
                                GnssRover.Log(GnssRoverError.InterfaceAllocationReset, logData);

                                return presetSucceeded;
                            }

                            break;
                    }
                }
            }
            catch (TimeoutException)
            {
                // ATCommand timed out.
            }
            catch (IndexOutOfRangeException)
            {
                // AtCommand reply was malformed.
            }
            catch (System.IO.IOException)
            {
                // Other communication error.
            }

            // ATCommand gave error response or reply was malformed.
            return false;
        }

        /// <summary>
        /// Runs a fixed sequence of service-set commands that ends with a module restart, then
        /// closes the port and waits for the start message. It returns false with the log data as
        /// soon as one command fails.
        /// </summary>
        private static Tuple<bool, Dictionary<string, string>> ConfigureServiceInterfaces(SerialPort serialPort, Dictionary<string, string> logData)
        {
            // The order matters: the first command reports the active set, the middle ones define
            // and then activate a set, and the last restarts the module.
            var commands = new List<string>
            {
                "AT^SSRVSET=\"actSrvSet\"",
                "AT^SSRVSET=\"usbcomp\",10,\"0061\"",
                "AT^SSRVSET=\"srvmap\",10,\"MDM\",\"USB0\",\"MUX0\"",
                "AT^SSRVSET=\"srvmap\",10,\"APP\",\"ASC0\",\"MUX1\"",
                "AT^SSRVSET=\"srvmap\",10,\"NMEA\",\"USB1\",\"MUX2\"",
                "AT^SSRVSET=\"actSrvSet\",10",
                "AT+CFUN=1,1"
            };

            foreach (var command in commands)
            {
                Collection<string> configData = ATCommand(serialPort, command);

                // Each command must end with OK and give at least two lines.
                if (configData.Count < 2 || configData.Last() != "OK")
                {
                    return new Tuple<bool, Dictionary<string, string>>(false, logData);
                }

                // Only the first reply is parsed: its third line from the end must split on spaces
                // into at least two tokens, and the second token is logged.
                if (command == commands[0])
                {
                    if (configData.Count < 4)
                    {
                        return new Tuple<bool, Dictionary<string, string>>(false, logData);
                    }

                    var serviceSet = configData[configData.Count - 3].Split(' ');
                    if (serviceSet.Length < 2)
                    {
                        return new Tuple<bool, Dictionary<string, string>>(false, logData);
                    }

                    logData.Add("Active service set", serviceSet[1]);
                }

                // A 100 ms pause separates the commands.
                System.Threading.Thread.Sleep(100);
            }

            // The port is closed because the module restarts, and WaitForSystemStart opens its own
            // port by name.
            serialPort.Close();
            // The result of the wait is not checked, so true is returned even when the start
            // message did not arrive within a minute.
            WaitForSystemStart(serialPort.PortName);

            return new Tuple<bool, Dictionary<string, string>>(true, logData);
        }

        /// <summary>
        /// Does not respond to commands as if ATE1.
        /// </summary>
        private static Collection<string> ATCommand(SerialPort serialPort, string command)
        {
            // Writes with CR, then reads with CR LF, so the reply body splits into lines the same
            // way as on the instance path.
            serialPort.NewLine = CarriageReturnLine;
            serialPort.WriteLine(command);
            // The port is left set to CR LF after this call, and callers switch it back when they
            // need CR.
            serialPort.NewLine = CarriageReturnLineFeed;

            // Uses the same five-second limit as ordinary commands.
            var highTimeout = new HighResolutionTimer(DefaultTimeout);
            var collection = new Collection<string>();
            do
            {
                // Sleep while the module negotiates responses
                using (var wait = new AutoResetEvent(false))
                {
                    wait.WaitOne(100, false);
                }

                // Every 100 ms it reads all complete lines available; each ReadLine may block up
                // to the port's ReadTimeout.
                while (serialPort.BytesToRead > 0)
                {
                    collection.Add(serialPort.ReadLine());
                }

                // Only a final OK ends the loop early. A reply ending in ERROR keeps polling until
                // the limit.
                if (collection.Count > 0 && collection.Last() == "OK")
                {
                    return collection;
                }
            }
            while (!highTimeout.Alarm);

            // Callers catch this TimeoutException and report failure.
            throw new TimeoutException();
        }
    }
}
