namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One file of the office program's software update. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class SoftwareUpdateZalriViaOffice
    {
    }
}
