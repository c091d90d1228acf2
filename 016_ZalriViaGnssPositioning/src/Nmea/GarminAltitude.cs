using System;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Garmin sentence reports the current altitude received from the GPS.
	/// </summary>
	public sealed class GarminAltitude : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="GarminAltitude"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal GarminAltitude(string[] sentence)
		{
			// The array is kept as is and parsed lazily; each property reparses on every read.
			nmeaFields = sentence;

			// Fields 0 to 3 are read by the properties, so shorter sentences are rejected up
			// front; extra fields are allowed.
			if (nmeaFields.Length < 5)
			{
				throw new
					NmeaException("NMEA PGRMZ format error.",
					      NmeaParser.GetSentence(sentence));
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets current NMEA sentence ID.
		/// </summary>
		/// <value>Current NMEA sentence ID.</value>
		public NmeaSentence Id
		{
			get { return NmeaSentence.GarminAltitude; }
		}

		/// <summary>
		/// Gets GPS altitude above Mean Sea Level (MSL).
		/// </summary>
		/// <value>GPS altitude above MSL.</value>
		public float CurrentAltitude
		{
			get
			{
				// Only a unit field of exactly "F" is accepted; any other unit, or an empty one,
				// yields NaN.
				if (nmeaFields[2] != "F")
				{
					return float.NaN;
				}

				float result;
				// Invariant culture keeps "." as the decimal separator whatever the machine
				// locale; unparsable text gives NaN.
				return float.TryParse(nmeaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture,
					                  out result) ? result : float.NaN;
			}
		}

		/// <summary>
		/// Gets GPS position mode.
		/// </summary>
		/// <value>Current GPS position mode.</value>
		/// <remarks>Other than 0 or 1, it is replicated from the output from the GPGSA sentence.</remarks>
		/// <seealso cref="Gsa"/>
		public PositionMode PositionMode
		{
			get { return NmeaParser.ParsePositionMode(nmeaFields[3]); }
		}

		/// <summary>
		/// Gets NMEA formatted sentence.
		/// </summary>
		/// <value>NMEA sentence.</value>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(nmeaFields); }
		}
		#endregion

		#region INmeaSentence
		TalkerId INmeaSentence.TalkerId
		{
			// This sentence carries no talker or time, so the interface gets neutral defaults.
			get { return TalkerId.Unknown; }
		}

		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "PGRMZ";
		}
		#endregion
	}
}
