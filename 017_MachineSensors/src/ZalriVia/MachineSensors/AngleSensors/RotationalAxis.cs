/*
 * Names the three rotation axes X, Y and Z.
 */
namespace ZalriVia.MachineSensors.AngleSensors
{
    public enum RotationalAxis
    {
        X,
        Y,
        Z
    }
}
