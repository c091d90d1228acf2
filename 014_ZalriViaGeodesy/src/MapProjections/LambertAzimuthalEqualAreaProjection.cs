/*
 * Projects geographic points onto a Lambert azimuthal equal-area plane and back, either on a
 * sphere whose radius is the semi-major axis or on the ellipsoid. The constructor rejects other
 * methods, then caches the values that both conversions read: the pole value of q, the authalic
 * radius, the origin's authalic latitude and m_1. Each conversion first chooses the spherical
 * formulas by Method. On the ellipsoid it then takes a north-polar, south-polar or oblique branch,
 * and each reverse branch undoes the matching forward one.
 */
using System;
using System.Diagnostics;

using JetBrains.Annotations;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Represents Lambert Azimuthal Equal-Area map projection.
	/// </summary>
	[MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.EqualArea, Forward = true, Reverse = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.LambertAzimuthalEqualArea)]
	[CoordinateOperationMethod(CoordinateOperationMethod.LambertAzimuthalEqualAreaSpherical)]
	[CoordinateOperationEllipsoid]
	public sealed class LambertAzimuthalEqualAreaProjection : MapProjectionBase, IPolarAzimuthalMapProjection
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly LambertAzimuthalEqualAreaProjectionParameters parameters;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoid;

		/// <summary>
		/// The q expression evaluated at a pole: with sin φ = 1 the general form used for the
		/// origin and for each point reduces to this, so q/q_P is 1 there and the authalic latitude
		/// is 90°.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double q_P;
		/// <summary>
		/// Radius of the sphere with the ellipsoid's area, a·√(q_P/2); the oblique branches use it
		/// in place of the semi-major axis.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double r_E;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double β_1Rad;
		/// <summary>
		/// The oblique branches multiply eastings by m_1 and divide northings by it, so the scale
		/// at the origin matches in both directions; for an equatorial origin β_1 is 0 and m_1
		/// reduces to a/r_E.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double m_1;

		/// <summary>
		/// Initializes a new <see cref="LambertAzimuthalEqualAreaProjection" />.
		/// </summary>
		/// <param name="projection">The coordinate operation method parameters of the map projection.</param>
		/// <param name="ellipsoid">The ellipsoid parameters.</param>
		/// <param name="method">The coordinate operation method.</param>
		public LambertAzimuthalEqualAreaProjection([NotNull] LambertAzimuthalEqualAreaProjectionParameters projection, [NotNull] EllipsoidParameters ellipsoid,
			CoordinateOperationMethod method) : base(projection, ellipsoid, method)
		{
			// The method is checked before any field is set, so an unsupported value throws
			// without computing anything.
			switch (method)
			{
				case CoordinateOperationMethod.LambertAzimuthalEqualAreaSpherical:
				case CoordinateOperationMethod.LambertAzimuthalEqualArea:
					break;

				default:
					throw new ArgumentOutOfRangeException("method");
			}

			parameters = projection;
			this.ellipsoid = new Ellipsoid(ellipsoid);

			q_P = (1d - this.ellipsoid.EccentricitySquared) *
							(1d / (1d - this.ellipsoid.EccentricitySquared) - (1d / (2d * this.ellipsoid.Eccentricity)) *
							 Math.Log((1d - this.ellipsoid.Eccentricity) / (1d + this.ellipsoid.Eccentricity)));

			// Same q expression at the origin latitude; for an origin on the equator sin φ is 0,
			// both terms vanish, qβ1 is 0 and so β_1 is 0.
			var qβ1 = (1d - this.ellipsoid.EccentricitySquared) *
								(Math.Sin(parameters.NaturalOrigin.Latitude) /
								 (1d - this.ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(parameters.NaturalOrigin.Latitude), 2)) -
								 (1d / (2d * this.ellipsoid.Eccentricity)) *
								 Math.Log((1d - this.ellipsoid.Eccentricity * Math.Sin(parameters.NaturalOrigin.Latitude)) /
													(1d + this.ellipsoid.Eccentricity * Math.Sin(parameters.NaturalOrigin.Latitude))));
			r_E = this.ellipsoid.SemiMajorAxis * Math.Sqrt(q_P / 2);
			β_1Rad = Math.Asin(qβ1 / q_P);
			m_1 = this.ellipsoid.SemiMajorAxis *
						(Math.Cos(parameters.NaturalOrigin.Latitude) /
						 Math.Sqrt(1d - this.ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(parameters.NaturalOrigin.Latitude), 2))) / (r_E * Math.Cos(β_1Rad));
		}

		/// <summary>
		/// Convert a specified point from geographic coordinate reference system to topocentric one.
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The converted point.</returns>
		/// <exception cref="ArgumentNullException">The parameter <paramref name="point"/> is <see langword="null"/>.</exception>
		public TopocentricPoint ConvertForward(GeographicPoint point)
		{
			if (point == null)
				throw new ArgumentNullException("point");

			// The spherical method uses the semi-major axis as the sphere radius and ignores
			// eccentricity; it has no polar branches, because its general formula also covers
			// polar origins.
			if (Method == CoordinateOperationMethod.LambertAzimuthalEqualAreaSpherical)
			{
				// At the origin itself the denominator is 1 + sin² + cos² = 2, so k is 1 and both
				// offsets are 0, giving the false origin; at the antipode the denominator is 0 and
				// the result is not finite.
				var k = Math.Sqrt(2d / (1d + Math.Sin(parameters.NaturalOrigin.Latitude) * Math.Sin(point.Latitude) +
										Math.Cos(parameters.NaturalOrigin.Latitude) * Math.Cos(point.Latitude) * Math.Cos(point.Longitude - parameters.NaturalOrigin.Longitude)));
				var easting = parameters.FalseOrigin.Easting + ellipsoid.SemiMajorAxis * k * Math.Cos(point.Latitude) * Math.Sin(point.Longitude - parameters.NaturalOrigin.Longitude);
				var northing = parameters.FalseOrigin.Northing + ellipsoid.SemiMajorAxis * k *
												(Math.Cos(parameters.NaturalOrigin.Latitude) * Math.Sin(point.Latitude) - Math.Sin(parameters.NaturalOrigin.Latitude) * Math.Cos(point.Latitude) * Math.Cos(point.Longitude - parameters.NaturalOrigin.Longitude));

				return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
			}

			// qP is q for the point's latitude, distinct from the cached pole value q_P; the pole
			// branches use it directly, while the oblique branch turns it into an authalic
			// latitude.
			var qP = (1d - ellipsoid.EccentricitySquared) *
								(Math.Sin(point.Latitude) /
								 (1d - ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(point.Latitude), 2)) -
								 (1d / (2d * ellipsoid.Eccentricity)) *
								 Math.Log((1d - ellipsoid.Eccentricity * Math.Sin(point.Latitude)) /
													(1d + ellipsoid.Eccentricity * Math.Sin(point.Latitude))));

			// At the north pole qP equals q_P, so ρ is 0 and the pole lands on the false origin;
			// the northing subtracts ρ·cos, placing the origin meridian below the pole.
			if (parameters.NaturalOrigin.IsNorthPole)
			{
				var ρ = ellipsoid.SemiMajorAxis * Math.Sqrt(q_P - qP);

				var easting = parameters.FalseOrigin.Easting + ρ * Math.Sin(point.Longitude - parameters.NaturalOrigin.Longitude);
				var northing = parameters.FalseOrigin.Northing - ρ * Math.Cos(point.Longitude - parameters.NaturalOrigin.Longitude);

				return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
			}

			// qP is negative south of the equator and equals −q_P at the south pole, so ρ shrinks
			// to 0 there; here the northing adds ρ·cos.
			if (parameters.NaturalOrigin.IsSouthPole)
			{
				var ρ = ellipsoid.SemiMajorAxis * Math.Sqrt(q_P + qP);

				var easting = parameters.FalseOrigin.Easting + ρ * Math.Sin(point.Longitude - parameters.NaturalOrigin.Longitude);
				var northing = parameters.FalseOrigin.Northing + ρ * Math.Cos(point.Longitude - parameters.NaturalOrigin.Longitude);

				return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
			}

			// Works on the authalic sphere of radius r_E, with the authalic latitudes of the point
			// and the origin in place of geographic ones; k_A already includes r_E.
			var βRad = Math.Asin(qP / q_P);
			var k_A = r_E * Math.Sqrt(2d / (1d + Math.Sin(β_1Rad) * Math.Sin(βRad) + Math.Cos(β_1Rad) *
															Math.Cos(βRad) * Math.Cos(point.Longitude - parameters.NaturalOrigin.Longitude)));
			var eastingOut = parameters.FalseOrigin.Easting + k_A * m_1 * Math.Cos(βRad) * Math.Sin(point.Longitude - parameters.NaturalOrigin.Longitude);
			var northingOut = parameters.FalseOrigin.Northing + (k_A / m_1) * (Math.Cos(β_1Rad) * Math.Sin(βRad) - Math.Sin(β_1Rad) *
																	Math.Cos(βRad) * Math.Cos(point.Longitude - parameters.NaturalOrigin.Longitude));

			return new TopocentricPoint(eastingOut, northingOut, point.Altitude, point.Epoch, SystemParameters);
		}

		/// <summary>
		/// Convert a specified point from topocentric coordinate reference system to geographic. This method is a reverse of <see cref="ConvertForward(GeographicPoint)" />.
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The converted point.</returns>
		/// <exception cref="ArgumentNullException">The parameter <paramref name="point"/> is <see langword="null"/>.</exception>
		public GeographicPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
				throw new ArgumentNullException("point");

			GeographicPoint result;

			if (Method == CoordinateOperationMethod.LambertAzimuthalEqualAreaSpherical)
			{
				var ρ = Math.Sqrt(Math.Pow(point.Easting - parameters.FalseOrigin.Easting, 2d) + Math.Pow(point.Northing - parameters.FalseOrigin.Northing, 2d));

				// An exact zero is the false origin, which returns the natural origin and keeps ρ
				// out of the divisor below.
				if (ρ == 0)
				{
					result = new GeographicPoint(parameters.NaturalOrigin.Latitude, parameters.NaturalOrigin.Longitude, point.Height, point.Epoch);
				}
				else
				{
					// ρ above 2a passes Asin an argument above 1, which returns NaN, so points
					// outside the projected disc give NaN coordinates.
					var c = 2d * Math.Asin(ρ / (2d * ellipsoid.SemiMajorAxis));
					var latitude = Math.Asin(Math.Cos(c) * Math.Sin(parameters.NaturalOrigin.Latitude) +
																	(point.Northing - parameters.FalseOrigin.Northing) * Math.Sin(c) * Math.Cos(parameters.NaturalOrigin.Latitude) / ρ);
					var longitude = parameters.NaturalOrigin.Longitude + Math.Atan2((point.Easting - parameters.FalseOrigin.Easting) * Math.Sin(c),
									(ρ * Math.Cos(parameters.NaturalOrigin.Latitude) * Math.Cos(c) - (point.Northing - parameters.FalseOrigin.Northing) *
										Math.Sin(parameters.NaturalOrigin.Latitude) * Math.Sin(c)));

					// Atan2 uses the signs of both terms, so longitudes more than 90° from the
					// central meridian keep their quadrant.

					result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
				}

				return result;
			}

			// A point within 1e-6 of the false origin on both axes returns the natural origin;
			// this keeps a near-zero ρ out of the oblique divisor.
			if (Math.Abs(point.Easting - parameters.FalseOrigin.Easting) < 0.000001d && Math.Abs(point.Northing - parameters.FalseOrigin.Northing) < 0.000001d)
			{
				result = new GeographicPoint(parameters.NaturalOrigin.Latitude, parameters.NaturalOrigin.Longitude, point.Height, point.Epoch);
			}
			else if (parameters.NaturalOrigin.IsNorthPole)
			{
				var ρ2 = Math.Sqrt(Math.Pow(point.Easting - parameters.FalseOrigin.Easting, 2d) + Math.Pow(point.Northing - parameters.FalseOrigin.Northing, 2d));
				// The denominator factor equals q_P, so this is asin(1 − ρ²/(a²·q_P)), which
				// inverts the forward ρ = a·√(q_P − qP); ρ2 = 0 gives 90°.
				var βS = Math.Asin(1d - Math.Pow(ρ2, 2d) /
													(Math.Pow(ellipsoid.SemiMajorAxis, 2d) *
													 (1d - ((1d - ellipsoid.EccentricitySquared) / (2d * ellipsoid.Eccentricity)) *
														Math.Log((1d - ellipsoid.Eccentricity) / (1d + ellipsoid.Eccentricity)))));

				var latitude = ellipsoid.GetLatitudeFromAuthalicLatitude(βS);
				// The forward branch set N = FN − ρ·cos Δλ, so FN − N is ρ·cos Δλ and Atan2
				// recovers Δλ in its proper quadrant.
				var longitude = parameters.NaturalOrigin.Longitude + Math.Atan2(point.Easting - parameters.FalseOrigin.Easting,
												(parameters.FalseOrigin.Northing - point.Northing));

				result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
			}
			else if (parameters.NaturalOrigin.IsSouthPole)
			{
				var ρ2 = Math.Sqrt(Math.Pow(point.Easting - parameters.FalseOrigin.Easting, 2d) + Math.Pow(point.Northing - parameters.FalseOrigin.Northing, 2d));
				// The north-polar expression with its sign negated, because southern authalic
				// latitudes are negative.
				var βS = -Math.Asin(1d - Math.Pow(ρ2, 2d) /
														(Math.Pow(ellipsoid.SemiMajorAxis, 2d) *
														 (1d - ((1d - ellipsoid.EccentricitySquared) / (2d * ellipsoid.Eccentricity)) *
															Math.Log((1d - ellipsoid.Eccentricity) / (1d + ellipsoid.Eccentricity)))));

				var latitude = ellipsoid.GetLatitudeFromAuthalicLatitude(βS);
				var longitude = 	parameters.NaturalOrigin.Longitude + Math.Atan2(point.Easting - parameters.FalseOrigin.Easting,
												(point.Northing - parameters.FalseOrigin.Northing));

				result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
			}
			else
			{
				// Dividing the easting offset by m_1 and multiplying the northing offset by it
				// undoes the forward scaling, giving the distance on the authalic sphere.
				var ρ = Math.Sqrt(Math.Pow((point.Easting - parameters.FalseOrigin.Easting) / m_1, 2) +
										Math.Pow(m_1 * (point.Northing - parameters.FalseOrigin.Northing), 2));

				var c = 2d * Math.Asin(ρ / (2d * r_E));
				var βA = Math.Asin(Math.Cos(c) * Math.Sin(β_1Rad) + m_1 * (point.Northing - parameters.FalseOrigin.Northing) *
										Math.Sin(c) * Math.Cos(β_1Rad) / ρ);
				var latitude = ellipsoid.GetLatitudeFromAuthalicLatitude(βA);
				var longitude = parameters.NaturalOrigin.Longitude +
										Math.Atan2((point.Easting - parameters.FalseOrigin.Easting) * Math.Sin(c),
										 (m_1 * ρ * Math.Cos(β_1Rad) * Math.Cos(c) - Math.Pow(m_1, 2) * (point.Northing - parameters.FalseOrigin.Northing) *
											Math.Sin(β_1Rad) * Math.Sin(c)));

				result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
			}

			return result;
		}

		/// <summary>
		/// Uses the spherical polar form 2a·sin(45° − φ/2), with no eccentricity term; φ = 90°
		/// gives 0 and φ = 0 gives a·√2.
		/// </summary>
		public double GetRadiusOfLatitudeCircle(double geographicLatitude)
		{
			var radius = 2 * ellipsoid.SemiMajorAxis * Math.Sin(0.25 * Math.PI - 0.5 * geographicLatitude);

			return radius;
		}
	}
}
