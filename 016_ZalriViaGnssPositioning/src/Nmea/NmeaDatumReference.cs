using System;
using System.Globalization;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;


namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Contains information about the datum to which latitude and longitude fields in a position sentence are referenced.
	/// In the future, this sentence may also provide altitude, and the reference pertinent to a soundeding.
	/// </summary>
	/// <remarks>
	/// Datum codes and subdivision codes priefixed with 999 are user-defined.
	/// </remarks>
	public sealed class NmeaDatumReference : INmeaSentence
	{
		private readonly string[] nmeaFields;

		internal NmeaDatumReference(string[] sentence)
		{
			this.nmeaFields = sentence;

			// At least 10 fields are required; indices 1 to 8 are read directly.
			if (this.nmeaFields.Length < 10)
				throw new NmeaException("NMEA DTM format error.", NmeaParser.GetSentence(sentence));
		}

		/// <summary>
		/// Identifier of the NMEA sentence.
		/// </summary>
		public NmeaSentence Id
		{
			get { return NmeaSentence.DatumReference; }
		}

		/// <summary>
		/// Gets the local datum code.
		/// </summary>
		/// <value>This value is null if not defined.</value>
		public string LocalDatumCode
		{
			// Returned as given, so an empty field comes back as an empty string.
			get { return this.nmeaFields[1]; }
		}

		/// <summary>
		/// Gets the local datum subdivision code.
		/// </summary>
		/// <value>This value is null if not defined.</value>
		public string LocalDatumSubdivisionCode
		{
			get { return this.nmeaFields[2]; }
		}

		/// <summary>
		/// Gets the offset of local datum from specified datum.
		/// </summary>
		/// <value>This value is null if not defined.</value>
		public GeographicPoint Offset
		{
			get
			{
				double lat, lon, alt;

				// All three offsets must parse, otherwise the result is null; one empty field
				// discards the whole offset.
				if (double.TryParse(this.nmeaFields[3], NumberStyles.Float, CultureInfo.InvariantCulture, out lat) &&
					double.TryParse(this.nmeaFields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out lon) &&
					double.TryParse(this.nmeaFields[7], NumberStyles.Float, CultureInfo.InvariantCulture, out alt))
				{
					// The hemisphere letter sets the sign: "S" negates latitude. Any other letter,
					// including an empty one, returns null.
					switch (this.nmeaFields[4])
					{
						case "N":
							break;
						case "S":
							lat = -lat;
							break;
						default:
							return null;
					}

					// "W" negates longitude; any letter other than "E" or "W" returns null.
					switch (this.nmeaFields[6])
					{
						case "E":
							break;
						case "W":
							lon = -lon;
							break;
						default:
							return null;
					}

					// Offsets are in arc minutes and metres, e.g. "0.12,S" becomes -0.12 arc
					// minutes, not degrees.
					return new GeographicPoint(lat, lon, alt, AngleUnit.ArcMinute, LengthUnit.Meter);
				}

				return null;
			}
		}

		/// <summary>
		/// Gets the reference datum code.
		/// </summary>
		/// <value>This value is <see cref="DatumCode.Unknown" /> if not defined.</value>
		public DatumCode ReferenceDatumCode
		{
			// Field 8 is handed to the datum parser, which maps an undefined code to
			// DatumCode.Unknown.
			get { return NmeaParser.ParseDatumCode(this.nmeaFields[8]); }
		}

		/// <summary>
		/// Returns the DTM sentence as NMEA string message.
		/// </summary>
		public string Sentence
		{
			get { return NmeaParser.GetSentence(this.nmeaFields); }
		}

		/// <summary>
		/// Gets the TalkerId of the receiver that has generated the sentence.
		/// </summary>
		public TalkerId TalkerId
		{
			get { return NmeaParser.ParseTalkerId(this.nmeaFields[0]); }
		}

		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}

		/// <summary>
		/// Returns the DTM sentence as a string.
		/// </summary>
		public override string ToString()
		{
			return "DTM";
		}
	}
}
