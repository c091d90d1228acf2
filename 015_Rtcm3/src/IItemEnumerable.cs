/// <summary>
/// Typed source: GetEnumerator yields an IItemEnumerator of T0, and the untyped GetBasicEnumerator
/// is inherited as well.
/// </summary>
internal interface IItemEnumerable<T0> : IBasicEnumerable
{
    IItemEnumerator<T0> GetEnumerator();
}
