using System;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.Geodesy;
using System.Globalization;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Represents Selvatro ATT AGGMAN Proprietary NMEA sentence.
	/// </summary>
	public sealed class SelvatroAttitudeParameters : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal SelvatroAttitudeParameters(string[] sentence)
		{
			// The field array is kept as given and parsed lazily, so each property re-reads its
			// field on every access and bad fields surface as NaN or defaults rather than
			// exceptions.
			nmeaFields = sentence;
			// Only a lower bound is checked: indexes up to 6 are always safe, while fields 7 and 8
			// are read only when AttitudeRms sees a matching length.
			if (nmeaFields.Length < 8) {
				throw new NmeaException("NMEA ATT format error.", NmeaParser.GetSentence(sentence));
			}
		}

		/// <summary>
		/// Identifier of NMEA sentence.
		/// </summary>
		public NmeaSentence Id { get { return NmeaSentence.SelvatroAttitudeParameters; } }

		/// <summary>
		/// NMEA raw sentence.
		/// </summary>
		public string Sentence { get { return NmeaParser.GetSentence(nmeaFields); } }

		/// <summary>
		/// Gets the attitude (heading, pitch).
		/// </summary>
		/// <remarks>
		/// Range: 0-360 deg but on IXS GPS misalignment is subtracted.
		/// Range: -180 to 180
		/// </remarks>
		/// <value>A <see cref="Attitude"/>.</value>
		public Attitude Attitude
		{
			get
			{
				float heading;
				if (!float.TryParse(nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out heading)) {
					heading = float.NaN;
				}

				float pitch;
				if (!float.TryParse(nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out pitch)) {
					pitch = float.NaN;
				}

				// Roll is never carried by this sentence, so it is always NaN.
				return new Attitude(heading, float.NaN, pitch, AngleUnit.Degree);
			}
		}


		public Attitude AttitudeRms
		{
			get
			{
				float rmsHeading = float.NaN;
				float rmsPitch = float.NaN;

				// RMS values are read by total field count: 9 fields give heading RMS only, 10
				// give heading and pitch RMS, any other count leaves both NaN.
				switch (nmeaFields.Length) {
					case 9:
						rmsHeading = float.TryParse(nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out float rmsH) ? rmsH : float.NaN;
						break;
					case 10:
						rmsHeading = float.TryParse(nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out float rmsH1) ? rmsH1 : float.NaN;
						rmsPitch = float.TryParse(nmeaFields[8], NumberStyles.Float, CultureInfo.InvariantCulture, out float rmsV) ? rmsV : float.NaN;
						break;
				}
				
				return new Attitude(rmsHeading, float.NaN, rmsPitch, AngleUnit.Degree);
			}
		}

		/// <summary>
		/// Gets the coordinate type of base solution (RTK)
		/// </summary>
		public ModeIndicator BasePositionType
		{
			get
			{
				// An empty or unrecognised code maps to Unknown, the same as an explicit "N".
				switch (nmeaFields[6]) {
					case "N" : return ModeIndicator.Unknown;
					case "A" : return ModeIndicator.Autonomous;
					case "D" : return ModeIndicator.Differential;
					case "F" : return ModeIndicator.RealTimeKinematicFloat;
					case "R" : return ModeIndicator.RealTimeKinematicFixed;
					default : return ModeIndicator.Unknown;
				}
			}
		}
		
		/// <summary>
		/// Returns a value indicating whether the time of position status field is "V".
		/// </summary>
		public bool ValidTimeOfPosition { get { return nmeaFields[2] == "V"; } }

		TalkerId INmeaSentence.TalkerId { get { return TalkerId.Unknown; } }

		/// <summary>
		/// Gets the time.
		/// </summary>
		/// <value>The time.</value>
		public DateTime Timestamp
		{
			get
			{
				// NoCurrentDateDefault leaves the date at 0001-01-01, so only the time-of-day part
				// is meaningful; an unparseable time yields DateTime.MinValue.
				if (!DateTime.TryParseExact(nmeaFields[3], "HHmmss.FFF", CultureInfo.InvariantCulture,
					DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
					out DateTime result)) {
					return DateTime.MinValue;
				}
				return result;
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return "ATT";
		}
	}
}
