/*
 * Defines internal driver levels: Unknown as zero, then Level1 and Level2.
 */
namespace ZalriVia.GnssPositioning
{
    internal enum DriverLevel
    {
        Unknown = 0x00,
        Level1 = 0x01,
        Level2 = 0x02
    }
}
