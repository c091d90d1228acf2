/*
 * Holds three double values, X, Y and Z, as one mutable value-type sample with public getters and
 * setters.
 */
namespace ZalriVia.Business.Kinematics
{
    public struct DataSample
    {
        public DataSample(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }
    }
}
