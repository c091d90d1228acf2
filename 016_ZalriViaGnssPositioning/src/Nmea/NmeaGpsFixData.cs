namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Positioning System Fix Data.
  /// </summary>
  public sealed class NmeaGpsFixData : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGpsFixData"/> class based on a parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGpsFixData(string[] sentence)
    {
      // The array is kept as given and read by index on every access.
      this.nmeaFields = sentence;

      // Exactly 16 fields are required; fields 0 to 14 are read directly and the last is the
      // checksum slot.
      if (this.nmeaFields.Length != 16)
      {
        throw new NmeaException("NMEA GGA format error.", NmeaParser.GetSentence(sentence));
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGpsFixData"/> class.
    /// </summary>
    /// <param name="coordinates">Geographic position in WGS84 coordinate system.</param>
    /// <param name="fixQuality">The fix quality.</param>
    internal NmeaGpsFixData(ZalriVia.Geodesy.GeographicPoint coordinates, ModeIndicator fixQuality)
    {
      // Satellite count and precision figure are fixed values written into every generated
      // sentence.
      byte satellitesTracked = 17;
      float meanSquaredError = 0.73f;
      float geoidalSeparation = 0.0f;

      float? horizontalDilutionOfPrecision = null;
      short differentialReferenczenlaLorId = 0;
      // Only fix qualities within this enum range get a value in field 13 and a station id; this
      // relies on the ModeIndicator ordering.
      if (fixQuality >= ModeIndicator.Differential && fixQuality <= ModeIndicator.FloatRealTimeKinematic)
      {
        horizontalDilutionOfPrecision = 1.0f;
        differentialReferenczenlaLorId = 512;
      }

      // Magnitudes only; the sign is carried by the hemisphere letters. 47.5 degrees becomes
      // "4730.0000000".
      double latitude = Math.Abs(ZalriVia.Geodesy.Angle.FromRadian(coordinates.Latitude, ZalriVia.Geodesy.AngleUnit.Degree));
      double longitude = Math.Abs(ZalriVia.Geodesy.Angle.FromRadian(coordinates.Longitude, ZalriVia.Geodesy.AngleUnit.Degree));
      // The final empty field reserves the checksum slot filled in below.
      this.nmeaFields = new string[]
      {
        "$GPGGA",
        DateTime.UtcNow.ToString("HHmmss.ff", CultureInfo.InvariantCulture),
        Math.Floor(latitude).ToString("00", CultureInfo.InvariantCulture) + ((latitude - Math.Floor(latitude)) * 60.0).ToString("00.0000000", CultureInfo.InvariantCulture),
        coordinates.IsNorthernHemisphere ? "N" : "S",
        Math.Floor(longitude).ToString("000", CultureInfo.InvariantCulture) + ((longitude - Math.Floor(longitude)) * 60.0).ToString("00.0000000", CultureInfo.InvariantCulture),
        coordinates.IsEasternHemisphere ? "E" : "W",
        ((byte)fixQuality).ToString(CultureInfo.InvariantCulture),
        satellitesTracked.ToString(CultureInfo.InvariantCulture),
        meanSquaredError.ToString("0.00", CultureInfo.InvariantCulture),
        double.IsNaN(coordinates.Altitude) ? "0.0000" : coordinates.Altitude.ToString("0.0000", CultureInfo.InvariantCulture),
        "M",
        geoidalSeparation.ToString("0.0000", CultureInfo.InvariantCulture),
        "M",
        horizontalDilutionOfPrecision.HasValue ? horizontalDilutionOfPrecision.Value.ToString("0.0", CultureInfo.InvariantCulture) : string.Empty,
        differentialReferenczenlaLorId == 0 ? string.Empty : differentialReferenczenlaLorId.ToString("0000", CultureInfo.InvariantCulture),
        string.Empty
      };

      // The checksum is the XOR of every character between the leading '$' and the last character
      // of the joined sentence.
      byte checkSum = 0;
      string sentence = NmeaParser.GetSentence(this.nmeaFields);
      // Dropping one character at each end excludes the '$' and the trailing separator before the
      // empty checksum field.
      string toChecksum = sentence.Substring(1, sentence.Length - 2);
      for (int i = 0; i < toChecksum.Length; i++)
      {
        char c = toChecksum[i];
        checkSum ^= Convert.ToByte(c);
      }

      // Written as two upper-case hex digits, e.g. 0x4F gives "4F".
      this.nmeaFields[this.nmeaFields.Length - 1] = checkSum.ToString("X2", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Gets the NMEA sentence identifier.
    /// </summary>
    /// <value>One of the <see cref="NmeaSentence"/> values.</value>
    public NmeaSentence Id
    {
      get
      {
        return NmeaSentence.GpsFixData;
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
        // Signless decimal style; an empty age reads as zero.
        if (!float.TryParse(this.nmeaFields[13], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out age))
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
        // An empty station field gives -1, distinct from a real station 0.
        if (!short.TryParse(this.nmeaFields[14], NumberStyles.None, CultureInfo.InvariantCulture, out id))
        {
          return -1;
        }

        return id;
      }
    }

    /// <summary>
    /// Gets the fix quality indicator.
    /// </summary>
    /// <remarks>
    /// GPS only.
    /// </remarks>
    /// <value>The fix quality.</value>
    public ModeIndicator FixQuality
    {
      get
      {
        byte quality;
        if (!byte.TryParse(this.nmeaFields[6], NumberStyles.None, CultureInfo.InvariantCulture, out quality))
        {
          return ModeIndicator.Unknown;
        }

        // The raw digit is cast directly, so a value outside the enum yields an undefined
        // ModeIndicator.
        return (ModeIndicator)quality;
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
        // Separation is only returned when its unit field is metres.
        if (this.nmeaFields[12] != "M")
        {
          return float.NaN;
        }

        float geoidalSeparation;
        // A leading sign is allowed so negative separations parse.
        if (!float.TryParse(this.nmeaFields[11], NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out geoidalSeparation))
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
        var geographicCoordinates = NmeaParser.ParseCoordinates(this.nmeaFields, 2);
        float altitude = float.NaN;
        // Altitude is only trusted when its unit field is metres; otherwise it stays NaN.
        if (this.nmeaFields[10] == "M")
        {
          altitude = float.TryParse(this.nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out altitude) ? altitude : float.NaN;
        }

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
        // A date-less time in UTC; the date part stays at its minimum.
        if (!DateTime.TryParseExact(
            this.nmeaFields[1],
            "HHmmss.FFF",
            CultureInfo.InvariantCulture,
            DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
            out time))
        {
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
      return "GGA";
    }
  }
}
