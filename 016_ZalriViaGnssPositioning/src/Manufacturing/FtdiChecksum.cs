namespace ZalriVia.GnssPositioning.Manufacturing
{
    /// <summary>
    /// The checksum of an FTDI EEPROM image: starting from 0xAAAA, each word is XORed in and the
    /// result rotated left by one bit. It is stored in the word after the image.
    /// </summary>
    internal static class FtdiChecksum
    {
        internal static ushort Calculate(ushort[] words)
        {
            ushort checksum = 0xAAAA;
            foreach (ushort word in words)
            {
                checksum ^= word;
                checksum = (ushort)((checksum << 1) | (checksum >> 15));
            }

            return checksum;
        }
    }
}
