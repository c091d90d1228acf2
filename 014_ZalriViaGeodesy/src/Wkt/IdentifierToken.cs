/*
 * Wraps an identifier element, using the base name as the authority and argument 1 as the code.
 */
namespace ZalriVia.Geodesy.Wkt
{



  public sealed class IdentifierToken : TokenBase
  {
    internal IdentifierToken(WktElement node)
      : base(node)
    {
      if (node.Keyword() != StringResources.Get(-88308843))
      {
        throw new TokenNotFoundException(StringResources.Get(-88308843));
      }
    }

    public string AuthorityName
    {
      get
      {
        return Name;
      }
    }

    public string UniqueIdentifier
    {
      get
      {
        // Trim removes only leading and trailing quote and space characters, so "\" 7030\""
        // becomes 7030 while inner spaces stay.
        return GetNode().Arguments().Length < 2 ? string.Empty : GetNode().Arguments()[1].Trim(new char[] { '"', ' ' });
      }
    }

    public override string ToString()
    {
      // Joins authority and code with a separator only when both are non-empty; otherwise it
      // returns the keyword text that the constructor checks.
      var complete = Name.Length > 0 && (UniqueIdentifier.Length > 0);
      return complete ? Name + StringResources.Get(-88279073) + UniqueIdentifier : StringResources.Get(-88308843);
    }
  }
}
