namespace ZalriVia.Business.Entities
{
    /// <summary>
    /// How often the benchmarks of a site are to be checked. Its columns come from the office model's mapping; no code here reads them.
    /// </summary>
    public class HowOftenToCheckBenchmark
    {
    }
}
