#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard HDM sentence.</summary>
	[Serializable]
	public sealed class NmeaHeadingMagnetic : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Index 1 holds the value and index 2 holds its unit letter, so at least four entries are
		/// needed. The fourth entry is not read by any getter here.
		/// </summary>
		internal NmeaHeadingMagnetic(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 4)
				throw new NmeaException("NMEA HDM format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.HeadingMagnetic;}
		}

		/// <summary>Magnetic heading.</summary>
		public float HeadingMagnetic
		{
			get
			{
				// The value is used only when the unit letter is exactly "M". Any other letter,
				// including an empty one, gives NaN.
				if(nmeaFields[2] == "M")
				{
					float headingMagnetic;
					// AllowDecimalPoint rejects a sign or an exponent, so "-1.0" or "1e2" yields
					// NaN.
					return float.TryParse(nmeaFields[1], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out headingMagnetic) ? headingMagnetic : float.NaN;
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
			return "HDM";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
