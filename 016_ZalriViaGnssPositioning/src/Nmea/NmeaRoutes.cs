#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard RTE sentence.</summary>
	[Serializable]
	public sealed class NmeaRoutes : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Index 0 holds the id, indexes 1 to 4 hold the header, and waypoint ids follow from index
		/// 5.
		/// </summary>
		internal NmeaRoutes(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 6)
				throw new NmeaException("NMEA RTE format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.Routes;}
		}

		/// <summary>Total number of sentences being transmitted 1 through 9.</summary>
		public byte NumberOfSentences
		{
			get
			{
				byte numberOfSentences;
				// A missing or non-numeric count gives 0, which no real sentence count uses.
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

		/// <summary>W for active route or C for first listed route.</summary>
		public bool WorkingRoute
		{
			// Any value other than "W", including "C" or empty, reads as false.
			get {return (nmeaFields[3] == "W");}
		}

		/// <summary>Route Identifier; Alphanumeric Character; 1..7 Characters.</summary>
		public string Identifier
		{
			get {return nmeaFields[4];}
		}

		/// <summary>List of waypoint identifiers.</summary>
		public System.Collections.Generic.ICollection<string> Waypoints
		{
			get
			{
				// The copy starts at index 5 and leaves out the final array entry. With eight
				// entries, indexes 5 and 6 are copied, giving two waypoints.
				var count = nmeaFields.Length - 6;
				string[] retVal = new string[count];

				Array.Copy(nmeaFields, 5, retVal, 0, count);

				// A new array is built on each read, so changes to the result do not reach this
				// sentence.
				return retVal;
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
			return "RTE";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
