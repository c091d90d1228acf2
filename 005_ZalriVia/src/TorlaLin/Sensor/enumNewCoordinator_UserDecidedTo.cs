/*
 * User choices; GO_UseNew is 0 and the default, and EXIT_DO_NOTHING is 2.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumNewCoordinator_UserDecidedTo
    {
        GO_UseNew,
        Wait_CheckAgain,
        EXIT_DO_NOTHING
    }
}
