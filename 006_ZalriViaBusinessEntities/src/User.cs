namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A user row of the office database. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class User
    {
    }
}
