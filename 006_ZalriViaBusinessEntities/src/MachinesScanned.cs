namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A machine found when backups were scanned. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MachinesScanned
    {
    }
}
