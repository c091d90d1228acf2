using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Represents attitude.
    /// </summary>
    public struct AttitudeEuler : IEquatable<AttitudeEuler>, IFormattable
    {
        private float heading;
        private float roll;
        private float pitch;
        /// <summary>
        /// Stored but never used in formatting or equality.
        /// </summary>
        private string rateUnit;

        /// <summary>
        /// Initializes a new instance of the <see cref="AttitudeEuler"/> structure.
        /// </summary>
        /// <param name="heading">The heading.</param>
        /// <param name="roll">The roll.</param>
        /// <param name="pitch">The pitch.</param>
        internal AttitudeEuler(float heading, float roll, float pitch)
            : this(heading, roll, pitch, string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AttitudeEuler" /> structure.
        /// </summary>
        /// <param name="heading">The heading.</param>
        /// <param name="roll">The roll.</param>
        /// <param name="pitch">The pitch.</param>
        /// <param name="rateUnit">The rate unit.</param>
        internal AttitudeEuler(float heading, float roll, float pitch, string rateUnit)
        {
            this.heading = heading;
            this.roll = roll;
            this.pitch = pitch;
            this.rateUnit = rateUnit;
        }

        /// <summary>
        /// Gets the heading.
        /// </summary>
        /// <value>
        /// The heading.
        /// </value>
        public float Heading => heading;

        /// <summary>
        /// Gets the roll.
        /// </summary>
        /// <value>
        /// The roll.
        /// </value>
        public float Roll => roll;

        /// <summary>
        /// Gets the pitch.
        /// </summary>
        /// <value>
        /// The pitch.
        /// </value>
        public float Pitch => pitch;

        /// <summary>
        /// Determines whether specified attitude are equal.
        /// </summary>
        /// <remarks>
        /// This members of the attitudes are compared with floating point equality.
        /// Use approximate calculations when attitude values are compared with accurracy
        /// better than 0.001 degree.
        /// </remarks>
        /// <param name="left">The left hand side attitude.</param>
        /// <param name="right">The right hand side attitude.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(AttitudeEuler left, AttitudeEuler right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether specified attitudes are different.
        /// </summary>
        /// <remarks>
        /// This members of the attitudes are compared with floating point equality.
        /// Use approximate calculations when attitude values are compared with accurracy
        /// better than 0.001 degree.
        /// </remarks>
        /// <param name="left">The left hand side attitude.</param>
        /// <param name="right">The right hand side attitude.</param>
        /// <returns>
        /// <c>true</c> if the specified object is different from the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(AttitudeEuler left, AttitudeEuler right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <remarks>
        /// This members of the attitudes are compared with floating point equality.
        /// Use approximate calculations when attitude values are compared with accurracy
        /// better than 0.001 degree.
        /// </remarks>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is AttitudeEuler))
            {
                return false;
            }

            return this.Equals((AttitudeEuler)obj);
        }

        /// <summary>
        /// Determines whether the specified attitude is equal to this instance.
        /// </summary>
        /// <remarks>
        /// This members of the attitudes are compared with floating point equality.
        /// </remarks>
        /// <param name="other">The attitude to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified attitude is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(AttitudeEuler other)
        {
            // Exact float comparison, so NaN components never compare equal, not even to
            // themselves.
            return this.heading == other.heading && this.roll == other.roll && this.pitch == other.pitch;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <remarks>
        /// This members of the attitudes are compared with floating point equality.
        /// Use approximate calculations when attitude values are compared with accurracy
        /// better than 0.001 degree.
        /// </remarks>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            return this.heading.GetHashCode() ^ this.roll.GetHashCode() ^ this.pitch.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            return ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a <see cref="string" /> that represents the current <see cref="object" />.
        /// </summary>
        /// <param name="formatProvider">A format specifier.</param>
        /// <returns>
        /// A <see cref="string" /> that represents the current <see cref="object" />.
        /// </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Returns a <see cref="string"/> representation of the <see cref="AttitudeEuler"/> object.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider for presenting decimals.</param>
        /// <returns>
        /// A string representation of the current object's value.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A provider that is not a CultureInfo becomes null here, which means float formatting
            // falls back to the current culture.
            CultureInfo formatCultureInfo = formatProvider as CultureInfo;

            // A NaN heading means there is no attitude, so the output is empty even when roll or
            // pitch are set.
            if (float.IsNaN(heading))
            {
                return string.Empty;
            }

            string headingString = heading.ToString("F3", formatCultureInfo) + '°';
            string rollString = string.Empty;
            if (!float.IsNaN(roll))
            {
                // The separator is appended to the preceding part only when the next part exists,
                // so a NaN roll or pitch leaves no trailing space.
                headingString += ' ';
                rollString = roll.ToString("F3", formatCultureInfo) + '°';
            }

            string pitchString = string.Empty;
            if (!float.IsNaN(pitch))
            {
                // If roll is NaN but pitch is not, the space goes after the heading's own space,
                // giving two spaces.
                rollString += ' ';
                pitchString = pitch.ToString("F3", formatCultureInfo) + '°';
            }

            return (headingString + rollString) + pitchString;
        }
    }
}
