using System;

using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// The spatial file interpolation parameters.
    ///
    /// <para>
    /// This is the immutable structure.
    /// </para>
    /// </summary>
    /// <inheritdoc
    ///     cref="IGridInterpolationParameters"/>
    public readonly struct Topocentric2DListFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<Topocentric2DListFileInterpolationParameters>
    {
        /// <summary>
        /// Gets the file name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string fileName;

        /// <summary>
        /// Gets the interpolation method.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        /// <summary>
        /// Gets the operation direction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection operationDirection;

        /// <summary>
        /// Gets the spatial reference system identifier.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes the new instance of the <see cref="Topocentric2DListFileInterpolationParameters"/> struct.
        /// </summary>
        /// <param name="fileName">
        /// The path to the file that contains the shift grid.
        /// </param>
        /// <param name="interpolationMethod">
        /// The interpolation method.
        /// </param>
        /// <param name="direction">
        /// The coordinate operation direction.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The optional spatial reference system identifier.
        /// System identification for the generated position is optional for purpose of identification.
        /// </param>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationMethod(CoordinateOperationMethod.Topocentric2DListFileInterpolation)]
        public Topocentric2DListFileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Only forward and reverse are accepted; any other value throws before any field is
            // set.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The file name is stored without checks; Equals and GetHashCode call methods on it,
            // so a null name throws there.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets the optional spatial reference system identifier.
        /// <para>
        /// System identification for the generated position is optional for purpose of identification.
        /// </para>
        /// </summary>
        public string SpatialReferenceId
        {
            get
            {
                // Reading through a readonly reference avoids copying the struct; the result is
                // the stored value.
                ref readonly var parameter = ref this;
                var result = parameter.spatialReferenceId;

                return result;
            }
        }

        /// <summary>
        /// Gets the collection of coordinate operation parameters.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // The collection holds the file name without its directory, with method and
                // direction; the identifier is left out, so it does not appear in ToString output.
                var parameters = new CoordinateOperationParameterCollection()
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection),
                };

                return parameters;
            }
        }

        /// <summary>
        /// These members are explicit interface implementations, so other code inside the struct
        /// reaches them through a cast.
        /// </summary>
        string IGridInterpolationParameters.FileName
        {
            get
            {
                ref readonly var parameter = ref this;
                var result = parameter.fileName;

                return result;
            }
        }

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod
        {
            get
            {
                ref readonly var parameter = ref this;
                var result = parameter.interpolationMethod;

                return result;
            }
        }

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection
        {
            get
            {
                ref readonly var parameter = ref this;
                var result = parameter.operationDirection;

                return result;
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> are equal.
        /// </summary>
        /// <param name="left">
        /// The left parameter.
        /// </param>
        /// <param name="right">
        /// The right parameter.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/>
        /// if the specified parameters are equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator ==(Topocentric2DListFileInterpolationParameters left, Topocentric2DListFileInterpolationParameters right)
            => left.Equals(right);

        /// <summary>
        /// Determines whether the specified <see cref="object"/> are not equal.
        /// </summary>
        /// <param name="left">
        /// The left parameter.
        /// </param>
        /// <param name="right">
        /// The right parameter.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if the specified parameters
        /// are not equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator !=(Topocentric2DListFileInterpolationParameters left, Topocentric2DListFileInterpolationParameters right)
            => !left.Equals(right);

        /// <summary>
        /// Determines whether the specified object is equal to this object.
        /// </summary>
        /// <param name="obj">
        /// The object to test.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if the specified object is equal to this object;
        /// otherwise, <see langword="false"/>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Only boxed values of this struct type can compare equal; any other object, including
            // null, returns false.
            return obj is Topocentric2DListFileInterpolationParameters parameters && Equals(parameters);
        }

        /// <summary>
        /// Determines whether the specified <see cref="Topocentric2DListFileInterpolationParameters"/> are equal.
        /// </summary>
        /// <param name="other">
        /// The other parameter.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if the specified parameters are equal;
        /// otherwise, <see langword="false"/>.
        /// </returns>
        public bool Equals(Topocentric2DListFileInterpolationParameters other) =>
            ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
            ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
            ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// Returns a <see cref="int"/> value that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="int"/> value that represents this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The identifier is left out of the hash, as Equals ignores it.
            var hashCode =
                ((IGridInterpolationParameters)this).FileName.GetHashCode() ^
                ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
                ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

            return hashCode;
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the operation.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents the operation.
        /// </returns>
        public override string ToString()
        {
            ref readonly var parameter = ref this;
            // The current culture is used when no provider is given.
            var result = parameter.ToString(string.Empty, CultureInfo.CurrentCulture);

            return result;
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the operation.
        /// </summary>
        /// <param name="format">
        /// The format to use.
        /// <para>-or-</para>
        /// A null reference to use the default format defined for the type of the implementation.
        /// </param>
        /// <returns>
        /// A <see cref="string"/> that represents the operation.
        /// </returns>
        public string ToString(string format)
        {
            ref readonly var parameter = ref this;
            var result = parameter.ToString(format, CultureInfo.CurrentCulture);

            return result;
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the operation.
        /// </summary>
        /// <param name="formatProvider">
        /// The format provider to use to format the value,
        /// <para>-or-</para>
        /// A null reference to obtain the numeric format information from the current locale setting of the operating system.
        /// </param>
        /// <returns>
        /// A <see cref="string"/> that represents the operation.
        /// </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            ref readonly var parameter = ref this;
            var result = parameter.ToString(string.Empty, formatProvider);

            return result;
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents the operation.
        /// </summary>
        /// <param name="format">
        /// The format to use.
        /// <para>-or-</para>
        /// A null reference to use the default format defined for the type of the implementation.
        /// </param>
        /// <param name="formatProvider">
        /// The format provider to use to format the value,
        /// <para>-or-</para>
        /// A null reference to obtain the numeric format information from the current locale setting of the operating system.
        /// </param>
        /// <returns>
        /// A <see cref="string"/> that represents the operation.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other IFormatProvider makes this cast
            // throw.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);

            // The format is wrapped as "{0:format}" and applied to the parameter collection.
            // Example: "G" gives "{0:G}".
            var formatShort = "{0:" + format + "}";
            ref readonly var parameter = ref this;
            var result = string.Format(formatInfo, formatShort, parameter.Parameters);

            return result;
        }
    }
}
