namespace ZalriVia.Geodesy.GridInterpolations {
  using System;
  using System.Diagnostics;
  using System.Globalization;
  using System.IO;

  /// <summary>
  /// Represents Surfer binary and ASCII Grid file interpolation coordinate operation parameters.
  /// </summary>
  public readonly struct Surfer6GridFileInterpolationParameters : ICoordinateOperationParameters, IGridInterpolationParameters, IFormattable, IEquatable<Surfer6GridFileInterpolationParameters> {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string fileName;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly CoordinateOperationDirection operationDirection;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly String spatialReferenceId;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly GridInterpolationMethod interpolationMethod;

    /// <summary>
    /// Initializes a new <see cref="Surfer6GridFileInterpolationParameters"/> instance using the the specified
    /// parameters.
    /// </summary>
    /// <param name="fileName">The file name.</param>
    /// <param name="interpolationMethod">The interpolation method.</param>
    /// <param name="direction">The coordinate operation direction.</param>
    /// <param name="spatialReferenceId">The designated spatial reference identifier.</param>
    [CoordinateOperationParameter(order: 0, parameter: CoordinateOperationParameter.GeoidModelFile)]
    [CoordinateOperationParameter(order: 1, parameter: CoordinateOperationParameter.InterpolationMethod)]
    [CoordinateOperationParameter(order: 2, parameter: CoordinateOperationParameter.OperationDirection)]
    [CoordinateOperationParameter(order: 3, parameter: CoordinateOperationParameter.SpatialReferenceId)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Surfer6GridBinaryFileInterpolation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Surfer6GridAsciiFileInterpolation)]
    public Surfer6GridFileInterpolationParameters(String fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, String spatialReferenceId = "") {

      // Only Forward and Reverse are accepted; any other enum value is rejected at construction.
      switch(direction) {
        case CoordinateOperationDirection.Forward:
        case CoordinateOperationDirection.Reverse:
          break;
        default:
          throw new ArgumentOutOfRangeException(paramName: nameof(direction));
      }

      this.fileName = fileName;
      this.interpolationMethod = interpolationMethod;
      this.operationDirection = direction;
      this.spatialReferenceId = spatialReferenceId;

    }

    String IGridInterpolationParameters.FileName => this.fileName;

    CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => this.operationDirection;
    GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => this.interpolationMethod;

    /// <summary>
    /// Gets the associated spatial reference identifier.
    /// </summary>
    /// <remarks>
    /// The spatial reference id has no direct influence on the control of the coordinate operation.
    /// </remarks>
    public String SpatialReferenceId => this.spatialReferenceId;

    /// <summary>
    /// Gets a collection of <see cref="CoordinateOperationParameterCollection"/> instances.
    /// </summary>
    public CoordinateOperationParameterCollection Parameters {
      // A new collection is built on every access. Only the file name part of the path is exposed,
      // and the spatial reference id is left out in line with its remarks.
      get {

        var parameters = new CoordinateOperationParameterCollection();

        parameters.Add(
          item: new CoordinateOperationParameterEntry(
            parameter: CoordinateOperationParameter.GeoidModelFile,
            nonNumericalValue: Path.GetFileName(path: ((IGridInterpolationParameters)this).FileName)
          )
        );

        parameters.Add(
          item: new CoordinateOperationParameterEntry(
            parameter: CoordinateOperationParameter.InterpolationMethod,
            nonNumericalValue: ((IGridInterpolationParameters)this).InterpolationMethod
          )
        );

        parameters.Add(
          item: new CoordinateOperationParameterEntry(
            parameter: CoordinateOperationParameter.OperationDirection,
            nonNumericalValue: ((IGridInterpolationParameters)this).OperationDirection
          )
        );

        return parameters;

      }
    }

