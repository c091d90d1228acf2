/*
 * Message kinds numbered from one, so zero matches no member.
 */
namespace ClassDefinitions
{
    public enum TypeOfMessage
    {
        UpdateOfMachineControlIsAvailable = 1,
        DefinedByUser = 2,
        SystemGenerated = 3
    }
}
