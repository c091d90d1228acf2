namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One file of the machine control's software update. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class SoftwareUpdateMachineControl
    {
    }
}
