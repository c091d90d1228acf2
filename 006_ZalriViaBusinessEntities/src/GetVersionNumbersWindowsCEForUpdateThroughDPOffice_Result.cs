namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One row of GetVersionNumbersWindowsCEForUpdateThroughDPOffice. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class GetVersionNumbersWindowsCEForUpdateThroughDPOffice_Result
    {
    }
}
