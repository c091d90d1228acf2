using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    ///     Stationary RTK Reference Station ARP with Antenna Height.
    /// </summary>
    /// <remarks>
    ///     This message is intended to carry information about the setup of a specific base station including the stations's
    ///     reference station ID, Antenna Reference Point (ECEF) and Antenna Height information.
    /// </remarks>
    /// <seealso href="http://en.wikipedia.org/wiki/RTCM_SC-104">Wikipedia</seealso>
    public struct Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight : IRtcm3Message, IEquatable<Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight>
    {
        #region Fields (9)

        private double antennaHeight;
        private bool glonassIndicator;
        private bool gpsIndicator;
        private int messageNumber;
        private int referenczenlaLorId;
        private bool singleReceiverOscillator;
        private bool virtualReferenczenlaLor;
        private Rtcm3QuarterCycle quarterCycle;
        private CoordinatesCartesian antennaReferencePoint;

        #endregion Fields

        #region Constructors (2)

        /// <summary>
        /// This overload leaves the antenna height at zero, so two messages built through it
        /// compare equal only when every other field matches.
        /// </summary>
        internal Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight(int messageNumber, int referenczenlaLorid, bool gpsIndicator, bool glonassIndicator, bool virtualReferenczenlaLor, CoordinatesCartesian antennaReferencePoint, bool singleReceiverOscillator, Rtcm3QuarterCycle quarterCycle)
            : this(messageNumber, referenczenlaLorid, gpsIndicator, glonassIndicator, virtualReferenczenlaLor, antennaReferencePoint, singleReceiverOscillator, quarterCycle, 0)
        {
        }

        internal Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight(int messageNumber, int referenczenlaLorid, bool gpsIndicator, bool glonassIndicator, bool virtualReferenczenlaLor, CoordinatesCartesian antennaReferencePoint, bool singleReceiverOscillator, Rtcm3QuarterCycle quarterCycle, double antennaHeight)
        {
            // The constructor stores every argument as given; no range or consistency check is
            // made on the station identifier, the reference point or the height.
            this.messageNumber = messageNumber;
            referenczenlaLorId = referenczenlaLorid;
            this.gpsIndicator = gpsIndicator;
            this.glonassIndicator = glonassIndicator;
            this.virtualReferenczenlaLor = virtualReferenczenlaLor;
            this.antennaReferencePoint = antennaReferencePoint;
            this.singleReceiverOscillator = singleReceiverOscillator;
            this.quarterCycle = quarterCycle;
            this.antennaHeight = antennaHeight;
        }

        #endregion Constructors

        #region Properties (8)

        /// <summary>
        ///     Gets the antenna height.
        /// </summary>
        /// <value> The antenna height measured in meters. </value>
        public double AntennaHeight
        {
            get
            {
                return antennaHeight;
            }
        }

        /// <summary>
        ///     Gets the antenna reference point.
        /// </summary>
        /// <value> The ARP in ECEF coordinates measured in meters. </value>
        public CoordinatesCartesian AntennaReferencePoint
        {
            get
            {
                return antennaReferencePoint;
            }
        }

        /// <summary>
        ///     Gets the GNSS satellite constellations for which information has been provided.
        /// </summary>
        /// <value> The constellations for which GNSS information has been provided. </value>
        public ReadOnlyCollection<GnssConstellation> Constellations
        {
            get
            {
                // A new list is built on each read, so callers get an independent read-only copy
                // and an empty collection when neither indicator is set.
                var values = new List<GnssConstellation>();

                // GPS is always listed before GLONASS when both flags are set.
                if (gpsIndicator)
                {
                    values.Add(GnssConstellation.Gps);
                }

                if (glonassIndicator)
                {
                    values.Add(GnssConstellation.Glonass);
                }

                return values.AsReadOnly();
            }
        }

        /// <summary>
        ///     Gets the message number.
        /// </summary>
        /// <value> The RTCM message type. </value>
        public int MessageNumber
        {
            get
            {
                return messageNumber;
            }
        }

        /// <summary>
        ///     Gets the quarter cycle.
        /// </summary>
        /// <value> The quarter cycle indicator. </value>
        public Rtcm3QuarterCycle QuarterCycle
        {
            get
            {
                return quarterCycle;
            }
        }

        /// <summary>
        ///     Gets the base station identifier.
        /// </summary>
        /// <value> The identifier assigned to the base station. </value>
        public int ReferenczenlaLorId
        {
            get
            {
                return referenczenlaLorId;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the GNSS antenna is associated with multiple receivers served by a single oscillator.
        /// </summary>
        /// <value> <c>true</c> if multiple GNSS receivers feed by a single oscillator are associated with the satellite antenna; otherwise, <c>false</c> . </value>
        public bool SingleReceiverOscillator
        {
            get
            {
                return singleReceiverOscillator;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether this instance is a virtual reference station.
        /// </summary>
        /// <value> <c>true</c> if this instance is a virtual reference station; otherwise, <c>false</c> . </value>
        public bool VirtualReferenczenlaLor
        {
            get
            {
                return virtualReferenczenlaLor;
            }
        }

        #endregion Properties

        #region Operators (2)

        /// <summary>
        ///     Implements the operator ==.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are equal; otherwise, <c>false</c> . </returns>
        public static bool operator ==(Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight left, Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight right)
        {
            return left.Equals(right);
        }

        /// <summary>
        ///     Implements the operator !=.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are not equal; otherwise <c>false</c> . </returns>
        public static bool operator !=(Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight left, Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight right)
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
        public bool Equals(Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight other)
        {
            // Equality compares all nine fields, including the exact double antenna height, so two
            // heights that differ only by rounding make the messages unequal.
            return messageNumber == other.messageNumber &&
                   referenczenlaLorId == other.referenczenlaLorId &&
                   gpsIndicator == other.gpsIndicator &&
                   glonassIndicator == other.glonassIndicator &&
                   virtualReferenczenlaLor == other.virtualReferenczenlaLor &&
                   antennaReferencePoint == other.antennaReferencePoint &&
                   singleReceiverOscillator == other.singleReceiverOscillator &&
                   quarterCycle == other.quarterCycle &&
                   antennaHeight == other.antennaHeight;
        }

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj"> An object to compare with this object. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c> . </returns>
        public override bool Equals(object obj)
        {
            return obj is Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight && Equals((Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight)obj);
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns> A hash code for the current object. </returns>
        public override int GetHashCode()
        {
            // Combining with XOR lets equal boolean flags cancel each other out, so many distinct
            // messages share a hash; this stays consistent with Equals because equal values always
            // hash the same.
            return messageNumber.GetHashCode() ^
                   referenczenlaLorId.GetHashCode() ^
                   gpsIndicator.GetHashCode() ^
                   glonassIndicator.GetHashCode() ^
                   virtualReferenczenlaLor.GetHashCode() ^
                   antennaReferencePoint.GetHashCode() ^
                   singleReceiverOscillator.GetHashCode() ^
                   quarterCycle.GetHashCode() ^
                   antennaHeight.GetHashCode();
        }

        /// <summary>
        ///     Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns> A <see cref="System.String"/> that represents this instance. </returns>
        public override string ToString()
        {
            // Only the station identifier is shown, so different messages from the same station
            // print identically.
            return "ID=" + referenczenlaLorId;
        }

        #endregion Methods
    }
}
