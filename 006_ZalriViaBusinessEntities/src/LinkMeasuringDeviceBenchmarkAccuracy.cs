namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// Links a measuring device to the benchmark accuracy it is checked against. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class LinkMeasuringDeviceBenchmarkAccuracy
    {
    }
}
