using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning.Veltebex {
  /// <summary>
  /// Represents the information of a fuel/battery gauge solicited and returned by an Veltebex GPS/GNSS receiver.
  /// </summary>
  /// <remarks>
  /// Not all Veltebex GPS/GNSS receivers have a fuel/battery gauge.
  /// </remarks>
  public struct FuelGauge : IEquatable<FuelGauge> {
    /// <summary>
    /// The fully charged battery capacity (in mAh or mAs) as a <see cref="string"/> holding a <see cref="float"/> value.
    /// </summary>
    private string fullCapacity;

    /// <summary>
    /// The remaining electric charge (in mAh or mAs) as a <see cref="string"/> holding a <see cref="float"/> value.
    /// </summary>
    private string remainingCapacity;

    /// <summary>
    /// The voltage of the battery (in mV) as a <see cref="string"/> holding a <see cref="float"/> value.
    /// </summary>
    private string batteryVoltage;

    /// <summary>
    /// The current of the battery (in mA) as a <see cref="string"/> holding a <see cref="float"/> value.
    /// </summary>
    private string batteryCurrent;

    /// <summary>
    /// This field holds information related to the battery. See <see cref="BatteryStatus"/> for details.
    /// </summary>
    private string batteryStatus;

    /// <summary>
    /// Initialises a new instance of the <see cref="FuelGauge"/> structure.
    /// </summary>
    /// <param name="information">
    /// A <see cref="string"/> containing the fuel gauge information to parse.
    /// </param>
    /// <remarks>
    /// Assumes the information is well formed.
    /// </remarks>
    internal FuelGauge(string information) {
      // Fields are split on commas only. Index 0 is never stored, so the first field of the report
      // is never used.
      string[] information_components = information.Split(new char[] { ',' });

      // The field count decides the layout. A short report of 3 fields carries only voltage and
      // status. A full report of 6 fields carries all five values. Any other count leaves every
      // field empty.
      switch (information_components.Length) {
        case 3:
          // Empty strings make the getters return NaN, because parsing an empty string throws
          // FormatException.
          fullCapacity = string.Empty;
          remainingCapacity = string.Empty;
          batteryVoltage = information_components[1];
          batteryCurrent = string.Empty;
          batteryStatus = information_components[2];
          return;
        case 6:
          fullCapacity = information_components[1];
          remainingCapacity = information_components[2];
          batteryVoltage = information_components[3];
          batteryCurrent = information_components[4];
          batteryStatus = information_components[5];
          return;
        default:
          // With an unrecognised field count, every float getter returns NaN and BatteryStatus
          // returns NotPresent.
          fullCapacity = string.Empty;
          remainingCapacity = string.Empty;
          batteryVoltage = string.Empty;
          batteryCurrent = string.Empty;
          batteryStatus = string.Empty;
          return;
      }
    }

    /// <summary>
    /// Gets the fully charged battery capacity (in Ah or As).
    /// </summary>
    /// <value>
    /// The fully charged battery capacity (in Ah or As) as an <see cref="float"/> value.
    /// </value>
    /// <remarks>
    /// This value maybe set to <see cref="float.NaN"/> to indicate unknown or unsupported values.
    /// </remarks>
    public float FullCapacity {
      get {
        try {
          // The raw value is in milli-units and is scaled by 1000. For example, "2600" becomes
          // 2.6. The invariant culture keeps "." as the decimal separator whatever the machine's
          // locale.
          return float.Parse(fullCapacity, CultureInfo.InvariantCulture) / 1000.0f;
        }
        catch (FormatException) {
          // Only FormatException is caught here, so a missing or unparsable field reads as NaN.
          return float.NaN;
        }
      }
    }

    /// <summary>
    /// Gets the remaining electric charge (in Ah or As).
    /// </summary>
    /// <value>
    /// The remaining electric charge (in Ah or As) as an <see cref="float"/> value.
    /// </value>
    /// <remarks>
    /// This value maybe set to <see cref="float.NaN"/> to indicate unknown or unsupported values.
    /// </remarks>
    public float RemainingCapacity {
      get {
        try {
          // Same scaling as FullCapacity. For example, "1300.5" becomes 1.3005.
          return float.Parse(remainingCapacity, CultureInfo.InvariantCulture) / 1000.0f;
        }
        catch (FormatException) {
          return float.NaN;
        }
      }
    }

    /// <summary>
    /// Gets the voltage of the battery (in V).
    /// </summary>
    /// <value>
    /// The voltage of the battery (in V) as an <see cref="float"/> value.
    /// </value>
    /// <remarks>
    /// This value maybe set to <see cref="float.NaN"/> to indicate unknown or unsupported values.
    /// </remarks>
    public float BatteryVoltage {
      get {
        try {
          // Millivolts become volts. For example, "3700" becomes 3.7.
          return float.Parse(batteryVoltage, CultureInfo.InvariantCulture) / 1000.0f;
        }
        catch (FormatException) {
          return float.NaN;
        }
      }
    }

    /// <summary>
    /// Gets the current of the battery (in A).
    /// </summary>
    /// <value>
    /// The current of the battery (in A) as an <see cref="float"/> value.
    /// </value>
    /// <remarks>
    /// This value maybe set to <see cref="float.NaN"/> to indicate unknown or unsupported values.
    /// </remarks>
    public float BatteryCurrent {
      get {
        try {
          // Milliamps become amps. For example, "-250" becomes -0.25, with the sign kept as
          // received.
          return float.Parse(batteryCurrent, CultureInfo.InvariantCulture) / 1000.0f;
        }
        catch (FormatException) {
          return float.NaN;
        }
      }
    }

    /// <summary>
    /// Gets information related to the battery.
    /// </summary>
    /// <value>
    /// Information related to the battery as a <see cref="BatteryStatus"/> value.
    /// </value>
    /// <remarks>
    /// This value is set to <see cref="BatteryStatus.NotPresent"/> when the status cannot be parsed.
    /// </remarks>
    public BatteryStatus BatteryStatus {
      get {
        try {
          // The parsed byte is cast directly. A value in range that matches no named BatteryStatus
          // member is still returned, as an unnamed value.
          return (BatteryStatus)byte.Parse(batteryStatus, CultureInfo.InvariantCulture);
        }
        catch (FormatException) {
          // An empty status, as in the unrecognised field-count case, lands here.
          return BatteryStatus.NotPresent;
        }
      }
    }

    /// <summary>
    /// Indicates whether parameters of two <see cref="FuelGauge"/> object are equal.
    /// </summary>
    /// <param name="left">
    /// The left <see cref="FuelGauge"/> value.
    /// </param>
    /// <param name="right">
    /// The right <see cref="FuelGauge"/> value.
    /// </param>
    /// <returns>
    /// True if all field values are equal, and false otherwise.
    /// </returns>
    public static bool operator ==(FuelGauge left, FuelGauge right) {
      return left.Equals(right);
    }

    /// <summary>
    /// Indicates whether parameters of two <see cref="FuelGauge"/> object are not equal.
    /// </summary>
    /// <param name="left">
    /// The left <see cref="FuelGauge"/> value.
    /// </param>
    /// <param name="right">
    /// The right <see cref="FuelGauge"/> value.
    /// </param>
    /// <returns>
    /// True if any field value differs, and false otherwise.
    /// </returns>
    public static bool operator !=(FuelGauge left, FuelGauge right) {
      return !left.Equals(right);
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <param name="obj">
    /// An <see cref="Object"/> to compare with this instance.
    /// </param>
    /// <returns>
    /// true if <paramref name="obj"/> is another <see cref="FuelGauge"/> instance and is equal to this instance; otherwise, false.
    /// </returns>
    public override bool Equals(object obj) {
      return (obj is FuelGauge) && Equals((FuelGauge)obj);
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <param name="other">
    /// A <see cref="FuelGauge"/> instance to compare with this instance.
    /// </param>
    /// <returns>
    /// true if <paramref name="other"/> is another <see cref="FuelGauge"/> instance and is equal to this instance; otherwise, false.
    /// </returns>
    public bool Equals(FuelGauge other) {
      // The raw strings are compared, not the parsed numbers. So "3700" and "3700.0" make two
      // gauges unequal even though BatteryVoltage returns the same value for both.
      return fullCapacity == other.fullCapacity && remainingCapacity == other.remainingCapacity && batteryVoltage == other.batteryVoltage && batteryCurrent == other.batteryCurrent && batteryStatus == other.batteryStatus;
    }

    /// <summary>
    /// Returns the hash-code of this <see cref="FuelGauge"/> instance.
    /// </summary>
    /// <returns>
    /// This <see cref="FuelGauge"/> instance's hash-code.
    /// </returns>
    /// <remarks>
    /// The hash-code is a bitwise-exclusive-or of the hash-code of its fields.
    /// </remarks>
    public override int GetHashCode() {
      // The hash is built from the same raw strings that Equals compares, so equal gauges always
      // hash alike.
      return fullCapacity.GetHashCode() ^ remainingCapacity.GetHashCode() ^ batteryVoltage.GetHashCode() ^ batteryCurrent.GetHashCode() ^ batteryStatus.GetHashCode();
    }

    /// <summary>
    /// A string describing an <see cref="FuelGauge" /> value.
    /// </summary>
    /// <returns>
    /// A formatted <see cref="string"/> that represents the value.
    /// </returns>
    /// <remarks>
    /// This method returns the voltage of the battery as received, in millivolt.
    /// </remarks>
    public override string ToString() {
      // The raw text is returned unscaled, in millivolts, unlike BatteryVoltage, which returns
      // volts.
      return batteryVoltage;
    }
  }
}
