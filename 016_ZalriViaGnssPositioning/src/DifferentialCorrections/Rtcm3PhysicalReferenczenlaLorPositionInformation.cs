/*
 * Holds the contents of an RTCM message numbered 1032: a nonphysical id, a physical id and a
 * Cartesian position. The internal constructor sets all three once and the getters only read them.
 * Equals compares the three fields, GetHashCode XORs their hashes, and ToString prints only the
 * nonphysical id.
 */
namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;

    /// <summary>
    /// Represents a RTCM Type 1032 message.
    /// </summary>
    public struct Rtcm3PhysicalReferenczenlaLorPositionInformation : IRtcm3Message, IEquatable<Rtcm3PhysicalReferenczenlaLorPositionInformation>
    {
        private int nonphysicalReferenczenlaLorId;

        private CoordinatesCartesian physicalReferenczenlaLor;

        private int physicalReferenczenlaLorId;

        /// <summary>
        /// The parameter order is nonphysical id, physical id, then coordinates, which differs from
        /// the field declaration order. Both ids are int, so swapping the first two arguments
        /// compiles without any error.
        /// </summary>
        internal Rtcm3PhysicalReferenczenlaLorPositionInformation(
            int nonphysicalReferenczenlaLorId,
            int physicalReferenczenlaLorId,
            CoordinatesCartesian physicalReferenczenlaLor)
        {
            this.nonphysicalReferenczenlaLorId = nonphysicalReferenczenlaLorId;
            this.physicalReferenczenlaLorId = physicalReferenczenlaLorId;
            this.physicalReferenczenlaLor = physicalReferenczenlaLor;
        }

        public int MessageNumber
        {
            get { return 1032; }
        }

        public int NonphysicalReferenczenlaLorId
        {
            get { return this.nonphysicalReferenczenlaLorId; }
        }

        /// <summary>
        /// Returns the physicalReferenczenlaLor field unchanged. Only the property name adds Arp.
        /// </summary>
        public CoordinatesCartesian PhysicalReferenczenlaLorArp
        {
            get { return this.physicalReferenczenlaLor; }
        }

        public int PhysicalReferenczenlaLorId
        {
            get { return this.physicalReferenczenlaLorId; }
        }

        public static bool operator ==(Rtcm3PhysicalReferenczenlaLorPositionInformation left, Rtcm3PhysicalReferenczenlaLorPositionInformation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Rtcm3PhysicalReferenczenlaLorPositionInformation left, Rtcm3PhysicalReferenczenlaLorPositionInformation right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is Rtcm3PhysicalReferenczenlaLorPositionInformation ?
                this.Equals((Rtcm3PhysicalReferenczenlaLorPositionInformation)(obj)) :
                false;
        }

        public bool Equals(Rtcm3PhysicalReferenczenlaLorPositionInformation other)
        {
            return
                this.nonphysicalReferenczenlaLorId == other.nonphysicalReferenczenlaLorId &&
                this.physicalReferenczenlaLor == other.physicalReferenczenlaLor &&
                this.physicalReferenczenlaLorId == other.physicalReferenczenlaLorId;
        }

        /// <summary>
        /// When the two ids are equal, their int hashes cancel under XOR: ids 5 and 5 give 5 ^ 5 =
        /// 0, leaving only the coordinate hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.nonphysicalReferenczenlaLorId.GetHashCode() ^ this.physicalReferenczenlaLor.GetHashCode() ^ this.physicalReferenczenlaLorId.GetHashCode();
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of this
        /// message.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> describing the message.
        /// </returns>
        public override string ToString()
        {
            // Prints only the nonphysical id, such as ID=1234. The physical id and position are
            // left out.
            return "ID=" + this.nonphysicalReferenczenlaLorId;
        }
    }
}
