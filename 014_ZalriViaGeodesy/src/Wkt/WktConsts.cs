namespace ZalriVia.Geodesy.Wkt
{
    /// <summary>
    /// The keywords of the WKT elements the tokens read (ISO 19162), upper-cased as the parser
    /// gives them.
    /// </summary>
    internal static class WktConsts
    {
        internal const string AngleUnit = "ANGLEUNIT";
        internal const string Axis = "AXIS";
        internal const string BaseGeodCrs = "BASEGEODCRS";
        internal const string Conversion = "CONVERSION";
        internal const string Cs = "CS";
        internal const string LengthUnit = "LENGTHUNIT";
        internal const string Method = "METHOD";
        internal const string Parameter = "PARAMETER";
        internal const string PrimeMeridian = "PRIMEM";
        internal const string ProjCrs = "PROJCRS";
        internal const string Projection = "PROJECTION";
        internal const string ScaleUnit = "SCALEUNIT";
        internal const string ToWgs84 = "TOWGS84";
        internal const string Unit = "UNIT";
    }
}
