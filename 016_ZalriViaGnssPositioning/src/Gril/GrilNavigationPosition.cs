using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Xml.Serialization;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Nmea;

namespace ZalriVia.GnssPositioning.Gril
{
    /// <summary>
    ///     The GRIL Position message contains navigation and quality information derived from the navigation solution computed
    ///     by the GNSS receiver.
    /// </summary>
    public struct GrilNavigationPosition : IGrilMessage, IEquatable<GrilNavigationPosition>
    {
        #region Fields (1)

        private string[] message;

        #endregion Fields

        #region Constructors (1)

        internal GrilNavigationPosition(byte[] message)
        {
            // Both comma and '@' act as field separators, so any text ahead of an '@' becomes its
            // own leading field and shifts every later index.
            this.message = Encoding.ASCII.GetString(message, 0, message.Length).Split(new char[] { ',', '@' });
            // Only 29-field and 7-field sentences are accepted; every getter below indexes past
            // field 6, so the 7-field form depends on each getter's validity check to avoid an
            // out-of-range index.
            if (this.message.Length != 29 && this.message.Length != 7)
            {
                throw new NmeaException("GRIL NP message format error.", GrilParser.Sentence(this.message));
            }
        }

        #endregion Constructors

        #region Properties (22)

        /// <summary>
        ///     Gets the data link quality.
        /// </summary>
        /// <remarks>
        ///     This parameter is applicable only when the GNSS Positioning System is in the RTK Positioning Mode.
        ///     This parameter is updated each cycle upon reception of a link quality measure from the radio link.
        ///     It is presented as a percentage.  Typically, an RTK-GPS system will cease to produce a valid position
        ///     when the link quality drops below between 3% and 16%.  This parameter is generally used for
        ///     diagnostic purposes.  It may also be used by the vehicle system to slow the vehicle or to increase
        ///     GNSS data acquisition update rate.
        /// </remarks>
        /// <value>
        ///     The quality of the radio data link that provides RTK corrections to the receiver expressed as a percentage; where
        ///     1.0 is a perfect link and 0.0 represents no data.
        /// </value>
        public float DataLinkQuality
        {
            get
            {
                // This parameter is applicable only when the GPS unit is in the RTK positioning mode.
                // This parameter is updated each cycle upon reception of a link quality measure from the radio link.
                // It is presented as a percentage.  Typically, an RTK-GPS system will cease to produce a valid position
                // when the link quality drops below between 3% and 16%.  This parameter is generally used for
                // diagnostic purposes.  It may also be used by the vehicle system to slow the vehicle or increase
                // GPS data acquisition update rate.
                // This should show zero when in standalone or DGPS modes, but not guaranteed.
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[25].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    // The field is a percentage and is scaled to a 0–1 fraction, so "85" becomes
                    // 0.85.
                    return Single.Parse(message[25], NumberStyles.Number, CultureInfo.InvariantCulture) / 100f;
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the description of Estimated corrections data age.
        /// </summary>
        /// <value>
        ///     The estimated age of correction data received from the schedule of differential corrections of this SVs. The
        ///     correction
        ///     measurements were made.
        ///     <value>TimeSpan.MaxValue</value> indicates that it <b>WAS NOT</b> measurable or it <b>CANNOT BE</b> measured.
        /// </value>
        public TimeSpan EstimatedCorrectionsAge
        {
            get
            {
                // This parameter is only meaningful when the GPS operates in the DGPS position modes.
                // This parameter is updated every cycle that a DGPS solution is computed.
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[26].Length == 0)
                {
                    return TimeSpan.MaxValue;
                }

                // "999" is treated as not measurable and mapped to the same sentinel as an empty
                // field.
                if (message[26] == "999")
                {
                    return TimeSpan.MaxValue;
                }

                try
                {
                    // The age is parsed as UInt16 in whole seconds; a value above 65535 throws
                    // OverflowException, which this handler does not catch.
                    return TimeSpan.FromSeconds(UInt16.Parse(message[26], NumberStyles.Number, CultureInfo.InvariantCulture));
                }
                catch (FormatException)
                {
                }

                return TimeSpan.MaxValue;
            }
        }

        /// <summary>
        ///     Gets the geodetic datum identifier.
        /// </summary>
        /// <value> The identifier of the geodetic datum used in the position solution. </value>
        public ReferenceEllipsoid GeodeticDatum
        {
            get
            {
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[8].Length == 0)
                {
                    return ReferenceEllipsoid.Unknown;
                }

                // The match is exact and case-sensitive, so an unlisted code such as "w84" maps to
                // Unknown.
                switch (message[8])
                {
                    case "W84":
                        return ReferenceEllipsoid.Wgs84;
                    case "P90":
                        return ReferenceEllipsoid.PZ90;
                    case "W72":
                        return ReferenceEllipsoid.Wgs72;
                    case "USER":
                        return ReferenceEllipsoid.Custom;
                }

                return ReferenceEllipsoid.Unknown;
            }
        }

