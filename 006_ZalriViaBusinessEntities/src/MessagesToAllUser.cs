namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A message sent to all users. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MessagesToAllUser
    {
    }
}
