/*
 * Reads no grid values (Size 0) and returns NaN for every point.
 */
namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public sealed class NoInterpolator : IInterpolator {
        public byte Size => 0;

        public double Interpolate(double abscissa, double ordinate) => double.NaN;
    }
}
