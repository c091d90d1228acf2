namespace ZalriVia.GnssPositioning
{
    using System;

    /// <summary>
    /// The remaining password entry retries for a given UMTS SIM card.
    /// </summary>
    public struct UmtsPinAuthenticationCounters : IEquatable<UmtsPinAuthenticationCounters>
    {
        /// <summary>
        /// Pin and Puk are meaningful only when valid is true, and an invalid instance always holds
        /// zero counts. default(UmtsPinAuthenticationCounters) has the same fields as one built
        /// with valid false, so the two compare equal.
        /// </summary>
        private byte pin;
        private byte puk;
        private bool valid;

        /// <summary>
        /// Initializes a new instance of the <see cref="UmtsPinAuthenticationCounters" /> struct.
        /// </summary>
        /// <param name="valid">Indicates whether these counter represent valid number of attempts left.</param>
        internal UmtsPinAuthenticationCounters(bool valid)
        {
            // Zero counts here do not mean the attempts are used up, so check Valid before reading
            // them.
            this.pin = 0;
            this.puk = 0;
            this.valid = valid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UmtsPinAuthenticationCounters" /> struct.
        /// </summary>
        /// <param name="pin">The remaining PIN password authentication attempts.</param>
        /// <param name="puk">The remaining PUK password authentication attempts.</param>
        internal UmtsPinAuthenticationCounters(byte pin, byte puk)
        {
            this.pin = pin;
            this.puk = puk;
            // Counts supplied explicitly are always marked valid, including zero. They range from
            // 0 to 255, as the byte allows, and are not checked further.
            this.valid = true;
        }

        /// <summary>
        /// Gets the remaining PIN password authentication attempts.
        /// </summary>
        public byte Pin
        {
            get
            {
                return this.pin;
            }
        }

        /// <summary>
        /// Gets the remaining PUK password authentication attempts.
        /// </summary>
        public byte Puk
        {
            get
            {
                return this.puk;
            }
        }

        /// <summary>
        /// Gets a value indicating whether these counter represent valid number of attempts left.
        /// </summary>
        public bool Valid
        {
            get
            {
                return this.valid;
            }
        }

        /// <summary>
        /// Implements the operator that compares two <see cref="UmtsPinAuthenticationCounters" /> objects for equality.
        /// </summary>
        /// <param name="left">The first <see cref="UmtsPinAuthenticationCounters" /> to compare.</param>
        /// <param name="right">The second <see cref="UmtsPinAuthenticationCounters" /> to compare.</param>
        /// <returns>If the objects are identical, returns <c>true</c>; otherwise, returns <c>false</c>.</returns>
        public static bool operator ==(UmtsPinAuthenticationCounters left, UmtsPinAuthenticationCounters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Implements the operator that compares two <see cref="UmtsPinAuthenticationCounters" /> objects for inequality.
        /// </summary>
        /// <param name="left">The first <see cref="UmtsPinAuthenticationCounters" /> to compare.</param>
        /// <param name="right">The second <see cref="UmtsPinAuthenticationCounters" /> to compare.</param>
        /// <returns>If the objects are non-identical, returns <c>true</c>; otherwise, returns <c>false</c>.</returns>
        public static bool operator !=(UmtsPinAuthenticationCounters left, UmtsPinAuthenticationCounters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is UmtsPinAuthenticationCounters))
            {
                return false;
            }

            return this.Equals((UmtsPinAuthenticationCounters)obj);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        public bool Equals(UmtsPinAuthenticationCounters other)
        {
            // Valid takes part in equality, so valid zero counts and invalid zero counts are not
            // equal.
            return this.pin == other.pin && this.puk == other.puk && this.valid == other.valid;
        }

        /// <summary>
        /// Returns a hash code as an <see cref="Int32" /> value for the current object.
        /// </summary>
        /// <returns>A value that can be used for indexing objects in collections based on system hash tables.</returns>
        public override int GetHashCode()
        {
            return this.pin.GetHashCode() ^ this.puk.GetHashCode() ^ this.valid.GetHashCode();
        }
    }
}
