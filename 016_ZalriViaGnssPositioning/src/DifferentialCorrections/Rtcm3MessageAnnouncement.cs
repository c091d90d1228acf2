using System;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    ///     Announcement of a message type that will be transmitted in the future.
    /// </summary>
    /// <seealso href="http://en.wikipedia.org/wiki/RTCM_SC-104">Wikipedia</seealso>
    public struct Rtcm3MessageAnnouncement : IEquatable<Rtcm3MessageAnnouncement>
    {
        #region Fields (3)

        private ushort messageNumber;
        private bool sync;
        private float transmissionInterval;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// The message number is kept as an unsigned 16-bit value, which bounds it to 0 through
        /// 65535 before the property widens it to int.
        /// </summary>
        internal Rtcm3MessageAnnouncement(ushort messageNumber, bool sync, float transmissionInterval)
        {
            this.messageNumber = messageNumber;
            this.sync = sync;
            this.transmissionInterval = transmissionInterval;
        }

        #endregion Constructors

        #region Properties (3)

        /// <summary>
        ///     Gets the number of the message type announced.
        /// </summary>
        /// <value> The RTCM message type. </value>
        public int MessageNumber
        {
            get
            {
                // Widening from ushort to int is implicit and never loses a value.
                return messageNumber;
            }
        }

        /// <summary>
        ///     Gets a value indicating whether the future type <c>MT</c> messages will be synchronous or not.
        /// </summary>
        /// <value> <c>true</c> if future type <c>MT</c> messages will be synchronous; otherwise, <c>false</c> . </value>
        /// <remarks>
        ///     If this flag is set to <c>false</c> , then the future type <c>MT</c> message is roughly coordinated with this
        ///     message, but its transmission time
        ///     will shift as the size of the preceding message changes.
        ///     If this <see cref="Sync"/> is <c>true</c> , then the transmission of the future message will be precisely aligned
        ///     at an exact interval from the current message.
        ///     This feature may also be used in a "snow plow" manner; if the future message fails, then the next transmission
        ///     will still occur at the same
        ///     time as if the failed transmission had succeeded.
        /// </remarks>
        public bool Sync
        {
            get
            {
                return sync;
            }
        }

        /// <summary>
        ///     Gets the interval at which a future message type <c>MT</c> will be transmitted.
        /// </summary>
        /// <value> The transmission interval measured in seconds. </value>
        public float TransmissionInterval
        {
            get
            {
                return transmissionInterval;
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
        public static bool operator ==(Rtcm3MessageAnnouncement left, Rtcm3MessageAnnouncement right)
        {
            return left.Equals(right);
        }

        /// <summary>
        ///     Implements the operator !=.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are not equal; otherwise <c>false</c> . </returns>
        public static bool operator !=(Rtcm3MessageAnnouncement left, Rtcm3MessageAnnouncement right)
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
        public bool Equals(Rtcm3MessageAnnouncement other)
        {
            // The interval is compared as an exact float, so intervals that differ only in
            // rounding make the announcements unequal.
            return messageNumber == other.messageNumber &&
                   sync == other.sync &&
                   transmissionInterval == other.transmissionInterval;
        }

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="obj"> An object to compare with this object. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c> . </returns>
        public override bool Equals(object obj)
        {
            return obj is Rtcm3MessageAnnouncement && Equals((Rtcm3MessageAnnouncement)obj);
        }

        /// <summary>
        ///     Serves as a hash function for a particular type.
        /// </summary>
        /// <returns> A hash code for the current object. </returns>
        public override int GetHashCode()
        {
            // XOR of the three hashes is consistent with Equals, because equal announcements
            // always produce equal hashes.
            return messageNumber.GetHashCode() ^
                   sync.GetHashCode() ^
                   transmissionInterval.GetHashCode();
        }

        /// <summary>
        ///     Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns> A <see cref="System.String"/> that represents this instance. </returns>
        public override string ToString()
        {
            // The text is "MT" followed by the number, so 1005 prints as "MT1005".
            return "MT" + messageNumber;
        }

        #endregion Methods
    }
}
