/*
 * Reads an HRP heading, roll and pitch sentence from its split fields. Each value is decoded again
 * on every property read rather than at construction. The constructor checks only the field count,
 * which lets each accessor index fields directly. Parse failures give NaN, 0, MinValue or a
 * fallback mode instead of throwing.
 */
#region Using Directives

using System;
using System.Globalization;

using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>Septentrio HRP sentence.</summary>
	[Serializable]
	public sealed class SeptentrioHeadingRollPitchInformation : INmeaSentence
	{
		#region Constructors and Destructor

		internal SeptentrioHeadingRollPitchInformation(string[] sentence)
		{
			nmeaFields = sentence;

			// Exactly fifteen fields are required, so field 13 is always reachable. A sentence
			// with extra trailing fields is rejected as well.
			if(nmeaFields.Length != 15)
				throw new NmeaException("NMEA HRP format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.SeptentrioHeadingRollPitchInformation;}
		}

		/// <summary>NMEA-0183 sentence without GNSS Receiver specific header and balance.</summary>
		public string Sentence
		{
			get {return NmeaParser.GetSentence(nmeaFields);}
		}

		/// <summary>Gets the attitude.</summary>
		public Attitude Attitude
		{
			get
			{
				// Each angle fails on its own: an unparsable field becomes NaN while the others
				// keep their values. All three are in degrees.
				float azimuth;
				if(!float.TryParse(nmeaFields[4], NumberStyles.Float, CultureInfo.InvariantCulture, out azimuth))
					azimuth = float.NaN;

				float pitch;
				if(!float.TryParse(nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out pitch))
					pitch = float.NaN;

				float roll = float.NaN;
				if(!float.TryParse(nmeaFields[6], NumberStyles.Float, CultureInfo.InvariantCulture, out roll))
					roll = float.NaN;

				return new Attitude(azimuth, pitch, roll, AngleUnit.Degree);
			}
		}

		/// <summary>Gets the attitude standard deviation values.</summary>
		public Attitude AttitudeStandardDeviation
		{
			get
			{
				float azimuthStdDev;
				// The standard deviations reuse the Attitude type, with fields 7 to 9 in azimuth,
				// pitch, roll order.
				if(!float.TryParse(nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out azimuthStdDev))
					azimuthStdDev = float.NaN;

				float pitchStdDev;
				if(!float.TryParse(nmeaFields[8], NumberStyles.Float, CultureInfo.InvariantCulture, out pitchStdDev))
					pitchStdDev = float.NaN;

				float rollStdDev;
				if(!float.TryParse(nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out rollStdDev))
					rollStdDev = float.NaN;

				return new Attitude(azimuthStdDev, pitchStdDev, rollStdDev, AngleUnit.Degree);
			}
		}

		/// <summary>Magnetic variation. The Easterly var. value will be positive and Westerly var. value will be minus.</summary>
		public float MagneticVariation
		{
			get
			{
				float magneticVariation;
				// AllowDecimalPoint permits no sign, so the direction must come from field 13.
				// "3.5" with "W" yields -3.5, while "-3.5" fails and yields NaN.
				if(!float.TryParse(nmeaFields[12], NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out magneticVariation))
					return float.NaN;

				switch(nmeaFields[13])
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
		public SeptentrioHeadingRollPitchModeIndicator ModeIndicator
		{
			get
			{
				byte mode;
				// Any parsed byte is cast directly, so values outside the declared members pass
				// through unchanged. Only an unparsable field falls back to NoAttitudeAvailable.
				return byte.TryParse(nmeaFields[11], NumberStyles.Integer, CultureInfo.InvariantCulture, out mode) ? (SeptentrioHeadingRollPitchModeIndicator)mode : SeptentrioHeadingRollPitchModeIndicator.NoAttitudeAvailable;
			}
		}

		/// <summary>Gets the number of satellites in use.</summary>
		public byte NumberOfSatellitesInUse
		{
			get
			{
				byte numberOfSatellites;
				return byte.TryParse(nmeaFields[10], NumberStyles.Number, CultureInfo.InvariantCulture, out numberOfSatellites) ? numberOfSatellites : (byte)0;
			}
		}

		/// <summary>Gets the time.</summary>
		public DateTime Timestamp
		{
			get
			{
				DateTime timestamp;

				// Time and date are joined with a comma to match the quoted literal in the format.
				// FFF accepts a shortened fraction, so "123456.5" reads as 12:34:56.5, taken as
				// UTC.
				return DateTime.TryParseExact(nmeaFields[2] + ',' + nmeaFields[3], "HHmmss.FFF','ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out timestamp)
					? timestamp : DateTime.MinValue;
			}
		}

		TalkerId INmeaSentence.TalkerId
		{
			// Field 0 is not parsed here, so the talker is always reported as unknown.
			get {return TalkerId.Unknown;}
		}

		#endregion

		#region Methods

		/// <summary>Returns a <see cref="string"/> that represents the current sentence.</summary>
		/// <returns>A <see cref="string"/> that represents the current sentence.</returns>
		public override string ToString()
		{
			return "HRP";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
