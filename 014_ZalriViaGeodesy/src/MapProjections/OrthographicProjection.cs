namespace ZalriVia.Geodesy.MapProjections {
  using System;
  using System.Diagnostics;

  /// <summary>
  /// Represents an orthographic projection.
  /// </summary>
  [CoordinateOperationMethod(CoordinateOperationMethod.Orthographic)]
  [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Other, Forward = true, Reverse = true)]
  [CoordinateOperationEllipsoid]
  public sealed class OrthographicProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly OrthographicProjectionParameters projection;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Ellipsoid ellipsoid;
    /// <summary>
    /// Radius of curvature in the prime vertical at the origin latitude, computed once. Only the
    /// eccentricity correction term of the northing uses it.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double radiusOfCurvatureInThePrimeVertical; 

    /// <summary>
    /// Creates a new instance of the <see cref="OrthographicProjection"/> class.
    /// </summary>
    /// 
    /// <param name="projection">
    /// The parameters of the <see cref="OrthographicProjection"/> class.
    /// </param>
    /// <param name="ellipsoid">
    /// The parameters of the supporting reference ellipsoid of the 
    /// <see cref="OrthographicProjection"/> class.
    /// </param>
    public OrthographicProjection(OrthographicProjectionParameters projection, EllipsoidParameters ellipsoid)
      : base(projection, ellipsoid, CoordinateOperationMethod.Orthographic) {
      this.projection = projection;
      this.ellipsoid = new Ellipsoid(ellipsoid);
      this.radiusOfCurvatureInThePrimeVertical = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(this.projection.GetNaturalOrigin().Latitude);
    }

    /// <summary>
    /// Converts the specified geographic point to a topocentric point.
    /// </summary>
    /// <param name="point">
    /// A <see cref="GeographicPoint"/> object to convert.
    /// </param>
    /// <returns>
    /// A <see cref="TopocentricPoint"/> object that represents the converted 
    /// <paramref name="point"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <para><paramref name="point"/> is a null reference.</para>
    /// </exception>
    public TopocentricPoint ConvertForward(GeographicPoint point) {
      if (point is null) {
        throw new ArgumentNullException("point");
      }

      // Radius of curvature in the prime vertical at the point latitude.
      var rho = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
      var easting = this.projection.GetOffset().Easting + rho * Math.Cos(point.Latitude) * Math.Sin(point.Longitude - this.projection.GetNaturalOrigin().Longitude);
      // The last term is the eccentricity correction and vanishes when EccentricitySquared is 0.
      // At the origin every term cancels, so it maps to the false easting and northing.
      var northing = this.projection.GetOffset().Northing + rho * (Math.Sin(point.Latitude) * Math.Cos(this.projection.GetNaturalOrigin().Latitude) - Math.Cos(point.Latitude) * Math.Sin(this.projection.GetNaturalOrigin().Latitude) * Math.Cos(point.Longitude - this.projection.GetNaturalOrigin().Longitude)) + this.ellipsoid.EccentricitySquared * (this.radiusOfCurvatureInThePrimeVertical * Math.Sin(this.projection.GetNaturalOrigin().Latitude) - rho * Math.Sin(point.Latitude)) * Math.Cos(this.projection.GetNaturalOrigin().Latitude);
      
      // Altitude and epoch pass through unchanged.
      var converted = new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);

      return converted;
    }

    /// <summary>
    /// Converts the specified topocentric point to a geographic point.
    /// </summary>
    /// <param name="point">
    /// A <see cref="TopocentricPoint"/> object to convert.
    /// </param>
    /// <returns>
    /// A <see cref="GeographicPoint"/> object that represents the converted 
    /// <paramref name="point"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <para><paramref name="point"/> is a null reference.</para>
    /// </exception>
    public GeographicPoint ConvertReverse(TopocentricPoint point) {
      if (point is null) {
        throw new ArgumentNullException("point");
      }

      // Newton iteration that starts at the natural origin and re-runs the forward formulas on
      // each pass.
      var latitude = this.projection.GetNaturalOrigin().Latitude;
      var longitude = this.projection.GetNaturalOrigin().Longitude;
      var i = 0;

      do {
        var rho = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(latitude);
        var rhoM = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(latitude);
        var easting = this.projection.GetOffset().Easting + rho * Math.Cos(latitude) * Math.Sin(longitude - this.projection.GetNaturalOrigin().Longitude);
        var northing = this.projection.GetOffset().Northing + rho * (Math.Sin(latitude) * Math.Cos(this.projection.GetNaturalOrigin().Latitude) - Math.Cos(latitude) * Math.Sin(this.projection.GetNaturalOrigin().Latitude) * Math.Cos(longitude - this.projection.GetNaturalOrigin().Longitude)) + this.ellipsoid.EccentricitySquared * (this.radiusOfCurvatureInThePrimeVertical * Math.Sin(this.projection.GetNaturalOrigin().Latitude) - rho * Math.Sin(latitude)) * Math.Cos(this.projection.GetNaturalOrigin().Latitude);
        // The latitude derivatives use d(ν cos φ)/dφ = −ρ sin φ and d((1 − e²) ν sin φ)/dφ = ρ cos
        // φ, which is why the meridian radius appears.
        var partialDerivativeLatitudeEasting = (-rhoM) * Math.Sin(latitude) * Math.Sin(longitude - this.projection.GetNaturalOrigin().Longitude);
        var partialDerivativeLongitudeEasting = rho * Math.Cos(latitude) * Math.Cos(longitude - this.projection.GetNaturalOrigin().Longitude);
        var partialDerivativeLatitudeNorthing = rhoM * (Math.Cos(latitude) * Math.Cos(this.projection.GetNaturalOrigin().Latitude) + Math.Sin(latitude) * Math.Sin(this.projection.GetNaturalOrigin().Latitude) * Math.Cos(longitude - this.projection.GetNaturalOrigin().Longitude));
        var partialDerivativeLongitudeNorthing = rho * Math.Sin(this.projection.GetNaturalOrigin().Latitude) * Math.Cos(latitude) * Math.Sin(longitude - this.projection.GetNaturalOrigin().Longitude);
        // On the first pass the longitude difference is zero, and this is −ν0 · ρ0 · cos φ0.
        var determinant = partialDerivativeLatitudeEasting * partialDerivativeLongitudeNorthing - partialDerivativeLongitudeEasting * partialDerivativeLatitudeNorthing;
        var x = point.Easting - easting;
        var y = point.Northing - northing;
        // These two hold the next estimate, found by applying the inverse of the 2x2 Jacobian to
        // the remaining easting and northing error.
        var previousLatitude = latitude + (partialDerivativeLongitudeNorthing * x - partialDerivativeLongitudeEasting * y) / determinant;
        var previousLongitude = longitude + ((-partialDerivativeLatitudeNorthing) * x + partialDerivativeLatitudeEasting * y) / determinant;

        // The estimate from before this step is returned once both angles move less than about
        // 1.75e-10 rad. A NaN step never passes this test.
        if (Math.Abs(latitude - previousLatitude) < 1.7453292519943295e-10 && Math.Abs(longitude - previousLongitude) < 1.7453292519943295e-10) {
          return new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
        }

        latitude = previousLatitude;
        longitude = previousLongitude;
        i++;
      } while (i < 50);

      // After 50 passes without convergence, latitude and longitude are NaN, while height and
      // epoch are kept.
      return new GeographicPoint(double.NaN, double.NaN, point.Height, point.Epoch);
    }
  }
}
