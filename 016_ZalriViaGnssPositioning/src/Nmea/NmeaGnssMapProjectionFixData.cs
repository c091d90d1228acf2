namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Navigation Satellite System Map Projection Fix Data.
  /// </summary>
  public sealed class NmeaGnssMapProjectionFixData : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGnssMapProjectionFixData"/> class based on a parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGnssMapProjectionFixData(string[] sentence)
    {
      // The array is kept as given; properties index into it on every access.
      this.nmeaFields = sentence;

      // Fields 0 to 12 are read without further checks, so sentences shorter than 14 fields are
      // rejected up front.
      if (this.nmeaFields.Length < 14)
      {
        throw new NmeaException("NMEA GMP format error.", NmeaParser.GetSentence(sentence));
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
        return NmeaSentence.GnssMapProjectionFixData;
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
        // The status at index 13 is only read when the sentence has more than 14 fields; otherwise
        // Unknown is returned.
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
        // A signless decimal style is used, so an empty or negative age reads as zero.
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
        // Only plain digits parse; an empty field gives -1 so it cannot be mistaken for station 0.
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
        // AllowLeadingSign lets a negative separation parse with its explicit '-' sign.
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
    /// Computed 3-Dimensional position in map projection grid coordinates.
    /// </remarks>
    /// <value>Fixed position.</value>
    public ZalriVia.Geodesy.TopocentricPoint Position
    {
      get
      {
        double easting;
        double northing;
        // Both grid values must parse; a missing easting or northing yields null rather than a
        // point at the grid origin.
        if (double.TryParse(this.nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out easting) && double.TryParse(this.nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out northing))
        {
          float altitude;
          // Unlike the geographic fix, altitude here uses a signless decimal style, so a negative
          // altitude becomes NaN.
          altitude = float.TryParse(this.nmeaFields[9], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out altitude) ? altitude : float.NaN;
          // The point is built as northing first, then easting, while the fields arrive easting
          // first at index 4.
          return new ZalriVia.Geodesy.TopocentricPoint(northing, easting, altitude);
        }

        // Callers must handle null when either grid coordinate is absent.
        return null;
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
    /// Gets the final map projection.
    /// </summary>
    /// <value>One of the <see cref="Geodesy.CoordinateOperationMethod"/> values.</value>
    public ZalriVia.Geodesy.CoordinateOperationMethod MapProjection
    {
      get
      {
        // Index 2 holds the projection code in this sentence, where the geographic fix keeps
        // latitude.
        return NmeaParser.ParseMapProjection(this.nmeaFields[2]);
      }
    }

    /// <summary>
    /// Gets the map zone.
    /// </summary>
    /// <value>Map zone.</value>
    public string MapZone
    {
      get
      {
        // Returned as raw text; the zone is not validated or parsed.
        return this.nmeaFields[3];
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
        // A date-less time in UTC; the date part stays at its minimum because of
        // NoCurrentDateDefault.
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
      return "GMP";
    }
  }
}
