namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One backup of a kit's machines. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MachineBackup
    {
    }
}
