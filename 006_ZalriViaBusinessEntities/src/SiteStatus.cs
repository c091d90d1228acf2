/*
 * Gives a site's state; zero, the default value, means Finished, not Active.
 */
namespace ZalriVia.Business.Entities
{
	public enum SiteStatus
	{
		Finished = 0,
		Active = 1,
		OnHold = 2
	}
}
