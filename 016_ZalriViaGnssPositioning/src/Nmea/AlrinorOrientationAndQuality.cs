using System;
using System.Collections.Generic;
using System.Globalization;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>
	/// Alrinor provided NMEA message that outputs orientation and position while performing RTK
	/// operation. 
	/// </summary>
	public sealed class AlrinorOrientationAndQuality : INmeaSentence
	{
		#region Instance Management
		private readonly string[] nmeaFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="AlrinorOrientationAndQuality"/> class.
		/// </summary>
		/// <param name="sentence">NMEA formatted sentence.</param>
		/// <exception cref="NmeaException">The sentence is not formatted as expected.</exception>
		internal AlrinorOrientationAndQuality(string[] sentence)
		{
			nmeaFields = sentence;

			// Only a minimum is enforced; the positions and the orientation read fields up to
			// 33 only when the sentence contains them.
			if (nmeaFields.Length < 19)
			{
				throw new
					NmeaException("NMEA ORP format error.",
					      NmeaParser.GetSentence(sentence));
			}
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets unique identification for this sentence.
		/// </summary>
		/// <value>NMEA identification.</value>
		public NmeaSentence Id
		{
			get { return NmeaSentence.AlrinorOrientationAndQuality; }
		}

		/// <summary>
		/// Gets number of satellites used in position computation.
		/// </summary>
		/// <value>Number of satellites used in positioning.</value>
		public IDictionary<GnssConstellation, byte> NumberOfSatellitesInUse
		{
			get
			{
				byte gpsSatsused;
				byte glonassSatsused;
				// A fresh dictionary is built on each read; an unparsable count becomes 0 for that
				// constellation only.
				return new Dictionary<GnssConstellation, byte>
				       	{
				       		{
				       			GnssConstellation.Gps,
				       			!byte.TryParse(nmeaFields[12], NumberStyles.None, CultureInfo.InvariantCulture,
				       			               out gpsSatsused)
				       				? (byte)0
				       				: gpsSatsused
				       			},
				       		{
				       			GnssConstellation.Glonass,
				       			!byte.TryParse(nmeaFields[13], NumberStyles.None, CultureInfo.InvariantCulture,
				       			               out glonassSatsused)
				       				? (byte)0
				       				: glonassSatsused
				       			}
				       	};
			}
		}

		/// <summary>
		/// Gets GDOP value.
		/// </summary>
		/// <value>GDOP value.</value>
		public float Gdop
		{
			get
			{
				float gdop;
				return !float.TryParse(nmeaFields[11], NumberStyles.Float, CultureInfo.InvariantCulture, out gdop)
					       ? float.NaN
					       : gdop;
			}
		}

		/// <summary>
		/// Gets positions.
		/// </summary>
		/// <value>Positions of rover antenna(s).</value>
		/// <remarks>The output position can be in Local Grid or in ECEF depending
		/// on the output configuration. These values are indipendent from each other.</remarks>
		public ICollection<AlrinorPositionInformation> Positions
		{
			get
			{
				// The main antenna block starts at field 4 and spans 14 fields in local grid, one
				// fewer otherwise.
				int i = 14;

				// Get position format
				AlrinorPositionFormat format = PositionFormat;

				// Position 1
				if (format != AlrinorPositionFormat.LocalGrid)
				{
					i--;
				}
				// GetRange copies the slice; for example local grid takes fields 4 to 17.
				ICollection<AlrinorPositionInformation> positions =
					new List<AlrinorPositionInformation>
						{
							new AlrinorPositionInformation
								(GnssRoverAntenna.Main, format,
								 new List<string>(nmeaFields).GetRange(4, i).ToArray())
						};

				// Position 2
				int itemsInPosition;
				// A second antenna block is added only for these control types; it starts right
				// after the first block.
				switch (ControlType)
				{
					case AlrinorControlType.PositionPositionHeading:
					case AlrinorControlType.PositionPositionElevationAngle:
						// The second block has 11 fields in local grid and 10 otherwise. For
						// example with local grid it spans fields 18 to 28.
						itemsInPosition = 11;
						if (format != AlrinorPositionFormat.LocalGrid)
						{
							itemsInPosition--;
						}
						if (nmeaFields.Length >= 4 + i + itemsInPosition)
						{
							positions.Add(new AlrinorPositionInformation(GnssRoverAntenna.Aux1, format,
								                                       new List<string>(nmeaFields).GetRange(4 + i,
								                                                                             itemsInPosition).
									                                       ToArray()));
						}
						break;
				}

				// Done
				return positions;
			}
		}

		/// <summary>
		/// Gets orientation.
		/// </summary>
		/// <value>Orientation.</value>
		public AlrinorOrientationInformation Orientation
		{
			get
			{
				// Orientation is read only for position-position-heading in local grid, where
				// fields 29 to 33 follow both position blocks.
				if (ControlType != AlrinorControlType.PositionPositionHeading || PositionFormat != AlrinorPositionFormat.LocalGrid || nmeaFields.Length < 34)
				{
					return new AlrinorOrientationInformation(AlrinorPositionFormat.Unknown);
				}

				return new AlrinorOrientationInformation(PositionFormat, new List<string>(nmeaFields).GetRange(29, 5).ToArray());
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
		public AlrinorPositionFormat PositionFormat
		{
			get
			{
				byte format;
				// An unparsable format defaults to WgsGeodetic, and any byte value is cast without
				// a range check.
				return !byte.TryParse(nmeaFields[3], NumberStyles.None, CultureInfo.InvariantCulture, out format)
					       ? AlrinorPositionFormat.WgsGeodetic
					       : (AlrinorPositionFormat)format;
			}
		}

		TalkerId INmeaSentence.TalkerId
		{
			get { return TalkerId.Unknown; }
		}

		DateTime INmeaSentence.Timestamp
		{
			get { return DateTime.MinValue; }
		}
		#endregion

		#region Helper methods
		private AlrinorControlType ControlType
		{
			get
			{
				byte result;
				// The control type comes from field 2; an unparsable value gives Unknown, so only
				// one position is returned.
				return !byte.TryParse(nmeaFields[2], NumberStyles.None, CultureInfo.InvariantCulture, out result)
					       ? AlrinorControlType.Unknown
					       : (AlrinorControlType)result;
			}
		}
		#endregion

		#region Overridden methods
		public override string ToString()
		{
			return "ORP";
		}
		#endregion
	}
}
