/*
 * Reference source fixed at RefLaser 0 and RefBucket 1; laser is the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumReferenceMode
    {
        RefLaser = 0,
        RefBucket = 1
    }
}
