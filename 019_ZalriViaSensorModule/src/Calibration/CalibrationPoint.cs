/*
 * Immutable calibration reading that holds a measured X, Y, Z vector together with the axis, angle
 * and point index it was taken for.
 */
using System;
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorModule.Calibration
{
    public class CalibrationPoint : IEquatable<CalibrationPoint>
    {
        private readonly double _x;
        private readonly double _y;
        private readonly double _z;
        private readonly CalibrationAxis _axis;
        private readonly double _angle;
        private readonly int _index;

        public CalibrationPoint(double x, double y, double z, CalibrationAxis axis, double angle, int index)
        {
            _x = x;
            _y = y;
            _z = z;
            _axis = axis;
            _angle = angle;
            _index = index;
        }

        public double X => _x;

        public double Y => _y;

        public double Z => _z;

        public CalibrationAxis CalibrationAxis => _axis;

        public double Angle => _angle;

        public int Index => _index;

        /// <summary>
        /// Two points are equal when their Index matches, whatever their measurements, axis or
        /// angle; Calibration relies on this through List.Contains to keep one point per index.
        /// </summary>
        public bool Equals(CalibrationPoint other)
        {
            if (other == null)
            {
                return false;
            }

            return Index == other.Index;
        }
    }
}
