/*
 * Declares an internal CompilerGeneratedAttribute marker that takes no arguments.
 */
namespace System.Runtime.CompilerServices
{
    internal sealed class CompilerGeneratedAttribute : Attribute
    {
        public CompilerGeneratedAttribute() { }
    }
}
