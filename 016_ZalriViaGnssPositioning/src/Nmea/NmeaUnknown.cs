#region Using Directives

using System;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>Unknown sentence.</summary>
	/// <remarks>This structure is used to represent valid NMEA sentences not yet recognized by GPSAPI.</remarks>
	[Serializable]
	public sealed class NmeaUnknown : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// No length check is made. The talker getter needs at least one entry.
		/// </summary>
		internal NmeaUnknown(string[] sentence)
		{
			nmeaFields = sentence;
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			// Any sentence the parser does not map to a specific type ends up here, keeping its
			// raw fields.
			get {return NmeaSentence.Unknown;}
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
			return "Unknown";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
