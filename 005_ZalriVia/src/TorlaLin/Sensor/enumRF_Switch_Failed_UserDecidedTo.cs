/*
 * User choices; TryAgain is 0 and the default, and NONE_EXIT is 2.
 */
using System.Reflection;

namespace TorlaLin.Sensor
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumRF_Switch_Failed_UserDecidedTo
    {
        TryAgain,
        Abort,
        NONE_EXIT
    }
}
