namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA GSA sentence: the 2D/3D mode, the satellites used in the fix and the dilution of
  /// precision.
  /// </summary>
  public sealed class NmeaGnssDopAndActiveSatellites : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Fields 1 and 2 are the modes, 3 to 14 the satellite ids and 15 to 17 the PDOP, HDOP and VDOP,
    /// so at least 19 fields, the checksum included, are needed.
    /// </summary>
    internal NmeaGnssDopAndActiveSatellites(string[] sentence)
    {
      this.nmeaFields = sentence;

      if (this.nmeaFields.Length < 19)
      {
        throw new NmeaException("NMEA GSA format error.", NmeaParser.GetSentence(sentence));
      }
    }

    /// <summary>Gets the NMEA sentence identifier.</summary>
    public NmeaSentence Id => NmeaSentence.GnssDopAndActiveSatellites;

    /// <summary>Gets whether the receiver switches between 2D and 3D by itself.</summary>
    public SwitchingMode SwitchingMode => NmeaParser.ParseSwitchingMode(this.nmeaFields[1]);

    /// <summary>Gets the fix type.</summary>
    public PositionMode PositionMode => NmeaParser.ParsePositionMode(this.nmeaFields[2]);

    /// <summary>Gets the ids of the satellites used in the fix; empty fields are left out.</summary>
    public ICollection<byte> SatelliteIds
    {
      get
      {
        var ids = new Collection<byte>();
        for (var i = 3; i <= 14; i++)
        {
          if (byte.TryParse(this.nmeaFields[i], NumberStyles.None, CultureInfo.InvariantCulture, out var id))
          {
            ids.Add(id);
          }
        }

        return ids;
      }
    }

    /// <summary>Gets the position dilution of precision, or NaN.</summary>
    public float PositionDilutionOfPrecision => ParseDilutionOfPrecision(15);

    /// <summary>Gets the horizontal dilution of precision, or NaN.</summary>
    public float HorizontalDilutionOfPrecision => ParseDilutionOfPrecision(16);

    /// <summary>Gets the vertical dilution of precision, or NaN.</summary>
    public float VerticalDilutionOfPrecision => ParseDilutionOfPrecision(17);

    /// <summary>Gets the NMEA-0183 sentence.</summary>
    public string Sentence => NmeaParser.GetSentence(this.nmeaFields);

    /// <summary>Gets the NMEA-0183 talker id.</summary>
    public TalkerId TalkerId => NmeaParser.ParseTalkerId(this.nmeaFields[0]);

    DateTime INmeaSentence.Timestamp => DateTime.MinValue;

    public override string ToString()
    {
      return "GSA";
    }

    private float ParseDilutionOfPrecision(int index)
    {
      return float.TryParse(this.nmeaFields[index], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var value)
        ? value
        : float.NaN;
    }
  }
}
