/*
 * Bucket kinds numbered 0 to 3; Regular is the default and drill is 3.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfBucketEnum
    {
        Regular,
        tilt,
        rotortilt,
        drill
    }
}
