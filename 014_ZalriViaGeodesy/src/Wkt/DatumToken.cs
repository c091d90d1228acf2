/*
 * Wraps a datum element and builds child tokens from fixed argument positions: an ellipsoid at
 * index 1 and an optional ToWgs84Token element at index 2.
 */
namespace ZalriVia.Geodesy.Wkt
{




  public sealed class DatumToken : TokenBase
  {
    internal DatumToken(WktElement node)
      : base(node)
    {
      if (node.Keyword() != StringResources.Get(-88321647))
      {
        throw new TokenNotFoundException(StringResources.Get(-88321647));
      }
    }

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Collapsed)]
    public string Name
    {
      get
      {
        return base.Name;
      }
    }

    public EllipsoidToken Ellipsoid
    {
      get
      {
        // No keyword check is made here, so a different element at index 1 makes EllipsoidToken's
        // constructor throw TokenNotFoundException.
        return GetNode().Arguments().Length <= 1 ? null : new EllipsoidToken(WktParser.ParseElement(GetNode().Arguments()[1]));
      }
    }

    public ToWgs84Token ToWgs84
    {
      get
      {
        // Index 2 is optional, so its keyword is tested first and null is returned on a mismatch;
        // a match parses the element twice.
        var present = GetNode().Arguments().Length > 2 && (WktParser.ParseElement(GetNode().Arguments()[2]).Keyword() == StringResources.Get(-88321627));
        return present ? new ToWgs84Token(WktParser.ParseElement(GetNode().Arguments()[2])) : null;
      }
    }
  }
}
