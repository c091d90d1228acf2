/*
 * Machine layouts numbered 0 to 3; NormalExcavator is last, at 3, while the default is
 * ExcavatorWithArticBoomAndArm.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CurrentExcavatorType
    {
        ExcavatorWithArticBoomAndArm,
        ExcavatorWithArticBoom,
        ExcavatorWithArticArm,
        NormalExcavator

    }
}
