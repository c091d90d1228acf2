/*
 * Lists the four possible results of an accuracy check, numbered from one.
 */
namespace ZalriVia.Business.Entities
{
	public enum AccuracyResult
	{
		Approved = 1,
		Questionable = 2,
		Failed = 3,
		NotPerformed = 4
	}
}
