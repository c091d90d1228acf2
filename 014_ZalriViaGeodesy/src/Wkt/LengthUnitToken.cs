/*
 * Wraps a length unit element that may carry either of two keywords, reading its conversion factor
 * from argument 1 and its identifiers from position 2.
 */
namespace ZalriVia.Geodesy.Wkt
{




  public sealed class LengthUnitToken : TokenBase, IToken, IUnitToken
  {
    internal LengthUnitToken(WktElement node)
      : base(node)
    {
      var keyword = node.Keyword();
      if (keyword != StringResources.Get(-88321525) && keyword != StringResources.Get(-88320328))
      {
        throw new TokenNotFoundException(StringResources.Get(-88321525));
      }
    }

    public override System.Collections.Generic.ICollection<IdentifierToken> Identifiers
    {
      get
      {
        // Passes 2, the position just past the factor at argument 1.
        return WktParser.ParseIdentifiers(GetNode(), 2);
      }
    }

    public double ConversionFactor
    {
      get
      {
        double result = double.NaN;
        // A missing argument, or text rejected by double.TryParse under the invariant culture,
        // gives NaN; "0.5" gives 0.5 and "0,5" gives NaN.
        var parsed = GetNode().Arguments().Length > 1 && double.TryParse(GetNode().Arguments()[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out result);
        if (parsed)
        {
          return result;
        }
        else
        {
          return double.NaN;
        }
      }
    }
  }
}
