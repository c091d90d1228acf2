namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Navigation Satellite System Pseudorange Error
  /// Statistics.
  /// </summary>
  public sealed class NmeaGnssPseudorangeErrorStatistics : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGnssPseudorangeErrorStatistics"/> class based on a
    /// parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGnssPseudorangeErrorStatistics(string[] sentence)
    {
      // The array is kept as given and read by index on every access.
      this.nmeaFields = sentence;

      // Fields 0 to 8 are read unconditionally, so fewer than 10 fields is rejected here.
      if (this.nmeaFields.Length < 10)
      {
        throw new NmeaException("NMEA GST format error.", NmeaParser.GetSentence(sentence));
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
        return NmeaSentence.GnssPseudorangeErrorStatistics;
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
    /// Gets the RMS value of the standard deviation of the range inputs to the navigation process.
    /// </summary>
    /// <remarks>
    /// Range inputs include pseudoranges and DGPS corrections.
    /// </remarks>
    /// <value>RMS value of the standard deviation of the range inputs.</value>
    public float RangeInputErrorStandardDeviation
    {
      get
      {
        float standardDeviation;
        // NumberStyles.Float allows sign and exponent; an empty field gives NaN.
        if (!float.TryParse(this.nmeaFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out standardDeviation))
        {
          return float.NaN;
        }

        return standardDeviation;
      }
    }

    /// <summary>
    /// Gets the error ellipse.
    /// </summary>
    /// <remarks>
    /// Set of local estimators for the semi-major axis, semi-minor axis, and orientation of the error ellipse.
    /// </remarks>
    /// <value>The error ellipse.</value>
    public ErrorEllipse ErrorEllipse
    {
      get
      {
        float semiMajorAxis;
        float semiMinorAxis;
        float orientation;

        // All three values must parse, otherwise every component is NaN so a partial ellipse is
        // never returned.
        if (float.TryParse(this.nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out semiMajorAxis) && float.TryParse(this.nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out semiMinorAxis) && float.TryParse(this.nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out orientation))
        {
          return new ErrorEllipse(semiMajorAxis, semiMinorAxis, orientation);
        }

        return new ErrorEllipse(float.NaN, float.NaN, float.NaN);
      }
    }

    /// <summary>
    /// Gets the estimated errors of the local northings, eastings and altitudes.
    /// </summary>
    /// <remarks>
    /// Standard deviation errors of the local east, north and altitudes.
    /// </remarks>
    public ZalriVia.Geodesy.TopocentricPoint StandardDeviation
    {
      get
      {
        float northing;
        float easting;
        float altitude;

        // Fields arrive in the order of indices 6, 7 and 8; all three must parse or null is
        // returned.
        if (float.TryParse(this.nmeaFields[6], NumberStyles.Float, CultureInfo.InvariantCulture, out northing) && float.TryParse(this.nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out easting) && float.TryParse(this.nmeaFields[8], NumberStyles.Float, CultureInfo.InvariantCulture, out altitude))
        {
          // The constructor receives easting first here, the reverse of the map-projection fix,
          // which passes northing first.
          return new ZalriVia.Geodesy.TopocentricPoint(easting, northing, altitude);
        }

        return null;
      }
    }

    /// <summary>
    /// Retrieves a summary string of a particular object.
    /// </summary>
    /// <returns>A string that contains a summary description of the current object.</returns>
    public override string ToString()
    {
      return "GST";
    }
  }
}
