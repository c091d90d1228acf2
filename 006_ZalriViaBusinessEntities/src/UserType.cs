/*
 * A user's role; zero, the default value, is Developer rather than none.
 */
namespace ZalriVia.Business.Entities
{
	public enum UserType
	{
		Developer = 0,
		Seller = 1,
		Installer = 2,
		MachineDriver = 3,
		Surveyor = 4,
		MachineControl = 5
	}
}
