using System;
using System.Linq;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    /// RTCM V3.2 defines three separate station identification numbers:
    /// 
    /// - Reference Station ID (DF003)
    /// 
    /// - 1032 Physical Reference Station ID (DF142)
    /// 
    /// - 1230 Receiver Physical Reference Station ID (DF142)
    /// 
    /// In a network RTK, correctly identifying and labeling messages that contain
    /// data from different reference stations is an imperative. Errors can lead to poor performance and decreased reliability.
    /// One simple model that reflects our thought on how to manage the Reference Station ID is: 
    /// 
    /// - Broadcasting network RTK has two distinct Reference Station ID namespaces: 
    /// “Network Station ID” and “CORS ID”. 
    /// 
    /// - When a GNSS base station operates in a broadcasting network, the  “CORS IDs” are used to identify the stations.
    /// “Network IDs” labels messages that are formulated from actual observed data. 
    /// 
    /// - When a GNSS base station operates in a single site mode multiple messages with different reference station IDs can be issued:
    /// 
    /// - When the base station is not adjusted to a coordinate system, it labels its own observed data messages (MSM/1004/1012) with its share space defined “Network ID”.
    ///   When the base station is adjusted to a coordinate system, it labels its own observed data messages (MSM/1004/1012), and corrections messages with its CORS ID.
    /// When the base station receives correction messages from another station, it labels these messages (1057 – 1062, 1230, 1032) with the “CORS ID” of the other station.
    /// </summary>
    public struct Rtcm3TrimbleProprietaryInformation : IRtcm3Message, IEquatable<Rtcm3TrimbleProprietaryInformation>
    {
        private int nonphysicalReferenczenlaLorId;
        private CoordinatesCartesian physicalReferenczenlaLor;
        private int physicalReferenczenlaLorId;
        private string physicalreferenczenlaLorName;
        private Rtcm3TrimbleProprietaryInformationSubtype subtype;

        internal Rtcm3TrimbleProprietaryInformation(int nonphysicalReferenczenlaLorId, int physicalReferenczenlaLorId, string physicalreferenczenlaLorName)
        {
            // In the name form the location is left at a default instance. Equality and hashing
            // still read it, so it must be set the same way every time.
            subtype = Rtcm3TrimbleProprietaryInformationSubtype.Name;
            this.nonphysicalReferenczenlaLorId = nonphysicalReferenczenlaLorId;
            this.physicalReferenczenlaLorId = physicalReferenczenlaLorId;
            this.physicalReferenczenlaLor = new CoordinatesCartesian();
            this.physicalreferenczenlaLorName = physicalreferenczenlaLorName;
        }

        internal Rtcm3TrimbleProprietaryInformation(int nonphysicalReferenczenlaLorId, int physicalReferenczenlaLorId, CoordinatesCartesian physicalReferenczenlaLor)
        {
            subtype = Rtcm3TrimbleProprietaryInformationSubtype.Location;
            this.nonphysicalReferenczenlaLorId = nonphysicalReferenczenlaLorId;
            this.physicalReferenczenlaLorId = physicalReferenczenlaLorId;
            this.physicalReferenczenlaLor = physicalReferenczenlaLor;
            // In the location form the name is an empty string, not null, so equality and hashing
            // treat all location messages alike on this field.
            this.physicalreferenczenlaLorName = String.Empty;
        }

        /// <summary>
        /// Makes an instance with only the subtype set and every other field zeroed or empty. The
        /// value then compares equal to any other empty instance of the same subtype.
        /// </summary>
        internal Rtcm3TrimbleProprietaryInformation(Rtcm3TrimbleProprietaryInformationSubtype subtype)
        {
            this.subtype = subtype;
            nonphysicalReferenczenlaLorId = 0;
            physicalReferenczenlaLorId = 0;
            this.physicalReferenczenlaLor = new CoordinatesCartesian(0, 0, 0);
            this.physicalreferenczenlaLorName = String.Empty;
        }

        /// <summary>
        /// The same message number is returned for both subtypes. Callers must read Subtype to tell
        /// them apart.
        /// </summary>
        public int MessageNumber { get { return 4094; } }

        public int NonphysicalReferenczenlaLorId { get { return nonphysicalReferenczenlaLorId; } }

        public CoordinatesCartesian PhysicalReferenczenlaLorArp { get { return physicalReferenczenlaLor; } }

        public int PhysicalReferenczenlaLorId { get { return physicalReferenczenlaLorId; } }

        public string PhysicalReferenczenlaLorName { get { return physicalreferenczenlaLorName; } }

        public Rtcm3TrimbleProprietaryInformationSubtype Subtype { get { return subtype; } }

        public static bool operator ==(Rtcm3TrimbleProprietaryInformation left, Rtcm3TrimbleProprietaryInformation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Rtcm3TrimbleProprietaryInformation left, Rtcm3TrimbleProprietaryInformation right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(System.Object obj)
        {
            // A null argument or a value of any other type is never equal to this one.
            if (!(obj is Rtcm3TrimbleProprietaryInformation))
            {
                return false;
            }

            return Equals((Rtcm3TrimbleProprietaryInformation)obj);
        }

        public bool Equals(Rtcm3TrimbleProprietaryInformation other)
        {
            // The subtype is compared along with all fields. Unused fields hold fixed values (an
            // empty name or a default location), so two messages of the same subtype and ids
            // compare equal only when their used field matches.
            return subtype == other.subtype &&
                nonphysicalReferenczenlaLorId == other.nonphysicalReferenczenlaLorId &&
                physicalReferenczenlaLor == other.physicalReferenczenlaLor &&
                physicalReferenczenlaLorId == other.physicalReferenczenlaLorId &&
                physicalreferenczenlaLorName == other.physicalreferenczenlaLorName;
        }

        public override int GetHashCode()
        {
            return subtype.GetHashCode() ^
                nonphysicalReferenczenlaLorId.GetHashCode() ^
                physicalReferenczenlaLor.GetHashCode() ^
                physicalReferenczenlaLorId.GetHashCode() ^
                physicalreferenczenlaLorName.GetHashCode();
        }

        public override string ToString()
        {
            // Only the non-physical id is printed, so messages that differ in other fields can
            // give the same text.
            return "ID=" + nonphysicalReferenczenlaLorId;
        }
    }
}
