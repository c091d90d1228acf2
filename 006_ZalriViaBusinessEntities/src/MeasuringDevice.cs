namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A measuring device (machine) as the office database registers it. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MeasuringDevice
    {
    }
}
