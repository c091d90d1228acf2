/*
 * Wraps an order element and reads argument 0 as a value in the byte range.
 */
namespace ZalriVia.Geodesy.Wkt
{




  public sealed class OrderToken : TokenBase
  {
    internal OrderToken(WktElement node)
      : base(node)
    {
      if (node.Keyword() != StringResources.Get(-88322185))
      {
        throw new TokenNotFoundException(StringResources.Get(-88322185));
      }
    }

    public byte Value
    {
      get
      {
        byte result = 0;
        // Missing, non-integer or out-of-range text such as "300" or "-1" gives 0, so 0 cannot be
        // told apart from an absent value.
        var parsed = GetNode().Arguments().Length != 0 && byte.TryParse(GetNode().Arguments()[0], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out result);
        if (parsed)
        {
          return result;
        }
        else
        {
          return 0;
        }
      }
    }
  }
}
