/*
 * Computes a one-byte checksum by rotating the running value left two bits before XORing in each
 * byte, then rotating once more at the end.
 */
namespace ZalriVia.GnssPositioning.GnssReceiver
{
    internal static class SelvatroChecksum
    {
        internal static bool Check(byte[] buffer, byte checksum)
        {
            return Calculate(buffer) == checksum;
        }

        internal static byte Calculate(byte[] buffer)
        {
            byte result = 0;

            foreach (byte data in buffer)
            {
                result = (byte)(((result << 2) | (result >> 6)) ^ data);
            }

            // Example: the buffer {0x01} gives 1 after the loop, then 4 after this last rotate.
            return (byte)((result << 2) | (result >> 6));
        }
    }
}
