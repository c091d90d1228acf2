/*
 * Wraps a WKT COMPOUNDCRS element and, on each read, builds the list of its component CRS tokens
 * from the arguments after the first.
 */
namespace ZalriVia.Geodesy.Wkt
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides a Well-Known Text (WKT) compound CRS token.
    /// </summary>
    public sealed class CompoundCrsToken : TokenBase, IToken, ICrsToken
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CompoundCrsToken"/> class.
        /// </summary>
        /// <param name="nodeContext">
        /// The node context.
        /// </param>
        internal CompoundCrsToken(WktElement nodeContext)
            : base(nodeContext)
        {
            // The keyword must be exactly COMPOUNDCRS, while component keywords below are matched
            // case-insensitively.
            if (!string.Equals(nodeContext.Keyword(), "COMPOUNDCRS", StringComparison.Ordinal))
            {
                throw new TokenNotFoundException("COMPOUNDCRS");
            }
        }

        /// <inheritdoc />
        public new string Name => base.Name;

        /// <inheritdoc />
        public ICollection<ICrsToken> CoordinateReferenceSystems
        {
            get
            {
                ICollection<ICrsToken> os_statement_value;

                // A new list is built on every read, so changing it leaves the token untouched;
                // with only one argument it stays empty.
                List<ICrsToken> crsTokens = new List<ICrsToken>();

                // Index 0 is skipped; each later argument is parsed into its own element, keeping
                // the written order.
                for (int index = 1; index < this.GetNode().Arguments().Length; index++)
                {
                    WktElement context = WktParser.ParseElement(this.GetNode().Arguments()[index]);

                    // Only PROJCRS and VERTCRS components become tokens; other keywords are
                    // skipped without error, so the list can be shorter than the argument count.
                    switch (context.Keyword().ToUpperInvariant())
                    {
                        case "PROJCRS":
                            crsTokens.Add(new ProjectedCrsToken(context));
                            break;

                        case "VERTCRS":
                            crsTokens.Add(new VerticalCrsToken(context));
                            break;
                    }
                }

                os_statement_value = crsTokens;
                return os_statement_value;
            }
        }
    }
}
