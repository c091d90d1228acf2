using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Geodesic between two loosely defined geographic points. It is distance of the path connecting the points along
	/// the ellipsoid surface.
	/// </summary>
	public sealed class Geodesic : IFormattable, IEquatable<Geodesic>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double azimuth;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double length;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double reverseAzimuth;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double elevation;

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="length">Length of the arc.</param>
		/// <param name="azimuth">Azimuth of the direct course.</param>
		/// <param name="reverseAzimuth">Azimuth of the reverse course.</param>
		/// <param name="elevation">Angle of elevation.</param>
		internal Geodesic(double length, double azimuth, double reverseAzimuth, double elevation)
		{
			this.length = length;
			this.azimuth = azimuth;
			this.reverseAzimuth = reverseAzimuth;
			this.elevation = elevation;
		}

		/// <summary>
		/// Gets azimuth of the direct course.
		/// </summary>
		public double Azimuth
		{
			get { return this.azimuth; }
		}

		/// <summary>
		/// Gets length of the arc.
		/// </summary>
		public double Length
		{
			get { return this.length; }
		}

		/// <summary>
		/// Gets azimuth of the reverse course.
		/// </summary>
		public double ReverseAzimuth
		{
			get { return this.reverseAzimuth; }
		}

		/// <summary>
		/// Gets angle of elevation.
		/// </summary>
		public double Elevation
		{
			get { return this.elevation; }
		}

		/// <summary>
		/// Determines whether one specified <see cref="T:ZalriVia.Geodesy.Geodesic"></see> object is equal to another
		/// <see cref="T:ZalriVia.Geodesy.Geodesic"></see> object.
		/// </summary>
		/// <param name="left">The Geodesic to compare to right the Geodesic using the equal sign operator.</param>
		/// <param name="right">The Geodesic to compare to left the Geodesic using the equal sign operator.</param>
		/// <returns>
		/// true if left and right are equal; otherwise, false.
		/// </returns>
		public static bool operator ==(Geodesic left, Geodesic right)
		{
			if (ReferenceEquals(left, null))
			{
				return ReferenceEquals(right, null);
			}

			return left.Equals(right);
		}

		/// <summary>
		/// Determines whether one specified <see cref="T:ZalriVia.Geodesy.Geodesic"></see> object is not equal to another
		/// <see cref="T:ZalriVia.Geodesy.Geodesic"></see> object.
		/// </summary>
		/// <param name="left">The Geodesic to compare to right the Geodesic using the not equal sign operator.</param>
		/// <param name="right">The Geodesic to compare to left the Geodesic using the not equal sign operator.</param>
		/// <returns>
		/// true if left and right are not equal; otherwise, false.
		/// </returns>
		public static bool operator !=(Geodesic left, Geodesic right)
		{
			if (ReferenceEquals(left, null))
			{
				return !ReferenceEquals(right, null);
			}

			return !left.Equals(right);
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"></see> is equal to the current
		/// <see cref="T:System.Object"></see>.
		/// </summary>
		/// <param name="obj">Object to compare to the current Geodesic.</param>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"></see> is equal to the current
		/// <see cref="T:System.Object"></see>; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			var other = obj as Geodesic;
			if (ReferenceEquals(other, null))
			{
				return false;
			}

			return Equals(other);
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:ZalriVia.Geodesy.Geodesic"></see> is equal to the current
		/// <see cref="T:ZalriVia.Geodesy.Geodesic"></see>.
		/// </summary>
		/// <param name="other">
		/// Geodesic to compare to the current <see cref="T:ZalriVia.Geodesy.Geodesic"></see>.
		/// </param>
		/// <returns>
		/// true if the obj parameter is equal to the current <see cref="T:ZalriVia.Geodesy.Geodesic"></see>; otherwise,
		/// false.
		/// </returns>
		public bool Equals(Geodesic other)
		{
			if (!ReferenceEquals(other, null))
			{
				// Elevation is not compared, yet it is mixed into GetHashCode; objects equal here
				// may therefore differ in hash code.
				if (Azimuth.Equals(other.Azimuth) && Length.Equals(other.Length))
				{
					return ReverseAzimuth.Equals(other.ReverseAzimuth);
				}

				return false;
			}

			return false;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current Geodesic.
		/// </returns>
		public override int GetHashCode()
		{
			return Azimuth.GetHashCode() ^ Length.GetHashCode() ^ ReverseAzimuth.GetHashCode() ^ Elevation.GetHashCode();
		}

		/// <summary>
		/// Returns string representation of the geodesic using the current culture.
		/// </summary>
		/// <returns>
		/// String representation of the geodesic.
		/// </returns>
		public override string ToString()
		{
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Converts the value of the current Geodesic object to its equivalent string representation using the specified
		/// format.
		/// </summary>
		/// <param name="format">String specifying the elements to format.</param>
		/// <returns>
		/// A string representation of the value of the current Geodesic object, which appears in the formatted form
		/// indicated by the format parameter.
		/// </returns>
		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// Returns string representation of the geodesic using the specified culture-specific
		/// formatting information.
		/// </summary>
		/// <param name="formatProvider">IFormatProvider containing culture-specific formatting information.</param>
		/// <returns>
		/// String representation of the Geodesic
		/// </returns>
		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		/// <summary>
		/// Returns string representation of the geodesic using the specified format and culture-specific format
		/// information.
		/// </summary>
		/// <param name="format">String containing format specifier for angular coordinates and length.</param>
		/// <param name="formatProvider">IFormatProvider containing culture-specific formatting information.</param>
		/// <returns>
		/// String representation of the Geodesic
		/// </returns>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			// The provider is cast to CultureInfo, so any other IFormatProvider throws
			// InvalidCastException; angles print in degrees and length in metres.
			var formatInfo = new AngleAndLengthFormatInfo(AngleUnit.Degree, LengthUnit.Meter, false, (CultureInfo)formatProvider);
			// The geodesic itself is the only argument, wrapped in a format item built around the
			// caller's format string, so formatting is resolved by the format info object.
			return string.Format(formatInfo, d.gk(-88285958) + format + d.gk(-88285968), this);
		}

		/// <summary>
		/// Deconstructs the geodesic into four parts.
		/// </summary>
		/// <param name="length">Length of the arc.</param>
		/// <param name="azimuth">Azimuth of the direct course.</param>
		/// <param name="reverseAzimuth">Azimuth of the reverse course.</param>
		/// <param name="elevation">Angle of elevation.</param>
		public void Deconstruct(out double length, out double azimuth, out double reverseAzimuth, out double elevation)
		{
			length = Length;
			azimuth = Azimuth;
			reverseAzimuth = ReverseAzimuth;
			elevation = Elevation;
		}

		internal static Geodesic CalculateInverse(Ellipsoid e, GeographicPoint from, GeographicPoint to)
		{
			var deltaLambda = to.Longitude - from.Longitude;

			var phi1 = e.GetParametricLatitude(from.Latitude);
			var phi2 = e.GetParametricLatitude(to.Latitude);

			var sinPhi1 = Math.Sin(phi1);
			var cosPhi1 = Math.Cos(phi1);
			var sinPhi2 = Math.Sin(phi2);
			var cosPhi2 = Math.Cos(phi2);

			var sinPhi1SinPhi2 = sinPhi1 * sinPhi2;
			var cosPhi1SinPhi2 = cosPhi1 * sinPhi2;
			var sinPhi1CosPhi2 = sinPhi1 * cosPhi2;
			var cosPhi1CosPhi2 = cosPhi1 * cosPhi2;

			double lambdaPrime = deltaLambda;
			double coeffA = 0d;
			double sigma = 0d;
			double deltaSigma = 0d;
			bool converged = false;
			// Solves longitude on the auxiliary sphere iteratively, starting from the geographic
			// longitude difference, for at most ten passes.
			for (int i = 0; i < 10; ++i)
			{
				double previousLambdaPrime = lambdaPrime;
				double sinLambdaPrime = Math.Sin(lambdaPrime);
				double cosLambdaPrime = Math.Cos(lambdaPrime);

				double sinSigmaSquare = cosPhi2 * sinLambdaPrime * cosPhi2 * sinLambdaPrime +
					(cosPhi1SinPhi2 - sinPhi1CosPhi2 * cosLambdaPrime) * (cosPhi1SinPhi2 - sinPhi1CosPhi2 * cosLambdaPrime);
				double sinSigma = Math.Sqrt(sinSigmaSquare);
				double cosSigma = sinPhi1SinPhi2 + cosPhi1CosPhi2 * cosLambdaPrime;

				sigma = Math.Atan2(sinSigma, cosSigma);

				// For coincident points sinSigma is zero; the guard keeps sinAlpha at zero instead
				// of dividing zero by zero.
				double sinAlpha = sinSigmaSquare == 0d ? 0d : cosPhi1CosPhi2 * sinLambdaPrime / sinSigma;

				// Equals 1 - sinAlpha squared, computed directly so that rounding of sinAlpha
				// cannot produce NaN.
				double cosAlphaSquare = 1d - sinAlpha * sinAlpha;

				// On an equatorial line cosAlphaSquare is zero and the midpoint term would divide
				// by zero, so it is taken as zero.
				double cos2SigmaM = cosAlphaSquare == 0d ? 0d
					: cosSigma - 2d * sinPhi1SinPhi2 / cosAlphaSquare;

				// Second eccentricity squared scaled by cos^2(alpha); it drives the series
				// coefficients A and B below.
				double uSquare = cosAlphaSquare * (Math.Pow(e.SemiMajorAxis, 2d) - Math.Pow(e.SemiMinorAxis, 2d)) / Math.Pow(e.SemiMinorAxis, 2d);
				double cos2SigmaMSquare = Math.Pow(cos2SigmaM, 2d);

				coeffA = 1d + uSquare / 16384d * (4096d + uSquare * (-768d + uSquare * (320d - 175d * uSquare)));
				var coeffB = uSquare / 1024d * (256d + uSquare * (-128d + uSquare * (74d - 47d * uSquare)));

				deltaSigma = coeffB * sinSigma * (cos2SigmaM + coeffB / 4d * (cosSigma * (-1d + 2d * cos2SigmaMSquare) -
					coeffB / 6d * cos2SigmaM * (-3d + 4d * sinSigmaSquare) * (-3d + 4d * cos2SigmaMSquare)));

				var coeffC = e.Flattening / 16d * cosAlphaSquare * (4d + e.Flattening * (4d - 3d * cosAlphaSquare));

				lambdaPrime = deltaLambda + (1d - coeffC) * e.Flattening * sinAlpha *
							  (sigma + coeffC * sinSigma *
							  (cos2SigmaM + coeffC * cosSigma *
							  (-1d + 2d * cos2SigmaMSquare)));

				// Convergence test on the relative change of lambda; it starts only from the third
				// pass (i > 1), so at least three iterations always run. A lambdaPrime of exactly
				// zero divides by zero here, gives NaN or infinity, fails the comparison and the
				// loop runs out without converging.
				if (i > 1 && Math.Abs((lambdaPrime - previousLambdaPrime) / lambdaPrime) < 1e-13)
				{
					converged = true;
					break;
				}
			}

			double alpha1;
			double alpha2;
			// Length is measured on the ellipsoid passed in, so the result is in the units of its
			// semi-major axis.
			double dist = e.SemiMinorAxis * coeffA * (sigma - deltaSigma);

			// When the iteration does not settle (typically nearly antipodal points, or zero
			// longitude difference), azimuths are not taken from lambda: the course is assumed due
			// north or due south by latitude, and equal latitudes leave both azimuths NaN.
			if (!converged)
			{
				// A NaN distance from a degenerate pass is reported as zero rather than
				// propagated.
				if (double.IsNaN(dist)) dist = 0;
				if (from.Latitude > to.Latitude)
				{
					alpha1 = Math.PI;
					alpha2 = 0;
				}
				else if (from.Latitude < to.Latitude)
				{
					alpha1 = 0;
					alpha2 = Math.PI;
				}
				else
				{
					alpha1 = double.NaN;
					alpha2 = double.NaN;
				}
			}
			else
			{
				alpha1 = Math.Atan2(cosPhi2 * Math.Sin(lambdaPrime),
					cosPhi1SinPhi2 - sinPhi1CosPhi2 * Math.Cos(lambdaPrime));
				// Atan2 returns -pi..pi; shifting negatives gives a forward azimuth in [0, 2pi).
				alpha1 = alpha1 < 0d
					? alpha1 + System.Math.PI * 2d
					: alpha1;

				// Adding pi turns the arrival bearing into the bearing back toward the start,
				// giving a value in [0, 2pi].
				alpha2 = Math.Atan2(cosPhi1 * Math.Sin(lambdaPrime),
					-sinPhi1CosPhi2 + cosPhi1SinPhi2 * Math.Cos(lambdaPrime)) +
					System.Math.PI;

				alpha2 = alpha2 < 0
					? alpha2 + System.Math.PI * 2d
					: alpha2;
			}

			// NaN altitude on either point leaves the surface distance unchanged and makes
			// elevation NaN.
			var deltaAltitude = to.Altitude - from.Altitude;
			if (!double.IsNaN(deltaAltitude))
			{
				// Height difference is combined with the arc as a right triangle; for example a
				// 3000 m arc and 4000 m climb give 5000 m.
				dist = Math.Sqrt(Math.Pow(dist, 2d) + Math.Pow(deltaAltitude, 2d));
			}

			// Elevation is the angle of that triangle, in radians; with the numbers above it is
			// asin(0.8), about 0.927. A zero distance with zero height difference gives NaN.
			var elevation = Math.Asin(deltaAltitude / dist);

			var g = new Geodesic(dist, alpha1, alpha2, elevation);
			return g;
		}

		internal static Geodesic GetGeodesic(Ellipsoid ellipsoid, GeographicPoint from, GeographicPoint to)
		{
			// Any missing horizontal coordinate yields no geodesic at all (null), not an empty
			// one.
			if (double.IsNaN(from.Latitude) ||
				double.IsNaN(from.Longitude) ||
				double.IsNaN(to.Latitude) ||
				double.IsNaN(to.Longitude))
			{
				return null;
			}

			// Without both altitudes the reference ellipsoid is used as is.
			if (double.IsNaN(from.Altitude) ||
				double.IsNaN(to.Altitude))
			{
				return CalculateInverse(ellipsoid, from, to);
			}

			// Both points are placed on an ellipsoid raised to their mean altitude, keeping the
			// inverse flattening, so the arc is measured at survey height. The raise is scaled by
			// 1 + f*sin(mean latitude), with the mean latitude taken directly as radians.
			var av = (from.Altitude + to.Altitude) * 0.5;
			var bv = (from.Latitude + to.Latitude) * 0.5;
			var e = new Ellipsoid(new EllipsoidParameters((Length)(ellipsoid.SemiMajorAxis + av * (1d + ellipsoid.Flattening * Math.Sin(bv))), ellipsoid.InverseFlattening, string.Empty));

			return CalculateInverse(e, from, to);
		}

		internal static GeographicPoint CalculateDirect(Ellipsoid a, GeographicPoint x, SphericalCoordinates y)
		{
			var semiMajorSquare = Math.Pow(a.SemiMajorAxis, 2d);
			var semiMinorSquare = Math.Pow(a.SemiMinorAxis, 2d);
			var cosAlpha1 = Math.Cos(y.Azimuth);
			var sinAlpha1 = Math.Sin(y.Azimuth);
			var tanU1 = (1.0 - a.Flattening) * Math.Tan(x.Latitude);
			var cosU1 = 1.0 / Math.Sqrt(1.0 + tanU1 * tanU1);
			var sinU1 = tanU1 * cosU1;
			// Angular distance on the auxiliary sphere from the equator to the start point along
			// the course.
			var sigma1 = Math.Atan2(tanU1, cosAlpha1);
			var sinAlpha = cosU1 * sinAlpha1;
			var sinAlphaSquare = sinAlpha * sinAlpha;
			var cosAlphaSquare = 1.0 - sinAlphaSquare;
			var uSquare = cosAlphaSquare * (semiMajorSquare - semiMinorSquare) / semiMinorSquare;

			var coeffA = 1.0 + uSquare / 16384.0 * (4096.0 + uSquare * (-768.0 + uSquare * (320.0 - 175.0 * uSquare)));
			var coeffB = uSquare / 1024.0 * (256.0 + uSquare * (-128.0 + uSquare * (74.0 - 47.0 * uSquare)));

			// First guess treats the distance as lying on a sphere of radius b*A; the loop then
			// corrects it by deltaSigma.
			var sigmaStart = y.Radius / (a.SemiMinorAxis * coeffA);
			var sigma = sigmaStart;
			var previousSigma = sigmaStart;
			double cos2SigmaM;
			double cos2SigmaMSquare;
			double sinSigma;
			double cosSigma;

			// At most 29 refinement passes; reaching the thirtieth throws instead of returning an
			// unconverged point.
			for (int i = 0; i < 30; ++i)
			{
				if (i == 29)
				{
					throw new ArithmeticException(bb.vh());
				}

				cos2SigmaM = Math.Cos(2.0 * sigma1 + sigma);
				cos2SigmaMSquare = cos2SigmaM * cos2SigmaM;
				sinSigma = Math.Sin(sigma);
				cosSigma = Math.Cos(sigma);
				var deltaSigma = coeffB * sinSigma * (cos2SigmaM + coeffB / 4d * (cosSigma * (-1d + 2.0 * cos2SigmaMSquare) -
					coeffB / 6.0 * cos2SigmaM * (-3.0 + 4.0 * sinSigma * sinSigma) * (-3.0 + 4.0 * cos2SigmaMSquare)));
				sigma = sigmaStart + deltaSigma;

				// Convergence is an absolute change in sigma below 1e-13 radians.
				if (Math.Abs(sigma - previousSigma) < 1E-13)
				{
					break;
				}

				previousSigma = sigma;
			}

			// Recomputed from the final sigma because the loop breaks before refreshing these for
			// the settled value.
			cos2SigmaM = Math.Cos(2.0 * sigma1 + sigma);
			cos2SigmaMSquare = cos2SigmaM * cos2SigmaM;
			cosSigma = Math.Cos(sigma);
			sinSigma = Math.Sin(sigma);

			var latitude = Math.Atan2(sinU1 * cosSigma + cosU1 * sinSigma * cosAlpha1,
				(1d - a.Flattening) * Math.Sqrt(sinAlphaSquare + Math.Pow(sinU1 * sinSigma - cosU1 * cosSigma * cosAlpha1, 2d)));
			var lambda = Math.Atan2(sinSigma * sinAlpha1, cosU1 * cosSigma - sinU1 * sinSigma * cosAlpha1);
			var coeffC = a.Flattening / 16.0 * cosAlphaSquare * (4.0 + a.Flattening * (4.0 - 3.0 * cosAlphaSquare));
			var deltaLongitude = lambda - (1.0 - coeffC) * a.Flattening * sinAlpha *
				(sigma + coeffC * sinSigma * (cos2SigmaM + coeffC * cosSigma * (-1.0 + 2.0 * cos2SigmaMSquare)));

			// Start altitude and epoch are carried over unchanged; the destination longitude is
			// not wrapped into any range.
			return new GeographicPoint((Angle)latitude, (Angle)(x.Longitude + deltaLongitude), (Length)x.Altitude, x.Epoch);
		}

		internal static GeographicPoint GetDestination(Ellipsoid a, GeographicPoint x, SphericalCoordinates y)
		{
			// Missing inputs return a default point rather than throwing.
			if (double.IsNaN(x.Latitude) || double.IsNaN(x.Longitude) || double.IsNaN(y.Radius) || double.IsNaN(y.Azimuth))
			{
				return new GeographicPoint();
			}

			return CalculateDirect(a, x, y);
		}
	}
}
