using System;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.Geodesy;
using System.Globalization;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// PJK NMEA sentence can be used to output the data from an RTK rover.
	/// </summary>
	public sealed class TrimbleLocalCoordinatePositionOutput : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal TrimbleLocalCoordinatePositionOutput(string[] sentence)
		{
			// Exactly 14 fields are required, so every index read below, up to 12, is in range.
			nmeaFields = sentence;
			if (nmeaFields.Length != 14) {
				throw new NmeaException("NMEA PJK format error.", NmeaParser.GetSentence(sentence));
			}
		}

		/// <summary>
		/// Identifier of NMEA sentence.
		/// </summary>
		public NmeaSentence Id { get { return NmeaSentence.TrimbleLocalCoordinatePositionOutput; } }

		/// <summary>
		/// Gets the time.
		/// </summary>
		/// <value>The time.</value>
		public DateTime Timestamp
		{
			get
			{
				// Time and date fields are joined with a comma to parse in one pass; for example
				// "123519.00" and "070324" become 12:35:19 UTC on 03/07/24 in MMddyy order.
				if (!DateTime.TryParseExact(nmeaFields[2] + "," + nmeaFields[3],
					"HHmmss.FFF','MMddyy", CultureInfo.InvariantCulture,
					DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
					out DateTime result)) {
					return DateTime.MinValue;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the position (easting, northing, height).
		/// </summary>
		/// <value>The position.</value>
		public TopocentricPoint Position
		{
			get
			{
				// The position is withheld as null unless the hemisphere and unit markers are
				// exactly "N", "E" and "M" and the height field holds a three-character prefix
				// plus at least two more characters.
				if (nmeaFields[5] != "N" || nmeaFields[7] != "E" || nmeaFields[12] != "M" || nmeaFields[11].Length < 5)
					return null;

				if (!double.TryParse(nmeaFields[4], NumberStyles.Number, CultureInfo.InvariantCulture, out double northing))
					northing = double.NaN;

				if (!double.TryParse(nmeaFields[6], NumberStyles.Number, CultureInfo.InvariantCulture, out double easting))
					easting = double.NaN;

				// Drops the three-character height reference prefix read by HeightReference; for
				// example "EHT12.345" parses as 12.345.
				if (!double.TryParse(nmeaFields[11].Remove(0, 3), NumberStyles.Number, CultureInfo.InvariantCulture, out double height))
					height = double.NaN;

                // Northing and easting are swapped into easting, northing, height order; any field
                // that failed to parse is carried as NaN rather than rejecting the point.
                return new TopocentricPoint((Length)easting, (Length)northing, (Length)height);
			}
		}

		/// <summary>
		/// Gets the number of satellites in use.
		/// </summary>
		/// <value>The number of satellites in use.</value>
		public byte NumberOfSatellitesInUse
		{
			get
			{
				if (!byte.TryParse(
					nmeaFields[9],
					NumberStyles.Integer,
					CultureInfo.InvariantCulture,
					out byte result)) {
					return 0;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the positional dilution of precision (PDOP).
		/// </summary>
		/// <value>The positional dilution of precision.</value>
		public float Dop
		{
			get
			{
				if (!float.TryParse(nmeaFields[10], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the height reference ("GHT" for orthometric height or "EHT" for ellipsoid height).
		/// </summary>
		/// <value>The height reference.</value>
		public HeightReference HeightReference
		{
			get
			{
				// Guards Substring, which would throw on a field shorter than three characters,
				// including an empty one.
				if (nmeaFields[11].Length < 3) {
					return HeightReference.Unknown;
				}
				switch (nmeaFields[11].Substring(0, 3)) {
					case "GHT":
						return HeightReference.Geoid;
					case "EHT":
						return HeightReference.Ellipsoid;
					default:
						return HeightReference.Unknown;
				}
			}
		}

		/// <summary>
		/// Gets the GPS quality indicator.
		/// </summary>
		/// <value>The GPS quality indicator.</value>
		public TrimbleGpsQualityIndicator GpsQualityIndicator
		{
			get
			{
				if (!byte.TryParse(nmeaFields[8], NumberStyles.Integer, CultureInfo.InvariantCulture, out byte result)) {
					return TrimbleGpsQualityIndicator.Unknown;
				}
				// Any byte value is cast without range checking, so codes the enum does not name
				// pass through as unnamed values.
				return (TrimbleGpsQualityIndicator)result;
			}
		}

		/// <summary>
		/// Gets the sentence.
		/// </summary>
		/// <value>The sentence.</value>
		public string Sentence { get { return NmeaParser.GetSentence(nmeaFields); } }

		TalkerId INmeaSentence.TalkerId { get { return TalkerId.Unknown; } }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return "PJK";
		}
	}
}
