namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// A hardware unit (field computer, receiver, sensor) registered in the office database. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class Hardware
    {
    }
}
