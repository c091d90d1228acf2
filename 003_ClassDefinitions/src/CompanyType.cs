/*
 * Company kinds, each with a fixed number starting at zero.
 */
namespace ClassDefinitions
{
    public enum CompanyType
    {
        Dealer = 0,
        Contracter = 1,
        ExternalProductProvider = 2,
        ZalriVia = 3
    }
}
