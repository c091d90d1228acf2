#region Using Directives

using System;
using System.Globalization;

using ZalriVia.Geodesy;

#endregion

namespace ZalriVia.GnssPositioning.Ntrip
{
  /// <summary>
  /// This structure encapsulates the information of an NTRIP caster entry.
  /// </summary>
  public readonly struct NtripCasterEntry : IEquatable<NtripCasterEntry>
  {
    #region Public Instance Constructors

    /// <summary>
    /// Creates a new <see cref="NtripCasterEntry"/> structure from an NTRIP caster entry encoded as
    /// a source table line.
    /// </summary>
    /// <param name="line">
    /// A <see cref="string"/> object that describes an NTRIP caster entry as it can appear in an
    /// NTRIP source table.
    /// </param>
    internal NtripCasterEntry(string line)
    {
      // Fields are split on ';' after trimming. They are read by position: 1 host, 2 port, 3 name,
      // 4 operator, 5 NMEA flag, 6 country, 7 latitude, 8 longitude, 9 fallback host, 10 fallback
      // port, and the last field holds the notes.
      string[] parts = line.Trim().Split(new char[] { ';' });

      // Check the minimum number of items expected for caster entry lines
      if (parts.Length < 12)
      {
        this.Host = string.Empty;
        this.Identifier = string.Empty;
        this.OperatorName = string.Empty;
        this.Nmea = false;
        this.CountryCode = string.Empty;
        this.Coordinates = new GeographicPoint(0.0, 0.0, AngleUnit.Radian);
        this.FallbackHost = string.Empty;
        this.Miscellaneous = string.Empty;
        return;
      }

      // 2101 is used whenever the port text is not a number, including an empty field.
      ushort port = 2101;
      try
      {
        port = ushort.Parse(parts[2], NumberStyles.Number, CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
      }

      // The port is appended after a colon, so host "x" with port "80" gives "x:80".
      this.Host = parts[1] + ":" + port.ToString();
      this.Identifier = parts[3];
      this.OperatorName = parts[4];
      try
      {
        // Only the value 1 means position reports are required. "0", "2" or non-numeric text all
        // give false.
        this.Nmea = Convert.ToByte(parts[5], CultureInfo.InvariantCulture) == 1;
      }
      catch (FormatException)
      {
        this.Nmea = false;
      }
      // Two-letter codes are kept as given. Three-letter codes are converted, and an unknown one
      // becomes empty. Any other length becomes empty.
      switch (parts[6].Length)
      {
        case 2:
          this.CountryCode = parts[6];
          break;
        case 3:
          try
          {
            this.CountryCode = LocalizationManager.GetTwoLetterCountryCode(parts[6]);
          }
          catch (ArgumentException)
          {
            goto default;
          }
          break;
        default:
          this.CountryCode = string.Empty;
          break;
      }
      // Unparsable coordinates stay NaN, so such entries hold NaN degrees rather than zero.
      double latitude = double.NaN;
      double longitude = double.NaN;
      try
      {
        latitude = Convert.ToDouble(parts[7], CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
      }
      try
      {
        longitude = Convert.ToDouble(parts[8], CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
      }
      this.Coordinates = new GeographicPoint(latitude, longitude, AngleUnit.Degree);
      // The port is reset so that an unparsable fallback port becomes 2101 rather than reusing the
      // main port.
      port = 2101;
      try
      {
        port = ushort.Parse(parts[10], NumberStyles.Number, CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      {
      }
      catch (IndexOutOfRangeException)
      {
      }
      if (parts[9].Length == 0)
        this.FallbackHost = "0.0.0.0" + ":" + port.ToString();
      else
        this.FallbackHost = parts[9] + ":" + port.ToString();
      // A trailing ';' leaves an empty last field. With more than 12 fields the notes then come
      // from the field before it. For example, 13 fields ending in "" take parts[11].
      this.Miscellaneous = parts[parts.Length - 1];
      if (this.Miscellaneous.Length == 0 && parts.Length > 12)
        this.Miscellaneous = parts[parts.Length - 2];
    }

    #endregion

    #region Public Instance Properties

    /// <summary>
    /// Gets the <see cref="GeographicPoint"/> that describes the location of the caster provided in
    /// this entry.
    /// </summary>
    public GeographicPoint Coordinates
    {
      get;
    }

    /// <summary>
    /// Gets the two-letter ISO country code that describes the country in which the caster provided in
    /// this entry is located.
    /// </summary>
    public string CountryCode
    {
      get;
    }

    /// <summary>
    /// Gets the fallback network address of the caster provided in this entry.
    /// </summary>
    public string FallbackHost
    {
      get;
    }

    /// <summary>
    /// Gets the network address of the caster provided in this entry.
    /// </summary>
    public string Host
    {
      get;
    }

    /// <summary>
    /// Gets the name of the caster provided in this entry.
    /// </summary>
    public string Identifier
    {
      get;
    }

    /// <summary>
    /// Gets miscellaneous information on the caster provided in this entry.
    /// </summary>
    public string Miscellaneous
    {
      get;
    }

    /// <summary>
    /// Gets a value indicating whether GGA data has to be sent as NMEA message to the caster provided
    /// in this entry.
    /// </summary>
    public bool Nmea
    {
      get;
    }

    /// <summary>
    /// Gets the name of the operator of the caster provided in this entry.
    /// </summary>
    public string OperatorName
    {
      get;
    }

    #endregion

    #region Public Instance Methods

    /// <summary>
    /// Tests whether two <see cref="NtripCasterEntry"/> instances are considered equal.
    /// </summary>
    /// <param name="left">
    /// A <see cref="NtripCasterEntry"/> object.
    /// </param>
    /// <param name="right">
    /// A <see cref="NtripCasterEntry"/> object.
    /// </param>
    /// <returns>
    /// True if the parameter <paramref name="left"/> is equal to the parameter <paramref name="right"/>, false otherwise.
    /// </returns>
    public static bool operator ==(NtripCasterEntry left, NtripCasterEntry right) => left.Equals(right);

    /// <summary>
    /// Tests whether two <see cref="NtripCasterEntry"/> instances are not considered equal.
    /// </summary>
    /// <param name="left">
    /// A <see cref="NtripCasterEntry"/> object.
    /// </param>
    /// <param name="right">
    /// A <see cref="NtripCasterEntry"/> object.
    /// </param>
    /// <returns>
    /// True if the parameter <paramref name="left"/> is not equal to the parameter <paramref name="right"/>, false otherwise.
    /// </returns>
    public static bool operator !=(NtripCasterEntry left, NtripCasterEntry right) => !left.Equals(right);

    /// <summary>
    /// Determines whether the specified object is considered equal to this instance.
    /// </summary>
    /// <param name="obj">
    /// Object to test for equality to this instance.
    /// </param>
    /// <returns>
    /// True if the specified object presents the same data as this instance.
    /// </returns>
    public override bool Equals(object obj) => obj is NtripCasterEntry && this.Equals((NtripCasterEntry)obj);

    /// <summary>
    /// Determines whether the specified object is considered equal to this instance.
    /// </summary>
    /// <param name="other">
    /// Structure to test for equality to this instance.
    /// </param>
    /// <returns>
    /// True if the specified structure presents the same data as this instance.
    /// </returns>
    public bool Equals(NtripCasterEntry other) => this.Host.Equals(other.Host) && this.Identifier.Equals(other.Identifier) && this.OperatorName.Equals(other.OperatorName) && this.Nmea.Equals(other.Nmea) && this.CountryCode.Equals(other.CountryCode) && this.Coordinates.Equals(other.Coordinates) && this.FallbackHost.Equals(other.FallbackHost) && this.Miscellaneous.Equals(other.Miscellaneous);

    /// <summary>
    /// Returns the hash code for this instance.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer that is the hash code for this instance.
    /// </returns>
    public override int GetHashCode() => this.Host.GetHashCode() ^ this.Identifier.GetHashCode() ^ this.OperatorName.GetHashCode() ^ this.Nmea.GetHashCode() ^ this.CountryCode.GetHashCode() ^ this.Coordinates.GetHashCode() ^ this.FallbackHost.GetHashCode() ^ this.Miscellaneous.GetHashCode();

    /// <summary>
    /// Returns a <see cref="string"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="string"/> that represents this instance.
    /// </returns>
    public override string ToString() => this.Identifier;

    #endregion
  }
}
