namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Navigation Satellite System Fix Data.
  /// </summary>
  public sealed class NmeaGnssFixData : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGnssFixData"/> class based on a parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGnssFixData(string[] sentence)
    {
      // The array is kept as given, not copied; every property reads it by index on each access.
      this.nmeaFields = sentence;

      // Fields 0 to 12 are read unconditionally by the properties, so fewer than 14 fields is
      // rejected here rather than failing later with an index error.
      if (this.nmeaFields.Length < 14)
      {
        throw new NmeaException("NMEA GNS format error.", NmeaParser.GetSentence(sentence));
      }
    }

    /// <summary>
    /// Gets the NMEA sentence identifier.
    /// </summary>
    /// <value>One of the <see cref="NmeaSentence"/> values.</value>
    public NmeaSentence Id
    {
      get
      {
        return NmeaSentence.GnssFixData;
      }
    }

    /// <summary>
    /// Gets the NMEA sentence as raw string.
    /// </summary>
    /// <value>The NMEA sentence as raw string.</value>
    public string Sentence
    {
      get
      {
        return NmeaParser.GetSentence(this.nmeaFields);
      }
    }

    /// <summary>
    /// Gets the navigational status.
    /// </summary>
    /// <value>One of the <see cref="NavigationalStatus"/> values.</value>
    public NavigationalStatus NavigationalStatus
    {
      get
      {
        // The status field at index 13 is only trusted when at least one more field follows it, so
        // a sentence of exactly 14 fields reports Unknown.
        if (this.nmeaFields.Length > 14)
        {
          return NmeaParser.ParseNavigationalStatus(this.nmeaFields[13]);
        }

        return NavigationalStatus.Unknown;
      }
    }

    /// <summary>
    /// Gets the age of differential GPS data.
    /// </summary>
    /// <remarks>
    /// Age of differential GPS data is the age, in seconds, since the last
    /// update of the reference stations DGPS data. Time since the last Type 1 or Type 9 message.
    /// </remarks>
    /// <value>Age of differential GPS data.</value>
    public TimeSpan AgeOfDifferentialGpsData
    {
      get
      {
        float age;
        // AllowDecimalPoint alone rejects a sign, so a negative or empty age falls back to zero
        // rather than a negative span.
        if (!float.TryParse(this.nmeaFields[11], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out age))
        {
          return TimeSpan.Zero;
        }

        return TimeSpan.FromSeconds(age);
      }
    }

    /// <summary>
    /// Gets the differential reference station ID.
    /// </summary>
    /// <value>Differential reference station ID.</value>
    public short DifferentialReferenczenlaLorId
    {
      get
      {
        short id;
        // NumberStyles.None accepts only digits; an empty field yields -1, which callers can tell
        // apart from station 0.
        if (!short.TryParse(this.nmeaFields[12], NumberStyles.None, CultureInfo.InvariantCulture, out id))
        {
          return -1;
        }

        return id;
      }
    }

    /// <summary>
    /// Gets the fix mode indicators.
    /// </summary>
    /// <value>Dictionary of constellations together with their fix quality indicators.</value>
    public IDictionary<GnssConstellation, ModeIndicator> ModeIndicators
    {
      get
      {
        return NmeaParser.ParseModeIndicators(this.nmeaFields[6]);
      }
    }

    /// <summary>
    /// Gets the geoidal separation.
    /// </summary>
    /// <remarks>
    /// The altitude of the geoid above the WGS84 ellipsoid. The '-' sign for negative undulation is included explicitly.
    /// </remarks>
    /// <value>Geoidal separation in meters.</value>
    public float GeoidalSeparation
    {
      get
      {
        float geoidalSeparation;
        // A leading '-' is accepted so that a negative separation parses; an empty field gives
        // NaN.
        if (!float.TryParse(this.nmeaFields[10], NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out geoidalSeparation))
        {
          return float.NaN;
        }

        return geoidalSeparation;
      }
    }

    /// <summary>
    /// Gets the the horizontal dilution of precision.
    /// </summary>
    /// <remarks>
    /// The value for this field is relative to the current positional dilution of precision.
    /// </remarks>
    /// <value>The horizontal dilution of precision.</value>
    public float HorizontalDilutionOfPrecision
    {
      get
      {
        float horizontalDilutionOfPrecision;
        if (!float.TryParse(this.nmeaFields[8], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out horizontalDilutionOfPrecision))
        {
          return float.NaN;
        }

        return horizontalDilutionOfPrecision;
      }
    }

    /// <summary>
    /// Gets the geographic or topocentric position of the antenna.
    /// </summary>
    /// <remarks>
    /// Computed 3-Dimensional position in geographic coordinates (WGS-84 datum).
    /// </remarks>
    /// <value>Fixed position.</value>
    public ZalriVia.Geodesy.GeographicPoint Position
    {
      get
      {
        // Latitude and longitude start at index 2 and are read by the parser from the following
        // fields.
        var geographicCoordinates = NmeaParser.ParseCoordinates(this.nmeaFields, 2);
        float altitude;
        // NumberStyles.Float accepts a sign and exponent, so altitudes below the ellipsoid such as
        // "-12.5" parse; an empty field gives NaN.
        altitude = float.TryParse(this.nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out altitude) ? altitude : float.NaN;
        return new ZalriVia.Geodesy.GeographicPoint(geographicCoordinates.Latitude, geographicCoordinates.Longitude, altitude);
      }
    }

    /// <summary>
    /// Gets the number of satellites in use, not those in view.
    /// </summary>
    /// <value>The number of satellites in use.</value>
    public byte NumberOfSatellitesInUse
    {
      get
      {
        byte number;
        if (!byte.TryParse(this.nmeaFields[7], NumberStyles.None, CultureInfo.InvariantCulture, out number))
        {
          return 0;
        }

        return number;
      }
    }

    /// <summary>
    /// Gets the device type identifier.
    /// </summary>
    /// <remarks>
    /// This is not always the device type transmitting the NMEA sentence.
    /// </remarks>
    /// <value>One of the <see cref="TalkerId"/> values.</value>
    public TalkerId TalkerId
    {
      get
      {
        return NmeaParser.ParseTalkerId(this.nmeaFields[0]);
      }
    }

    /// <summary>
    /// Gets the UTC date and time at which the position fix was taken.
    /// </summary>
    /// <value>An instance of the System.DateTime structure.</value>
    public DateTime Timestamp
    {
      get
      {
        DateTime time;
        // The format has only a time of day; NoCurrentDateDefault leaves the date part at
        // 0001-01-01 instead of today, and the time is taken and kept as UTC. "123519.5" gives
        // 12:35:19.500.
        if (!DateTime.TryParseExact(
            this.nmeaFields[1],
            "HHmmss.FFF",
            CultureInfo.InvariantCulture,
            DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
            out time))
        {
          // MinValue marks a missing or malformed time field.
          return DateTime.MinValue;
        }

        return time;
      }
    }

    /// <summary>
    /// Retrieves a summary string of a particular object.
    /// </summary>
    /// <returns>A string that contains a summary description of the current object.</returns>
    public override string ToString()
    {
      return "GNS";
    }
  }
}
