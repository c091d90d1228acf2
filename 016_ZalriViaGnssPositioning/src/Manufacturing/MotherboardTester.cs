using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZalriVia.GnssPositioning.CellularModule;
using ZalriVia.GnssPositioning.Motherboard;

namespace ZalriVia.GnssPositioning.Manufacturing
{
    /// <summary>
    /// Defines methods used to test the motherboard for a GNSS rover and provides logic for manipulation of GNSS rover's power state and information retrieval.
    /// </summary>
    public sealed class MotherboardTester : IDisposable
    {
        /// <summary>
        /// Static, so the static mode-switch methods and every instance share one lock and only one
        /// hardware sequence runs at a time in the process. Monitor locks are re-entrant, so a
        /// method holding it may call another method that takes it on the same thread.
        /// </summary>
        private static readonly object HardwareAccessLock = new object();
        private string cellularModuleApplicationPortName = string.Empty;
        private Controller controller;
        private bool disposed;
        private FtdiDeviceInformationCollection ftdiInterfaces;
        private bool isInitialized;
        private Mems mems;
        /// <summary>
        /// Nothing shown ever signals this event, so WaitOne in Shutdown always runs to its full
        /// timeout.
        /// </summary>
        private System.Threading.AutoResetEvent wait = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Initializes a new instance of the <see cref="MotherboardTester"/> class.
        /// </summary>
        public MotherboardTester()
        {
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="MotherboardTester"/> class.
        /// </summary>
        ~MotherboardTester()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Occurs when a Inertial Measurement Unit (IMU) has data available.
        /// </summary>
        public event EventHandler<MemsDataReceivedEventArgs> MemsDataReceived;

        /// <summary>
        /// Gets a value specifying the Hardware Version of the GNSS rover's motherboard.
        /// </summary>
        /// <value>The Hardware Version of the GNSS rover's motherboard or 0 if Unknown.</value>
        public byte HardwareVersion
        {
            get
            {
                this.InitializationCheck();

                return controller.HardwareVersion;
            }
        }

        /// <summary>
        /// Gets value the current firmware version of the GNSS rover's motherboard.
        /// </summary>
        /// <value>A string containing current firmware version information.</value>
        public string FirmwareVersion
        {
            get
            {
                this.InitializationCheck();

                return controller.Component.CurrentFirmwareVersion;
            }
        }

        /// <summary>
        /// Gets a collection of GNSS rover hardware errors detected during initialization. Useful for diagnosis of system failures during GNSS rover initialization.
        /// </summary>
        /// <value>The ICollection instance containing hardware errors detected during initialization.</value>
        public ICollection<GnssRoverHardwareError> InitializationHardwareErrors
        {
            get
            {
                this.InitializationCheck();

                return controller.InitializationHardwareErrors;
            }
        }

        /// <summary>
        /// Sets the automatic firmware upgrade mode for the GNSS rover's motherboard.
        /// </summary>
        /// <returns>The port name of the firmware update interface if successful, otherwise string.Empty.</returns>
        public static string EnterFirmwareUpdateMode()
        {
            lock (HardwareAccessLock)
            {
                FtdiDeviceInformationCollection ftdiInfo = Ftdi.GetDevices();

                // Without the single-channel chip there is no way to drive the reset and boot
                // pins, so nothing is touched.
                if (ftdiInfo[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2].Count == 0)
                {
                    return string.Empty;
                }

                using (Ftdi ftdi = new Ftdi(ftdiInfo[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2][0]))
                {
                    ftdi.Open();
                    ftdi.EnableGpio();
                    // Only these pins become outputs; every pin state in the sequence below is
                    // written through this mask.
                    ftdi.OutputMask = FtdiGpioPins.Low0 | FtdiGpioPins.Low1 | FtdiGpioPins.Low2 | FtdiGpioPins.Low3 | FtdiGpioPins.High0;

                    // Pin states are applied in this order, each held for about 50 ms. The last
                    // entry is the state the board is left in, with reset low and the bootloader
                    // selected, so reordering or dropping entries changes the mode the board ends
                    // up in.
                    Collection<FtdiGpioPins> gpio = new Collection<FtdiGpioPins>
                    {
                        FtdiGpioPins.ResetDownHpUpRun,
                        FtdiGpioPins.ResetDownHpDownRun,
                        FtdiGpioPins.ResetDownHpDownBootloader,
                        FtdiGpioPins.ResetDownHpUpBootloader,
                        FtdiGpioPins.ResetDownHpDownBootloader
                    };

                    // The event is local and never set, so WaitOne acts only as a 50 ms pause
                    // between pin states.
                    using (System.Threading.ManualResetEvent m = new System.Threading.ManualResetEvent(false))
                    {
                        foreach (FtdiGpioPins v in gpio)
                        {
                            ftdi.SetOutput(v);

                            if (m.WaitOne(50, false))
                            {
                                return string.Empty;
                            }
                        }
                    }

                    // Leaves the pins as set when the handle is disposed; a reset on dispose would
                    // undo the bootloader state just entered.
                    ftdi.ResetOnDispose = false;
                }

                // The port comes from the device list read before the pin sequence, not from a
                // fresh enumeration.
                return ftdiInfo[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['D'].PortName;
            }
        }

        /// <summary>
        /// Resets the GNSS rover's motherboard.
        /// </summary>
        public static void ExitFirmwareUpdateMode()
        {
            lock (HardwareAccessLock)
            {
                FtdiDeviceInformationCollection ftdiInfo = Ftdi.GetDevices();

                if (ftdiInfo[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2].Count == 0)
                {
                    return;
                }

                using (Ftdi ftdi = new Ftdi(ftdiInfo[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2][0]))
                {
                    ftdi.Open();
                    // Nothing is written to the pins; the reset that leaves update mode happens
                    // when the using block disposes the handle.
                    ftdi.ResetOnDispose = true;
                }
            }
        }

        /// <summary>
        /// Gets a collection containing descriptions of all USB devices known be in use by the GNSS rover.
        /// </summary>
        /// <returns> The ICollection instance containing descriptions of all USB devices known be in use by the GNSS rover. </returns>
        public static ICollection<UsbDevice> GetUsbDevices()
        {
            List<UsbDevice> list = new List<UsbDevice>();
            // 0x403 is FTDI's USB vendor ID. Results are appended in call order and duplicates are
            // not removed.
            list.AddRange(UsbDevice.GetUsbDevices(0x403, 0x8470));
            list.AddRange(UsbDevice.GetUsbDevices(0x1E2D, 0x54));
            list.AddRange(UsbDevice.GetUsbDevices(0x1E2D, 0x61, 0));
            list.AddRange(UsbDevice.GetUsbDevices(0x403, 0x8471, 0));
            list.AddRange(UsbDevice.GetUsbDevices(0x403, 0x8472, 0));
            list.AddRange(UsbDevice.GetUsbDevices(0x403, 0x8473));

            return list;
        }

        /// <summary>
        /// Configures the specified serial port for use as a USB interface to the Cinterion PLS8-E cellular module. Calling this method will force a cellular module and controller power cycle. As this operation writes to the EEPROM on the cellular module, calling this method should be used sparingly, as the memory can only go through a limited number of write cycles.
        /// </summary>
        /// <param name="portName">The serial port that is able to communicate with the cellular module.</param>
        /// <returns>True if the operation was a success, otherwise false.</returns>
        public static bool ConfigureCinterionPls8EServiceInterfaces(string portName)
        {
            // The port is disposed as soon as ConfigureInterface returns, whether it succeeds or
            // fails.
            using (System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort(portName, 115200))
            {
                return Cinterion.ConfigureInterface(serialPort, CinterionInterfaceAllocation.Usb);
            }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Initializes the GNSS rover and tests communication with the necessary devices. Must be called before any other method. The GNSS rover will be in shutdown with current in sleep mode.
        /// </summary>
        /// <returns>A GnssRoverInitializeError value indicating the initialization error, if any.</returns>
        public GnssRoverInitializeError Initialize()
        {
            lock (HardwareAccessLock)
            {
                try
                {
                    this.ftdiInterfaces = Ftdi.GetDevices();
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    return GnssRoverInitializeError.DriverError;
                }

                // Checked before the count test, so two attached rovers report MultipleRovers
                // rather than a count mismatch.
                if (this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0].MultipleDevices)
                {
                    return GnssRoverInitializeError.MultipleRovers;
                }

                if (this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0].Count == 0)
                {
                    return GnssRoverInitializeError.RoverNotFound;
                }

                // Only the first interface's description is checked, with an ordinal,
                // case-sensitive prefix match.
                if (!this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0][0].Description.StartsWith("ZalriVia GNSS-2ST", System.StringComparison.Ordinal))
                {
                    return GnssRoverInitializeError.UnknownModule;
                }

                // A complete board shows two four-channel chips and one single-channel chip. Any
                // other count means an unknown or partly enumerated module.
                if (this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0].Count != 4 || this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1].Count != 4 || this.ftdiInterfaces[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2].Count != 1)
                {
                    return GnssRoverInitializeError.UnknownModule;
                }

