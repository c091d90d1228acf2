using System;
using System.Globalization;
using ZalriVia.GnssPositioning;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Nmea;

namespace ZalriVia.GnssPositioning.Gril
{
    /// <summary>
    ///     Executive Summary:
    ///     This sentence describes the GNSS unit's estimate of its position using projection techniques.
    ///     Description:
    ///     This sentence transmits the North position filter estimate of the user position as computed by
    ///     an application that has transformed the. geodetic coordinates to a specified grid system (projection).
    /// </summary>
    public struct GrilMapProjection : IGrilMessage, IEquatable<GrilMapProjection>
    {
        #region Fields (1)

        private string[] message;
        
        #endregion Fields

        #region Constructors (1)

        internal GrilMapProjection(byte[] message)
        {
            // Splitting on ',' and '@' gives the same field layout as the NP sentence, so fields 2
            // to 4 hold the same time flag, time and indicator.
            this.message = System.Text.Encoding.ASCII.GetString(message, 0, message.Length).Split(new char[] { ',', '@' });
            // Only 13-field and 7-field sentences pass; on a 7-field sentence the indicator must
            // be non-Valid or the grid fields at indexes 7 to 10 would be out of range.
            if (this.message.Length != 13 && this.message.Length != 7)
            {
                throw new NmeaException("GRIL MP message format error.", GrilParser.Sentence(this.message));
            }
        }
        #endregion Constructors

        #region Properties (7)

        /// <summary>
        ///     Gets the coordinates referenced to a map projection system.
        /// </summary>
        /// <value> The coordinates in the specified grid system. </value>
        public CoordinatesTopocentric Coordinates
        {
            get
            {
                // The NP filter inside the GPS unit uses a supported projection coordinate system
                // as determined by a configuration command.
                // The position estimate should be valid ONLY if the NP filter position is VALID.
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[5].Length == 0 || message[5][0] != 'V')
                {
                    return new CoordinatesTopocentric();
                }

                try
                {
                    // Create coordinates for a flat coordinate system.
                    double northing = Double.Parse(message[9], NumberStyles.Number, CultureInfo.InvariantCulture);
                    double easting = Double.Parse(message[8], NumberStyles.Number, CultureInfo.InvariantCulture);
                    double altitude = Double.Parse(message[10], NumberStyles.Number, CultureInfo.InvariantCulture);

                    // Note: WGS-84 is assumed and no datum field is provided with this sentence.
                    //
                    // Field 5 Grid System – A Indicates the type of grid system being used. UTM = Universal Transverse Mercator. This field can have the
                    //                                    value UTM, TM, STER, LOC. TM = Transverse Mercator as used in ARMS, STER = Stereographic (polar), LOC = Local.
                    //
                    // Field 6 Zone Number – B Zone number within the selected grid system; the interpretation depends on the grid system:
                    //                                    UTM: Northern zones 1 to 60, Southern zone 1 to 60 (5600 im, 500 km false easting)
                    //                                    TM: Zone number identifies the origin. A value of 1 indicates 121.6 East, A value of 2 indicates 117.6 E.
                    //                                    STER: 0 indicates the North Polar Stereographic Projection, 1 indicates the South Polar Stereographic Projection.
                    //                                    LOC:  Entries with tilted local plane coordinate systems always have zero entries for this field.
                    //
                    // Field 7 Map Easting  -X Grid System coordinates for the East Direction
                    // Field 8 Map Northing – Y Grid System coordinates for the North Direction
                    // Field 9 Altitude above reference ellipsoid – Meters
                    return new CoordinatesTopocentric(easting, northing, altitude);
                }
                catch (FormatException)
                {
                }

                return new CoordinatesTopocentric();
            }
        }

        /// <summary>
        ///     Gets the GRIL message identifier.
        /// </summary>
        /// <value> The IGrilMessage identifier. </value>
        public GrilMessage Id
        {
            get
            {
                return GrilMessage.MapProjection;
            }
        }

        /// <summary>
        ///     Gets the grid system identifier.
        /// </summary>
        /// <value> The grid system identifier. </value>
        public GridSystem GridSystemId
        {
            get
            {
                // The NP filter inside the GPS unit uses a supported projection coordinate system
                // as determined by a configuration command.
                // The position estimate should be valid ONLY if the NP filter position is VALID.
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[6].Length == 0)
                {
                    return GridSystem.Unknown;
                }

                // UTM = Universal Transverse Mercator    - Flat Earth
                // TM = Transverse Mercator as used in ARMS, STER
                // STER = Stereographic (Polar)
                // LOC = Local
                switch (message[6])
                {
                    case "UTM":
                        return GridSystem.UniversalTransverseMercator;
                    case "TM":
                        return GridSystem.TransverseMercator;
                    case "STER":
                        return GridSystem.Stereographic;
                    case "LOC":
                        return GridSystem.Local;
                }

                return GridSystem.Unknown;
            }
        }

        /// <summary>
        ///     Gets the grid system zone.
        /// </summary>
        /// <value> The grid system zone. </value>
        public byte GridSystemZone
        {
            get
            {
                // The NP filter inside the GPS unit uses a supported projection coordinate system
                // as determined by a configuration command.
                // The position estimate should be valid ONLY if the NP filter position is VALID.
                if ((this.PositionComputationIndicator != PositionComputationIndicator.Valid) || message[7].Length == 0)
                {
                    return 0;
                }

                try
                {
                    // A zone above 255 makes Byte.Parse throw OverflowException, which these
                    // handlers do not catch; zero is also used as the no-zone sentinel.
                    return Byte.Parse(message[7], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                catch (ArgumentOutOfRangeException)
                {
                }

                return 0;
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
                    return (PositionComputationIndicator)Byte.Parse(message[4], NumberStyles.Number, CultureInfo.InvariantCulture);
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
        ///     Gets the time in UTC.
        /// </summary>
        /// <value> The UTC time. </value>
        public DateTime Timestamp
        {
            get
            {
                if (message[2].Length == 0 || message[2][0] != 'V')
                {
                    return DateTime.MinValue;
                }

                return NmeaParser.ParseTime(message[3]);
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
        public static bool operator ==(GrilMapProjection left, GrilMapProjection right)
        {
            return left.Equals(right);
        }

        /// <summary>
        ///     The operator for inequality.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are not equal; otherwise, <c>false</c> . </returns>
        public static bool operator !=(GrilMapProjection left, GrilMapProjection right)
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
        public bool Equals(GrilMapProjection other)
        {
            // Equality is by array reference, so two projections parsed from identical bytes are
            // unequal.
            return message == other.message;
        }

        /// <summary>
        ///     Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj"> Another object to compare to. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c> . </returns>
        public override bool Equals(object obj)
        {
            return obj is GrilMapProjection && Equals((GrilMapProjection)obj);
        }

        /// <summary>
        ///     Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            return message.GetHashCode();
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string representation of the value of this instance. </returns>
        public override string ToString()
        {
            return "MP";
        }
        #endregion Methods
    }
}
