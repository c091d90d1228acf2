namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// A battery status as the motherboard controller reports it: the raw reply that holds the
    /// voltage and state readings.
    /// </summary>
    internal interface IBatteryStatus
    {
        byte[] Data { get; }
    }
}
