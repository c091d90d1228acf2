/*
 * Holds pitch, roll and yaw as mutable doubles in a struct; yaw is set to zero when the
 * constructor is called without it.
 */
namespace ZalriVia.Business.Kinematics
{
    public struct EulerAngles
    { 

        public EulerAngles(double pitch, double roll, double yaw = 0.0)
        {
            Pitch = pitch;
            Roll = roll;
            Yaw = yaw;
        }

        public double Pitch { get; set; }
        public double Roll { get; set; }
        public double Yaw { get; set; }
    }
}
