/*
 * Converts geographic points to easting/northing and back with an oblique Mercator on the
 * ellipsoid, in which u is counted from the projection center. The constructor derives _B, _A, _t,
 * _b0, _l0 and _v0 once from the parameter set and the ellipsoid. ConvertForward and
 * ConvertReverse only read these values, so both directions share one state that is fixed at
 * construction. The forward direction computes skew coordinates (u, v), rotates them by
 * RotationAngle and adds the center offset. The reverse direction removes the offset and the
 * rotation first, then inverts the same formulas.
 */
using System;
using System.Diagnostics;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.MapProjections
{
 /// <summary>
 /// Auxiliary helper class for Hotine-Oblique-Mercator-B
 /// </summary>
 [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
 [CoordinateOperationMethod(CoordinateOperationMethod.HotineObliqueMercatorB)]
 [CoordinateOperationEllipsoid]
 public sealed class HotineObliqueMercatorBProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="projection">Coordinate operation parameter set</param>
  /// <param name="ellipsoid">Useful parameter set of the ellipsoid</param>
  public HotineObliqueMercatorBProjection([NotNull] HotineObliqueMercatorBProjectionParameters projection, EllipsoidParameters ellipsoid) :
   base(projection, ellipsoid, CoordinateOperationMethod.HotineObliqueMercatorB)
  {
   this.Parameters = projection;
   this.Ellipsoid = new Ellipsoid(ellipsoid);

   var e2 = Ellipsoid.EccentricitySquared;

   // At a center latitude of 0 this reduces to 1/sqrt(1 - e2); with e2 ≈ 0.00669438 that gives _B
   // ≈ 1.003364.
   _B = Math.Sqrt(1.0 + e2 * Math.Pow(Math.Cos(Parameters.ProjectionCenter.Latitude), 4.0) / (1.0 - e2));
   _A = Ellipsoid.SemiMajorAxis * _B * Parameters.ScaleFactorOnInitialLine * Math.Sqrt(1.0 - e2) / (1.0 - e2 * Math.Pow(Math.Sin(Parameters.ProjectionCenter.Latitude), 2.0));

   double v, S, Q;

   var t0 = Math.Tan(System.Math.PI / 4.0 - 0.5 * Parameters.ProjectionCenter.Latitude) /
            Math.Pow((1.0 - Ellipsoid.Eccentricity * Math.Sin(Parameters.ProjectionCenter.Latitude)) /
                     (1.0 + Ellipsoid.Eccentricity * Math.Sin(Parameters.ProjectionCenter.Latitude)), 0.5 * Ellipsoid.Eccentricity);

   // At the equator the numerator and denominator cancel, so v = 1 exactly. Rounding can leave it
   // slightly under 1.
   v = _B * Math.Sqrt(1.0 - e2) / (Math.Cos(Parameters.ProjectionCenter.Latitude) * Math.Sqrt(1.0 - e2 * Math.Pow(Math.Sin(Parameters.ProjectionCenter.Latitude), 2.0)));

   var D = Math.Pow(v, 2.0);

   // Clamping D to 1 when v < 1 makes sqrt(D - 1) zero instead of NaN. At the equator this gives Q
   // = 1, S = 0 and _l0 equal to the center longitude.
   if (v < 1.0) D = 1.0;

   // Math.Sign returns 0 for a center on the equator, which removes the root term entirely.
   Q = v + Math.Sqrt(D - 1) * Math.Sign(Parameters.ProjectionCenter.Latitude);

   _t = Q * Math.Pow(t0, _B);

   S = 0.5 * (Q - 1.0 / Q);

   // Math.Asin needs |sin(azimuth) / v| ≤ 1, so v must not be smaller than |sin(azimuth)|.
   _b0 = Math.Asin(Math.Sin(Parameters.AzimuthOfInitialLine) / v);

   _l0 = Parameters.ProjectionCenter.Longitude - (Math.Asin(S * Math.Tan(_b0))) / _B;

   // An azimuth within 5e-10 of 90° would make cos(azimuth) zero in the Atan branch, so _v0 is
   // taken along the longitude difference instead.
   if (Math.Abs(Parameters.AzimuthOfInitialLine - 0.5 * Math.PI) < 5e-10)
    _v0 = _A * (Parameters.ProjectionCenter.Longitude - _l0);
   else
    _v0 = _A / _B * Math.Atan(Math.Sqrt(D - 1.0) / Math.Cos(Parameters.AzimuthOfInitialLine)) * Math.Sign(Parameters.ProjectionCenter.Latitude);
  }

  #region ICoordinateOperation

  /// <summary>
  /// Perform a forward operation
  /// </summary>
  /// <param name="point">Input point</param>
  /// <returns>Output point</returns>
  public TopocentricPoint ConvertForward(GeographicPoint point)
  {
   if (point == null) throw new ArgumentNullException(nameof(point));

   double l, v, u, S, U, T, V, X, Y;

   var t = Math.Tan(Math.PI / 4.0 - 0.5 * point.Latitude) /
           Math.Pow((1.0 - Ellipsoid.Eccentricity * Math.Sin(point.Latitude)) / (1.0 + Ellipsoid.Eccentricity * Math.Sin(point.Latitude)), 0.5 * Ellipsoid.Eccentricity);

   // _t already holds Q·t0^B, so l equals 1 at the projection center.
   l = _t / Math.Pow(t, _B);

   S = 0.5 * (l - 1.0 / l);
   T = 0.5 * (l + 1.0 / l);
   V = Math.Sin(_B * (point.Longitude - _l0));

   U = (S * Math.Sin(_b0) - V * Math.Cos(_b0)) / T;

   // U tends to ±1 near the poles of the oblique sphere, where the logarithm diverges.
   v = 0.5 * _A * Math.Log((1.0 - U) / (1.0 + U)) / _B;

   // The same 90° test as in the constructor selects the formula for u.
   if (Math.Abs(Parameters.AzimuthOfInitialLine - 0.5 * Math.PI) > 5e-10)
   {
    u = _A * Math.Atan((S * Math.Cos(_b0) + V * Math.Sin(_b0)) / Math.Cos(_B * (point.Longitude - _l0))) / _B - Math.Abs(_v0) * Math.Sign(Parameters.ProjectionCenter.Latitude);
   }
   else
   {
    // At the center longitude u is set to exactly 0. The general formula would also need the sign
    // of the longitude difference, which is 0 there.
    if (Math.Abs(point.Longitude - Parameters.ProjectionCenter.Longitude) < 5e-10)
     u = 0.0;
    else
     u = _A * Math.Atan((S * Math.Cos(_b0) + V * Math.Sin(_b0)) / Math.Cos(_B * (point.Longitude - _l0))) / _B - Math.Abs(_v0) * Math.Sign(Parameters.ProjectionCenter.Latitude) * Math.Sign(Parameters.ProjectionCenter.Longitude - point.Longitude);
   }

   // The skew (v, u) is rotated by RotationAngle and shifted by the offset. ConvertReverse applies
   // the transposed rotation.
   X = v * Math.Cos(Parameters.RotationAngle) + u * Math.Sin(Parameters.RotationAngle) + Parameters.OffsetAtProjectionCenter.Easting;
   Y = u * Math.Cos(Parameters.RotationAngle) - v * Math.Sin(Parameters.RotationAngle) + Parameters.OffsetAtProjectionCenter.Northing;

   var forwardPoint = new TopocentricPoint(X, Y, point.Altitude, point.Epoch, SystemParameters);
   return forwardPoint;
  }

  /// <summary>
  /// Perform a backward operation
  /// </summary>
  /// <param name="point">Input point</param>
  /// <returns>Output point</returns>
  public GeographicPoint ConvertReverse(TopocentricPoint point)
  {
   if (point == null) throw new ArgumentNullException(nameof(point));

   double Y, X, u, v, Vc, t, Q, S, U, T, V;

   // The offset is subtracted before the rotation is undone, which reverses the order used in
   // ConvertForward.
   v = (point.Easting - Parameters.OffsetAtProjectionCenter.Easting) * Math.Cos(Parameters.RotationAngle) - (point.Northing - Parameters.OffsetAtProjectionCenter.Northing) * Math.Sin(Parameters.RotationAngle);
   u = (point.Northing - Parameters.OffsetAtProjectionCenter.Northing) * Math.Cos(Parameters.RotationAngle) + (point.Easting - Parameters.OffsetAtProjectionCenter.Easting) * Math.Sin(Parameters.RotationAngle);
   // This restores the _v0 shift that ConvertForward subtracted, so u is again counted from the
   // natural origin.
   u += Math.Abs(_v0) * Math.Sign(Parameters.ProjectionCenter.Latitude);

   // Q = exp(-B·v/A) inverts the logarithm that ConvertForward uses for v.
   Q = Math.Pow(Math.E, -(_B * v) / _A);
   S = 0.5 * (Q - 1.0 / Q);
   T = 0.5 * (Q + 1.0 / Q);
   V = Math.Sin(_B * u / _A);
   U = (V * Math.Cos(_b0) + S * Math.Sin(_b0)) / T;

   t = Math.Pow(_t / Math.Sqrt((1.0 + U) / (1.0 - U)), 1.0 / _B);

   // Vc is the conformal latitude. The ellipsoid converts it back to the geodetic latitude.
   Vc = 0.5 * Math.PI - 2.0 * Math.Atan(t);
   // Here X holds the latitude and Y the longitude, matching the argument order of
   // GeographicPoint.
   X = Ellipsoid.GetLatitudeFromConformalLatitude(Vc);
   Y = _l0 - Math.Atan((S * Math.Cos(_b0) - V * Math.Sin(_b0)) / Math.Cos(_B * u / _A)) / _B;

   var backwardPoint = new GeographicPoint((Angle)X, (Angle)Y, (Length)point.Height, point.Epoch);
   return backwardPoint;
  }

  #endregion

  #region Private parameters

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly HotineObliqueMercatorBProjectionParameters Parameters;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly Ellipsoid Ellipsoid;

  /// <summary>
  /// The fields below are set only by the constructor and are read by both conversions.
  /// </summary>
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double _B;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double _A;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double _t;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double _b0;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double _l0;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double _v0;

  #endregion
 }
}
