#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard ZDA sentence.</summary>
	[Serializable]
	public sealed class NmeaTimeDate : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// An exact count of eight entries is required: id, time, day, month, year, two zone
		/// fields, and one more entry. Any extra or missing field is rejected.
		/// </summary>
		internal NmeaTimeDate(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length != 8)
				throw new NmeaException("NMEA ZDA format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.TimeDate;}
		}

		/// <summary>NMEA-0183 sentence without GNSS Receiver specific header and balance.</summary>
		public string Sentence
		{
			get {return NmeaParser.GetSentence(nmeaFields);}
		}

		/// <summary>Local zone.</summary>
		public TimeSpan LocalZone
		{
			get
			{
				sbyte localMinutes;
				byte localHours;

				// The value at index 5 is parsed as a signed value and the value at index 6 as an
				// unsigned one. Both then go to the TimeSpan(hours, minutes, seconds) constructor
				// in that order. For example, "-05" and "30" give -05:30:00 + 0 s. Failure of
				// either parse gives Zero.
				return sbyte.TryParse(nmeaFields[5], NumberStyles.Number, CultureInfo.InvariantCulture, out localMinutes) && byte.TryParse(nmeaFields[6], NumberStyles.Number, CultureInfo.InvariantCulture, out localHours)
					? new TimeSpan(localMinutes, localMinutes < 0 ? -localHours : localHours, 0) : TimeSpan.Zero;
			}
		}

		/// <summary>Gets the time.</summary>
		public DateTime Timestamp
		{
			get
			{
				DateTime timestamp;

				// Day, month and four-digit year are concatenated into "ddMMyyyy". For example,
				// "123519.00", "11", "03" and "2024" give "123519.00,11032024".
				return DateTime.TryParseExact(nmeaFields[1] + ',' + nmeaFields[2] + nmeaFields[3] + nmeaFields[4], "HHmmss.FFF','ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out timestamp)
					? timestamp : DateTime.MinValue;
			}
		}

		/// <summary>Gets the NMEA-0183 talker id.</summary>
		public TalkerId TalkerId
		{
			get {return NmeaParser.ParseTalkerId(nmeaFields[0]);}
		}

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "ZDA";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
