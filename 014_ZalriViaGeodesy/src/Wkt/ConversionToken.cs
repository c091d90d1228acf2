/*
 * Wraps a parsed WKT element that must carry one fixed keyword and exposes two kinds of child: the
 * first method element after the name, and a run of parameter elements from argument 2 on. Each
 * property reads the node's string arguments and parses the children again on every access.
 * Nothing is cached, so each read builds new token objects.
 */
namespace ZalriVia.Geodesy.Wkt
{
  using System.Collections.Generic;




  public sealed class ConversionToken : TokenBase
  {
    /// <summary>
    /// Rejects an element with any other keyword, so every instance holds a node of the expected
    /// kind.
    /// </summary>
    internal ConversionToken(WktElement node)
      : base(node)
    {
      if (node.Keyword() != StringResources.Get(-88321591))
      {
        throw new TokenNotFoundException(StringResources.Get(-88321591));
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

    public MethodToken MapProjectionMethod
    {
      get
      {
        // Argument 0 is not searched, so fewer than two arguments means there is no child that
        // could be a method.
        if (GetNode().Arguments().Length < 2)
        {
          return null;
        }
        // The scan runs from index 1 and returns on the first match, so any later method elements
        // are ignored.
        for (int i = 1; i < GetNode().Arguments().Length; i += 1)
        {
          var node = GetNode();
          var child = WktParser.ParseElement(node.Arguments()[i]);
          MethodToken method;
          var keyword = child.Keyword();
          // Accepts the same two keywords that MethodToken's constructor allows, so constructing
          // the token here cannot throw.
          if (keyword == StringResources.Get(-88321576) || keyword == StringResources.Get(-88321561))
          {
            method = new MethodToken(child);
          }
          else
          {
            method = null;
          }

          if (method != null)
          {
            return method;
          }
        }
        return null;
      }
    }

    public ICollection<ParameterToken> Parameters
    {
      get
      {
        var parameters = new List<ParameterToken>();
        // Two or fewer arguments leave nothing from index 2 on, so an empty list is returned
        // rather than null.
        if (GetNode().Arguments().Length <= 2)
        {
          return parameters;
        }
        for (int i = 2; i < GetNode().Arguments().Length; i += 1)
        {
          var node = GetNode();
          var child = WktParser.ParseElement(node.Arguments()[i]);
          // Elements before the first parameter are skipped, and the first non-parameter after one
          // ends the run; arguments [name, method, P, P, X, P] give two parameters.
          if (child.Keyword() == StringResources.Get(-88321542))
          {
            parameters.Add(new ParameterToken(child));
          }
          else if (parameters.Count > 0)
          {
            break;
          }
        }
        return parameters;
      }
    }
  }
}
