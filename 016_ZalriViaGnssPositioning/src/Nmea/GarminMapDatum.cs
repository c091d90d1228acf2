using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// In response to a map datum request (PGRMC), the GPS 18 transmits the map datum identification shown. 
	/// </summary>
	public sealed class GarminMapDatum : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="GarminMapDatum"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal GarminMapDatum(string[] sentence)
		{
			nmeaFields = sentence;

			// Only field 1 is read, so at least 3 fields are required.
			if (nmeaFields.Length < 3)
			{
				throw new
					NmeaException("NMEA PGRMM format error.",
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
			get { return NmeaSentence.GarminMapDatum; }
		}

		/// <summary>
		/// Gets datum identification.
		/// </summary>
		/// <value>Current Datum identification.</value>
		public string CurrentMapDatum
		{
			// Returned verbatim with no validation; an empty field gives an empty string.
			get { return nmeaFields[1]; }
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
			// No talker or time is carried by this sentence, so neutral defaults are returned.
			get { return TalkerId.Unknown; }
		}

		System.DateTime INmeaSentence.Timestamp
		{
			get { return System.DateTime.MinValue; }
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "PGRMM";
		}
		#endregion
	}
}
