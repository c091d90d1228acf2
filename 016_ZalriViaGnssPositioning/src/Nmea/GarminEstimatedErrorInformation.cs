using System;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Garmin sentence reports the error estimates of the current output values. 
	/// </summary>
	public sealed class GarminEstimatedErrorInformation : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="GarminEstimatedErrorInformation"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal GarminEstimatedErrorInformation(string[] sentence)
		{
			nmeaFields = sentence;

			// Fields 1 to 6 are read as three value and unit pairs, so fewer than 7 fields is
			// rejected.
			if (nmeaFields.Length < 7)
			{
				throw new
					NmeaException("NMEA PGRME format error.",
					      NmeaParser.GetSentence(sentence));
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets current NMEA sentence ID.
		/// </summary>
		/// <value>Current NMEA sentence ID.</value>
		public NmeaSentence Id
		{
			get { return NmeaSentence.GarminEstimatedErrorInformation; }
		}

		/// <summary>
		/// Gets estimated horizontal position error in meters.
		/// </summary>
		/// <value>Estimated horizontal position error in meters.</value>
		public float EstimatedHorizontalPositionError
		{
			get
			{
				// Each error value counts only when its unit field is exactly "M"; otherwise NaN
				// is returned without parsing.
				if (nmeaFields[2] != "M")
				{
					return float.NaN;
				}

				float result;
				// A unit of "M" with an empty or malformed value still gives NaN, not zero.
				return float.TryParse(nmeaFields[1], NumberStyles.Float, CultureInfo.InvariantCulture,
					                  out result) ? result : float.NaN;
			}
		}

		/// <summary>
		/// Gets estimated vertical position error in meters.
		/// </summary>
		/// <value>Estimated vertical position error in meters.</value>
		public float EstimatedVerticalPositionError
		{
			get
			{
				if (nmeaFields[4] != "M")
				{
					return float.NaN;
				}

				float result;
				// Same pairing as above, shifted: value in field 3, unit in field 4.
				return float.TryParse(nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture,
					                  out result) ? result : float.NaN;
			}
		}

		/// <summary>
		/// Gets spherical Equivalent Estimated Position Error in meters.
		/// </summary>
		/// <value>Spherical Equivalent Estimated Position Error in meters.</value>
		public float SphericalEquivalentEstimatedPositionError
		{
			get
			{
				if (nmeaFields[6] != "M")
				{
					return float.NaN;
				}

				float result;
				// Value in field 5, unit in field 6; the last pair needs the full 7 fields checked
				// in the constructor.
				return float.TryParse(nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture,
					                  out result) ? result : float.NaN;
			}
		}

		/// <summary>
		/// Gets NMEA formatted sentence.
		/// </summary>
		/// <value>NMEA sentence.</value>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(nmeaFields); }
		}
		#endregion

		#region INmeaSentence
		TalkerId INmeaSentence.TalkerId
		{
			get { return TalkerId.Unknown; }
		}

		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "PGRME";
		}
		#endregion
	}
}