    /// <summary>
    /// The equality operator.
    /// </summary>
    /// <param name="left">The left.</param>
    /// <param name="right">The right.</param>
    /// <returns></returns>
    public static Boolean operator ==(Surfer6GridFileInterpolationParameters left, Surfer6GridFileInterpolationParameters right) {
      return (left.Equals(other: right));
    }
    /// <summary>
    /// The inequality operator.
    /// </summary>
    /// <param name="left">The left.</param>
    /// <param name="right">The right.</param>
    /// <returns></returns>
    public static Boolean operator !=(Surfer6GridFileInterpolationParameters left, Surfer6GridFileInterpolationParameters right) {
      return !left.Equals(other: right);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="obj">An object to compare with this object.</param>
    /// <returns><see langword="true" /> if the current object is equal to the <paramref name="obj" /> parameter; otherwise, <see langword="false" />.</returns>
    public override bool Equals(object obj) {
      // Boxed instances of another type, and null, are never equal.
      return (obj is  Surfer6GridFileInterpolationParameters) && this.Equals(other: (Surfer6GridFileInterpolationParameters)obj);
    }

    /// <summary>
    /// Indicates whether the current object is equal to another object of the same type.
    /// </summary>
    /// <param name="other">An object to compare with this object.</param>
    /// <returns><see langword="true" /> if the current object is equal to the <paramref name="other" /> parameter; otherwise, <see langword="false" />.</returns>
    public Boolean Equals(Surfer6GridFileInterpolationParameters other) {
      // SpatialReferenceId is left out, so two instances differing only in it compare equal.
      // FileName must be non-null here or this throws; default(struct) has a null file name.
      return (
        ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
        ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
        ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod)
      );
    }

    /// <summary>
    /// Generates an hash code for this <see cref="Surfer6GridFileInterpolationParameters"/> instance.
    /// </summary>
    public override int GetHashCode() {
      // SpatialReferenceId is left out of the hash, as it is left out of Equals. A null FileName
      // throws here.
      return (((IGridInterpolationParameters)this).FileName.GetHashCode() ^
        ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
        ((IGridInterpolationParameters)this).OperationDirection.GetHashCode()
      );
    }

    /// <summary>
    /// Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString() {
      // The parameterless and single-argument overloads use the current culture and an empty
      // format code.
      return ToString(format: string.Empty, formatProvider: CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Converts either the value of the current <see cref="Surfer6GridFileInterpolationParameters"/> object to its equivalent string representation using the
    /// formatting convention of a specified culture.
    /// </summary>
    /// <param name="format">A code indicating the format to use.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(string format) {
      return ToString(format, formatProvider: CultureInfo.CurrentCulture);
    }

    /// <summary>
    /// Converts either the value of the current <see cref="Surfer6GridFileInterpolationParameters"/> object to its equivalent string representation using the
    /// formatting conventions of a specified culture.
    /// </summary>
    /// <param name="formatProvider">An implementation of the <see cref="IFormatProvider" /> interface that provides culture-specific
    /// formatting information.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(IFormatProvider formatProvider) {
      return ToString(format: string.Empty, formatProvider: formatProvider);
    }

    /// <summary>
    /// Converts either the value of the current <see cref="Surfer6GridFileInterpolationParameters"/> object to its equivalent string representation using the
    /// formatting conventions of a specified culture.
    /// </summary>
    /// <param name="format">A code indicating the format to use.</param>
    /// <param name="formatProvider">An implementation of the <see cref="IFormatProvider" /> interface that provides culture-specific
    /// formatting information.</param>
    /// <returns>A string that represents the current object.</returns>
    public string ToString(String format, IFormatProvider formatProvider) {
      // The cast fails for any provider that is not a CultureInfo, such as a NumberFormatInfo.
      var formatInfo = new CoordinateOperationParameterCollectionFormatInfo(culture: (CultureInfo)formatProvider);
      // The format code is spliced into a composite format item, so braces in it would break the
      // format string. An empty code yields "{0:}".
      return (String.Format(provider: formatInfo, format: "{0:" + format + "}", arg0: this.Parameters));
    }

  }
} // ZalriVia.Geodesy.GridInterpolations
