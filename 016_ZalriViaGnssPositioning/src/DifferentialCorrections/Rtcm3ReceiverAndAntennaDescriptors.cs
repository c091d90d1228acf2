using System;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    /// Represents the receiver and antenna descriptors for a reference station.
    /// </summary>
    public struct Rtcm3ReceiverAndAntennaDescriptors : IRtcm3Message, IEquatable<Rtcm3ReceiverAndAntennaDescriptors>
    {
        /// <summary>
        /// Fields are set only in the constructor, so a value never changes after it is built. A
        /// default instance has null strings and zero numbers.
        /// </summary>
        private string antennaDescriptor;

        private string antennaSerialNumber;

        private byte antennaSetupId;

        private int messageNumber;

        private string receiverFirmwareVersion;

        private string receiverSerialNumber;

        private string receiverTypeDescriptor;

        private int referenczenlaLorId;

        /// <summary>
        /// Fills the four receiver and serial fields with empty strings rather than null. Only
        /// default(...) leaves them null.
        /// </summary>
        internal Rtcm3ReceiverAndAntennaDescriptors(int messageNumber, int referenczenlaLorId, string antennaDescriptor, byte antennaSetupId)
            : this(messageNumber, referenczenlaLorId, antennaDescriptor, antennaSetupId, string.Empty, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Like the shorter form, but keeps the given antenna serial number and leaves the three
        /// receiver fields empty.
        /// </summary>
        internal Rtcm3ReceiverAndAntennaDescriptors(int messageNumber, int referenczenlaLorId, string antennaDescriptor, byte antennaSetupId, string antennaSerialNumber)
            : this(messageNumber, referenczenlaLorId, antennaDescriptor, antennaSetupId, antennaSerialNumber, string.Empty, string.Empty, string.Empty)
        {
        }

        /// <summary>
        /// Stores the arguments as given, with no checks, so callers decide whether null, empty or
        /// overlong descriptors are acceptable.
        /// </summary>
        internal Rtcm3ReceiverAndAntennaDescriptors(int messageNumber, int referenczenlaLorId, string antennaDescriptor, byte antennaSetupId, string antennaSerialNumber, string receiverTypeDescriptor, string receiverFirmwareVersion, string receiverSerialNumber)
        {
            this.messageNumber = messageNumber;
            this.referenczenlaLorId = referenczenlaLorId;
            this.antennaDescriptor = antennaDescriptor;
            this.antennaSetupId = antennaSetupId;
            this.antennaSerialNumber = antennaSerialNumber;
            this.receiverTypeDescriptor = receiverTypeDescriptor;
            this.receiverFirmwareVersion = receiverFirmwareVersion;
            this.receiverSerialNumber = receiverSerialNumber;
        }

        /// <summary>
        /// Gets the antenna descriptor.
        /// </summary>
        public string AntennaDescriptor
        {
            get
            {
                return this.antennaDescriptor;
            }
        }

        /// <summary>
        /// Gets the antenna serial number.
        /// </summary>
        public string AntennaSerialNumber
        {
            get
            {
                return this.antennaSerialNumber;
            }
        }

        /// <summary>
        /// Gets the antenna setup identifier.
        /// </summary>
        public byte AntennaSetupId
        {
            get
            {
                return this.antennaSetupId;
            }
        }

        /// <summary>
        /// Gets the message number.
        /// </summary>
        public int MessageNumber
        {
            get
            {
                return this.messageNumber;
            }
        }

        /// <summary>
        /// Gets the receiver type descriptor.
        /// </summary>
        public string ReceiverTypeDescriptor
        {
            get
            {
                return this.receiverTypeDescriptor;
            }
        }

        /// <summary>
        /// Gets the receiver firmware version.
        /// </summary>
        public string ReceiverFirmwareVersion
        {
            get
            {
                return this.receiverFirmwareVersion;
            }
        }

        /// <summary>
        /// Gets the receiver serial number.
        /// </summary>
        public string ReceiverSerialNumber
        {
            get
            {
                return this.receiverSerialNumber;
            }
        }

        /// <summary>
        /// Gets the reference station identifier.
        /// </summary>
        public int ReferenczenlaLorId
        {
            get
            {
                return this.referenczenlaLorId;
            }
        }

        /// <summary>
        /// Determines whether to specified objects are equal.
        /// </summary>
        /// <param name="left">The first descriptor for comparison.</param>
        /// <param name="right">The second descriptor for comparison.</param>
        /// <returns>True if the descriptors are equal.</returns>
        public static bool operator ==(Rtcm3ReceiverAndAntennaDescriptors left, Rtcm3ReceiverAndAntennaDescriptors right)
        {
            // Defers to the typed Equals, so the operators stay consistent with Equals and
            // GetHashCode and involve no boxing.
            return left.Equals(right);
        }
        
        /// <summary>
        /// Determines whether to specified objects are not equal.
        /// </summary>
        /// <param name="left">The first descriptor for comparison.</param>
        /// <param name="right">The second descriptor for comparison.</param>
        /// <returns>True if the descriptors are not equal.</returns>
        public static bool operator !=(Rtcm3ReceiverAndAntennaDescriptors left, Rtcm3ReceiverAndAntennaDescriptors right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether a specified object is equal to the current one.
        /// </summary>
        /// <param name="obj">The object to compare with the current descriptors object.</param>
        /// <returns>True if the specified object is equal to the current object; otherwise false.</returns>
        public override bool Equals(object obj)
        {
            // A null reference, a boxed value of another type, or a nullable wrapper holding null
            // fails this test and yields false without throwing.
            if (!(obj is Rtcm3ReceiverAndAntennaDescriptors))
            {
                return false;
            }

            // Unboxing copies the struct, so the typed overload compares against that copy.
            return this.Equals((Rtcm3ReceiverAndAntennaDescriptors)obj);
        }

        /// <summary>
        /// Determines whether a specified object is equal to the current one.
        /// </summary>
        /// <param name="other">The object to compare with the current descriptors object.</param>
        /// <returns>True if the specified object is equal to the current object; otherwise false.</returns>
        public bool Equals(Rtcm3ReceiverAndAntennaDescriptors other)
        {
            // Strings compare by ordinal value with ==, so case and trailing spaces count, and a
            // null field is not equal to an empty one. Every field takes part, so the same station
            // with a different message number or setup id is a different value.
            return this.antennaDescriptor == other.antennaDescriptor &&
                this.antennaSerialNumber == other.antennaSerialNumber &&
                this.antennaSetupId == other.antennaSetupId &&
                this.messageNumber == other.messageNumber &&
                this.receiverFirmwareVersion == other.receiverFirmwareVersion &&
                this.receiverSerialNumber == other.receiverSerialNumber &&
                this.receiverTypeDescriptor == other.receiverTypeDescriptor &&
                this.referenczenlaLorId == other.referenczenlaLorId;
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current descriptors object.</returns>
        public override int GetHashCode()
        {
            // Null strings hash as empty, so default(...) and a value built with empty strings
            // hash alike while Equals tells them apart; that collision is allowed. XOR lets equal
            // terms cancel: with messageNumber and referenczenlaLorId both 1008, those two
            // contribute 0.
            return (this.antennaDescriptor ?? string.Empty).GetHashCode() ^ 
                (this.antennaSerialNumber ?? string.Empty).GetHashCode() ^ 
                this.antennaSetupId.GetHashCode() ^ 
                this.messageNumber.GetHashCode() ^ 
                (this.receiverFirmwareVersion ?? string.Empty).GetHashCode() ^ 
                (this.receiverSerialNumber ?? string.Empty).GetHashCode() ^ 
                (this.receiverTypeDescriptor ?? string.Empty).GetHashCode() ^ 
                this.referenczenlaLorId.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current descriptors object.
        /// </summary>
        /// <returns>A string that represents the current descriptors object.</returns>
        public override string ToString()
        {
            // Only the station id is shown, so two values that print the same text may still be
            // unequal; do not use this text as a key.
            return "ID=" + this.referenczenlaLorId;
        }
    }
}
