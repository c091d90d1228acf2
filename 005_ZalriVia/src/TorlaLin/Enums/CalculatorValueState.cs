/*
 * Result of checking a typed value; OK is 0, and each of the other four names one reason for
 * rejection.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CalculatorValueState
    {
        OK,
        BiggerThan90Deegres,
        ZeroNotOK,
        CouldNotConvertToNumber,
        ZeroOrLessNotOK
    }
}
