/*
 * Immutable packet data context settings: callers give the access point name and optionally an
 * address and header compression, while the constructor fixes the context identifier at 1, the
 * protocol type at "IP" and data compression at 0.
 */
using System;

namespace ZalriVia.GnssPositioning.CellularModule
{
    internal readonly struct PacketDataProtocolContext
    {
        /// <summary>
        /// Uses an empty address and header compression 0.
        /// </summary>
        public PacketDataProtocolContext(string accessPointName)
            : this(accessPointName, string.Empty, 0)
        {
        }

        public PacketDataProtocolContext(string accessPointName, string packetDataProtocolAddress, byte headerCompression)
        {
            // Values 0 to 3 are accepted; 4 or more throws before any property is assigned.
            if (headerCompression > 3)
            {
                throw new ArgumentOutOfRangeException(nameof(headerCompression), "headerCompression must not be larger than 3.");
            }

            this.PacketDataProtocolContextIdentifier = 1;
            this.PacketDataProtocolType = "IP";
            this.AccessPointName = accessPointName;
            this.PacketDataProtocolAddress = packetDataProtocolAddress;
            this.DataCompression = 0;
            this.HeaderCompression = headerCompression;
        }

        public byte PacketDataProtocolContextIdentifier { get; }

        public string PacketDataProtocolType { get; }

        public string AccessPointName { get; }

        public string PacketDataProtocolAddress { get; }

        public byte DataCompression { get; }

        public byte HeaderCompression { get; }
    }
}
