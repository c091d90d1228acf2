namespace ZalriVia.GnssPositioning.UmtsModule
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;
    using System.Text;
    using System.Threading;
    using ZalriVia.GnssPositioning.Motherboard;
    using ZalriVia.GnssPositioning.Resources;

    /// <summary>
    /// Implements the communication with Cinterion UMTS modules.
    /// </summary>
    internal sealed class Cinterion : IDisposable, IUmtsModule, IGnssRoverComponent
    {
        /// <summary>
        /// The default timeout for command replies.
        /// </summary>
        private static TimeSpan defaultTimeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// The timeout for network selection commands.
        /// </summary>
        private static TimeSpan networkTimeout = TimeSpan.FromMinutes(3);

        /// <summary>
        /// The SIM card data reading timeout.
        /// </summary>
        private static TimeSpan pinTimeout = TimeSpan.FromMinutes(0.5);

        /// <summary>
        /// The callback function to call when connection status changes.
        /// </summary>
        private volatile Action<GnssRoverComponent, GnssRoverConnectionStatus> connectionStatusCallback;

        /// <summary>
        /// The callback function to call when network registration changes.
        /// </summary>
        private volatile Action<UmtsNetworkRegistration> networkRegistrationChangedCallback;

        /// <summary>
        /// The callback function to call when internet registration changes.
        /// </summary>
        private volatile Action<UmtsNetworkRegistration> internetRegistrationChangedCallback;

        /// <summary>
        /// The supported firmware versions of the Cinterion EU3 variant.
        /// </summary>
        private readonly ReadOnlyCollection<string> supportedEU3FirmwareVersions = new ReadOnlyCollection<string>(
            new List<string>
        {
            "01.014"
        });

        /// <summary>
        /// The supported firmware versions of the Cinterion PH8 variant.
        /// </summary>
        private readonly ReadOnlyCollection<string> supportedPH8FirmwareVersions = new ReadOnlyCollection<string>(
            new List<string>
        {
            "03.001"
        });

        /// <summary>
        /// Currently configured application revision.
        /// </summary>
        private string applicationRevision = string.Empty;

        /// <summary>
        /// <c>true</c> if ADC1 monitor is enabled; otherwise, <c>false</c>.
        /// </summary>
        private bool adc1MonitorEnabled = false;

        /// <summary>
        /// <c>true</c> if ADC2 monitor is enabled; otherwise, <c>false</c>.
        /// </summary>
        private bool adc2MonitorEnabled = false;

        /// <summary>
        /// Monitor period for ADC1. Defines the time between ADC1 readings.
        /// </summary>
        private ushort adc1MonitorInterval = 0;

        /// <summary>
        /// Monitor period for ADC2. Defines the time between ADC2 readings.
        /// </summary>
        private ushort adc2MonitorInterval = 0;

        /// <summary>
        /// The multiplier for voltage readings from ADC1.
        /// </summary>
        private volatile float adc1Multiplier = 1.0f;

        /// <summary>
        /// If <c>true</c> will wait for SIM card to be ready before setup completion.
        /// </summary>
        private bool selectSimInitialization = false;

        /// <summary>
        /// The reply lines to the last command.
        /// </summary>
        private volatile List<string> commandReply = null;

        /// <summary>
        /// The detected module component.
        /// </summary>
        private volatile GnssRoverComponentId component = GnssRoverComponentId.Unknown;

        /// <summary>
        /// <c>true</c> if the object has been disposed; otherwise, <c>false</c>.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// <c>true</c> if echo should be enabled; otherwise, <c>false</c>.
        /// </summary>
        private volatile bool enableEchoRequired = true;

        /// <summary>
        /// <c>true</c> if echo is being enabled; otherwise, <c>false</c>.
        /// </summary>
        private volatile bool enablingEcho = false;

        /// <summary>
        /// GPIO pin configurations.
        /// </summary>
        private List<GpioPinDirection> gpioPinDirection = new List<GpioPinDirection>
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
        /// Currently configured ICCID.
        /// </summary>
        private string iccId = string.Empty;

        /// <summary>
        /// Currently configured IMEI.
        /// </summary>
        private string imei = string.Empty;

        /// <summary>
        /// Currently configured IMSI.
        /// </summary>
        private string imsi = string.Empty;

        /// <summary>
        /// Currently configured mobile network code length.
        /// </summary>
        private byte mobileNetworkCodeLength = 2;

        /// <summary>
        /// <c>true</c> if the object has been initialized; otherwise, <c>false</c>.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Currently configured own numbers.
        /// </summary>
        private Collection<string> ownNumbers = new Collection<string>();

        /// <summary>
        /// The log writer to use for logging received and transmitted data.
        /// </summary>
        private volatile LogWriter logWriter = null;

        /// <summary>
        /// The module manufacter name.
        /// </summary>
        private string manufacturer = string.Empty;

        /// <summary>
        /// The modem model name and number.
        /// </summary>
        private string model = string.Empty;

        /// <summary>
        /// The PIN authentication status of the module.
        /// </summary>
        private UmtsPinAuthentication pinAuthentication = UmtsPinAuthentication.Unknown;

        /// <summary>
        /// The serial port to use for communication.
        /// </summary>
        private volatile ISerialPort serialPort = null;

        /// <summary>
        /// <c>true</c> if SIM card is ready for authentication and communication; otherwise, <c>false</c>.
        /// </summary>
        private volatile bool simDataReady = false;

        /// <summary>
        /// The software version and status reply.
        /// </summary>
        private string softwareStatus = string.Empty;

        /// <summary>
        /// The thread handling send and receive operations.
        /// </summary>
        private volatile Thread readThread = null;

        /// <summary>
        /// Holds the rover hardware model.
        /// </summary>
        private GnssRoverModel roverModel = GnssRoverModel.Unknown;

        /// <summary>
        /// The timer used for supervising UMTS module connection status.
        /// </summary>
        private volatile HighResolutionTimer watchdog = new HighResolutionTimer(defaultTimeout);

        /// <summary>
        /// Used to wait for start of the thread.
        /// </summary>
        private AutoResetEvent waitThreadStart = new AutoResetEvent(false);

        /// <summary>
        /// Used to terminate the read thread.
        /// </summary>
        private AutoResetEvent wait = new AutoResetEvent(false);

        /// <summary>
        /// Initializes a new instance of the <see cref="Cinterion"/> class.
        /// </summary>
        /// <param name="networkRegistrationChangedCallback">The callback function to use when network registration changes.</param>
        /// <param name="internetRegistrationChangedCallback">The callback function to use when internet registration changes.</param>
        /// <param name="connectionStatusCallback">The callback function to use when connection status changes.</param>
        /// <param name="roverModel">The model of the GNSS rover.</param>
        public Cinterion(
            Action<UmtsNetworkRegistration> networkRegistrationChangedCallback,
            Action<UmtsNetworkRegistration> internetRegistrationChangedCallback,
            Action<GnssRoverComponent, GnssRoverConnectionStatus> connectionStatusCallback,
            GnssRoverModel roverModel)
        {
            this.networkRegistrationChangedCallback = networkRegistrationChangedCallback;
            this.internetRegistrationChangedCallback = internetRegistrationChangedCallback;
            this.connectionStatusCallback = connectionStatusCallback;
            this.roverModel = roverModel;
            this.logWriter = new LogWriter(this.GetType().Name, true);
        }

        /// <summary>
        /// Destructor for this <see cref="Cinterion"/> object.
        /// </summary>
        ~Cinterion()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Gets the configured application revision.
        /// </summary>
        public string ApplicationRevision
        {
            get
            {
                return this.applicationRevision;
            }
        }

        /// <summary>
        /// Sets value of the SelectSimInitialization setting. The module will wait for SIM card to be
        /// ready before setup completion if set to <c>true</c>.
        /// </summary>
        public bool SelectSimInitialization
        {
            set
            {
                this.selectSimInitialization = value;
            }
        }

        /// <summary>
        /// Sets the voltage multiplier for ADC1. This is for compensating for external
        /// voltage dividers.
        /// </summary>
        public float Adc1Multiplier
        {
            set
            {
                this.adc1Multiplier = value;
            }
        }

        /// <summary>
        /// Gets the configured ICCID.
        /// </summary>
        public string IccId
        {
            get
            {
                return this.iccId;
            }
        }

        /// <summary>
        /// Gets the configured IMSI.
        /// </summary>
        public string Imsi
        {
            get
            {
                return this.imsi;
            }
        }

        /// <summary>
        /// Gets the configured home network identity.
        /// </summary>
        public UmtsNetworkIdentity HomeNetworkIdentity
        {
            get
            {
                // The IMSI starts with 3 country digits, followed by mobileNetworkCodeLength
                // network digits. With length 2, "123456..." gives "123" and "45". If GetImsi gave
                // up and left imsi empty, Substring throws ArgumentOutOfRangeException.
                this.PinAuthenticationCheck();

                // IMSI = MCC + MNC + MSIN
                return new UmtsNetworkIdentity(this.imsi.Substring(0, 3), this.imsi.Substring(3, this.mobileNetworkCodeLength));
            }
        }

        /// <summary>
        /// Gets the configured own numbers.
        /// </summary>
        public ReadOnlyCollection<string> OwnNumbers
        {
            get
            {
                return new ReadOnlyCollection<string>(this.ownNumbers);
            }
        }

        /// <summary>
        /// Gets the port name of the serial port used for the module.
        /// </summary>
        public string PortName
        {
            get
            {
                return this.serialPort.PortName;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the object has been initialized.
        /// </summary>
        public bool IsInitialized
        {
            get
            {
                return this.initialized;
            }
        }

        /// <summary>
        /// Gets component information.
        /// </summary>
        public GnssRoverComponentInformation Component
        {
            get
            {
                string firmwareVersion = this.softwareStatus;
                if (firmwareVersion.Length > 9)
                {
                    // The first 9 characters of the revision line are dropped to leave the version
                    // number. A line of 9 characters or fewer is used whole. Initialize compares
                    // the result with the supported lists.
                    firmwareVersion = firmwareVersion.Remove(0, 9);
                }

                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        return new GnssRoverComponentInformation(
                            this.component,
                            this.manufacturer + ' ' + this.model,
                            this.imei,
                            firmwareVersion,
                            this.supportedEU3FirmwareVersions);

                    case GnssRoverComponentId.CinterionPH8P:
                        return new GnssRoverComponentInformation(
                            this.component,
                            this.manufacturer + ' ' + this.model,
                            this.imei,
                            firmwareVersion,
                            this.supportedPH8FirmwareVersions);
                }

                return default(GnssRoverComponentInformation);
            }
        }

        /// <summary>
        /// Gets the PIN authentication status of the module.
        /// </summary>
        public UmtsPinAuthentication PinAuthentication
        {
            get
            {
                return this.pinAuthentication;
            }
        }

        /// <summary>
        /// Gets the capabilities of this <see cref="Cinterion"/> module.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "This method will depend on detected module.")]
        public UmtsModuleCapabilities Capabilities
        {
            get
            {
                List<UmtsPacketSwitchedStatusIndication> packetSwitchedCapabilities = new List<UmtsPacketSwitchedStatusIndication>();
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        packetSwitchedCapabilities.AddRange(
                            new UmtsPacketSwitchedStatusIndication[]
                            {
                                UmtsPacketSwitchedStatusIndication.GprsAvailable,
                                UmtsPacketSwitchedStatusIndication.EgprsAvailable,
                                UmtsPacketSwitchedStatusIndication.WcdmaAvailable,
                                UmtsPacketSwitchedStatusIndication.HsdpaAvailable
                            });
                        break;

                    case GnssRoverComponentId.CinterionPH8P:
                        packetSwitchedCapabilities.AddRange(
                            new UmtsPacketSwitchedStatusIndication[]
                            {
                                UmtsPacketSwitchedStatusIndication.GprsAvailable,
                                UmtsPacketSwitchedStatusIndication.EgprsAvailable,
                                UmtsPacketSwitchedStatusIndication.WcdmaAvailable,
                                UmtsPacketSwitchedStatusIndication.HsdpaAvailable,
                                UmtsPacketSwitchedStatusIndication.HspaAvailable
                            });
                        break;
                }

                // -113 and -51 dBm are the ends of the GetReceivedSignalStrength scale, codes 0
                // and 31.
                return new UmtsModuleCapabilities(
                    packetSwitchedCapabilities,
                    -113,
                    -51);
            }
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Enables the specified ADC monitor.
        /// </summary>
        /// <param name="adcNumber">The ADC to enable the monitor for.</param>
        /// <param name="interval">The monitor period.</param>
        /// <returns><c>true</c> if ADC monitor enabled; otherwise, <c>false</c>.</returns>
        public bool EnableAdcMonitor(AdcPin adcNumber, ushort interval)
        {
            string command = "AT^SRADC=" + ((byte)adcNumber) + ",1," + interval.ToString(CultureInfo.InvariantCulture);
            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            if (result[2] == "OK")
            {
                // The interval is kept so GetAdc can turn the monitor back on after a single read.
                // DisableAdcMonitor leaves these flags unchanged, and the restore depends on that.
                if (adcNumber == AdcPin.Adc1)
                {
                    this.adc1MonitorEnabled = true;
                    this.adc1MonitorInterval = interval;
                }
                else if (adcNumber == AdcPin.Adc2)
                {
                    this.adc2MonitorEnabled = true;
                    this.adc2MonitorInterval = interval;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Enables automatic network selection.
        /// </summary>
        public void EnableAutomaticNetworkSelection()
        {
            this.PinAuthenticationCheck();
            string command = "AT+COPS=0";
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || result[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Enables the specified GPIO pin numbers to be monitored for changes.
        /// </summary>
        /// <param name="gpioNumbers">The GPIO pin numbers to enable monitor the state of.</param>
        /// <returns><c>true</c> if monitor is enabled; otherwise, <c>false</c>.</returns>
        public bool EnableGpioPinMonitor(params GpioPin[] gpioNumbers)
        {
            return this.ChangeGpioPinMonitor(true, gpioNumbers);
        }

        /// <summary>
        /// Retrieves the voltage of the specified ADC.
        /// </summary>
        /// <param name="adcNumber">The ADC number to retrieve the voltage from.</param>
        /// <returns>Returns <c>Single.NaN</c> if ADC is unable to report proper voltage.</returns>
        public float GetAdc(AdcPin adcNumber)
        {
            if (adcNumber == AdcPin.Unknown)
            {
                throw new ArgumentException("Can not get voltage from unknown ADC.");
            }

            // To avoid receiving ADC messages over the AT interface, disable monitor
            if (((adcNumber == AdcPin.Adc1) && this.adc1MonitorEnabled) ||
                ((adcNumber == AdcPin.Adc2) && this.adc2MonitorEnabled))
            {
                this.DisableAdcMonitor(adcNumber);
            }

            string command = "AT^SRADC=" + ((byte)adcNumber);
            string[] result = this.ATCommand(command);
            // The monitor is turned back on before the reply is checked, so it is restored even
            // when the read fails. The re-enable call can itself throw if its reply is not three
            // lines long.
            if ((adcNumber == AdcPin.Adc1) && this.adc1MonitorEnabled)
            {
                this.EnableAdcMonitor(AdcPin.Adc1, this.adc1MonitorInterval);
            }

            if ((adcNumber == AdcPin.Adc2) && this.adc2MonitorEnabled)
            {
                this.EnableAdcMonitor(AdcPin.Adc2, this.adc2MonitorInterval);
            }

            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The third comma field is divided by 100, so a reading of 330 gives 3.3, and with
            // Adc1Multiplier set to 2 the result is 6.6.
            string[] values = result[2].Split(',');
            string valuestring = values[2];
            float adcVoltage = (float.Parse(valuestring, CultureInfo.InvariantCulture) / 100f);
            switch (adcNumber)
            {
                case AdcPin.Adc1: return adcVoltage * this.adc1Multiplier;
                case AdcPin.Adc2: return adcVoltage;
                default: return float.NaN;
            }
        }

        /// <summary>
        /// Retrieves the value of the specified GPIO pin number.
        /// </summary>
        /// <param name="gpioNumber">The GPIO pin number to retrieve the value from.</param>
        /// <returns><c>true</c> if value is high; otherwise, <c>false</c>.</returns>
        public bool GetGpioPin(GpioPin gpioNumber)
        {
            if (this.gpioPinDirection[(byte)gpioNumber] != GpioPinDirection.Input)
            {
                // Messages number pins from 1 while commands use the zero-based value, so GpioPin
                // value 0 is reported as GPIO1.
                throw new ArgumentException("GPIO" + (((byte)gpioNumber) + 1) + "must be configured as input.");
            }

            string command = "AT^SGIO=" + ((byte)gpioNumber);
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The pin level is the last character of the data line, '1' for high.
            return result[2].EndsWith("1", StringComparison.Ordinal);
        }

        /// <summary>
        /// Retrieves the desired GPRS network registration status.
        /// </summary>
        /// <returns>The current GPRS network registration status.</returns>
        public UmtsNetworkRegistration GetGprsNetworkRegistration()
        {
            this.PinAuthenticationCheck();
            string command = "AT+CGREG?";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return (UmtsNetworkRegistration)byte.Parse(result[2].Split(',')[1], NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrieves information about the selected network.
        /// </summary>
        /// <returns>A <see cref="UmtsCurrentNetwork"/> that describes the currently selected network.</returns>
        public UmtsCurrentNetwork GetNetworkInformation()
        {
            this.PinAuthenticationCheck();
            string command = "AT+COPS?";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return new UmtsCurrentNetwork(result[2]);
        }

        /// <summary>
        /// Retrieves a list of networks detected by the module.
        /// </summary>
        /// <returns>A <see cref="UmtsNetworkCollection"/> containing the networks detected by the module.</returns>
        public UmtsNetworkCollection GetNetworks()
        {
            this.PinAuthenticationCheck();
            string command = "AT+COPS=?";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return new UmtsNetworkCollection(result[2]);
        }

        /// <summary>
        /// Retrieves the desired network registration status.
        /// </summary>
        /// <returns>The requested <see cref="UmtsNetworkRegistration"/>.</returns>
        public UmtsNetworkRegistration GetNetworkRegistration()
        {
            // This query runs without the PIN check, unlike GetGprsNetworkRegistration.
            string command = "AT+CREG?";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return (UmtsNetworkRegistration)byte.Parse(result[2].Split(',')[1], NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Retrieves the full name of the service provider operating the current network.
        /// </summary>
        /// <returns>Full name of current operator.</returns>
        public string GetOperatorName()
        {
            string command = "AT^SIND=\"eons\",0";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string[] values = result[2].Split(',');
            // The operator name is the fourth comma field, with quotes and surrounding spaces
            // removed.
            return values[3].Replace("\"", string.Empty).Trim();
        }

        /// <summary>
        /// Retrieves the current packet data protocol context.
        /// </summary>
        /// <returns>A <see cref="PacketDataProtocolContext"/> structure containing the packet data protocol context.</returns>
        public PacketDataProtocolContext GetPacketDataProtocolContext()
        {
            this.PinAuthenticationCheck();

            string command = "AT+CGDCONT?";
            string[] result = this.ATCommand(command);
            if ((result.Length < 5) || (result[result.Length - 1] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // "+CGDCONT: " is 10 characters, and only the first context line is parsed. A line
            // with a single field gives the default context. Otherwise fields 2 and 3 lose their
            // quotes, and field 5 must fit a byte.
            result = result[2].Remove(0, 10).Split(',');
            if (result.Length == 1)
            {
                return default(PacketDataProtocolContext);
            }

            result[2] = result[2].Replace("\"", string.Empty);
            result[3] = result[3].Replace("\"", string.Empty);
            return new PacketDataProtocolContext(
                result[2],
                result[3],
                byte.Parse(result[5], NumberStyles.Number, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Retrieves the network packet switched status indicator.
        /// </summary>
        /// <returns>Returns a <see cref="UmtsPacketSwitchedStatusIndication"/> that describes the packet switch network status.</returns>
        public UmtsPacketSwitchedStatusIndication GetPacketSwitchedStatusIndication()
        {
            this.PinAuthenticationCheck();
            string command = "AT^SIND=\"psinfo\",0";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The line must split into exactly three comma fields, the last being the status
            // number. A value that is not a number or lies outside 0 to 255 ends in the same
            // exception.
            string[] values = result[2].Split(',');
            if (values.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            try
            {
                return (UmtsPacketSwitchedStatusIndication)byte.Parse(values[2], NumberStyles.Number, CultureInfo.InvariantCulture);
            }
            catch (OverflowException)
            {
            }
            catch (FormatException)
            {
            }

            throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
        }

        /// <summary>
        /// Gets the counters available for PIN authentication.
        /// </summary>
        /// <returns>The <see cref="UmtsPinAuthenticationCounters"/> of this module.</returns>
        public UmtsPinAuthenticationCounters GetPinAuthenticationCounters()
        {
            string command = "AT+CRSM=242";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The prefix +CRSM: 144,0," is 14 characters, so indices 14 and 15 hold the first data
            // byte. The first branch then asks the card for each counter separately. The second
            // branch reads the pairs at offsets 50 and 52, which are data bytes 18 and 19.
            if (result[2].Length >= 15 && result[2].Substring(14, 2) == "62")
            {
                byte pin1Counter = 0;
                byte puk1Counter = 0;

                command = "AT+CSIM=10,\"0020000100\"";
                result = this.ATCommand(command);
                if ((result.Length != 5) || (result[4] != "OK"))
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                }

                // In a reply such as +CSIM: 4,"63C3", index 10 starts the status and index 13
                // holds the hex digit taken as the counter, here 3. Any other status leaves the
                // counter at 0.
                if (result[2].Length >= 14 && result[2].Substring(10, 3) == "63C")
                {
                    try
                    {
                        pin1Counter = byte.Parse(result[2].Substring(13, 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }

                command = "AT+CSIM=10,\"002C000100\"";
                result = this.ATCommand(command);
                if ((result.Length != 5) || (result[4] != "OK"))
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                }

                if (result[2].Length >= 14 && result[2].Substring(10, 3) == "63C")
                {
                    try
                    {
                        puk1Counter = byte.Parse(result[2].Substring(13, 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                    }
                }

                return new UmtsPinAuthenticationCounters(pin1Counter, puk1Counter);
            }
            else if (result[2].Length >= 53)
            {
                try
                {
                    // The high bit must be set for the byte to count, and the low four bits are
                    // the counter. So 0x83 gives 3, while 0x03 reports the counters as
                    // unavailable, as does a pair that is not hex.
                    byte pin1Counter = byte.Parse(result[2].Substring(50, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if ((pin1Counter & 0x80) == 0)
                    {
                        return new UmtsPinAuthenticationCounters(false);
                    }

                    pin1Counter &= 0x0f;
                    byte puk1Counter = byte.Parse(result[2].Substring(52, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if ((puk1Counter & 0x80) == 0)
                    {
                        return new UmtsPinAuthenticationCounters(false);
                    }

                    puk1Counter &= 0x0f;
                    return new UmtsPinAuthenticationCounters(pin1Counter, puk1Counter);
                }
                catch (FormatException)
                {
                }
            }

            return new UmtsPinAuthenticationCounters(false);
        }

        /// <summary>
        /// Gets the received signal strength.
        /// </summary>
        /// <returns>Returns <c>Int16.MinValue</c> if signal strength is out of range, or
        /// <c>-113</c> if signal strength is unknown; otherwise, returns received
        /// signal strength in dBm.</returns>
        public short GetReceivedSignalStrength()
        {
            this.PinAuthenticationCheck();
            string command = "AT+CSQ";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // "+CSQ: " is 6 characters, so the number between it and the first comma is parsed.
            // "+CSQ: 20,99" gives 20, and 20 * 2 - 113 = -73 dBm. 0 maps to -113 and 31 to -51.
            // The unknown code 99 also yields -113, so it cannot be told apart from 0.
            byte value = byte.Parse(result[2].Substring(6, result[2].IndexOf(',') - 6), NumberStyles.Number, CultureInfo.InvariantCulture);
            if (value == 99)
            {
                return -113;
            }
            else if (value > 31)
            {
                return short.MinValue;
            }

            return (short)((value * 2) - 113);
        }

        /// <summary>
        /// Retrieves the full name of the home network service provider.
        /// </summary>
        /// <returns>Full name of home network operator.</returns>
        public string GetServiceProviderName()
        {
            string command = "AT+CRSM=176,28486,0,0,17";
            string[] result = this.ATCommand(command);
            // A bare ERROR means the name could not be read this way. Without a ready PIN an empty
            // string is returned. Otherwise the name comes from the fifth field of the eons
            // indicator.
            if (result.Length == 3 && result[2] == "ERROR")
            {
                // 3GPP specific, ME is not allowed to modify the SPN field
                if (this.PinAuthentication != UmtsPinAuthentication.Ready)
                {
                    return string.Empty;
                }

                command = "AT^SIND=\"eons\",0";
                result = this.ATCommand(command);
                if ((result.Length != 5) || (result[4] != "OK"))
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                }

                string[] values = result[2].Split(',');
                return values[4].Replace("\"", string.Empty).Trim();
            }

            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // Result is a series of 2-byte hex values containing ASCII characters, FF indicating end of sentence
            string[] values2 = result[2].Split(',');
            values2[2] = values2[2].Substring(1, values2[2].Length - 2);

            StringBuilder stringBuilder = new StringBuilder();
            // The loop starts at 2, so the first data byte is not turned into text. Each following
            // byte becomes one character until FF, so "00414243FF" yields "ABC".
            for (int i = 2; i < values2[2].Length; i += 2)
            {
                string transfer = values2[2].Substring(i, 2);
                if (transfer.Equals("FF", StringComparison.Ordinal))
                {
                    break;
                }

                char value = (char)byte.Parse(transfer, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                stringBuilder.Append(value);
            }

            return stringBuilder.ToString().Trim();
        }

        /// <summary>
        /// Gets the SIM applications currently active in the SIM.
        /// </summary>
        /// <returns>A <see cref="ReadOnlyCollection{T}"/> of <see cref="UmtsSimApplication"/>.</returns>
        public ReadOnlyCollection<UmtsSimApplication> GetSimApplications()
        {
            this.PinAuthenticationCheck();
            string command = "ATI2";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string[] values = result[2].Split(' ');
            if ((values.Length != 4) || (values[3].Length < 2) || (values[3].Substring(0, 2) != "0x"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // Bits 0, 1 and 2 select GSM, USIM and ISIM, so "0x03" gives Gsm and Usim. More than
            // two hex digits overflow byte.Parse.
            byte value = byte.Parse(values[3].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            Collection<UmtsSimApplication> applications = new Collection<UmtsSimApplication>();
            if ((value & 0x01) == 0x01)
            {
                applications.Add(UmtsSimApplication.Gsm);
            }

            if ((value & 0x02) == 0x02)
            {
                applications.Add(UmtsSimApplication.Usim);
            }

            if ((value & 0x04) == 0x04)
            {
                applications.Add(UmtsSimApplication.Isim);
            }

            return new ReadOnlyCollection<UmtsSimApplication>(applications);
        }

        /// <summary>
        /// Retrieves the current SIM card status.
        /// </summary>
        /// <returns>A <see cref="UmtsSimStatus"/> that reflects the current SIM card status.</returns>
        public UmtsSimStatus GetSimStatus()
        {
            string command = "AT^SCKS?";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The second field of ^SCKS decides. Only state 1 asks for the detailed SIM status,
            // whose third field maps 0, 1 and 5, with any other value giving Unknown.
            switch (byte.Parse(result[2].Split(',')[1], NumberStyles.Number, CultureInfo.InvariantCulture))
            {
                case 0:
                    return UmtsSimStatus.Removed;

                case 1:
                    command = "AT^SIND=\"simstatus\",2";
                    result = this.ATCommand(command);
                    if ((result.Length != 5) || (result[4] != "OK"))
                    {
                        throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                    }

                    switch (byte.Parse(result[2].Split(',')[2], NumberStyles.Number, CultureInfo.InvariantCulture))
                    {
                        case 0:
                            return UmtsSimStatus.Removed;

                        case 1:
                            return UmtsSimStatus.Inserted;

                        case 5:
                            return UmtsSimStatus.Initialized;
                    }

                    return UmtsSimStatus.Unknown;

                case 2:
                    return UmtsSimStatus.NotSupported;

                case 3:
                    return UmtsSimStatus.Malfunction;

                default:
                    return UmtsSimStatus.Unknown;
            }
        }

        /// <summary>
        /// Gets the current module temperature.
        /// </summary>
        /// <returns>Current temperature in degrees Celcius.</returns>
        public sbyte GetTemperature()
        {
            string command = "AT^SCTM?";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The temperature is the third comma field and must fit -128 to 127.
            return sbyte.Parse(result[2].Split(',')[2], NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets network date and time information if available.
        /// </summary>
        /// <returns>Returns <c>DateTime.MinValue</c> if information is not available; otherwise,
        /// returns network time as <c>DateTimeKind.UTC</c>.</returns>
        public DateTime GetDateTime()
        {
            this.PinAuthenticationCheck();
            string command = "AT^SIND=\"nitz\",2";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            int startTime = result[2].IndexOf('"');
            int endTime = result[2].IndexOf('"', startTime + 1) - startTime;
            // endTime holds the distance between the two quotes, so this takes only the text
            // between them. Empty quotes mean no network time. The text is read as two-digit
            // fields at offsets 0, 3, 6, 9, 12 and 15 with one separator between each, 17
            // characters in all. The year can only fall between 2000 and 2099.
            string time = result[2].Substring(startTime + 1, endTime - 1);
            if (time.Length == 0)
            {
                return DateTime.MinValue;
            }

            // The network reports a two digit year
            int year = 2000 + int.Parse(time.Substring(0, 2), CultureInfo.InvariantCulture);
            int month = int.Parse(time.Substring(3, 2), CultureInfo.InvariantCulture);
            int day = int.Parse(time.Substring(6, 2), CultureInfo.InvariantCulture);
            int hour = int.Parse(time.Substring(9, 2), CultureInfo.InvariantCulture);
            int minute = int.Parse(time.Substring(12, 2), CultureInfo.InvariantCulture);
            int second = int.Parse(time.Substring(15, 2), CultureInfo.InvariantCulture);
            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Utc);
        }

        /// <summary>
        /// Gets network time zone information if available.
        /// </summary>
        /// <returns>Returns <c>TimeSpan.Zero</c> if information is not available; otherwise,
        /// returns network time zone.</returns>
        public TimeSpan GetTimeZone()
        {
            this.PinAuthenticationCheck();
            string command = "AT^SIND=\"nitz\",2";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            int startTime = result[2].IndexOf('"');
            int endTime = result[2].IndexOf('"', startTime + 1) - startTime;
            // The quoted date and time are cut out before splitting, so separators inside them
            // cannot shift the fields. The time zone then sits at index 3, and fewer than four
            // fields means none was sent.
            result[2] = result[2].Remove(startTime + 1, endTime - 1);
            string[] date = result[2].Split(',');
            if (date.Length < 4)
            {
                return TimeSpan.Zero;
            }

            // Quarters of an hour are split with integer division, which truncates toward zero.
            // "+8" gives 8 / 4 = 2 h and 8 % 4 * 15 = 0 min, while "-3" gives 0 h and -45 min. A
            // field that is not a number returns TimeSpan.Zero.
            try
            {
                // Time zone is given in quarters of an hour
                return new TimeSpan(int.Parse(date[3], CultureInfo.InvariantCulture) / 4, (int.Parse(date[3], CultureInfo.InvariantCulture) % 4) * 15, 0);
            }
            catch (FormatException)
            {
                return TimeSpan.Zero;
            }
        }

        /// <summary>
        /// Configures the module with the presets required to run this library.
        /// </summary>
        /// <returns><c>true</c> if configuration changed.</returns>
        public bool ConfigurePresets()
        {
            string commandLine = "AT";
            byte messageCount = 0;
            switch (this.component)
            {
                case GnssRoverComponentId.CinterionEU3E:
                case GnssRoverComponentId.CinterionEU3P:
                    {
                        commandLine += "^SDPORT=3;";
                        commandLine += "^SCFG=\"MEopMode/RM\",\"1\";";
                        commandLine += "^SCFG=\"MEShutdown/OnIgnition\",\"on\"";

                        // The expected line count grows by two for each chained command on top of
                        // the echo line: 1 + 2 * 3 = 7 here and 1 + 2 * 5 = 11 for PH8-P. Adding
                        // or removing a command changes the count by two.
                        messageCount = 7;
                        break;
                    }

                case GnssRoverComponentId.CinterionPH8P:
                    {
                        commandLine += "^SDPORT=6;";
                        commandLine += "^SCFG=\"MEopMode/PwrSave\",\"disabled\",\"0\",\"36000\";";
                        commandLine += "^SCFG=\"MEShutdown/OnIgnition\",\"on\";";
                        commandLine += "^SCFG=\"SAT/GTP\",\"+BIP\";"; // SIM Application Toolkit unsolicited response for Get Time zone
                        commandLine += "^SCFG=\"SAT/UTP\",\"+BIP\""; // SIM Application Toolkit unsolicited response for Get Local Time

                        messageCount = 11;
                        break;
                    }

                default:
                    {
                        // For an unknown component nothing is sent, and no change is reported.
                        return false;
                    }
            }

            string[] result = this.ATCommand(commandLine);
            if (result.Length != messageCount)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, commandLine);
            }

            // Verify that OK (result code) is returned
            return result[result.Length - 1] == "OK";
        }

        /// <summary>
        /// Verifies the current option configuration.
        /// </summary>
        /// <returns>A collection of GNSS Rover errors and their optional additonal information number.</returns>
        public Dictionary<string, int> VerifyOptions()
        {
            Dictionary<string, int> errors = new Dictionary<string, int>();
            return errors;
        }

        /// <summary>
        /// Initializes the object using the specified parameters.
        /// </summary>
        /// <param name="serialPort">The serial port used to communicate with the module.</param>
        /// <returns>Initialization status.</returns>
        public GnssRoverInitializeResult Initialize(SerialPort serialPort)
        {
            // Create new serial port
            switch (this.roverModel)
            {
                case GnssRoverModel.Gnss1TC: // Fall through
                case GnssRoverModel.Gnss1ST: this.serialPort = new SerialPortWrapper(serialPort);
                    break; // No RTS as this is not supported by serial port RS-232 driver
                default:
                    this.serialPort = new SerialPortWrapper(serialPort);
                    this.serialPort.Handshake = Handshake.RequestToSend;
                    break;
            }

            this.serialPort.ReadTimeout = (int)defaultTimeout.TotalMilliseconds;
            this.serialPort.WriteTimeout = 100;

            if (!this.serialPort.TryOpen())
            {
                return GnssRoverInitializeResult.NoConnection;
            }

            try
            {
                // Bytes left from before the open are dropped, so the first reply is not mixed
                // with old data.
                this.serialPort.DiscardInBuffer();
                this.serialPort.DiscardOutBuffer();
            }
            catch (IOException)
            {
                return GnssRoverInitializeResult.NoConnection;
            }
            catch (InvalidOperationException)
            {
                return GnssRoverInitializeResult.NoConnection;
            }

            // Creates the read thread and wait for it to signal start
            this.readThread = new Thread(this.ReadThread)
            {
                Name = this.GetType().Name + ".ReadThread",
                Priority = ThreadPriority.AboveNormal
            };
            // The read thread must run before any command, because only it delivers replies to
            // ATCommand. It sets waitThreadStart as its first step, and 1 s without that signal
            // ends setup.
            this.readThread.Start();
            if (!this.waitThreadStart.WaitOne(1000, false))
            {
                return GnssRoverInitializeResult.UnknownError;
            }

            try
            {
                // Get model and manufacturer
                string command = string.Empty;
                string[] result = new string[] { string.Empty };

                try
                {
                    // This is the first command, so ATCommand sends ATE first. That step can throw
                    // TimeoutException, hence the catch below.
                    command = "ATI1;^SQPORT;^SDPORT?";
                    result = this.ATCommand(command);
                }
                catch (GnssRoverException)
                {
                    return GnssRoverInitializeResult.UnknownError;
                }
                catch (TimeoutException)
                {
                    return GnssRoverInitializeResult.UnknownError;
                }

                // Twelve lines are expected. Indices 2 to 5, 7, 9 and 11 are read below, with OK
                // last.
                if (result.Length != 12 || result[11] != "OK")
                {
                    return GnssRoverInitializeResult.UnknownError;
                }

                this.manufacturer = result[2];
                this.model = result[3];
                this.softwareStatus = result[4];

                string[] values = result[5].Split(' ');
                if (values.Length > 1)
                {
                    this.applicationRevision = values[1];
                }

                CinterionInterface interfaceDescriptor = CinterionInterface.Unknown;
                // The first 9 characters, "^SQPORT: ", are dropped, leaving the interface name.
                switch (result[7].Remove(0, 9))
                {
                    case "Modem":
                        interfaceDescriptor = CinterionInterface.Modem;
                        break;

                    case "Application":
                        interfaceDescriptor = CinterionInterface.Application;
                        break;
                }

                switch (this.model)
                {
                    case "EU3-E":
                        this.component = GnssRoverComponentId.CinterionEU3E;
                        break;

                    case "EU3-P":
                        this.component = GnssRoverComponentId.CinterionEU3P;
                        break;

                    case "PH8-P":
                        this.component = GnssRoverComponentId.CinterionPH8P;
                        break;

                    default:
                        return GnssRoverInitializeResult.UnknownModule;
                }

                if (this.manufacturer != "Cinterion")
                {
                    return GnssRoverInitializeResult.UnknownModule;
                }

                if (interfaceDescriptor != CinterionInterface.Application)
                {
                    return GnssRoverInitializeResult.UnknownError;
                }

                // this.component must already be assigned, because the Component property returns
                // a default value for any component it does not know, and the version comparison
                // would then fail.
                switch (component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        if (!this.supportedEU3FirmwareVersions.Contains(this.Component.CurrentFirmwareVersion))
                        {
                            return GnssRoverInitializeResult.UnknownFirmware;
                        }

                        break;

                    case GnssRoverComponentId.CinterionPH8P:
                        if (!this.supportedPH8FirmwareVersions.Contains(this.Component.CurrentFirmwareVersion))
                        {
                            return GnssRoverInitializeResult.UnknownFirmware;
                        }

                        break;
                }

                // Check interface allocation
                if (result[9].Length == 10)
                {
                    // The ^SDPORT line must be exactly 10 characters, the 9-character "^SDPORT: "
                    // prefix and one digit, and that digit at index 9 is the allocation. EU3
                    // variants must report Usb, and PH8-P must report CdcAcm.
                    try
                    {
                        CinterionInterfaceAllocation interfaceAllocation = (CinterionInterfaceAllocation)byte.Parse(result[9][9].ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture);
                        switch (this.component)
                        {
                            case GnssRoverComponentId.CinterionEU3E:
                            case GnssRoverComponentId.CinterionEU3P:
                                if (interfaceAllocation != CinterionInterfaceAllocation.Usb)
                                {
                                    return GnssRoverInitializeResult.UnknownError;
                                }

                                break;

                            case GnssRoverComponentId.CinterionPH8P:
                                if (interfaceAllocation != CinterionInterfaceAllocation.CdcAcm)
                                {
                                    return GnssRoverInitializeResult.UnknownError;
                                }

                                break;
                        }
                    }
                    catch (FormatException)
                    {
                        return GnssRoverInitializeResult.UnknownError;
                    }
                }
                else
                {
                    return GnssRoverInitializeResult.UnknownError;
                }

                // Configure default settings
                LedFeatureMode ledMode = LedFeatureMode.Flash;
                byte ledModeFeature = 50;
                // ledModeFeature is 50, so the command reads AT^SLED=<mode>,50. At 0 the second
                // parameter would be left out.
                command = "AT^SLED=" + ((byte)ledMode) + (ledModeFeature > 0 ? ("," + ledModeFeature) : string.Empty);
                switch (this.component)
                {
                    case GnssRoverComponentId.CinterionEU3E:
                    case GnssRoverComponentId.CinterionEU3P:
                        command += ";^SPIO=0";
                        command += ";^SPIO=1";
                        break;
                }

                // Always include ^SCTM here after startup: In EU3-E without open port, it enables ignition shutdown
                // In PH8-P with open port it ends up as ^SCTM: (1) whereafter shutdown must be disabled with ^SSET
                command += ";^SCTM=0,1";

                // Always enable unsolicited registration status updates
                command += ";+CREG=1";
                command += ";^SSET=1"; // Disable shutdown

                try
                {
                    result = this.ATCommand(command);
                    if (result[result.Length - 1] != "OK")
                    {
                        return GnssRoverInitializeResult.SetupError;
                    }

                    this.imei = this.GetImei();
                    this.pinAuthentication = this.GetPinAuthentication();
                    // The ICCID is read only when the PIN state is known and is not Error.
                    if (this.pinAuthentication != UmtsPinAuthentication.Error && this.pinAuthentication != UmtsPinAuthentication.Unknown)
                    {
                        this.iccId = this.GetIccId();
                    }
                }
                catch (GnssRoverException)
                {
                    return GnssRoverInitializeResult.SetupError;
                }
                catch (TimeoutException)
                {
                    return GnssRoverInitializeResult.SetupError;
                }

                this.initialized = true;

                return GnssRoverInitializeResult.Ok;
            }
            catch (IOException)
            {
                return GnssRoverInitializeResult.NoConnection;
            }
            catch (UnauthorizedAccessException)
            {
                return GnssRoverInitializeResult.NoConnection;
            }
        }

        /// <summary>
        /// Requests a restart of the module.
        /// </summary>
        public void Reset()
        {
            string command = "AT+CFUN=1,1";
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Selects the desired network.
        /// </summary>
        /// <param name="network">The network to select.</param>
        public void SelectNetwork(UmtsNetwork network)
        {
            this.PinAuthenticationCheck();

            // No pin authentication == Not ready == no need to select network
            string command = "AT+COPS=1,2," + network.Identification + ',' + ((int)network.RadioAccessTechnology);
            // The "AT+COPS=1," prefix is what gives this command the 3-minute span in ATCommand
            // and ReadData.
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Sets the value of the specified GPIO pin.
        /// </summary>
        /// <param name="gpioNumber">The GPIO pin to set its value.</param>
        /// <param name="value"><c>true</c> to set the pin high; otherwise, <c>false</c>.</param>
        /// <returns><c>true</c> if the value is set successfully; otherwise, <c>false</c>.</returns>
        public bool SetGpioPin(GpioPin gpioNumber, bool value)
        {
            if (this.gpioPinDirection[(byte)gpioNumber] != GpioPinDirection.Output)
            {
                throw new ArgumentException("GPIO" + (((byte)gpioNumber) + 1) + "must be configured as output.");
            }

            string command = "AT^SSIO=" + ((byte)gpioNumber) + "," + ((value) ? "1" : "0");
            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return result[2] == "OK";
        }

        /// <summary>
        /// Configures the specified GPIO pin configurations.
        /// </summary>
        /// <param name="configurations">GPIO pins to configure.</param>
        /// <returns><c>true</c> if specified pin has been reconfigured; otherwise, <c>false</c>.</returns>
        public bool SetGpioPinConfiguration(params GpioPinConfiguration[] configurations)
        {
            // Every entry is checked before anything is sent, so one pin that is already
            // configured rejects the whole call and the module is left untouched. A pin must be
            // set to Disabled before it can take a new direction.
            foreach (GpioPinConfiguration configuration in configurations)
            {
                if ((configuration.Direction != GpioPinDirection.Disabled) && (this.gpioPinDirection[(byte)configuration.Pin] != GpioPinDirection.Disabled))
                {
                    throw new ArgumentException("GPIO" + (((byte)configuration.Pin) + 1) + "must be disabled before reconfiguration.");
                }
            }

            string command = "AT";
            foreach (GpioPinConfiguration configuration in configurations)
            {
                // Disabling a pin that is already disabled adds nothing. If every entry is like
                // that, the command is just "AT", and its OK still makes the method return true.
                if (configuration.Direction == GpioPinDirection.Disabled)
                {
                    if (this.gpioPinDirection[(byte)configuration.Pin] != GpioPinDirection.Disabled)
                    {
                        command = command + "^SCPIN=0," + ((byte)configuration.Pin) + ";";
                    }
                }
                else
                {
                    command = command + "^SCPIN=1," + ((byte)configuration.Pin) + "," + ((byte)configuration.Direction) + "," + (configuration.InitialValue ? "1" : "0") + ";";
                }
            }

            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            if (result[2] != "OK")
            {
                return false;
            }

            // The local direction table is updated only after OK. GetGpioPin, SetGpioPin and the
            // monitor methods check against it. Pins index a 10-entry list, so values above 9
            // throw ArgumentOutOfRangeException.
            foreach (GpioPinConfiguration configuration in configurations)
            {
                this.gpioPinDirection[(byte)configuration.Pin] = configuration.Direction;
            }

            return true;
        }

        /// <summary>
        /// Changes SIM card PIN authentication.
        /// </summary>
        /// <param name="oldPin">The currently set PIN for the SIM card.</param>
        /// <param name="newPin">The new PIN for the SIM card.</param>
        public void ChangePinAuthentication(string oldPin, string newPin)
        {
            this.PinAuthenticationCheck();
            string command = "AT+CPWD=\"SC\",\"" + SanitizeParameter(oldPin) + "\",\"" + SanitizeParameter(newPin) + "\"";
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Gets the PIN authentication enabled status.
        /// </summary>
        /// <returns><c>true</c> if enabled; otherwise, <c>false</c>.</returns>
        public bool GetPinAuthenticationEnabled()
        {
            this.PinAuthenticationCheck();
            string command = "AT+CLCK=\"SC\",2";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // The state is the last character of the line, so "+CLCK: 1" means enabled.
            return result[2][result[2].Length - 1] == '1';
        }

        /// <summary>
        /// Enables PIN authentication.
        /// </summary>
        /// <param name="pin">The current SIM card PIN.</param>
        public void EnablePinAuthentication(string pin)
        {
            this.PinAuthenticationCheck();
            string command = "AT+CLCK=\"SC\",1,\"" + SanitizeParameter(pin) + "\"";
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Disables PIN authentication.
        /// </summary>
        /// <param name="pin">The current SIM card PIN.</param>
        public void DisablePinAuthentication(string pin)
        {
            this.PinAuthenticationCheck();
            string command = "AT+CLCK=\"SC\",0,\"" + SanitizeParameter(pin) + "\"";
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Verifies SIM card PIN or PUK.
        /// </summary>
        /// <param name="pin">The SIM card PIN to verify.</param>
        /// <param name="puk">The SIM card PUK to verify. Provide empty string if verifying PIN instead of PUK.</param>
        /// <returns><c>true</c> if SIM card PIN verification completed; otherwise, <c>false</c>.</returns>
        public bool SetPinAuthentication(string pin, string puk)
        {
            string command = string.Empty;
            // puk must not be null. An empty puk sends the PIN alone; otherwise the PUK goes first
            // and the PIN second.
            if (puk.Length != 0)
            {
                command += "AT+CPIN=\"" + SanitizeParameter(puk) + "\",\"" + SanitizeParameter(pin) + "\"";
            }
            else
            {
                command += "AT+CPIN=\"" + SanitizeParameter(pin) + "\"";
            }

            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            if (result[2] == "ERROR")
            {
                this.pinAuthentication = this.GetPinAuthentication();
                throw new UmtsPinAuthenticationException("Wrong PIN or PUK provided.", this.pinAuthentication);
            }

            if (result[2] != "OK")
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // No more interaction is possible until authentication is complete
            HighResolutionTimer pinTimer = new HighResolutionTimer(pinTimeout);
            // The watchdog gets the full 30 s span of the PIN wait. For Gnss1TC and Gnss1ST the
            // read thread reports Disconnected once it alarms.
            this.watchdog = new HighResolutionTimer(pinTimer.Timeout);
            // simDataReady changes only on a ^SSIM URC, so a READY received earlier ends this wait
            // at once. A set wait event returns false without refreshing pinAuthentication. No
            // READY within 30 s throws TimeoutException.
            while (!this.simDataReady)
            {
                if (pinTimer.Alarm)
                {
                    throw new TimeoutException("Could not read SIM card.");
                }

                if (this.wait.WaitOne(50, false))
                {
                    return false;
                }
            }

            this.pinAuthentication = this.GetPinAuthentication();
            return true;
        }

        /// <summary>
        /// Sets the packet data protocol context.
        /// </summary>
        /// <param name="packetDataProtocolContext">The <see cref="PacketDataProtocolContext"/> to set.</param>
        public void SetPacketDataProtocolContext(PacketDataProtocolContext packetDataProtocolContext)
        {
            this.PinAuthenticationCheck();
            string command =
                "AT+CGDCONT=" + packetDataProtocolContext.PacketDataProtocolContextIdentifier + ",\"" +
                packetDataProtocolContext.PacketDataProtocolType + "\",\"" +
                SanitizeParameter(packetDataProtocolContext.AccessPointName) + "\",\"" +
                packetDataProtocolContext.PacketDataProtocolAddress + "\"," +
                packetDataProtocolContext.DataCompression + ',' +
                packetDataProtocolContext.HeaderCompression;
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Gets information about the current cell the module is using.
        /// </summary>
        /// <returns><see cref="UmtsCellInformation"/> of the current cell the module is using.</returns>
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.UInt32.ToString", Justification = "FxCop wrongfully reports missing use of CultureInfo.InvariantCulture.")]
        [SuppressMessage("Microsoft.Globalization", "CA1305:SpecifyIFormatProvider", MessageId = "System.UInt16.ToString", Justification = "FxCop wrongfully reports missing use of CultureInfo.InvariantCulture.")]
        public UmtsCellInformation GetServingCell()
        {
            string command = "AT^SMONI";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string[] values = result[2].Split(',');
            if (values[0].EndsWith("3G", StringComparison.Ordinal))
            {
                // The channel number becomes hertz at 200 000 Hz per step, so 10700 gives 2 140
                // 000 000 Hz. A 3G line needs at least 9 fields and a 2G line at least 7. Anything
                // else returns the default value.
                if (values.Length > 8)
                {
                    // This command does not return frequency, which is converted from UARFCN
                    return new UmtsCellInformation(
                        UmtsNetworkRadioAccessTechnology.Umts,
                        ((uint)uint.Parse(values[1], NumberStyles.Integer, CultureInfo.InvariantCulture) * 200000),
                        values[5],
                        values[6],
                        ushort.Parse(values[7], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                        int.Parse(values[8], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                }
            }
            else if (values[0].EndsWith("2G", StringComparison.Ordinal))
            {
                if (values.Length > 6)
                {
                    // ARFCN 62 gives 890 + 0.2 * 62 = 902.4 MHz, passed on as roughly 902 400 000
                    // Hz after the truncating cast.
                    return new UmtsCellInformation(
                        UmtsNetworkRadioAccessTechnology.Gsm,
                        (uint)(ArfcnToFrequency(ushort.Parse(values[1], NumberStyles.Integer, CultureInfo.InvariantCulture)) * 1000000), // MHz converted to Hz
                        values[3],
                        values[4],
                        ushort.Parse(values[5], NumberStyles.HexNumber, CultureInfo.InvariantCulture),
                        int.Parse(values[6], NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                }
            }

            return default(UmtsCellInformation);
        }

        /// <summary>
        /// Retrieves the SIM card network location.
        /// </summary>
        /// <returns>A <see cref="UmtsNetworkLocation"/> describing the SIM network location.</returns>
        public UmtsNetworkLocation GetSimNetworkLocation()
        {
            this.PinAuthenticationCheck();
            string command = "AT+CRSM=176,28542,0,0,11";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string[] values = result[2].Split(',');
            if ((values.Length != 3) || (values[2].Length != 24))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // For a slice "21F354ABCD", mnc takes characters 1, 0 and 3 to give "123". lac takes
            // characters 5 and 4 to give "45" and appends character 2 only when it is not 'F', so
            // "216354ABCD" gives "456". cellId parses "ABCD" as hex, 43981. The data field must be
            // exactly 24 characters, quotes included.
            string mcc = values[2].Substring(9, 10);
            string mnc = new string(new char[] { mcc[1], mcc[0], mcc[3] });
            string lac = new string(new char[] { mcc[5], mcc[4] });
            if (mcc[2] != 'F')
            {
                lac += mcc[2];
            }

            ushort cellId = ushort.Parse(mcc.Substring(6, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return new UmtsNetworkLocation(mnc, lac, cellId);
        }

        /// <summary>
        /// Retrieves the currently set language preference LOCI or PLMNwAcT.
        /// </summary>
        /// <returns>Returns list of cultures indicating user language preferences if the respective file
        /// is found and contain valid language preferences; otherwise list is empty.</returns>
        public ReadOnlyCollection<CultureInfo> GetLanguagePreference()
        {
            string command = "AT+CRSM=176,12037";
            string[] result = this.ATCommand(command);
            if (result.Length == 0)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // An ERROR on the first read switches to the second file. There, an ERROR at either
            // step returns an empty list instead of throwing.
            if (result[result.Length - 1] == "ERROR")
            {
                // LOCI was not found, try PLMNwAcT
                command = "AT+CRSM=192,28421";
                result = this.ATCommand(command);
                if (result[result.Length - 1] == "ERROR")
                {
                    return new ReadOnlyCollection<CultureInfo>(new Collection<CultureInfo>());
                }

                if (result.Length != 5)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                }

                string[] locidata = result[2].Split(',');
                locidata[2] = locidata[2].Substring(1, locidata[2].Length - 2);

                // The hex pair at offsets 6 and 7 of the first reply's data, quotes removed,
                // becomes the read length of the next command.
                byte length = byte.Parse(locidata[2].Substring(6, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                command = "AT+CRSM=176,28421,0,0," + length.ToString(CultureInfo.InvariantCulture);
                result = this.ATCommand(command);
                if (result[result.Length - 1] == "ERROR")
                {
                    return new ReadOnlyCollection<CultureInfo>(new Collection<CultureInfo>());
                }

                if (result.Length != 5)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                }

                locidata = result[2].Split(',');
                locidata[2] = locidata[2].Substring(1, locidata[2].Length - 2);

                Dictionary<byte, CultureInfo> languageDictionary = new Dictionary<byte, CultureInfo>
                {
                    { 0, new CultureInfo("DE") },
                    { 1, new CultureInfo("EN") },
                    { 2, new CultureInfo("IT") },
                    { 3, new CultureInfo("FR") },
                    { 4, new CultureInfo("ES") },
                    { 5, new CultureInfo("NL") },
                    { 6, new CultureInfo("SV") },
                    { 7, new CultureInfo("DA") },
                    { 8, new CultureInfo("PT") },
                    { 9, new CultureInfo("FI") },
                    { 10, new CultureInfo("NO") },
                    { 11, new CultureInfo("EL") },
                    { 12, new CultureInfo("TR") },
                    { 13, new CultureInfo("HU") },
                    { 14, new CultureInfo("PL") },
                    { 32, new CultureInfo("CS") },
                    { 33, new CultureInfo("HE") },
                    { 34, new CultureInfo("AR") },
                    { 35, new CultureInfo("RU") },
                    { 36, new CultureInfo("IS") }
                };

                Collection<CultureInfo> cultures = new Collection<CultureInfo> { };
                // Each byte is one language number looked up in the table above, and numbers not
                // listed, such as FF, are skipped. So "01FF03" yields EN, then FR.
                for (int i = 0; i < locidata[2].Length; i += 2)
                {
                    byte languageNumber = byte.Parse(locidata[2].Substring(i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    if (languageDictionary.ContainsKey(languageNumber))
                    {
                        cultures.Add(languageDictionary[languageNumber]);
                    }
                }

                return new ReadOnlyCollection<CultureInfo>(cultures);
            }
            else if (result.Length == 5 && result[4] == "OK")
            {
                // LOCI was found
                Collection<CultureInfo> cultures = new Collection<CultureInfo> { };
                string[] locidata = result[2].Split(',');
                locidata[2] = locidata[2].Substring(1, locidata[2].Length - 2);
                // Every 4 hex characters are two ASCII letters forming a culture name, so "656E"
                // becomes "en", and FFFF ends the list. A pair that names no culture makes
                // CultureInfo throw CultureNotFoundException.
                for (int i = 0; i < locidata[2].Length; i += 4)
                {
                    string transfer = locidata[2].Substring(i, 4);
                    if (transfer.Equals("FFFF", StringComparison.Ordinal))
                    {
                        break;
                    }

                    char first = (char)byte.Parse(transfer.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    char second = (char)byte.Parse(transfer.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                    cultures.Add(new CultureInfo(new string(new char[] { first, second })));
                }

                return new ReadOnlyCollection<CultureInfo>(cultures);
            }

            throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
        }

        /// <summary>
        /// Restores factory default settings, disregards unsaved changes.
        /// </summary>
        public void FactoryDefaults()
        {
            this.PinAuthenticationCheck();
            string command = "AT&F";
            string[] result = this.ATCommand(command);
            if ((result.Length != 3) || (result[2] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }
        }

        /// <summary>
        /// Sends the specified command to the remote device and
        /// returns the lines of the response.
        /// </summary>
        /// <param name="command">The <c>AT</c> command to send to the remote device.</param>
        /// <returns>The received reply lines.</returns>
        internal string[] ATCommand(string command)
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // Echo has to be on. ReadData recognises a command reply only by the echoed line
            // starting with "AT", and every reply index in this class assumes the echo sits at
            // index 0. The flag starts true, so the first command of a session sends ATE first,
            // and any +CGREG URC sets it again.
            if (this.enableEchoRequired)
            {
                this.EnableEcho();
                this.enableEchoRequired = false;
            }

            // commandReply is cleared before the write. The read thread publishes a new list only
            // when a reply is complete, and the loop below polls for it every 20 ms.
            this.commandReply = null;
            this.serialPort.NewLine = "\r";

            // PIN and PUK values are not written to the log
            string logCommand = command;
            // The log keeps the command up to "=" and appends "***", so AT+CPIN="..." is logged as
            // AT+CPIN=***. The same test masks the echo line of the logged reply at the end.
            // AT+CLCK queries that carry no PIN are masked as well.
            if (command.StartsWith("AT+CPIN=", StringComparison.Ordinal) || command.StartsWith("AT+CPWD=", StringComparison.Ordinal) || command.StartsWith("AT+CLCK=", StringComparison.Ordinal))
            {
                logCommand = command.Substring(0, command.IndexOf('=') + 1) + "***";
            }

            this.logWriter.WriteLine(logCommand);
            try
            {
                this.serialPort.WriteLine(command);
            }
            catch (IOException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UmtsModule, command);
            }
            catch (InvalidOperationException exception)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, exception, GnssRoverComponent.UmtsModule, command);
            }

            // A few cases of network param modification may take notably a lot longer than other commands
            HighResolutionTimer commandTimer = null;
            if (command.StartsWith("AT+COPS=?", StringComparison.Ordinal) || command.StartsWith("AT+COPS=1,", StringComparison.Ordinal))
            {
                // Only network search (AT+COPS=?) and manual selection (AT+COPS=1,...) get the
                // 3-minute span. AT+COPS=0 and AT+COPS? keep 5 s. ReadData tests the same two
                // prefixes, so both places must change together.
                commandTimer = new HighResolutionTimer(networkTimeout);
            }
            else
            {
                commandTimer = new HighResolutionTimer(defaultTimeout);
            }

            // Each command replaces the watchdog with a fresh timer of its own span, so the read
            // thread measures silence against the command now running.
            this.watchdog = new HighResolutionTimer(commandTimer.Timeout);

            // Note commandReply is set by a separate thread
            while (this.commandReply == null)
            {
                if (this.wait.WaitOne(20, false))
                {
                    return new string[] { };
                }

                if (commandTimer.Alarm)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, new TimeoutException(Strings.ResponseTimeout + ' ' + commandTimer.Timeout.ToString()), GnssRoverComponent.UmtsModule, command);
                }
            }

            // After a complete reply the caller still pauses 100 ms before returning. A stop
            // signal during that pause, as in the loop above, returns an empty array, which the
            // length checks in callers reject.
            if (this.wait.WaitOne(100, false))
            {
                return new string[] { };
            }

            List<string> logReply = new List<string>(this.commandReply);
            if ((logReply.Count > 0) && (logCommand != command))
            {
                logReply[0] = logCommand;
            }

            this.logWriter.Write(logReply);
            return this.commandReply.ToArray();
        }

        /// <summary>
        /// Converts the given ARFCN into the corresponding frequency.
        /// </summary>
        /// <param name="arfcn">The absolute radio frequency channel number to convert.</param>
        /// <returns>Returns the corresponding frequency in MHz if ARFCN is valid; otherwise, returns NaN.</returns>
        private static double ArfcnToFrequency(ushort arfcn)
        {
            // GSM
            if (arfcn <= 124)
            {
                return 890 + (0.2 * arfcn);
            }

            // GSM 850
            if (arfcn <= 251)
            {
                return 824.2 + (0.2 * (arfcn - 128));
            }

            if (arfcn <= 293)
            {
                return 450.6 + (0.2 * (arfcn - 259));
            }

            if (arfcn <= 340)
            {
                return 479 + (0.2 * (arfcn - 306));
            }

            if (arfcn <= 511)
            {
                return 747.2 + (0.2 * (arfcn - 438));
            }

            if (arfcn <= 885)
            {
                // 512 gives 1710.2 MHz and 885 gives 1710.2 + 0.2 * 373 = 1784.8 MHz.
                return 1710.2 + (0.2 * (arfcn - 512));
            }

            if (arfcn <= 1023)
            {
                // Channels 975 to 1023 lie just below channel 0, so 975 gives 890 + 0.2 * (975 -
                // 1024) = 880.2 MHz. Values above 1023 give NaN.
                return 890 + (0.2 * (arfcn - 1024));
            }

            return double.NaN;
        }

        /// <summary>
        /// Removes characters that would end a quoted AT command parameter.
        /// </summary>
        /// <param name="value">The parameter value.</param>
        /// <returns>The value without quotes and line terminators.</returns>
        private static string SanitizeParameter(string value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            // null becomes empty. Quotes, CR and LF are removed, so a value cannot close its
            // quoted parameter or end the command line: 12"34 becomes 1234.
            return value.Replace("\"", string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
        }

        /// <summary>
        /// Throws exception if pin authorization is not successful.
        /// </summary>
        /// <exception cref="UmtsPinAuthenticationException">If pin authentication is not set to <c>UmtsPinAuthentication.Ready</c>.</exception>
        private void PinAuthenticationCheck()
        {
            if (this.pinAuthentication != UmtsPinAuthentication.Ready)
            {
                // Only the cached state is checked, and nothing is sent to the module.
                throw new UmtsPinAuthenticationException("This command requires successful PIN authentication.", this.pinAuthentication);
            }
        }

        /// <summary>
        /// Changes the monitor state of the specified GPIO pins.
        /// </summary>
        /// <param name="enable">If <c>true</c>, pins are monitored; otherwise, monitor is disabled.</param>
        /// <param name="gpioNumbers">GPIO pins to monitor.</param>
        /// <returns><c>true</c> if state has been changed for specified pins; otherwise, <c>false</c>.</returns>
        private bool ChangeGpioPinMonitor(bool enable, params GpioPin[] gpioNumbers)
        {
            foreach (GpioPin gpioNumber in gpioNumbers)
            {
                if (this.gpioPinDirection[(byte)gpioNumber] != GpioPinDirection.Input)
                {
                    throw new ArgumentException("GPIO" + (((byte)gpioNumber) + 1) + " must be configured as input before enabling monitor.");
                }
            }

            string command = "AT";
            foreach (GpioPin gpioNumber in gpioNumbers)
            {
                // An empty pin list sends a bare "AT", whose OK returns true.
                command = command + "^SCPOL=" + (enable ? "1" : "0") + "," + ((byte)gpioNumber) + ";";
            }

            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return result[2] == "OK";
        }

        /// <summary>
        /// Disables the specified ADC monitor.
        /// </summary>
        /// <param name="adcNumber">The ADC to disable the monitor for.</param>
        /// <returns><c>true</c> if ADC monitor disabled; otherwise, <c>false</c>.</returns>
        private bool DisableAdcMonitor(AdcPin adcNumber)
        {
            string command = "AT^SRADC=" + ((byte)adcNumber) + ",0";
            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return result[2] == "OK";
        }

        /// <summary>
        /// Releases all resources used by this <see cref="Cinterion"/>.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to releases only unmanaged resources.</param>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            // The order matters. The read thread is signalled and joined while the wait event is
            // still open, since the thread blocks on that event. Only then is the event closed and
            // the port disposed.
            this.waitThreadStart.Close();
            this.ReadThreadJoin();
            this.wait.Close();

            if (this.serialPort != null)
            {
                if (this.serialPort.IsOpen)
                {
                    try
                    {
                        this.serialPort.Dispose();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

            if (!disposing)
            {
                this.readThread = null;
                this.serialPort = null;
            }

            this.logWriter.Dispose();
            if (!disposing)
            {
                this.logWriter = null;
            }

            this.disposed = true;
        }

        /// <summary>
        /// Enables echo.
        /// </summary>
        /// <returns><c>true</c> if completed; or <c>false</c> if communication canceled.</returns>
        private bool EnableEcho()
        {
            if (this.serialPort == null)
            {
                return false;
            }

            string command = "ATE";
            this.commandReply = null;
            this.serialPort.NewLine = "\r";

            this.logWriter.WriteLine(command);
            this.enablingEcho = true;
            this.serialPort.WriteLine(command);

            HighResolutionTimer commandTimer = new HighResolutionTimer(defaultTimeout);
            this.watchdog = new HighResolutionTimer(commandTimer.Timeout);

            // Note commandReply is set by a separate thread
            while (this.commandReply == null)
            {
                if (this.wait.WaitOne(20, false))
                {
                    return false;
                }

                if (commandTimer.Alarm)
                {
                    throw new TimeoutException();
                }
            }

            this.logWriter.Write(this.commandReply);

            // Make sure module has time to return from interrupt as the reply might be identical
            // to reply to this request (echo).
            if (this.wait.WaitOne(100, false))
            {
                return false;
            }

            if (this.commandReply.Count != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return this.commandReply[2] == "OK";
        }

        /// <summary>
        /// Configures the module to monitor GPRS network registration changes.
        /// </summary>
        /// <returns><c>true</c> if monitor enabled successfully; otherwase returns <c>false</c>.</returns>
        private bool EnableGprsNetworkRegistrationMonitor()
        {
            string command = "AT+CGREG=1";
            string[] result = this.ATCommand(command);
            if (result.Length != 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            return result[2] == "OK";
        }

        /// <summary>
        /// Requests the ICCID from the SIM card.
        /// </summary>
        /// <returns>Returns the ICCID of the SIM card if ICCID is found; otherwise, <c>String.Empty</c>.</returns>
        private string GetIccId()
        {
            string command = "AT+CRSM=176,12258,0,0,10";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string[] values = result[2].Split(',');
            if (values.Length == 3)
            {
                string iccid = values[2].Replace("\"", string.Empty);
                StringBuilder builder = new StringBuilder();
                // The digits of each pair are swapped, so "981032547698" becomes "890123456789".
                // Trailing 'F' characters are then removed.
                for (int i = 0; i < iccid.Length; i += 2)
                {
                    builder.Append(iccid[i + 1]);
                    builder.Append(iccid[i]);
                }

                while (builder[builder.Length - 1] == 'F')
                {
                    builder.Remove(builder.Length - 1, 1);
                }

                return builder.ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves the IMEI of the module.
        /// </summary>
        /// <returns>A module specific IMEI.</returns>
        private string GetImei()
        {
            string command = "AT+CGSN";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string imei = result[2];
            // The digits are grouped 2-6-6-1, so "123456789012345" becomes "12-345678-901234-5".
            // Each Insert counts the dashes already added, hence 9 and 16. A reply of fewer than
            // 14 characters makes Insert throw ArgumentOutOfRangeException.
            return imei.Insert(2, "-").Insert(9, "-").Insert(16, "-");
        }

        /// <summary>
        /// Retrieves the IMSI of the module.
        /// </summary>
        /// <returns>A module specific IMSI.</returns>
        private string GetImsi()
        {
            // SIM might not respond on first attempt
            for (int attempt = 0; attempt < 10; attempt++)
            {
                string command = "AT+CIMI";
                string[] result = this.ATCommand(command);
                // Fewer than three lines throws at once. An ERROR reply is retried.
                if (result.Length < 3)
                {
                    throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
                }

                if (result[2] != "ERROR")
                {
                    return result[2];
                }

                // There are ten tries one second apart, about ten seconds plus command time. After
                // that the IMSI is left empty.
                Thread.Sleep(1000);
            }

            return string.Empty;
        }

        /// <summary>
        /// Retrieves module own numbers.
        /// </summary>
        /// <returns>A collection of strings containing module numbers.</returns>
        private Collection<string> GetOwnNumbers()
        {
            string command = "AT+CNUM";
            string[] result = this.ATCommand(command);
            if (result.Length < 3)
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            if (result[result.Length - 1] != "OK")
            {
                return new Collection<string>();
            }

            if (result.Length >= 5)
            {
                List<string> numbers = new List<string>();
                // Lines between the echo block and the closing blank and OK are number entries.
                // The number is the second-to-last comma field, so +CNUM: "","+123456",145 gives
                // +123456.
                for (int i = 2; i < result.Length - 2; i++)
                {
                    string[] valueset = result[i].Split(',');
                    if (valueset.Length >= 2)
                    {
                        numbers.Add(valueset[valueset.Length - 2].Replace("\"", string.Empty));
                    }
                }

                return new Collection<string>(numbers);
            }

            // An OK reply with no entry lines yields a collection holding one empty string, not an
            // empty collection.
            return new Collection<string>(new List<string>() { string.Empty });
        }

        /// <summary>
        /// Retrieves the current PIN authentication status.
        /// </summary>
        /// <returns>A <c>UmtsPinAuthentication.Unkown</c> if unknown status; otherwise, <c>UmtsPinAuthentication.None</c> or appropriate status.</returns>
        private UmtsPinAuthentication GetPinAuthentication()
        {
            string command = "AT+CPIN?";
            string[] result = this.ATCommand(command);
            if ((result.Length == 3) && (result[2] == "ERROR"))
            {
                return UmtsPinAuthentication.Error;
            }

            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            // An ERROR in the data position of a five-line reply is also mapped to Error.
            if (result[2] == "ERROR")
            {
                return UmtsPinAuthentication.Error;
            }

            // "+CPIN: " is 7 characters, and the rest of the line is the state word.
            switch (result[2].Remove(0, 7))
            {
                case "READY":
                    // A READY reply has side effects: the optional wait for ^SSIM READY, enabling
                    // +CGREG URCs, and refreshing imsi, ownNumbers and mobileNetworkCodeLength.
                    // The IMSI read alone can take about ten seconds while the SIM keeps answering
                    // ERROR. A set wait event ends the SIM wait early, and setup then continues.
                    if (this.selectSimInitialization)
                    {
                        // OK: No PIN required, but the SIM data must be already ready for initialization
                        HighResolutionTimer pinTimer = new HighResolutionTimer(pinTimeout);
                        while (!this.simDataReady)
                        {
                            if (pinTimer.Alarm)
                            {
                                throw new TimeoutException("Could not read SIM card.");
                            }

                            if (this.wait.WaitOne(50, false))
                            {
                                break;
                            }
                        }
                    }

                    // Enable status monitoring
                    this.EnableGprsNetworkRegistrationMonitor();

                    // Get dynamic information
                    this.imsi = this.GetImsi();
                    this.ownNumbers = this.GetOwnNumbers();
                    this.mobileNetworkCodeLength = this.GetMobileNetworkCodeLength();
                    return UmtsPinAuthentication.Ready;

                case "SIM PIN":
                    return UmtsPinAuthentication.SimPin;

                case "SIM PUK":
                    return UmtsPinAuthentication.SimPuk;

                case "SIM PIN2":
                    return UmtsPinAuthentication.SimPin2;

                case "SIM PUK2":
                    return UmtsPinAuthentication.SimPuk2;

                default:
                    return UmtsPinAuthentication.Unknown;
            }
        }

        /// <summary>
        /// Gets the length of the Mobile Network Code (MNC).
        /// </summary>
        /// <returns>Length of the MNC.</returns>
        private byte GetMobileNetworkCodeLength()
        {
            // AD (Administrative data) 4 bytes, byte 4 = Length of MNC
            string command = "AT+CRSM=176,28589,0,0,4";
            string[] result = this.ATCommand(command);
            if ((result.Length != 5) || (result[4] != "OK"))
            {
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.UmtsModule, command);
            }

            string[] values = result[2].Split(',');
            if (!values[0].EndsWith("144", StringComparison.Ordinal) || (values.Length < 3) || (values[2].Length != 10))
            {
                return 2;
            }

            // values[2] still has its quotes, so the hex pair of the fourth byte starts at 1 + 2 *
            // 3 = 7. A first field not ending in 144, or a data field that is not 10 characters
            // long, falls back to a length of 2.
            return byte.Parse(values[2].Substring(7, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses an Un-Requested Command.
        /// </summary>
        /// <param name="urc">The Un-Requested Command (URC) to parse.</param>
        private void ParseUrc(string[] urc)
        {
            try
            {
                // URCs too short for their case are skipped by the length checks. Overflow,
                // argument and index errors during parsing drop the URC without a callback.
                switch (urc[0])
                {
                    case "^SSIM":
                        if (urc.Length < 2)
                        {
                            break;
                        }

                        // simDataReady follows the last ^SSIM URC: READY sets it, and any other
                        // word clears it. Both PIN waits poll this flag.
                        this.simDataReady = urc[1] == "READY";
                        break;

                    case "+CGREG":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        if (this.internetRegistrationChangedCallback != null)
                        {
                            this.internetRegistrationChangedCallback((UmtsNetworkRegistration)byte.Parse(urc[2], NumberStyles.Number, CultureInfo.InvariantCulture));
                        }

                        // Any +CGREG URC makes the next ATCommand send ATE before its own command.
                        this.enableEchoRequired = true;
                        break;

                    case "+CREG":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        if (this.networkRegistrationChangedCallback != null)
                        {
                            this.networkRegistrationChangedCallback((UmtsNetworkRegistration)byte.Parse(urc[2], NumberStyles.Number, CultureInfo.InvariantCulture));
                        }

                        break;

                    case "^SBC":
                        if (urc.Length < 3)
                        {
                            break;
                        }

                        // This exception is not among those caught below, so it leaves ParseUrc
                        // and ReadData and reaches the read thread, whose loop does not catch it
                        // either.
                        throw new GnssRoverException("Unsafe operating conditions detected. Please shut down immediately.", GnssRoverComponent.UmtsModule, urc[2]);

                    case "^SCPOL":
                        if (urc.Length < 4)
                        {
                            break;
                        }

                        break;

                    case "^SRADC":
                        if (urc.Length < 5)
                        {
                            break;
                        }

                        break;
                }
            }
            catch (OverflowException)
            {
            }
            catch (ArgumentException)
            {
            }
            catch (IndexOutOfRangeException)
            {
            }
        }
        
        /// <summary>
        /// Reads the LF-terminated data delivered by the module.
        /// </summary>
        private void ReadData()
        {
            do
            {
                string response = string.Empty;
                do
                {
                    try
                    {
                        response = this.serialPort.ReadLine();
                    }
                    catch (TimeoutException)
                    {
                        return;
                    }

                    // Compensate for CRLF if last byte was command terminator only
                    if (response.Length > 0)
                    {
                        // While idle, NewLine is CR, so the LF of each CR LF pair is left at the
                        // front of the next line. It is removed here, and a line that was only
                        // that LF becomes empty and is skipped by the loop condition.
                        if (response[0] == '\n')
                        {
                            response = response.Remove(0, 1);
                        }
                    }
                }
                while (response.Length == 0);

                // Enable echo trigger, expected to be invite to continue reading
                if (response == "OK" && this.enablingEcho)
                {
                    // While ATE is pending, the first OK is taken as its reply and a three-line
                    // reply is built for it. With echo off, no line starting with "AT" comes back
                    // for this command. Only such a line opens a normal reply below, so without
                    // this branch the OK would be dropped and EnableEcho would time out.
                    this.enablingEcho = false;
                    this.commandReply = new List<string>
                    {
                         "ATE",
                         string.Empty,
                         "OK"
                    };
                    break;
                }

                // Lines not starting with '+', '^' or "AT" are ignored. The outer loop keeps
                // reading while bytes are waiting, and any ReadLine timeout returns to the read
                // thread.
                switch (response[0])
                {
                    case '+':
                    case '^':
                        // URC
                        this.logWriter.WriteLine(response);

                        // Flush the LF of the URC
                        this.serialPort.ReadByte();
                        // Splitting on colon, space and comma leaves an empty entry inside ": ".
                        // So "+CREG: 5" becomes {"+CREG", "", "5"} with the value at index 2,
                        // while "^SSIM READY" gives {"^SSIM", "READY"}.
                        this.ParseUrc(response.Split(new char[] { ':', ' ', ',' }));
                        break;

                    case 'A':
                        if (!response.StartsWith("AT", StringComparison.Ordinal))
                        {
                            break;
                        }

                        // AT COMMAND REPLY
                        // Reply to LF is CR LF,
                        // OK reply is terminated with CR LF,
                        // But expected reply in some cases is single LF that depends on modem processing time and ignorance of CR,
                        // So change terminator to <CR LF> so we can catch individual LF between command OK and actual reply
                        List<string> commands = new List<string>(new string[] { response });
                        this.serialPort.NewLine = "\r\n";
                        // Collection ends only at a bare "OK" or "ERROR" line. Any other last line
                        // ends it through the ReadLine timeout, which returns without setting
                        // commandReply, so the waiting ATCommand then times out.
                        do
                        {
                            // Network operations can take a long time
                            if (response.StartsWith("AT+COPS=?", StringComparison.Ordinal) || response.StartsWith("AT+COPS=1,", StringComparison.Ordinal))
                            {
                                // For network search and manual selection the reader waits here
                                // for bytes, up to networkTimeout. Otherwise the next ReadLine
                                // would give up after the 5 s ReadTimeout and return before the
                                // reply arrives. A set wait event ends the read at once.
                                HighResolutionTimer commandTimer = new HighResolutionTimer(networkTimeout);
                                this.watchdog = new HighResolutionTimer(commandTimer.Timeout);
                                while (this.serialPort.BytesToRead == 0)
                                {
                                    if (commandTimer.Alarm)
                                    {
                                        return;
                                    }

                                    // Timeout if stopping
                                    if (this.wait.WaitOne(100, false))
                                    {
                                        return;
                                    }
                                }
                            }

                            try
                            {
                                response = this.serialPort.ReadLine();
                            }
                            catch (TimeoutException)
                            {
                                return;
                            }

                            commands.Add(response);
                        }
                        while ((response != "OK") && (response != "ERROR"));

                        // NewLine goes back to CR before the reply is published, so the next echo
                        // or URC is again split at CR.
                        this.serialPort.NewLine = "\r";
                        this.commandReply = new List<string>(commands);
                        break;
                }
            }
            while (this.serialPort.BytesToRead > 0);
        }

        /// <summary>
        /// The module receive thread function.
        /// </summary>
        private void ReadThread()
        {
            // Signal thread start is complete
            this.waitThreadStart.Set();
            while (true)
            {
                switch (this.roverModel)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        // For Gnss1TC and Gnss1ST, Disconnected is reported on every pass while
                        // the watchdog alarm holds, about every 50 ms. Connected is reported
                        // whenever bytes are waiting. connectionStatusCallback must then be
                        // non-null; a null one throws NullReferenceException, which the loop
                        // catches before a 500 ms pause.
                        if (this.watchdog.Alarm)
                        {
                            this.connectionStatusCallback(GnssRoverComponent.UmtsModule, GnssRoverConnectionStatus.Disconnected);
                        }

                        break;
                }

                try
                {
                    // A closed port is retried every 500 ms, and its buffers are cleared only
                    // after a successful open.
                    if (!this.serialPort.IsOpen)
                    {
                        if (!this.serialPort.TryOpen())
                        {
                            if (this.wait.WaitOne(500, false))
                            {
                                return;
                            }

                            continue;
                        }

                        // Delete stale content as soon as initialization is done and there is a chance that
                        // the port is actually good
                        this.serialPort.DiscardInBuffer();
                        this.serialPort.DiscardOutBuffer();
                    }

                    if (this.serialPort.BytesToRead > 0)
                    {
                        switch (this.roverModel)
                        {
                            case GnssRoverModel.Gnss1TC:
                            case GnssRoverModel.Gnss1ST:
                                this.connectionStatusCallback(GnssRoverComponent.UmtsModule, GnssRoverConnectionStatus.Connected);
                                this.watchdog.Reset();
                                break;
                        }

                        this.ReadData();
                    }

                    if (this.wait.WaitOne(50, false))
                    {
                        return;
                    }
                }
                catch (IOException)
                {
                    if (this.wait.WaitOne(500, false))
                    {
                        return;
                    }
                }
                catch (NullReferenceException)
                {
                    if (this.wait.WaitOne(500, false))
                    {
                        return;
                    }
                }
                catch (InvalidOperationException)
                {
                    if (this.wait.WaitOne(500, false))
                    {
                        return;
                    }
                }
                catch (UnauthorizedAccessException)
                {
                    if (this.wait.WaitOne(500, false))
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Wait for thread termination. This is called to handle uninitialized threads.
        /// </summary>
        private void ReadThreadJoin()
        {
            if (this.readThread == null)
            {
                return;
            }

            this.wait.Set();
            // readThread is null when Initialize ended before creating it. Setting wait makes the
            // thread's next WaitOne return true, so it leaves its loop.
            this.readThread.Join();
        }

        /// <summary>
        /// Waits until module has completed initialization.
        /// </summary>
        /// <param name="serialPortName">Port name to listen.</param>
        /// <returns><c>true</c> if serial port startup completed successfully.</returns>
        public static bool WaitForSystemStart(string serialPortName)
        {
            // Serial port takes typically ~6 seconds to finish startup. Returning earlier may cause issues with P/N 1211150-0C2 hardware prototypes
            HighResolutionTimer startupTimer = new HighResolutionTimer(TimeSpan.FromMinutes(1));

            // Only this thread is using this object
            AutoResetEvent wait = new AutoResetEvent(false);
            using (SerialPort serialPort = new SerialPort(serialPortName, 115200))
            {
                serialPort.Handshake = Handshake.RequestToSend;
                serialPort.ReadTimeout = 5000;
                serialPort.NewLine = "\r\n";

                serialPort.Open();

                // Should receive ^SYSSTART first
                string message = string.Empty;
                do
                {
                    try
                    {
                        // At least two bytes must be waiting before a line is read, and the
                        // one-minute timer is checked only in this polling loop. Read errors and
                        // timeouts are ignored until a line equals ^SYSSTART.
                        while (serialPort.BytesToRead < 2)
                        {
                            if (wait.WaitOne(50, false))
                            {
                                return false;
                            }

                            if (startupTimer.Alarm)
                            {
                                return false;
                            }
                        }

                        message = serialPort.ReadLine();
                    }
                    catch (IOException)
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
                while (message != "^SYSSTART");
            }

            return true;
        }

        /// <summary>
        /// Gets the port names of available Cinterion generic USB ports with the specified interface allocation descriptor.
        /// </summary>
        /// <param name="interfaceDescriptor">The descriptor of the interface to get serial port names for.</param>
        /// <returns>The port names available with the given interface allocation descriptor, or empty <c>ReadOnlyCollection</c> if not found.</returns>
        public static ReadOnlyCollection<string> GetSerialPortNames(CinterionInterface interfaceDescriptor)
        {
            byte? interfaceNumber = null;
            switch (interfaceDescriptor)
            {
                case CinterionInterface.Application:
                    // Cinterion identifies the AT port as USB interface 0, but also allocates two CDC ACM instances pointing to the same AT interface.
                    // It does not seem possible to directly open these ports for communication, so resort to searching for AT ports on interface 0 or 2.
                    interfaceNumber = 0;
                    break;

                case CinterionInterface.Modem:
                    interfaceNumber = 2;
                    break;

                default:
                    throw new NotSupportedException();
            }

            const ushort IdVendor = 0x1e2d;
            const ushort IdProduct1 = 0x0051; // EU3-E and 3G
            const ushort IdProduct2 = 0x0052; // PH8-P
            const ushort IdProduct3 = 0x0054; // PH8-P
            List<UsbDevice> usbDevicesAvailable = new List<UsbDevice>();
            usbDevicesAvailable.AddRange(Motherboard.UsbDevice.GetUsbDevices(IdVendor, IdProduct1, interfaceNumber));
            usbDevicesAvailable.AddRange(Motherboard.UsbDevice.GetUsbDevices(IdVendor, IdProduct2, interfaceNumber));

            // No default interface for IdProduct3
            if (interfaceDescriptor == CinterionInterface.Modem)
            {
                // IdProduct3 is searched without an interface number, and only for Modem.
                usbDevicesAvailable.AddRange(Motherboard.UsbDevice.GetUsbDevices(IdVendor, IdProduct3));
            }

            // Note this is just raw interface, can not be compatible as is
            Collection<string> portNames = new Collection<string>();
            foreach (UsbDevice device in usbDevicesAvailable)
            {
                // Devices without a port name are left out.
                if (device.PortName.Length > 0)
                {
                    portNames.Add(device.PortName);
                }
            }

            return new ReadOnlyCollection<string>(portNames);
        }

        /// <summary>
        /// Configures the the USB interface selection of the Cinterion module.
        /// </summary>
        /// <param name="serialPort">The serial port for the module AT communication.</param>
        /// <param name="allocation">The <see cref="CinterionInterfaceAllocation"/> to set.</param>
        /// <returns><c>true</c> if the interface selection was done; otherwise, <c>false</c>.</returns>
        public static bool ConfigureInterface(ISerialPort serialPort, CinterionInterfaceAllocation allocation)
        {
            const string Failed = "Failed configuring interface allocation.";
            const string Success = "Successfully configured interface allocation.";

            // Cold start penalty
            serialPort.ReadTimeout = (int)defaultTimeout.TotalMilliseconds;
            serialPort.WriteTimeout = 100;

            // The method opens the port itself, so a port that is already open is refused.
            if (serialPort.IsOpen)
            {
                return false;
            }

            try
            {
                if (!serialPort.TryOpen())
                {
                    return false;
                }

                // It should not take much time for reply to arrive to this command
                serialPort.NewLine = "\r";
                // ATE, a short pause and the two discards clear its echo and OK, so the reply
                // below holds only the query's lines.
                serialPort.WriteLine("ATE");
                System.Threading.Thread.Sleep(100);
                serialPort.DiscardInBuffer();
                serialPort.DiscardOutBuffer();

                // Check present allocation (get terminator is CR instead of CR LF)
                Collection<string> result = Cinterion.ATCommand(serialPort, "ATI;+CGSN;^SQPORT;^SDPORT?");
                // Fields are counted back from the final OK, so extra lines at the start do not
                // shift them. The serial number gets the same 2-6-6-1 grouping as GetImei. The
                // allocation is the number after the space in the third line from the end.
                if (result.Count >= 12 && result[result.Count - 1] == "OK")
                {
                    string serialNumber = result[result.Count - 7];
                    serialNumber = serialNumber.Insert(2, "-").Insert(9, "-").Insert(16, "-");
                    CinterionInterfaceAllocation presentAllocation;
                    try
                    {
                        presentAllocation = (CinterionInterfaceAllocation)(int.Parse(result[result.Count - 3].Split(' ')[1], CultureInfo.InvariantCulture));
                    }
                    catch (FormatException)
                    {
                        return false;
                    }
                    catch (OverflowException)
                    {
                        return false;
                    }

                    Dictionary<string, string> notes = new Dictionary<string, string>();
                    notes.Add("Component", result[result.Count - 11] + ' ' + result[result.Count - 10]);
                    notes.Add("Serial number", serialNumber);
                    notes.Add("Firmware version", result[result.Count - 9].Split(' ')[1]);
                    notes.Add("Interface", result[result.Count - 5].Split(' ')[1]);
                    notes.Add("Allocation", presentAllocation.ToString());
                    result = Cinterion.ATCommand(serialPort, "AT^SDPORT=" + ((int)allocation));
                    bool success = result.Count > 0 && result[result.Count - 1] == "OK";
                    notes.Add("Result", success ? Success : Failed);
                    GnssRover.Log(GnssRoverError.InterfaceAllocationReset, notes);
                    return success;
                }
                else
                {
                    return false;
                }
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (IndexOutOfRangeException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a command to the port specified, and returns any reply received.
        /// </summary>
        /// <returns>The reply from the port.</returns>
        /// <param name="serialPort">The port to send the command to.</param>
        /// <param name="command">The command to send to the port.</param>
        private static Collection<string> ATCommand(ISerialPort serialPort, string command)
        {
            serialPort.NewLine = "\r";
            serialPort.WriteLine(command);

            serialPort.NewLine = "\r\n";
            HighResolutionTimer commandTimer = new HighResolutionTimer(defaultTimeout);
            Collection<string> response = new Collection<string>();

            // Wait for reply
            while (true)
            {
                // Minimum execution interval as modem takes time to respond, or the whole reply may not be received using blocking reads
                new AutoResetEvent(false).WaitOne(100, false);

                while (serialPort.BytesToRead > 0)
                {
                    response.Add(serialPort.ReadLine());
                }

                // Only a final OK returns. A reply ending in ERROR keeps polling until the 5 s
                // timer throws TimeoutException, which ConfigureInterface turns into false.
                if ((response.Count > 0) && (response[response.Count - 1] == "OK"))
                {
                    return response;
                }

                if (commandTimer.Alarm)
                {
                    throw new TimeoutException();
                }
            }
        }
    }
}
