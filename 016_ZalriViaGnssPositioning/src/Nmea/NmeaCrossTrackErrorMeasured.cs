using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Represents the cross track error measured as cross track distance to active waypoint and direction to steer to reduce
	/// the cross track error.
	/// </summary>
	public sealed class NmeaCrossTrackErrorMeasured : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal NmeaCrossTrackErrorMeasured(string[] sentence)
		{
			this.nmeaFields = sentence;

			// At least 7 fields are required; indices 1 to 5 are read directly.
			if (this.nmeaFields.Length < 7)
				throw new NmeaException("NMEA XTE format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.CrossTrackErrorMeasured; }
		}

		/// <summary>
		/// Gets a boolean value indicating whether the GPS observation is valid.
		/// </summary>
		public bool Valid
		{
			// Both status fields must be "A", compared case-insensitively with the invariant
			// culture so "a" also counts.
			get { return this.nmeaFields[1].ToUpper(CultureInfo.InvariantCulture) == "A" && this.nmeaFields[2].ToUpper(CultureInfo.InvariantCulture) == "A"; }
		}

		/// <summary>
		/// Gets the lateral distance from the position of the vessel to the flight plan (or "track") from the previous waypoint to the destination waypoint.
		/// </summary>
		public float CrossTrackError
		{
			get
			{
				// NaN is returned unless the unit field holds "N" (nautical miles).
				if (this.nmeaFields[5] != "N")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the direction to steer, that is, the direction the vessel must steer in order to return to the Flight Plan.
		/// </summary>
		public Direction DirectionToSteer
		{
			get
			{
				// When the status is not valid the direction is reported as Unknown rather than
				// parsed.
				if (!this.Valid)
					return Direction.Unknown;

				return NmeaParser.ParseDirection(this.nmeaFields[4]);
			}
		}

		/// <summary>
		/// Gets the mode indicator of GPS observation.
		/// </summary>
		public ModeIndicator ModeIndicator
		{
			get
			{
				// The mode field is optional; shorter sentences give Unknown.
				if (this.nmeaFields.Length < 8)
					return ModeIndicator.Unknown;

				IDictionary<GnssConstellation, ModeIndicator> modes = NmeaParser.ParseModeIndicators(this.nmeaFields[6]);
				return modes.ContainsKey(GnssConstellation.Gps) ? modes[GnssConstellation.Gps] : ModeIndicator.Unknown;
			}
		}

		/// <summary>
		/// Returns the XTE sentence as NMEA string message.
		/// </summary>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(this.nmeaFields); }
		}

		/// <summary>
		/// Gets the TalkerId of the receiver that has generated the sentence.
		/// </summary>
		public TalkerId TalkerId
		{
			get { return NmeaParser.ParseTalkerId(this.nmeaFields[0]); }
		}

		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}

		/// <summary>
		/// Returns the XTE sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "XTE";
		}
	}
}
