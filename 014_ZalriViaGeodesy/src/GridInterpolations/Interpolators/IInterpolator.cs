/*
 * Size is the grid edge an interpolator reads; Interpolate returns one value.
 */
namespace ZalriVia.Geodesy.GridInterpolations.Interpolators {
    public interface IInterpolator {
        byte Size { get; }

        double Interpolate(double abscissa, double ordinate);
    }
}
