using System;

namespace ZalriVia.GnssPositioning.Manufacturing
{
    /// <summary>
    /// Wraps an UMTS SIM information item response received from the GNSS receiver.
    /// </summary>
    public struct UmtsSimInformation : IEquatable<UmtsSimInformation>
    {
        /// <summary>
        /// The fields are written only by the constructor, so a value never changes after creation;
        /// the struct's default value has a null ICCID and the zero values of both enums.
        /// </summary>
        UmtsSimLocation location;
        GnssRoverInitializeResult result;
        string iccid;
        bool pin;

        /// <summary>
        /// The constructor is internal, so only this assembly builds these values from receiver
        /// responses; the ICCID is stored as given, without checks.
        /// </summary>
        internal UmtsSimInformation(UmtsSimLocation location, GnssRoverInitializeResult result, string iccid, bool pin)
        {
            this.location = location;
            this.result = result;
            this.iccid = iccid;
            this.pin = pin;
        }

        /// <summary>
        /// Location of the SIM whose information has been retrieved.
        /// </summary>
        public UmtsSimLocation Location { get { return this.location; } }

        /// <summary>
        /// Result of retrieving the specified information item.
        /// </summary>
        public GnssRoverInitializeResult Result { get { return this.result; } }

        /// <summary>
        /// Integrated circuit card identification number (ICCID) of the SIM.
        /// </summary>
        public string SimNumber { get { return this.iccid; } }

        /// <summary>
        /// Whether the PIN request is enabled for this SIM.
        /// </summary>
        public bool Pin { get { return this.pin; } }

        /// <summary>
        /// Checks two values of type UmtsSimInformation for equality.
        /// </summary>
        /// <param name="left">First instance to check for equality.</param>
        /// <param name="right">Second instance to check for equality.</param>
        /// <returns>True when every field of the two instances has an identical value, False otherwise.</returns>
        public static bool operator ==(UmtsSimInformation left, UmtsSimInformation right) { return left.Equals(right); }

        /// <summary>
        /// Checks two values of type UmtsSimInformation for inequality.
        /// </summary>
        /// <param name="left">First instance to check for inequality.</param>
        /// <param name="right">Second instance to check for inequality.</param>
        /// <returns>True when any fields of the two instances differs, False when all fields are identical.</returns>
        public static bool operator !=(UmtsSimInformation left, UmtsSimInformation right) { return !left.Equals(right); }

        /// <summary>
        /// Checks an object instance for equality with this one.
        /// </summary>
        /// <param name="obj">The object instance to check.</param>
        /// <returns>True if the input parameter has type UmtsSimInformation and all fields are identical, False otherwise.</returns>
        public override bool Equals(object obj)
        {
            // A boxed UmtsSimInformation passes this test, while null or any other type returns
            // false before the unboxing cast could throw.
            if (obj is UmtsSimInformation == false) return false;
            else return Equals((UmtsSimInformation)obj);
        }

        /// <summary>
        /// Checks a UmtsSimInformation instance for equality with this one.
        /// </summary>
        /// <param name="other">The UmtsSimInformation instance to check.</param>
        /// <returns>True if all fields are identical, False otherwise.</returns>
        public bool Equals(UmtsSimInformation other)
        {
            return
                this.location == other.location &&
                this.result == other.result &&
                this.iccid == other.iccid &&
                this.pin == other.pin;
        }

        /// <summary>
        /// Returns a hashcode for this instance.
        /// </summary>
        /// <returns>A hashcode representing this instance.</returns>
        public override int GetHashCode()
        {
            // XOR-combines the field hashes, so equal values always hash alike; a null ICCID
            // contributes 0, matching Equals, which treats two null ICCIDs as equal. Swapped or
            // repeated field hashes can cancel out, which only costs extra collisions.
            return this.location.GetHashCode() ^ this.result.GetHashCode() ^ (this.iccid == null ? 0 : this.iccid.GetHashCode()) ^ this.pin.GetHashCode();
        }
    }
}
