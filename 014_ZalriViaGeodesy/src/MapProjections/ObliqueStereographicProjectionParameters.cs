namespace ZalriVia.Geodesy.MapProjections {
  using System;
  using System.Diagnostics; 
  using System.Globalization; 

  /// <summary>
  /// Represents the parameters of a <see cref="ObliqueStereographicProjection"/> object.
  /// </summary>
  public readonly struct ObliqueStereographicProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<ObliqueStereographicProjectionParameters> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string spatialReferenceId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly GeographicPoint naturalOrigin;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly double scaleFactor;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly TopocentricPoint offset;

    /// <summary>
    /// Creates a new instance of the <see cref="ObliqueStereographicProjectionParameters"/> structure.
    /// </summary>
    /// <param name="naturalOrigin">
    /// A <see cref="GeographicPoint"/> object that represents the natural origin of the 
    /// <see cref="ObliqueStereographicProjection"/> class.
    /// </param>
    /// <param name="scaleFactor">
    /// A <see cref="ScaleFactor"/> object that represents the scale factor of the 
    /// <see cref="ObliqueStereographicProjection"/> class.
    /// </param>
    /// <param name="offset">
    /// A <see cref="TopocentricPoint"/> object that represents the offset of the 
    /// <see cref="ObliqueStereographicProjection"/> class.
    /// </param>
    /// <param name="spatialReferenceId">
    /// A string that identifies the spatial reference system. The default value is <b>String.Empty</b>.
    /// </param>
    /// <exception cref="ArgumentNullException">
    /// <para><paramref name="naturalOrigin"/> is a null reference.</para>
    /// </exception>
    /// <exception cref="ArithmeticException">
    /// <para><paramref name="naturalOrigin"/> must not be one of the geographic poles
    ///  (90° north or 90° south).</para>
    /// </exception>
    public ObliqueStereographicProjectionParameters(GeographicPoint naturalOrigin, ScaleFactor scaleFactor, TopocentricPoint offset, string spatialReferenceId = "") {
      if (naturalOrigin is null) {
        throw new ArgumentNullException("naturalOrigin");
      }

      // Latitudes are in radians. An origin within 5e-10 rad of ±π/2 (about 1e-4 arcseconds) is
      // rejected, because the projection's setup divides by 1 − sin φ0 or by 1 + sinChi, and one
      // of these is zero at each pole.
      if (Math.Abs(Math.Abs(naturalOrigin.Latitude) - (Math.PI / 2)) < 5e-10) {
        throw new ArithmeticException(ErrorMessages.CoordinateOperationProjectionParametersInvalidNaturalOriginExceptionMessage());
      }

      this.naturalOrigin = naturalOrigin;
      // Stored as a plain double, so equality compares the numeric value.
      this.scaleFactor = (double)scaleFactor;
      this.offset = offset;
      this.spatialReferenceId = spatialReferenceId;
    }

    /// <summary>
    /// The set from the values the coordinate operation factory hands on (a localisation file):
    /// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.ObliqueStereographic)]
    [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
    [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
    [CoordinateOperationParameter(2, CoordinateOperationParameter.ScaleFactorAtNaturalOrigin)]
    [CoordinateOperationParameter(3, CoordinateOperationParameter.FalseEasting)]
    [CoordinateOperationParameter(4, CoordinateOperationParameter.FalseNorthing)]
    [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
    internal ObliqueStereographicProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double scaleFactorAtNaturalOrigin, double falseEasting, double falseNorthing, string spatialReferenceId)
      : this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), scaleFactorAtNaturalOrigin, new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
    {
    }

    /// <summary>
    /// Gets the spatial reference system identifier.
    /// </summary>
    /// <value>
    /// <para>A string that identifies the spatial reference system. The default value is <b>String.Empty</b>.</para>
    /// </value>
    public string SpatialReferenceId {
      get {
        return this.spatialReferenceId;
      }
    }

    /// <summary>
    /// Gets a collection that holds the parameters.
    /// </summary>
    public CoordinateOperationParameterCollection Parameters {
      get {
        // A new collection is built on every access. Its order is latitude, longitude, scale
        // factor, false easting, then false northing. ToString formats this collection.
        var CoordinateOperationParameterCollection = new CoordinateOperationParameterCollection();

        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.GetNaturalOrigin().Latitude));
        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.GetNaturalOrigin().Longitude));
        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, this.GetScaleFactorValue()));
        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.GetOffset().Easting));
        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.GetOffset().Northing));

        return CoordinateOperationParameterCollection;
      }
    }

    /// <summary>
    /// Internal accessors used by the projection and by equality.
    /// </summary>
    internal GeographicPoint GetNaturalOrigin() {
      return this.naturalOrigin;
    }

    internal double GetScaleFactorValue() {
      return this.scaleFactor;
    }

    internal TopocentricPoint GetOffset() {
      return this.offset;
    }

    /// <summary>
    /// Returns a value that indicates whether two <see cref="ObliqueStereographicProjectionParameters"/>  
    /// objects are equal.
    /// </summary>
    /// <param name="left">
    /// An <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </param>
    /// <param name="right">
    /// An <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if <paramref name="left"/> and <paramref name="right"/> are equal; 
    /// otherwise, <b>false</b>.</para>
    /// </returns>
    public static bool operator ==(ObliqueStereographicProjectionParameters left, ObliqueStereographicProjectionParameters right) {
      // Gives the same result as Equals, so SpatialReferenceId does not affect the operator.
      return left.Equals(right);
    }

    /// <summary>
    /// Returns a value that indicates whether two <see cref="ObliqueStereographicProjectionParameters"/>  
    /// objects are unequal.
    /// </summary>
    /// <param name="left">
    /// An <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </param>
    /// <param name="right">
    /// An <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if <paramref name="left"/> and <paramref name="right"/> are unequal; 
    /// otherwise, <b>false</b>.</para>
    /// </returns>
    public static bool operator !=(ObliqueStereographicProjectionParameters left, ObliqueStereographicProjectionParameters right) {
      return !left.Equals(right);
    }

    /// <summary>
    /// Determines whether this instance and a specified object, which must also be a 
    /// <see cref="ObliqueStereographicProjectionParameters"/> object, have the same value.
    /// </summary>
    /// <param name="obj">
    /// An <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if <paramref name="obj"/> is an <see cref="ObliqueStereographicProjectionParameters"/> 
    /// object and equals the value of this instance; otherwise, <b>false</b>.</para>
    /// </returns>
    public override bool Equals(object obj) {
      // Null, or any object of another type, gives false. A boxed instance of this struct is
      // compared by value.
      return obj is ObliqueStereographicProjectionParameters parameters ? this.Equals(parameters) : false;
    }

    /// <summary>
    /// Determines whether this instance and another specified <see cref="ObliqueStereographicProjectionParameters"/> object have the same value.
    /// </summary>
    /// <param name="other">
    /// An <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if the value of the <paramref name="other"/> parameter is the same 
    /// as this instance; otherwise, <b>false</b>.</para>
    /// </returns>
    public bool Equals(ObliqueStereographicProjectionParameters other) {
      // SpatialReferenceId takes no part in equality. The scale factor uses double.Equals, under
      // which NaN equals NaN, unlike the == operator on doubles.
      return this.GetNaturalOrigin().Equals(other.GetNaturalOrigin()) && this.GetScaleFactorValue().Equals(other.GetScaleFactorValue()) && this.GetOffset().Equals(other.GetOffset());
    }

    /// <summary>
    /// Returns the hash code for this <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer hash code.
    /// </returns>
    public override int GetHashCode() {
      return this.GetNaturalOrigin().GetHashCode() ^ this.GetScaleFactorValue().GetHashCode() ^ this.GetOffset().GetHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </summary>
    /// <returns>
    /// The string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </returns>
    public override string ToString() {
      // Uses the empty format with the current culture.
      return this.ToString(string.Empty, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </summary>
    /// <param name="format">
    /// A formatting directive.
    /// </param>
    /// <returns>
    /// The string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </returns>
    /// <exception cref="FormatException">
    /// <para><paramref name="format"/> is invalid.-or-<paramref name="format"/> denotes an unrecognized style.</para>
    /// </exception>
    public string ToString(string format) {
      return this.ToString(format, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </summary>
    /// <param name="formatProvider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <returns>
    /// The string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </returns>
    public string ToString(IFormatProvider formatProvider) {
      // Uses the empty format with the given provider.
      return this.ToString(string.Empty, formatProvider);
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </summary>
    /// <param name="format">
    /// A format string.
    /// </param>
    /// <param name="formatProvider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <returns>
    /// The string that represents the current <see cref="ObliqueStereographicProjectionParameters"/> object.
    /// </returns>
    /// <exception cref="FormatException">
    /// <para><paramref name="format"/> is invalid.-or-<paramref name="format"/> denotes an unrecognized style.</para>
    /// </exception>
    public string ToString(string format, IFormatProvider formatProvider) {
      var formatInfo = new CoordinateOperationParameterCollectionFormatInfo(formatProvider as CultureInfo ?? CultureInfo.CurrentCulture);

      // The format is placed after the colon of a single composite item, so a null format produces
      // "{0:}", the same as an empty one. Interpreting the format is left to the formatter
      // supplied by formatInfo.
      return string.Format(formatInfo, "{0:" + format + "}", this.Parameters);
    }
  }
}
