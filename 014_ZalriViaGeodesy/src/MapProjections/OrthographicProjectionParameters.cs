namespace ZalriVia.Geodesy.MapProjections {
  using System;
  using System.Diagnostics; 
  using System.Globalization; 

  /// <summary>
  /// Represents the parameters of a <see cref="OrthographicProjection"/> object.
  /// </summary>
  public readonly struct OrthographicProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<OrthographicProjectionParameters> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string spatialReferenceId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly GeographicPoint naturalOrigin;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly TopocentricPoint offset;

    /// <summary>
    /// Creates a new instance of the <see cref="OrthographicProjectionParameters"/> structure.
    /// </summary>
    /// <param name="naturalOrigin">
    /// A <see cref="GeographicPoint"/> object that represents the natural origin of the 
    /// <see cref="OrthographicProjection"/> class.
    /// </param>
    /// <param name="offset">
    /// A <see cref="TopocentricPoint"/> object that represents the offset of the 
    /// <see cref="OrthographicProjection"/> class.
    /// </param>
    /// <param name="spatialReferenceId">
    /// A string that identifies the spatial reference system. The default value is <b>String.Empty</b>.
    /// </param>
    public OrthographicProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "") {
      // Unlike the oblique stereographic parameters, this constructor stores its arguments without
      // checks.
      this.naturalOrigin = naturalOrigin;
      this.offset = offset;
      this.spatialReferenceId = spatialReferenceId;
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
        // A new collection is built on every access, with four entries and no scale factor, since
        // this projection takes none.
        var CoordinateOperationParameterCollection = new CoordinateOperationParameterCollection();

        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.GetNaturalOrigin().Latitude));
        CoordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.GetNaturalOrigin().Longitude));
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

    internal TopocentricPoint GetOffset() {
      return this.offset;
    }

    /// <summary>
    /// Returns a value that indicates whether two <see cref="OrthographicProjectionParameters"/> 
    /// objects are equal.
    /// </summary>
    /// <param name="left">
    /// An <see cref="OrthographicProjectionParameters"/> object.
    /// </param>
    /// <param name="right">
    /// An <see cref="OrthographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if <paramref name="left"/> and <paramref name="right"/> are equal; 
    /// otherwise, <b>false</b>.</para>
    /// </returns>
    public static bool operator ==(OrthographicProjectionParameters left, OrthographicProjectionParameters right) {
      // Gives the same result as Equals, so SpatialReferenceId does not affect the operator.
      return left.Equals(right);
    }

    /// <summary>
    /// Returns a value that indicates whether two <see cref="OrthographicProjectionParameters"/> 
    /// objects are unequal.
    /// </summary>
    /// <param name="left">
    /// An <see cref="OrthographicProjectionParameters"/> object.
    /// </param>
    /// <param name="right">
    /// An <see cref="OrthographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if <paramref name="left"/> and <paramref name="right"/> are unequal; 
    /// otherwise, <b>false</b>.</para>
    /// </returns>
    public static bool operator !=(OrthographicProjectionParameters left, OrthographicProjectionParameters right) {
      return !left.Equals(right);
    }

    /// <summary>
    /// Determines whether this instance and a specified object, which must also be a 
    /// <see cref="OrthographicProjectionParameters"/> object, have the same value.
    /// </summary>
    /// <param name="obj">
    /// An <see cref="OrthographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if <paramref name="obj"/> is an <see cref="OrthographicProjectionParameters"/> 
    /// object and equals the value of this instance; otherwise, <b>false</b>.</para>
    /// </returns>
    public override bool Equals(object obj) {
      // Null, or any object of another type, gives false. A boxed instance of this struct is
      // compared by value.
      return obj is OrthographicProjectionParameters parameters ? this.Equals(parameters) : false;
    }

    /// <summary>
    /// Determines whether this instance and another specified <see cref="OrthographicProjectionParameters"/> object have the same value.
    /// </summary>
    /// <param name="other">
    /// An <see cref="OrthographicProjectionParameters"/> object.
    /// </param>
    /// <returns>
    /// <para><b>true</b> if the value of the <paramref name="other"/> parameter is the same 
    /// as this instance; otherwise, <b>false</b>.</para>
    /// </returns>
    public bool Equals(OrthographicProjectionParameters other) {
      // SpatialReferenceId is not compared, so two sets that differ only in identifier are equal.
      return this.GetNaturalOrigin().Equals(other.GetNaturalOrigin()) && this.GetOffset().Equals(other.GetOffset());
    }

    /// <summary>
    /// Returns the hash code for this <see cref="OrthographicProjectionParameters"/> object.
    /// </summary>
    /// <returns>
    /// A 32-bit signed integer hash code.
    /// </returns>
    public override int GetHashCode() {
      return this.GetNaturalOrigin().GetHashCode() ^ this.GetOffset().GetHashCode();
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </summary>
    /// <returns>
    /// The string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </returns>
    public override string ToString() {
      // Uses the empty format with the current culture.
      return this.ToString(string.Empty, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </summary>
    /// <param name="format">
    /// A formatting directive.
    /// </param>
    /// <returns>
    /// The string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </returns>
    /// <exception cref="FormatException">
    /// <para><paramref name="format"/> is invalid.-or-<paramref name="format"/> denotes an unrecognized style.</para>
    /// </exception>
    public string ToString(string format) {
      return this.ToString(format, CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </summary>
    /// <param name="formatProvider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <returns>
    /// The string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </returns>
    public string ToString(IFormatProvider formatProvider) {
      // Uses the empty format with the given provider.
      return this.ToString(string.Empty, formatProvider);
    }

    /// <summary>
    /// Returns a string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </summary>
    /// <param name="format">
    /// A format string.
    /// </param>
    /// <param name="formatProvider">
    /// An object that supplies culture-specific formatting information.
    /// </param>
    /// <returns>
    /// The string that represents the current <see cref="OrthographicProjectionParameters"/> object.
    /// </returns>
    /// <exception cref="FormatException">
    /// <para><paramref name="format"/> is invalid.-or-<paramref name="format"/> denotes an unrecognized style.</para>
    /// </exception>
    public string ToString(string format, IFormatProvider formatProvider) {
      var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

      // The format is placed after the colon of a single composite item, so a null format produces
      // "{0:}", the same as an empty one.
      return string.Format(formatInfo, "{0:" + format + "}", this.Parameters);
    }
  }
}
