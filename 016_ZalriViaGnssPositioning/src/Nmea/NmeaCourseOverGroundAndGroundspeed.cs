using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Represents the actual course and speed relative to the ground.
	/// </summary>
	public sealed class NmeaCourseOverGroundAndGroundspeed : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal NmeaCourseOverGroundAndGroundspeed(string[] sentence)
		{
			this.nmeaFields = sentence;

			// At least 10 fields are required so that indices 1 to 8 are always present.
			if (this.nmeaFields.Length < 10)
				throw new NmeaException("NMEA VTG format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.CourseOverGroundAndGroundspeed; }
		}

		/// <summary>
		/// Gets the True course, in degree measured clockwise from True North.
		/// </summary>
		public float TrueCourseOverGround
		{
			get
			{
				// Each value/unit pair is trusted only when its letter matches: "T" true, "M"
				// magnetic, "N" knots, "K" km/h. A mismatch gives NaN.
				if (this.nmeaFields[2] != "T")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the Magnetic course, in degree measured clockwise from Magnetic North.
		/// </summary>
		public float MagneticCourseOverGround
		{
			get
			{
				if (this.nmeaFields[4] != "M")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the speed relative to the ground, in knots.
		/// </summary>
		public float KnotsSpeedOverGround
		{
			get
			{
				// Knots and km/h are read independently from their own fields and are never
				// converted from each other, so they can disagree or one can be NaN.
				if (this.nmeaFields[6] != "N")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the speed relative to the ground, in kilometers per hour.
		/// </summary>
		public float KilometersPerHourSpeedOverGround
		{
			get
			{
				if (this.nmeaFields[8] != "K")
					return float.NaN;

				float ret;

				if (!float.TryParse(this.nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out ret))
					return float.NaN;

				return ret;
			}
		}

		/// <summary>
		/// Gets the mode indicator of GPS observation.
		/// </summary>
		public ModeIndicator ModeIndicator
		{
			get
			{
				// The mode field at index 9 is optional in older sentences; shorter sentences
				// report Unknown.
				if (this.nmeaFields.Length < 11)
					return ModeIndicator.Unknown;

				IDictionary<GnssConstellation, ModeIndicator> modes = NmeaParser.ParseModeIndicators(this.nmeaFields[9]);
				return modes.ContainsKey(GnssConstellation.Gps) ? modes[GnssConstellation.Gps] : ModeIndicator.Unknown;
			}
		}

		/// <summary>
		/// Returns the VTG sentence as NMEA string message.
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
		/// VTG has no time field, hence the fixed DateTime.MinValue through the explicit interface
		/// member.
		/// </summary>
		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}

		/// <summary>
		/// Returns the VTG sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "VTG";
		}
	}
}
