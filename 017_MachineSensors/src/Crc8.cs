/// <summary>
/// Computes an 8-bit CRC bit by bit, least significant bit first, with reflected polynomial 0x8C
/// and start value 0; empty input gives 0, and Verify compares the result with a given byte.
/// </summary>
static class Crc8
{
    internal static bool Verify(byte[] data, byte crc)
    {
        return (ComputeCrc8(data) == crc);
    }

    internal static byte ComputeCrc8(byte[] data)
    {
        int crc = 0;
        int j;

        for (int i = 0; i < data.Length; ++i)
        {
            crc ^= data[i];
            for (j = 0; j < 8; j++)
            {
                if ((crc & 0x01) == 0x01) crc = (crc >> 1) ^ 0x8C;
                else crc >>= 1;
            }
        }

        return (byte)crc;
    }

}
