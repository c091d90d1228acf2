using System.Collections.Generic;
using System;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;
using System.Globalization;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// 00 latitude, longitude, hhmmss time, position validity, GTA NMEA sentence.
	/// </summary>
	public sealed class UbloxLatitudeLongitudePositionData : INmeaSentence
	{
		private readonly string[] nmeaFields;
		/// <summary>
		/// Two-letter status codes are matched case-sensitively; any other code, including an empty
		/// field, resolves to Unknown in NavigationStatus.
		/// </summary>
		private static readonly IDictionary<string, UbloxNavigationStatus> NavigationStatuses =
			new Dictionary<string, UbloxNavigationStatus>
			{
				{"NF", UbloxNavigationStatus.NoFix},
				{"DR", UbloxNavigationStatus.DeadReckoning},
				{"G2", UbloxNavigationStatus.Standalone2D},
				{"G3", UbloxNavigationStatus.Standalone3D},
				{"D2", UbloxNavigationStatus.Differential2D},
				{"D3", UbloxNavigationStatus.Differential3D},
				{"RK", UbloxNavigationStatus.CombinedGpsDeadReckoning},
				{"TT", UbloxNavigationStatus.TimeOnly}
			};

		internal UbloxLatitudeLongitudePositionData(string[] sentence)
		{
			nmeaFields = sentence;
			// Exactly 22 fields are required, so every index read below, up to 20, is in range.
			if (nmeaFields.Length != 22) {
				throw new NmeaException("NMEA 00 format error.", NmeaParser.GetSentence(sentence));
			}
		}

		/// <summary>Identifier of NMEA sentence.</summary>
		public NmeaSentence Id { get { return NmeaSentence.UbloxLatitudeLongitudePositionData; } }

		/// <summary>Gets the validity time.</summary>
		/// <value>The validity time.</value>
		public DateTime Timestamp
		{
			get
			{
				// Only time of day is present; with NoCurrentDateDefault the date part is
				// 0001-01-01.
				if (!DateTime.TryParseExact(nmeaFields[2], "HHmmss.FFF",
					CultureInfo.InvariantCulture,
					DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
					out DateTime result)) {
					return DateTime.MinValue;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the position (latitude, longitude, ellipsoidal height).
		/// </summary>
		/// <value>The position.</value>
		public GeographicPoint Position
		{
			get
			{
				// Latitude and longitude start at field 3 and are handed to the GeographicPoint as
				// radians.
				var position = NmeaParser.ParseCoordinates(nmeaFields, 3);
				// Height is parsed as float and widened to double, so it keeps only single
				// precision; a bad field becomes NaN.
				double height = float.TryParse(nmeaFields[7], NumberStyles.Float, 
					CultureInfo.InvariantCulture, out float parsedHeight) ? parsedHeight : double.NaN;
				return new GeographicPoint(position.Latitude, position.Longitude, height,
					AngleUnit.Radian, LengthUnit.Meter);
			}
		}

		/// <summary>
		/// Gets the navigation status.
		/// </summary>
		/// <value>The navigation status.</value>
		public UbloxNavigationStatus NavigationStatus
		{
			get
			{
				if (!NavigationStatuses.TryGetValue(nmeaFields[8], out var result)) {
					return UbloxNavigationStatus.Unknown;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the horizontal accuracy estimate (standard deviation).
		/// </summary>
		/// <value>The horizontal accuracy estimate.</value>
		public float AccuracyHorizontal
		{
			get
			{
				if (!float.TryParse(nmeaFields[9], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the vertical accuracy estimate (standard deviation).
		/// </summary>
		/// <value>The vertical accuracy estimate.</value>
		public float AccuracyVertical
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
		/// Gets the speed over ground (SOG).
		/// </summary>
		/// <value>The speed over ground, in meters per second.</value>
		public float SpeedOverGround
		{
			get
			{
				if (!float.TryParse(nmeaFields[11], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the heading of motion.
		/// </summary>
        /// <remarks>Range 0.00 to 359.99 degrees, true north.</remarks>
		/// <value>The heading of motion.</value>
		public float CourseOverGround
		{
			get
			{
				if (!float.TryParse(nmeaFields[12], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the vertical speed.
		/// </summary>
		/// <value>The vertical speed, in meters per second.</value>
		public float VerticalVelocity
		{
			get
			{
				if (!float.TryParse(nmeaFields[13], NumberStyles.Float, CultureInfo.InvariantCulture, out float result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the time since last received differential correction.
		/// </summary>
		/// <value>The time since last DGPS update, in seconds.</value>
		public TimeSpan AgeOfDifferentialCorrections
		{
			get
			{
				if (!float.TryParse(nmeaFields[14], NumberStyles.Float, 
					CultureInfo.InvariantCulture, out var result)) {
					// A missing or unparseable age is reported as zero, which cannot be told apart
					// from a correction just received.
					return TimeSpan.Zero;
				}
				// Fractional seconds are kept; for example "2.5" becomes 2.5 seconds.
				return TimeSpan.FromSeconds(result);
			}
		}

		/// <summary>
		/// Gets the DOP adjusted to fit the actual horizontal error 2 sigma (95%).
		/// </summary>
		/// <value>The DOP, adjusted to fit the actual horizontal error.</value>
		public float HorizontalDilutionOfPrecision
		{
			get
			{
				if (!float.TryParse(nmeaFields[15], NumberStyles.Float, 
					CultureInfo.InvariantCulture, out var result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the DOP adjusted to fit the actual vertical error 2 sigma (95%).
		/// </summary>
		/// <value>The DOP, adjusted to fit the actual vertical error.</value>
		public float VerticalDilutionOfPrecision
		{
			get
			{
				if (!float.TryParse(nmeaFields[16], NumberStyles.Float,
					CultureInfo.InvariantCulture, out var result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the DOP adjusted to fit the actual time error 2 sigma (95%).
		/// </summary>
		/// <value>The DOP, adjusted to fit the actual time error.</value>
		public float TimeDilutionOfPrecision
		{
			get
			{
				if (!float.TryParse(nmeaFields[17], NumberStyles.Float, 
					CultureInfo.InvariantCulture, out var result)) {
					return float.NaN;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets the number of satellites used in solution.
		/// </summary>
		/// <value>Number of satellites used to compute the solution.</value>
		public byte NumberOfSatellitesInUse
		{
			get
			{
				// NumberStyles.None rejects signs and surrounding whitespace, so " 7" or "+7"
				// yield 0.
				if (!byte.TryParse(nmeaFields[18], NumberStyles.None, 
					CultureInfo.InvariantCulture, out var result)) {
					return 0;
				}
				return result;
			}
		}

		/// <summary>
		/// Gets a value indicating whether position output is due to dead reckoning (not GPS).
		/// </summary>
		/// <value><see langword = "true" /> if position output is due to dead reckoning (derived from inertial sensors).</value>
		public bool DeadReckoning
		{
			// Any value other than exactly "0", including an empty field, reads as dead reckoning.
			get { return nmeaFields[20] != "0"; }
		}

		/// <summary>The raw NMEA sentence.</summary>
		public string Sentence { get { return NmeaParser.GetSentence(nmeaFields); } }

		TalkerId INmeaSentence.TalkerId { get { return TalkerId.Unknown; } }

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return "00";
		}
	}
}
