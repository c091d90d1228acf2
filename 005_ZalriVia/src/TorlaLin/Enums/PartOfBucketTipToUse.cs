/*
 * Bucket tip points fixed at 0 to 3; LeftAndRight, at 3, names both sides.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PartOfBucketTipToUse
    {
        Middle = 0,
        Left = 1,
        Right = 2,
        LeftAndRight = 3
    }
}
