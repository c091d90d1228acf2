/*
 * Converts geographic points to Krovak grid coordinates and back by way of a conformal sphere, an
 * oblique cone and a plane in polar form. The constructor rejects any method the parameter set
 * does not list. For the two variants that are not north-orientated it switches the axis system to
 * westing/southing, and it precomputes _alpha, _k, _sinA and _n0. Both conversions branch on the
 * base class Method. The modified variants add a polynomial correction from GetDeltaEasting and
 * GetDeltaNorthing around the evaluation point. The reverse direction recovers latitude by a fixed
 * number of fixed-point iterations.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.MapProjections
{
 /// <summary>
 /// Auxiliary helper class for Krovak
 /// </summary>
 [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
 [CoordinateOperationMethod(CoordinateOperationMethod.Krovak)]
 [CoordinateOperationMethod(CoordinateOperationMethod.KrovakModified)]
 [CoordinateOperationMethod(CoordinateOperationMethod.KrovakNorthOrientated)]
 [CoordinateOperationMethod(CoordinateOperationMethod.KrovakModifiedNorthOrientated)]
 [CoordinateOperationEllipsoid]
 public sealed class KrovakProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="projection">Useful parameter set of the projection</param>
  /// <param name="ellipsoid">Useful parameter set of the ellipsoid</param>
  /// <param name="method">Coordinate operation method</param>
  public KrovakProjection([NotNull] KrovakProjectionParameters projection, EllipsoidParameters ellipsoid, CoordinateOperationMethod method = CoordinateOperationMethod.Krovak) :
   base(projection, ellipsoid, method)
  {
   // The parameter set decides which of the four methods it supports. Passing any other method
   // throws before any state is computed.
   if (!new List<CoordinateOperationMethod>(projection.GetApplicableMethods()).Contains(method))
    throw new ArgumentOutOfRangeException(nameof(method));

   // Only Krovak and KrovakModified get westing/southing axes. The north-orientated variants keep
   // the SystemParameters set by the base constructor.
   switch (method)
   {
    case CoordinateOperationMethod.Krovak:
    case CoordinateOperationMethod.KrovakModified:
     {
      var systemParameters =
       new TopocentricSystemParameters(LengthUnit.Meter,
                                       new List<TopocentricAxis>
                                       {
                                        TopocentricAxis.Westing,
                                        TopocentricAxis.Southing,
                                        TopocentricAxis.Height
                                       });

      SystemParameters = systemParameters;
     }

     break;
   }

   Parameters = projection;
   Ellipsoid = new Ellipsoid(ellipsoid);

   var e2 = Ellipsoid.EccentricitySquared;

   // p0 is the radius of the conformal sphere, a·sqrt(1 - e2) / (1 - e2·sin²φ0). It is needed only
   // to scale _n0.
   var p0 = Ellipsoid.SemiMajorAxis * Math.Sqrt(1.0 - e2) / (1.0 - e2 * Math.Pow(Math.Sin(Parameters.OriginLatitude()), 2.0));
   // _alpha maps ellipsoidal longitude differences onto the sphere. Both conversions use it as a
   // multiplier or divisor.
   _alpha = Math.Sqrt(1.0 + e2 * Math.Pow(Math.Cos(Parameters.OriginLatitude()), 4.0) / (1.0 - e2));

   var u0 = Math.Asin(Math.Sin(Parameters.OriginLatitude()) / _alpha);

   // _k is chosen so that the origin latitude maps onto u0 on the sphere. ConvertForward uses _k
   // for U, and ConvertReverse uses its inverse power.
   _k = Math.Tan(Math.PI / 4.0 + u0 * 0.5) *
        Math.Pow((1.0 + Ellipsoid.Eccentricity * Math.Sin(Parameters.OriginLatitude())) /
                 (1.0 - Ellipsoid.Eccentricity * Math.Sin(Parameters.OriginLatitude())), Ellipsoid.Eccentricity * _alpha * 0.5) /
        Math.Pow(Math.Tan(Math.PI / 4.0 + Parameters.OriginLatitude() * 0.5), _alpha);

   // _sinA is the cone constant. It scales angles on the cone (theta = _sinA·deltaZ) and is the
   // exponent of the radius formula.
   _sinA = Math.Sin(Parameters.LatitudeOfPseudoStandardParallel());

   // _n0 is the cone radius at the pseudo standard parallel, multiplied by the scale factor.
   _n0 = Parameters.ScaleFactor() * p0 / Math.Tan(Parameters.LatitudeOfPseudoStandardParallel());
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

   // U is the conformal latitude on the sphere. It is built from the same expression as _k, so the
   // origin latitude gives u0.
   var U = 2.0 * (Math.Atan(_k *
                            Math.Pow(Math.Tan(Math.PI / 4.0 + point.Latitude * 0.5), _alpha) /
                            Math.Pow((1.0 + Ellipsoid.Eccentricity * Math.Sin(point.Latitude)) / (1.0 - Ellipsoid.Eccentricity * Math.Sin(point.Latitude)),
                                     Ellipsoid.Eccentricity * _alpha * 0.5)) - Math.PI / 4.0);

   // The longitude difference is taken as origin minus point, so points east of the origin get a
   // negative deltaV.
   var deltaV = _alpha * (Parameters.OriginLongitude() - point.Longitude);

   // V and deltaZ rotate the spherical position into the oblique system of the cone axis, using
   // its colatitude.
   var V = Math.Asin(Math.Cos(Parameters.ColatitudeOfConeAxis()) * Math.Sin(U) +
                     Math.Sin(Parameters.ColatitudeOfConeAxis()) * Math.Cos(U) * Math.Cos(deltaV));

   var deltaZ = Math.Asin(Math.Cos(U) * Math.Sin(deltaV) / Math.Cos(V));

   var theta = _sinA * deltaZ;

   // The radius equals _n0 where V is the pseudo standard parallel and grows as V decreases.
   var r = _n0 * Math.Pow(Math.Tan(Math.PI / 4.0 + Parameters.LatitudeOfPseudoStandardParallel() * 0.5), _sinA) /
           Math.Pow(Math.Tan(V * 0.5 + Math.PI / 4.0), _sinA);

   var x = r * Math.Cos(theta);
   var y = r * Math.Sin(theta);

   // X and Y stay NaN if Method matches none of the cases below.
   double X = double.NaN, Y = double.NaN;

   // x is paired with the northing offset and y with the easting offset. These coordinates then
   // become -X and -Y.
   switch (Method)
   {
    case CoordinateOperationMethod.KrovakModified:
    case CoordinateOperationMethod.KrovakModifiedNorthOrientated:
    {
     // The polynomial correction is evaluated relative to the evaluation point and then subtracted
     // from the unshifted x and y.
     var xr = x - Parameters.Ordinate1OfEvaluationPoint();
     var yr = y - Parameters.Ordinate2OfEvaluationPoint();

     var dE = GetDeltaEasting(xr, yr);
     var dN = GetDeltaNorthing(xr, yr);

     X = x - dE + Parameters.Offset().Northing;
     Y = y - dN + Parameters.Offset().Easting;
    }

     break;

    case CoordinateOperationMethod.Krovak:
    case CoordinateOperationMethod.KrovakNorthOrientated:
    {
     X = x + Parameters.Offset().Northing;
     Y = y + Parameters.Offset().Easting;
    }

     break;
   }

   // Easting is -Y and northing is -X for every method. The sign convention of the axes comes from
   // SystemParameters.
   var forwardPoint = new TopocentricPoint(-Y, -X, point.Altitude, point.Epoch, SystemParameters);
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

   double x = double.NaN, y = double.NaN, Y;

   // Each case rebuilds the plane coordinates x and y from the grid point. KrovakNorthOrientated
   // uses the input coordinates without negating them.
   switch (Method)
   {
    case CoordinateOperationMethod.KrovakModified:
    case CoordinateOperationMethod.KrovakModifiedNorthOrientated:
    {
     // In the modified variants the correction is computed on the shifted coordinates and then
     // added back, reversing the subtraction in ConvertForward.
     var xr = -point.Northing - Parameters.Offset().Northing - Parameters.Ordinate1OfEvaluationPoint();
     var yr = -point.Easting - Parameters.Offset().Easting - Parameters.Ordinate2OfEvaluationPoint();

     var dE = GetDeltaEasting(xr, yr);
     var dN = GetDeltaNorthing(xr, yr);

     x = -point.Northing - Parameters.Offset().Northing + dE;
     y = -point.Easting - Parameters.Offset().Easting + dN;
    }

     break;

    case CoordinateOperationMethod.KrovakNorthOrientated:
    {
     x = point.Northing - Parameters.Offset().Northing;
     y = point.Easting - Parameters.Offset().Easting;
    }

     break;

    case CoordinateOperationMethod.Krovak:
    {
     x = -point.Northing - Parameters.Offset().Northing;
     y = -point.Easting - Parameters.Offset().Easting;
    }

     break;
   }

   var r = Math.Sqrt(Math.Pow(x, 2.0) + Math.Pow(y, 2.0));
   // Math.Atan(y / x) gives an angle in (-π/2, π/2). A point with x = 0 gives ±π/2 through an
   // infinite ratio.
   var theta = Math.Atan(y / x);

   var deltaZ = theta / Math.Sin(Parameters.LatitudeOfPseudoStandardParallel());

   // This inverts the radius formula of ConvertForward: r = _n0 returns U equal to the pseudo
   // standard parallel.
   var U = 2.0 * (Math.Atan(Math.Pow(_n0 / r, 1.0 / _sinA) *
                            Math.Tan(Math.PI / 4.0 + Parameters.LatitudeOfPseudoStandardParallel() * 0.5)) - Math.PI / 4.0);

   var V = Math.Asin(Math.Cos(Parameters.ColatitudeOfConeAxis()) * Math.Sin(U) - Math.Sin(Parameters.ColatitudeOfConeAxis()) * Math.Cos(U) * Math.Cos(deltaZ));
   var deltaV = Math.Asin(Math.Cos(U) * Math.Sin(deltaZ) / Math.Cos(V));

   double X = deltaV;

   // Latitude is refined by a fixed ITERATIONS passes starting from deltaV, with no convergence
   // test. Each pass re-evaluates the eccentricity term at the current estimate.
   for (var i = 0; i < ITERATIONS; ++i)
    X = 2.0 * (Math.Atan(Math.Pow(_k, -1.0 / _alpha) *
                         Math.Pow(Math.Tan(V * 0.5 + Math.PI / 4.0), 1.0 / _alpha) *
                         Math.Pow((1.0 + Ellipsoid.Eccentricity * Math.Sin(X)) / (1.0 - Ellipsoid.Eccentricity * Math.Sin(X)),
                                  Ellipsoid.Eccentricity * 0.5)) - Math.PI / 4.0);

   // This inverts the longitude difference of ConvertForward: deltaV = _alpha·(origin - λ) gives λ
   // = origin - deltaV/_alpha.
   Y = Parameters.OriginLongitude() - deltaV / _alpha;

   var backwardPoint = new GeographicPoint((Angle)X, (Angle)Y, (Length)point.Height, point.Epoch);
   return backwardPoint;
  }

  #endregion

  #region Local

  private const int ITERATIONS = 4;

  /// <summary>
  /// This is a fourth-degree polynomial in x and y. Coefficient 0 is the constant term. The pairs
  /// (2, 3), (4, 5) and (6, 7) form the real part of (c2 + i·c3)z + (c4 + i·c5)z² + (c6 + i·c7)z³
  /// with z = x + i·y. The quartic terms use coefficients 8 and 9.
  /// </summary>
  private double GetDeltaEasting(double x, double y)
  {
   var dE = Parameters.Coefficients()[0];

   dE += Parameters.Coefficients()[2] * x;
   dE -= Parameters.Coefficients()[3] * y;
   dE -= 2.0 * Parameters.Coefficients()[5] * x * y;
   dE += Parameters.Coefficients()[4] * (Math.Pow(x, 2.0) - Math.Pow(y, 2.0));
   dE += Parameters.Coefficients()[6] * x * (Math.Pow(x, 2.0) - 3.0 * Math.Pow(y, 2.0));
   dE -= Parameters.Coefficients()[7] * y * (3.0 * Math.Pow(x, 2.0) - Math.Pow(y, 2.0));
   dE += 4.0 * Parameters.Coefficients()[8] * x * y * (Math.Pow(x, 2.0) - Math.Pow(y, 2.0));
   dE += Parameters.Coefficients()[9] * (Math.Pow(x, 4.0) + Math.Pow(y, 4.0) - 6 * Math.Pow(x, 2.0) * Math.Pow(y, 2.0));

   return dE;
  }

  /// <summary>
  /// Coefficient 1 is the constant term. Up to third degree these terms are the imaginary part of
  /// the same complex polynomial used by GetDeltaEasting, so dE and dN together form one
  /// correction. The quartic terms use coefficients 8 and 9.
  /// </summary>
  private double GetDeltaNorthing(double x, double y)
  {
   var dN = Parameters.Coefficients()[1];

   dN += Parameters.Coefficients()[2] * y;
   dN += Parameters.Coefficients()[3] * x;
   dN += 2.0 * Parameters.Coefficients()[4] * x * y;
   dN += Parameters.Coefficients()[5] * (Math.Pow(x, 2.0) - Math.Pow(y, 2.0));
   dN += Parameters.Coefficients()[7] * x * (Math.Pow(x, 2.0) - 3.0 * Math.Pow(y, 2.0));
   dN += Parameters.Coefficients()[6] * y * (3.0 * Math.Pow(x, 2.0) - Math.Pow(y, 2.0));
   dN -= 4.0 * Parameters.Coefficients()[9] * x * y * (Math.Pow(x, 2.0) - Math.Pow(y, 2.0));
   dN += Parameters.Coefficients()[8] * (Math.Pow(x, 4.0) + Math.Pow(y, 4.0) - 6 * Math.Pow(x, 2.0) * Math.Pow(y, 2.0));

   return dN;
  }

  #endregion

  #region Private parameters

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly KrovakProjectionParameters Parameters;

  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly Ellipsoid                           Ellipsoid;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double                              _alpha;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double                              _k;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double                              _sinA;
  [DebuggerBrowsable(DebuggerBrowsableState.Never)]
  private readonly double                              _n0;

  #endregion
 }
}
