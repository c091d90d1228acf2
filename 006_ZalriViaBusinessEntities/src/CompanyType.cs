/*
 * Sorts a company into Dealer, Contracter or ExternalProductProvider, numbered from zero.
 */
namespace ZalriVia.Business.Entities
{
	public enum CompanyType
	{
		Dealer = 0,
		Contracter = 1,
		ExternalProductProvider = 2
	}
}
