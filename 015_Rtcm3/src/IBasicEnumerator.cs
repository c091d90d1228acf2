/// <summary>
/// Untyped cursor contract: Advance returns a bool, Current returns an object, and Reset takes no
/// arguments.
/// </summary>
internal interface IBasicEnumerator
{
    bool Advance();
    object Current();
    void Reset();
}
