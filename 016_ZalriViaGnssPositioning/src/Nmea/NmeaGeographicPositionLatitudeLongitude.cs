using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Provides the geographic position, in latitude and longitude.
	/// </summary>
	public sealed class NmeaGeographicPositionLatitudeLongitude : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal NmeaGeographicPositionLatitudeLongitude(string[] sentence)
		{
			this.nmeaFields = sentence;

			// Only 6 fields are required. Time, status, mode and navigational status are optional,
			// and each getter checks the length before reading them.
			if (this.nmeaFields.Length < 6)
				throw new NmeaException("NMEA GLL format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.GeographicPositionLatitudeLongitude; }
		}

		/// <summary>
		/// Gets the last known geographic position.
		/// <value>This value can be null if the position fix is invalid.</value>
		/// </summary>
		public GeographicPoint Position
		{
			// The position is given only when Valid; coordinates start at field 1.
			get { return this.Valid ? NmeaParser.ParseCoordinates(this.nmeaFields, 1) : null; }
		}

		/// <summary>
		/// Gets the UTC of position fix, in the format HH:MM:SS.SSS.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				// A time is parsed only when the status field is present and valid; its date part
				// is left at 0001-01-01 by NoCurrentDateDefault.
				if (this.Valid && this.nmeaFields.Length >= 8)
				{
					DateTime ret;

					if (!DateTime.TryParseExact(this.nmeaFields[5], "HHmmss.FFF", CultureInfo.InvariantCulture,
						DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out ret))
						return DateTime.MinValue;

					return ret;
				}

				return DateTime.MinValue;
			}
		}

		/// <summary>
		/// Gets a boolean value indicating whether the position fix is valid.
		/// </summary>
		public bool Valid
		{
			// A sentence too short to contain a status field is treated as valid, so GLL without a
			// status still yields a position.
			get { return this.nmeaFields.Length < 8 || this.nmeaFields[6].ToUpper(CultureInfo.InvariantCulture) == "A"; }
		}

		/// <summary>
		/// Gets the mode indicator of position fix.
		/// </summary>
		public ModeIndicator ModeIndicator
		{
			get
			{
				if (this.Valid && this.nmeaFields.Length >= 9)
				{
					// Only the GPS entry of the per-constellation modes is used; an absent entry
					// gives Unknown.
					Dictionary<GnssConstellation, ModeIndicator> modes = NmeaParser.ParseModeIndicators(this.nmeaFields[7]);
					return modes.ContainsKey(GnssConstellation.Gps) ? modes[GnssConstellation.Gps] : ModeIndicator.Unknown;
				}

				return ModeIndicator.Unknown;
			}
		}

		/// <summary>
		/// Gets the navigational status.
		/// </summary>
		public NavigationalStatus NavigationalStatus
		{
			// The navigational status needs at least 10 fields and a valid fix; otherwise the
			// result is Unknown.
			get { return this.Valid && this.nmeaFields.Length >= 10 ? NmeaParser.ParseNavigationalStatus(this.nmeaFields[8]) : NavigationalStatus.Unknown; }
		}

		/// <summary>
		/// Gets the TalkerId of the receiver that has generated the sentence.
		/// </summary>
		public TalkerId TalkerId
		{
			get { return NmeaParser.ParseTalkerId(this.nmeaFields[0]); }
		}

		/// <summary>
		/// Returns the GLL sentence as NMEA string message.
		/// </summary>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(this.nmeaFields); }
		}

		/// <summary>
		/// Returns the GLL sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "GLL";
		}
	}
}
