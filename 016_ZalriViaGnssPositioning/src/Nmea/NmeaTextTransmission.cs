#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard TXT sentence.</summary>
	[Serializable]
	public sealed class NmeaTextTransmission : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Indexes 1 to 4 are read unconditionally, so a shorter array is rejected up front.
		/// </summary>
		internal NmeaTextTransmission(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 6)
				throw new NmeaException("NMEA TXT format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.TextTransmission;}
		}

		/// <summary>Total number of sentences being transmitted 1 through 9.</summary>
		public byte NumberOfSentences
		{
			get
			{
				byte numberOfSentences;
				// Any parse failure becomes 0, so 0 means the count is missing or malformed.
				return byte.TryParse(nmeaFields[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out numberOfSentences) ? numberOfSentences : (byte)0;
			}
		}

		/// <summary>Sequential sentence number 1 through 9.</summary>
		public byte SentenceNumber
		{
			get
			{
				byte sentenceNumber;
				return byte.TryParse(nmeaFields[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out sentenceNumber) ? sentenceNumber : (byte)0;
			}
		}

		/// <summary>Text message identifier, 00 to 99 most significant digit first. Value may be limited to 00 through 09.</summary>
		public byte TextIdentifier
		{
			// Values above 255 or containing non-digits give 0 rather than an error.
			get
			{
				byte textIdentifier;
				return byte.TryParse(nmeaFields[3], NumberStyles.Integer, CultureInfo.InvariantCulture, out textIdentifier) ? textIdentifier : (byte)0;
			}
		}

		/// <summary>Text message.</summary>
		public string Text
		{
			// The raw field goes through the parser's decoder rather than being returned as
			// received.
			get {return NmeaParser.DecodeText(nmeaFields[4]);}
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

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "TXT";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
