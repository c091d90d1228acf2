/// <summary>
/// Contract for a single parameterless Release method that returns nothing.
/// </summary>
internal interface IReleasable
{
    void Release();
}
