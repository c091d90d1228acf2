namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A user allowed to add manuals. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class UsersWhoCanAddManual
    {
    }
}
