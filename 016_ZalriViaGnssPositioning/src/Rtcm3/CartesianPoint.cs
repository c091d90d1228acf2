using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// A Cartesian vector of an RTCM 3 transformation message, in the given length unit. The unit
    /// texts carry the unit, or the raw values of a vector that is not available.
    /// </summary>
    public sealed class CartesianPoint
    {
        internal CartesianPoint(double x, double y, double z, LengthUnit unit, params string[] units)
        {
            X = x;
            Y = y;
            Z = z;
            Unit = unit;
            Units = units;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public LengthUnit Unit { get; }

        public string[] Units { get; }
    }
}
