namespace ZalriVia.Geodesy.Wkt
{




  public sealed class OrderToken : TokenBase
  {
    internal OrderToken(WktNode node)
      : base(node)
    {
      if (node.GetKeyword() != StringResources.Get(-88322185))
      {
        throw new TokenNotFoundException(StringResources.Get(-88322185));
      }
    }

    public byte Value
    {
      get
      {
        byte result;
        // Yields 0 when the order is missing, not an integer, or outside 0 to 255, so 0 means
        // absent.
        var parsed = GetNode().GetArguments().Length != 0 && byte.TryParse(GetNode().GetArguments()[0], System.Globalization.NumberStyles.Integer, (System.IFormatProvider)System.Globalization.CultureInfo.InvariantCulture, out result);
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
