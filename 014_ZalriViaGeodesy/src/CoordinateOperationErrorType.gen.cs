using ZalriVia.Geodesy;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

/// <summary> A strongly-typed resource class, for looking up localized strings, etc. </summary>
[GeneratedCode( "System.Resources.Tools.StronglyTypedResourceBuilder"
              , "16.0.0.0"
              )]
[DebuggerNonUserCode]
internal sealed class ResourceStrings
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    internal static ResourceManager GetResourceManager()
    {
        if( resourceManager == null )
        {
            var manager = new ResourceManager( d.gk( -88303613 ), typeof( ResourceStrings ).Assembly );
            resourceManager = manager;
        }

        return resourceManager;
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    internal static CultureInfo GetResourceCulture() => resourceCulture;

    internal static void SetResourceCulture( CultureInfo value ) => resourceCulture = value;

    internal static string GetFirstMessage()
      => GetResourceManager().GetString
          (  name: d.gk( -88303592 )
          , culture: resourceCulture
          );

    internal static string GetSecondMessage()
      => GetResourceManager().GetString
          (  name: d.gk( -88303579 )
          , culture: resourceCulture
          );

    internal static string GetThirdMessage()
      => GetResourceManager().GetString
          (  name: d.gk( -88303411 )
          , culture: resourceCulture
          );

    internal static string GetFourthMessage()
      => GetResourceManager().GetString
          (  name: d.gk( -88303377 )
          , culture: resourceCulture
          );

    internal static string GetFifthMessage()
      => GetResourceManager().GetString
          (  name: d.gk( -88303361 )
          , culture: resourceCulture
          );
}
