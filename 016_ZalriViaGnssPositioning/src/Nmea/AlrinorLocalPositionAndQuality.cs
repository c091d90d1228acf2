using System;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Alrinor provided NMEA message that contains position in Local Grid,
	/// HRMS, VRMS and SIGMA values, Elevation above WGS84, Modified speed,
	/// Climb and RTK age in milliseconds. 
	/// </summary>
	public sealed class AlrinorLocalPositionAndQuality : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="AlrinorLocalPositionAndQuality"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal AlrinorLocalPositionAndQuality(string[] sentence)
		{
			nmeaFields = sentence;

			// The layout is the same as LLK: exactly 13 fields, read by the same indices.
			if (nmeaFields.Length != 13)
			{
				throw new
					NmeaException("NMEA LLQ format error.",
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
			get { return NmeaSentence.AlrinorLocalPositionAndQuality; }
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
				// The date and time fields are joined with a comma to match one exact pattern; an
				// invalid value gives DateTime.MinValue.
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
				// Signs and whitespace are refused by NumberStyles.None; a bad or overflowing
				// count reads as 0.
				return !byte.TryParse(nmeaFields[8], NumberStyles.None, CultureInfo.InvariantCulture,
				                      out localSvsInUse) ? (byte)0 : localSvsInUse;
			}
		}

		/// <summary>
		/// Gets Coordinate quality.
		/// </summary>
		/// <value>Coordinate quality (usually because position computation is not based on measurements).</value>
		public float CoordinateQuality
		{
			get
			{
				float cq;
				// Field 9 holds coordinate quality here, where LLK holds GDOP; unparsable text
				// gives NaN.
				return !float.TryParse(nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out cq)
					       ? float.NaN
					       : cq;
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
				// The first value is stored as x and the second as y; any parse failure returns
				// null.
				if (double.TryParse(nmeaFields[3], NumberStyles.Number, CultureInfo.InvariantCulture, out x)
				    && double.TryParse(nmeaFields[5], NumberStyles.Number, CultureInfo.InvariantCulture, out y)
				    && double.TryParse(nmeaFields[10], NumberStyles.Number, CultureInfo.InvariantCulture,
					                   out h))
				{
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
			return "LLQ";
		}
		#endregion
	}
}
