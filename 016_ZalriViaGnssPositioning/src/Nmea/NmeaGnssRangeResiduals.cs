namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Navigation Satellite System Range Residuals.
  /// </summary>
  public sealed class NmeaGnssRangeResiduals : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGnssRangeResiduals"/> class based on a parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGnssRangeResiduals(string[] sentence)
    {
      // The array is kept as given and read by index on every access.
      this.nmeaFields = sentence;

      // At least 17 fields are required: talker, time, mode, twelve residual slots and two
      // trailing fields.
      if (this.nmeaFields.Length < 17)
      {
        throw new NmeaException("NMEA GRS format error.", NmeaParser.GetSentence(sentence));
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
        return NmeaSentence.GnssRangeResiduals;
      }
    }

    /// <summary>
    /// Gets a value indicating whether the residual calculations were performed
    /// using pre-fit or post-fit pseudoranges.
    /// </summary>
    /// <remarks>
    /// Post-fit residuals are of a more importance in error detection than prefit residuals.
    /// </remarks>
    /// <value>
    /// True if the residual calculations were performed using post-fit position and velocity.
    /// </value>
    public bool PostComputationPositionResiduals
    {
      get
      {
        // Only the exact text "1" counts as post-fit; any other value, including empty, reads as
        // pre-fit.
        return this.nmeaFields[2] == "1";
      }
    }

    /// <summary>
    /// Gets the residuals.
    /// </summary>
    /// <remarks>
    /// Residuals in meters for satellites in use in the same order that they appear in
    /// the GSA and GSV sentences.
    /// </remarks>
    /// <value>The the residuals.</value>
    public ICollection<float> RangeResiduals
    {
      get
      {
        ICollection<float> residuals = new Collection<float>();
        // The two trailing fields and the checksum (the last field) are excluded from the scan;
        // fields from index 3 up to them are read as residuals.
        for (int i = 3; i < this.nmeaFields.Length - 3; i++)
        {
          float residual;
          // Empty slots are skipped rather than stored as zero, so the count can be below twelve
          // and positions no longer line up with satellite slots.
          if (float.TryParse(this.nmeaFields[i], NumberStyles.Float, CultureInfo.InvariantCulture, out residual))
          {
            residuals.Add(residual);
          }
        }

        return residuals;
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
      return "GRS";
    }
  }
}
