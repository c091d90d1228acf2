/// <summary>
/// Contract for types that expose one parameterless Flush operation returning nothing.
/// </summary>
internal interface IFlushable
{
    void Flush();
}
