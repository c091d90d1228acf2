/// <summary>
/// Typed enumerator: its Current returns T0 and hides the object-returning Current, and IReleasable
/// adds Release.
/// </summary>
internal interface IItemEnumerator<T0> : IBasicEnumerator, IReleasable
{
    [System.Runtime.CompilerServices.SpecialName]
    T0 Current();
}
