using System;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Alrinor provided NMEA message that contains position in Local Grid, HRMS, VRMS, SIGMA, Elevation above
	/// HAE31, Modified speed, Climb, RTK age, PDOP, TDOP and GDOP 
	/// </summary>
	public sealed class AlrinorLocalPositionAndGdop : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="AlrinorLocalPositionAndGdop"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal AlrinorLocalPositionAndGdop(string[] sentence)
		{
			nmeaFields = sentence;

			// The length must be exactly 13; fields 1 to 11 are read by index below.
			if (nmeaFields.Length != 13)
			{
				throw new
					NmeaException("NMEA LLK format error.",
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
			get { return NmeaSentence.AlrinorLocalPositionAndGdop; }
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
				// Time and date are rejoined with a literal comma so one exact pattern parses
				// both. For example "123519.00" and "031224" give 12:35:19 UTC on 12 March 2024.
				// Failure gives DateTime.MinValue.
				return DateTime.TryParseExact(nmeaFields[1] + "," + nmeaFields[2], "HHmmss.FFF','MMddyy", CultureInfo.InvariantCulture,
					                          DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out localTime)
					       ? localTime
					       : DateTime.MinValue;
			}
		}

		/// <summary>
		/// Gets position quality.
		/// </summary>
		/// <value>Position quality.</value>
		public ModeIndicator PositionQuality
		{
			get { return NmeaParser.ParseAlrinorModeIndicators(nmeaFields[7]); }
		}

		/// <summary>
		/// Gets number of satellites in use.
		/// </summary>
		/// <value>Number of satellites in use.</value>
		public byte NumberOfSatellitesInUse
		{
			get
			{
				byte localSvsInUse;
				// NumberStyles.None rejects signs and spaces; a count that is empty, malformed or
				// over 255 becomes 0.
				return !byte.TryParse(nmeaFields[8], NumberStyles.None, CultureInfo.InvariantCulture,
				                      out localSvsInUse) ? (byte)0 : localSvsInUse;
			}
		}

		/// <summary>
		/// Gets Geometric dilution of precision.
		/// </summary>
		/// <value>GDOP value.</value>
		public float Gdop
		{
			get
			{
				float gdop;
				// An unparsable GDOP gives NaN.
				return !float.TryParse(nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out gdop)
					       ? float.NaN
					       : gdop;
			}
		}

		/// <summary>
		/// Gets rover position.
		/// </summary>
		/// <value>Current rover position expressed in local grid reference system or null if no valid position
		/// is available.</value>
		public TopocentricPoint Position
		{
			get
			{
				// M must be appear
				if (nmeaFields[4] != "M" || nmeaFields[6] != "M" || nmeaFields[11] != "M")
				{
					return null;
				}

				// Convert to doubles
				double y, x, h;
				// Field 3 is parsed into x and field 5 into y; all three must parse or no point is
				// returned.
				if (double.TryParse(nmeaFields[3], NumberStyles.Number, CultureInfo.InvariantCulture, out x)
				    && double.TryParse(nmeaFields[5], NumberStyles.Number, CultureInfo.InvariantCulture, out y)
				    && double.TryParse(nmeaFields[10], NumberStyles.Number, CultureInfo.InvariantCulture,
					                   out h))
				{
					// The raw doubles are cast to Length with no unit conversion beyond the "M"
					// check above.
					return new TopocentricPoint((Length)x, (Length)y, (Length)h);
				}

				return null;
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

		/// <summary>
		/// Gets talker ID.
		/// </summary>
		/// <value>Talker ID of the NMEA message.</value>
		public TalkerId TalkerId
		{
			get { return NmeaParser.ParseTalkerId(nmeaFields[0]); }
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "LLK";
		}
		#endregion
	}
}
