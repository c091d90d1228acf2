/*
 * Computes the hypotenuse length by dividing by the larger-magnitude input, so the squared ratio
 * never exceeds 1.
 */
using System;

namespace ZalriVia.Sensor.MathLibrary
{
    class Maths
    {

        /// <summary>
        /// sqrt(a^2 + b^2) without under/overflow.
        /// </summary>
        internal static double Hypot(double a, double b)
        {
            double r;
            if (Math.Abs(a) > Math.Abs(b))
            {
                r = b / a;
                r = Math.Abs(a) * Math.Sqrt(1 + r * r);
            }
            else if (b != 0)
            {
                r = a / b;
                r = Math.Abs(b) * Math.Sqrt(1 + r * r);
            }
            else
            {
                // Reached only when both inputs are zero, and it avoids a division by zero.
                r = 0.0;
            }

            return r;
        }
    }
}
