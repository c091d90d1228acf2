/// <summary>
/// Slot contract: IsSet reports a boolean, GetValue returns an untyped object, Reset takes no
/// arguments.
/// </summary>
internal interface IValueSlot
{
    bool IsSet();
    object GetValue();
    void Reset();
}
