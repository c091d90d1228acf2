/*
 * Kind of news item, stored as a byte; DealerNews is its only value.
 */
namespace ZalriVia.Business.Entities
{
	public enum TypeOfNews : byte
	{
		DealerNews = 1
	}
}
