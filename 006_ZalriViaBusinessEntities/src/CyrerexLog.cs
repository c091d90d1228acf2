namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A Cyrerex log uploaded from a coordinator. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class CyrerexLog
    {
    }
}
