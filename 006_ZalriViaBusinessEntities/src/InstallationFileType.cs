/*
 * Tells the two kinds of installation file apart, numbered from one.
 */
namespace ZalriVia.Business.Entities
{
	public enum InstallationFileType
	{
		ZalriViaOffice = 1,
		ZalriViaDemonstration = 2
	}
}
