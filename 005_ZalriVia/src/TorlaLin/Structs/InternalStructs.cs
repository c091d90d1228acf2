/*
 * Declares an empty public class with no fields or methods.
 */
namespace TorlaLin.Structs
{
    public class InternalStructs
    {
    }
}
