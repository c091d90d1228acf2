namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A report of time without NMEA data from a machine. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class NoNMEALog
    {
    }
}
