namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One file of a machine backup. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MachineBackupFile
    {
    }
}
