namespace ZalriVia.Geodesy
{
    /// <summary>
    /// The names of the XML attributes a coordinate operation writes about itself.
    /// </summary>
    internal static class XmlElements
    {
        internal const string Name = "Name";
    }

    /// <summary>
    /// The names of the GML 3.2 elements a map projection transformation writes.
    /// </summary>
    internal static class Gml32
    {
        internal const string Method = "method";
        internal const string SourceCrs = "sourceCRS";
        internal const string TargetCrs = "targetCRS";
    }
}
