/*
 * Wraps a UID sentence, either from fields already split or by building one from a talker id, user
 * name and password. Both paths keep the two codes at indexes 1 and 2, so the code properties read
 * them the same way. The timestamp is always MinValue.
 */
#region Using Directives

using System;
using System.Globalization;
using System.Text;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard UID sentence.</summary>
	[Serializable]
	public sealed class NmeaUserIdentificationCodes : INmeaSentence
	{
		#region Constructors and Destructor

		internal NmeaUserIdentificationCodes(string[] sentence)
		{
			nmeaFields = sentence;

			// Four fields ensure that indexes 1 and 2, read by the code properties, exist.
			if (nmeaFields.Length < 4)
				throw new NmeaException("NMEA UID format error.", NmeaParser.GetSentence(sentence));
		}

		internal NmeaUserIdentificationCodes(TalkerId talkerId, string userName, string password)
		{
			string sentence = string.Empty;

			// Only GNSS and GPS talkers map to a prefix. Any other id throws before any field is
			// set.
			switch (talkerId)
			{
				case TalkerId.Gnss:
					sentence = "GN";
					break;

				case TalkerId.Gps:
					sentence = "GP";
					break;

				default:
					throw new ArgumentOutOfRangeException("talkerId");
			}

			nmeaFields = new string[4] { sentence + "UID", userName, password, string.Empty };
			// The checksum covers the name and both codes joined by commas, but not the '$'. That
			// is why '$' is prepended only afterwards. For GPS, user "a" and password "b", the
			// input is "GPUID,a,b".
			var xorString = nmeaFields[0] + "," + nmeaFields[1] + "," + nmeaFields[2];
			// Formatted as uppercase hex of at least two digits, so a checksum of 10 becomes "0A".
			nmeaFields[3] = XorChecksum.Calculate(Encoding.ASCII.GetBytes(xorString)).ToString("X2", CultureInfo.InvariantCulture);
			nmeaFields[0] = "$" + nmeaFields[0];
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.UserIdentificationCodes; }
		}

		/// <summary>User name.</summary>
		public string UserIdentificationCode1
		{
			get { return nmeaFields[1]; }
		}

		/// <summary>Password.</summary>
		public string UserIdentificationCode2
		{
			get { return nmeaFields[2]; }
		}

		/// <summary>NMEA-0183 sentence without GNSS Receiver specific header and balance.</summary>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(nmeaFields); }
		}

		DateTime INmeaSentence.Timestamp
		{
			get
			{
				return DateTime.MinValue;
			}
		}

		/// <summary>Gets the NMEA-0183 talker id.</summary>
		public TalkerId TalkerId
		{
			get { return NmeaParser.ParseTalkerId(nmeaFields[0]); }
		}

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "UID";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
