namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Coordinates of a point: Cartesian (ECEF), geodetic, spherical or topocentric.
    /// </summary>
    public interface ICoordinates
    {
    }
}
