namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A kind of hardware that units are registered under. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class HardwareSetup
    {
    }
}
