/*
 * XORs every byte of a buffer into one byte and compares the result with a received checksum byte.
 */
namespace ZalriVia.GnssPositioning.GnssReceiver
{
    internal static class XorChecksum
    {
        internal static bool Check(byte[] buffer, byte crc)
        {
            return Calculate(buffer) == crc;
        }

        internal static ushort Calculate(byte[] buffer)
        {
            byte result = 0;

            foreach (byte data in buffer)
            {
                result ^= data;
            }

            // An empty buffer yields 0.
            return result;
        }
    }
}
