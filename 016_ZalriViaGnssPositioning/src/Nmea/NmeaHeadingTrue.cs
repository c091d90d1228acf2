#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard HDT sentence.</summary>
	[Serializable]
	public sealed class NmeaHeadingTrue : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Index 1 holds the value and index 2 holds its unit letter, so at least four entries are
		/// needed before the getters index the array.
		/// </summary>
		internal NmeaHeadingTrue(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 4)
				throw new NmeaException("NMEA HDT format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.HeadingTrue;}
		}

		/// <summary>True heading.</summary>
		public float HeadingTrue
		{
			get
			{
				// The heading is reported only when the unit letter is exactly "T". Otherwise the
				// result is NaN.
				if(nmeaFields[2] == "T")
				{
					float headingTrue;
					// Only digits and a decimal point are accepted, so a signed value yields NaN.
					return float.TryParse(nmeaFields[1], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out headingTrue) ? headingTrue : float.NaN;
				}

				return float.NaN;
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

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "HDT";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
