/*
 * Computes an 8-bit additive checksum by summing every byte of a buffer, and checks a buffer
 * against an expected checksum.
 */
namespace ZalriVia.GnssPositioning.UhfRadio
{
    internal static class AddChecksum
    {
        internal static bool Check(byte[] buffer, byte checksum)
        {
            return Calculate(buffer) == checksum;
        }

        internal static byte Calculate(byte[] buffer)
        {
            byte calculateChecksum = 0;

            foreach (byte value in buffer)
            {
                // Byte addition wraps modulo 256 in the default unchecked context, so 200 + 100
                // yields 44.
                calculateChecksum += value;
            }

            return calculateChecksum;
        }
    }
}
