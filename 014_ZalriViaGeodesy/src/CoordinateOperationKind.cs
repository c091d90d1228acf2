namespace ZalriVia.Geodesy
{
    /// <summary>
    /// The kinds of coordinate operation, each marked on its classes by its own attribute.
    /// </summary>
    internal enum CoordinateOperationKind
    {
        Geocentric,
        Geographic,
        Projection,
        Topocentric,
    }
}
