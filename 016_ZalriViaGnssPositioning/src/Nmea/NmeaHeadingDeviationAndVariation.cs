#region Using Directives

using System;
using System.Globalization;

using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard HDG sentence.</summary>
	[Serializable]
	public sealed class NmeaHeadingDeviationAndVariation : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// The array is kept as given and every property parses its field on each read, so a short
		/// array is rejected here rather than by an index error later. Index 0 holds the talker and
		/// sentence id.
		/// </summary>
		internal NmeaHeadingDeviationAndVariation(string[] sentence)
		{
			nmeaFields = sentence;

			// Fields 1 to 5 and a sixth are required, so at least seven entries must be present
			// before the indexed getters below are used.
			if(nmeaFields.Length < 7)
				throw new NmeaException("NMEA HDG format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.HeadingDeviationAndVariation;}
		}

		/// <summary>Magnetic sensor heading.</summary>
		public float MagneticSensorHeading
		{
			get
			{
				float magneticSensorHeading;

				return float.TryParse(nmeaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture, out magneticSensorHeading) ? magneticSensorHeading : float.NaN;
			}
		}

		/// <summary>Magnetic deviation. The Easterly dev. value will be positive and Westerly dev. value will be minus.</summary>
		public float MagneticDeviation
		{
			get
			{
				float magneticVariation;

				// A missing or non-numeric value gives NaN, whatever the hemisphere letter says.
				if(!float.TryParse(nmeaFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out magneticVariation))
					return float.NaN;

				// The letter must be exactly "E" or "W" in upper case. For example, "3.5" with "W"
				// gives -3.5, and an empty letter gives NaN.
				switch(nmeaFields[3])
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

		/// <summary>Magnetic variation. The Easterly var. value will be positive and Westerly var. value will be minus.</summary>
		public float MagneticVariation
		{
			get
			{
				float magneticDeviation;

				if(!float.TryParse(nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out magneticDeviation))
					return float.NaN;

				switch(nmeaFields[5])
				{
					case "E":
						return magneticDeviation;
					case "W":
						return -magneticDeviation;
					default:
						return float.NaN;
				}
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

		/// <summary>
		/// This sentence carries no time, so the interface timestamp is always MinValue.
		/// </summary>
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
			return "HDG";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
