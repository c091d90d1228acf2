/*
 * Holds one announced RTCM message type as an immutable value made of its message number, sync
 * flag and transmission interval. Equality and hashing compare all three fields, while ToString
 * labels it by number only. Only code inside the assembly can construct one.
 */
using System;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public struct Rtcm3MessageAnnouncement : IEquatable<Rtcm3MessageAnnouncement>
    {
        /// <summary>
        /// The ushort argument is widened into the int property, so MessageNumber always lies
        /// between 0 and 65535.
        /// </summary>
        internal Rtcm3MessageAnnouncement(ushort messageNumber, bool sync, float transmissionInterval)
        {
            MessageNumber        = messageNumber;
            Sync                 = sync;
            TransmissionInterval = transmissionInterval;
        }

        /// <summary>
        /// RTCM message number
        /// </summary>
        public int    MessageNumber        { get; }

        /// <summary>
        /// RTCM message synchronization available for this message
        /// </summary>
        public bool   Sync                 { get; }

        /// <summary>
        /// RTCM message transmission intervale
        /// </summary>
        public float  TransmissionInterval { get; }

        #region Statics

        public static bool operator ==(Rtcm3MessageAnnouncement left, Rtcm3MessageAnnouncement right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Rtcm3MessageAnnouncement left, Rtcm3MessageAnnouncement right)
        {
            return !left.Equals(right);
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            return obj is Rtcm3MessageAnnouncement && Equals((Rtcm3MessageAnnouncement)obj);
        }

        #endregion

        #region IEquatable Implementation

        public bool Equals(Rtcm3MessageAnnouncement other)
        {
            // float.Equals treats two NaN intervals as equal, unlike the float == operator.
            return MessageNumber.Equals(other.MessageNumber) &&
                   Sync.Equals(other.Sync) &&
                   TransmissionInterval.Equals(other.TransmissionInterval);
        }

        #endregion

        #region Overrides

        public override int GetHashCode()
        {
            // XOR of the field hashes keeps equal announcements hashing alike.
            return MessageNumber.GetHashCode() ^ 
                   Sync.GetHashCode() ^
                   TransmissionInterval.GetHashCode();
        }

        public override string ToString()
        {
            // Number 1005 gives "MT1005"; announcements differing only in Sync or interval print
            // identically.
            return "MT" + MessageNumber;
        }

        #endregion
    }
}
