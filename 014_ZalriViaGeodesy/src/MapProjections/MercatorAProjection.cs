using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Converts coordinate values of geographic points to the corresponding coordinate values
	/// of topocentric points using the Mercator's projection with one standard paralllel
	/// or the Mercator's cylindrical projection on a spherical surface. Moreover, it allows to convert
	/// back coordinate values of topocentric points to the corresponding coordinate values
	/// of geographic points.
	/// </summary>
	/// <preliminary/>
	/// <seealso cref="CoordinateOperationMethod.MercatorA"/>
	/// <seealso cref="CoordinateOperationMethod.MercatorSpherical"/>
	[MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal,
		Forward = true, Reverse = true, ScaleFactor = true, GridConvergence = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.MercatorA)]
	[CoordinateOperationMethod(CoordinateOperationMethod.MercatorSpherical)]
	[CoordinateOperationEllipsoid]
	public sealed class MercatorAProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly MercatorAProjectionParameters projection;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoid;


		/// <summary>
		/// Initializes a new instance of the <see cref="MercatorAProjection"/> class.
		/// </summary>
		/// <param name="projection">
		/// The object that defines the parameters of a Mercator's projection with one standard paralllel or
		/// a Mercator's cylindrical projection on a spherical surface.
		/// </param>
		/// <param name="ellipsoid">
		/// The object that defines the parameters of the source ellipsoid.
		/// </param>
		/// <param name="method">
		/// The value that indicates the coordinate operation method of the current map projection.
		/// </param>
		/// <remarks>
		/// Only the <see cref="CoordinateOperationMethod.MercatorA"/> and
		/// <see cref="CoordinateOperationMethod.MercatorSpherical"/> values can be passed
		/// to the <paramref name="method"/> parameter.
		/// </remarks>
		/// <exception cref="System.ArgumentOutOfRangeException">
		/// <paramref name="method"/> is neither the <see cref="CoordinateOperationMethod.MercatorA"/> nor
		/// the <see cref="CoordinateOperationMethod.MercatorSpherical"/> values.
		/// </exception>
		public MercatorAProjection(MercatorAProjectionParameters projection,
			EllipsoidParameters ellipsoid, CoordinateOperationMethod method = CoordinateOperationMethod.MercatorA) :
			base(projection, ellipsoid, method)
		{
			// The base constructor has already stored this method by the time it is checked here.
			// Only the two variants named in the class attributes are accepted.
			switch(method)
			{
				case CoordinateOperationMethod.MercatorSpherical:
				case CoordinateOperationMethod.MercatorA:
					{
						break;
					}

				default:
					{
						throw new System.ArgumentOutOfRangeException("method");
					}
			}
			this.projection = projection;
			// The parameters are wrapped in an Ellipsoid, which supplies the derived values the
			// conversions use: eccentricity squared, isometric latitude and the
			// conformal-to-geodetic step.
			this.ellipsoid = new Ellipsoid(ellipsoid);
		}


		/// <summary>
		/// Converts horizontal coordinate values of geographic points to the corresponding coordinate values
		/// of topocentric points and preserves vertical coordinates without any change.
		/// </summary>
		/// <param name="point">
		/// The object that contains the source (three-dimensional) coordinate values of a geographic point.
		/// The <see cref="GeographicPoint"/> class represents geographic coordinates on an ellipsoid surface.
		/// </param>
		/// <returns>
		/// The object that contains the target (two-dimensional) coordinate values of a topocentric point
		/// together with the original third coordinate values (if any).
		/// The <see cref="TopocentricPoint"/> class represents either an ellipsoidal grid or
		/// a local/engineering coordinate system.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="point"/> is <see langword="null"/>.
		/// </exception>
		/// <exception cref="System.ArithmeticException">
		/// The conversion of the source geographic point to the corresponding target topocentric point failed.
		/// </exception>
		public TopocentricPoint ConvertForward(GeographicPoint point)
		{
			if(point == null)
			{
				throw new System.ArgumentNullException("point");
			}

			// By definition there is a singularity at the poles, thus the projection is
			// undefined for the north and south poles, and near to the poles.
			if(System.Math.Abs(Angle.FromRadian(point.Latitude, AngleUnit.Degree)) > 88.0d)
			{
				// Latitude is held in radians and is converted to degrees only for this test.
				// Exactly 88° passes; anything beyond it, north or south, throws.
				throw new System.ArithmeticException(); // Failed to execute the coordinate operation.
			}

			double dL;
			double easting, northing;
			TopocentricPoint z;
			// The spherical branch uses the radius a and no scale factor, because spherical
			// parameter sets store NaN as their scale factor. Reading it would turn every
			// coordinate into NaN.
			switch(this.Method)
			{
				// Just a little optimization.
				case CoordinateOperationMethod.MercatorSpherical:
					{
						easting = this.projection.GetFalseOrigin().Easting + this.ellipsoid.SemiMajorAxis *
							(point.Longitude - this.projection.GetNaturalOrigin().Longitude);
						// Worked example: latitude 45° gives ln(tan 67.5°) ≈ 0.8814. With a =
						// 6378137 m, the northing is about 5,621,521 m above the false northing.
						northing = this.projection.GetFalseOrigin().Northing + this.ellipsoid.SemiMajorAxis *
							System.Math.Log(System.Math.Tan(System.Math.PI * 0.25d + point.Latitude * 0.5));
						z = new TopocentricPoint(easting, northing, point.Altitude, this.SystemParameters);
						break;
					}

				default:
					{
						dL = point.Longitude - this.projection.GetNaturalOrigin().Longitude;
						if(dL < -System.Math.PI) // PI as the minimal longitude value is permitted.
						{
							// Example: longitude −170° with an origin of +20° gives −190°, which
							// becomes +170°. Differences above +π are left as they are.
							dL += 2.0d * System.Math.PI;
						}
						// The formulas are easting = FE + a·k0·Δλ and northing = FN + a·k0·ψ,
						// where ψ is the isometric latitude and k0 comes from the MercatorA
						// parameter constructor.
						easting = this.projection.GetFalseOrigin().Easting + this.ellipsoid.SemiMajorAxis *
							this.projection.GetScaleFactorValue() * dL;
						northing = this.projection.GetFalseOrigin().Northing + this.ellipsoid.SemiMajorAxis *
							this.projection.GetScaleFactorValue() * this.ellipsoid.GetIsometricLatitude(point.Latitude);
						z = new TopocentricPoint(easting, northing, point.Altitude, this.SystemParameters);
						break;
					}
			}
			return z;
		}

		/// <summary>
		/// Converts the coordinate values of topocentric points to the corresponding coordinate values
		/// of geographic points.
		/// </summary>
		/// <param name="point">
		/// The object that contains the target (three-dimensional) coordinate values of a topocentric point
		/// together with the original third coordinate values (if any).
		/// The <see cref="TopocentricPoint"/> class represents either an ellipsoidal grid or
		/// a local/engineering coordinate system.
		/// </param>
		/// <returns>
		/// The object that contains the source (two-dimensional) coordinate values of a geographic point
		/// together with the original third coordinate values (if any).
		/// The <see cref="GeographicPoint"/> class represents horizontal geographic coordinates on
		/// an ellipsoid surface together with an independent vertical coordinate.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="point"/> is <see langword="null"/>.
		/// </exception>
		public GeographicPoint ConvertReverse(TopocentricPoint point)
		{
			if(point == null)
			{
				throw new System.ArgumentNullException("point");
			}

			// Calculates the intermediate values.
			double l1, l2, l3;
			// No latitude limit applies in this direction. Any northing maps into the open
			// interval (−90°, 90°), and height and epoch are carried over unchanged.
			switch(this.Method)
			{
				// Just a little optimization.
				case CoordinateOperationMethod.MercatorSpherical:
					{
						l1 = (this.projection.GetFalseOrigin().Northing - point.Northing) / this.ellipsoid.SemiMajorAxis;
						// This inverts the spherical forward formula: latitude = π/2 −
						// 2·atan(e^((FN−N)/a)). N = FN gives 0, and N − FN ≈ 5,621,521 m with a =
						// 6378137 m gives back about 45°.
						l2 = System.Math.PI * 0.5d - 2.0d * System.Math.Atan(System.Math.Pow(System.Math.E, l1));
						l3 = (point.Easting - this.projection.GetFalseOrigin().Easting) / this.ellipsoid.SemiMajorAxis +
							this.projection.GetNaturalOrigin().Longitude;
						var w = new GeographicPoint((Angle)l2, (Angle)l3, (Length)point.Height, point.Epoch);
						return w;
					}

				default:
					{
						// Raising e to −(N−FN)/(k0·a) undoes the isometric scaling. The next line
						// then gives the conformal latitude, which the ellipsoid turns into
						// geodetic latitude.
						l1 = System.Math.Pow(System.Math.E, (this.projection.GetFalseOrigin().Northing - point.Northing) /
							(this.projection.GetScaleFactorValue() * this.ellipsoid.SemiMajorAxis));
						l2 = System.Math.PI * 0.5d - 2.0d * System.Math.Atan(l1);
						l3 = this.ellipsoid.GetLatitudeFromConformalLatitude(l2);

						// Calculates the ellipsoidal latitude and longitude values.
						var latitude = l3;
						var longitude = (point.Easting - this.projection.GetFalseOrigin().Easting) /
							(this.ellipsoid.SemiMajorAxis * this.projection.GetScaleFactorValue()) +
							this.projection.GetNaturalOrigin().Longitude;
						var y = new GeographicPoint((Angle)latitude, (Angle)longitude, (Length)point.Height, point.Epoch);
						return y;
					}
			}
		}


		/// <summary>
		/// Returns the map projection scale factor at the specified point.
		/// </summary>
		/// <param name="point">
		/// The coordinate values of the desired point.
		/// </param>
		/// <returns>
		/// The map projection scale factor at the specified point.
		/// </returns>
		/// <exception cref="System.ArgumentNullException">
		/// <paramref name="point"/> is <see langword="null"/>.
		/// </exception>
		public override double GetScaleFactor(GeographicPoint point)
		{
			if(point == null)
			{
				throw new System.ArgumentNullException("point");
			}
			// The point scale factor is k0·sqrt(1 − e²·sin²φ)·sec φ, with k0 taken as 1 for the
			// spherical method, whose parameter sets store NaN as their scale factor. With k0 = 1
			// and e² ≈ 0.00669438, φ = 0 gives 1 and φ = 60° gives about 1.99497.
			var scaleFactor = (this.Method == CoordinateOperationMethod.MercatorSpherical ? 1.0d : this.projection.GetScaleFactorValue()) * System.Math.Sqrt(1.0d - this.ellipsoid.EccentricitySquared *
				System.Math.Pow(System.Math.Sin(point.Latitude), 2.0d)) * MathFunctions.Sec(point.Latitude);
			return scaleFactor;
		}

		/// <summary>
		/// Returns the angle between grid north and true north at the specified point.
		/// </summary>
		/// <param name="point">
		/// The coordinate values of the desired point.
		/// </param>
		/// <returns>
		/// Zero, because this map projection uses the same meridian and latitude lines in its cartesian
		/// coordinate system as for its ellipsoidal coordinate system on an ellipsoid surface.
		/// </returns>
		public override double GetGridConvergence(GeographicPoint point)
		{
			// The point is never read, so any input, including null, returns 0.
			return 0.0d;
		}
	}
}
