namespace ZalriVia.GnssPositioning.Nmea
{
  using System;
  using System.Collections.Generic;
  using System.Collections.ObjectModel;
  using System.Globalization;
  using ZalriVia.GnssPositioning.GnssReceiver;

  /// <summary>
  /// Standard NMEA sentence that contains the Global Navigation Satellites Information In View.
  /// </summary>
  public sealed class NmeaGnssSatellitesInView : INmeaSentence
  {
    /// <summary>
    /// NMEA message fields.
    /// </summary>
    private readonly string[] nmeaFields;

    /// <summary>
    /// Initializes a new instance of the <see cref="NmeaGnssSatellitesInView"/> class based on a parsed NMEA sentence.
    /// </summary>
    /// <param name="sentence">The parsed NMEA sentence.</param>
    internal NmeaGnssSatellitesInView(string[] sentence)
    {
      // The array is kept as given and read by index on every access.
      this.nmeaFields = sentence;

      // Nine fields cover the header values and one full satellite block of four fields.
      if (this.nmeaFields.Length < 9)
      {
        throw new NmeaException("NMEA GSV format error.", NmeaParser.GetSentence(sentence));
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
        return NmeaSentence.GnssSatellitesInView;
      }
    }

    /// <summary>
    /// Gets the number of GSV sentences to follow.
    /// </summary>
    /// <value>The number of GSV sentences to follow.</value>
    public byte NumberOfSentences
    {
      get
      {
        byte number;
        // Only plain digits parse; a missing count reads as 0.
        if (!byte.TryParse(this.nmeaFields[1], NumberStyles.None, CultureInfo.InvariantCulture, out number))
        {
          return 0;
        }

        return number;
      }
    }

    /// <summary>
    /// Gets the number of this sentence.
    /// </summary>
    /// <remarks>
    /// Sentences are numbered, from 1 (one) to the total number of GSV sentences you are using.
    /// </remarks>
    /// <value>The number of this sentence.</value>
    public byte SentenceNumber
    {
      get
      {
        byte number;
        if (!byte.TryParse(this.nmeaFields[2], NumberStyles.None, CultureInfo.InvariantCulture, out number))
        {
          return 0;
        }

        return number;
      }
    }

    /// <summary>
    /// Gets the total number of satellites in view.
    /// </summary>
    /// <value>The total number of satellites in view.</value>
    public byte NumberOfSatellitesInView
    {
      get
      {
        byte number;
        if (!byte.TryParse(this.nmeaFields[3], NumberStyles.None, CultureInfo.InvariantCulture, out number))
        {
          return 0;
        }

        return number;
      }
    }

    /// <summary>
    /// Gets the satellites.
    /// </summary>
    /// <value>The satellites.</value>
    public ICollection<SatelliteInformation> Satellites
    {
      get
      {
        Collection<SatelliteInformation> satellites = new Collection<SatelliteInformation>();

        // Each satellite takes four fields starting at index 4; the bound keeps i + 7 inside the
        // array. With 20 fields, i runs 0, 4, 8 for three satellites.
        for (int i = 0; i <= this.nmeaFields.Length - 9; i += 4)
        {
          // If elevation or azimuth is not supplied, do not presume it is zero (0).
          byte id;
          byte direction;
          short elevation;
          byte signalStrength;
          // A block is kept only if id, azimuth and elevation all parse; signless styles drop
          // negative elevations.
          if (byte.TryParse(this.nmeaFields[i + 4], NumberStyles.None, CultureInfo.InvariantCulture, out id) && byte.TryParse(this.nmeaFields[i + 5], NumberStyles.None, CultureInfo.InvariantCulture, out direction) && short.TryParse(this.nmeaFields[i + 6], NumberStyles.None, CultureInfo.InvariantCulture, out elevation))
          {
            // Allow for missing values.
            byte to;
            // Signal strength is often empty for untracked satellites, so it defaults to 0 instead
            // of discarding the satellite.
            signalStrength = byte.TryParse(this.nmeaFields[i + 7], NumberStyles.Number, CultureInfo.InvariantCulture, out to) ? to : (byte)0;
            satellites.Add(new SatelliteInformation(id, direction, elevation, signalStrength));
          }
        }

        return satellites;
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
    /// Gets the UTC date and time at which the position fix was taken.
    /// </summary>
    /// <value>An instance of the <see cref="System.DateTime"/> struct.</value>
    DateTime INmeaSentence.Timestamp
    {
      get
      {
        // This sentence carries no time field, so the explicit interface member always reports
        // MinValue.
        return DateTime.MinValue;
      }
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
      return "GSV";
    }
  }
}
