/*
 * Wraps a geodetic CRS element that may carry either of two keywords. It builds datum, prime
 * meridian and angle unit tokens from fixed indices 1, 2 and 3, and leaves any keyword check to
 * the child token constructors. Axes are gathered separately as a contiguous run of matching
 * elements scanned from index 2.
 */
namespace ZalriVia.Geodesy.Wkt
{
  using System.Collections.Generic;




  public sealed class GeodeticCrsToken : TokenBase, IToken, ICrsToken
  {
    internal GeodeticCrsToken(WktElement node)
      : base(node)
    {
      var keyword = node.Keyword();
      if (keyword != StringResources.Get(-88321448) && keyword != StringResources.Get(-88321429))
      {
        throw new TokenNotFoundException(StringResources.Get(-88321415));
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

    public DatumToken Datum
    {
      get
      {
        // Fewer than two arguments gives null; otherwise DatumToken's constructor throws
        // TokenNotFoundException if argument 1 has another keyword.
        return GetNode().Arguments().Length <= 1 ? null : new DatumToken(WktParser.ParseElement(GetNode().Arguments()[1]));
      }
    }

    public PrimeMeridianToken PrimeMeridian
    {
      get
      {
        return GetNode().Arguments().Length <= 2 ? null : new PrimeMeridianToken(WktParser.ParseElement(GetNode().Arguments()[2]));
      }
    }

    public AngleUnitToken AngleUnit
    {
      get
      {
        return GetNode().Arguments().Length <= 3 ? null : new AngleUnitToken(WktParser.ParseElement(GetNode().Arguments()[3]));
      }
    }

    public ICollection<AxisToken> Axes
    {
      get
      {
        var axes = new List<AxisToken>();
        // Returns an empty list rather than null when there is nothing from index 2 on.
        if (GetNode().Arguments().Length <= 2)
        {
          return axes;
        }
        for (int i = 2; i < GetNode().Arguments().Length; i += 1)
        {
          var node = GetNode();
          var child = WktParser.ParseElement(node.Arguments()[i]);
          // Uses the same run rule as ConversionToken.Parameters: [name, datum, meridian, unit, A,
          // A] skips indices 2 and 3, then collects two axes.
          if (child.Keyword() == StringResources.Get(-88320179))
          {
            axes.Add(new AxisToken(child));
          }
          else if (axes.Count > 0)
          {
            break;
          }
        }
        return axes;
      }
    }
  }
}
