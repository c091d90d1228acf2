namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A Windows CE machine control updated through the office program. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MachineControlsUpdatedThroughDPOfficeWindowsCE
    {
    }
}
