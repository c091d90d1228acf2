/*
 * Decodes a four-byte NTRIP client connection record. Byte 0 is the connection ID, bytes 1 and 2
 * are cast straight to the status and error enums, and bit 0 of byte 3 flags a TLS connection. The
 * casts do no range check, so an unlisted byte value comes through as an unnamed enum value.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct NtripClientConnection : IEquatable<NtripClientConnection>
    {
        private readonly byte[] data;

        internal NtripClientConnection(byte[] data)
        {
            this.data = data;
        }

        public byte ConnectionId => data[0];

        public NtripClientConnectionStatus Status => (NtripClientConnectionStatus)data[1];

        public NtripClientConnectionError Error => (NtripClientConnectionError)data[2];

        /// <summary>
        /// Only bit 0 is tested; the other bits of byte 3 have no effect.
        /// </summary>
        public bool TlsSecuredConnection => (data[3] & 0x01) == 0x01;

        public static bool operator ==(NtripClientConnection left, NtripClientConnection right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(NtripClientConnection left, NtripClientConnection right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is NtripClientConnection && Equals((NtripClientConnection)obj);
        }

        public bool Equals(NtripClientConnection other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
