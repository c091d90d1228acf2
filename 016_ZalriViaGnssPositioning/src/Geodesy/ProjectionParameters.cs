using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Runtime.InteropServices;

namespace ZalriVia.GnssPositioning.Geodesy
{
    /// <summary>
    /// Defines the parameters of a map projection: natural origin, scale factor (µ) and offset.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1036:OverrideMethodsOnComparableTypes", Justification = "ProjectionParameters.Equals CompareTo are explicit.")]
    [Serializable, StructLayout(LayoutKind.Sequential)]
    public struct ProjectionParameters : IEquatable<ProjectionParameters>
    {
        #region Internal Constructors

        /// <summary>
        /// The values are stored as given, with no range check on the scale factor and no
        /// normalisation of the origin or offset.
        /// </summary>
        internal ProjectionParameters(CoordinatesGeodetic naturalOrigin, double scaleFactor, CoordinatesTopocentric offset)
        {
            this.naturalOrigin = naturalOrigin;
            this.scaleFactor = scaleFactor;
            this.offset = offset;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the intersection of the central meridian and equator of the <see cref="ReferenceEllipsoid"/>.
        /// </summary>
        /// <value>The intersection of the central meridian and equator.</value>
        public CoordinatesGeodetic NaturalOrigin
        {
            get
            {
                return naturalOrigin;
            }
        }

        /// <summary>
        /// Gets the fixed scale factor (µ) of distortion at the central meridian of the projected zone.
        /// </summary>
        /// <value>The fixed scale factor (µ) of distortion at the central meridian.</value>
        /// <remarks>
        /// The scale factor (µ) used for conformal projections, as defined by US Defence Mapping Agency). 
        /// The factor is 1.0 for tangential cylindrical projections only.
        /// </remarks>
        public double ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
        }

        /// <summary>
        /// Gets the false easting and false northing to avoid negative coordinate values.
        /// </summary>
        /// <value>The false easting and false northing to avoid negative coordinate values.</value>
        /// <remarks>
        /// Eastings are to the east (+ve) and west (-ve) of the central meridian, starting equator. 
        /// Northings are to the north (+ve) and south (-ve) of the equator, starting central meridian. 
        /// Eastings and Northings are specified in metres.
        /// </remarks>
        public CoordinatesTopocentric Offset
        {
            get
            {
                return offset;
            }
        }

        #endregion

        #region Public Static Operators and Methods

        /// <summary>
        /// Indicates whether a <see cref="ProjectionParameters"/> is equal to another <see cref="ProjectionParameters"/>.
        /// </summary>
        /// <param name="left">The <see cref="ProjectionParameters"/> to compare for equality.</param>
        /// <param name="right">The <see cref="ProjectionParameters"/> to compare for equality.</param>
        /// <returns>true if the <paramref name="left"/> parameter equals the <paramref name="right"/> parameter; otherwise, false.</returns>
        public static bool operator ==(ProjectionParameters left, ProjectionParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether a <see cref="ProjectionParameters"/> is not equal to another <see cref="ProjectionParameters"/>.
        /// </summary>
        /// <param name="left">The <see cref="ProjectionParameters"/> to compare for inequality.</param>
        /// <param name="right">The <see cref="ProjectionParameters"/> to compare for inequality.</param>
        /// <returns>true if the <paramref name="left"/> parameter does not equal the <paramref name="right"/> parameter; otherwise, false.</returns>
        public static bool operator !=(ProjectionParameters left, ProjectionParameters right)
        {
            return !left.Equals(right);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>
        /// <c>true</c> if <paramref name="obj"/> is <see cref="ProjectionParameters"/> and it has the same value as this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A boxed value of another type, or null, returns false here, so the cast below only
            // ever sees a ProjectionParameters.
            if (!(obj is ProjectionParameters))
            {
                return false;
            }

            return Equals((ProjectionParameters)obj);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.</returns>
        public bool Equals(ProjectionParameters other)
        {
            // The scale factor is compared exactly as a double. A value of 0.9996 reached by a
            // different calculation may differ in its last bit and make the parameters unequal.
            // Origin and offset equality rest on the == operators of their own types.
            return naturalOrigin == other.naturalOrigin && scaleFactor == other.scaleFactor && offset == other.offset;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // XOR of the same three members Equals compares, so equal parameters hash alike as
            // long as each member's hash agrees with its own ==.
            return naturalOrigin.GetHashCode() ^ scaleFactor.GetHashCode() ^ offset.GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // An empty format makes the double parts use the general "G" form.
            return ToString(string.Empty, null);
        }

        /// <summary>
        /// Converts the string representation of the <see cref="ProjectionParameters"/> to its equivalent string representation.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <returns>A string that contains the <see cref="ProjectionParameters"/> in the specified format.</returns>
        public string ToString(string format)
        {
            return ToString(format, null);
        }

        /// <summary>
        /// Converts the string representation of the <see cref="ProjectionParameters"/> to its equivalent string representation.
        /// </summary>
        /// <remarks>
        /// The text returned by the variation of this method that takes no parameters is equivalent to the string returned by the
        /// <see cref="ToString(string, IFormatProvider)"/> variation of the method with the format parameter set to <see cref="string.Empty"/>
        /// and the <paramref name="provider"/> parameter set to <c>null</c>.
        /// </remarks>        
        /// <param name="provider">The format provider to use when formatting the function. -or- null to obtain the format information from the current locale setting.</param>
        /// <returns>A string that contains the <see cref="ProjectionParameters"/> in the specified format.</returns>
        public string ToString(IFormatProvider provider)
        {
            return ToString(string.Empty, provider);
        }

        /// <summary>
        /// Converts the string representation of the <see cref="ProjectionParameters"/> to its equivalent string representation.
        /// </summary>
        /// <param name="format">A numeric format string.</param>
        /// <param name="provider">The format provider to use when formatting the natural origin. -or- null to obtain the format information from the current locale setting.</param>
        /// <returns>A string that contains the <see cref="ProjectionParameters"/> in the specified format.</returns>
        public string ToString(string format, IFormatProvider provider)
        {
            // The scale factor prints in parts per million of the whole value: 0.9996 times
            // 1,000,000 gives 999600 ppm. The provider reaches only the natural origin. The scale
            // factor and offset always use the invariant culture and ignore the provider, while
            // the format applies to them but not to the origin.
            return naturalOrigin.ToString(provider) + " µ=" + (scaleFactor * 1000000).ToString(format, CultureInfo.InvariantCulture) + " ppm " + offset.ToString(format, CultureInfo.InvariantCulture) + " m";
        }
        #endregion
        #region Private Fields

        private CoordinatesGeodetic naturalOrigin;
        private double scaleFactor;
        private CoordinatesTopocentric offset;
        #endregion
    }
}
