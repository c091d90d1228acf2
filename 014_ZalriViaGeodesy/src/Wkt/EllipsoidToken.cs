/*
 * Wraps an ellipsoid element that may carry either of two keywords and reads its values by
 * position: semi-major axis at argument 1, inverse flattening at 2, and an optional length unit at
 * 3. Numbers are parsed with the invariant culture, so a period is the decimal separator whatever
 * the system locale. GetReferenceEllipsoid maps the first integer identifier code onto the
 * ReferenceEllipsoid enum.
 */
namespace ZalriVia.Geodesy.Wkt
{




  public sealed class EllipsoidToken : TokenBase
  {
    internal EllipsoidToken(WktElement node)
      : base(node)
    {
      var keyword = node.Keyword();
      if (keyword != StringResources.Get(-88321609) && keyword != StringResources.Get(-88321465))
      {
        throw new TokenNotFoundException(StringResources.Get(-88321609));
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

    public override System.Collections.Generic.ICollection<IdentifierToken> Identifiers
    {
      get
      {
        // Passes 3, the position just past the two numeric arguments at 1 and 2.
        return WktParser.ParseIdentifiers(GetNode(), 3);
      }
    }

    public double SemiMajorAxis
    {
      get
      {
        double value;
        // A missing or unparsable value gives NaN instead of throwing. For example, "6378137.0"
        // parses to 6378137, while "6378137,0" fails under NumberStyles.Float and gives NaN.
        var missing = GetNode().Arguments().Length < 2;
        return missing ? double.NaN : (double.TryParse(GetNode().Arguments()[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : double.NaN);
      }
    }

    public double InverseFlattening
    {
      get
      {
        double value;
        // Follows the same NaN rule as SemiMajorAxis, applied to argument 2.
        var missing = GetNode().Arguments().Length < 3;
        return missing ? double.NaN : (double.TryParse(GetNode().Arguments()[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : double.NaN);
      }
    }

    public LengthUnitToken LengthUnit
    {
      get
      {
        // Argument 3 is optional and may be an identifier node, so null is returned unless its
        // keyword is one of the two length unit keywords.
        var keyword = GetNode().Arguments().Length <= 3 ? null : WktParser.ParseElement(GetNode().Arguments()[3]).Keyword();
        return keyword == StringResources.Get(-88321525) || keyword == StringResources.Get(-88320328) ? new LengthUnitToken(WktParser.ParseElement(GetNode().Arguments()[3])) : null;
      }
    }

    internal ReferenceEllipsoid GetReferenceEllipsoid()
    {
      foreach (var identifier in Identifiers)
      {
        var id = identifier;
        short officialId;
        // An identifier whose code is not an integer in the short range is skipped, and the first
        // one that parses is returned.
        var parsed = short.TryParse(id.UniqueIdentifier, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out officialId);

        if (parsed)
        {
          // An enum cast does not check the value against defined members, so a parsed code with
          // no matching member still yields that numeric value.
          return (ReferenceEllipsoid)officialId;
        }
      }
      // Reached when there are no identifiers or none of them has a code that parses.
      return ReferenceEllipsoid.Unknown;
    }
  }
}
