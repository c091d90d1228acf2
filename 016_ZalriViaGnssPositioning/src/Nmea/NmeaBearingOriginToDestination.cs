using System;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Represents bearing information from an origin waypoing to a destination waypoint, the great circle route.
	/// </summary>
	public sealed class NmeaBearingOriginToDestination : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal NmeaBearingOriginToDestination(string[] sentence)
		{
			this.nmeaFields = sentence;

			// At least 8 fields are required; indices 1 to 6 are read directly.
			if (this.nmeaFields.Length < 8)
				throw new NmeaException("NMEA BOD format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.BearingOriginToDestination; }
		}

		/// <summary>
		/// Gets the True bearing, in degree measured clockwise from True North, between the origin waypoint and the
		/// destination waypoint.
		/// </summary>
		public float TrueBearing
		{
			get
			{
				// The true bearing is accepted only when its reference letter in field 2 is "T";
				// otherwise NaN.
				if (this.nmeaFields[2] != "T")
					return float.NaN;

				float ret;

				// Invariant culture keeps "045.3" parsing as 45.3 under any locale; an empty field
				// gives NaN.
				if (!float.TryParse(this.nmeaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the Magnetic bearing, in degree measured clockwise from Magnetic North, between the origin waypoint and the
		/// destination waypoint.
		/// </summary>
		public float MagneticBearing
		{
			get
			{
				// The magnetic bearing needs "M" in field 4, so a sentence carrying only a true
				// bearing yields NaN here.
				if (this.nmeaFields[4] != "M")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the ID of the destination waypoint.
		/// </summary>
		public string DestinationWaypointId
		{
			// Destination precedes origin in the field order, so field 5 is the destination and
			// field 6 the origin.
			get { return this.nmeaFields[5]; }
		}

		/// <summary>
		/// Gets the ID of the ID of the origin waypoint.
		/// </summary>
		public string OriginWaypointId
		{
			get { return this.nmeaFields[6]; }
		}

		/// <summary>
		/// Returns the BOD sentence as NMEA string message.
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
		/// BOD carries no time, so the interface member is explicit and always returns
		/// DateTime.MinValue.
		/// </summary>
		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}

		/// <summary>
		/// Returns the BOD sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "BOD";
		}
	}
}
