namespace ZalriVia.Geodesy.Wkt
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// A Well-Known Text (WKT) document: the tokens of the top-level elements of a text or file.
    /// </summary>
    internal sealed class WktDocument
    {
        /// <summary>
        /// Gets the tokens read so far, in document order.
        /// </summary>
        internal IList<IToken> Tokens { get; private set; } = new List<IToken>();

        /// <summary>
        /// Reads the tokens of a WKT text.
        /// </summary>
        internal void LoadWkt(string text) => Tokens = WktParser.Parse(text);

        /// <summary>
        /// Reads the tokens of a WKT file.
        /// </summary>
        internal void Load(string fileName) => LoadWkt(File.ReadAllText(fileName));

        /// <summary>
        /// Reads the tokens of the rest of a WKT text.
        /// </summary>
        internal void Load(TextReader reader) => LoadWkt(reader.ReadToEnd());
    }

    /// <summary>
    /// The kinds of top-level WKT element a localization can be read from.
    /// </summary>
    internal enum TokenType
    {
        Unknown,
        ProjectedCoordinateSystem,
        GeographicCoordinateSystem,
        CompoundCoordinateSystem,
    }

    /// <summary>
    /// Tells the kind of a token from the keyword of its element.
    /// </summary>
    internal static class TokenTypeExtensions
    {
        /// <summary>
        /// The keyword of the token's element, upper-cased; empty for a token without one.
        /// </summary>
        internal static string GetTokenType(this IToken token) => (token as TokenBase)?.GetNode().Keyword() ?? string.Empty;

        /// <summary>
        /// The kind of element a WKT 1 or WKT 2 keyword names.
        /// </summary>
        internal static TokenType ToKeyword(this string keyword)
        {
            switch (keyword)
            {
                case "PROJCS":
                case "PROJCRS":
                case "PROJECTEDCRS":
                    return TokenType.ProjectedCoordinateSystem;
                case "GEOGCS":
                case "GEOGCRS":
                case "GEOGRAPHICCRS":
                case "GEODCRS":
                    return TokenType.GeographicCoordinateSystem;
                case "COMPD_CS":
                case "COMPOUNDCRS":
                    return TokenType.CompoundCoordinateSystem;
                default:
                    return TokenType.Unknown;
            }
        }
    }
}
