/*
 * Bucket height against the target; OnTarget is 0 and the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum HeightOfBucket
    {
        OnTarget,
        BelowTarget,
        OverTarget
    }
}
