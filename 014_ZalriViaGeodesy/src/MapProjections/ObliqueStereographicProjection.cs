namespace ZalriVia.Geodesy.MapProjections {
  using System;
  using System.Diagnostics;

  /// <summary>
  /// Represents an oblique stereographic projection.
  /// </summary>
  [CoordinateOperationMethod(CoordinateOperationMethod.ObliqueStereographic)]
  [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
  [CoordinateOperationEllipsoid]
  public sealed class ObliqueStereographicProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection {
    /// <summary>
    /// Everything except the stored parameters and ellipsoid is derived once in the constructor
    /// from the natural origin, so per-point conversions only evaluate the terms that depend on the
    /// point.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly ObliqueStereographicProjectionParameters projection;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Ellipsoid ellipsoid;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double isometricConformalRadius;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double latitudeLinearScaleFactor;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double chi0;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double conformalFactor;
    /// <summary>
    /// A and C are read only by ConvertReverse, where they are the denominators of the two
    /// arctangents that recover the longitude.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double A;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double C;

    /// <summary>
    /// Creates a new instance of the <see cref="ObliqueStereographicProjection"/> class.
    /// </summary>
    /// 
    /// <param name="projection">
    /// The parameters of the <see cref="ObliqueStereographicProjection"/> class.
    /// </param>
    /// <param name="ellipsoid">
    /// The parameters of the supporting reference ellipsoid of the 
    /// <see cref="ObliqueStereographicProjection"/> class.
    /// </param>
    public ObliqueStereographicProjection(ObliqueStereographicProjectionParameters projection, EllipsoidParameters ellipsoid)
      : base(projection, ellipsoid, CoordinateOperationMethod.ObliqueStereographic) {
      this.projection = projection;
      this.ellipsoid = new Ellipsoid(ellipsoid);

      // Conformal radius at the origin latitude. Every grid distance below is this radius times
      // the scale factor at the origin.
      this.isometricConformalRadius = this.ellipsoid.GetConformalRadius(projection.GetNaturalOrigin().Latitude);

      // Exponent for the isometric terms and multiplier on longitude differences. It is at least
      // 1, and exactly 1 on a sphere, where EccentricitySquared is 0.
      this.latitudeLinearScaleFactor = Math.Sqrt(1 + this.ellipsoid.EccentricitySquared * Math.Pow(Math.Cos(projection.GetNaturalOrigin().Latitude), 4) / (1 - this.ellipsoid.EccentricitySquared));

      // At a pole sin φ0 is ±1, so this ratio is infinite or zero, which is why the parameters
      // reject polar origins.
      var l1 = (1 + Math.Sin(projection.GetNaturalOrigin().Latitude)) / (1 - Math.Sin(projection.GetNaturalOrigin().Latitude));
      var l2 = (1 - this.ellipsoid.Eccentricity * Math.Sin(projection.GetNaturalOrigin().Latitude)) / (1 + this.ellipsoid.Eccentricity * Math.Sin(projection.GetNaturalOrigin().Latitude));

      double l3, l4, sinChi;

      l3 = Math.Pow(l1 * Math.Pow(l2, this.ellipsoid.Eccentricity), this.latitudeLinearScaleFactor);
      sinChi = (l3 - 1) / (l3 + 1);
      // Worked example on a sphere (e = 0, n = 1): l3 equals l1, so sinChi equals sin φ0 = s and
      // this factor is (1 + s)(1 − s) / ((1 − s)(1 + s)) = 1.
      this.conformalFactor = (this.latitudeLinearScaleFactor + Math.Sin(projection.GetNaturalOrigin().Latitude)) * (1 - sinChi) / ((this.latitudeLinearScaleFactor - Math.Sin(projection.GetNaturalOrigin().Latitude)) * (1 + sinChi));

      l4 = this.conformalFactor * l3;

      // Conformal latitude of the origin. With the sphere factor of 1 it equals the origin
      // latitude. It must be set before A and C, which both use it.
      this.chi0 = Math.Asin((l4 - 1) / (l4 + 1));
      this.A = 2 * this.isometricConformalRadius * this.projection.GetScaleFactorValue() * Math.Tan((Math.PI / 4) - 0.5 * this.chi0);
      // C includes A, so A must be assigned first. For χ0 = 0 the tangent term vanishes and C
      // equals A.
      this.C = 4 * this.isometricConformalRadius * this.projection.GetScaleFactorValue() * Math.Tan(this.chi0) + this.A;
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

      // The longitude difference is stretched by n. Only q minus the origin longitude is used
      // afterwards.
      var q = (point.Longitude - this.projection.GetNaturalOrigin().Longitude) * this.latitudeLinearScaleFactor + this.projection.GetNaturalOrigin().Longitude;
      var w1 = Math.Sin(point.Latitude);
      var w2 = (1 + w1) / (1 - w1);
      var l1 = (1 - this.ellipsoid.Eccentricity * w1) / (1 + this.ellipsoid.Eccentricity * w1);
      var gp1 = this.conformalFactor * Math.Pow(w2 * Math.Pow(l1, this.ellipsoid.Eccentricity), this.latitudeLinearScaleFactor);

      double chi;

      // Conformal latitude of the point, computed the same way as chi0 in the constructor.
      chi = Math.Asin((gp1 - 1) / (gp1 + 1));

      // Denominator of both grid formulas. It becomes 0 at the point opposite the origin on the
      // conformal sphere, which has no finite grid position.
      var gp2 = 1 + Math.Sin(chi) * Math.Sin(this.chi0) + Math.Cos(chi) * Math.Cos(this.chi0) * Math.Cos(q - this.projection.GetNaturalOrigin().Longitude);

      // At the origin itself χ equals χ0 and the longitude difference is 0, so gp2 = 2 and both
      // grid terms are 0. The origin maps to the false easting and northing.
      var easting = this.projection.GetOffset().Easting +  2 * this.isometricConformalRadius * this.projection.GetScaleFactorValue() * Math.Cos(chi) * Math.Sin(q - this.projection.GetNaturalOrigin().Longitude) / gp2;
      var northing = this.projection.GetOffset().Northing + 2 * this.isometricConformalRadius * this.projection.GetScaleFactorValue() * (Math.Sin(chi) * Math.Cos(this.chi0) - Math.Cos(chi) * Math.Sin(this.chi0)* Math.Cos(q - this.projection.GetNaturalOrigin().Longitude))/ gp2;

      // Altitude and epoch pass through unchanged; only the horizontal position is projected.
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

      var D = Math.Atan((point.Easting - this.projection.GetOffset().Easting)/(this.C + point.Northing - this.projection.GetOffset().Northing));
      var T = Math.Atan((point.Easting - this.projection.GetOffset().Easting)/(this.A - point.Northing + this.projection.GetOffset().Northing)) - D;

      var l = T + 2 * D + this.projection.GetNaturalOrigin().Longitude;
      // Dividing by n undoes the longitude stretch applied in ConvertForward.
      var q = (l - this.projection.GetNaturalOrigin().Longitude) / this.latitudeLinearScaleFactor + this.projection.GetNaturalOrigin().Longitude;
      var csi = this.chi0 + 2 * Math.Atan((point.Northing - this.projection.GetOffset().Northing - (point.Easting - this.projection.GetOffset().Easting) * Math.Tan(T * 0.5)) / (2 * this.isometricConformalRadius * this.projection.GetScaleFactorValue()));

      // Here chi holds an isometric latitude. The next line turns it into a first latitude guess
      // with the spherical formula.
      var chi = 0.5 * Math.Log((1 + Math.Sin(csi)) / (this.conformalFactor * (1 - Math.Sin(csi)))) / this.latitudeLinearScaleFactor;
      var latitude = 2 * Math.Atan(Math.Pow(Math.E, chi)) - (Math.PI / 2);
      var latitude0 = this.ellipsoid.GetIsometricLatitude(latitude);

      var lat = latitude;

      // Newton iteration on the isometric latitude: each step divides the error by its derivative,
      // (1 − e²) / ((1 − e² sin²φ) cos φ). It stops when a step is below 1e-10 rad, about 0.6 mm
      // at the Earth's radius. A NaN step also stops it, since comparisons with NaN are false.
      do {
        latitude = lat;
        lat = latitude - (latitude0 - chi) * Math.Cos(latitude) * (1 - this.ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(latitude), 2)) / (1 - this.ellipsoid.EccentricitySquared);
        latitude0 = this.ellipsoid.GetIsometricLatitude(lat);
      } while ( Math.Abs(latitude - lat) > 1e-10);

      var rslt = new GeographicPoint(latitude, q, point.Height, point.Epoch);

      return rslt;     
    }

    /// <summary>
    /// Gets the scale factor for the specified geographic point.
    /// </summary>
    /// <param name="point">
    /// A <see cref="GeographicPoint"/> object that represents the geographical point whose 
    /// scale factor to return.
    /// </param>
    /// <returns>
    /// The scale factor for <paramref name="point"/>.
    /// </returns>
    /// <exception cref="ArgumentNullException">
    /// <para><paramref name="point"/> is a null reference.</para>
    /// </exception>
    public override double GetScaleFactor(GeographicPoint point) {
      if (point is null) {
        throw new ArgumentNullException("point");
      }

      var rho = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
      var c = this.isometricConformalRadius;
      // Same expression as latitudeLinearScaleFactor; the two must stay identical.
      var lat = Math.Sqrt(1 + (this.ellipsoid.EccentricitySquared / (1 - this.ellipsoid.EccentricitySquared)) * (Math.Pow(Math.Cos(projection.GetNaturalOrigin().Latitude), 4)));

      var w1 = Math.Sin(point.Latitude);
      var w2 = (1 + w1) / (1 - w1);
      var l1 = (1 - this.ellipsoid.Eccentricity * w1) / (1 + this.ellipsoid.Eccentricity * w1);

      var gp1 = this.conformalFactor * Math.Pow(w2 * Math.Pow(l1, this.ellipsoid.Eccentricity), this.latitudeLinearScaleFactor);

      // Conformal latitude of the point, built as in ConvertForward.
      var gp2 = (gp1 - 1) / (gp1 + 1);

      var gp3 = Math.Asin(gp2);

      // Stereographic denominator, the same as gp2 in ConvertForward.
      var dq = (point.Longitude - this.projection.GetNaturalOrigin().Longitude) * this.latitudeLinearScaleFactor;
      var b = 1 + Math.Sin(gp3) * Math.Sin(this.chi0) + Math.Cos(gp3) * Math.Cos(this.chi0) * Math.Cos(dq);


      var scaleFactor = projection.GetScaleFactorValue() * 2 * lat * c * Math.Cos(gp3) / (b * rho * Math.Cos(point.Latitude));

      return scaleFactor; 
    }

    /// <summary>
    /// Returns the grid convergence for the specified point.
    /// </summary>
    /// <param name="point">
    /// A <see cref="GeographicPoint"/> object that represents the geographical point whose 
    /// grid convergence to return.
    /// </param>
    /// <returns>
    /// The grid convergence for <paramref name="point"/>.
    /// </returns>
    public override double GetGridConvergence(GeographicPoint point) {
      return 0.0;
    }
  }
}
