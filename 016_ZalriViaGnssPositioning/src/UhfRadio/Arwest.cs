/*
 * Drives a UHF correction radio over a serial port by switching it between a maintenance mode,
 * where text commands get replies, and a data mode, where a background thread forwards incoming
 * bytes to the callback. Initialize sets up the port, escapes into maintenance mode and reads INFO
 * to record the model, serial number, hardware and firmware, then ends in data mode. Each query or
 * setting method switches to maintenance mode, which stops the reader thread and lowers RTS. It
 * then sends commands through CliCommand and switches back to data mode, which restarts the
 * thread. Initialize must run first, because SelectInterface uses the port without a null check.
 * The firmware index it stores decides whether the LINK CMPT and EASy modes are used.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;

using ZalriVia.GnssPositioning.Resources;

#endregion

namespace ZalriVia.GnssPositioning.UhfRadio
{
    /// <summary>
    /// Class for the ArWest AW400Rx receiver.
    /// Requires EnableTtlSleep true.
    /// </summary>
    internal sealed class Arwest : IUhfRadio
    {
        #region Constants

        /// <summary>
        /// Default read timeout in milliseconds.
        /// </summary>
        private const int DefaultReadTimeout = 5000;

        #endregion

        #region Members

        /// <summary>
        /// Flag that indicates whether the object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Callback that is invoked when differential correction data are captured from the receiver.
        /// </summary>
        private readonly Action<GnssRoverDifferentialCorrectionsSource, Byte[]> differentialCorrectionsReceivedCallback;

        #endregion

        #region Init

        /// <summary>
        /// Initializes a new instance of the ArWest class.
        /// </summary>
        public Arwest(Action<GnssRoverDifferentialCorrectionsSource, Byte[]> differentialCorrectionsReceivedCallback)
        {
            // The callback is invoked from the reader thread started by SelectInterface, not from
            // the caller's thread. Each call receives a newly allocated array holding one batch of
            // bytes.
            this.differentialCorrectionsReceivedCallback = differentialCorrectionsReceivedCallback;
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~Arwest()
        {
            // Passing false makes Dispose drop the port and thread references after closing the
            // port. The reader thread is still stopped and joined on this path.
            this.Dispose(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the capabilities of the UHF radio.
        /// </summary>
        public UhfRadioCapabilities Capabilities
        {
            // Builds a new capabilities object on each read. Before Initialize, firmware holds the
            // enum's default value of zero, so the two EASy modes are offered only after a B13 or
            // later version has been recognised.
            get
            {
                // Compatibility.
                IDictionary<UhfRadioCompatibility, String> compatibilities = new Dictionary<UhfRadioCompatibility, String>
                {
                    { UhfRadioCompatibility.Simplex, "Simplex (DQPSK)" },
                    { UhfRadioCompatibility.TrimTalk, "TrimTalk 450S" },
                    { UhfRadioCompatibility.Pdl4Fsk, "PDL (4FSK)" },
                    { UhfRadioCompatibility.PdlGmsk, "PDL (GMSK)" },
                    { UhfRadioCompatibility.Satelline3AS, "Satelline-3AS" }
                };
                // Holds the modes handed on as the forward-error-correction set. SetParameters
                // forces FEC on for Simplex and the PDL modes, and none of those appear here.
                List <UhfRadioCompatibility> forwardErrorCorrectionCompatibility = new List<UhfRadioCompatibility>
                {
                    UhfRadioCompatibility.Satelline3AS,
                    UhfRadioCompatibility.TrimTalk
                };
                // This comparison relies on ArwestFirmware values following the order of
                // supportedFirmwareVersions, because Initialize casts the list index to the enum.
                if (this.firmware >= ArwestFirmware.v1_8_Rev_15_B13)
                {
                    compatibilities.Add(UhfRadioCompatibility.SatellineEasy, "Satelline-EASy");
                    compatibilities.Add(UhfRadioCompatibility.Pdl4FskEasy, "PDL (4FSK EASy)");
                    forwardErrorCorrectionCompatibility.Add(UhfRadioCompatibility.SatellineEasy);
                }

                // The channel widths are listed from widest to narrowest, and the compatibility
                // map is passed through SortByValue before being handed on.
                return new UhfRadioCapabilities(
                    406000000,
                    470000000,
                    new UhfRadioChannelWidth[]
                    {
                        UhfRadioChannelWidth.HZ25000,
                        UhfRadioChannelWidth.HZ20000,
                        UhfRadioChannelWidth.HZ12500,
                        UhfRadioChannelWidth.HZ6250
                    },
                    compatibilities.SortByValue(),
                    forwardErrorCorrectionCompatibility.ToArray(),
                    -10,
                    -119);
            }
        }

        /// <summary>
        /// Returns a value indicating whether the receiver is initialized.
        /// </summary>
        public Boolean IsInitialized { get; private set; }

        /// <summary>
        /// Releases all resources.
        /// </summary>
        public void Dispose()
        {
            // Runs the shared dispose path with managed cleanup enabled. The finalizer is
            // suppressed because the reader thread and port are already dealt with.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Firmware upgrade for the receiver.
        /// </summary>
        /// <param name="callback">Callback to use to report progress.</param>
        /// <param name="fileNames">Firmware file names.</param>
        public void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params String[] fileNames)
        {
            // Save UHF radio parameters
            UhfRadioParameters parameters = this.GetParameters();

            // GetParameters has already returned to data mode, so this switches back to
            // maintenance mode before the XMODEM transfer. Only fileNames[0] is sent, and an empty
            // array throws before any transfer starts.
            this.SelectInterface(InterfaceMode.Maintenance);
            this.CliCommand("XMOD IMAGE");
            bool success = Xmodem.SendFile(
                fileNames[0],
                this.serialPort,
                progress =>
                {
                    // Each XMODEM progress value is reported as the Transferring stage of a single
                    // file, numbered 1 of 1.
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                    GnssRoverComponent.UhfRadio,
                    FirmwareUpdateStage.Transferring,
                    1,
                    1,
                    progress));
                });

            // A failed transfer reports Failed, pauses 5 s and then throws. The same three steps
            // repeat at each later timeout or bad reply.
            if (!success)
            {
                callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Failed));
                Thread.Sleep(1000 * 5);
                throw new GnssRoverException(
                        "UHF radio firmware upgrade did not complete.",
                        GnssRoverComponent.UhfRadio,
                        String.Empty);
            }

            callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                GnssRoverComponent.UhfRadio,
                FirmwareUpdateStage.Programming,
                1,
                1,
                0.0f));
            // reply collects everything read since programming began, and state counts the
            // progress markers seen so far, from 0 to 5. Because matching runs on the whole
            // collected text, a marker is still found even if it arrived in an earlier read.
            String reply = String.Empty;
            byte state = 0;
            // firmwareWriteTimeout gives this loop a five-minute limit. The reboot wait below gets
            // a new timer with the same limit.
            var timer = new HighResolutionTimer(firmwareWriteTimeout);
            while (true)
            {
                // The alarm is checked before each poll, so a hung radio ends in Failed plus an
                // exception instead of an endless loop.
                if (timer.Alarm)
                {
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Failed));
                    Thread.Sleep(1000 * 5);
                    throw new GnssRoverException(
                        "UHF radio firmware upgrade did not complete.",
                        GnssRoverComponent.UhfRadio,
                        String.Empty);
                }

                // Polls every 100 ms. ReadExisting returns without blocking and returns an empty
                // string when nothing has arrived.
                Thread.Sleep(100);
                reply += this.serialPort.ReadExisting();

                // The chain is written from last marker to first, but each branch also requires
                // the previous state, so progress only moves forward. At most one step is taken
                // per poll. For example, if "Saving File" and "Erasing Flash" arrive together,
                // state reaches 1 (0.2) on this poll and 2 (0.4) on the next one.
                if ((reply.IndexOf("File Successfully Written", StringComparison.Ordinal) > -1) && (state == 4))
                {
                    state += 1;
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                    GnssRoverComponent.UhfRadio,
                    FirmwareUpdateStage.Programming,
                    1,
                    1,
                    1.0f));
                }
                else if ((reply.IndexOf("Writing to flash", StringComparison.Ordinal) > -1) && (state == 3))
                {
                    state += 1;
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                    GnssRoverComponent.UhfRadio,
                    FirmwareUpdateStage.Programming,
                    1,
                    1,
                    0.8f));
                }
                else if ((reply.IndexOf("Storing Data", StringComparison.Ordinal) > -1) && (state == 2))
                {
                    state += 1;
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                    GnssRoverComponent.UhfRadio,
                    FirmwareUpdateStage.Programming,
                    1,
                    1,
                    0.6f));
                }
                else if ((reply.IndexOf("Erasing Flash", StringComparison.Ordinal) > -1) && (state == 1))
                {
                    state += 1;
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                    GnssRoverComponent.UhfRadio,
                    FirmwareUpdateStage.Programming,
                    1,
                    1,
                    0.4f));
                }
                else if ((reply.IndexOf("Saving File", StringComparison.Ordinal) > -1) && (state == 0))
                {
                    state += 1;
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(
                    GnssRoverComponent.UhfRadio,
                    FirmwareUpdateStage.Programming,
                    1,
                    1,
                    0.2f));
                }

                // Checked after the progress step in the same poll. If "@00" arrives together with
                // several markers, the loop ends before the later fractions are reported.
                if (reply.IndexOf("@00", StringComparison.Ordinal) > -1)
                {
                    break;
                }

                // Any of these codes ends the upgrade by returning to data mode and reporting
                // Failed, then returning normally. No exception is thrown and the saved parameters
                // are not reapplied.
                foreach (var error in new [] { "@01", "@02", "@03", "@04", "@05" })
                {
                    if (reply.IndexOf(error, StringComparison.Ordinal) <= -1)
                    {
                        continue;
                    }

                    this.SelectInterface(InterfaceMode.Data);
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Failed));
                    return;
                }
            }

            // BOOT is a single-line command, so CliCommand reads one reply line. That line must
            // contain the rebooting text, or the upgrade fails.
            callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Rebooting));
            if (this.CliCommand("BOOT").IndexOf("Rebooting in progress...", StringComparison.Ordinal) == -1)
            {
                callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Failed));
                Thread.Sleep(1000 * 5);
                throw new GnssRoverException(
                        "UHF radio firmware upgrade did not complete.",
                        GnssRoverComponent.UhfRadio,
                        String.Empty);
            }

            // Collects boot output until the firmware version banner appears, meaning the radio
            // has restarted, again limited by the five-minute timer.
            reply = String.Empty;
            timer = new HighResolutionTimer(firmwareWriteTimeout);
            while (reply.IndexOf("Real Time FirmWare Version", StringComparison.Ordinal) <= -1)
            {
                if (timer.Alarm)
                {
                    callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Failed));
                    Thread.Sleep(1000 * 5);
                    throw new GnssRoverException(
                        "UHF radio firmware upgrade did not complete.",
                        GnssRoverComponent.UhfRadio,
                        String.Empty);
                }

                Thread.Sleep(100);
                reply += this.serialPort.ReadExisting();
            }

            // Finish and re-initialize the UHF radio
            Thread.Sleep(500);

            // Runs the full identification again on the same port. If the new firmware text is not
            // in supportedFirmwareVersions, this returns UnknownFirmware and the upgrade fails. On
            // success the radio is in data mode with a new reader thread.
            if (this.Initialize(this.serialPort) != GnssRoverInitializeError.None)
            {
                callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Failed));
                Thread.Sleep(1000 * 5);
                throw new GnssRoverException(
                        "UHF radio firmware upgrade did not complete.",
                        GnssRoverComponent.UhfRadio,
                        String.Empty);
            }

            // Reapply saved parameters to UHF receiver after firmware upgrade
            this.SetParameters(parameters);

            // Reached only if SetParameters returned. It throws on the first command whose reply
            // is not "@00".
            callback.Invoke(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.UhfRadio, FirmwareUpdateStage.Completed));
        }

        /// <summary>
        /// Returns the UHF radio's parameters.
        /// </summary>
        public UhfRadioParameters GetParameters()
        {
            // Maintenance mode stops the reader thread, so CLI replies are not consumed by the
            // data callback.
            this.SelectInterface(InterfaceMode.Maintenance);

            // Frequency.
            String reply = this.CliCommand("STATE FREQ");
            // Stays 0 when the reply is shorter than ten characters or the trimmed text does not
            // parse. Only the fourth character is removed, so the parse assumes three digits
            // before the decimal point.
            long frequency = 0;
            if (reply.Length >= 10)
            {
                reply = reply.Substring(0, 10); // e.g. 450.012500 MHz
                reply = reply.Remove(3, 1); // e.g. 450012500
                try
                {
                    frequency = Int64.Parse(reply, NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    // The reply is not an integer value
                }
            }

            // Compatibility.
            reply = this.CliCommand("LINK");
            // The order matters. PROT sets the base mode. MOD is read only when PROT gave PdlGmsk,
            // and CMPT comes last to upgrade to an EASy variant. For example, PROT 12, MOD 6 and
            // CMPT 1 go PdlGmsk, then Pdl4Fsk, then Pdl4FskEasy.
            var fields = new List<String> { "PROT", "MOD", "SPACE", "FEC", "CMPT" };
            var compatibility = UhfRadioCompatibility.Unknown;
            var channelWidth = UhfRadioChannelWidth.None;
            var forwardErrorCorrection = false;
            foreach (var field in fields)
            {
                // The ArWest AW400Rx receiver's firmware versions prior to 1.8 Rev 15 B13 do not
                // report the CMPT field, for the other firmware versions ignore it when the
                // compatibility is already known as it is a compatibilty duplicate of one of
                // the earlier read PROT & MOD fields
                if (this.firmware < ArwestFirmware.v1_8_Rev_15_B13 && field == "CMPT")
                {
                    continue;
                }

                // Ignore the MOD field when the compatibility is knowns and no conversion is needed
                if ((compatibility != UhfRadioCompatibility.PdlGmsk) && (field == "MOD"))
                {
                    continue;
                }

                // Finds the first occurrence of the field name in the LINK listing. The value
                // starts two characters after the name and runs to the next CRLF, which CliCommand
                // inserts between reply lines.
                int start = reply.IndexOf(field, StringComparison.Ordinal);
                if (start == -1)
                {
                    continue;
                }

                start += field.Length + 2;
                int end = reply.IndexOf("\r\n", start, StringComparison.Ordinal);
                if (end > reply.Length)
                {
                    continue;
                }

                String value = reply.Substring(start, end - start);
                switch (field)
                {
                    // Maps protocol numbers 1, 7, 12 and 14, the same codes SetParameters writes.
                    // Any other value leaves the compatibility Unknown.
                    case "PROT":
                        switch (value)
                        {
                            case "1": // 3AS
                            {
                                compatibility = UhfRadioCompatibility.Simplex;
                                break;
                            }

                            case "7": // EASy + TrimTalk
                            {
                                compatibility = UhfRadioCompatibility.TrimTalk;
                                break;
                            }

                            case "12": // EASy + PDL
                            {
                                compatibility = UhfRadioCompatibility.PdlGmsk;
                                break;
                            }

                            case "14": // EASy + 3AS
                            {
                                compatibility = UhfRadioCompatibility.Satelline3AS;
                                break;
                            }
                        }

                        break;
                    // The codes 5 and 6 are the same ones SetParameters sends with LINK MOD for
                    // the PDL modes.
                    case "MOD":
                        switch (value)
                        {
                            case "5": // PDL (GFSK)
                            {
                                compatibility = UhfRadioCompatibility.PdlGmsk;
                                break;
                            }

                            case "6": // PDL (4FSK)
                            {
                                compatibility = UhfRadioCompatibility.Pdl4Fsk;
                                break;
                            }
                        }

                        break;
                    // Mirrors the space codes used by SetParameters. An unlisted value leaves the
                    // width at None.
                    case "SPACE":
                        switch (value)
                        {
                            case "0": // 25 kHz
                            {
                                channelWidth = UhfRadioChannelWidth.HZ25000;
                                break;
                            }

                            case "1": // 12.5 kHz
                            {
                                channelWidth = UhfRadioChannelWidth.HZ12500;
                                break;
                            }

                            case "2": // 6.25 kHz
                            {
                                channelWidth = UhfRadioChannelWidth.HZ6250;
                                break;
                            }

                            case "3": // 20 kHz
                            {
                                channelWidth = UhfRadioChannelWidth.HZ20000;
                                break;
                            }
                        }

                        break;
                    case "FEC":
                        // Any value other than "1" reads as disabled.
                        forwardErrorCorrection = value == "1"; // Enable = 1, Disable = 0
                        break;
                    // Only Satelline3AS and Pdl4Fsk have EASy variants. Other modes are left
                    // unchanged whatever CMPT says.
                    case "CMPT":
                        // EASy Mode = 1, Normal (PTP 450i) Mode= 0
                        if ((compatibility == UhfRadioCompatibility.Satelline3AS) && (value == "1"))
                        {
                            compatibility = UhfRadioCompatibility.SatellineEasy;
                        }

                        if ((compatibility == UhfRadioCompatibility.Pdl4Fsk) && (value == "1"))
                        {
                            compatibility = UhfRadioCompatibility.Pdl4FskEasy;
                        }

                        break;
                }
            }

            // Reached only when every command returned. An exception from CliCommand propagates
            // before this line runs.
            this.SelectInterface(InterfaceMode.Data);
            return new UhfRadioParameters(frequency, compatibility, forwardErrorCorrection, channelWidth);
        }

        /// <summary>
        /// Returns the receiver's component information.
        /// </summary>
        public GnssRoverComponentInformation Component
        {
            get
            {
                // Returns a snapshot of the fields filled by Initialize. Before that, the model
                // reads "Unknown" and the other strings are empty.
                return new GnssRoverComponentInformation(
                    this.component,
                    this.model,
                    this.serialNumber,
                    this.firmwareVersion,
                    this.supportedFirmwareVersions);
            }
        }

        /// <summary>
        /// Gets the radio's received signal strength indication (RSSI).
        /// </summary>
        public Int16 GetReceivedSignalStrength()
        {
            // The reply has its last four characters removed when it is at least five long.
            // Shorter replies are parsed as they are.
            this.SelectInterface(InterfaceMode.Maintenance);
            String reply = this.CliCommand("STATE RSSI");
            if (reply.Length >= 5)
            {
                reply = reply.Substring(0, reply.Length - 4);
            }

            Int16 rssi = 0;
            try
            {
                rssi = Int16.Parse(reply, NumberStyles.Number, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // Int16.MinValue (-32768) marks a reply that could not be parsed, so callers can
                // tell it apart from a real reading.
                rssi = Int16.MinValue;
            }

            this.SelectInterface(InterfaceMode.Data);
            return rssi;
        }

        /// <summary>
        /// Gets the radio's temperature in Celsius.
        /// The error value -128 is returned if the temperature is invalid.
        /// </summary>
        public SByte GetTemperature()
        {
            // The temperature reply is parsed whole. A non-numeric reply yields SByte.MinValue,
            // which is the -128 error value.
            this.SelectInterface(InterfaceMode.Maintenance);
            String reply = this.CliCommand("STATE TEMP");
            SByte temperature = 0;
            try
            {
                temperature = SByte.Parse(reply, NumberStyles.Number, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                temperature = SByte.MinValue;
            }

            this.SelectInterface(InterfaceMode.Data);
            return temperature;
        }

        /// <summary>
        /// Initializes the receiver.
        /// </summary>
        /// <param name="serialPort">The serial port the UHF radio is connected to.</param>
        public GnssRoverInitializeError Initialize(SerialPort serialPort)
        {
            // Open the port
            this.serialPort = serialPort;
            // NewLine set to CRLF makes WriteLine end each command with CRLF and makes ReadLine
            // split replies at CRLF. An IOException while applying these settings is reported as
            // NoConnection.
            try
            {
                this.serialPort.ReadTimeout = DefaultReadTimeout;
                this.serialPort.WriteTimeout = 100;
                this.serialPort.BaudRate = this.baudRate;
                this.serialPort.NewLine = "\r\n";
            }
            catch (IOException)
            {
                return GnssRoverInitializeError.NoConnection;
            }

            // Verify if the radio is accessible and supported
            try
            {
                // Sends the escape sequence to enter maintenance mode; CliCommand discards
                // whatever the radio answers.
                this.CliCommand("+++");

                // INFO is read as a multi-line reply ending in "@00". The retry handles a partial
                // first answer that ends in "@01".
                String reply = this.CliCommand("INFO");
                if (reply.EndsWith("@01", StringComparison.Ordinal))
                {
                    // There can be occasions where the receiver returns just a partial response to the first info command
                    // Try once more to see if we get a proper response
                    reply = this.CliCommand("INFO");
                }

                // Removing LF and splitting on CR leaves one entry per reply line. At least seven
                // lines are required before fields 1 to 4 are read.
                var fields = reply.Replace("\n", String.Empty).Split('\r');
                if (fields.Length < 7)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }

                // Each of these lines is read as the text after its first '='. If a line has no
                // '=', IndexOf returns -1, so Substring(0) keeps the whole line.
                var listOfSupportedModelNumbers = new List<String> { "58" };
                String modelNumber = this.serialNumber = fields[1].Substring(fields[1].IndexOf('=') + 1);
                if (!listOfSupportedModelNumbers.Contains(modelNumber))
                {
                    return GnssRoverInitializeError.UnknownModule;
                }

                // Only model "58" reaches here. This sets the model name and component id that
                // Component later reports.
                if (modelNumber == "58")
                {
                    this.model = "ArWest AW400Rx";
                    this.component = GnssRoverComponentId.ARWestAW400RX;
                }

                this.serialNumber = fields[2].Substring(fields[2].IndexOf('=') + 1);
                this.HardwareVersion = fields[3].Substring(fields[3].IndexOf('=') + 1);
                // The firmware text must match an entry of supportedFirmwareVersions exactly after
                // the prefix is removed.
                this.firmwareVersion = fields[4].Substring(fields[4].IndexOf('=') + 1);
                if (this.firmwareVersion.Length > 5)
                {
                    this.firmwareVersion = this.firmwareVersion.Remove(0, 5); // e.g. 1.8 Rev 15 B12
                }

                if (!this.supportedFirmwareVersions.Contains(this.firmwareVersion))
                {
                    return GnssRoverInitializeError.UnknownFirmware;
                }

                // Find firmware version nummber
                for (int i = 0; i < this.supportedFirmwareVersions.Count; ++i)
                {
                    if (this.supportedFirmwareVersions[i].Equals(this.firmwareVersion))
                    {
                        this.firmware = (ArwestFirmware)i;
                        break;
                    }
                }

                this.SelectInterface(InterfaceMode.Data); // Stuff after this depends on RTS/CTS
            }
            catch (UnauthorizedAccessException)
            {
                return GnssRoverInitializeError.NoConnection;
            }
            catch (IOException)
            {
                return GnssRoverInitializeError.NoConnection;
            }

            // Set only when every step above succeeded. The failure returns leave the property
            // unchanged.
            this.IsInitialized = true;
            return GnssRoverInitializeError.None;
        }

        /// <summary>
        /// Resets the receiver.
        /// </summary>
        public void Reset()
        {
            // Leaves the radio in maintenance mode with the reader thread stopped. Only the first
            // reply line to BOOT is read, and it is not checked.
            this.SelectInterface(InterfaceMode.Maintenance);
            this.CliCommand("BOOT");
        }

        /// <summary>
        /// Sets the UHF radio's parameters.
        /// </summary>
        /// <param name="parameters">The parameters to set.</param>
        public void SetParameters(UhfRadioParameters parameters)
        {
            // Protocol number. See p. 29.
            var protocolNumber = (byte)0;
            // An unlisted compatibility such as Unknown leaves protocol 0. The three PDL variants
            // share protocol 12 and are told apart by LINK MOD and LINK CMPT.
            switch (parameters.Compatibility)
            {
                case UhfRadioCompatibility.Simplex:
                    protocolNumber = 1;
                    break;
                case UhfRadioCompatibility.TrimTalk:
                    protocolNumber = 7;
                    break;
                case UhfRadioCompatibility.PdlGmsk:
                case UhfRadioCompatibility.Pdl4Fsk:
                case UhfRadioCompatibility.Pdl4FskEasy:
                    protocolNumber = 12;
                    break;
                case UhfRadioCompatibility.Satelline3AS:
                case UhfRadioCompatibility.SatellineEasy:
                    protocolNumber = 14;
                    break;
            }

            // Channel width.
            var space = (byte)0;
            // ChannelWidth None falls through to 0, the same code as 25 kHz.
            switch (parameters.ChannelWidth)
            {
                case UhfRadioChannelWidth.HZ25000:
                    space = 0;
                    break;
                case UhfRadioChannelWidth.HZ12500:
                    space = 1;
                    break;
                case UhfRadioChannelWidth.HZ6250:
                    space = 2;
                    break;
                case UhfRadioChannelWidth.HZ20000:
                    space = 3;
                    break;
            }

            // Forward error correction.
            bool fec = parameters.ForwardErrorCorrection;
            // For TrimTalk, the Satelline modes and Unknown, the caller's FEC flag is sent
            // unchanged.
            switch (parameters.Compatibility)
            {
                case UhfRadioCompatibility.Simplex:
                case UhfRadioCompatibility.PdlGmsk:
                case UhfRadioCompatibility.Pdl4Fsk:
                case UhfRadioCompatibility.Pdl4FskEasy:
                    fec = true; // Force on
                    break;
            }

            // Program.
            var commands = new List<String>
            {
                "LINK PROT " + protocolNumber,
                "LINK SPACE " + space,
                "LINK CHAN " + 1, // Always channel 1
                "LINK FHOP 0",
                "LINK FEC " + (fec ? '1' : '0') // Enable = 1, Disable = 0.
            };
            // The PDL modes add a modulation code and turn scrambling on; every other mode sends
            // scrambling off.
            switch (parameters.Compatibility)
            {
                case UhfRadioCompatibility.Pdl4Fsk:
                case UhfRadioCompatibility.Pdl4FskEasy:
                    commands.Add("LINK MOD 6"); // 4FSK = 6
                    commands.Add("LINK SCRAM 1"); // Yes = 1, No = 0
                    break;
                case UhfRadioCompatibility.PdlGmsk:
                    commands.Add("LINK MOD 5"); // GFSK = 5
                    commands.Add("LINK SCRAM 1"); // Yes = 1, No = 0
                    break;
                default:
                    commands.Add("LINK SCRAM 0"); // Yes = 1, No = 0
                    break;
            }

            // Older firmware gets no CMPT command. A SatellineEasy request on B12 therefore
            // programs plain protocol 14, and GetParameters on that firmware reads it back as
            // Satelline3AS.
            if (this.firmware >= ArwestFirmware.v1_8_Rev_15_B13)
            {
                switch (parameters.Compatibility)
                {
                    case UhfRadioCompatibility.SatellineEasy:
                    case UhfRadioCompatibility.Pdl4FskEasy:
                        commands.Add("LINK CMPT 1"); // EASy Mode = 1
                        break;
                    default:
                        commands.Add("LINK CMPT 0"); // Normal (PTP 450i) Mode= 0
                        break;
                }
            }

            // Put at the front so channel 1 has its frequency before the LINK settings, including
            // LINK CHAN 1, are sent. For example, 450012500 becomes "MAP C1 F450012500".
            commands.Insert(0, "MAP C1 F" + parameters.Frequency);

            this.SelectInterface(InterfaceMode.Maintenance);
            foreach (var command in commands)
            {
                // Each reply must be exactly "@00". The first other reply throws with that
                // command's text, so later commands are not sent and the radio stays in
                // maintenance mode.
                if (this.CliCommand(command) != "@00")
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UhfRadio, command);
                }
            }

            this.SelectInterface(InterfaceMode.Data);
        }

        /// <summary>
        /// Configures presets that must always be set when the UHF radio is enabled.
        /// </summary>
        public Boolean ConfigurePresets()
        {
            // Runs four steps in order: TTL output 2 off, TTL sleep on, clear the channel map,
            // then save to flash. It stops at the first step that fails, and the steps after it do
            // not run. Each step switches modes on its own, so the reader thread restarts between
            // steps.
            if (!this.SetOutputStatus(ArwestOutput.TtlOutput2, false))
            {
                return false;
            }

            if (!this.SetTtlSleepEnable(true))
            {
                return false;
            }

            if (!this.DeleteChannelMap())
            {
                return false;
            }

            return this.Save();
        }

        /// <summary>
        /// Verifies if the options are present in the receiver.
        /// </summary>
        public IDictionary<string, int> VerifyOptions()
        {
            // Any hardware string other than "Ver. 2.1", including the empty default before
            // Initialize, gives one error entry. An empty dictionary means no problem was found.
            if (this.HardwareVersion != "Ver. 2.1")
            {
                return new Dictionary<String, Int32>
                {
                    { "AW400Rx radio hardware version error.", 0 }
                };
            }

            return new Dictionary<String, Int32>();
        }

        /// <summary>
        /// Sets an output status
        /// </summary>
        internal bool SetOutputStatus(ArwestOutput output, Boolean enable)
        {
            this.SelectInterface(InterfaceMode.Maintenance);
            // Any output other than TtlOutput1 maps to TTL2.
            String portName = output == ArwestOutput.TtlOutput1 ? "TTL1" : "TTL2";
            String command = "ALARM " + portName + " " + (enable ? "1" : "0");
            String response = this.CliCommand(command);
            this.SelectInterface(InterfaceMode.Data);
            return response.Equals("@00");
        }

        #region Private Methods

        /// <summary>
        /// Deletes the channel map.
        /// </summary>
        private Boolean DeleteChannelMap()
        {
            this.SelectInterface(InterfaceMode.Maintenance);
            // CliCommand joins lines with CRLF, so splitting on CR leaves "\n" at the start of
            // later lines. The map counts as empty for a lone "@00" or one line followed by "@00".
            // A lone "@02" does not match and goes on to MAP DEL.
            String[] channelMap = this.CliCommand("MAP").Split('\r');
            if (((channelMap.Length == 2) && (channelMap[1] == "\n@00")) || ((channelMap.Length == 1) && (channelMap[0] == "@00")))
            {
                // Channel map empty
                this.SelectInterface(InterfaceMode.Data);
                return true;
            }
            else
            {
                // MAP DEL gets the 30 s read timeout in CliCommand.
                String reply = this.CliCommand("MAP DEL");
                this.SelectInterface(InterfaceMode.Data);
                return reply == "@00";
            }
        }

        /// <summary>
        /// Saves the configuration settings to FLASH memory.
        /// </summary>
        private Boolean Save()
        {
            this.SelectInterface(InterfaceMode.Maintenance);
            // SAVE gets the 30 s read timeout, and only an exact "@00" counts as success.
            String reply = this.CliCommand("SAVE");
            this.SelectInterface(InterfaceMode.Data);
            return reply.Equals("@00");
        }

        /// <summary>
        /// Sets the TTL sleep status.
        /// </summary>
        /// <param name="enable">True to enable the TTL sleep status.</param>
        private Boolean SetTtlSleepEnable(Boolean enable)
        {
            this.SelectInterface(InterfaceMode.Maintenance);
            // Only an exact "@00" reply counts as success.
            String command = "SLEEP TTL " + (enable ? "1" : "0");
            String response = this.CliCommand(command);
            this.SelectInterface(InterfaceMode.Data);
            return response.Equals("@00");
        }

        /// <summary>
        /// Executes a command in the command-line interface.
        /// </summary>
        /// <returns>The result of the command.</returns>
        private String CliCommand(String command)
        {
            // Avoid reading the serial port after disposing
            if (this.disposed)
            {
                // Every command passes through here, so any method that talks to the radio throws
                // after Dispose.
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            if (this.serialPort == null)
            {
                // A missing port gives an empty reply, which the callers that compare against
                // "@00" treat as failure.
                return String.Empty;
            }

            if (command.Equals("+++"))
            {
                // Escape sequence
                try
                {
                    // The escape sequence is written without a line ending, between a 50 ms pause
                    // and a 200 ms pause. The input is then discarded, so its reply cannot be
                    // mistaken for the next command's answer.
                    Thread.Sleep(50);
                    this.serialPort.Write(command);
                    Thread.Sleep(200);
                    this.serialPort.DiscardInBuffer();

                    // The response to the escape sequence is undocumented -> ignore it and discard the input
                    return String.Empty;
                }
                catch (InvalidOperationException exception)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
                }
                catch (TimeoutException exception)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
                }
                catch (IOException exception)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
                }
            }

            try
            {
                this.serialPort.WriteLine(command);

                // If we just issued the datamode command, do not expect a response
                if (command == "DATAMODE")
                {
                    // DATAMODE returns at once because no reply is read. Bytes that arrive
                    // afterwards are left for the reader thread.
                    return String.Empty;
                }
            }
            catch (TimeoutException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
            }
            catch (InvalidOperationException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
            }

            // Commands that take a long time to complete must have a higher timeout
            try
            {
                // Set on every call, so the 30 s limit for SAVE and MAP DEL does not carry over to
                // the 5 s default of later commands.
                this.serialPort.ReadTimeout = command == "SAVE" || command == "MAP DEL" ? 1000 * 30 : DefaultReadTimeout;
            }
            catch (IOException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
            }

            String response = String.Empty;
            try
            {
                // ReadLine blocks until CRLF or the read timeout. A timeout is wrapped as a
                // GnssRoverException naming the command.
                response = this.serialPort.ReadLine();

                // Strip the newline at the beginning
                if (response[0] == '\n')
                {
                    response = response.Remove(0, 1);
                }

                // Commands read as multi-line replies are any starting with "MAP" (which includes
                // "MAP C1 F…" and "MAP DEL"), plus "LINK MAP", "INFO" and exactly "LINK". "LINK
                // PROT 1" therefore reads only one line.
                if (command.StartsWith("MAP", StringComparison.Ordinal) || command == "LINK MAP" || command == "INFO" || command == "LINK")
                {
                    // A first line of "@00" or "@02" is the whole reply and is returned at once.
                    if (response == "@02" || response == "@00")
                    {
                        // Channel map empty, return to caller
                        return response;
                    }

                    // Multi-line command -> keep reading all lines until @00 is found (NOTE: @02 won't never appear in the reply stream, so no need to test for it)
                    String nextLine = String.Empty;
                    // Lines are joined with CRLF until one equals "@00", so "@00" is always the
                    // last line. If it never comes, ReadLine times out and the timeout is wrapped
                    // as a GnssRoverException.
                    do
                    {
                        nextLine = this.serialPort.ReadLine();

                        // Strip the newline at the beginning
                        if (nextLine[0] == '\n')
                        {
                            nextLine = nextLine.Remove(0, 1);
                        }

                        response += "\r\n" + nextLine;
                    }
                    while (nextLine != "@00");
                }
            }
            catch (TimeoutException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
            }
            catch (InvalidOperationException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UhfRadio, command);
            }

            return response;
        }

        /// <summary>
        /// Releases all manages resources.
        /// </summary>
        /// <param name="disposing">
        /// True when called from Dispose() to indicate an explicit call to free manages resources;
        /// false when called from the destructor to indicate that only unmanaged resources need to be released.
        /// </param>
        private void Dispose(Boolean disposing)
        {
            // A repeated call returns here, so the port is closed and the thread joined only once.
            if (this.disposed)
            {
                return;
            }

            // Stop the read thread
            this.readThreadRun = false;
            // The reader checks its flag only at the top of its outer loop. This Join can
            // therefore wait for the current batch to finish and for its 500 ms pause.
            if (this.readThread != null)
            {
                this.readThread.Join();
            }

            // Close the serial port, do not dispose it because we didn't allocate it and are not entirely sure we may free it
            if (this.serialPort != null)
            {
                if (this.serialPort.IsOpen)
                {
                    try
                    {
                        this.serialPort.Close();
                    }
                    catch (InvalidOperationException)
                    {
                        // Ignore the exception
                    }
                }
            }

            // Only called from the destructor, do not free managed resources
            if (!disposing)
            {
                // Only the finalizer path drops these references. An explicit Dispose keeps them,
                // and the disposed flag then blocks any further command.
                this.serialPort = null;
                this.readThread = null;
            }

            this.disposed = true;
        }

        /// <summary>
        /// Selects the interface of the receiver.
        /// </summary>
        /// <param name="mode">The interface mode.</param>
        private void SelectInterface(InterfaceMode mode)
        {
            switch (mode)
            {
                case InterfaceMode.Maintenance:

                    // Stop the read thread
                    this.readThreadRun = false;
                    // RTS is lowered and the reader thread joined before "+++" is sent, so no
                    // thread is reading the port when CLI replies arrive.
                    this.serialPort.RtsEnable = false;
                    if (this.readThread != null)
                    {
                        this.readThread.Join();
                    }

                    Thread.Sleep(50);
                    this.CliCommand("+++");
                    break;

                case InterfaceMode.Data:

                    // The 50 ms pause falls between DATAMODE and raising RTS. The reader thread
                    // starts only after RTS is raised.
                    this.CliCommand("DATAMODE");
                    Thread.Sleep(50);
                    this.serialPort.RtsEnable = true;

                    // Restart the read thread
                    this.readThreadRun = true;
                    // Each switch to data mode creates a new thread; only the latest one is kept
                    // in readThread.
                    this.readThread = new Thread(this.ReadThread)
                    {
                        Name = this.GetType().Name + ".ReadThread",
                        Priority = ThreadPriority.AboveNormal
                    };
                    this.readThread.Start();
                    break;
            }
        }

        /// <summary>
        /// Reads data.
        /// </summary>
        private void ReadThread()
        {
            // Loop until thread stop is requested
            while (this.readThreadRun)
            {
                try
                {
                    // Opens the port if it is closed and discards any bytes already waiting, so
                    // only new data reaches the callback.
                    if (!this.serialPort.IsOpen)
                    {
                        this.serialPort.Open();
                        this.serialPort.DiscardInBuffer();
                    }

                    // Forwards everything available in batches sized to BytesToRead. The 20 ms
                    // pause between batches lets more bytes gather, so the callback fires less
                    // often.
                    while (this.serialPort.BytesToRead > 0)
                    {
                        // Read all available bytes and pass them on
                        var bytes = new Byte[this.serialPort.BytesToRead];
                        this.serialPort.Read(bytes, 0, bytes.Length);

                        this.differentialCorrectionsReceivedCallback.Invoke(GnssRoverDifferentialCorrectionsSource.UhfRadio, bytes);

                        // Update the GUI less often to not flood the UI thread with messages
                        Thread.Sleep(20);
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }

                // Timeouts, IO errors and access errors are ignored; the loop retries after this
                // 500 ms pause as long as the run flag stays set.
                Thread.Sleep(500);
            }
        }

        #endregion

        /// <summary>
        /// Applied to the port in Initialize, so the reader thread and every command run at 115200
        /// baud.
        /// </summary>
        private readonly int baudRate = 115200;
        /// <summary>
        /// This static limit applies separately to the programming wait and the reboot wait in
        /// FirmwareUpgrade.
        /// </summary>
        private static TimeSpan firmwareWriteTimeout = TimeSpan.FromMinutes(5);
        /// <summary>
        /// Set only when Initialize recognises model "58"; until then it keeps the enum's default
        /// value.
        /// </summary>
        private GnssRoverComponentId component;

        /// <summary>
        /// The index of the matching supportedFirmwareVersions entry, used to gate the CMPT and
        /// EASy features.
        /// </summary>
        private ArwestFirmware firmware;
        /// <summary>
        /// Holds the firmware text from INFO with its five-character prefix removed, for example
        /// "1.8 Rev 15 B12".
        /// </summary>
        private String firmwareVersion = String.Empty;

        /// <summary>
        /// Gets the hardware version.
        /// </summary>
        internal String HardwareVersion { get; private set; } = String.Empty;

        /// <summary>
        /// Stays "Unknown" until Initialize recognises the model.
        /// </summary>
        private String model = "Unknown";

        /// <summary>
        /// Indicates whether to run the read thread.
        /// </summary>
        private volatile bool readThreadRun = true;

        /// <summary>
        /// Thread that is dedicated to read differential corrections.
        /// </summary>
        private volatile Thread readThread;

        /// <summary>
        /// The serial number.
        /// </summary>
        private String serialNumber = String.Empty;

        /// <summary>
        /// The serial port the UHF radio is connected to.
        /// </summary>
        private volatile SerialPort serialPort;

        /// <summary>
        /// The versions of the firmware images that are supported by this driver.
        /// </summary>
        private readonly IList<String> supportedFirmwareVersions = new[] { "1.8 Rev 15 B6", "1.8 Rev 15 B8", "1.8 Rev 15 B12", "1.8 Rev 15 B13" };
        #endregion
    }
}