        /// <summary>
        ///     Gets the geoidal separation.
        /// </summary>
        /// <value>
        ///     The value in meters according to the WGS-84.
        ///     (For inland bodies of water such as the Great Lakes, the geoidal separation may be positive.
        ///     Along the ocean front, the geoidal separation should normally be negative.
        ///     In areas of high terrain, geoid separation can exceed 50 meters.)
        /// </value>
        /// <remarks>
        ///     In the GRIL Navigation Position (NP) message the geoidal separation is in meters referred to the WGS-84 ellipsoid.
        ///     For inland bodies of water such as the Great Lakes, the geoidal separation will be positive.
        ///     Along the ocean front, the geoidal separation should normally be negative.
        ///     In areas of high terrain, geoid separation can exceed 50 meters.
        /// </remarks>
        public float GeoidalSeparation
        {
            get
            {
                // If position not valid, send NaN (similar to speed)
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[12].Length == 0 || message[12][0] != 'V' || message[13].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[13], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (IndexOutOfRangeException)
                {
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the GNSS receiver coordinates.
        /// </summary>
        /// <value> The geodetic coordinates referenced to the current geodetic datum. </value>
        public CoordinatesGeodetic Coordinates
        {
            get
            {
                // Check position for being valid
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[9].Length == 0 || message[10].Length == 0)
                {
                    // A default CoordinatesGeodetic stands for "no position" in every failure path
                    // of this getter.
                    return new CoordinatesGeodetic();
                }

                double latitude;
                double longitude;
                double altitude;

                try
                {
                    // Create geodetic coordinates. The altitude value is in meters.
                    latitude = Double.Parse(message[9].Substring(1, 2), NumberStyles.Number, CultureInfo.InvariantCulture);
                    latitude = latitude + (Double.Parse(message[9].Substring(4, 2), NumberStyles.Number, CultureInfo.InvariantCulture) / 60D);
                    latitude = latitude + (Double.Parse(message[9].Substring(7, 9), NumberStyles.Number, CultureInfo.InvariantCulture) / 3600D);
                    // The sign is applied after the magnitude is built; any hemisphere letter
                    // other than N or S makes the whole position invalid.
                    switch (message[9][0])
                    {
                        case 'N':
                            break;
                        case 'S':
                            latitude = -latitude;
                            break;
                        default:
                            return new CoordinatesGeodetic();
                    }

                    // Longitude uses a three-digit degree field, so every later offset is one
                    // greater than the matching latitude offset.
                    longitude = Double.Parse(message[10].Substring(1, 3), NumberStyles.Number, CultureInfo.InvariantCulture);
                    longitude = longitude + (Double.Parse(message[10].Substring(5, 2), NumberStyles.Number, CultureInfo.InvariantCulture) / 60D);
                    longitude = longitude + (Double.Parse(message[10].Substring(8, 9), NumberStyles.Number, CultureInfo.InvariantCulture) / 3600D);
                    switch (message[10][0])
                    {
                        case 'E':
                            break;
                        case 'W':
                            longitude = -longitude;
                            break;
                        default:
                            return new CoordinatesGeodetic();
                    }

                    // When altitude is missing a two-dimensional position is returned instead of
                    // treating the fix as invalid.
                    if (message[11].Length == 0)
                    {
                        return new CoordinatesGeodetic(latitude, longitude, UnitOfAngle.Degree);
                    }

                    altitude = Double.Parse(message[11], NumberStyles.Number, CultureInfo.InvariantCulture);
                    return new CoordinatesGeodetic(latitude, longitude, altitude, UnitOfAngle.Degree);
                }
                catch (IndexOutOfRangeException)
                {
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                catch (FormatException)
                {
                }

                return new CoordinatesGeodetic();
            }
        }

        /// <summary>
        ///     Gets the receiver computation mode.
        /// </summary>
        /// <value> The mode used for the navigation computation. </value>
        public ComputationMode PositionComputationMode
        {
            get
            {
                // This is not a valid computation unless the 'Position Computation Indicator' is normal or differential
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[5].Length < 1)
                {
                    return ComputationMode.Unknown;
                }

                // Position Mode Indicator
                // 0 - no fix available
                // 1 - fix position with WAAS
                // 2 - fix position with 2D positioning (latitude, longitude only) mode using a WAAS satellite or SBAS satellite
                // 3 - fix position with 3D positioning using a WAAS satellite or SBAS satellite
                // 4 - Code (DGPS) differential position
                // 5 - Carrier (RTK) differential position
                // A - fix position with 5 Hz 3D
                // B - fix position using 1 Hz cold start
                // C - fix position using 1 Hz warm start    - with SVA
                // D - fix position using 1 Hz hot start     - with SVA
                // E - fix position without SVA
                // ' ' (space) indicates the receiver does not support providing a mode. (3.0 < ver < 3.0.8, all jupiter)
                return GrilParser.Computation(message[5][0]);
            }
        }

        /// <summary>
        ///     Gets the position computation indicator.
        /// </summary>
        /// <value> The position computation indicator. </value>
        public PositionComputationIndicator PositionComputationIndicator
        {
            get
            {
                if (message[4].Length == 0)
                {
                    return PositionComputationIndicator.Unknown;
                }

                try
                {
                    // The parsed byte is cast straight to the enum, so a number with no named
                    // member passes through as an unnamed enum value instead of Unknown.
                    var indicator = (PositionComputationIndicator)Byte.Parse(message[4], NumberStyles.Number, CultureInfo.InvariantCulture);
                    return (indicator == PositionComputationIndicator.Valid && message.Length != 29) ? PositionComputationIndicator.Unknown : indicator;
                }
                catch (FormatException)
                {
                }
                catch (OverflowException)
                {
                }

                return PositionComputationIndicator.Unknown;
            }
        }

        /// <summary>
        ///     Gets the number of satellites.
        /// </summary>
        /// <value> A collection of the number of satellites used in the current RNP position computation. </value>
        public Dictionary<GnssConstellation, byte> NumberOfSatellites
        {
            get
            {
                var value = new Dictionary<GnssConstellation, byte>();

                if (this.PositionComputationIndicator != PositionComputationIndicator.Valid)
                {
                    return value;
                }

                // Check the length of each element since the last two elements of the 
                // NP sentence were undocumented in the ICD: Texas Instruments GRIL Vol 1.
                if (message[6].Length > 2)
                {
                    try
                    {
                        // This associates the reading with the provided ID marker, the '$'.
                        value.Add(GnssConstellation.Gps, Byte.Parse(message[6].Substring(1, 2), NumberStyles.Number, CultureInfo.InvariantCulture));
                    }
                    catch (OverflowException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                }

                if (message[7].Length > 2)
                {
                    try
                    {
                        // The GLONASS count is taken from the first two characters without
                        // skipping a marker, unlike the GPS field.
                        value.Add(GnssConstellation.Glonass, Byte.Parse(message[7].Substring(0, 2), NumberStyles.Number, CultureInfo.InvariantCulture));
                    }
                    catch (OverflowException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                }

                return value;
            }
        }

        /// <summary>
        ///     Gets the GRIL message identifier.
        /// </summary>
        /// <value> The GRIL message identifier. </value>
        public GrilMessage Id
        {
            get
            {
                return GrilMessage.NavigationPosition;
            }
        }

        /// <summary>
        ///     Gets the horizontal dilution of precision.
        /// </summary>
        /// <value> The horizontal dilution of precision. </value>
        public float Hdop
        {
            get
            {
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[14].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    // Values are returned exactly as sent; negative placeholders such as -1.0 in
                    // the error fields are not converted to NaN.
                    return Single.Parse(message[14], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the horizontal position rms error.
        /// </summary>
        /// <value> The horizontal position rms error. </value>
        public float HorizontalPositionRmsError
        {
            get
            {
                // Only update when in normal or differential mode
                // If there is not position, North Position Filter is invalid, so return invalid error
                // which is set to -1.0 in the NP sentence
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[16].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[16], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the horizontal velocity.
        /// </summary>
        /// <value> The horizontal velocity; measured in kilometers per hour. </value>
        public float HorizontalVelocity
        {
            get
            {
                // This is the instantaneous velocity computed at the start of the last data cycle.
                // and is valid even when in dual measurement (3D velocity) mode or single measurement (2D velocity mode).
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[18].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[18], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the horizontal velocity rms error.
        /// </summary>
        /// <value> The horizontal velocity rms error. </value>
        public float HorizontalVelocityRmsError
        {
            get
            {
                // If velocity not valid (in normal or differential mode), set velocity error to invalid
                // This is -1.0 in NP sentence
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[23].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[23], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the heading true.
        /// </summary>
        /// <value> The heading true measured in degrees. </value>
        public float HeadingTrue
        {
            get
            {
                // This is the heading.
                // The heading is recorded if the velocity EQUALS OR EXCEEDS 5 kilometers/hours
                // and is valid even when in dual measurement (3D velocity) mode or single measurement (2D velocity mode).
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[20].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[20], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the heading magnetic.
        /// </summary>
        /// <value> The heading magnetic. </value>
        public float HeadingMagnetic
        {
            get
            {
                // The heading is recorded if the velocity EQUALS OR EXCEEDS 5 kilometers/hours     
                // and is valid even when in dual measurement (3D velocity) mode or single measurement (2D velocity mode).
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[21].Length == 0 || message[21][0] != 'V' || message[22].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[22], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the raw sentence of this message.
        /// </summary>
        /// <value> The message sentence. </value>
        public string Message
        {
            get
            {
                return GrilParser.Sentence(message);
            }
        }

        /// <summary>
        ///     Gets the time in UTC.
        /// </summary>
        /// <value> The UTC time. </value>
        public DateTime Timestamp
        {
            get
            {
                // The time is parsed only when its flag field starts with 'V'; otherwise
                // DateTime.MinValue is the sentinel.
                if (message[2].Length == 0 || message[2][0] != 'V')
                {
                    return DateTime.MinValue;
                }

                return NmeaParser.ParseTime(message[3]);
            }
        }

        /// <summary>
        ///     Gets the vertical dilution of precision.
        /// </summary>
        /// <value> The vertical dilution of precision. </value>
        public float Vdop
        {
            get
            {
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[15].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[15], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the vertical position rms error.
        /// </summary>
        /// <value> The vertical position rms error. </value>
        public float VerticalPositionRmsError
        {
            get
            {
                // Only update when in normal or differential mode
                // If there is not position, North Position Filter is invalid, so return invalid error
                // which is set to -1.0 in the NP sentence
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[17].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[17], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the vertical velocity.
        /// </summary>
        /// <value> The vertical velocity; measured in kilometers per hour. </value>
        public float VerticalVelocity
        {
            get
            {
                // This is the instantaneous velocity computed at the start of the last data cycle.
                // and is valid even when in dual measurement (3D velocity) mode..
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[19].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[19], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the vertical velocity rms error.
        /// </summary>
        /// <value> The vertical velocity rms error. </value>
        public float VerticalVelocityRmsError
        {
            get
            {
                // If velocity not valid (in normal or differential mode), set velocity error to invalid
                // This is -1.0 in NP sentence
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[24].Length == 0)
                {
                    return Single.NaN;
                }

                try
                {
                    return Single.Parse(message[24], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }

                return Single.NaN;
            }
        }

        /// <summary>
        ///     Gets the computation mode of the velocity vector.
        /// </summary>
        /// <value> The velocity computation mode. </value>
        public ComputationMode VelocityComputationMode
        {
            get
            {
                // This is not a valid computation unless the 'Position Computation Indicator' is normal or differential
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[5].Length < 2)
                {
                    return ComputationMode.Unknown;
                }

                // Position Mode Indicator
                // 0 - no fix available
                // 1 - fix position with WAAS
                // 2 - fix position with 2D positioning (latitude, longitude only) mode using a WAAS satellite or SBAS satellite
                // 3 - fix position with 3D positioning using a WAAS satellite or SBAS satellite
                // 4 - Code (DGPS) differential position
                // 5 - Carrier (RTK) differential position
                // A - fix position with 5 Hz 3D
                // B - fix position using 1 Hz cold start
                // C - fix position using 1 Hz warm start    - with SVA
                // D - fix position using 1 Hz hot start     - with SVA
                // E - fix position without SVA
                // ' ' (space) indicates the receiver does not support providing a mode. (3.0 < ver < 3.0.8, all jupiter)
                return GrilParser.Computation(message[5][1]);
            }
        }

        #endregion Properties

        #region Operators (2)

        /// <summary>
        ///     The operator for equality.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are equal; otherwise, <c>false</c> . </returns>
        public static bool operator ==(GrilNavigationPosition left, GrilNavigationPosition right)
        {
            return left.Equals(right);
        }

        /// <summary>
        ///     The operator for inequality.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are not equal; otherwise, <c>false</c> . </returns>
        public static bool operator !=(GrilNavigationPosition left, GrilNavigationPosition right)
        {
            return !left.Equals(right);
        }

        #endregion Operators

        #region Methods (4)

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other"> An object to compare with this object. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="other"/> parameter; otherwise, <c>false</c> . </returns>
        public bool Equals(GrilNavigationPosition other)
        {
            // Equality compares array references, not contents, so two messages built from
            // identical bytes are unequal because each constructor call creates its own array.
            return message == other.message;
        }

        /// <summary>
        ///     Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj"> Another object to compare to. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c> . </returns>
        public override bool Equals(object obj)
        {
            return obj is GrilNavigationPosition && Equals((GrilNavigationPosition)obj);
        }

        /// <summary>
        ///     Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // The hash is the array's reference hash, which matches the reference equality above.
            return message.GetHashCode();
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string representation of the value of this instance. </returns>
        public override string ToString()
        {
            return "NP";
        }
        #endregion Methods
    }
}
