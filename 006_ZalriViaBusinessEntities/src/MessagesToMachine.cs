namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// Links a message to a machine it is sent to. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class MessagesToMachine
    {
    }
}
