/*
 * Holds the settings for interpolating a DHM25 matrix model grid file as an immutable value: file
 * name, interpolation method, operation direction and a spatial reference ID. The constructor
 * rejects any direction other than forward or reverse and stores everything else unchecked. Grid
 * code reads the file name, method and direction through the explicit IGridInterpolationParameters
 * members, and those same three values alone define equality and the hash code. Text output comes
 * from building the Parameters collection and formatting it through a collection format info made
 * from the supplied culture.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Parameters for the interpolation of a DHM25 matrix model grid file
    /// </summary>
    public readonly struct Dhm25MatrixmodellFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<Dhm25MatrixmodellFileInterpolationParameters>
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Dhm25MatrixmodellFileInterpolationParameters"/> readonly struct.
        /// </summary>
        /// <param name="fileName">The grid file name with extension</param>
        /// <param name="interpolationMethod">The grid interpolation method.</param>
        /// <param name="direction">The operation direction.</param>
        /// <param name="spatialReferenceId">
        /// The spatial reference ID, e.g. EPSG ID
        /// e.g. "EPSG:4258", “EPSG:31466” or “EPSG:31467”
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">Thrown when parameters are incorrect</exception>
        [CoordinateOperationMethod(CoordinateOperationMethod.Dhm25MatrixmodellFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public Dhm25MatrixmodellFileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Only the two listed directions pass. Any other value, such as an integer cast to the
            // enum, throws before a field is set, so an instance built by this constructor never
            // holds another direction.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // File name, method and spatial reference ID are stored exactly as given, with no null
            // or empty check. The path may include directories, which Parameters later strips.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            OperationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>Gets the spatial reference ID</summary>
        public string SpatialReferenceId => spatialReferenceId;

        #region Implementation of ICoordinateOperationParameters

        /// <summary>
        /// Value object equality for Dhm25MatrixmodellFileInterpolationParameters
        /// </summary>
        public static bool operator ==(Dhm25MatrixmodellFileInterpolationParameters left, Dhm25MatrixmodellFileInterpolationParameters right) =>
            left.Equals(right);
        /// <summary>
        /// Value object unequality for Dhm25MatrixmodellFileInterpolationParameters
        /// </summary>
        public static bool operator !=(Dhm25MatrixmodellFileInterpolationParameters left, Dhm25MatrixmodellFileInterpolationParameters right) =>
            !left.Equals(right);

        /// <inheritdoc />
        public override bool Equals(object? obj) => obj is Dhm25MatrixmodellFileInterpolationParameters other && Equals(other);

        /// <inheritdoc />
        public bool Equals(Dhm25MatrixmodellFileInterpolationParameters other) =>
            ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
            ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
            ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>Returns the hash code for this instance.</summary>
        public override int GetHashCode() =>
            ((IGridInterpolationParameters)this).FileName.GetHashCode() ^
            ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
            ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// Backing fields are hidden from debugger variable windows. The spatial reference ID takes
        /// no part in Equals or GetHashCode, so two instances that differ only in it compare equal
        /// and hash alike.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly GridInterpolationMethod interpolationMethod;
        /// <summary>
        /// Private field read by the explicit IGridInterpolationParameters.OperationDirection
        /// member and, through it, by Equals, GetHashCode and Parameters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly CoordinateOperationDirection OperationDirection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string spatialReferenceId;

        /// <inheritdoc />
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);
        /// <inheritdoc />
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        #endregion

        #region Implementation of IFormattable

        /// <inheritdoc />
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <inheritdoc />
        [SuppressMessage("Globalization", "CA1305:Specify IFormatProvider", Justification = "We use the CoordinateOperationParameterCollectionFormatInfo as format provider")]
        public string ToString(string format, IFormatProvider? formatProvider)
        {
            // The provider is cast to CultureInfo, so passing any other IFormatProvider
            // implementation throws here. ToString() and ToString(string) pass
            // CultureInfo.CurrentCulture.
            var collectionFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider!);
            // The caller's format is wrapped as a single placeholder that applies to the
            // collection. For example, format "X" becomes "{0:X}" and is applied to Parameters.
            var formatString = "{0:" + format + "}";
            // The collection from Parameters is the only format argument. The output therefore
            // shows the file name without directories, the method and the direction, but not the
            // spatial reference ID.
            return string.Format(collectionFormatInfo, formatString, Parameters);
        }

        #endregion
        /// <inheritdoc />
        string IGridInterpolationParameters.FileName => fileName;

        ///<inheritdoc />
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        ///<inheritdoc />
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => OperationDirection;
        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on every read, so a caller that modifies it cannot
                // affect this struct or later reads.
                var parameters = new CoordinateOperationParameterCollection();
                // Path.GetFileName keeps only the last path component; for example,
                // grids/dhm25.txt is listed as dhm25.txt. Instances that differ only in directory
                // therefore format alike, yet the ordinal comparison in Equals treats them as
                // unequal.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, System.IO.Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                // Entries follow constructor parameters 0 to 2 of the attributes above. Parameter
                // 3, the spatial reference ID, is not added.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }
    }
}
