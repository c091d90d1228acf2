namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One licence payment for a hardware unit. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class LicensePaymentHistory
    {
    }
}
