namespace ZalriVia.Geodesy.Wkt
{
    using System;

    /// <summary>
    /// Thrown when a WKT element does not carry the keyword a token expects.
    /// </summary>
    [Serializable]
    public sealed class TokenNotFoundException : FormatException
    {
        public TokenNotFoundException(string keyword)
            : base(keyword)
        {
        }
    }
}
