/*
 * Drives a Satel UHF radio modem over a serial port, switching it between two modes. In data mode,
 * received bytes are handed to the differential-corrections callback; in maintenance mode, text
 * "SL" commands are answered. A background read thread does all reading from the port: in data
 * mode it forwards bytes, and in maintenance mode it stores each reply and signals replyReady for
 * SLCommand. SelectInterface pauses that thread, runs a short-lived switcher thread that sends the
 * escape characters, then resumes reading under the new mode. GetParameters,
 * GetReceivedSignalStrength and SetParameters bracket their commands with these switches.
 * Initialize must run first to set up the port and start the read thread, and the shared wait
 * event ends the threads when Dispose sets it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;
using ZalriVia.GnssPositioning.Resources;

namespace ZalriVia.GnssPositioning.UhfRadio
{
    internal sealed class Satel : IDisposable, IUhfRadio, IGnssRoverComponent
    {
        /// <summary>
        /// Shared timeout used for the port read timeout, the suspend and switch waits and the
        /// reply wait. A tenth of it is used for the maintenance status check.
        /// </summary>
        private static TimeSpan defaultTimeout = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Milliseconds of quiet kept before each SL command and between groups of escape
        /// characters.
        /// </summary>
        private static byte commandSeparationDelay = 50;

        /// <summary>
        /// Receives each chunk of bytes read in data mode, tagged as coming from the UHF radio.
        /// </summary>
        private readonly Action<GnssRoverDifferentialCorrectionsSource, byte[]> differentialCorrectionsReceivedCallback;
        private volatile GnssRoverComponentId component;
        private bool disposed;
        private volatile Thread readThread;
        /// <summary>
        /// The mode the read thread uses to route incoming bytes; it is set only after a switch
        /// succeeds.
        /// </summary>
        private volatile InterfaceMode mode;
        /// <summary>
        /// Set by SelectInterface so the read thread stops touching the port while the switcher
        /// thread uses it.
        /// </summary>
        private volatile bool suspendRead;
        /// <summary>
        /// Set when a switch times out, so that the switcher loop ends.
        /// </summary>
        private volatile bool cancelModeSwitch;
        private volatile Thread switcherThread;
        private SerialPort serialPort;
        /// <summary>
        /// Points at one of the two lists below once the hardware is identified, and is null before
        /// that.
        /// </summary>
        private ICollection<string> supportedFirmwareVersions;
        private readonly ICollection<string> supportedM3R3FirmwareVersions = new Collection<string>() { "V07.20.1.0.9.3" };
        private readonly ICollection<string> supportedM3R4FirmwareVersions = new Collection<string>() { "V07.33.2.3.2.17" };
        private readonly int baudRate = 115200;
        /// <summary>
        /// Signalled by ReadReply once a maintenance reply has been stored in reply.
        /// </summary>
        private readonly AutoResetEvent replyReady = new AutoResetEvent(false);
        /// <summary>
        /// Signalled by the read thread on each pass of its loop while it is suspended.
        /// </summary>
        private readonly AutoResetEvent suspendedRead = new AutoResetEvent(false);
        /// <summary>
        /// Stop signal for every thread. Each timed WaitOne on it doubles as a sleep that ends
        /// early when Dispose sets it.
        /// </summary>
        private readonly ManualResetEvent wait = new ManualResetEvent(false);
        private string firmwareVersion = string.Empty;
        private string model = string.Empty;
        private string reply = string.Empty;
        private string serialNumber = string.Empty;

        public Satel(Action<GnssRoverDifferentialCorrectionsSource, byte[]> differentialCorrectionsReceivedCallback)
        {
            this.differentialCorrectionsReceivedCallback = differentialCorrectionsReceivedCallback;
        }

        ~Satel()
        {
            this.Dispose(false);
        }

        public UhfRadioCapabilities Capabilities
        {
            get
            {
                Dictionary<UhfRadioCompatibility, string> compatibilities = new Dictionary<UhfRadioCompatibility, string>()
                {
                    { UhfRadioCompatibility.Satelline3AS, "Satelline-3AS" },
                    { UhfRadioCompatibility.Pdl4Fsk, "PDL (4FSK)" },
                    { UhfRadioCompatibility.PdlGmsk, "PDL (GMSK)" },
                    { UhfRadioCompatibility.TrimTalk, "TrimTalk 450S" },
                    { UhfRadioCompatibility.PdlFst, "PDL (FST)" }
                };

                // Frequencies run from 403 MHz to 473 MHz, given in hertz. The compatibility names
                // are passed in the order produced by SortByValue.
                return new UhfRadioCapabilities(
                    403000000L,
                    473000000L,
                    new UhfRadioChannelWidth[] { UhfRadioChannelWidth.HZ25000, UhfRadioChannelWidth.HZ12500 },
                    compatibilities.SortByValue(),
                    new UhfRadioCompatibility[1],
                    -16,
                    -127);
            }
        }

        public GnssRoverComponentInformation Component
        {
            get
            {
                return new GnssRoverComponentInformation(this.component, this.model, this.serialNumber, this.firmwareVersion, this.supportedFirmwareVersions);
            }
        }

        public bool IsInitialized
        {
            get;
            private set;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public UhfRadioParameters GetParameters()
        {
            // Every query below needs maintenance mode, and data mode is restored before
            // returning.
            this.SelectInterface(InterfaceMode.Maintenance);

            // frequency
            string[] response = this.SLCommand("SL&F?").Split(new char[] { ' ', '.' });
            // The reply is split on spaces and dots, and the integer and fractional tokens are
            // joined with an extra "0". For example, tokens "438" and "12500" give 438125000 Hz.
            long frequency = 0;

            switch (this.component)
            {
                case GnssRoverComponentId.SatelSatellineM3R3:
                {
                    if (response.Length < 2 || !long.TryParse(response[0] + response[1] + "0", NumberStyles.Number, CultureInfo.InvariantCulture, out frequency))
                    {
                        frequency = 0;
                    }

                    break;
                }

                // The R4 reply carries the frequency in its sixth and seventh tokens, so at least
                // seven are needed. A parse failure, or any other model, leaves 0.
                case GnssRoverComponentId.SatelSatellineM3R4:
                {
                    if (response.Length < 7 || !long.TryParse(response[5] + response[6] + "0", NumberStyles.Number, CultureInfo.InvariantCulture, out frequency))
                    {
                        frequency = 0;
                    }

                    break;
                }
            }

            // compatibility
            response = new string[] { this.SLCommand("SL@S?") };
            UhfRadioCompatibility compatibility = UhfRadioCompatibility.Unknown;

            // Only the first character is mapped, using the same codes SetParameters writes. '3',
            // any other character or an empty reply leaves Unknown.
            if (response[0].Length > 0)
            {
                switch (response[0][0])
                {
                    case '0':
                    {
                        compatibility = UhfRadioCompatibility.Satelline3AS;
                        break;
                    }

                    case '1':
                    {
                        compatibility = UhfRadioCompatibility.Pdl4Fsk;
                        break;
                    }

                    case '2':
                    {
                        compatibility = UhfRadioCompatibility.PdlGmsk;
                        break;
                    }

                    case '4':
                    {
                        compatibility = UhfRadioCompatibility.TrimTalk;
                        break;
                    }

                    case '5':
                    {
                        compatibility = UhfRadioCompatibility.PdlFst;
                        break;
                    }
                }
            }

            // channel width
            response = new string[] { this.SLCommand("SL&W?") };
            UhfRadioChannelWidth channelWidth = UhfRadioChannelWidth.None;

            // The first four characters give the width in kilohertz, for example "12.5". Shorter
            // or other replies leave None.
            if (response[0].Length > 3)
            {
                switch (response[0].Substring(0, 4))
                {
                    case "25.0":
                    {
                        channelWidth = UhfRadioChannelWidth.HZ25000;
                        break;
                    }

                    case "20.0":
                    {
                        channelWidth = UhfRadioChannelWidth.HZ20000;
                        break;
                    }

                    case "12.5":
                    {
                        channelWidth = UhfRadioChannelWidth.HZ12500;
                        break;
                    }
                }
            }

            // forward error correction
            response = new string[] { this.SLCommand("SL%F?") };
            bool forwardErrorCorrection = false;

            if (response[0].Length > 0)
            {
                // Forward error correction is on only when the reply starts with '1'.
                forwardErrorCorrection = response[0][0] == '1';
            }

            this.SelectInterface(InterfaceMode.Data);

            return new UhfRadioParameters(frequency, compatibility, forwardErrorCorrection, channelWidth);
        }

        public short GetReceivedSignalStrength()
        {
            this.SelectInterface(InterfaceMode.Maintenance);

            // The signal strength is the first space-separated token of the reply.
            string[] response = this.SLCommand("SL@R?").Split(new char[] { ' ' });

            this.SelectInterface(InterfaceMode.Data);

            // -127 is returned when that token does not parse as a short.
            short signalStrength = -127;

            if (response.Length != 0)
            {
                try
                {
                    signalStrength = short.Parse(response[0], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }
            }

            return signalStrength;
        }

        public sbyte GetTemperature()
        {
            return -128;
        }

        public GnssRoverInitializeError Initialize(SerialPort serialPort)
        {
            // The port is kept even if configuration fails, and Dispose later closes it if it is
            // open.
            this.serialPort = serialPort;

            try
            {
                this.serialPort.ReadTimeout = (int)defaultTimeout.TotalMilliseconds;
                this.serialPort.WriteTimeout = 100;
                this.serialPort.BaudRate = this.baudRate;
                // From here on, WriteLine ends every command with a carriage return.
                this.serialPort.NewLine = "\r";
            }
            catch (IOException)
            {
                return GnssRoverInitializeError.NoConnection;
            }

            // The read thread opens the port itself and keeps running until wait is set, whatever
            // Initialize returns afterwards.
            this.readThread = new Thread(this.ReadThread)
            {
                Name = this.GetType().Name + ".ReadThread",
                Priority = ThreadPriority.AboveNormal
            };
            this.readThread.Start();

            try
            {
                this.SelectInterface(InterfaceMode.Maintenance);

                // identify the hardware
                switch (this.SLCommand("SL%H?").Split(new char[] { ',' })[0])
                {
                    // The hardware is told apart by the first comma-separated field of the SL%H?
                    // reply. Each model brings its own list of supported firmware.
                    case "SPL0017c":
                    {
                        this.component = GnssRoverComponentId.SatelSatellineM3R3;
                        this.model = "Satel SATELLINE-M3-R3";
                        this.supportedFirmwareVersions = this.supportedM3R3FirmwareVersions;
                        break;
                    }

                    case "HW:SPL0020d":
                    {
                        this.component = GnssRoverComponentId.SatelSatellineM3R4;
                        this.model = "Satel SATELLINE-M3-R4";
                        this.supportedFirmwareVersions = this.supportedM3R4FirmwareVersions;
                        break;
                    }

                    default:
                    {
                        return GnssRoverInitializeError.UnknownModule;
                    }
                }

                // A trailing carriage return from the reply is trimmed off the serial number.
                this.serialNumber = this.SLCommand("SL%S?");

                if (this.serialNumber[this.serialNumber.Length - 1] == '\r')
                {
                    this.serialNumber = this.serialNumber.Substring(0, this.serialNumber.Length - 1);
                }

                this.firmwareVersion = this.SLCommand("SL%V?");

                // The firmware reply is compared untrimmed and must equal a listed version
                // exactly.
                if (!this.supportedFirmwareVersions.Contains(this.firmwareVersion))
                {
                    return GnssRoverInitializeError.UnknownFirmware;
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException || ex is TimeoutException || ex is GnssRoverException)
            {
                // Port, timeout and rover errors during identification all report NoConnection.
                return GnssRoverInitializeError.NoConnection;
            }

            this.SelectInterface(InterfaceMode.Data);

            // IsInitialized becomes true only on this full-success path.
            this.IsInitialized = true;

            return GnssRoverInitializeError.None;
        }

        public bool ConfigurePresets()
        {
            // The radio has no presets or options to check, so these members return success and an
            // empty map.
            return true;
        }

        public IDictionary<string, int> VerifyOptions()
        {
            return new Dictionary<string, int>();
        }

        /// <summary>
        /// The Satel radios take no firmware update from the rover.
        /// </summary>
        public void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
        {
            throw new NotSupportedException(Resources.Strings.FirmwareUpdateNotSupported);
        }

        public void Reset()
        {
            this.SelectInterface(InterfaceMode.Maintenance);
            // The radio is left in maintenance mode after this command; no switch back to data
            // mode is made.
            this.SLCommand("SL@X=9");
        }

        public void SetParameters(UhfRadioParameters parameters)
        {
            // All values are converted before any command is sent. An unsupported width or
            // compatibility therefore throws NotSupportedException without touching the radio.
            string channelWidth = string.Empty;

            switch (parameters.ChannelWidth)
            {
                case UhfRadioChannelWidth.HZ25000:
                {
                    // Width codes are kilohertz times 100; for example, 12.5 kHz becomes "1250".
                    channelWidth = "2500";
                    break;
                }

                case UhfRadioChannelWidth.HZ20000:
                {
                    channelWidth = "2000";
                    break;
                }

                case UhfRadioChannelWidth.HZ12500:
                {
                    channelWidth = "1250";
                    break;
                }

                default:
                {
                    throw new NotSupportedException();
                }
            }

            // Hertz become megahertz with five decimals; for example, 438125000 gives "438.12500".
            string frequency = (parameters.Frequency / 1e6).ToString("F5", CultureInfo.InvariantCulture);

            char compatibility = '0';

            switch (parameters.Compatibility)
            {
                case UhfRadioCompatibility.Satelline3AS:
                {
                    compatibility = '0';
                    break;
                }

                case UhfRadioCompatibility.Pdl4Fsk:
                {
                    compatibility = '1';
                    break;
                }

                case UhfRadioCompatibility.PdlGmsk:
                {
                    compatibility = '2';
                    break;
                }

                case UhfRadioCompatibility.TrimTalk:
                {
                    compatibility = '4';
                    break;
                }

                case UhfRadioCompatibility.PdlFst:
                {
                    compatibility = '5';
                    break;
                }

                default:
                {
                    throw new NotSupportedException();
                }
            }

            char forwardErrorCorrection = parameters.ForwardErrorCorrection ? '1' : '0';

            this.SelectInterface(InterfaceMode.Maintenance);

            string command = "SL&W=" + channelWidth;
            // Each command must be answered with exactly "OK". The first other reply throws, and
            // the remaining settings are not sent.
            if (this.SLCommand(command) != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UhfRadio, command);
            }

            command = "SL&F=" + frequency;
            if (this.SLCommand(command) != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UhfRadio, command);
            }

            command = "SL@S=" + compatibility.ToString();
            if (this.SLCommand(command) != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UhfRadio, command);
            }

            command = "SL%F=" + forwardErrorCorrection.ToString();
            if (this.SLCommand(command) != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UhfRadio, command);
            }

            this.SelectInterface(InterfaceMode.Data);
        }

        /// <summary>
        /// Setting wait first makes the read and switcher loops return. Both threads are joined
        /// before the events and port they use are closed, and the disposed flag makes repeat calls
        /// do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            // stop the read thread
            this.wait.Set();

            if (this.readThread != null)
            {
                this.readThread.Join();
            }

            if (this.switcherThread != null)
            {
                this.switcherThread.Join();
            }

            this.wait.Close();
            this.replyReady.Close();

            if (this.serialPort != null && this.serialPort.IsOpen)
            {
                try
                {
                    this.serialPort.Close();
                }
                catch (InvalidOperationException)
                {
                }
            }

            this.suspendedRead.Close();

            if (!disposing)
            {
                // On the finalizer path, the reference is also cleared after the port is closed.
                this.serialPort = null;
            }

            this.disposed = true;
        }

        /// <summary>
        /// Reads whatever bytes are buffered into a fresh array for each chunk and passes it on,
        /// pausing 20 ms between chunks. It returns when the buffer is empty or wait is set.
        /// </summary>
        private void ReadData()
        {
            while (this.serialPort.BytesToRead > 0)
            {
                byte[] buffer = new byte[this.serialPort.BytesToRead];
                this.serialPort.Read(buffer, 0, buffer.Length);

                this.differentialCorrectionsReceivedCallback(GnssRoverDifferentialCorrectionsSource.UhfRadio, buffer);

                if (this.wait.WaitOne(20, false))
                {
                    return;
                }
            }
        }

        private void ReadReply()
        {
            // give the radio time to complete the reply
            if (this.wait.WaitOne(100, false))
            {
                return;
            }

            // All buffered bytes are taken in one read. Bytes arriving later go through another
            // ReadReply pass and replace reply.
            byte[] buffer = new byte[this.serialPort.BytesToRead];
            this.serialPort.Read(buffer, 0, buffer.Length);

            // The text is decoded as ASCII, and this raw text, including any line ending, is what
            // SLCommand returns.
            this.reply = Encoding.ASCII.GetString(buffer, 0, buffer.Length);
            this.replyReady.Set();
        }

        private void ReadThread()
        {
            while (true)
            {
                if (this.suspendRead)
                {
                    // While suspendRead is set, the thread only signals suspendedRead every 50 ms;
                    // this is how SelectInterface learns the port is free.
                    this.suspendedRead.Set();

                    if (this.wait.WaitOne(50, false))
                    {
                        return;
                    }

                    continue;
                }

                try
                {
                    if (!this.serialPort.IsOpen)
                    {
                        // The port is opened lazily here, and stale input left in the driver
                        // buffer is discarded right after opening.
                        this.serialPort.Open();
                        this.serialPort.DiscardInBuffer();
                    }

                    while (this.serialPort.BytesToRead > 0)
                    {
                        // Incoming bytes go to ReadReply in maintenance mode and to the callback
                        // in data mode.
                        switch (this.mode)
                        {
                            case InterfaceMode.Maintenance:
                            {
                                this.ReadReply();
                                break;
                            }

                            case InterfaceMode.Data:
                            {
                                this.ReadData();
                                break;
                            }
                        }
                    }

                    if (this.wait.WaitOne(50, false))
                    {
                        return;
                    }

                    continue;
                }
                catch (Exception ex) when (ex is UnauthorizedAccessException || ex is InvalidOperationException || ex is NullReferenceException || ex is IOException)
                {
                }

                // Port errors are swallowed, and the loop retries after a 500 ms pause. That pause
                // also ends the thread if wait is set.
                if (this.wait.WaitOne(500, false))
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Sends "+++" to enter maintenance or "---" to leave it, one character at a time. It
        /// repeats until the radio answers "OK", the maintenance check matches, wait is set, or the
        /// caller cancels it after waiting defaultTimeout.
        /// </summary>
        private void ModeSwitcherThread(InterfaceMode mode)
        {
            string sequence = mode == InterfaceMode.Maintenance ? "+++" : "---";
            int count = 0;

            while (!this.cancelModeSwitch)
            {
                count++;

                // Only the first character is sent on each pass, since all three characters in the
                // sequence are the same.
                this.serialPort.BaseStream.WriteByte((byte)sequence[0]);

                // Busy-waits on a 1 ms HighResolutionTimer between bytes.
                HighResolutionTimer timer = new HighResolutionTimer(TimeSpan.FromMilliseconds(1));
                while (!timer.Alarm)
                {
                }

                // After every third byte (counts 3, 6, 9 and so on) the loop pauses 50 ms, so the
                // bytes go out in groups of three.
                if (count % 3 == 0 && this.wait.WaitOne(commandSeparationDelay, false))
                {
                    return;
                }

                // A reply of at least two bytes is given another 50 ms to finish before it is
                // read.
                if (this.serialPort.BytesToRead >= 2)
                {
                    if (this.wait.WaitOne(commandSeparationDelay, false))
                    {
                        return;
                    }

                    byte[] buffer = new byte[this.serialPort.BytesToRead];

                    if (this.serialPort.Read(buffer, 0, buffer.Length) < 2)
                    {
                        continue;
                    }

                    // When entering maintenance, "OK" is expected at the end of what was read;
                    // when leaving it, at the start.
                    if ((mode == InterfaceMode.Maintenance && Encoding.ASCII.GetString(buffer, buffer.Length - 2, 2) == "OK") ||
                        (mode == InterfaceMode.Data && Encoding.ASCII.GetString(buffer, 0, 2) == "OK"))
                    {
                        return;
                    }
                }

                // check whether the radio is already in maintenance mode
                if (count % 15 == 0 && mode == InterfaceMode.Maintenance)
                {
                    // On every 15th byte while switching to maintenance, the port settings are
                    // queried and the reply is compared with them. For example, 115200 baud, 8
                    // data bits, no parity and one stop bit give "115200,8,N,1" followed by a
                    // carriage return.
                    this.serialPort.WriteLine("SL%B?");

                    if (this.wait.WaitOne((int)(defaultTimeout.TotalMilliseconds / 10), false))
                    {
                        return;
                    }

                    string response = this.serialPort.ReadExisting();

                    string expected = this.serialPort.BaudRate.ToString(CultureInfo.InvariantCulture) + "," + this.serialPort.DataBits.ToString() + "," + this.serialPort.Parity.ToString()[0].ToString() + ",";

                    // Stop-bit settings other than one or two add nothing to the expected string.
                    switch (this.serialPort.StopBits)
                    {
                        case StopBits.One:
                        {
                            expected += "1";
                            break;
                        }

                        case StopBits.Two:
                        {
                            expected += "2";
                            break;
                        }
                    }

                    expected += "\r";

                    if (response == expected)
                    {
                        // A match ends the loop without an "OK", since the status query was
                        // answered.
                        break;
                    }
                }
            }
        }

        private void SelectInterface(InterfaceMode mode)
        {
            // The event is reset before the flag is raised, so only a signal from a read-thread
            // pass that has seen the flag counts.
            this.suspendedRead.Reset();
            this.suspendRead = true;

            if (!this.suspendedRead.WaitOne((int)defaultTimeout.TotalMilliseconds, false))
            {
                throw new TimeoutException("Read thread did not suspend.");
            }

            Thread modeSwitcherThread = new Thread(() => this.ModeSwitcherThread(mode))
            {
                Name = this.GetType().Name + ".ModeSwitcherThread",
                Priority = ThreadPriority.AboveNormal
            };

            // The cancel flag is cleared before the switcher starts, and the thread is kept in
            // switcherThread so Dispose can join it.
            this.cancelModeSwitch = false;
            this.switcherThread = modeSwitcherThread;
            modeSwitcherThread.Start();

            if (!modeSwitcherThread.Join(defaultTimeout))
            {
                // On timeout, the switcher is told to stop and is joined before the error is
                // thrown. suspendRead stays set, so the read thread remains paused.
                this.cancelModeSwitch = true;
                modeSwitcherThread.Join();
                throw new GnssRoverException(Strings.ResponseTimeout + " " + defaultTimeout.ToString(), GnssRoverComponent.UhfRadio, mode == InterfaceMode.Maintenance ? "+++" : "---");
            }

            // The mode is updated before reading resumes, so the first bytes read go to the right
            // handler.
            this.mode = mode;
            this.suspendRead = false;
        }

        private string SLCommand(string command)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // Without a port, that is before Initialize, every command returns an empty string.
            if (this.serialPort == null)
            {
                return string.Empty;
            }

            // The 50 ms gap before every command also returns an empty string if wait is set.
            if (this.wait.WaitOne(commandSeparationDelay, false))
            {
                return string.Empty;
            }

            // Clearing reply and the event before writing keeps a reply to an earlier command from
            // being returned.
            this.reply = string.Empty;
            this.replyReady.Reset();

            this.serialPort.WriteLine(command);

            // Replies arrive only through ReadReply, so the read thread must be running in
            // maintenance mode. If no reply comes within 5 s, TimeoutException is thrown.
            if (!this.replyReady.WaitOne((int)defaultTimeout.TotalMilliseconds, false))
            {
                throw new TimeoutException();
            }

            return this.reply;
        }
    }
}
