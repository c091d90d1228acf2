namespace ZalriVia.MachineSensors.AngleSensors
{
    using System;

    /// <summary>
    /// Calibration point structure.
    /// </summary>
    public class CalibrationPoint : IEquatable<CalibrationPoint>
    {
        /// <summary>
        /// All fields are readonly and set only in the constructor, so a point never changes after
        /// it is created.
        /// </summary>
        private readonly double x;

        private readonly double y;

        private readonly double z;

        private readonly CalibrationAxis axis;

        private readonly double angle;

        private readonly int index;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationPoint"/> class.
        /// </summary>
        /// <param name="x">X-component of the calibrated point.</param>
        /// <param name="y">Y-component of the calibrated point.</param>
        /// <param name="z">Z-component of the calibrated point.</param>
        /// <param name="axis">Sensor axis.</param>
        /// <param name="angle">Angle value.</param>
        /// <param name="index">Calibration point sequential index.</param>
        public CalibrationPoint(double x, double y, double z, CalibrationAxis axis, double angle, int index)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.axis = axis;
            this.angle = angle;
            this.index = index;
        }

        /// <summary>
        /// Gets X-component of the calibration point.
        /// </summary>
        public double X => x;

        /// <summary>
        /// Gets Y-component of the calibration point.
        /// </summary>
        public double Y => y;

        /// <summary>
        /// Gets Z-component of the calibration point.
        /// </summary>
        public double Z => z;

        /// <summary>
        /// Gets type of the calibrated sensor.
        /// </summary>
        public CalibrationAxis CalibrationAxis => axis;

        /// <summary>
        /// Gets angle calibration value.
        /// </summary>
        public double Angle => angle;

        /// <summary>
        /// Gets calibration point index.
        /// </summary>
        public int Index => index;

        /// <inheritdoc/>
        public bool Equals(CalibrationPoint other)
        {
            // A null argument is never equal; this is a plain reference check because no ==
            // operator is defined here.
            if (other == null)
            {
                return false;
            }

            // Equality rests on Index alone, so two points with the same index but different
            // coordinates, axis or angle count as equal.
            return Index == other.Index;
        }

        /// <inheritdoc/>
        public override bool Equals(object obj)
        {
            return Equals(obj as CalibrationPoint);
        }

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            return Index.GetHashCode();
        }
    }
}
