namespace ZalriVia.GnssPositioning.GnssReceiver
{
    /// <summary>
    /// CRC-16-CCITT (polynomial 0x1021, most significant bit first), as the SBF blocks and the
    /// Selvatro firmware transfer frames carry it. A check starts from zero.
    /// </summary>
    internal static class Crc16Ccitt
    {
        internal static bool Check(byte[] buffer, ushort crc)
        {
            return Calculate(0, buffer) == crc;
        }

        /// <summary>
        /// Continues the CRC <paramref name="crc"/> over <paramref name="buffer"/>.
        /// </summary>
        internal static ushort Calculate(ushort crc, byte[] buffer)
        {
            foreach (byte data in buffer)
            {
                crc ^= (ushort)(data << 8);
                for (var i = 0; i < 8; i++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            return crc;
        }
    }
}
