/// <summary>
/// Computes a 16-bit CRC with generator 0x8FDB from a table that the static constructor builds
/// once. Each byte is bit-reversed before it goes in, the register starts at 0xFFFF, and the result
/// is bit-reversed and then inverted. Compute covers all but the last two bytes of its input, and
/// Verify compares that result with the given value, so inputs shorter than two bytes give 0.
/// </summary>
static class Crc16
{
    private static ushort[] crc16Table;

    static Crc16()
    {
        crc16Table = new ushort[256];
        int i;
        ushort word16;
        ushort inbyte;

        for (inbyte = 0; inbyte < crc16Table.Length; ++inbyte)
        {
            word16 = (ushort)(inbyte << 8);

            for (i = 8; i > 0; --i)
            {
                if ((word16 & 0x8000) > 0) word16 = (ushort)((word16 << 1) ^ GENERATOR_POLYNOMIAL);
                else word16 <<= 1;
            }

            crc16Table[inbyte] = word16;
        }

    }
    private const ushort GENERATOR_POLYNOMIAL = 0x8FDB;

    internal static bool Verify(byte[] data, ushort crc)
    {
        return (Compute(data) == crc);
    }

    internal static ushort Compute(byte[] data)
    {
        ushort crc = 0xFFFF;
        for (int i = 0; i < data.Length - 2; i++)
        {
            byte indexer = (byte)(BitReverse(data[i], 8) ^ (crc >> 8));
            crc = (ushort)(crc16Table[indexer] ^ (crc << 8));
        }
        return (ushort)(BitReverse(crc, 16) ^ 0xFFFF);
    }

    private static uint BitReverse(uint word, byte bits)
    {
        uint retValue = 0;
        for (byte i = 0; i < bits; ++i)
        {
            if ((word & 0x1) > 0) retValue |= (uint)(1 << (bits - 1 - i));
            word >>= 1;
        }
        return retValue;
    }
}
