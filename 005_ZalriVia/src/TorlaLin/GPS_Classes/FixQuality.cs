/*
 * Fix qualities with explicit values, so a parsed integer casts straight across to the matching
 * member.
 */
using System.Reflection;

namespace TorlaLin.GPS_Classes
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum FixQuality
    {
        Invalid = 0,
        Standalone,
        RealTimeKineMatic = 4,
        /// <summary>
        /// Takes 5, one past RealTimeKineMatic, because an implicit value counts on from the member
        /// before it; 3 names no member.
        /// </summary>
        Float_RTK,  
        DGPS = 2
    }
}
