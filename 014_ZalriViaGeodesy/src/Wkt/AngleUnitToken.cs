/*
 * Wraps a parsed WKT angle unit element and reads its conversion factor from the element's
 * arguments on each access.
 */
namespace ZalriVia.Geodesy.Wkt
{
    using System.Collections.Generic;
    using System.Globalization;

    /// <summary>
    /// Provides a Well-Known Text (WKT) angle unit token.
    /// </summary>
    public sealed class AngleUnitToken : TokenBase, IToken, IUnitToken
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AngleUnitToken"/> class.
        /// </summary>
        /// <param name="nodeContext">
        /// The node context.
        /// </param>
        internal AngleUnitToken(WktElement nodeContext)
            : base(nodeContext)
        {
            // Both the ANGLEUNIT and UNIT keywords are accepted, compared case-sensitively; any
            // other keyword throws, naming ANGLEUNIT.
            switch (nodeContext.Keyword())
            {
                case "ANGLEUNIT":
                case "UNIT":
                    break;

                default:
                    throw new TokenNotFoundException("ANGLEUNIT");
            }
        }

        /// <inheritdoc />
        public override ICollection<IdentifierToken> Identifiers => WktParser.ParseIdentifiers(this.GetNode(), 2);

        /// <inheritdoc />
        public double ConversionFactor
        {
            get
            {
                double os_initialization_value;
                os_initialization_value = default;
                double result = os_initialization_value;

                bool isParsed;
                WktElement context = this.GetNode();
                bool parseResult;

                // The factor is the second argument; with one argument or fewer there is nothing
                // to parse.
                if (context.Arguments().Length > 1)
                {
                    context = this.GetNode();
                    // Invariant culture fixes the decimal point regardless of the current culture,
                    // so "0.0174532925199433" parses the same everywhere.
                    parseResult = double.TryParse(context.Arguments()[1], NumberStyles.Float, CultureInfo.InvariantCulture, out result);
                }
                else
                {
                    parseResult = false;
                }

                isParsed = parseResult;

                double os_statement_value;

                // A missing or unparsable factor comes back as NaN rather than the zero TryParse
                // leaves in result, so it cannot be mistaken for a factor of 0.
                os_statement_value = isParsed ? result : double.NaN;
                return os_statement_value;
            }
        }
    }
}
