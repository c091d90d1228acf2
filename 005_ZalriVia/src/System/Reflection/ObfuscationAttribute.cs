using System;
 
namespace System.Reflection
{
	//
	// Summary:
	//     Instructs an obfuscation tool to take a particular action with the target
	//     symbol.
	[AttributeUsage(AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Delegate | AttributeTargets.Assembly, AllowMultiple = true, Inherited = false)]
	sealed class ObfuscationAttribute : Attribute
	{
		// Summary:
		//     A string value that identifies a certain obfuscation feature.
		public string Feature;
		//
		// Summary:
		//     A value that specifies whether to apply the attribute to the members
		//     contained in the target element.
		public bool ApplyToMembers;
	}
}
