using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using JetBrains.Annotations;

using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Represents Lambert Conic Conformal (1SP) map projection.
	/// </summary>
	[CoordinateOperationMethod(CoordinateOperationMethod.LambertConicConformal1SP)]
	[CoordinateOperationMethod(CoordinateOperationMethod.LambertConicConformalWestOrientated)]
	[CoordinateOperationEllipsoid]
	[MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true)]
	public sealed class LambertConicConformal1SPProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly LambertConicConformal1SPProjectionParameters parameters;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double radiusOfMeridiansFromToPolesRef;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double sinOfRefLatitude;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double radiusCoeff;

		/// <summary>
		/// Initializes a new <see cref="LambertConicConformal1SPProjection" />.
		/// </summary>
		/// <param name="projection">The coordinate operation method parameters of the map projection.</param>
		/// <param name="ellipsoid">The ellipsoid parameters.</param>
		/// <param name="method">The coordinate operation method.</param>
		public LambertConicConformal1SPProjection([NotNull] LambertConicConformal1SPProjectionParameters projection, [NotNull] EllipsoidParameters ellipsoid,
			CoordinateOperationMethod method = CoordinateOperationMethod.LambertConicConformal1SP) : base(projection, ellipsoid, method)
		{
			switch (method)
			{
				case CoordinateOperationMethod.LambertConicConformal1SP:
				case CoordinateOperationMethod.LambertConicConformalWestOrientated:
					break;

				default:
					throw new ArgumentOutOfRangeException("method");
			}

			parameters = projection;
			this.ellipsoid = new Ellipsoid(ellipsoid);

			if (method == CoordinateOperationMethod.LambertConicConformalWestOrientated)
			{
				// The west-oriented method switches the output axes to Westing, Northing and
				// Height, replacing the SystemParameters the base constructor set.
				SystemParameters = new TopocentricSystemParameters(LengthUnit.Meter,
					new List<TopocentricAxis> { TopocentricAxis.Westing, TopocentricAxis.Northing, TopocentricAxis.Height });
			}

			// m at the origin latitude, cos φ₀ / sqrt(1 − e²·sin²φ₀).
			var m_O = Math.Cos(parameters.NaturalOrigin.Latitude) / Math.Sqrt(1d - this.ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(parameters.NaturalOrigin.Latitude), 2));
			// t at the origin latitude. The sine of that latitude acts as the cone constant n, so
			// an equatorial origin makes n = 0 and the divisions below fail.
			var Ψ_OP = Math.Tan(0.25 * Math.PI - 0.5 * parameters.NaturalOrigin.Latitude) *
									Math.Pow(
									(1 + this.ellipsoid.Eccentricity * Math.Sin(parameters.NaturalOrigin.Latitude)) /
									(1 - this.ellipsoid.Eccentricity * Math.Sin(parameters.NaturalOrigin.Latitude)),
									this.ellipsoid.Eccentricity * 0.5);
			sinOfRefLatitude = Math.Sin(parameters.NaturalOrigin.Latitude);
			// radiusCoeff is F = m₀ / (n·t₀ⁿ). Radius r = a·F·tⁿ·k₀, so
			// radiusOfMeridiansFromToPolesRef is r at the origin itself.
			radiusCoeff = m_O / (sinOfRefLatitude * Math.Pow(Ψ_OP, sinOfRefLatitude));
			radiusOfMeridiansFromToPolesRef = this.ellipsoid.SemiMajorAxis * radiusCoeff * Math.Pow(Ψ_OP, sinOfRefLatitude) * parameters.ScaleFactor;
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

			var Ψ_P = Math.Tan(0.25 * Math.PI - 0.5 * point.Latitude) * Math.Pow((1 + ellipsoid.Eccentricity * Math.Sin(point.Latitude)) /
                      (1 - ellipsoid.Eccentricity * Math.Sin(point.Latitude)), ellipsoid.Eccentricity * 0.5);

			var r = ellipsoid.SemiMajorAxis * radiusCoeff * Math.Pow(Ψ_P, sinOfRefLatitude);
			// The scale factor is applied after the power, the same order the origin radius uses,
			// so r equals r₀ at the origin.
			r *= parameters.ScaleFactor;

			var θ = sinOfRefLatitude * (point.Longitude - parameters.NaturalOrigin.Longitude);
			// For the west-oriented method r·sinθ is subtracted from the false easting instead
			// of added.
			var easting = parameters.FalseOrigin.Easting +
										(Method == CoordinateOperationMethod.LambertConicConformalWestOrientated ? -1d : 1d) * r * Math.Sin(θ);
			// At the origin r equals r₀ and θ is 0, so the northing comes out to exactly the false
			// northing.
			var northing = parameters.FalseOrigin.Northing + radiusOfMeridiansFromToPolesRef - r * Math.Cos(θ);

			var result = new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);

			return result;
		}

		/// <summary>
		/// Convert a specified point from topocentric coordinate reference system to geographic. This method is a reverse of <see cref="ConvertForward(GeographicPoint)" />.
		/// </summary>
		/// <param name="point">The point to convert.</param>
		/// <returns>The converted point.</returns>
		/// <exception cref="ArgumentNullException">The parameter <paramref name="point"/> is <see langword="null"/>.</exception>
		[SuppressMessage("ReSharper", "CompareOfFloatsByEqualityOperator")]
		[SuppressMessage("ReSharper", "LoopVariableIsNeverChangedInsideLoop")]
		public GeographicPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
				throw new ArgumentNullException("point");

			// θ and r start as NaN; the constructor admits only the two handled methods, so the
			// switch always assigns them.
			double θ = double.NaN, r = double.NaN, pointee, φ_1, φ_0, longitude;

			switch (Method)
			{
				case CoordinateOperationMethod.LambertConicConformal1SP:
					θ = Math.Atan((point.Easting - parameters.FalseOrigin.Easting) /
							(radiusOfMeridiansFromToPolesRef - point.Northing + parameters.FalseOrigin.Northing));
					// r takes the sign of n, so that in the southern hemisphere the power 1/n
					// below receives a positive base.
					r = Math.Sign(sinOfRefLatitude) * Math.Sqrt(Math.Pow(point.Easting - parameters.FalseOrigin.Easting, 2) +
																							Math.Pow(radiusOfMeridiansFromToPolesRef - point.Northing + parameters.FalseOrigin.Northing, 2));
					break;

				case CoordinateOperationMethod.LambertConicConformalWestOrientated:
					θ = Math.Atan((parameters.FalseOrigin.Easting - point.Easting) /
							(radiusOfMeridiansFromToPolesRef - point.Northing + parameters.FalseOrigin.Northing));
					r = Math.Sign(sinOfRefLatitude) * Math.Sqrt(Math.Pow(parameters.FalseOrigin.Easting - point.Easting, 2) +
																							Math.Pow(radiusOfMeridiansFromToPolesRef - point.Northing + parameters.FalseOrigin.Northing, 2));
					break;
			}

			// Inverse of r = a·F·tⁿ·k₀, giving t = (r / (a·k₀·F))^(1/n). The first estimate of
			// latitude ignores eccentricity.
			pointee = Math.Pow(r / (ellipsoid.SemiMajorAxis * parameters.ScaleFactor * radiusCoeff), 1d / sinOfRefLatitude);
			φ_1 = 0.5 * Math.PI - 2 * Math.Atan(pointee);

			// Fixed-point iteration toward the conformal-latitude inverse, stopping when a step
			// changes φ by 1e-10 rad or less. There is no iteration cap, so a NaN input never
			// meets the stop test.
			do
			{
				φ_0 = φ_1;
				φ_1 = 0.5 * Math.PI - 2 * Math.Atan(pointee * Math.Pow((1 - ellipsoid.Eccentricity * Math.Sin(φ_0)) / (1 + ellipsoid.Eccentricity * Math.Sin(φ_0)),
																																ellipsoid.Eccentricity * 0.5));
			} while (Math.Abs(φ_1 - φ_0) > 1e-10);

			// θ divided by n gives the longitude difference; the result is not normalised to any
			// range.
			longitude = (θ / sinOfRefLatitude) + parameters.NaturalOrigin.Longitude;
			var result = new GeographicPoint(φ_1, longitude, point.Height, point.Epoch);

			return result;
		}

		/// <summary>
		/// Returns the grid convergence of the projection in the specified point.
		/// </summary>
		/// <param name="point">The geographic point.</param>
		/// <returns>The grid convergence in radians.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="point" /> is <see langword="null"/>.</exception>
		public override double GetGridConvergence(GeographicPoint point)
		{
			if (point == null)
				throw new ArgumentNullException("point");

			// Convergence is n times the longitude difference: with n = 0.5 and a difference of
			// 0.2 rad it is 0.1 rad.
			var convergence = sinOfRefLatitude * (point.Longitude - parameters.NaturalOrigin.Longitude);

			return convergence;
		}
	}
}
