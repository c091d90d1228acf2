namespace ZalriVia.MachineSensors.Utils
{
    public static class Checksum
    {
        public static class CRC
        {
            /// <summary>
            /// CRC-32 as the STM32 CRC unit computes it: 32-bit words fed most significant bit
            /// first, no reflection and no final XOR. With the start value 0xFFFFFFFF and the
            /// polynomial 0x04C11DB7 the word 0x00000000 gives 0xC704DD7B.
            /// </summary>
            public static uint CalculateSTM32Crc32(uint[] data, uint initial, uint polynomial)
            {
                uint crc = initial;
                foreach (uint word in data)
                {
                    crc ^= word;
                    for (int bit = 0; bit < 32; bit++)
                    {
                        crc = (crc & 0x80000000) != 0 ? (crc << 1) ^ polynomial : crc << 1;
                    }
                }

                return crc;
            }
        }
    }
}
