namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Names the ellipsoid of a coordinate operation that an ellipsoid argument stands for.
    /// </summary>
    public enum CoordinateOperationEllipsoid
    {
        Source = 0,
        Target = 1
    }
}
