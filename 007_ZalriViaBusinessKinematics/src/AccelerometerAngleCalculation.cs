/*
 * Declares an internal class that holds no state and has only an empty constructor.
 */
namespace ZalriVia.Business.Kinematics
{
    class AccelerometerAngleCalculation
    {
        public AccelerometerAngleCalculation()
        {
        }
    }
}
