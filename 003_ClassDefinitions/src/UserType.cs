/*
 * User roles with fixed numbers; Developer, being zero, is default.
 */
namespace ClassDefinitions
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
