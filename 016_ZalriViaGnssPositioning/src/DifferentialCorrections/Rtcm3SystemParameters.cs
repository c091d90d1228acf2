namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// System Parameters - Message Number 1013.
    /// </summary>
    public struct Rtcm3SystemParameters : IRtcm3Message, IEquatable<Rtcm3SystemParameters>
    {
        /// <summary>
        /// Fields are not readonly, but nothing in this struct assigns them after construction.
        /// </summary>
        private int referenczenlaLorId;
        private DateTime timeStamp;
        private byte leapSeconds;
        private Collection<Rtcm3MessageAnnouncement> messageAnnouncements;

        /// <summary>
        /// The collection is stored by reference, so changes the caller makes to it later show
        /// through MessageAnnouncements and this instance.
        /// </summary>
        internal Rtcm3SystemParameters(
            int referenczenlaLorId,
            DateTime timeStamp,
            byte leapSeconds,
            Collection<Rtcm3MessageAnnouncement> messageAnnouncements)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.timeStamp = timeStamp;
            this.leapSeconds = leapSeconds;
            this.messageAnnouncements = messageAnnouncements;
        }

        /// <summary>
        /// Gets what type of RTCM version 3 message this is.
        /// </summary>
        public int MessageNumber
        {
            get { return 1013; }
        }

        /// <summary>
        /// Gets the reference station user is associated with.
        /// </summary>
        public int ReferenczenlaLorId
        {
            get { return this.referenczenlaLorId; }
        }

        /// <summary>
        /// Gets announcements of upcoming RTCM version 3 messages.
        /// </summary>
        public ReadOnlyCollection<Rtcm3MessageAnnouncement> MessageAnnouncements
        {
            // Builds a new read-only wrapper around the same stored list on each call. On a
            // default instance the field is null and the wrapper constructor throws.
            get
            {
                return new ReadOnlyCollection<Rtcm3MessageAnnouncement>(this.messageAnnouncements);
            }
        }

        /// <summary>
        /// Determines whether two specified instances are equal.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> represent the same value,
        /// otherwise <c>false</c>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals",
            Justification = "Implementation is identical to Equals().")]
        public static bool operator ==(Rtcm3SystemParameters left, Rtcm3SystemParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances are not equal.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> represent different values, 
        /// otherwise <c>false</c>.</returns>
        public static bool operator !=(Rtcm3SystemParameters left, Rtcm3SystemParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns><c>true</c> if this instance is equal to <paramref name="obj"/>, otherwise <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is Rtcm3SystemParameters))
            {
                return false;
            }

            return this.Equals((Rtcm3SystemParameters)obj);
        }

        /// <summary>
        /// Determines whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="other">The object to compare with this instance.</param>
        /// <returns><c>true</c> if this instance is equal to <paramref name="other"/>, otherwise <c>false</c>.</returns>
        public bool Equals(Rtcm3SystemParameters other)
        {
            // Announcements are compared by reference: two messages holding equal but separate
            // lists are not equal.
            return
                this.referenczenlaLorId == other.referenczenlaLorId
                && this.timeStamp == other.timeStamp
                && this.leapSeconds == other.leapSeconds
                && this.messageAnnouncements == other.messageAnnouncements;
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // On a default instance messageAnnouncements is null and this throws
            // NullReferenceException.
            return
                this.referenczenlaLorId.GetHashCode()
                ^ this.timeStamp.GetHashCode()
                ^ this.leapSeconds.GetHashCode()
                ^ this.messageAnnouncements.GetHashCode();
        }

        /// <summary>
        /// Converts this instance to its equivalent string representation.
        /// </summary>
        /// <returns>A string describing this instance.</returns>
        public override string ToString()
        {
            // Only the station id is shown; instances that differ in other fields print the same
            // text.
            return "ID=" + this.referenczenlaLorId;
        }
    }
}
