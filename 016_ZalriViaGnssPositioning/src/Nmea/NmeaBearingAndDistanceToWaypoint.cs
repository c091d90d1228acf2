using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Represents navigation information from present position to a waypoint, the great circle route.
	/// </summary>
	public sealed class NmeaBearingAndDistanceToWaypoint : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal NmeaBearingAndDistanceToWaypoint(string[] sentence)
		{
			this.nmeaFields = sentence;

			// At least 14 fields are required so that indices 1 to 12 can be read directly.
			if (this.nmeaFields.Length < 14)
				throw new NmeaException("NMEA BWC format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.BearingAndDistanceToWaypoint; }
		}

		/// <summary>
		/// Gets the UTC time of observation, in the format HH:MM:SS.SSS.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				DateTime ret;

				// NoCurrentDateDefault leaves the date at 0001-01-01, so only the time of day is
				// meaningful: "123519" gives 12:35:19 UTC on that date.
				if (!DateTime.TryParseExact(this.nmeaFields[1], "HHmmss.FFF", CultureInfo.InvariantCulture,
					DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out ret))
					return DateTime.MinValue;

				return ret;
			}
		}

		/// <summary>
		/// Gets the current Great Circle waypoint geographic position.
		/// </summary>
		public GeographicPoint WaypointPosition
		{
			// Waypoint latitude and longitude start at field 2.
			get { return NmeaParser.ParseCoordinates(this.nmeaFields, 2); }
		}

		/// <summary>
		/// Gets the True bearing, in degree measured clockwise from True North, between present position and waypoint position.
		/// </summary>
		public float TrueBearing
		{
			get
			{
				// Each value is returned only when its unit or reference letter matches; a
				// mismatched or empty letter yields NaN even if the number parses.
				if (this.nmeaFields[7] != "T")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[6], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the Magnetic bearing, in degree measured clockwise from Magnetic North, between present position and waypoint position.
		/// </summary>
		public float MagneticBearing
		{
			get
			{
				if (this.nmeaFields[9] != "M")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[8], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the current distance, in nautical miles, to the waypoint position.
		/// </summary>
		public float RangeToDestination
		{
			get
			{
				if (this.nmeaFields[11] != "N")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[10], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the current waypoint identifier.
		/// </summary>
		public string WaypointId
		{
			get { return this.nmeaFields[12]; }
		}

		/// <summary>
		/// Gets the mode indicator of GPS observation.
		/// </summary>
		public ModeIndicator ModeIndicator
		{
			get
			{
				// Older sentences lack the mode field; fewer fields than this give Unknown instead
				// of an index error.
				if (this.nmeaFields.Length < 15)
					return ModeIndicator.Unknown;

				IDictionary<GnssConstellation, ModeIndicator> modes = NmeaParser.ParseModeIndicators(this.nmeaFields[13]);
				// Only the GPS entry of the per-constellation result is reported; when it is
				// absent the result is Unknown.
				return modes.ContainsKey(GnssConstellation.Gps) ? modes[GnssConstellation.Gps] : ModeIndicator.Unknown;
			}
		}

		/// <summary>
		/// Returns the BWC sentence as NMEA string message.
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

		/// <summary>
		/// Returns the BWC sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "BWC";
		}
	}
}
