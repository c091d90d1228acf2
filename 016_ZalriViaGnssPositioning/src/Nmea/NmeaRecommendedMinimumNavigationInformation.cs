#region Using Directives

using System;
using System.Globalization;

using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

#endregion

namespace ZalriVia.GnssPositioning.Nmea
{
	/// <summary>NMEA standard RMB sentence.</summary>
	[Serializable]
	public sealed class NmeaRecommendedMinimumNavigationInformation : INmeaSentence
	{
		#region Constructors and Destructor

		/// <summary>
		/// Getters read up to index 14 only after Valid passes, so fifteen entries are the minimum.
		/// The mode field at index 14 is read only when a sixteenth entry exists.
		/// </summary>
		internal NmeaRecommendedMinimumNavigationInformation(string[] sentence)
		{
			nmeaFields = sentence;

			if(nmeaFields.Length < 15)
				throw new NmeaException("NMEA RMB format error.", NmeaParser.GetSentence(sentence));
		}

		#endregion

		#region Properties

		/// <summary><see cref="NmeaSentence"/> id.</summary>
		public NmeaSentence Id
		{
			get {return NmeaSentence.RecommendedMinimumNavigationInformation;}
		}

		/// <summary><c>true</c> if data is valid.</summary>
		public bool Valid
		{
			// Unlike the other sentences, the status is compared without regard to case, so "a"
			// also counts as valid.
			get {return (nmeaFields[1].ToUpper(CultureInfo.InvariantCulture) == "A");}
		}

		/// <summary>Cross-track error. <c>NaN</c> if data is invalid.</summary>
		public float CrossTrackError
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float crossTrackError;
				return float.TryParse(nmeaFields[2], NumberStyles.Float, CultureInfo.InvariantCulture, out crossTrackError) ? crossTrackError : float.NaN;
			}
		}

		/// <summary>Steer direction. Right or left. <see cref="Direction.Unknown"/> if invalid.</summary>
		public Direction DirectionToSteer
		{
			// Every data getter checks Valid first, so an invalid sentence never exposes partially
			// parsed values.
			get {return (!Valid) ? Direction.Unknown : NmeaParser.ParseDirection(nmeaFields[3]);}
		}

		/// <summary>Waypoint ID of origin. <c>null</c> if invalid.</summary>
		public string OriginWaypointId
		{
			get {return (Valid ? nmeaFields[4] : null);}
		}

		/// <summary>Waypoint ID of destination. <c>null</c> if invalid.</summary>
		public string DestinationWaypointId
		{
			get {return (Valid ? nmeaFields[5] : null);}
		}

		/// <summary>Waypoint position for destination. <c>null</c> if invalid.</summary>
		public GeographicPoint DestinationWaypointPosition
		{
			// The coordinate parser starts at index 6 and covers the position fields through index
			// 9. The range follows at index 10.
			get {return (Valid ? NmeaParser.ParseCoordinates(nmeaFields, 6) : null);}
		}

		/// <summary>Range to destination. <c>NaN</c> if invalid.</summary>
		public float RangeToDestination
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float rangeToDestination;
				return float.TryParse(nmeaFields[10], NumberStyles.Float, CultureInfo.InvariantCulture, out rangeToDestination) ? rangeToDestination : float.NaN;
			}
		}

		/// <summary>Bearing to destination. <c>NaN</c> if invalid.</summary>
		public float BearingToDestination
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float bearingToDestination;
				return float.TryParse(nmeaFields[11], NumberStyles.Float, CultureInfo.InvariantCulture, out bearingToDestination) ? bearingToDestination : float.NaN;
			}
		}

		/// <summary>Destination closing velocity. <c>NaN</c> if invalid.</summary>
		public float DestinationClosingVelocity
		{
			get
			{
				if(!Valid)
					return float.NaN;

				float destinationClosingVelocity;
				return float.TryParse(nmeaFields[12], NumberStyles.Float, CultureInfo.InvariantCulture, out destinationClosingVelocity) ? destinationClosingVelocity : float.NaN;
			}
		}

		/// <summary>Gets the arrival status. <see cref="ArrivalStatus.Unknown"/> if the arrival status not available.</summary>
		public ArrivalStatus ArrivalStatus
		{
			get {return (!Valid) ? ArrivalStatus.Unknown : NmeaParser.ParseArrivalStatus(nmeaFields[13]);}
		}

		/// <summary>Gets the mode indicator of the receiver. See <see cref="ModeIndicator"/>.</summary>
		/// <returns><see cref="ModeIndicator.Unknown"/> if the mode indicator not available.</returns>
		public ModeIndicator ModeIndicator
		{
			get
			{
				if(!Valid)
					return ModeIndicator.Unknown;

				// The mode field at index 14 is read only when at least sixteen entries exist. A
				// fifteen-entry sentence yields Unknown even though index 14 exists.
				if(nmeaFields.Length < 16)
					return ModeIndicator.Unknown;

				var modeIndicators = NmeaParser.ParseModeIndicators(nmeaFields[14]);

				// Only the GPS entry of the parsed mode map is reported. Other constellations are
				// ignored.
				return modeIndicators.ContainsKey(GnssConstellation.Gps) ? modeIndicators[GnssConstellation.Gps] : ModeIndicator.Unknown;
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
			return "RMB";
		}

		#endregion

		#region Fields

		readonly string[] nmeaFields;

		#endregion
	}
}
