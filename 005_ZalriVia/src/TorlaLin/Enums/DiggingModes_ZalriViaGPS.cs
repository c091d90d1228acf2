/*
 * Digging modes numbered by position from Trench at 0; Unknown is 10 and so is not the default,
 * and Baugrube is 11.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum DiggingModes_ZalriViaGPS
    {
        Trench,
        LandXML_Triangles,
        Plane,
        SingleGrade,
        DualGrade,
        Profile,
        Land_XML_StringLines,
        Wall,
        LandXML_LineAndPoints,
        TypedInLineAndPoints,
        Unknown,
        Baugrube
    }
}
