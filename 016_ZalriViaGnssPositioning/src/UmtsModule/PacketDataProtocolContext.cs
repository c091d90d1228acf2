using System;

namespace ZalriVia.GnssPositioning.UmtsModule
{
    /// <summary>Represents the Packet Data Protocol (PDP) context that the mobile device uses to access to the internet over the mobile network.</summary>
    internal struct PacketDataProtocolContext : IEquatable<PacketDataProtocolContext>
    {
        private byte packetDataProtocolContextIdentifier;
        private string packetDataProtocolType;
        private string accessPointName;
        private string packetDataProtocolAddress;
        private byte dataCompression;
        private byte headerCompression;

        /// <summary>Initializes a new instance of the <see cref="PacketDataProtocolContext"/> structure.</summary>
        /// <param name="accessPointName">Access point name (e.g. internet).</param>
        public PacketDataProtocolContext(string accessPointName)
            : this(accessPointName, string.Empty, 0)
        {
        }

        /// <summary>Initializes a new instance of the <see cref="PacketDataProtocolContext"/> structure.</summary>
        /// <param name="accessPointName">Access point name (e.g. internet).</param>
        /// <param name="packetDataProtocolAddress">IP address asigned by operator. Or empty if IP is to be asigned automatically.</param>
        /// <param name="headerCompression">Header compression method (must not be larger than 3).</param>
        public PacketDataProtocolContext(string accessPointName, string packetDataProtocolAddress, byte headerCompression)
        {
            // Header compression is only accepted as 0 to 3; larger values are rejected here so
            // every instance holds a value in that range.
            if (headerCompression > 3)
            {
                throw new ArgumentException("headerCompression must not be larger than 3.");
            }

            // Every context built here uses identifier 1, type "IP" and data compression 0, so two
            // instances differ only in access point name, address and header compression.
            this.packetDataProtocolContextIdentifier = 1;
            this.packetDataProtocolType = "IP";
            this.accessPointName = accessPointName;
            this.packetDataProtocolAddress = packetDataProtocolAddress;
            this.dataCompression = 0;
            this.headerCompression = headerCompression;
        }

        /// <summary>Gets the packet data protocol context identifier.</summary>
        public byte PacketDataProtocolContextIdentifier
        {
            get { return this.packetDataProtocolContextIdentifier; }
        }

        /// <summary>Gets the packet data protocol type.</summary>
        public string PacketDataProtocolType
        {
            get { return this.packetDataProtocolType; }
        }

        /// <summary>Gets the access point name (e.g. internet).</summary>
        public string AccessPointName
        {
            get { return this.accessPointName; }
        }

        /// <summary>Gets the IP address asigned by operator. Or empty if IP is to be asigned automatically.</summary>
        public string PacketDataProtocolAddress
        {
            get { return this.packetDataProtocolAddress; }
        }

        /// <summary>Gets the data compression method.</summary>
        public byte DataCompression
        {
            get { return this.dataCompression; }
        }

        /// <summary>Gets the header compression method.</summary>
        public byte HeaderCompression
        {
            get { return this.headerCompression; }
        }

        /// <summary>Determines whether specified instances of <see cref="PacketDataProtocolContext"/> are equal.</summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns>true if left and right are equal; otherwise, false</returns>
        public static bool operator ==(PacketDataProtocolContext left, PacketDataProtocolContext right)
        {
            return left.Equals(right);
        }

        /// <summary>Determines whether specified instances of <see cref="PacketDataProtocolContext"/> are not equal.</summary>
        /// <param name="left">The first instance to compare.</param>
        /// <param name="right">The second instance to compare.</param>
        /// <returns>true if left and right are not equal; otherwise, false</returns>
        public static bool operator !=(PacketDataProtocolContext left, PacketDataProtocolContext right)
        {
            return !left.Equals(right);
        }

        /// <summary>Determines whether the specified <see cref="T:System.Object" /> is equal to this instance.</summary>
        /// <param name="obj">The <see cref="T:System.Object" /> to compare with this instance.</param>
        /// <returns>true if specified <see cref="T:System.Object" /> is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            return (obj is PacketDataProtocolContext) ? this.Equals((PacketDataProtocolContext)obj) : false;
        }

        /// <summary>Determines whether the specified <see cref="PacketDataProtocolContext"/> is equal to this instance.</summary>
        /// <param name="other">The other <see cref="PacketDataProtocolContext"/> to compare with this instance.</param>
        /// <returns>true if specified <see cref="PacketDataProtocolContext"/> is equal to this instance; otherwise, false.</returns>
        public bool Equals(PacketDataProtocolContext other)
        {
            // All six fields take part, so contexts that differ only in the fixed identifier, type
            // or compression fields are not equal.
            return this.packetDataProtocolContextIdentifier == other.packetDataProtocolContextIdentifier
                && this.packetDataProtocolType == other.packetDataProtocolType
                && this.accessPointName == other.accessPointName
                && this.packetDataProtocolAddress == other.packetDataProtocolAddress
                && this.dataCompression == other.dataCompression
                && this.headerCompression == other.headerCompression;
        }

        /// <summary>Returns a hash code for this instance.</summary>
        /// <returns>A hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // Throws NullReferenceException if the access point name or address is null, because
            // string hashes are taken without a null check; Equals handles null strings without
            // error.
            return this.packetDataProtocolContextIdentifier.GetHashCode()
                 ^ this.packetDataProtocolType.GetHashCode()
                 ^ this.accessPointName.GetHashCode()
                 ^ this.packetDataProtocolAddress.GetHashCode()
                 ^ this.dataCompression.GetHashCode()
                 ^ this.headerCompression.GetHashCode();
        }
    }
}
