/*
 * Immutable snapshot pairing a sensor system position with roll and pitch angles in radians. The
 * values are set once in the constructor and exposed read-only, with no range checks.
 */
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorService.Models
{
    public class SensorInfoContainer
    {
        private readonly SensorSystemPosition _position;
        private readonly double _rollAngleRadians;
        private readonly double _pitchAngleRadians;
        /// <summary>
        /// Any double is accepted, including NaN or angles outside one turn.
        /// </summary>
        public SensorInfoContainer(SensorSystemPosition position, double rollAngleRadians, double pitchAngleRadians)
        {
            _position = position;
            _rollAngleRadians = rollAngleRadians;
            _pitchAngleRadians = pitchAngleRadians;
        }
        public SensorSystemPosition Position => _position;
        public double RollAngleRadians => _rollAngleRadians;
        public double PitchAngleRadians => _pitchAngleRadians;
    }
}
