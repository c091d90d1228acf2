namespace ZalriVia.Geodesy.Wkt
{
    using System.Collections.Generic;

    /// <summary>
    /// The base of the WKT tokens: holds the parsed element (keyword and raw arguments) that the
    /// token reads its values from.
    /// </summary>
    public abstract class TokenBase : IToken
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly WktElement node;

        internal TokenBase(WktElement node)
        {
            this.node = node;
        }

        /// <summary>
        /// The identifiers found among the arguments after the name.
        /// </summary>
        public virtual ICollection<IdentifierToken> Identifiers => WktParser.ParseIdentifiers(node, 1);

        /// <summary>
        /// The first argument, without its quotes; empty when the element has no argument.
        /// </summary>
        internal virtual string Name => node.Arguments() == null || node.Arguments().Length == 0 ? string.Empty : node.Arguments()[0].Trim('"', ' ');

        internal WktElement GetNode() => node;
    }
}
