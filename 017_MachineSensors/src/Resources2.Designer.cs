[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
internal sealed class Resources2
{
    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    internal Resources2()
    {
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static global::System.Resources.ResourceManager GetResourceManager()
    {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(StringResolver.GetString(1606794678), typeof(Resources2).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static global::System.Globalization.CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(global::System.Globalization.CultureInfo value)
    {
        resourceCulture = value;
    }

    internal static string GetMessage()
    {
        return GetResourceManager().GetString(StringResolver.GetString(1606794659), resourceCulture);
    }
}
