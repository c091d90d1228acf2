using System;
using System.Globalization;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.MapProjections
{
 /// <summary>
 /// Collection of parameters defining a coordinate operation
 /// </summary>
 public readonly struct HotineObliqueMercatorBProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<HotineObliqueMercatorBProjectionParameters>
 {
  /// <summary>
  /// Constructor
  /// </summary>
  /// <param name="projectionCenter">Center of the projection</param>
  /// <param name="azimuthOfInitialLine">Azimuth of the initial line</param>
  /// <param name="angleFromRectifiedToSkewGrid">Angle from rectified to skew grid</param>
  /// <param name="scaleFactorOnInitialLine">Scale factor on the initial line</param>
  /// <param name="offsetAtProjectionCenter">Offset at the projection center (A = easting, B = northing)</param>
  /// <param name="spatialReferenceId">Autority, id of the projection</param>
  public HotineObliqueMercatorBProjectionParameters(GeographicPoint projectionCenter, Angle azimuthOfInitialLine, Angle angleFromRectifiedToSkewGrid, ScaleFactor scaleFactorOnInitialLine, TopocentricPoint offsetAtProjectionCenter, string spatialReferenceId = "")
  {
   // Angles are kept as raw doubles, so every consumer treats them as radians without conversion.
   ProjectionCenter = projectionCenter;
   AzimuthOfInitialLine = (double)azimuthOfInitialLine;
   RotationAngle = (double)angleFromRectifiedToSkewGrid;
   ScaleFactorOnInitialLine = (double)scaleFactorOnInitialLine;
   OffsetAtProjectionCenter = offsetAtProjectionCenter;

   // The default for the spatial reference id is an empty string, not null.
   SpatialReferenceId = spatialReferenceId;
  }

  /// <summary>
  /// The set from the values the coordinate operation factory hands on (a localisation file):
  /// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
  /// </summary>
  [CoordinateOperationMethod(CoordinateOperationMethod.HotineObliqueMercatorB)]
  [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfProjectionCenter)]
  [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfProjectionCenter)]
  [CoordinateOperationParameter(2, CoordinateOperationParameter.AzimuthOfInitialLine)]
  [CoordinateOperationParameter(3, CoordinateOperationParameter.AngleFromRectifiedToSkewGrid)]
  [CoordinateOperationParameter(4, CoordinateOperationParameter.ScaleFactorOnInitialLine)]
  [CoordinateOperationParameter(5, CoordinateOperationParameter.EastingAtProjectionCenter)]
  [CoordinateOperationParameter(6, CoordinateOperationParameter.NorthingAtProjectionCenter)]
  [CoordinateOperationParameter(7, CoordinateOperationParameter.SpatialReferenceId)]
  internal HotineObliqueMercatorBProjectionParameters(double latitudeOfProjectionCenter, double longitudeOfProjectionCenter, double azimuthOfInitialLine, double angleFromRectifiedToSkewGrid, double scaleFactorOnInitialLine, double eastingAtProjectionCenter, double northingAtProjectionCenter, string spatialReferenceId)
   : this(new GeographicPoint(latitudeOfProjectionCenter, longitudeOfProjectionCenter), azimuthOfInitialLine, angleFromRectifiedToSkewGrid, scaleFactorOnInitialLine, new TopocentricPoint(eastingAtProjectionCenter, northingAtProjectionCenter), spatialReferenceId)
  {
  }

  /// <summary>
  /// A set whose angle from the rectified to the skew grid equals the azimuth of the initial line.
  /// </summary>
  public HotineObliqueMercatorBProjectionParameters(GeographicPoint projectionCenter, Angle azimuthOfInitialLine, ScaleFactor scaleFactorOnInitialLine, TopocentricPoint offsetAtProjectionCenter, string spatialReferenceId = "")
   : this(projectionCenter, azimuthOfInitialLine, azimuthOfInitialLine, scaleFactorOnInitialLine, offsetAtProjectionCenter, spatialReferenceId)
  {
  }

  /// <summary>
  /// Return the spatial reference id of the projection
  /// </summary>
  [NotNull]
  public string SpatialReferenceId { get; }

  /// <summary>
  /// Returns a collection of parameters defining the respective coordinate operation
  /// </summary>
  [NotNull]
  public CoordinateOperationParameterCollection Parameters
  {
   get
   {
    // A new collection is built on every call, so callers can change it without affecting this
    // value.
    var parameters = new CoordinateOperationParameterCollection();

    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfProjectionCenter, ProjectionCenter.Latitude));
    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfProjectionCenter, ProjectionCenter.Longitude));
    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.AzimuthOfInitialLine, AzimuthOfInitialLine));
    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.AngleFromRectifiedToSkewGrid, RotationAngle));
    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorOnInitialLine, ScaleFactorOnInitialLine));
    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAtProjectionCenter, OffsetAtProjectionCenter.Easting));
    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingAtProjectionCenter, OffsetAtProjectionCenter.Northing));

    return parameters;
   }
  }

  #region Parameters

  internal GeographicPoint ProjectionCenter { get; }

  internal double AzimuthOfInitialLine { get; }

  internal double RotationAngle { get; }

  internal double ScaleFactorOnInitialLine { get; }

  internal TopocentricPoint OffsetAtProjectionCenter { get; }

  #endregion

  #region Comparison operators

  /// <summary>
  /// Compare for equality with parameter set (==)
  /// </summary>
  /// <param name="left">Left hand argument</param>
  /// <param name="right">Right hand argument</param>
  /// <returns>Flag indicating equality</returns>
  public static bool operator ==(HotineObliqueMercatorBProjectionParameters left, HotineObliqueMercatorBProjectionParameters right)
  {
   return left.Equals(right);
  }

  /// <summary>
  /// Compare for inequality with parameter set (!=)
  /// </summary>
  /// <param name="left">Left hand argument</param>
  /// <param name="right">Right hand argument</param>
  /// <returns>Flag indicating inequality</returns>
  public static bool operator !=(HotineObliqueMercatorBProjectionParameters left, HotineObliqueMercatorBProjectionParameters right)
  {
   return !left.Equals(right);
  }

  /// <summary>
  /// Compare for equality with generic <see cref="object"/>
  /// </summary>
  /// <param name="obj">Object being compared</param>
  /// <returns>Flag indicating equality</returns>
  public override bool Equals(object obj)
  {
   return (obj is HotineObliqueMercatorBProjectionParameters other && Equals(other));
  }

  /// <summary>
  /// Compare for equality with parameter set (typed)
  /// </summary>
  /// <param name="other">Parameter set being compared</param>
  /// <returns>Flag indicating equality</returns>
  public bool Equals(HotineObliqueMercatorBProjectionParameters other)
  {
   // Equality ignores SpatialReferenceId, as GetHashCode does. Doubles are compared
   // exactly, with no tolerance.
   return (ProjectionCenter.Equals(other.ProjectionCenter) &&
           AzimuthOfInitialLine.Equals(other.AzimuthOfInitialLine) &&
           RotationAngle.Equals(other.RotationAngle) &&
           ScaleFactorOnInitialLine.Equals(other.ScaleFactorOnInitialLine) &&
           OffsetAtProjectionCenter.Equals(other.OffsetAtProjectionCenter));
  }

  /// <summary>
  /// Returns the hashcode of this parameter set
  /// </summary>
  /// <returns>Hashcode for this parameter set</returns>
  public override int GetHashCode()
  {
   return ProjectionCenter.GetHashCode() ^
          AzimuthOfInitialLine.GetHashCode() ^
          RotationAngle.GetHashCode() ^
          ScaleFactorOnInitialLine.GetHashCode() ^
          OffsetAtProjectionCenter.GetHashCode();
  }

  #endregion

  #region String operations

  /// <summary>
  /// Returns the string representation of the respective object
  /// </summary>
  /// <returns>String representation of the object</returns>
  public override string ToString()
  {
   return ToString(string.Empty, CultureInfo.CurrentCulture);
  }

  /// <summary>
  /// Returns the string representation of the respective object
  /// </summary>
  /// <param name="format">Format parameter for the output</param>
  /// <returns>String representation of the object</returns>
  public string ToString(string format)
  {
   return ToString(format, CultureInfo.CurrentCulture);
  }

  /// <summary>
  /// Returns the string representation of the respective object
  /// </summary>
  /// <param name="formatProvider">Format provider parameter for the output</param>
  /// <returns>String representation of the object</returns>
  public string ToString(IFormatProvider formatProvider)
  {
   return ToString(string.Empty, formatProvider);
  }

  /// <summary>
  /// Returns the string representation of the respective object
  /// </summary>
  /// <param name="format">Format parameter for the output</param>
  /// <param name="formatProvider">Format provider parameter for the output</param>
  /// <returns>String representation of the object</returns>
  public string ToString(string format, IFormatProvider formatProvider)
  {
   // This is a direct cast with no check. A provider that is not a CultureInfo throws
   // InvalidCastException, and null passes through.
   var cultureInfo = (CultureInfo)formatProvider;
   var formatter = new CoordinateOperationParameterCollectionFormatInfo(cultureInfo);

   // The format text is spliced into the placeholder of the composite format, so a
   // format string containing braces changes how the placeholders are parsed.
   return string.Format(formatter, "{{ Hotine-Oblique-Mercator parameter set: {0:" + format + "} }}", Parameters);
  }

  #endregion
 }
}
