namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// Links a site to a measuring device working on it. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class LinkSiteMeasuringDevice
    {
    }
}
