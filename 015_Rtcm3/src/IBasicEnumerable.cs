/// <summary>
/// Source of an untyped enumerator, handed out by GetBasicEnumerator.
/// </summary>
internal interface IBasicEnumerable
{
    IBasicEnumerator GetBasicEnumerator();
}
