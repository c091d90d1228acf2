/*
 * Declares an internal delegate type named Action in the System namespace that takes no arguments
 * and returns void.
 */
namespace System
{
#pragma warning disable CS0105 // The using directive for 'System.Runtime.CompilerServices' appeared previously in this namespace
    using System.Runtime.CompilerServices;
#pragma warning restore CS0105 // The using directive for 'System.Runtime.CompilerServices' appeared previously in this namespace
    internal delegate void Action();
}
