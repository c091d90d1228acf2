/// <summary>
/// Supplies an IValueSlot on request through a single parameterless GetSlot call.
/// </summary>
internal interface ISlotProvider
{
    IValueSlot GetSlot();
}
