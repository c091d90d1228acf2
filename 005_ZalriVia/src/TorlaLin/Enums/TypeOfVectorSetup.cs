/*
 * Two ways to define a vector; TwoPoints is 0 and the default.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum TypeOfVectorSetup
    {
        TwoPoints,
        Point_Direction_AndGrade
    }
}
