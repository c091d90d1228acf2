/*
 * Drives a motherboard controller over a serial port using a text command protocol. Each command
 * is written as a CRLF-terminated line, and the controller answers with "ACK\r\n" and then, for
 * queries, a fixed-length payload. Initialize must run first: it starts a background thread that
 * opens the port and signals readiness, then reads the firmware and hardware versions, the
 * hardware status and the active SIM. Device queries and actions go through Command, and some then
 * wait for further ACK/NCK lines through WaitForAcknowledge. A shared auto-reset event acts as the
 * stop signal for the background thread and for the polling loops in Command, WaitForAcknowledge,
 * AutoBaud and FirmwareUpgrade.
 */
namespace ZalriVia.GnssPositioning.Motherboard
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using System.IO.Ports;
  using System.Text;
  using System.Threading;

  internal class Controller : IDisposable, IGnssRoverComponent
  {
    /// <summary>
    /// Deadline shared by both polling phases of Command (the ACK and the payload), so a query gets
    /// 5 seconds in total, not 5 seconds per phase.
    /// </summary>
    private static TimeSpan defaultTimeout = TimeSpan.FromSeconds(5);

    /// <summary>
    /// Maps the "major.minor" text built by GetFirmwareVersion to a firmware descriptor. A version
    /// missing here makes Initialize return UnknownFirmware, and the keys are also reported through
    /// Component.
    /// </summary>
    private static IDictionary<string, ControllerFirmware> supportedFirmwareVersions = new Dictionary<string, ControllerFirmware>
    {
      { "1.22", ControllerFirmware.Firmware122 }, 
      { "1.23", ControllerFirmware.Firmware123 },
      { "1.24", ControllerFirmware.Firmware124 }
    };

    /// <summary>
    /// FTDI device used only by FirmwareUpgrade to drive GPIO pins. It is separate from the serial
    /// port that carries commands.
    /// </summary>
    private readonly FtdiDeviceInformation bootloaderControlInterface;

    /// <summary>
    /// Applied in Initialize. AutoBaud switches the port to 38400, so the reinitialize step at the
    /// end of FirmwareUpgrade is what restores this rate.
    /// </summary>
    private readonly int baudRate = 115200;

    /// <summary>
    /// Replaced in Initialize from supportedFirmwareVersions. PowerOff(component) compares it to
    /// refuse cellular power-off on firmware 1.22.
    /// </summary>
    private ControllerFirmware firmware = new ControllerFirmware();

    private string firmwareVersion = string.Empty;

    private bool disposed;

    /// <summary>
    /// Background thread that keeps the port open. FirmwareUpgrade and Dispose join it after
    /// signalling wait.
    /// </summary>
    private volatile Thread readThread;

    /// <summary>
    /// Starts empty and is replaced by the GetHardwareStatus result during Initialize.
    /// </summary>
    private volatile ICollection<GnssRoverHardwareError> initializationHardwareErrors = new GnssRoverHardwareError[] { };

    private SerialPort serialPort;
    /// <summary>
    /// Auto-reset stop signal: each Set releases one WaitOne and is then consumed. This is why
    /// Dispose keeps setting it until the read thread exits.
    /// </summary>
    private AutoResetEvent wait = new AutoResetEvent(false);

    /// <summary>
    /// Set by ReadThread once it has opened the port; Initialize waits up to 5 seconds on it before
    /// sending any command.
    /// </summary>
    private AutoResetEvent waitThreadStart = new AutoResetEvent(false);

    public Controller(FtdiDeviceInformation bootloaderControlInterface)
    {
      this.bootloaderControlInterface = bootloaderControlInterface;
    }

    ~Controller()
    {
      this.Dispose(false);
    }

    /// <summary>
    /// Read from the controller during Initialize and updated by SelectSimLocation once both of its
    /// acknowledgement stages succeed.
    /// </summary>
    public SimLocation SimActive { get; private set; } = SimLocation.Unknown;

    public string PortName
    {
      // Throws NullReferenceException until Initialize has assigned a port.
      get { return this.serialPort.PortName; }
    }

    public byte HardwareVersion { get; private set; }

    public bool IsInitialized { get; private set; }

    public GnssRoverComponentInformation Component
    {
      // Built fresh on each read. The firmware version stays empty until Initialize has read it.
      get { return new GnssRoverComponentInformation(GnssRoverComponentId.Unknown, string.Empty, string.Empty, this.firmwareVersion, supportedFirmwareVersions.Keys); }
    }

    public ICollection<GnssRoverHardwareError> InitializationHardwareErrors
    {
      get { return this.initializationHardwareErrors; }
    }

    public bool ConfigurePresets()
    {
      return true;
    }

    public IDictionary<string, int> VerifyOptions()
    {
      return new Dictionary<string, int>();
    }

    /// <summary>
    /// Stops the read thread, closes the command port, and pulses the bootloader control pins in
    /// two timed sequences, with an optional autobaud check between them. After a 5 second pause it
    /// reinitializes the controller on the same port. A Set of wait during any 50 ms step or during
    /// the pause makes the method return early without reinitializing.
    /// </summary>
    public void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileName)
    {
      // Stops and joins the read thread so it cannot reopen the port after the Close below, since
      // ReadThread opens any port it finds closed.
      this.wait.Set();

      this.readThread.Join();
      // Clears any leftover signal so the 50 ms holds below run their full time.
      this.wait.Reset();

      this.serialPort.Close();

      using (var ftdi = new Ftdi(this.bootloaderControlInterface))
      {
        ftdi.Open();
        ftdi.EnableGpio();
        // Only pins in this mask are driven by SetOutput; other bits of each pattern are dropped.
        ftdi.OutputMask = FtdiGpioPins.Low0 | FtdiGpioPins.Low1 | FtdiGpioPins.Low2 | FtdiGpioPins.Low3 | FtdiGpioPins.High0;

        // Each pattern is held for 50 ms before the next one, in the order listed.
        var trippleTap = new Collection<FtdiGpioPins>
        {
          (FtdiGpioPins)0xa0,
          (FtdiGpioPins)0x1a0,
          (FtdiGpioPins)0x120,
          (FtdiGpioPins)0x130,
          (FtdiGpioPins)0x120
        };

        foreach (var pin in trippleTap)
        {
          ftdi.SetOutput(pin);
          if (this.wait.WaitOne(50, false))
          {
            return;
          }
        }

        // Autobaud runs only when the first file name is empty. A false result, which AutoBaud
        // returns on the stop signal, raises GnssRoverException; autobaud failures surface as
        // IOException from AutoBaud itself.
        if (fileName[0].Length == 0 && !this.AutoBaud())
        {
          throw new GnssRoverException("Could not autobaud firmware upgrade interface.");
        }

        // Second sequence. Leaving the using block afterwards disposes Ftdi, which by default
        // resets the bit mode.
        var triggerUpgradeMode = new Collection<FtdiGpioPins>
        {
          (FtdiGpioPins)0x1a0,
          (FtdiGpioPins)0x1b0,
          (FtdiGpioPins)0x1a0,
          (FtdiGpioPins)0xa0
        };

        foreach (var pin in triggerUpgradeMode)
        {
          ftdi.SetOutput(pin);
          if (this.wait.WaitOne(50, false))
          {
            return;
          }
        }
      }

      // Gives the controller 5 seconds after the pin sequences before talking to it again; a stop
      // signal here cancels reinitialization.
      if (this.wait.WaitOne(5000, false))
      {
        return;
      }

      // New events replace the old ones before Initialize starts a new read thread.
      this.wait = new AutoResetEvent(false);
      this.waitThreadStart = new AutoResetEvent(false);
      // Any result other than None, including HardwareError, is reported as an exception.
      if (this.Initialize(this.serialPort) != GnssRoverInitializeError.None)
      {
        throw new GnssRoverException("Could not reinitialize controller.");
      }
    }

    /// <summary>
    /// Returns at the first failing step: port setup gives NoConnection, thread start UnknownError,
    /// a firmware query timeout UnknownResponse, then UnknownFirmware, then UnknownModule for a
    /// hardware version other than 3. IsInitialized becomes true once these checks pass, even when
    /// the hardware status lists errors and HardwareError is returned.
    /// </summary>
    public GnssRoverInitializeError Initialize(SerialPort serialPort)
    {
      this.serialPort = serialPort;

      try
      {
        // A null port makes these setters throw NullReferenceException, which maps to NoConnection
        // just like the port's own I/O errors.
        this.serialPort.ReadTimeout = 5000;
        this.serialPort.WriteTimeout = 100;
        this.serialPort.BaudRate = this.baudRate;
      }
      catch (NullReferenceException)
      {
        return GnssRoverInitializeError.NoConnection;
      }
      catch (System.IO.IOException)
      {
        return GnssRoverInitializeError.NoConnection;
      }
      catch (InvalidOperationException)
      {
        return GnssRoverInitializeError.NoConnection;
      }
      catch (UnauthorizedAccessException)
      {
        return GnssRoverInitializeError.NoConnection;
      }

      this.readThread = new Thread(this.ReadThread) { Name = this.GetType().Name + ".ReadThread", Priority = ThreadPriority.AboveNormal };
      this.readThread.Start();
      // Proceeds only after ReadThread has opened the port and signalled; otherwise no command is
      // sent.
      if (!this.waitThreadStart.WaitOne(5000, false))
      {
        return GnssRoverInitializeError.UnknownError;
      }

      try
      {
        this.firmwareVersion = this.GetFirmwareVersion();
      }
      catch (GnssRoverException ex)
      {
        if (ex.InnerException is TimeoutException)
        {
          return GnssRoverInitializeError.UnknownResponse;
        }

        throw;
      }
      
      if (!supportedFirmwareVersions.ContainsKey(this.firmwareVersion))
      {
        return GnssRoverInitializeError.UnknownFirmware;
      }
      else
      {
        this.firmware = supportedFirmwareVersions[this.firmwareVersion];
      }

      this.HardwareVersion = this.GetHardwareVersion();
      // GetHardwareVersion returns 0 for "??" or unparsable text, which also fails this check.
      if (this.HardwareVersion != 3)
      {
        return GnssRoverInitializeError.UnknownModule;
      }

      this.initializationHardwareErrors = this.GetHardwareStatus();
      // Copied only to count the errors; the stored collection is what
      // InitializationHardwareErrors returns.
      var intializationErrors = new List<GnssRoverHardwareError>(this.initializationHardwareErrors);

      this.SimActive = this.GetCellularSimActive();

      this.IsInitialized = true;

      if (intializationErrors.Count > 0)
      {
        return GnssRoverInitializeError.HardwareError;
      }

      return GnssRoverInitializeError.None;
    }

    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Reads the first four reply bytes as a big-endian 32-bit status and returns one
    /// GnssRoverHardwareError per set bit, lowest bit first. Example: bytes 00 00 01 02 give
    /// 0x00000102, producing the values 0x2 and 0x100. A zero status gives an empty collection.
    /// </summary>
    public ICollection<GnssRoverHardwareError> GetHardwareStatus()
    {
      var command = ".cn";
      byte replyLength = 6;
      var reply = this.Command(command, replyLength);
      uint statusCode =
        ((uint)reply[0] << 24) |
        ((uint)reply[1] << 16) |
        ((uint)reply[2] << 8) | 
        reply[3];

      var statusFlags = new Collection<GnssRoverHardwareError>();
      // Walks single-bit masks from 0x1 to 0x80000000. Shifting that last mask yields 0, which the
      // check below uses to end the loop.
      for (var i = 0x1u; i < uint.MaxValue; i <<= 1)
      {
        if (i == 0)
        {
          break;
        }

        if ((statusCode & i) == i)
        {
          statusFlags.Add((GnssRoverHardwareError)i);
        }
      }

      return statusFlags;
    }

    /// <summary>
    /// Sends the same ".ia" query as GetTemperatures and GetDateTime and hands the whole reply to
    /// GnssRoverBatteryStatus to decode.
    /// </summary>
    public GnssRoverBatteryStatus GetBatteryStatus()
    {
      var command = ".ia";
      byte replyLength = 28;
      var reply = this.Command(command, replyLength);
      return new GnssRoverBatteryStatus(reply);
    }

    /// <summary>
    /// Looks only at the first two bytes of the ".pb" reply. The pair 0,0 is reported here, while
    /// GetBatteryFull reports the pair 0,1.
    /// </summary>
    public bool GetBatteryChargeError()
    {
      var command = ".pb";
      byte replyLength = 5;
      var reply = this.Command(command, replyLength);
      return reply[0] == 0 && reply[1] == 0;
    }

    public bool GetBatteryFull()
    {
      var command = ".pb";
      byte replyLength = 5;
      var reply = this.Command(command, replyLength);
      return reply[0] == 0 && reply[1] == 1;
    }

    public GnssRoverTemperatures GetTemperatures()
    {
      var command = ".ia";
      byte replyLength = 28;
      var reply = this.Command(command, replyLength);
      return new GnssRoverTemperatures(reply);
    }

    /// <summary>
    /// Decodes six big-endian 16-bit fields from bytes 14 to 25 of the ".ia" reply, with the year
    /// counted from 2000. Values that do not form a valid date, such as a month of 13 (bytes 0x00
    /// 0x0D), yield DateTime.MinValue instead of an exception.
    /// </summary>
    public DateTime GetDateTime()
    {
      var command = ".ia";
      byte replyLength = 28;
      var reply = this.Command(command, replyLength);
      var year = (reply[14] << 8) + reply[15];
      var month = (reply[16] << 8) + reply[17];
      var day = (reply[18] << 8) + reply[19];
      var hour = (reply[20] << 8) + reply[21];
      var minute = (reply[22] << 8) + reply[23];
      var second = (reply[24] << 8) + reply[25];

      try
      {
        return new DateTime(year + 2000, month, day, hour, minute, second, DateTimeKind.Unspecified);
      }
      catch (ArgumentOutOfRangeException)
      {
        return DateTime.MinValue;
      }
    }

    public void SetDateTime(DateTime dateTime)
    {
      // Appends the year minus 2000, then month, day, hour, minute and second, each as two
      // invariant digits; for example, 9:05:07 ends the command with "090507". The year field
      // stays two digits only for years 2000 to 2099.
      var command = ".sc" + (dateTime.Year - 2000).ToString("D2", CultureInfo.InvariantCulture) + dateTime.Month.ToString("D2", CultureInfo.InvariantCulture) + dateTime.Day.ToString("D2", CultureInfo.InvariantCulture) + dateTime.Hour.ToString("D2", CultureInfo.InvariantCulture) + dateTime.Minute.ToString("D2", CultureInfo.InvariantCulture) + dateTime.Second.ToString("D2", CultureInfo.InvariantCulture);
      byte replyLength = 0;
      this.Command(command, replyLength);
      return;
    }

    public SimHolderStatus GetSimHolderStatus()
    {
      var command = ".ul";
      byte replyLength = 3;
      var reply = this.Command(command, replyLength);
      // Casts the first reply byte directly to SimHolderStatus.
      return (SimHolderStatus)reply[0];
    }

    public GnssRoverVoltages GetVoltages()
    {
      var commandForVoltages = ".va";
      byte replyLengthForVoltages = 34;
      var replyForVoltages = this.Command(commandForVoltages, replyLengthForVoltages);

      var commandForAmbientLight = ".ga";
      byte replyLengthForAmbientLight = 4;
      var ambientLightExceedsMaximum = false;
      // Only the first two ASCII characters of the ".ga" reply matter: "OK" leaves the flag false,
      // "NG" sets it, and anything else throws.
      var lightResponse = Encoding.ASCII.GetString(this.Command(commandForAmbientLight, replyLengthForAmbientLight), 0, replyLengthForAmbientLight).Substring(0, 2);
      if (lightResponse == "OK")
      {
      }
      else if (lightResponse == "NG")
      {
        ambientLightExceedsMaximum = true;
      }
      else
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, commandForAmbientLight);
      }

      return new GnssRoverVoltages(replyForVoltages, ambientLightExceedsMaximum);
    }

    public TimeSpan GetHourMeter()
    {
      var command = ".c2";
      byte replyLength = 6;
      var reply = this.Command(command, replyLength);
      // Big-endian 32-bit count in 15-minute units: a count of 4 gives 60 minutes.
      var count = (reply[0] << 24) + (reply[1] << 16) + (reply[2] << 8) + reply[3];
      var multiplier = 15;
      return TimeSpan.FromMinutes(count * multiplier);
    }

    public TimeSpan GetResetableHourMeter()
    {
      var command = ".c1";
      byte replyLength = 6;
      var reply = this.Command(command, replyLength);
      // Same decoding as GetHourMeter, applied to the ".c1" counter.
      var count = (reply[0] << 24) + (reply[1] << 16) + (reply[2] << 8) + reply[3];
      var multiplier = 15;
      return TimeSpan.FromMinutes(count * multiplier);
    }

    public byte GetGyroCalibrationRemainingAttempts()
    {
      var command = ".md";
      byte replyLength = 3;
      return this.Command(command, replyLength)[0];
    }

    /// <summary>
    /// After the ACK that Command checks, waits up to a minute for a second line: ACK means success
    /// and NCK failure. The empty string returned on the stop signal falls into the exception
    /// branch.
    /// </summary>
    public bool SetGyroCalibration()
    {
      var command = ".mc";
      byte replyLength = 0;
      this.Command(command, replyLength);

      var reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
      switch (reply)
      {
        case "ACK":
          return true;
        case "NCK":
          return false;
        default:
          throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, command);
      }
    }

    public void ResetHourMeter()
    {
      var command = ".cr";
      byte replyLength = 0;
      this.Command(command, replyLength);
    }

    public void Shutdown()
    {
      var command = ".co";
      byte replyLength = 0;
      this.Command(command, replyLength);
    }

    /// <summary>
    /// Shutdown device and wait for termination message.
    /// </summary>
    /// <exception cref="GnssRoverException">Thrown if no termination message is received within a fixed timeout.</exception>
    public void ShutdownWait()
    {
      var command = ".co";
      byte replyLength = 0;
      this.Command(command, replyLength);

      // Either ACK or NCK counts as the termination message; only a timeout or another reply
      // raises an exception.
      var reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
      switch (reply)
      {
        case "ACK":
        case "NCK":
          return;
        default:
          throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, command);
      }
    }

    /// <summary>
    /// Expects two acknowledgement stages after the command. At the first, NCK is tolerated only if
    /// a further ACK follows. At the second, NCK triggers PowerOn of the cellular module. SimActive
    /// changes only after both stages complete.
    /// </summary>
    public void SelectSimLocation(SimLocation location)
    {
      var command = string.Empty;
      switch (location)
      {
        case SimLocation.Embedded:
          command = ".ui";
          break;
        case SimLocation.Holder:
          command = ".ue";
          break;
      }

      byte replyLength = 0;
      this.Command(command, replyLength);

      var reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
      switch (reply)
      {
        case "ACK":
          break;
        case "NCK":
          reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
          if (reply != "ACK")
          {
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, command);
          }

          break;
        default:
          throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, command);
      }

      reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
      switch (reply)
      {
        case "ACK":
          break;
        case "NCK":
          this.PowerOn(GnssRoverComponent.CellularModule);
          break;
        default:
          throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, command);
      }

      this.SimActive = location;
    }

    public void PowerOff()
    {
      var command = ".df";
      byte replyLength = 0;
      this.Command(command, replyLength);
    }

    public UhfRadioMode GetUhfRadioMode()
    {
      var command = ".rg";
      byte replyLength = 3;
      var reply = this.Command(command, replyLength);
      // Reads the first three reply bytes as ASCII; any text other than EXT or INT maps to Unknown
      // rather than throwing.
      switch (Encoding.ASCII.GetString(reply, 0, replyLength))
      {
        case "EXT":
          return UhfRadioMode.External;
        case "INT":
          return UhfRadioMode.Internal;
        default:
          return UhfRadioMode.Unknown;
      }
    }

    public void EnableHardwareMonitor()
    {
      var command = ".cp";
      byte replyLength = 0;
      this.Command(command, replyLength);
    }

    public void DisableHardwareMonitor()
    {
      var command = ".cf";
      byte replyLength = 0;
      this.Command(command, replyLength);
    }

    /// <summary>
    /// Only the cellular module is handled; other components throw NotImplementedException.
    /// </summary>
    public void PowerOn(GnssRoverComponent component)
    {
      switch (component)
      {
        case GnssRoverComponent.CellularModule:
          var command = ".un";
          byte replyLength = 0;
          this.Command(command, replyLength);
          break;
        default:
          throw new NotImplementedException();
      }
    }

    /// <summary>
    /// For the GNSS receiver, waits for one acknowledgement and ignores its value. For the cellular
    /// module, refuses firmware 1.22; otherwise an NCK must be followed by ACK, and then a final
    /// acknowledgement is awaited. A reply other than ACK or NCK returns quietly without that last
    /// wait. Other components send nothing.
    /// </summary>
    public void PowerOff(GnssRoverComponent component)
    {
      switch (component)
      {
        case GnssRoverComponent.GnssReceiver:
          {
            var command = ".gf";
            byte replyLength = 0;
            this.Command(command, replyLength);

            this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
          }
          break;
        case GnssRoverComponent.CellularModule:
          if (this.firmware == ControllerFirmware.Firmware122)
          {
            throw new NotSupportedException();
          }
          else
          {
            var command = ".uf";
            byte replyLength = 0;
            this.Command(command, replyLength);

            var reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
            switch (reply)
            {
              case "ACK":
                break;
              case "NCK":
                reply = this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
                if (reply != "ACK")
                {
                  return;
                }

                break;
              default:
                return;
            }

            this.WaitForAcknowledge(TimeSpan.FromMinutes(1));
          }

          break;
      }
    }

    /// <summary>
    /// Sends one CRLF-terminated command and requires the first five bytes back to be "ACK\r\n".
    /// When replyLength is above zero, it waits until at least that many more bytes are buffered.
    /// Both waits poll every 50 ms against one 5-second timer, and the stop signal returns an empty
    /// array. Port errors and timeouts are rethrown as GnssRoverException carrying the original
    /// exception.
    /// </summary>
    internal byte[] Command(string command, byte replyLength)
    {
      var timer = new HighResolutionTimer(defaultTimeout);

      try
      {
        if (!this.serialPort.IsOpen)
        {
          this.serialPort.Open();
        }

        this.serialPort.NewLine = "\r\n";
        this.serialPort.DiscardOutBuffer();
        // Dropping leftover input keeps bytes from earlier traffic from being read as this
        // command's ACK.
        this.serialPort.DiscardInBuffer();

        this.serialPort.WriteLine(command);
        while (this.serialPort.BytesToRead < 5)
        {
          if (this.wait.WaitOne(50, false))
          {
            //// Thread stop signal was given.
            return new byte[] { };
          }

          if (timer.Alarm)
          {
            //// Response timeout.
            throw new TimeoutException(Resources.Strings.ResponseTimeout + " " + defaultTimeout);
          }
        }

        var buffer = new byte[5];
        this.serialPort.Read(buffer, 0, buffer.Length);
        if (Encoding.ASCII.GetString(buffer, 0, buffer.Length) != "ACK\r\n")
        {
          throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, command);
        }

        if (replyLength == 0)
        {
          return new byte[] { };
        }

        while (this.serialPort.BytesToRead < replyLength)
        {
          if (this.wait.WaitOne(50, false))
          {
            //// Thread stop signal was given.
            return new byte[] { };
          }

          if (timer.Alarm)
          {
            //// Response timeout.
            throw new TimeoutException(Resources.Strings.ResponseTimeout + " " + defaultTimeout);
          }
        }

        // Reads every buffered byte, not just replyLength, so the result can be longer than
        // requested; callers index from the start.
        buffer = new byte[this.serialPort.BytesToRead];
        this.serialPort.Read(buffer, 0, buffer.Length);
        return buffer;
      }
      catch (System.IO.IOException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, command);
      }
      catch (InvalidOperationException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, command);
      }
      catch (TimeoutException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, command);
      }
      catch (UnauthorizedAccessException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, command);
      }
    }

    /// <summary>
    /// EXT maps to the holder SIM and INT to the embedded one; any other text gives Unknown.
    /// </summary>
    private SimLocation GetCellularSimActive()
    {
      var command = ".us";
      byte replyLength = 3;
      var reply = this.Command(command, replyLength);
      switch (Encoding.ASCII.GetString(reply, 0, replyLength))
      {
        case "EXT":
          return SimLocation.Holder;
        case "INT":
          return SimLocation.Embedded;
        default:
          return SimLocation.Unknown;
      }
    }

    /// <summary>
    /// Switches the port to 38400 baud and sends "A" up to 30 times, one second apart. A single
    /// echoed 0x41 byte means the link answers, and the port is then closed. More than one byte at
    /// once, or no echo after 30 tries, throws IOException; the stop signal returns false.
    /// </summary>
    private bool AutoBaud()
    {
      this.serialPort.BaudRate = 38400;

      if (!this.serialPort.TryOpen())
      {
        throw new GnssRoverException("Could not open serial port.", GnssRoverComponent.Motherboard);
      }

      this.serialPort.DiscardInBuffer();
      this.serialPort.DiscardOutBuffer();

      for (var i = 0; i < 30; i++)
      {
        this.serialPort.Write("A");
        if (this.serialPort.BytesToRead > 0)
        {
          var b = new byte[this.serialPort.BytesToRead];
          this.serialPort.Read(b, 0, b.Length);
          if (b.Length > 1)
          {
            throw new System.IO.IOException("Autobaud error.");
          }

          if (b[0] == 0x41)
          {
            this.serialPort.Close();
            return true;
          }
        }

        if (this.wait.WaitOne(1000, false))
        {
          return false;
        }
      }

      throw new System.IO.IOException("Autobaud error.");
    }

    /// <summary>
    /// Runs once; later calls return immediately. The read thread is stopped by setting wait every
    /// 50 ms until it exits, because each Set is consumed by a single waiter. Then the events and
    /// the port are closed, ignoring InvalidOperationException from the close.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (this.disposed)
      {
        return;
      }

      this.waitThreadStart.Close();
      this.wait.Set();
      if (this.readThread != null)
      {
        while (!this.readThread.Join(50))
        {
          this.wait.Set();
        }
      }

      this.wait.Close();

      try
      {
        if (this.serialPort != null && this.serialPort.IsOpen)
        {
          this.serialPort.Close();
        }
      }
      catch (InvalidOperationException)
      {
      }

      if (!disposing)
      {
        this.serialPort = null;
      }

      this.disposed = true;
    }

    /// <summary>
    /// Reads exactly one five-byte line, which must be "ACK\r\n" or "NCK\r\n", and returns its
    /// first three letters; the stop signal returns an empty string. It neither writes nor discards
    /// anything, so it picks up the lines the controller sends after the command's own ACK.
    /// </summary>
    private string WaitForAcknowledge(TimeSpan timeout)
    {
      var timer = new HighResolutionTimer(timeout);

      try
      {
        while (this.serialPort.BytesToRead < 5)
        {
          if (this.wait.WaitOne(50, false))
          {
            //// Thread stop signal was given.
            return string.Empty;
          }

          if (timer.Alarm)
          {
            //// Response timeout.
            throw new TimeoutException(Resources.Strings.ResponseTimeout + " " + timeout);
          }
        }

        var buffer = new byte[5];
        this.serialPort.Read(buffer, 0, buffer.Length);
        var reply = Encoding.ASCII.GetString(buffer, 0, buffer.Length);
        if (reply != "ACK\r\n" && reply != "NCK\r\n")
        {
          throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.Motherboard, reply);
        }

        return reply.Substring(0, 3);
      }
      catch (System.IO.IOException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, "ACK timeout.");
      }
      catch (InvalidOperationException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, "ACK timeout.");
      }
      catch (TimeoutException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, "ACK timeout.");
      }
      catch (UnauthorizedAccessException ex)
      {
        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, ex, GnssRoverComponent.Motherboard, "ACK timeout.");
      }
    }

    /// <summary>
    /// Builds "major.minor" from the first two reply bytes as decimal numbers: bytes 1 and 23 give
    /// "1.23", which matches a supportedFirmwareVersions key, and bytes 1 and 5 give "1.5".
    /// </summary>
    private string GetFirmwareVersion()
    {
      var command = ".cv";
      byte replyLength = 4;
      var reply = this.Command(command, replyLength);
      return reply[0].ToString(CultureInfo.InvariantCulture) + "." + reply[1].ToString(CultureInfo.InvariantCulture);
    }

    private byte GetHardwareVersion()
    {
      var command = ".cw";
      byte replyLength = 8;
      var reply = this.Command(command, replyLength);

      try
      {
        // Characters at offsets 4 and 5 are parsed as one hexadecimal byte: "03" gives 3 and "0A"
        // gives 10, while "??" or unparsable text gives 0.
        var revision = Encoding.ASCII.GetString(reply, 4, 2);
        if (revision == "??")
        {
          return 0;
        }
        else
        {
          return byte.Parse(revision, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }
      }
      catch (FormatException)
      {
      }
      catch (OverflowException)
      {
      }

      return 0;
    }

    /// <summary>
    /// Keeps the port open. When it finds the port closed, it opens it, clears both buffers and
    /// signals waitThreadStart, then polls the stop signal every 50 ms. Port errors, including a
    /// null port, are swallowed and retried after a 500 ms pause, during which the stop signal also
    /// ends the loop.
    /// </summary>
    private void ReadThread()
    {
      while (true)
      {
        try
        {
          if (!this.serialPort.IsOpen)
          {
            this.serialPort.Open();
            this.serialPort.NewLine = "\r\n";
            this.serialPort.DiscardOutBuffer();
            this.serialPort.DiscardInBuffer();
            this.waitThreadStart.Set();
          }

          if (this.wait.WaitOne(50, false))
          {
            //// Thread stop signal was given.
            break;
          }

          continue;
        }
        catch (System.IO.IOException)
        {
        }
        catch (NullReferenceException)
        {
        }
        catch (InvalidOperationException)
        {
        }
        catch (UnauthorizedAccessException)
        {
        }

        //// Delay to wait for communication channels to free-up.
        if (this.wait.WaitOne(500, false))
        {
          //// Thread stop signal was given.
          break;
        }
      }
    }
  }
}
