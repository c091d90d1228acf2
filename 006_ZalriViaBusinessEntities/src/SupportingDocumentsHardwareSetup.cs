namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A document attached to a hardware setup. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class SupportingDocumentsHardwareSetup
    {
    }
}
