#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard ROT sentence.</summary>
	[Serializable]
	public sealed class NmeaRateOfTurn : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Index 1 holds the rate and index 2 holds the status letter, so at least four entries are
		/// required.
		/// </summary>
		internal NmeaRateOfTurn(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 4)
				throw new NmeaException("NMEA ROT format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.RateOfTurn;}
		}

		/// <summary>Rate of turn.</summary>
		public float RateOfTurn
		{
			get
			{
				// The status is checked before parsing, so a numeric rate under a status other
				// than "A" still comes back as NaN.
				if(!Valid)
					return float.NaN;

				float rateOfTurn;
				// NumberStyles.Float keeps a leading minus sign, so negative rates survive
				// parsing.
				return float.TryParse(nmeaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out rateOfTurn) ? rateOfTurn : float.NaN;
			}
		}

		/// <summary>NMEA-0183 sentence without GNSS Receiver specific header and balance.</summary>
		public string Sentence
		{
			get {return NmeaParser.GetSentence(nmeaFields);}
		}

		/// <summary>Gets the NMEA-0183 talker id.</summary>
		public TalkerId TalkerId
		{
			get {return NmeaParser.ParseTalkerId(nmeaFields[0]);}
		}

		DateTime INmeaSentence.Timestamp
		{
			get
			{
				return DateTime.MinValue;
			}
		}

		/// <summary><c>true</c> if data is valid.</summary>
		public bool Valid
		{
			// The comparison is case-sensitive: only "A" counts as valid.
			get {return nmeaFields[2] == "A";}
		}

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "ROT";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
