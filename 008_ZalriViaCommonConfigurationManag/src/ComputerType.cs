/*
 * Lists kinds of computer with explicit integer values, skipping 4, so each stored number maps to
 * one kind.
 */
namespace ZalriVia.Common.ConfigurationManagement
{
    public enum ComputerType
    {
        AdvantechOriginal = 1,
        SingleCoreAvalue = 2,
        DualCoreAvalue = 3,
        Laptop = 5,
        AvalueComputer = 6,
        Unknown = 7,
        Base = 8,
        AIC = 9,
        Compactor = 10,
        Rover = 11,
        Grader = 12
    }
}
