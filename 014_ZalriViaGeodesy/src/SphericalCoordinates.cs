using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents a <see cref="Length"/> with the <see cref="Angle"/>s of <see cref="Elevation"/> and <see cref="Azimuth"/>,
    /// referred as spherical coordinates.
    /// </summary>
    public sealed class SphericalCoordinates : IFormattable, IEquatable<SphericalCoordinates>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double azimuth;
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double elevation;
    
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double radius;

        public SphericalCoordinates(Length radius, Angle elevation, Angle azimuth)
        {
            // Only the raw double values are kept. The explicit casts fix their units, and the
            // unit types themselves are not stored.
            double r = (double)radius;
            double e = (double)elevation;
            double a = (double)azimuth;
    
            this.radius = r;
            this.elevation = e;
            this.azimuth = a;
        }

        /// <summary>
        /// Gets the <see cref="Angle"/> representing the azimuth.
        /// </summary>
        public double Azimuth
        {
            get
            {
                // This copies only the reference, because this is a class; the copy does not guard
                // against anything.
                var self = this;
                return self.azimuth;
            }
        }

        /// <summary>
        /// Gets the <see cref="Angle"/> representing the elevation.
        /// </summary>
        public double Elevation
        {
            get
            {
                var self = this;
                return self.elevation;
            }
        }
    
        /// <summary>
        /// Gets the <see cref="Length"/>.
        /// </summary>
        public double Radius
        {
            get
            {
                var self = this;
                return self.radius;
            }
        }
    
        /// <summary>
        /// A null left operand equals only a null right operand, so null == null gives true here.
        /// </summary>
        public static bool operator ==(SphericalCoordinates left, SphericalCoordinates right) => (object)left == null ? (object)right == null : left.Equals(right);

        public static bool operator !=(SphericalCoordinates left, SphericalCoordinates right) => !(left == right);

        public override bool Equals(object obj)
        {
            return obj is SphericalCoordinates other && Equals(other);
        }
    
        /// <summary>
        /// The fields are compared exactly as doubles, with no tolerance, so two coordinates for
        /// the same direction written as different angle values compare unequal.
        /// </summary>
        public bool Equals(SphericalCoordinates other) => (object)other != null && Azimuth.Equals(other.Azimuth) && Elevation.Equals(other.Elevation) && Radius.Equals(other.Radius);
    
        public override int GetHashCode()
        {
            double azimuth = Azimuth;
            double elevation = Elevation;
            double radius = Radius;
            // XOR is symmetric, so coordinates with the same three values in swapped roles get the
            // same hash code. This is allowed for a hash, but such values collide.
            return azimuth.GetHashCode() ^ elevation.GetHashCode() ^ radius.GetHashCode();
        }
    
        /// <summary>
        /// Returns the string representation of this instance.
        /// </summary>
        /// <returns>A <see cref="String"/> representing the coordinates of this instance.</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);
    
        /// <summary>
        /// Converts the current coordinates to their equivalent string representation.
        /// </summary>
        /// <param name="format">A standard numeric format string.</param>
        /// <returns>The string representation of the value of the current instance.</returns>
        /// <exception cref="FormatException">
        /// The <paramref name="format"/> is not a valid standard numeric format string.
        /// </exception>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);
    
        /// <summary>
        /// Converts the current coordinates to their equivalent string representation.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of the current instance.</returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);
    
        /// <summary>
        /// Converts the current coordinates to their equivalent string representation using the specified format and culture-specific 
        /// formatting information.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of the current instance.</returns>
        /// <exception cref="FormatException"><paramref name="format"/> contains an unknown value.</exception>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The output is always in decimal degrees and meters, whatever units the constructor
            // was given.
            const AngleUnit angleUnit = AngleUnit.Degree;
            const LengthUnit lengthUnit = LengthUnit.Meter;

            // As in the other formatters, the provider is cast to CultureInfo, so a provider of
            // any other kind throws InvalidCastException.
            var info = new AngleAndLengthFormatInfo(angleUnit, lengthUnit, fraction: false, culture: (CultureInfo)formatProvider);
            // The whole instance is passed as the argument, so it is the custom formatter that
            // lays out the three values.
            string strCoord = string.Format(info, string.Concat("{0:", format, "}"), this);
            return strCoord;
        }

        /// <summary>
        /// This two-value form leaves out the elevation. Use it only where the elevation is not
        /// needed.
        /// </summary>
        public void Deconstruct(out double radius, out double azimuth)
        {
	        double r = Radius;
	        double a = Azimuth;
	
	        radius = r;
	        azimuth = a;
        }
	
        public void Deconstruct(out double radius, out double elevation, out double azimuth)
        {
            double r = Radius;
            double e = Elevation;
            double a = Azimuth;

            radius = r;
            elevation = e;
            azimuth = a;
        }
    }
}
