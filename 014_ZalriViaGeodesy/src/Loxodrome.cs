using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Represents a loxodrome, i.e. a three-dimensional line crossing all meridians under a given angle. In an ellipsoidal model of the geoid
	/// it is called a rhumb line.
	/// </summary>
	public sealed class Loxodrome : IFormattable, IEquatable<Loxodrome>
	{
		/// <summary>
		/// Backing field for <see cref="Length"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double length;

		/// <summary>
		/// Backing field for <see cref="Azimuth"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double azimuth;

		/// <summary>
		/// Backing field for <see cref="Elevation"/>.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double elevation;

		/// <summary>
		/// Initializes a new instance of the <see cref="Loxodrome"/> class.
		/// </summary>
		/// <param name="length">The length of the loxodrome.</param>
		/// <param name="azimuth">The azimuth of the loxodrome.</param>
		/// <param name="elevation">The elevation of the loxodrome.</param>
		internal Loxodrome(double length, double azimuth, double elevation)
		{
			this.length = length;
			this.azimuth = azimuth;
			this.elevation = elevation;
		}

		/// <summary>
		/// Gets the azimuth of the current <see cref="Loxodrome"/>.
		/// </summary>
		/// <returns>The azimuth of the current <see cref="Loxodrome"/>.</returns>
		public double Azimuth
		{
			get
			{
				return this.azimuth;
			}
		}

		/// <summary>
		/// Gets the length of the current <see cref="Loxodrome"/>.
		/// </summary>
		/// <returns>The length of the current <see cref="Loxodrome"/>, measured in meters.</returns>
		public double Length
		{
			get
			{
				return this.length;
			}
		}

		/// <summary>
		/// Gets the elevation of the current <see cref="Loxodrome"/>.
		/// </summary>
		/// <returns>The elevation of the current <see cref="Loxodrome"/>.</returns>
		public double Elevation
		{
			get
			{
				return this.elevation;
			}
		}

		/// <summary>
		/// Determines whether the values of the specified <see cref="Loxodrome"/> objects are equal to one another.
		/// </summary>
		/// <param name="left">The left <see cref="Loxodrome"/> object to compare.</param>
		/// <param name="right">The right <see cref="Loxodrome"/> object to compare.</param>
		/// <returns><see langword="true"/> if the parameters are the same or are <see langword="null"/>, or <see langword="false"/> if they are not the same.</returns>
		public static bool operator ==(Loxodrome left, Loxodrome right)
		{
			return left is null ? right is null : left.Equals(right);
		}

		/// <summary>
		/// Determines whether the values of the specified <see cref="Loxodrome"/> objects are not equal to one another.
		/// </summary>
		/// <param name="left">The left <see cref="Loxodrome"/> object to compare.</param>
		/// <param name="right">The right <see cref="Loxodrome"/> object to compare.</param>
		/// <returns><see langword="false"/> if the parameters are the same or are <see langword="null"/>, or <see langword="true"/> if they are not the same.</returns>
		public static bool operator !=(Loxodrome left, Loxodrome right)
		{
			return left is null ? !(right is null) : !left.Equals(right);
		}

		/// <summary>
		/// Tests whether the specified object is an instance of <see cref="Loxodrome"/> and the value of the current
		/// instance is equal to the value of the specified instance.
		/// </summary>
		/// <param name="obj">The object to compare.</param>
		/// <returns><see langword="true"/> if <paramref name="obj"/> is an instance of <see cref="Loxodrome"/> and the value of the current
		/// instance is equal to the value of the specified instance; otherwise <see langword="false"/>.</returns>
		public override bool Equals(object obj)
		{
			return !(obj is Loxodrome other) ? false : this.Equals(other);
		}

		/// <summary>
		/// Determines whether this <see cref="Loxodrome"/> is equal to the specified <see cref="Loxodrome"/>.
		/// </summary>
		/// <param name="other">The <see cref="Loxodrome"/> to compare this <see cref="Loxodrome"/> to.</param>
		/// <returns><see langword="true"/> if they are equal; otherwise, <see langword="false"/>.</returns>
		public bool Equals(Loxodrome other)
		{
			return other is not null 
				&& this.Length.Equals(other.Length)
				&& this.Azimuth.Equals(other.Azimuth)
				&& this.Elevation.Equals(other.Elevation);
		}

		/// <summary>
		/// Computes the hash code for this <see cref="Loxodrome"/>.
		/// </summary>
		/// <returns>A hash code based on all the record fields.</returns>
		public override int GetHashCode()
		{
			// XOR of the three component hashes keeps equal loxodromes hashing equally, since
			// Equals compares exactly these three values.
			return this.Length.GetHashCode() ^ this.Azimuth.GetHashCode() ^ this.Elevation.GetHashCode();
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Loxodrome"/> object in the default format.
		/// </summary>
		/// <returns>A <see cref="String"/> that represents the current <see cref="Loxodrome"/> object in the default format.</returns>
		public override string ToString()
		{
			return this.ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Loxodrome"/> object using the specified format.
		/// </summary>
		/// <param name="format">The pattern of the string representation.</param>
		/// <returns>A <see cref="String"/> that represents the current <see cref="Loxodrome"/> object.</returns>
		public string ToString(string format)
		{
			return this.ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Loxodrome"/> object with the specified format provider.
		/// </summary>
		/// <param name="formatProvider">An object that supplies format information about the <see cref="Loxodrome"/>.</param>
		/// <returns>A <see cref="String"/> that represents the current <see cref="Loxodrome"/> object.</returns>
		public string ToString(IFormatProvider formatProvider)
		{
			return this.ToString(string.Empty, formatProvider);
		}

		/// <summary>
		/// Returns a <see cref="String"/> that represents the current <see cref="Loxodrome"/> object in the specified format
		/// and with the specified format provider.
		/// </summary>
		/// <param name="format">The pattern of the string representation.</param>
		/// <param name="formatProvider">An object that supplies format information about the <see cref="Loxodrome"/>.</param>
		/// <returns>A <see cref="String"/> that represents the current <see cref="Loxodrome"/> object.</returns>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// Format loxodrome parameters.
			var lengthFormat = new AngleAndLengthFormatInfo(AngleUnit.Degree, LengthUnit.Meter, false, formatProvider is null || formatProvider is CultureInfo ? (CultureInfo)formatProvider : CultureInfo.CurrentCulture);
			// The caller's format is spliced between the fixed length and vector patterns, so a
			// format string changes only the middle of the output.
			return String.Format(lengthFormat, "{0:" + format + "}", this);
		}

		/// <summary>
		/// Allows the deconstruction of a composite parameter into its individual constituents, expressed explicitly as method parameters.
		/// </summary>
		/// <param name="length">The length of the loxodrome.</param>
		/// <param name="azimuth">The azimuth of the loxodrome.</param>
		/// <param name="elevation">The elevation of the loxodrome.</param>
		public void Deconstruct(out double length, out double azimuth, out double elevation)
		{
			length = this.Length;
			azimuth = this.Azimuth;
			elevation = this.Elevation;
		}

		/// <summary>
		/// Computes a <see cref="Loxodrome"/> between two <see cref="GeographicPoint"/>s on the specified ellipsoid.
		/// </summary>
		/// <param name="ellipsoid">The ellipsoid.</param>
		/// <param name="originGeographic">The origin <see cref="GeographicPoint"/>.</param>
		/// <param name="targetGeographic">The target <see cref="GeographicPoint"/>.</param>
		/// <returns>A vector representing the loxodrome <paramref name="originGeographic"/> to <paramref name="targetGeographic"/>.</returns>
		internal static Loxodrome ComputeLoxodrome(Ellipsoid ellipsoid, GeographicPoint originGeographic, GeographicPoint targetGeographic)
		{
			// The names are swapped against their points: latTo comes from the origin and latFrom
			// from the target; the difference below is therefore target minus origin.
			double latTo = ellipsoid.GetIsometricLatitude(originGeographic.Latitude);
			double latFrom = ellipsoid.GetIsometricLatitude(targetGeographic.Latitude);
			double deltaLongitude = targetGeographic.Longitude - originGeographic.Longitude;

			// Adjust deltaLongitude, so that it doesn't exceed 180° in absolute value.
			if (Math.Abs(deltaLongitude) > Math.PI)
			{
				// Example: a longitude difference of 350° becomes -10°, so the line takes the
				// short way across the antimeridian.
				deltaLongitude -= Math.Sign(deltaLongitude) * 2 * Math.PI;
			}

			// Atan2 of longitude difference over isometric latitude difference is the constant
			// bearing of a rhumb line, measured from north towards east.
			double azimuth = Math.Atan2(deltaLongitude, latFrom - latTo);

			// Make sure that azimuth is positive.
			if (azimuth < 0)
			{
				// Atan2 returns values in (-π, π]; adding 2π maps the bearing into [0, 2π).
				azimuth += 2 * Math.PI;
			}

			// Meridional distance.
			var length = Math.Abs(targetGeographic.Latitude - originGeographic.Latitude) < 1e-10
				         	? Math.Abs(ellipsoid.SemiMajorAxis * Math.Cos(originGeographic.Latitude) * deltaLongitude / Math.Sqrt(1 - ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(originGeographic.Latitude), 2)))
				         	: (ellipsoid.GetMeridionalLengthFromEquator(targetGeographic.Latitude) - ellipsoid.GetMeridionalLengthFromEquator(originGeographic.Latitude)) / Math.Cos(azimuth);

			// NaN altitude leaves deltaAltitude NaN, so length stays horizontal and elevation
			// below comes out NaN.
			var deltaAltitude = targetGeographic.Altitude - originGeographic.Altitude;
			if (!Double.IsNaN(deltaAltitude))
			{
				// Account for target altitude also.
				length = Math.Sqrt(Math.Pow(length, 2) + Math.Pow(deltaAltitude, 2));
			}

			// Identical points give zero length and zero altitude difference, so this divides 0 by
			// 0 and elevation is NaN.
			double elevation = Math.Asin(deltaAltitude / length);

			// Done. Create and return vector.
			var loxodrome = new Loxodrome(length, azimuth, elevation);
			return loxodrome;
		}

		/// <summary>
		/// Computes a <see cref="Loxodrome"/> between two <see cref="GeographicPoint"/>s.
		/// </summary>
		/// <param name="ellipsoid">The ellipsoid.</param>
		/// <param name="originGeographic">The origin <see cref="GeographicPoint"/>.</param>
		/// <param name="targetGeographic">The target <see cref="GeographicPoint"/>.</param>
		/// <returns>A vector representing the loxodrome <paramref name="originGeographic"/> to <paramref name="targetGeographic"/>, or <see langword="null"/>
		/// if a latitude or longitude is not defined.</returns>
		internal static Loxodrome GetLoxodrome(Ellipsoid ellipsoid, GeographicPoint originGeographic, GeographicPoint targetGeographic)
		{
			// At least one NaN within coordinates? Yay... undefined.
			// Seriously though, if any coordinates are NaN for an ellipsoidal (i.e. three-dimensional) loxodrome, trouble ahead.
			if (Double.IsNaN(originGeographic.Latitude) || Double.IsNaN(originGeographic.Longitude) || Double.IsNaN(targetGeographic.Latitude) || Double.IsNaN(targetGeographic.Longitude))
			{
				// Without both horizontal positions neither bearing nor length can be formed, so
				// null is returned instead of a loxodrome full of NaN.
				return null;
			}

			// Ellipsoidal height not provided?
			if (Double.IsNaN(originGeographic.Altitude) || Double.IsNaN(targetGeographic.Altitude))
			{
				// Then do a loxodrome on an ellipsoid fixed at ellipsoidal height zero.
				return ComputeLoxodrome(ellipsoid, originGeographic, targetGeographic);
			}

			// Height is provided for both points and we'll compute the radius of the ellipsoid as an averaged value
			// depending on the ellipsoidal radius at origin, target and mean latitude. Spherical approximation is used at this stage
			// for calculating R(latitude).
			double orthogonalRadius = ellipsoid.SemiMajorAxis;
			// Averaging the two heights gives one ellipsoid for the whole line; example: heights
			// 100 m and 300 m give a mean of 200 m.
			double mean = (originGeographic.Altitude + targetGeographic.Altitude) * 0.5;
			double latitude = (originGeographic.Latitude + targetGeographic.Latitude) * 0.5;
			// The enlarged semi-major axis keeps the inverse flattening, so the new ellipsoid has
			// the same shape and just grows by roughly the mean height.
			var ellipsoid2 = new Ellipsoid(new EllipsoidParameters((Length)(orthogonalRadius + mean * (1 + ellipsoid.Flattening * Math.Sin(latitude))), ellipsoid.InverseFlattening, String.Empty));
			return ComputeLoxodrome(ellipsoid2, originGeographic, targetGeographic);
		}
	}
}
