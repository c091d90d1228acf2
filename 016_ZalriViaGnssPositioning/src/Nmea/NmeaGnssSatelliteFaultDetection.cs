namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Navigation Satellite System Satellite Fault Detection.
  /// </summary>
  public sealed class NmeaGnssSatelliteFaultDetection : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGnssSatelliteFaultDetection"/> class based on a
    /// parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGnssSatelliteFaultDetection(string[] sentence)
    {
      // The array is kept as given and read by index on every access.
      this.nmeaFields = sentence;

      // Fields 0 to 8 are read unconditionally, so fewer than 10 fields is rejected here.
      if (this.nmeaFields.Length < 10)
      {
        throw new NmeaException("NMEA GBS format error.", NmeaParser.GetSentence(sentence));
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
        return NmeaSentence.GnssSatelliteFaultDetection;
      }
    }

    /// <summary>
    /// Gets the UTC date and time at which the position fix was taken.
    /// </summary>
    /// <value>An instance of the <see cref="System.DateTime"/> struct.</value>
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

        // Index 2 is read as northing and index 3 as easting; all three must parse or null is
        // returned.
        if (float.TryParse(this.nmeaFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out northing) && float.TryParse(this.nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out easting) && float.TryParse(this.nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out altitude))
        {
          // Easting is passed first, matching the error-statistics sentence.
          return new ZalriVia.Geodesy.TopocentricPoint(easting, northing, altitude);
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the satellite ID of the most likely failed satellite.
    /// </summary>
    /// <value>Satellite ID of the most likely failed satellite.</value>
    public byte SatelliteId
    {
      get
      {
        byte id;
        // NumberStyles.Integer allows surrounding white space and a sign; an empty or out-of-range
        // id gives 0.
        if (!byte.TryParse(this.nmeaFields[5], NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
        {
          return 0;
        }

        return id;
      }
    }

    /// <summary>
    /// Gets the probability of missed detection.
    /// </summary>
    /// <value>Probability of missed detection.</value>
    public float ProbabilityOfMissedDetection
    {
      get
      {
        float probability;
        // An empty field gives NaN, never zero, so a missing probability is distinguishable.
        if (!float.TryParse(this.nmeaFields[6], NumberStyles.Float, CultureInfo.InvariantCulture, out probability))
        {
          return float.NaN;
        }

        return probability;
      }
    }

    /// <summary>
    /// Gets the estimate of the bias on the failed satellite.
    /// </summary>
    /// <value>Estimate of the bias on the failed satellite.</value>
    public float EstimateOfBias
    {
      get
      {
        float estimate;
        if (!float.TryParse(this.nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out estimate))
        {
          return float.NaN;
        }

        return estimate;
      }
    }

    /// <summary>
    /// Gets the standard deviation of the bias estimate.
    /// </summary>
    /// <value>Standard deviation of the bias estimate.</value>
    public float StandardDeviationOfBiasEstimate
    {
      get
      {
        float estimate;
        if (!float.TryParse(this.nmeaFields[8], NumberStyles.Float, CultureInfo.InvariantCulture, out estimate))
        {
          return float.NaN;
        }

        return estimate;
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
    /// Retrieves a summary string of a particular object.
    /// </summary>
    /// <returns>A string that contains a summary description of the current object.</returns>
    public override string ToString()
    {
      return "GBS";
    }
  }
}
