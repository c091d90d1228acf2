#region Using Directives

using System;
using System.Globalization;

using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard RMC sentence.</summary>
	[Serializable]
	public sealed class NmeaRecommendedMinimumSpecificGnssData : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Getters index up to 11 unconditionally, and beyond that only after a length check, so
		/// thirteen entries are required. Optional fields follow at 12 and 13.
		/// </summary>
		internal NmeaRecommendedMinimumSpecificGnssData(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 13)
				throw new NmeaException("NMEA RMC format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.RecommendedMinimumSpecificGnssData;}
		}

		/// <summary>Timestamp.</summary>
		public DateTime Timestamp
		{
			get
			{
				if(Valid)
				{
					DateTime timestamp;
					// Time at index 1 and date at index 9 are joined with a comma to match the
					// quoted comma in the format. "FFF" makes the fraction optional, so both
					// "123519" and "123519.00" parse. For example, "123519.00,230394" gives
					// 12:35:19 on 23 Mar 1994 in UTC.
					if(DateTime.TryParseExact(nmeaFields[1] + "," + nmeaFields[9], "HHmmss.FFF','ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out timestamp))
						return timestamp;
				}

				// An invalid status or an unparsable time or date gives MinValue.
				return DateTime.MinValue;
			}
		}


		/// <summary><c>true</c> if data is valid.</summary>
		public bool Valid
		{
			// The comparison is case-sensitive: only "A" counts as valid.
			get {return (nmeaFields[2] == "A");}
		}

		/// <summary>User position. <c>null</c> if data is invalid.</summary>
		public GeographicPoint Position
		{
			// The coordinate parser starts at index 3 and reads the position fields through index
			// 6.
			get {return (Valid ? NmeaParser.ParseCoordinates(nmeaFields, 3) : null);}
		}

		/// <summary>Speed over ground <c>NaN</c> if data is invalid.</summary>
		public float SpeedOverGround
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float speedOverGround;
				return float.TryParse(nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out speedOverGround) ? speedOverGround : float.NaN;
			}
		}

		/// <summary>Course over ground <c>NaN</c> if data is invalid.</summary>
		public float CourseOverGround
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float courseOverGround;
				return float.TryParse(nmeaFields[8], NumberStyles.Float, CultureInfo.InvariantCulture, out courseOverGround) ? courseOverGround : float.NaN;
			}
		}

		/// <summary>Magnetic variation. The Easterly var. value will be positive and Westerly var. value will be minus.</summary>
		public float MagneticVariation
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float magneticVariation;

				// A missing variation gives NaN even when the fix itself is valid.
				if(!float.TryParse(nmeaFields[10], NumberStyles.Float, CultureInfo.InvariantCulture, out magneticVariation))
					return float.NaN;

				switch(nmeaFields[11])
				{
					case "E":
						return magneticVariation;
					case "W":
						return -magneticVariation;
					default:
						return float.NaN;
				}
			}
		}

		/// <summary>Gets the mode indicator.</summary>
		/// <returns>The mode indicator. <see cref="ModeIndicator.Unknown"/> if the mode indicator not available.</returns>
		public ModeIndicator ModeIndicator
		{
			get
			{
				if(!Valid)
					return ModeIndicator.Unknown;

				// The mode field is present only in sentences longer than thirteen entries. Only
				// the GPS entry of the parsed map is returned.
				if(nmeaFields.Length < 14)
					return ModeIndicator.Unknown;

				var modeIndicators = NmeaParser.ParseModeIndicators(nmeaFields[12]);

				return modeIndicators.ContainsKey(GnssConstellation.Gps) ? modeIndicators[GnssConstellation.Gps] : ModeIndicator.Unknown;
			}
		}

		/// <summary>Gets the navigational status indicator.</summary>
		/// <returns>The navigational status indicator. <see cref="NavigationalStatus.Unknown"/> if the navigational status indicator not available.</returns>
		public NavigationalStatus NavigationalStatus
		{
			// Navigational status needs fifteen or more entries and is read from index 13.
			get {return Valid && nmeaFields.Length >= 15 ? NmeaParser.ParseNavigationalStatus(nmeaFields[13]) : NavigationalStatus.Unknown;}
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

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "RMC";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
