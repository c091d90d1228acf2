namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A machine named in a backup. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class Machine
    {
    }
}
