namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One row of GetAllUsersInCompany. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class GetAllUsersInCompany_Result
    {
    }
}
