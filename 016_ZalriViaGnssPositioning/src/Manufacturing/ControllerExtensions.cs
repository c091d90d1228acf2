using System;
using System.Globalization;
using System.Threading;
using ZalriVia.GnssPositioning.Motherboard;

namespace ZalriVia.GnssPositioning.Manufacturing
{
  /// <summary>
  /// Provides extension methods for ZalriVia.GnssPositioning.Motherboard.Controller.
  /// These methods are intended for manufacturing use only.
  /// </summary>
  internal static class ControllerExtensions
  {
    /// <summary>
    /// Enable or disable green led.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    /// <param name="enabled">True to enable green led.</param>
    internal static void SetGreenLed(this ZalriVia.GnssPositioning.Motherboard.Controller controller, bool enabled)
    {
      // Each LED command is a three-character code with no reply expected, so lengthExpected stays
      // zero.
      string command = string.Empty;
      byte lengthExpected = 0;

      command = enabled ? ".dw" : ".dv";
      controller.Command(command, lengthExpected);
    }

    /// <summary>
    /// Enable or disable red led.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    /// <param name="enabled">True to enable red led.</param>
    internal static void SetRedLed(this Controller controller, bool enabled)
    {
      string command = string.Empty;
      byte lengthExpected = 0;

      command = enabled ? ".dy" : ".dx";
      controller.Command(command, lengthExpected);
    }

    /// <summary>
    /// Enables the led.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    /// <param name="enabled">True to enable led.</param>
    internal static void EnableLed(this Controller controller, bool enabled)
    {
      string command = string.Empty;
      byte lengthExpected = 0;

      command = enabled ? ".du" : ".dt";
      controller.Command(command, lengthExpected);
    }

    /// <summary>
    /// Gets the serial number.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    /// <returns>The serial number.</returns>
    internal static string GetSerialNumber(this Controller controller)
    {
      string command = ".cs";
      byte lengthExpected = 6;
      // The reply is six bytes, but only the first four form the serial number.
      byte[] responseBytes = controller.Command(command, lengthExpected);

      // Each byte becomes two uppercase hex digits, so four bytes give an eight-character string,
      // e.g. 0x01 0xAB 0x00 0x7F gives "01AB007F".
      return responseBytes[0].ToString("X2", CultureInfo.InvariantCulture) +
        responseBytes[1].ToString("X2", CultureInfo.InvariantCulture) +
        responseBytes[2].ToString("X2", CultureInfo.InvariantCulture) +
        responseBytes[3].ToString("X2", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Sets the serial number.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    /// <param name="serialNumber">The serial number.</param>
    internal static void SetSerialNumber(this Controller controller, string serialNumber)
    {
      // The serial number text is appended unchanged after the command code; no length or format
      // is checked here.
      string command = ".ss" + serialNumber;
      byte lengthExpected = 0;
      controller.Command(command, lengthExpected);
    }

    /// <summary>
    /// Sets the computer voltage.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    /// <param name="voltage">The voltage.</param>
    internal static void SetComputerVoltage(this Controller controller, ComputerVoltage voltage)
    {
      // 12.0V -> 316 milliseconds
      // 24.0V -> 370 milliseconds
      int delay = 0;
      // The delay is the relay settling time for the chosen supply; any other enum value is
      // rejected before hardware is touched.
      switch (voltage)
      {
        case ComputerVoltage.Voltage12:
          delay = 316;
          break;
        case ComputerVoltage.Voltage24:
          delay = 370;
          break;
        default:
          throw new ArgumentException("Unknown voltage.", "voltage");
      }

      // Disable the automatic monitoring system inside the driver so we don't get spurrious data
      controller.DisableHardwareMonitor();

      // Order matters: switch off, select the mode, switch on, wait, then resume monitoring, so
      // the monitor never sees the relay mid-change.
      byte lengthExpected = 0;  
      // Disable the computer while we make changes
      string command = ".pf";
      controller.Command(command, lengthExpected);

      // Select 12V or 24V mode
      command = voltage == ComputerVoltage.Voltage12 ? ".p1" : ".p2";
      controller.Command(command, lengthExpected);

      // Enable Computer
      command = ".pn";
      controller.Command(command, lengthExpected);

      // Wait for the 12/24V relay to settle.
      using (AutoResetEvent reset = new AutoResetEvent(false))
      {
        // Nothing signals the event, so this is a plain timed wait of the chosen delay.
        reset.WaitOne(delay, false);
      }

      // Re-enable the automatic monitoring system
      controller.EnableHardwareMonitor();
    }

    /// <summary>
    /// Puts the Cypress chip into EEPROM programming mode.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    internal static void EnableCypressEepromProgramming(this Controller controller)
    {
      string command = ".de";
      byte lengthExpected = 0;
      controller.Command(command, lengthExpected);
    }

    /// <summary>
    /// Puts the FTDI chip into EEPROM programming mode.
    /// </summary>
    /// <param name="controller">Target Controller.</param>
    internal static void EnableFtdiEepromProgramming(this Controller controller)
    {
      string command = ".dg";
      byte lengthExpected = 0;
      controller.Command(command, lengthExpected);
    }
  }
}
