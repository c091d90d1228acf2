using System;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Represents the position information provided by some Alrinor SmartAntenna receiver, incorporating a quality
	/// indicator as well.
	/// </summary>
	public sealed class AlrinorRealTimePositionWithCQ : INmeaSentence
	{
		/// <summary>
		/// Field 0 holds the address field with talker and sentence id; the rest are the
		/// comma-separated values in order. The array is kept as given and parsed lazily by each
		/// getter.
		/// </summary>
		private readonly string[] nmeaFields;

		internal AlrinorRealTimePositionWithCQ(string[] sentence)
		{
			this.nmeaFields = sentence;

			// Exactly 13 fields are required, so every fixed index read below (up to 11) is in
			// range and no getter checks the length again.
			if (this.nmeaFields.Length != 13)
				throw new NmeaException("NMEA GGQ format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.AlrinorRealTimePositionWithCQ; }
		}

		/// <summary>
		/// Returns the GGQ sentence as NMEA string message.
		/// </summary>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(this.nmeaFields); }
		}

		/// <summary>
		/// Mode indicator of position fix.
		/// </summary>
		public ModeIndicator PositionQuality
		{
			// Field 7 is decoded with the Alrinor-specific parser rather than the generic
			// per-constellation one.
			get { return NmeaParser.ParseAlrinorModeIndicators(this.nmeaFields[7]); }
		}

		/// <summary>
		/// Gets the DOP, in meter, computed by the receiver.
		/// </summary>
		/// <remarks>
		/// The receiver can consider the 2-sigma value instead of the RMS.
		/// </remarks>
		public float CoordinateQuality
		{
			get
			{
				float ret;

				// Parsed with the invariant culture so "1.25" always uses a dot regardless of the
				// host locale; an empty or malformed field yields NaN rather than an exception.
				if (!float.TryParse(this.nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the last known geographic position.
		/// <value>This value can be null if the position fix is invalid.</value>
		/// </summary>
		public GeographicPoint Position
		{
			get
			{
				// Latitude and longitude start at field 3.
				GeographicPoint ret = NmeaParser.ParseCoordinates(this.nmeaFields, 3);

				float alt = float.NaN;
				// Altitude is taken only when its unit field is "M"; any other unit, or an
				// unparsable value, leaves it NaN while the horizontal position is still returned.
				if (this.nmeaFields[11] == "M")
					alt = float.TryParse(this.nmeaFields[10], System.Globalization.NumberStyles.Float, CultureInfo.InvariantCulture, out alt) ? alt : float.NaN;

				return new GeographicPoint(ret.Latitude, ret.Longitude, alt);
			}
		}

		/// <summary>
		/// Gets the current number of satellites used in navigation computations.
		/// <value>This value can be 0 if the position fix is invalid.</value>
		/// </summary>
		public byte NumberOfSatellitesInUse
		{
			get
			{
				byte ret;

				// NumberStyles.None rejects signs and whitespace, so "-1", " 7" or values above
				// 255 all fall back to 0.
				if (!byte.TryParse(this.nmeaFields[8], NumberStyles.None, CultureInfo.InvariantCulture, out ret))
					return 0;

				return ret;
			}
		}

		/// <summary>
		/// Gets the TalkerId of the receiver that has generated the sentence.
		/// </summary>
		public TalkerId TalkerId
		{
			get { return NmeaParser.ParseTalkerId(this.nmeaFields[0]); }
		}

		/// <summary>
		/// Gets the UTC of position fix, in the format HH:MM:SS.SSS.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				DateTime ret;

				// Time (field 1) and date (field 2) are joined with a comma to parse as one value,
				// e.g. "123519.5,031224" becomes 12:35:19.500 UTC on 3 Dec 2024. FFF allows zero
				// to three fractional digits.
				if (!DateTime.TryParseExact(this.nmeaFields[1] + "," + this.nmeaFields[2], "HHmmss.FFF','MMddyy", CultureInfo.InvariantCulture,
					DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out ret))
					return DateTime.MinValue;

				return ret;
			}
		}

		/// <summary>
		/// Returns the GGQ sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "GGQ";
		}
	}
}
