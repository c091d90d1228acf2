/*
 * Declares an internal two-argument Action delegate in System. Both type parameters are
 * contravariant, so an Action<object, object> can be assigned to an Action<string, string>.
 */
namespace System
{
#pragma warning disable CS0105 // The using directive for 'System.Runtime.CompilerServices' appeared previously in this namespace
    using System.Runtime.CompilerServices;
#pragma warning restore CS0105 // The using directive for 'System.Runtime.CompilerServices' appeared previously in this namespace
    internal delegate void Action<in T1, in T2>(T1 arg1, T2 arg2);
}
