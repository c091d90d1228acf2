/*
 * Project kinds numbered 0 to 8 by position; PlaneDigging is the default, and TrenchWithOffset,
 * the last, is 8.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum Possible_Projects_OneDTwoD
    {
        PlaneDigging,
        SingleGradeDigging,
        DualGradeDigging,
        TrenchDigging,
        ProfileDigging,
        CanalDigging,
        WallDigging,
        Bucketdefined,        
        TrenchWithOffset
    }
}
