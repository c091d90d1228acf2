/*
 * Resolves a method element to a CoordinateOperationMethod value in two stages. It first looks for
 * an integer code in an identifier whose authority matches one resource string. If none qualifies,
 * it compares the normalized argument 0 text against fixed alias strings. Name is taken from the
 * resolved value through the localizer mapping, not from the element text. Method recomputes
 * everything on each read, including the enum code list and the identifier collection.
 */
namespace ZalriVia.Geodesy.Wkt
{
  using System.Collections.Generic;
  using System.Linq;

  public sealed class MethodToken : TokenBase
  {
    /// <summary>
    /// Accepts the same pair of keywords that ConversionToken.MapProjectionMethod looks for, but
    /// the exception reports only one of them.
    /// </summary>
    internal MethodToken(WktElement node)
      : base(node)
    {
      var keyword = node.Keyword();
      if (keyword != StringResources.Get(-88321561) && keyword != StringResources.Get(-88321576))
      {
        throw new TokenNotFoundException(StringResources.Get(-88321561));
      }
    }

    public CoordinateOperationMethod Method
    {
      get
      {
        // With no arguments there is neither a name nor any identifier to read, and this guard
        // also protects the argument 0 read further down.
        if (GetNode().Arguments().Length < 1)
        {
          return CoordinateOperationMethod.Unknown;
        }
        var values = System.Enum.GetValues(typeof(CoordinateOperationMethod));
        // Converts every defined enum member to its integer value, so a code from an identifier is
        // accepted only if some member has exactly that number.
        var codes = values.Cast<object>().Select((value, index) => values.GetValue(index)).Select(value => (int)System.Convert.ChangeType(value, typeof(int), System.Globalization.CultureInfo.InvariantCulture)).ToList();

        foreach (var identifier in Identifiers)
        {
          IdentifierToken id;
          int methodCode;

          // An identifier is skipped if its upper-cased authority differs from the expected text,
          // its code is not an integer, or no member has that code; code 123 qualifies only if a
          // member equals 123.
          if ((id = identifier).Name.ToUpperInvariant() != StringResources.Get(-88321510) || !int.TryParse(id.UniqueIdentifier, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out methodCode) || !codes.Contains(methodCode))
          {
            continue;
          }
          // The first qualifying identifier wins, and its code takes precedence over whatever the
          // name says.
          return (CoordinateOperationMethod)methodCode;
        }

        // Normalizes case, surrounding quotes and spaces, and underscores. For example, "\"ab_cd
        // \"" becomes "AB CD", so spellings that differ only in these ways compare equal.
        var name = GetNode().Arguments()[0].Trim(new char[] { '"', ' ' }).ToUpperInvariant().Replace('_', ' ');

        // Comparison is exact equality against the normalized name, so an alias string can only
        // match if it has no lower-case letters or underscores. Checks run top to bottom and the
        // first match returns.
        if (name == StringResources.Get(-88321489) || name == StringResources.Get(-88321481))
        {
          return CoordinateOperationMethod.AlbersEqualArea;
        }

        if (name == StringResources.Get(-88321334) || name == StringResources.Get(-88321327))
        {
          return CoordinateOperationMethod.AmericanPolyconic;
        }

        if (name == StringResources.Get(-88321311) || name == StringResources.Get(-88282974) || name == StringResources.Get(-88321397))
        {
          return CoordinateOperationMethod.CassiniSoldner;
        }

        if (name == StringResources.Get(-88321387) || name == StringResources.Get(-88321205) || name == StringResources.Get(-88321199))
        {
          return CoordinateOperationMethod.HotineObliqueMercatorA;
        }

        if (name == StringResources.Get(-88321165) || name == StringResources.Get(-88321239))
        {
          return CoordinateOperationMethod.HotineObliqueMercatorB;
        }

        if (name == StringResources.Get(-88321230) || name == StringResources.Get(-88321041) || name == StringResources.Get(-88321034))
        {
          return CoordinateOperationMethod.LambertAzimuthalEqualArea;
        }

        if (name == StringResources.Get(-88321141) || name == StringResources.Get(-88321113) || name == StringResources.Get(-88322999))
        {
          return CoordinateOperationMethod.LambertConicConformal1SP;
        }

        if (name == StringResources.Get(-88322969) || name == StringResources.Get(-88323069))
        {
          return CoordinateOperationMethod.LambertConicConformal2SP;
        }

        if (name == StringResources.Get(-88323039))
        {
          return CoordinateOperationMethod.MercatorA;
        }

        if (name == StringResources.Get(-88322874))
        {
          return CoordinateOperationMethod.MercatorB;
        }

        if (name == StringResources.Get(-88322837) || name == StringResources.Get(-88322929))
        {
          return CoordinateOperationMethod.ObliqueStereographic;
        }

        if (name == StringResources.Get(-88322924) || name == StringResources.Get(-88322886) || name == StringResources.Get(-88322744) || name == StringResources.Get(-88282917))
        {
          return CoordinateOperationMethod.TransverseMercator;
        }

        if (name == StringResources.Get(-88322731) || name == StringResources.Get(-88322808) || name == StringResources.Get(-88322755))
        {
          return CoordinateOperationMethod.TransverseMercatorSouthOrientated;
        }

        if (name == StringResources.Get(-88322615))
        {
          return CoordinateOperationMethod.GeocentricTranslations;
        }

        if (name == StringResources.Get(-88322569) || name == StringResources.Get(-88322626))
        {
          return CoordinateOperationMethod.PositionVectorTransformation;
        }

        if (name == StringResources.Get(-88322480) || name == StringResources.Get(-88322532))
        {
          return CoordinateOperationMethod.CoordinateFrameRotation;
        }

        if (name == StringResources.Get(-88322500) || name == StringResources.Get(-88322321))
        {
          return CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation;
        }

        if (name == StringResources.Get(-88322314))
        {
          return CoordinateOperationMethod.Ntv2BinaryFileInterpolation;
        }

        if (name == StringResources.Get(-88322421))
        {
          return CoordinateOperationMethod.NadconBinaryFileInterpolation;
        }

        if (name == StringResources.Get(-88322402))
        {
          return CoordinateOperationMethod.VerticalOffset;
        }

        if (name == StringResources.Get(-88322391))
        {
          return CoordinateOperationMethod.LongitudeRotation;
        }

        if (name == StringResources.Get(-88322384))
        {
          return CoordinateOperationMethod.Krovak;
        }

        if (name == StringResources.Get(-88322197))
        {
          return CoordinateOperationMethod.PolarStereographicA;
        }

        // A name matching no alias, such as one with doubled inner spaces or other punctuation,
        // ends up as Unknown.
        return CoordinateOperationMethod.Unknown;
      }
    }

    public override System.Collections.Generic.ICollection<IdentifierToken> Identifiers
    {
      get
      {
        // Identifiers are searched from argument 1, right after the name at argument 0.
        return WktParser.ParseIdentifiers(GetNode(), 1);
      }
    }

    internal override string Name
    {
      get
      {
        // The name comes from the resolved enum value, including Unknown, so two elements with
        // different text but the same method report the same name.
        return Localizer.GetCoordinateOperationMethodMapping()[Method];
      }
    }
  }
}
