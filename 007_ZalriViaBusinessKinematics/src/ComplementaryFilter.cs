using System;

namespace ZalriVia.Business.Kinematics
{
    /// <summary>
    /// Blends an absolute angle with a gyro-integrated angle in radians; the state persists between
    /// calls, so use one instance per axis.
    /// </summary>
    public class ComplementaryFilter
    {
        private double _θ;

        public ComplementaryFilter(double α, double dt)
        {
            this.α = α;
            this.dt = dt;
        }
        public double α { get; set; }
        public double dt { get; set; }

        public double CalculateAngleStep(double θa, double ω)
        {
            //Check if the calculated angle is 270 degrees or more larger than the last angle calculation, this will remove the jump from 0 to 360 degrees (remember that this function also inputs negative angles)
            if (Math.Abs(_θ - θa) >= 3 * Math.PI / 2)
            {
                if (θa > _θ)
                {
                    _θ += 2 * Math.PI;
                }
                else
                {
                    _θ -= 2 * Math.PI;
                }
            }
            // Converts the gyro rate from degrees to radians before the dt integration.
            double ωdt = ω * Math.PI / 180;

            if (double.IsNaN(_θ))
                _θ = 0;

            // With α = 0.98, 98% of the result follows the gyro-propagated previous angle and 2%
            // follows θa.
            _θ = (1 - α) * θa + α * (_θ + dt * ωdt);
            return _θ;
        }
    }
}
