namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// One login of a user. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class UserLoggin
    {
    }
}
