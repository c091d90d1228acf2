namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>
    /// The nullable-analysis attribute of newer frameworks, which .NET Framework 4.8 lacks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    internal sealed class NotNullWhenAttribute : Attribute
    {
        public NotNullWhenAttribute(bool returnValue) => ReturnValue = returnValue;

        public bool ReturnValue { get; }
    }
}

namespace System.Diagnostics.CodeAnalysis
{
    /// <summary>
    /// The nullable-analysis attribute of newer frameworks, which .NET Framework 4.8 lacks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.ReturnValue)]
    internal sealed class NotNullAttribute : Attribute
    {
    }
}
