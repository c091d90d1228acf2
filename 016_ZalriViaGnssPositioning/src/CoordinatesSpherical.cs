using System;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    ///     Represents spherical coordinates in three-dimensional space.
    /// </summary>
    public struct CoordinatesSpherical : ICoordinates, IEquatable<CoordinatesSpherical>, IFormattable
    {
        #region Fields (3)

        private double azimuth;
        private double elevation;
        private double radius;
        
        #endregion Fields

        #region Constructors (1)

        /// <summary>
        ///     Initializes a new instance of the <see cref="CoordinatesSpherical"/> structure.
        /// </summary>
        /// <param name="azimuth"> The azimuth angle. </param>
        /// <param name="elevation"> The elevation angle. </param>
        /// <param name="radius"> The radius vector. </param>
        public CoordinatesSpherical(double azimuth, double elevation, double radius)
        {
            this.azimuth = azimuth;
            this.elevation = elevation;
            this.radius = radius;
        }

        #endregion Constructors

        #region Properties (3)

        /// <summary>
        ///     Gets the azimuth angle of the object's spherical coordinate system.
        /// </summary>
        public double Azimuth
        {
            get
            {
                return azimuth;
            }
        }

        /// <summary>
        ///     Gets the elevation angle of the object's spherical coordinate system.
        /// </summary>
        public double Elevation
        {
            get
            {
                return elevation;
            }
        }

        /// <summary>
        ///     Gets the radial distance from the origin to the object's azimuth plane.
        /// </summary>
        public double Radius
        {
            get
            {
                return radius;
            }
        }
        
        #endregion Properties

        #region Operators (2)

        /// <summary>
        ///     The operator for equality.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are equal; otherwise, <c>false</c> . </returns>
        public static bool operator ==(CoordinatesSpherical left, CoordinatesSpherical right)
        {
            return left.Equals(right);
        }

        /// <summary>
        ///     The operator for inequality.
        /// </summary>
        /// <param name="left"> The left hand side parameter. </param>
        /// <param name="right"> The right hand side parameter. </param>
        /// <returns> <c>true</c> if the parameters are not equal; otherwise, <c>false</c> . </returns>
        public static bool operator !=(CoordinatesSpherical left, CoordinatesSpherical right)
        {
            return !left.Equals(right);
        }
        
        #endregion Operators

        #region Methods (7)

        /// <summary>
        ///     Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other"> An object to compare with this object. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="other"/> parameter; otherwise, <c>false</c> . </returns>
        public bool Equals(CoordinatesSpherical other)
        {
            return azimuth == other.azimuth &&
                   elevation.Equals(other.elevation) &&
                   radius == other.radius;
        }

        /// <summary>
        ///     Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj"> Another object to compare to. </param>
        /// <returns> <c>true</c> if the current object is equal to the <paramref name="obj"/> parameter; otherwise, <c>false</c> . </returns>
        public override bool Equals(object obj)
        {
            return obj is CoordinatesSpherical && Equals((CoordinatesSpherical)obj);
        }

        /// <summary>
        ///     Returns the hash code for this instance.
        /// </summary>
        /// <returns> A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            return azimuth.GetHashCode()
                ^ elevation.GetHashCode()
                ^ radius.GetHashCode();
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <returns> A string representation of the value of this instance. </returns>
        public override string ToString()
        {
            // Without an explicit format the radius and both angles are shown with three decimals,
            // using the current culture.
            return ToString("F3", null);
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <returns> A string representation of the value of this instance. </returns>
        public string ToString(string format)
        {
            return ToString(format, null);
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <param name="formatProvider"> Culture specific format information. </param>
        /// <returns> A string representation of the value of this instance. </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            // This overload fixes the format at "F3" and only lets the culture vary.
            return ToString("F3", formatProvider);
        }

        /// <summary>
        ///     Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="formatProvider">Culture specific format information.</param>
        /// <returns>A string representation of the value of this instance.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A NaN elevation marks a two-dimensional value, so the elevation angle is left out of
            // the text instead of printing NaN degrees.
            if (double.IsNaN(elevation))
            {
                // Angles are held in radians and shown in degrees; an azimuth of π/2 prints as
                // 90.000°.
                return "r=" + radius.ToString(format, formatProvider) +
                   " φ=" + ((azimuth * 180d / Math.PI).ToString(format, formatProvider)) + "°";
            }

            return "r=" + radius.ToString(format, formatProvider) +
                   " θ=" + ((elevation * 180d / Math.PI).ToString(format, formatProvider)) + "°" +
                   " φ=" + ((azimuth * 180d / Math.PI).ToString(format, formatProvider)) + "°";
        }
        #endregion Methods
    }
}
