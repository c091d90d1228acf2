namespace ZalriVia.Geodesy.Wkt
{
    using System;

    /// <summary>
    /// Provides a Well-Known Text (WKT) vertical CRS token, a member of a compound CRS.
    /// </summary>
    public sealed class VerticalCrsToken : TokenBase, IToken, ICrsToken
    {
        internal VerticalCrsToken(WktElement nodeContext)
            : base(nodeContext)
        {
            if (!string.Equals(nodeContext.Keyword(), "VERTCRS", StringComparison.Ordinal))
            {
                throw new TokenNotFoundException("VERTCRS");
            }
        }

        /// <inheritdoc />
        public new string Name => base.Name;
    }
}
