/*
 * Implements a cylindrical conformal Mercator mapping on an ellipsoid in which grid coordinates
 * are anchored at a false origin rather than at the natural origin, together with the parameter
 * struct that feeds it. The constructor derives two constants once from the parameters and the
 * ellipsoid: the scale factor at the standard parallel and the northing of the false-origin
 * latitude. ConvertForward, ConvertReverse and GetScaleFactor all reuse these constants, and no
 * member changes them after construction. The struct packs the standard parallel with the origin
 * longitude, keeps the false-origin latitude separately, and exposes the values through internal
 * getters and a named collection.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
	[MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal, Forward = true, Reverse = true, ScaleFactor = true, GridConvergence = true)]
	[CoordinateOperationMethod(CoordinateOperationMethod.MercatorC)]
	[CoordinateOperationEllipsoid]
	public sealed class MercatorCProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly MercatorCProjectionParameters projectionParameters;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly Ellipsoid referenceEllipsoid;

		/// <summary>
		/// Equals cos φ1 / sqrt(1 − e²·sin²φ1), the scale on the equator that makes the standard
		/// parallel true to scale. For example, on a sphere (e² = 0) with φ1 = 60°, the result is
		/// 0.5, and with φ1 = 0 it is 1.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double standardParallelFactor;

		/// <summary>
		/// Holds a·k·(isometric-latitude value of the false-origin latitude). Subtracting it in
		/// both directions places the false-origin latitude exactly at the false northing.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double falseOriginNorthing;

		public MercatorCProjection(MercatorCProjectionParameters projection, EllipsoidParameters ellipsoid)
			: base(projection, ellipsoid, CoordinateOperationMethod.MercatorC)
		{
			projectionParameters = projection;
			referenceEllipsoid = new Ellipsoid(ellipsoid);
			standardParallelFactor = System.Math.Cos(projection.GetLatitudeOfFirstStandardParallel()) / System.Math.Sqrt(1.0 - referenceEllipsoid.EccentricitySquared * System.Math.Pow(System.Math.Sin(projection.GetLatitudeOfFirstStandardParallel()), 2.0));
			falseOriginNorthing = referenceEllipsoid.SemiMajorAxis * standardParallelFactor * referenceEllipsoid.GetIsometricLatitude(projectionParameters.GetLatitudeOfFalseOrigin());
		}

		public TopocentricPoint ConvertForward(GeographicPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(d.gk(-88283928));
			}
			// Latitudes whose magnitude exceeds 88° throw before any work is done, because the
			// Mercator northing grows without bound toward the poles.
			if (System.Math.Abs(Angle.FromRadian(point.Latitude, AngleUnit.Degree)) > 88.0)
			{
				throw new ArithmeticException();
			}
			// A difference below −π gets 2π added. For example, an origin at 170° and a point at
			// −170° give −340°, which becomes +20°, so the point plots just east of the origin.
			double deltaLongitude = point.Longitude - projectionParameters.GetLongitudeOfNaturalOrigin();
			if (deltaLongitude < -System.Math.PI)
			{
				deltaLongitude += 2.0 * System.Math.PI;
			}
			// Easting grows linearly with the longitude difference at rate a·k per radian, so
			// points on the origin meridian land exactly on the false easting.
			double easting = projectionParameters.GetOffset().Easting + referenceEllipsoid.SemiMajorAxis * standardParallelFactor * deltaLongitude;
			// At the false-origin latitude, the last two terms cancel and the northing equals the
			// false northing. The altitude and epoch are copied through unchanged.
			double northing = projectionParameters.GetOffset().Northing - falseOriginNorthing + referenceEllipsoid.SemiMajorAxis * standardParallelFactor * referenceEllipsoid.GetIsometricLatitude(point.Latitude);
			return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, SystemParameters);
		}

		public GeographicPoint ConvertReverse(TopocentricPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(d.gk(-88283907));
			}
			// The exponent is minus the isometric latitude recovered from the northing, because it
			// undoes the forward formula by swapping the sign. The result t is e raised to that
			// value and is always positive.
			double t = System.Math.Pow(System.Math.E, (projectionParameters.GetOffset().Northing - falseOriginNorthing - point.Northing) / (standardParallelFactor * referenceEllipsoid.SemiMajorAxis));
			// Converting t with π/2 − 2·atan(t) yields the conformal latitude. t = 1 gives 0, and
			// t approaching 0 approaches +π/2.
			double conformalLatitude = System.Math.PI / 2.0 - 2.0 * System.Math.Atan(t);
			double latitude = referenceEllipsoid.GetLatitudeFromConformalLatitude(conformalLatitude);
			// This inverts the linear easting formula without any range wrap. The forward example
			// above (origin 170°, Δλ = +20°) therefore comes back as 190° rather than −170°.
			double longitude = (point.Easting - projectionParameters.GetOffset().Easting) / (referenceEllipsoid.SemiMajorAxis * standardParallelFactor) + projectionParameters.GetLongitudeOfNaturalOrigin();
			return new GeographicPoint((Angle)latitude, (Angle)longitude, (Length)point.Height, point.Epoch);
		}

		public override double GetScaleFactor(GeographicPoint point)
		{
			if (point == null)
			{
				throw new ArgumentNullException(d.gk(-88283918));
			}
			// The result is k·sqrt(1 − e²·sin²φ)·sec φ, which equals 1 on the standard parallel.
			// On a sphere with φ1 = 60°, a point on the equator gets 0.5.
			return standardParallelFactor * System.Math.Sqrt(1.0 - referenceEllipsoid.EccentricitySquared * System.Math.Pow(System.Math.Sin(point.Latitude), 2.0)) * MathFunctions.Sec(point.Latitude);
		}

		public override double GetGridConvergence(GeographicPoint point)
		{
			// Meridians map to vertical grid lines in this cylindrical projection, so every point
			// returns 0. The argument is never read, so null does not throw here.
			return 0.0;
		}
	}
	public readonly struct MercatorCProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<MercatorCProjectionParameters>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly GeographicPoint origin;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly string srid;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly double falseOriginLatitude;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly TopocentricPoint gridOffset;

		public string SpatialReferenceId => srid;

		/// <summary>
		/// Returns five entries. Unlike the B variant, the offset is labelled as easting and
		/// northing at the false origin, and the false-origin latitude sits between the longitude
		/// and the offset.
		/// </summary>
		public CoordinateOperationParameterCollection Parameters
		{
			get
			{
				CoordinateOperationParameterCollection coordinateOperationParameterCollection = new CoordinateOperationParameterCollection();
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFirstStandardParallel, origin.Latitude));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, origin.Longitude));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFalseOrigin, GetLatitudeOfFalseOrigin()));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAtFalseOrigin, GetOffset().Easting));
				coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingAtFalseOrigin, GetOffset().Northing));
				return coordinateOperationParameterCollection;
			}
		}

		/// <summary>
		/// The false-origin latitude is stored on its own as a double cast. The other angles go
		/// into the origin point exactly as in the B variant.
		/// </summary>
		public MercatorCProjectionParameters(Angle latitudeOfFirstStandardParallel, Angle longitudeOfNaturalOrigin, Angle latitudeOfFalseOrigin, TopocentricPoint offset, string spatialReferenceId = "")
		{
			origin = new GeographicPoint((double)latitudeOfFirstStandardParallel, (double)longitudeOfNaturalOrigin, AngleUnit.Radian);
			falseOriginLatitude = (double)latitudeOfFalseOrigin;
			gridOffset = offset;
			srid = spatialReferenceId;
		}

		internal double GetLatitudeOfFirstStandardParallel()
		{
			return origin.Latitude;
		}

		internal double GetLongitudeOfNaturalOrigin()
		{
			return origin.Longitude;
		}

		internal double GetLatitudeOfFalseOrigin()
		{
			return falseOriginLatitude;
		}

		internal TopocentricPoint GetOffset()
		{
			return gridOffset;
		}

		public static bool operator ==(MercatorCProjectionParameters left, MercatorCProjectionParameters right)
		{
			return left.Equals(right);
		}

		public static bool operator !=(MercatorCProjectionParameters left, MercatorCProjectionParameters right)
		{
			return !left.Equals(right);
		}

		public override bool Equals(object obj)
		{
			if (obj is MercatorCProjectionParameters)
			{
				return Equals((MercatorCProjectionParameters)obj);
			}
			return false;
		}

		/// <summary>
		/// The spatial reference id takes no part in equality. Values that differ only in their id
		/// compare equal.
		/// </summary>
		public bool Equals(MercatorCProjectionParameters other)
		{
			if (origin.Equals(other.origin) && GetLatitudeOfFalseOrigin().Equals(other.GetLatitudeOfFalseOrigin()))
			{
				return GetOffset().Equals(other.GetOffset());
			}
			return false;
		}

		public override int GetHashCode()
		{
			return origin.GetHashCode() ^ GetLatitudeOfFalseOrigin().GetHashCode() ^ GetOffset().GetHashCode() ^ SpatialReferenceId.GetHashCode();
		}

		public override string ToString()
		{
			return ToString(string.Empty, CultureInfo.CurrentCulture);
		}

		public string ToString(string format)
		{
			return ToString(format, CultureInfo.CurrentCulture);
		}

		public string ToString(IFormatProvider formatProvider)
		{
			return ToString(string.Empty, formatProvider);
		}

		/// <summary>
		/// Formatting follows the same path as the B variant: the provider is cast to CultureInfo,
		/// and the wrapped format is applied to the five-entry Parameters collection.
		/// </summary>
		public string ToString(string format, IFormatProvider formatProvider)
		{
			CoordinateOperationParameterCollectionFormatInfo coordinateOperationParameterCollectionFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
			string provider = d.gk(-88285958) + format + d.gk(-88285968);
			return string.Format(coordinateOperationParameterCollectionFormatInfo, provider, Parameters);
		}
	}
}
