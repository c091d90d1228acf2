namespace ZalriVia.Geodesy
{
    /// <summary>
    /// The direction in which a coordinate operation is applied: from the source system to the
    /// target system, or back.
    /// </summary>
    public enum CoordinateOperationDirection
    {
        Forward = 0,
        Reverse = 1
    }
}
