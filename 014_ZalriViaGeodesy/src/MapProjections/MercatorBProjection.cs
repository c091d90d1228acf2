using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
	/// <summary>
	/// Converts coordinate values of geographic points to the corresponding coordinate values
	/// of topocentric points using Mercator's projection with two standard parallels, and back.
	/// </summary>
	/// <preliminary/>
	/// <seealso cref="CoordinateOperationMethod.MercatorB"/>
	[CoordinateOperationMethod(CoordinateOperationMethod.MercatorB)]
	[CoordinateOperationEllipsoid]
	[MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal,
		Forward = true, Reverse = true, ScaleFactor = true, GridConvergence = true)]
	public sealed class MercatorBProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly MercatorBProjectionParameters projection;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid ellipsoid;
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double kc;


		/// <summary>
		/// Initializes a new instance of the <see cref="MercatorBProjection"/> class.
		/// </summary>
		/// <param name="projection">
		/// The object that defines a Mercator's projection with two standard parallels.
		/// </param>
		/// <param name="ellipsoid">
		/// The object that defines the parameters of the source ellipsoid.
		/// </param>
		public MercatorBProjection(MercatorBProjectionParameters projection, EllipsoidParameters ellipsoid) :
			base(projection, ellipsoid, CoordinateOperationMethod.MercatorB)
		{
			this.projection = projection;
			this.ellipsoid = new Ellipsoid(ellipsoid);
			// kc = cos φ1 / sqrt(1 − e²·sin²φ1) is the scale at the equator that makes the
			// standard parallel φ1 true to scale. With e² ≈ 0.00669438, φ1 = 0 gives 1 and φ1 =
			// 60° gives 0.5 / 0.997487 ≈ 0.50126. It depends only on the parameters, so it is
			// computed once here.
			this.kc = System.Math.Cos(projection.GetLatitudeOfFirstStandardParallel()) /
				System.Math.Sqrt(1.0d - this.ellipsoid.EccentricitySquared *
				System.Math.Pow(System.Math.Sin(projection.GetLatitudeOfFirstStandardParallel()), 2.0d));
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
				// Latitude is held in radians and converted to degrees only for this test. Exactly
				// 88° passes, and anything beyond it throws.
				throw new System.ArithmeticException(); // Failed to execute the coordinate operation.
			}

			// Calculates the cartesian coordinates.
			var dL = point.Longitude - this.projection.GetLongitudeOfNaturalOrigin();
			if(dL < -System.Math.PI) // PI as the minimal longitude value is permitted.
			{
				// Example: longitude −170° with a central meridian of +20° gives −190°, which
				// becomes +170°. Differences above +π are kept as they are.
				dL += 2.0d * System.Math.PI;
			}
			// kc takes the place of a scale factor here: easting = FE + a·kc·Δλ and northing = FN
			// + a·kc·ψ, where ψ is the isometric latitude.
			var easting = this.projection.GetOffset().Easting + this.ellipsoid.SemiMajorAxis * this.kc * dL;
			var northing = this.projection.GetOffset().Northing + this.ellipsoid.SemiMajorAxis * this.kc *
				this.ellipsoid.GetIsometricLatitude(point.Latitude);
			// The result carries the source altitude and epoch along with the new coordinates.
			var z = new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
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
			var l1 = System.Math.Pow(System.Math.E, (this.projection.GetOffset().Northing - point.Northing) /
				(this.kc * this.ellipsoid.SemiMajorAxis));
			// l1 = e^((FN−N)/(kc·a)) undoes the isometric scaling, and this line gives the
			// conformal latitude, converted to geodetic latitude below. No latitude limit applies
			// in this direction.
			var l2 = System.Math.PI * 0.5d - 2.0d * System.Math.Atan(l1);
			var l3 = this.ellipsoid.GetLatitudeFromConformalLatitude(l2);

			// Calculates the ellipsoidal latitude and longitude values.
			var latitude = l3;
			// This inverts the easting formula. N = FN and E = FE give back latitude 0 on the
			// central meridian.
			var longitude = (point.Easting - this.projection.GetOffset().Easting) /
				(this.ellipsoid.SemiMajorAxis * this.kc) + this.projection.GetLongitudeOfNaturalOrigin();
			var z = new GeographicPoint((Angle)latitude, (Angle)longitude, (Length)point.Height, point.Epoch);
			return z;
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
			// The formula is kc·sqrt(1 − e²·sin²φ)·sec φ, which is 1 at the standard parallel and kc
			// at the equator. With φ1 = 0 and e² ≈ 0.00669438, φ = 60° gives about 1.99497.
			var scaleFactor = this.kc * System.Math.Sqrt(1.0d - this.ellipsoid.EccentricitySquared *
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
