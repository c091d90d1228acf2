using System;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Time, yaw, tilt, roll AVR NMEA sentence.
	/// Trimble AVR provides yaw, tilt, roll, range, PDOP and number of satellites.
	/// </summary>
	public sealed class TrimbleTimeYawTiltRange : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal TrimbleTimeYawTiltRange(string[] sentence)
		{
			nmeaFields = sentence;
			// Exactly 14 fields are required, so every index read below, up to 12, is in range.
			if (nmeaFields.Length != 14) {
				throw new NmeaException("NMEA AVR format error.", NmeaParser.GetSentence(sentence));
			}
		}

		/// <summary>
		/// Identifier of NMEA sentence.
		/// </summary>
		public NmeaSentence Id { get { return NmeaSentence.TrimbleTimeYawTiltRange; } }

		/// <summary>
		/// NMEA raw sentence.
		/// </summary>
		public string Sentence { get { return NmeaParser.GetSentence(nmeaFields); } }

		/// <summary>
		/// Gets the time.
		/// </summary>
		public DateTime Timestamp
		{
			get
			{
				// Only time of day is present; with NoCurrentDateDefault the date part is
				// 0001-01-01.
				if (!DateTime.TryParseExact(nmeaFields[2], "HHmmss.FFF", CultureInfo.InvariantCulture,
					DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
					out DateTime result)) {
					return DateTime.MinValue;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the attitude (heading, roll, pitch).
		/// </summary>
		public Attitude Attitude
		{
			get
			{
				float heading = float.NaN;
				// Each angle is accepted only when its label in the following field matches,
				// compared case-insensitively; a wrong or missing label leaves that angle NaN.
				if (nmeaFields[4].ToUpperInvariant() == "YAW") {
					if (!float.TryParse(nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out heading)) {
						heading = float.NaN;
					}
				}

				float pitch = float.NaN;
				if (nmeaFields[6].ToUpperInvariant() == "TILT") {
					if (!float.TryParse(nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out pitch)) {
						pitch = float.NaN;
					}
				}

				float roll = float.NaN;
				if (nmeaFields[8].ToUpperInvariant() == "ROLL") {
					if (!float.TryParse(nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out roll)) {
						roll = float.NaN;
					}
				}

				// Tilt is passed as pitch; the constructor takes heading, roll, pitch in that
				// order.
				return new Attitude(heading, roll, pitch, AngleUnit.Degree);
			}
		}

		/// <summary>
		/// Gets the range.
		/// </summary>
		public Single Range
		{
			get
			{
				if (!float.TryParse(nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the GPS quality indicator.
		/// </summary>
		/// <value>The GPS quality indicator.</value>
		public TrimbleGpsQualityIndicator GpsQualityIndicator
		{
			get
			{
				// Any byte value is cast unchecked, so unknown codes become unnamed enum values.
				if (!byte.TryParse(nmeaFields[10], NumberStyles.Integer, CultureInfo.InvariantCulture, out byte result)) {
					return TrimbleGpsQualityIndicator.Unknown;
				}
				return (TrimbleGpsQualityIndicator)result;
			}
		}

		/// <summary>
		/// Gets the positional dilution of precision (PDOP).
		/// </summary>
		public Single Pdop
		{
			get
			{
				if (!float.TryParse(nmeaFields[11], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the number of satellites in use.
		/// </summary>
		/// <value>The number of satellites in use.</value>
		public byte NumberOfSatellitesInUse
		{
			get
			{
				// Out-of-range or non-numeric counts yield 0, the same as no satellites.
				if (!byte.TryParse(nmeaFields[12],
					NumberStyles.Integer,
					CultureInfo.InvariantCulture,
					out byte result)) {
					return 0;
				}
				return result;
			}
		}

		TalkerId INmeaSentence.TalkerId { get { return TalkerId.Unknown; } }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return "AVR";
		}
	}
}