                // Initialize the controller in the Motherboard
                this.controller = new Controller(this.ftdiInterfaces[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2][0]);
                System.IO.Ports.SerialPort serialPort = null;

                try
                {
                    serialPort = new System.IO.Ports.SerialPort(this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['D'].PortName);
                }
                catch
                {
                    if (serialPort != null)
                    {
                        serialPort.Dispose();
                    }

                    throw;
                }

                // The port is handed to the controller and is not disposed here.
                GnssRoverInitializeError error = this.controller.Initialize(serialPort);

                // HardwareError still counts as initialized, so the tester stays usable for
                // diagnosis through InitializationHardwareErrors. Any other error returns with
                // isInitialized false and skips the IMU and cellular setup.
                if (error == GnssRoverInitializeError.None || error == GnssRoverInitializeError.HardwareError)
                {
                    this.isInitialized = true;
                }
                else
                {
                    return error;
                }

                // The IMU starts only after the controller is up. Its callback raises
                // MemsDataReceived.
                this.mems = new Mems(this.MemsDataReceivedCallback, null);
                System.IO.Ports.SerialPort memsPort = null;

                try
                {
                    memsPort = new System.IO.Ports.SerialPort(this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['C'].PortName);
                }
                catch
                {
                    if (memsPort != null)
                    {
                        memsPort.Dispose();
                    }

                    throw;
                }

