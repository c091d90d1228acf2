using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	///   Hotine Oblique Mercator (Variant A) Projection.
	/// </summary>
	[MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.HotineObliqueMercatorA)]
	[CoordinateOperationEllipsoid]
	public sealed class HotineObliqueMercatorAProjection : MapProjectionBase,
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
		public HotineObliqueMercatorAProjection(HotineObliqueMercatorAProjectionParameters projection, EllipsoidParameters ellipsoid)
			: base(projection, ellipsoid, CoordinateOperationMethod.HotineObliqueMercatorA)
		{
			// The struct is copied into this field. Every constant below is derived from this copy
			// and is never recomputed.
			this.projection = projection;
			this.ellipsoid = new Ellipsoid(ellipsoid);

			// This local named e holds the eccentricity squared (e²), not e. Expressions that need
			// e itself read ellipsoid.Eccentricity instead.
			double e = this.ellipsoid.EccentricitySquared;

			// B = sqrt(1 + e²cos⁴φc/(1 − e²)). It scales the longitude and conformal terms for the
			// whole projection. On a sphere (e² = 0) it is 1.
			b = Math.Sqrt(1 + e * Math.Pow(Math.Cos(this.projection.ProjectionCenter.Latitude), 4) / (1 - e));
			// This is the constant A in the method's formulas, stored here as t0: a·B·k·sqrt(1 −
			// e²)/(1 − e²sin²φc). It scales map distances in both directions.
			t0 = this.ellipsoid.SemiMajorAxis * b * this.projection.ScaleFactorOnInitialLine * Math.Sqrt(1 - e) / (1 - e * Math.Pow(Math.Sin(this.projection.ProjectionCenter.Latitude), 2));

			double tc, d, f, dSquared, g;
			// This is the isometric-latitude term t at the projection center. The forward method
			// computes the same formula at the point's latitude.
			tc = Math.Tan(Math.PI / 4 - this.projection.ProjectionCenter.Latitude / 2) / Math.Pow((1 - this.ellipsoid.Eccentricity * Math.Sin(this.projection.ProjectionCenter.Latitude)) / (1 + this.ellipsoid.Eccentricity * Math.Sin(this.projection.ProjectionCenter.Latitude)), this.ellipsoid.Eccentricity / 2);

			// D = B·sqrt(1 − e²)/(cosφc·sqrt(1 − e²sin²φc)). At a center latitude of ±90° the
			// cosine is 0, and the division by zero makes D infinite.
			d = b * Math.Sqrt(1 - e) / (Math.Cos(this.projection.ProjectionCenter.Latitude) * Math.Sqrt(1 - e * Math.Pow(Math.Sin(this.projection.ProjectionCenter.Latitude), 2)));

			dSquared = Math.Pow(d, 2);
			// D² can fall slightly below 1 through rounding. Clamping it to 1 keeps the square
			// root below from returning NaN, so F simply equals D in that case.
			if (dSquared < 1) dSquared = 1;
			// The square root takes the sign of the center latitude. At the equator Math.Sign
			// gives 0, so F equals D.
			f = d + Math.Sqrt(dSquared - 1) * Math.Sign(this.projection.ProjectionCenter.Latitude);
			h = f * Math.Pow(tc, b);

			// G = (F − 1/F)/2. It is used only to place the rectified origin longitude below.
			g = 0.5 * (f - 1 / f);

			// γ0 is the azimuth of the central line at the rectified origin. Asin needs
			// |sin(azimuth)/D| ≤ 1; otherwise it returns NaN.
			gamma0 = Math.Asin(Math.Sin(this.projection.AzimuthOfInitialLine) / d);

			// λ0 is the longitude where the central line crosses the rectified origin. Both the
			// forward and reverse methods measure longitude from it.
			lambda0 = projection.ProjectionCenter.Longitude - Math.Asin(g * Math.Tan(gamma0)) / b;
		}

		/// <summary>
		///   Transform geographic (geodetic) to map (projected) coordinate.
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
			if (point == null)
				throw new ArgumentNullException(nameof(point));

			// u and v below are the method's own intermediate quantities, not grid coordinates. x
			// and y lie along and across the central line before the skew rotation.
			double tc, q, s, t, v, u, x, y, easting, northing;

			tc = Math.Tan(Math.PI / 4 - point.Latitude / 2) / Math.Pow((1 - ellipsoid.Eccentricity * Math.Sin(point.Latitude)) / (1 + ellipsoid.Eccentricity * Math.Sin(point.Latitude)), ellipsoid.Eccentricity / 2);

			// Q = H/t^B. It goes to infinity at the pole, where t is 0.
			q = h / Math.Pow(tc, b);

			s = 0.5 * (q - 1 / q);

			t = 0.5 * (q + 1 / q);

			v = Math.Sin(b * (point.Longitude - lambda0));

			// U must stay strictly between −1 and 1. At ±1 the logarithm below is infinite.
			u = (s * Math.Sin(gamma0) - v * Math.Cos(gamma0)) / t;

			// y is measured across the central line, from the natural log of (1 − U)/(1 + U).
			y = 0.5 * t0 * Math.Log((1 - u) / (1 + u)) / b;

			// Math.Atan is used rather than Atan2, so the result lies within ±π/2 of λ0.
			// Longitudes farther away wrap onto the wrong side.
			x = t0 * Math.Atan((s * Math.Cos(gamma0) + v * Math.Sin(gamma0)) / Math.Cos(b * (point.Longitude - lambda0))) / b;

			// The rotation by the skew angle carries (y, x) onto grid axes. With an angle of 0,
			// easting = y + FE and northing = x + FN.
			easting = y * Math.Cos(projection.AngleFromRectifiedToSkewGrid) + x * Math.Sin(projection.AngleFromRectifiedToSkewGrid) + projection.Offset.Easting;

			northing = x * Math.Cos(projection.AngleFromRectifiedToSkewGrid) - y * Math.Sin(projection.AngleFromRectifiedToSkewGrid) + projection.Offset.Northing;

			// This TopocentricPoint overload takes no epoch, so point.Epoch does not reach the
			// result.
			TopocentricPoint mapPoint = new TopocentricPoint(easting, northing, point.Altitude, SystemParameters);

			return mapPoint;
		}

		/// <summary>
		///   Transform map (projected) to geographic (geodetic) coordinate.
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

			double a, tc, t, v, u, chi, v_, u_, lambda, phi, uq;

			// These apply the inverse of the forward skew rotation, taking grid offsets back to
			// the rectified axes v′ and u′.
			v_ = (point.Easting - projection.Offset.Easting) * Math.Cos(projection.AngleFromRectifiedToSkewGrid) - (point.Northing - projection.Offset.Northing) * Math.Sin(projection.AngleFromRectifiedToSkewGrid);

			u_ = (point.Northing - projection.Offset.Northing) * Math.Cos(projection.AngleFromRectifiedToSkewGrid) + (point.Easting - projection.Offset.Easting) * Math.Sin(projection.AngleFromRectifiedToSkewGrid);

			// This is exp(−B·v′/A). It is the same hyperbolic step the forward method takes, run
			// in reverse.
			a = Math.Pow(Math.E, -b * v_ / t0);

			v = 0.5 * (a - 1 / a);

			t = 0.5 * (a + 1 / a);

			u = Math.Sin(b * u_ / t0);

			uq = (u * Math.Cos(gamma0) + v * Math.Sin(gamma0)) / t;

			// (1 + U′)/(1 − U′) must be positive, so U′ must lie strictly between −1 and 1, or the
			// root returns NaN.
			tc = Math.Pow(h / Math.Sqrt((1 + uq) / (1 - uq)), 1 / b);

			// χ is the conformal latitude. It is turned into a geodetic latitude on the next line.
			chi = Math.PI / 2 - 2 * Math.Atan(tc);

			phi = ellipsoid.GetLatitudeFromConformalLatitude(chi);

			// Atan limits the recovered longitude to within ±π/(2B) of λ0, which matches the
			// forward method.
			lambda = lambda0 - Math.Atan((v * Math.Cos(gamma0) - u * Math.Sin(gamma0)) / Math.Cos(b * u_ / t0)) / b;

			GeographicPoint geoPoint = new GeographicPoint(phi, lambda, point.Height, point.Epoch);

			return geoPoint;
		}



		#region Internal Fields

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly HotineObliqueMercatorAProjectionParameters projection;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double b;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double t0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double h;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double gamma0;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double lambda0;

		#endregion
	}
}
