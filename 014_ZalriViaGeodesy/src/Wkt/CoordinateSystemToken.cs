/*
 * Checks a coordinate system element on construction and reads its type and dimension from the
 * first two string arguments.
 */
namespace ZalriVia.Geodesy.Wkt
{




  public sealed class CoordinateSystemToken : TokenBase
  {
    internal CoordinateSystemToken(WktElement node)
      : base(node)
    {
      // Construction fails for a wrong keyword and for any type other than the single supported
      // value, so every instance has that type.
      if (node.Keyword() != StringResources.Get(-88321654))
      {
        throw new TokenNotFoundException(StringResources.Get(-88320179));
      }

      if (GetSystemType() != StringResources.Get(-88321663))
      {
        throw new System.NotSupportedException(ErrorMessages.UnsupportedCoordinateSystem());
      }
    }

    internal string GetSystemType()
    {
      // Upper-casing makes the type check case-insensitive; an element with no arguments gives an
      // empty string, which fails the check.
      return GetNode().Arguments().Length != 0 ? GetNode().Arguments()[0].ToUpperInvariant() : string.Empty;
    }

    internal byte GetDimension()
    {
      byte dimension = 0;
      // Text that is non-numeric, negative or above 255 fails byte.TryParse and returns 0, the
      // same as a missing argument.
      var parsed = GetNode().Arguments().Length > 1 && byte.TryParse(GetNode().Arguments()[1], System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out dimension);
      if (parsed)
      {
        return dimension;
      }
      else
      {
        return 0;
      }
    }
  }
}