                this.mems.Initialize(memsPort);

                // Channel B of the second four-channel chip is the cellular module's application
                // port; GetSimInformation and SelectSimLocation open it by this name.
                this.cellularModuleApplicationPortName = this.ftdiInterfaces[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['B'].PortName;

                // Reached only with None or HardwareError.
                return error;
            }
        }

        /// <summary>
        /// Retrieves the serial number of the GNSS rover and verifies communication with the appropriate system components.
        /// </summary>
        /// <returns>
        /// A string containing the unique serial number of the GNSS rover.
        /// </returns>
        public string GetSerialNumber()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.GetSerialNumber();
            }
        }

        /// <summary>
        /// Retrieves the GNSS rover temperature sensor status.
        /// </summary>
        /// <returns>
        /// A GnssRoverTemperatures instance.
        /// </returns>
        public GnssRoverTemperatures GetTemperatures()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.GetTemperatures();
            }
        }

        /// <summary>
        /// Retrieves the GNSS rover voltage sensor status.
        /// </summary>
        /// <returns>
        /// A GnssRoverVoltages instance.
        /// </returns>
        public GnssRoverVoltages GetVoltages()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.GetVoltages();
            }
        }

        /// <summary>
        /// Retrieves the GNSS rover battery voltage sensor, charging status flags, and the charge error flag. Charge error is sometimes used to
        /// provide additional information about the battery condition and batteries which cannot be charged for some reason.
        /// </summary>
        /// <returns>
        /// A GnssRoverBatteryStatus instance.
        /// </returns>
        public GnssRoverBatteryStatus GetBatteryStatus()
        {
            // The status is read first and then rebuilt with the full and charge-error flags. All
            // three reads happen under one lock, so no other hardware call runs between them.
            GnssRoverBatteryStatus result;

            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                result = this.controller.GetBatteryStatus();
                result = new GnssRoverBatteryStatus(result.Data, this.controller.GetBatteryFull(), this.controller.GetBatteryChargeError());
            }

            return result;
        }

        /// <summary>
        /// Sets the green LED's state.
        /// </summary>
        /// <param name="enabled">Set to True to enable the green LED, otherwise set to False.</param>
        public void SetGreenLed(bool enabled)
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.SetGreenLed(enabled);
            }
        }

        /// <summary>
        /// Sets the red LED's state.
        /// </summary>
        /// <param name="enabled">Set to True to enable the red LED, otherwise set to False.</param>
        public void SetRedLed(bool enabled)
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.SetRedLed(enabled);
            }
        }

        /// <summary>
        /// Enables or disables the LEDs.
        /// </summary>
        /// <param name="enabled">Set to True to enable the LEDs, otherwise set to False.</param>
        public void EnableLed(bool enabled)
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.EnableLed(enabled);
            }
        }
        
        /// <summary>
        /// Retrieves the ICCID of the rover's SIM. If the rover does not have a SIM currently active in the embedded or
        /// optional locations, than this method will select the embedded SIM and then retrieve the ICCID.
        /// </summary>
        /// <returns>
        /// A SimInformation instance.
        /// </returns>
        public SimInformation GetSimInformation()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                using (System.IO.Ports.SerialPort serialPort = new System.IO.Ports.SerialPort(this.cellularModuleApplicationPortName, 115200))
                using (Cinterion cellularModule = new Cinterion(null, null, null, null, GnssRoverModel.Gnss2ST))
                {
                    // If the embedded SIM is not active, it is selected before the module is
                    // initialized. SelectSimLocation takes the same lock again on this thread and
                    // waits for the module to restart.
                    if (this.controller.SimActive != SimLocation.Embedded)
                    {
                        cellularModule.SelectSimInitialization = true;
                        this.SelectSimLocation(SimLocation.Embedded);
                    }

                    GnssRoverInitializeError error = cellularModule.Initialize(serialPort);

                    if (error != GnssRoverInitializeError.None)
                    {
                        // On failure the ICCID is empty and the PIN flag is false.
                        return new SimInformation(this.controller.SimActive, error, string.Empty, false);
                    }

                    // The response to this command is not checked.
                    cellularModule.ATCommand("AT^SCFG=\"MEShutdown/OnIgnition\",\"on\"");

                    string resultIccId = cellularModule.IccId;

                    // True when the PIN state is anything but Ready, or when authentication is
                    // reported enabled. The second query runs only when the state is Ready.
                    bool isSimPinDisabled = cellularModule.PinAuthentication != SimPinAuthentication.Ready || cellularModule.GetIsSimPinAuthenticationEnabled();

                    return new SimInformation(this.controller.SimActive, error, resultIccId, isSimPinDisabled);
                }
            }
        }

        /// <summary>
        /// Puts the GNSS rover into shutdown mode.
        /// </summary>
        public void Shutdown()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.ShutdownWait();
                // Because the event is never signalled, this is a fixed 3.5 s pause. All other
                // hardware callers stay blocked on the lock for that time.
                this.wait.WaitOne(3500, false);
            }
        }
        
        /// <summary>
        /// Sets the serial number for the GNSS rover.
        /// </summary>
        /// <param name="serialNumber">The new serial number string.</param>
        public void SetSerialNumber(string serialNumber)
        {
            // The null check runs before the initialization check, while the length check runs
            // after it. An uninitialized tester therefore throws InvalidOperationException even
            // for a wrong length.
            if (serialNumber == null)
            {
                throw new ArgumentNullException(nameof(serialNumber));
            }

            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                // Only the length is enforced; the characters themselves are not checked.
                if (serialNumber.Length != 8)
                {
                    throw new ArgumentException("Serial number must be eight digits.", nameof(serialNumber));
                }

                this.controller.SetSerialNumber(serialNumber);
            }
        }

        /// <summary>
        /// Retrieves the GNSS rover's non-resetable hour meter value. The time accumulated here is the total hours of operation.
        /// </summary>
        /// <returns>
        /// A TimeSpan containing the GNSS rover's hour meter value.
        /// </returns>
        public TimeSpan GetHourMeter()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.GetHourMeter();
            }
        }

        /// <summary>
        /// Retrieves the GNSS rover's resetable hour meter value.
        /// </summary>
        /// <returns>
        /// A TimeSpan containing the GNSS rover's hour meter value.
        /// </returns>
        public TimeSpan GetResettableHourMeter()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.GetResetableHourMeter();
            }
        }
        
        /// <summary>
        /// Resets the GNSS rover's resetable hour meter value to 0.
        /// </summary>
        public void ResetHourMeter()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.ResetHourMeter();
            }
        }

        /// <summary>
        /// Sets the boost converter voltage of the motherboard to either the external boost voltage or 5 volts.
        /// </summary>
        /// <param name="voltage">The voltage should be of the ComputerVoltage type. It can be set ComputerVoltage.Boost or ComputerVoltage.FiveVolt voltage</param>
        public void SetComputerVoltage(ComputerVoltage voltage)
        {
            // Also rejects any integer cast to ComputerVoltage that is not one of these two
            // values.
            if (voltage != ComputerVoltage.FiveVolt && voltage != ComputerVoltage.Boost)
            {
                throw new ArgumentException("Unknown voltage.", nameof(voltage));
            }

            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.SetComputerVoltage(voltage);
            }
        }
        
        /// <summary>
        /// Sets the USB automatic firmware upgrade mode for the GNSS rover. The cellular module must be configured before calling this method.
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        public bool TestFirmwareUpgradeInterface()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                try
                {
                    // The cellular module is powered off before the upgrade is started. Only
                    // GnssRoverException maps to false; other exceptions propagate.
                    this.controller.PowerOff(GnssRoverComponent.CellularModule);
                    this.controller.FirmwareUpgrade(null, new string[] { string.Empty });
                }
                catch (GnssRoverException)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sets the Gyro calibration status.
        /// </summary>
        /// <returns>True if successful, otherwise false.</returns>
        public bool SetGyroCalibration()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.SetGyroCalibration();
            }
        }

        /// <summary>
        /// Gets the Gyro Autocalibration attempts remaining.
        /// </summary>
        /// <returns>Retrieved remaining autocalibration attempts.</returns>
        public byte GetGyroCalibrationRemainingAttempts()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                return this.controller.GetGyroCalibrationRemainingAttempts();
            }
        }

        /// <summary>
        /// Allows the on board microcontroller to be placed into a programming mode.
        /// </summary>
        public void EnableCypressEepromProgramming()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.EnableCypressEepromProgramming();
            }
        }

        /// <summary>
        /// Enables programming of the FTDI FT4232H and FT232H EEPROMs during the manufacturing process.
        /// </summary>
        public void EnableFtdiEepromProgramming()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();
                this.controller.EnableFtdiEepromProgramming();
            }
        }

        /// <summary>
        /// Selects one of two SIM slots and makes the SIM in that slot active.
        /// </summary>
        /// <param name="location">The SIM location to select as active.</param>
        public void SelectSimLocation(SimLocation location)
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                // Returns early when the slot is already active, so no restart wait happens.
                if (this.controller.SimActive == location)
                {
                    return;
                }

                // The hardware monitor is off only while the slot is switched and is turned back
                // on before waiting for the module.
                this.controller.DisableHardwareMonitor();
                this.controller.SelectSimLocation(location);
                this.controller.EnableHardwareMonitor();

                // Switching slots restarts the cellular module; this waits for it to report start
                // on the application port.
                if (!Cinterion.WaitForSystemStart(this.cellularModuleApplicationPortName))
                {
                    throw new GnssRoverException(ZalriVia.GnssPositioning.Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule);
                }
            }
        }

        /// <summary>
        /// Writes the current Serial number to the on-board FTDI FT4232H and FT232H devices. This method is intended only for manufacturing!
        /// </summary>
        public void WriteFtdiEepromSerialNumber()
        {
            lock (HardwareAccessLock)
            {
                this.InitializationCheck();

                byte[] serialNumber = System.Text.Encoding.ASCII.GetBytes(this.controller.GetSerialNumber());

                foreach (FtdiDeviceInformation info in this.ftdiInterfaces)
                {
                    // DeviceId packs vendor and product ID, for example 0x04038471 is vendor
                    // 0x0403 with product 0x8471, matching the IDs in GetUsbDevices.
                    if ((info.DeviceId != 0x04038471) && (info.DeviceId != 0x04038472) && (info.DeviceId != 0x04038473))
                    {
                        continue;
                    }

                    // On the multi-channel chips only channel A is written, so each chip's EEPROM
                    // is written once. Every 0x8473 entry passes.
                    if (info.Key != 'A' && info.DeviceId != 0x04038473)
                    {
                        continue;
                    }

                    // Opened by the index recorded during Initialize.
                    if (NativeMethods.FtdiOpen(info.Index, out IntPtr handle) != FtdiStatus.Ok)
                    {
                        throw new System.IO.IOException();
                    }

                    using (FtdiSafeHandle ftdi = new FtdiSafeHandle(handle))
                    {
                        // Read length and address of the serial number string
                        if (NativeMethods.FtdiReadEE(ftdi, 9u, out ushort lengthAndType) != FtdiStatus.Ok)
                        {
                            throw new System.IO.IOException();
                        }

                        // The high byte, halved and minus one, must equal the serial length. For
                        // example, 0x12 gives 18 / 2 = 9, minus 1 = 8 characters.
                        if (((((lengthAndType & 0xFF00) >> 8) >> 1) - 1) != serialNumber.Length)
                        {
                            throw new GnssRoverException(ZalriVia.GnssPositioning.Resources.Strings.WrongSerialNumberLength, GnssRoverComponent.Motherboard);
                        }

                        // The low byte halved is the word address of the string. The +1 below
                        // skips its first word, so each ASCII byte lands in its own 16-bit word.
                        ushort stringAddress = (ushort)((lengthAndType & 0xFF) >> 1);

                        for (uint j = 0; j < serialNumber.Length; j++)
                        {
                            if (NativeMethods.FtdiWriteEE(ftdi, stringAddress + j + 1, serialNumber[j]) != FtdiStatus.Ok)
                            {
                                throw new System.IO.IOException();
                            }
                        }

                        // Words 0 to 126 are re-read after the serial write so the checksum covers
                        // the new characters; it is stored in word 127.
                        ushort[] eepromData = new ushort[127];

                        for (uint j = 0; (j < eepromData.Length); j++)
                        {
                            if (NativeMethods.FtdiReadEE(ftdi, j, out eepromData[j]) != FtdiStatus.Ok)
                            {
                                throw new System.IO.IOException();
                            }
                        }

                        ushort calculatedChecksum = FtdiChecksum.Calculate(eepromData);

                        if (NativeMethods.FtdiWriteEE(ftdi, 127u, calculatedChecksum) != FtdiStatus.Ok)
                        {
                            throw new System.IO.IOException();
                        }
                    }
                }
            }
        }

        private void MemsDataReceivedCallback(MemsData data)
        {
            // Runs on whatever thread the IMU callback uses. With no subscribers nothing is
            // raised.
            this.MemsDataReceived?.Invoke(this, new MemsDataReceivedEventArgs(data));
        }

        /// <summary>
        /// Safe to call more than once. Both the explicit and finalizer paths dispose the
        /// controller, IMU and event; only the finalizer path also drops the references.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (this.controller != null)
            {
                this.controller.Dispose();
            }

            if (this.mems != null)
            {
                this.mems.Dispose();
            }

            if (this.wait != null)
            {
                this.wait.Close();
            }

            if (!disposing)
            {
                this.controller = null;
                this.mems = null;
                this.wait = null;
            }

            this.disposed = true;
        }

        private void InitializationCheck()
        {
            // isInitialized is set only by Initialize, after the controller reports None or
            // HardwareError.
            if (!this.isInitialized)
            {
                throw new System.InvalidOperationException(ZalriVia.GnssPositioning.Resources.Strings.UninitializedAccessExceptionMessage);
            }
        }
    }
}
