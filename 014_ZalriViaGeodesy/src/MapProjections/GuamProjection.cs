using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	///   Guam Projection
	/// </summary>
	/// <remarks>
	///   <para type="description">
	///     Azimuthal Equidistant Projection.
	///   </para>
	/// </remarks>
	[MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Equidistant, Forward = true, Reverse = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.Guam)]
	[CoordinateOperationEllipsoid]
	public sealed class GuamProjection : MapProjectionBase,
		ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{

		/// <summary>
		///   Initialize type instance.
		/// </summary>
		/// <param name="projection">
		///   Parameters defining projection.
		/// </param>
		/// <param name="ellipsoid">
		///   Parameters defining ellipsoid.
		/// </param>
		/// <exception cref="ArgumentNullException" >
		///   <paramref name="ellipsoid"/> is <see langword="null"/> reference.
		/// </exception>
		/// <exception cref="ArgumentException">
		///   <see cref="EllipsoidParameters.SemiMajorAxis"/> is zero (0a).
		/// </exception>
		/// <exception cref="ArgumentException">
		///   <see cref="EllipsoidParameters.SemiMinorAxis"/> is zero (0b).
		/// </exception>
		/// <remarks>
		///   <para>
		///     Ellipsoid must be oblate: semi-major (a) > semi-minor (b).  Prolate ellipsoids: semi-major (a) &lt; semi-minor (b) 
		///     and spherical: semi-major (a) == semi-minor (b) ellipsoid are not supported by this constructor.
		///   </para>
		/// </remarks>
		public GuamProjection(GuamProjectionParameters projection, EllipsoidParameters ellipsoid)
			: base(projection, ellipsoid, CoordinateOperationMethod.Guam)
		{
			// The parameters are a readonly struct, so this field holds its own copy, fixed for
			// the life of the projection.
			this.projection = projection;
			this.ellipsoid = new Ellipsoid(ellipsoid);

			// m0 is the meridian arc length from the equator to the origin latitude. It is
			// computed once because both directions subtract or add it on every call.
			m0 = this.ellipsoid.GetMeridionalLengthFromEquator(this.projection.NaturalOrigin.Latitude);
		}

		/// <summary>
		///   Transform geographic (geodetic) to map (topocentric) coordinate.
		/// </summary>
		/// <param name="point">
		///   Geographic coordinate to be transformed.
		/// </param>
		/// <returns>
		///   <see cref="TopocentricPoint" /> derived by transformation.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="point"/> is <see langword="null"/> reference.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		///   <see cref="GeographicPoint.Latitude"/> must be in the range: -π/2 &lt;= <paramref name="point"/>.Latitude &lt;= π/2.
		/// </exception>
		/// <exception cref="ArgumentOutOfRangeException">
		///   <see cref="GeographicPoint.Longitude"/> must be in the range:  -π &lt;= <paramref name="point"/>.Longitude &lt; π.
		/// </exception>
		public TopocentricPoint ConvertForward(GeographicPoint point)
		{
			// The null check runs before any field or ellipsoid value is read, so a null point
			// fails with ArgumentNullException and not a NullReferenceException.
			if (point == null)
				throw new ArgumentNullException(nameof(point));

			// b is the east-west distance from the central meridian: a·Δλ·cosφ divided by sqrt(1 −
			// e²sin²φ), which equals ν·cosφ·Δλ. At the origin longitude Δλ is 0, so b is 0 and the
			// easting equals the false easting.
			double b = ellipsoid.SemiMajorAxis * (point.Longitude - projection.NaturalOrigin.Longitude) * Math.Cos(point.Latitude) / Math.Sqrt(1 - ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(point.Latitude), 2));
			// This is the meridian arc length to the point's own latitude. Subtracting m0 below
			// gives the northing relative to the origin.
			double m = ellipsoid.GetMeridionalLengthFromEquator(point.Latitude);

			double x = projection.Offset.Easting + b;
			// The last term, b²·tanφ/(2ν), bends the northing away from a straight line as the
			// point moves east or west. With b = 0 the northing is just the false northing plus (m
			// − m0).
			double y = projection.Offset.Northing + m - m0 + Math.Pow(b, 2) * Math.Tan(point.Latitude) * Math.Sqrt(1 - ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(point.Latitude), 2)) / (2 * ellipsoid.SemiMajorAxis);

			// Altitude and epoch pass through unchanged. Only the horizontal position is
			// projected.
			TopocentricPoint mapPoint = new TopocentricPoint(x, y, point.Altitude, point.Epoch, SystemParameters);

			return mapPoint;
		}

		/// <summary>
		///   Transform map (topocentric) to geographic (geodetic) coordinate.
		/// </summary>
		/// <param name="point">
		///   Map coordinate to be transformed.
		/// </param>
		/// <returns>
		///   <see cref="GeographicPoint"/> derived by transformation.
		/// </returns>
		/// <exception cref="ArgumentNullException">
		///   <paramref name="point"/> is <see langword="null"/> reference.
		/// </exception>
		public GeographicPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
				throw new ArgumentNullException(nameof(point));

			// The iteration starts at the origin latitude. The correction term in the loop needs a
			// latitude, and this is the best estimate before any has been solved.
			double phi = projection.NaturalOrigin.Latitude;

			// The loop runs exactly three fixed passes with no convergence test. Each pass refines
			// phi from the previous estimate. Points far from the origin may keep a small residual
			// error.
			for (int j = 0; j < 3; j++)
			{
				// This inverts the forward northing equation: M = m0 + (N − FN) − (E −
				// FE)²·tanφ/(2ν). phi from the previous pass supplies tanφ and ν.
				double meridionalLength = m0 + (point.Northing - projection.Offset.Northing) - Math.Pow(point.Easting - projection.Offset.Easting, 2) * Math.Tan(phi) * Math.Sqrt(1 - ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(phi), 2)) / (2 * ellipsoid.SemiMajorAxis);
				// Dividing by a·(1 − e²/4 − 3e⁴/64 − 5e⁶/256) turns arc length into rectifying
				// latitude. Eccentricity is squared here, so the powers 2, 4 and 6 of e give e²,
				// e⁴ and e⁶.
				double psi = meridionalLength / (ellipsoid.SemiMajorAxis * (1 - 0.25 * Math.Pow(ellipsoid.Eccentricity, 2) - 3 * Math.Pow(ellipsoid.Eccentricity, 4) / 64 - 5 * Math.Pow(ellipsoid.Eccentricity, 6) / 256));
				phi = ellipsoid.GetLatitudeFromRectifyingLatitude(psi);
			}

			// The longitude uses the final phi from the loop. It inverts b = ν·cosφ·Δλ, so it
			// grows without bound as cos(phi) nears zero at the poles.
			double lambda = projection.NaturalOrigin.Longitude + (point.Easting - projection.Offset.Easting) * Math.Sqrt(1 - ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(phi), 2)) / (ellipsoid.SemiMajorAxis * Math.Cos(phi));

			GeographicPoint geoPoint = new GeographicPoint(phi, lambda, point.Height, point.Epoch);

			return geoPoint;
		}



		#region Internal Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GuamProjectionParameters projection;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double m0;

		#endregion
	}
}
