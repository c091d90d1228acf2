using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Manufacturing
{
  /// <summary>
  /// Provides extension methods for ZalriVia.GnssPositioning.IGnssRover.
  /// These methods are intended for manufacturing use only.
  /// </summary>
  public static class IGnssRoverExtensions
  {
    /// <summary>
    /// Verifies the options.
    /// </summary>
    /// <param name="gnssRover">The GNSS rover.</param>
    /// <returns>Status flags.</returns>
    public static IDictionary<string, int> VerifyOptions(this IGnssRover gnssRover)
    {
      // Only the real rover supports option checks; any other implementation gets an empty
      // dictionary rather than an error.
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl == null)
      {
        IDictionary<string, int> options = new Dictionary<string, int>();
        return options;
      }

      return gnssRoverImpl.VerifyOptions();
    }

    /// <summary>
    /// Configures the presets.
    /// </summary>
    /// <param name="gnssRover">The GNSS rover.</param>
    public static void ConfigurePresets(this IGnssRover gnssRover)
    {
      // Silently does nothing for implementations other than GnssRover.
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl != null)
      {
        gnssRoverImpl.ConfigurePresets();
      }
    }

    /// <summary>
    /// Sets the factory defaults.
    /// </summary>
    /// <param name="gnssRover">The GNSS rover.</param>
    /// <param name="clear">True to clear.</param>
    public static void SetFactoryDefaults(this IGnssRover gnssRover, ClearNvramMode clear)
    {
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl != null)
      {
        gnssRoverImpl.FactoryDefaults(clear);
      }
    }

    /// <summary>
    /// Gets the gyro calibration remaining attempts.
    /// </summary>
    /// <returns>Returns number of remaining attempts at calibration.</returns>
    /// <exception cref="System.NotSupportedException"></exception>
    public static byte GetGyroCalibrationRemainingAttempts(this IGnssRover gnssRover)
    {
      // The real rover and the simulator are supported; any other implementation throws
      // NotSupportedException.
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl != null)
      {
        return gnssRoverImpl.GetGyroCalibrationRemainingAttempts();
      }

      GnssRoverSimulator simulator = gnssRover as GnssRoverSimulator;
      if (simulator != null)
      {
        return simulator.GetGyroCalibrationRemainingAttempts();
      }

      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Sets the gyro calibration.
    /// </summary>
    /// <returns>Returns true if calibration was successful.</returns>
    /// <exception cref="System.NotSupportedException"></exception>
    public static bool SetGyroCalibration(this IGnssRover gnssRover)
    {
      // The real rover and the simulator are supported; any other implementation throws
      // NotSupportedException.
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl != null)
      {
        return gnssRoverImpl.SetGyroCalibration();
      }

      GnssRoverSimulator simulator = gnssRover as GnssRoverSimulator;
      if (simulator != null)
      {
        // Delegates to the simulator's own calibration.
        return simulator.SetGyroCalibration();
      }

      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Gets the hardware version.
    /// </summary>
    /// <param name="gnssRover">The GNSS rover.</param>
    /// <returns>The hardware version.</returns>
    public static byte GetHardwareVersion(this IGnssRover gnssRover)
    {
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl != null)
      {
        // The simulator has no controller, so the hardware version is reported as zero for it.
        return gnssRoverImpl.Controller.HardwareVersion;
      }

      GnssRoverSimulator simulator = gnssRover as GnssRoverSimulator;
      if (simulator != null)
      {
        return 0;
      }

      throw new System.NotSupportedException();
    }

    /// <summary>
    /// Gets the serial number.
    /// </summary>
    /// <param name="gnssRover">The GNSS rover.</param>
    /// <returns>The serial number.</returns>
    public static string GetSerialNumber(this IGnssRover gnssRover)
    {
      GnssRover gnssRoverImpl = gnssRover as GnssRover;
      if (gnssRoverImpl != null)
      {
        // Reads the serial number from the motherboard controller over the command channel.
        return ControllerExtensions.GetSerialNumber(gnssRoverImpl.Controller);
      }

      GnssRoverSimulator simulator = gnssRover as GnssRoverSimulator;
      if (simulator != null)
      {
        // The simulator reports the serial number stored on its motherboard component.
        return simulator.Components[GnssRoverComponent.Motherboard].SerialNumber;
      }

      throw new System.NotSupportedException();
    }
  }
}
