namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A hardware unit replaced by another. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class HardwareReplacement
    {
    }
}
