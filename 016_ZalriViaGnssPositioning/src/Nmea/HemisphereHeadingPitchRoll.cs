using System;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Hemisphere provided NMEA message that outputs attitude and heading.
	/// </summary>
	public sealed class HemisphereHeadingPitchRoll : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="HemisphereHeadingPitchRoll"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal HemisphereHeadingPitchRoll(string[] sentence)
		{
			nmeaFields = sentence;

			// The length must be exactly 8, unlike the Garmin sentences which accept extra fields.
			if (nmeaFields.Length != 8)
			{
				throw new
					NmeaException("NMEA HPR format error.",
					      NmeaParser.GetSentence(sentence));
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets unique identification for this sentence.
		/// </summary>
		/// <value>NMEA identification.</value>
		public NmeaSentence Id
		{
			get { return NmeaSentence.HemisphereHeadingPitchRoll; }
		}

		/// <summary>
		/// Gets UTC time calculated in NMEA reception.
		/// </summary>
		/// <value>UTC timestamp.</value>
		public DateTime Timestamp
		{
			get
			{
				DateTime localTime;
				// Only a time of day is present; NoCurrentDateDefault sets the date to 0001-01-01
				// rather than today. For example "123519.50" gives 12:35:19.500 UTC on that date.
				// Unparsable text gives DateTime.MinValue.
				return DateTime.TryParseExact(nmeaFields[2], "HHmmss.FFF", CultureInfo.InvariantCulture,
					                          DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal | DateTimeStyles.NoCurrentDateDefault, out localTime)
					       ? localTime
					       : DateTime.MinValue;
			}
		}

		/// <summary>
		/// Gets NMEA formatted sentence.
		/// </summary>
		/// <value>NMEA sentence.</value>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(nmeaFields); }
		}
		#endregion

		#region INmeaSentence
		TalkerId INmeaSentence.TalkerId
		{
			get { return TalkerId.Unknown; }
		}
		#endregion

		#region IAttitude
		/// <summary>
		/// Gets attitude of the rover.
		/// </summary>
		/// <value>Attitude of the rover (null if no attitude is available).</value>
		public Attitude Attitude
		{
			get
			{
				float heading;
				// Each angle is parsed on its own, so one bad field gives NaN there while the
				// others keep their values.
				if (!float.TryParse(nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out heading))
				{
					heading = float.NaN;
				}

				float roll;
				if (!float.TryParse(nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out roll))
				{
					roll = float.NaN;
				}

				float pitch;
				if (!float.TryParse(nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out pitch))
				{
					pitch = float.NaN;
				}

				// The field order is heading, roll, pitch, but the constructor takes heading,
				// pitch, roll.
				return new Attitude(heading, pitch, roll, ZalriVia.Geodesy.AngleUnit.Degree);
			}
		}

		/// <summary>
		/// Gets the source of attitude measurement.
		/// </summary>
		/// <value>Heading source.</value>
		public HemisphereHeadingSource HeadingSource
		{
			get
			{
				// An empty field would make the index below throw, so it is checked first.
				if (nmeaFields[6].Length < 1)
				{
					return HemisphereHeadingSource.Unknown;
				}

				// Only the first character is examined; "G" and "N" are the only codes mapped.
				switch (nmeaFields[6][0])
				{
					case 'G':
						return HemisphereHeadingSource.Gyro;

					case 'N':
						return HemisphereHeadingSource.Gnss;

					default:
						return HemisphereHeadingSource.Unknown;
				}
			}
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "HPR";
		}
		#endregion
	}
}
