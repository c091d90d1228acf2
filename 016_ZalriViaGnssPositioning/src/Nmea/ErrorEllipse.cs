using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Ellipse representing the degree of error in the position accuracy.
    /// </summary>
    public readonly struct ErrorEllipse : IEquatable<ErrorEllipse>
    {
        internal ErrorEllipse(float semiMajorAxis, float semiMinorAxis, float orientation)
        {
            SemiMajorAxis = semiMajorAxis;
            SemiMinorAxis = semiMinorAxis;
            Orientation = orientation;
        }

        /// <summary>
        /// Semi major axis.
        /// </summary>
        public float SemiMajorAxis { get; }

        /// <summary>
        /// Semi minor axis.
        /// </summary>
        public float SemiMinorAxis { get; }

        /// <summary>
        /// Orientation image relative to North.
        /// </summary>
        public float Orientation { get; }

        /// <summary>
        /// Compares two instance.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>true if left is equal to right, false otherwise.</returns>
        public static bool operator ==(ErrorEllipse left, ErrorEllipse right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Compares two instance.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>true if left is not equal to right, false otherwise.</returns>
        public static bool operator !=(ErrorEllipse left, ErrorEllipse right)
        {
            return !left.Equals(right);
        }

        /// <inheritdoc/>
        public override string ToString()
        {
            // Defaults to three decimals in the invariant culture, so the text does not depend on
            // the thread's culture.
            return ToString("F3", CultureInfo.InvariantCulture);
        }

        /// <inheritdoc/>
        public string ToString(IFormatProvider provider)
        {
            return ToString("F3", provider);
        }

        /// <inheritdoc/>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.InvariantCulture);
        }

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider provider)
        {
            // Orientation is left out when NaN. Example with "F3": "a=1.500 m, b=0.750m,
            // ψ=45.000°".
            string str = "a=" + SemiMajorAxis.ToString(format, provider) + " m, b=" + SemiMinorAxis.ToString(format, provider) + "m";
            if (!float.IsNaN(Orientation))
            {
                str = str + ", ψ=" + Orientation.ToString(format, provider) + "°";
            }

            return str;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // A null or any other type returns false.
            if (!(obj is ErrorEllipse))
            {
                return false;
            }

            return Equals((ErrorEllipse)obj);
        }

        /// <inheritdoc />
        public bool Equals(ErrorEllipse other)
        {
            // float.Equals treats NaN as equal to NaN, so two ellipses with NaN orientation
            // compare equal, through == as well.
            if (SemiMajorAxis.Equals(other.SemiMajorAxis))
            {
                if (SemiMinorAxis.Equals(other.SemiMinorAxis))
                {
                    return Orientation.Equals(other.Orientation);
                }
            }

            return false;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // XOR is symmetric, so ellipses with their major and minor axes swapped share a hash.
            // Equals still tells them apart.
            return SemiMajorAxis.GetHashCode() ^ SemiMinorAxis.GetHashCode() ^ Orientation.GetHashCode();
        }
    }
}
