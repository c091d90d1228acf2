namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// The name of a hardware setup in one language. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class HardwareSetupName
    {
    }
}
