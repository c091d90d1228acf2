/*
 * Kind of feature entry, stored as a byte, with values from one.
 */
namespace ZalriVia.Business.Entities
{
	public enum TypeOfFeatures : byte
	{
		DealerFeatures = 1,
		DeveloperUpdate = 2
	}
}
