using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>Provides coordinate operation parameters for <see cref="GermanCombinedQuasigeoidFileInterpolation" />
    /// operations.</summary>
    /// <seealso cref="ICoordinateOperationParameters" />
    /// <seealso cref="IGridInterpolationParameters" />
    /// <seealso cref="IEquatable{GermanCombinedQuasigeoidFileInterpolationParameters}" />
    public readonly struct GermanCombinedQuasigeoidFileInterpolationParameters : ICoordinateOperationParameters,
        IFormattable, IGridInterpolationParameters, IEquatable<GermanCombinedQuasigeoidFileInterpolationParameters>
    {
        /// <summary>
        /// These backing fields are hidden from the debugger; the values show through the public
        /// and interface properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection operationDirection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>Initializes a new instance of <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</summary>
        /// <param name="fileName">The fully-qualified path to the grid filename.</param>
        /// <param name="interpolationMethod">The interpolation method.</param>
        /// <param name="direction">The <see cref="CoordinateOperationDirection" />.</param>
        /// <param name="spatialReferenceId">A coordinate operation definition.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="direction" /> is not <see
        /// cref="CoordinateOperationDirection.Forward" /> or <see cref="CoordinateOperationDirection.Reverse" />.
        /// </exception>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.GermanCombinedQuasigeoidFileInterpolation)]
        public GermanCombinedQuasigeoidFileInterpolationParameters(string fileName,
            GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction =
            CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted. When the argument is omitted, Forward is
            // used.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The file name is stored without checks. Equals and GetHashCode call methods on it,
            // so a non-null name is expected.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }
        
        /// <summary>Gets the spatial reference system of the coordinate operation parameters.</summary>
        /// <value>The spatial reference system.</value>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>Gets the <see cref="CoordinateOperationParameterCollection" />.</summary>
        /// <value>The <see cref="CoordinateOperationParameterCollection" />.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection();

                // Only the file name part of the path is reported. This keeps the parameter
                // collection and the formatted text the same wherever the grid is installed.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile,
                    Path.GetFileName(this.fileName)));
                
                // Every access to Parameters builds a new collection. Changes made to a returned
                // collection do not affect this value.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod,
                    this.interpolationMethod));

                // The spatial reference id is not part of the parameter collection, so it does not
                // appear in ToString output.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection,
                    this.operationDirection));

                return parameters;
            }
        }

        #region Explicit Grid Interpolation Implementation

        /// <summary>Gets the fully-qualified path to the grid file.</summary>
        /// <value>The fully-qualified grid file name.</value>
        string IGridInterpolationParameters.FileName => this.fileName;

        /// <summary>Gets the <see cref="GridInterpolationMethod" />.</summary>
        /// <value>The <see cref="GridInterpolationMethod" />.</value>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => this.interpolationMethod;

        /// <summary>Gets the <see cref="CoordinateOperationDirection" />.</summary>
        /// <value>The <see cref="CoordinateOperationDirection" />.</value>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => this.operationDirection;
        #endregion Explicit Grid Interpolation Implementation

        #region Equality Operators

        /// <summary>Returns a value indicating whether two instances of <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" /> are equal.</summary>
        /// <param name="left">The left <see cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</param>
        /// <param name="right">The right <see cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</param>
        /// <returns>Returns <see langword="true" /> if <paramref name="left" /> equals <paramref name="right" />,
        /// otherwise <see langword="false" />.</returns>
        public static bool operator ==(GermanCombinedQuasigeoidFileInterpolationParameters left,
            GermanCombinedQuasigeoidFileInterpolationParameters right)
            => left.Equals(right);

        /// <summary>Returns a value indicating whether two instances of <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" /> are not equal.</summary>
        /// <param name="left">The left <see cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</param>
        /// <param name="right">The right <see cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</param>
        /// <returns>Returns <see langword="true" /> if <paramref name="left" /> does not equal <paramref name="right"
        /// />, otherwise <see langword="false" />.</returns>
        public static bool operator !=(GermanCombinedQuasigeoidFileInterpolationParameters left,
            GermanCombinedQuasigeoidFileInterpolationParameters right)
            => !left.Equals(right);
        #endregion Equality Operators
        
        /// <summary>Returns a value indicating whether this <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" /> is equal to a specified object.</summary>
        /// <param name="obj">The object to compare to this <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</param>
        /// <returns>Returns <see langword="true" /> if <paramref name="obj" /> is an instance of <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" /> and equals the value of this <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" />, otherwise <see langword="false" />.</returns>
        public override bool Equals(object obj)
        {
            // The pattern match unboxes the object. A null or any other type gives false.
            return obj is GermanCombinedQuasigeoidFileInterpolationParameters value && Equals(value);
        }
        
        /// <summary>Returns a value indicating whether this <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" /> is equal to another <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</summary>
        /// <param name="other">The <see cref="GermanCombinedQuasigeoidFileInterpolationParameters" /> to compare to
        /// this <see cref="GermanCombinedQuasigeoidFileInterpolationParameters" />.</param>
        /// <returns>Returns <see langword="true" /> if <paramref name="other" /> equals the value of this <see
        /// cref="GermanCombinedQuasigeoidFileInterpolationParameters" />, otherwise <see langword="false" />.
        /// </returns>
        public bool Equals(GermanCombinedQuasigeoidFileInterpolationParameters other)
        {
            // The full path is compared ordinally, so differences in case or separators make two
            // values unequal. The fields compared are the path, the direction and the
            // interpolation method.
            return (fileName.Equals(other.fileName, StringComparison.Ordinal) &&
                    operationDirection.Equals(other.operationDirection) &&
                    interpolationMethod.Equals(other.interpolationMethod));
        }
        
        /// <summary>Returns the hash code for this instance.</summary>
        /// <returns>Returns a 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The hash XORs the hashes of the three fields that Equals compares.
            return fileName.GetHashCode() ^ interpolationMethod.GetHashCode() ^ operationDirection.GetHashCode();
        }
        
        /// <summary>Returns a string that represents the current <see langword="object" />.</summary>
        /// <returns>A string that represents the current <See langword="object" />.</returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            // An empty format with the current culture produces the default parameter listing.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }
        
        /// <summary>Returns a string that represents the current <see langword="object" />.</summary>
        /// <param name="format">The format specification.</param>
        /// <returns>A string that represents the current <See langword="object" />.</returns>
        /// <filterpriority>2</filterpriority>
        /// <exception cref="FormatException"><paramref name="format" /> is not recognized or is not supported.
        /// </exception>
        public string ToString(string format)
        {
            // The current culture is used whenever no provider is passed.
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>Returns a string that represents the current <see langword="object" />.</summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>A string that represents the current <See langword="object" />.</returns>
        /// <filterpriority>2</filterpriority>
        public string ToString(IFormatProvider formatProvider)
        {
            // An empty format produces the default listing for the given provider.
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>Returns a string that represents the current <see langword="object" />.</summary>
        /// <param name="format">The format specification.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>A string that represents the current <See langword="object" />.</returns>
        /// <filterpriority>2</filterpriority>
        /// <exception cref="FormatException"><paramref name="format" /> is not recognized or is not supported.
        /// </exception>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other provider type throws
            // InvalidCastException. The format is placed inside "[{0:...}]", making it the format
            // specifier of item 0, which is the parameter collection.
            return string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo) formatProvider),
                "[{0:"+ format + "}]", Parameters);
        }
    }
}
