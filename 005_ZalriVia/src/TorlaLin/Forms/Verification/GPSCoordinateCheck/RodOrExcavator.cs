/*
 * Three point sources; Type, at 2, is neither rod nor excavator.
 */
using System.Reflection;

namespace TorlaLin.Forms.Verification.GPSCoordinateCheck
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum RodOrExcavator
    {
        Rod,
        Excavator,
        Type
    }
}
