/*
 * Declares an internal parameterless Func delegate in System. Its result is covariant, so a
 * Func<string> converts to a Func<object>.
 */
namespace System
{
#pragma warning disable CS0105 // The using directive for 'System.Runtime.CompilerServices' appeared previously in this namespace
    using System.Runtime.CompilerServices;
#pragma warning restore CS0105 // The using directive for 'System.Runtime.CompilerServices' appeared previously in this namespace
    internal delegate TResult Func<out TResult>();
}
