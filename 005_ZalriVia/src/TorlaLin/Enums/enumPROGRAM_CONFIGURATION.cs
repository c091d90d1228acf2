/*
 * Build configurations numbered 0 to 5 by position; RELEASE is 1, DEBUG is 2, and
 * SELVATRO_RELEASE_3D, the last, is 5.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumPROGRAM_CONFIGURATION
    {
        UNO_3D_AdvantechWinCE,
        RELEASE,
        DEBUG,
        BETA_RELEASE,
        SELVATRO_RELEASE_2D,
        SELVATRO_RELEASE_3D,
    }
}
