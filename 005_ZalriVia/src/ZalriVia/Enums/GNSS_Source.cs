/*
 * Selects which satellite systems are used: GPS, Glonass, or both.
 */
namespace ZalriVia.Enums
{
    [global::System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum GNSS_Source
    {
        GPS,
        Glonass,
        Glonass_and_GPS,
    }
}
