using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Grid (ASCII BLH) file height interpolation parameters.
    /// </summary>
    public readonly struct AsciiBlhFileInterpolationParameters
        : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<AsciiBlhFileInterpolationParameters>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="fileName">Name of file to use for interpolation in ASCII BLH format.</param>
        /// <param name="interpolationMethod">Method to use for interpolation within the grid file.</param>
        /// <param name="direction">Direction of the transformation.</param>
        /// <param name="spatialReferenceId">Spatial reference ID (e.g. SRID, ADO, etc.) for the source and target coordinate systems, if known.</param>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="direction"/> does not have a defined <see cref="CoordinateOperationDirection"/> value.</exception>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public AsciiBlhFileInterpolationParameters(
            string fileName,
            GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Only Forward and Reverse pass this check. The CoordinateOperationParameter
            // attributes above number the arguments 0 to 3 in the order the constructor declares
            // them, so reordering the parameters means renumbering the attributes. A default
            // instance of the struct bypasses this constructor, so none of these checks apply to
            // it and its file name is null.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;

                // Any other value, such as an integer cast to the enum, throws
                // ArgumentOutOfRangeException naming direction.
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }
            // The file name and the reference id are stored as given, and neither is checked for
            // null or empty. interpolationMethod is not range-checked either.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.operationDirection = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// These fields are hidden from the debugger view. Their values show through
        /// SpatialReferenceId and the explicit IGridInterpolationParameters members.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly CoordinateOperationDirection operationDirection;

        /// <summary>
        /// The reference id is not one of the entries in Parameters, so ToString output never
        /// includes it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string spatialReferenceId;

        /// <summary>
        /// Spatial reference ID (e.g. SRID, ADO, etc.) for the source and target coordinate systems, if known.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Parameters used by the method.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters =>
            new CoordinateOperationParameterCollection
            {
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod),
                new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection)
            };

        /// <summary>
        /// As explicit interface members, these three can only be reached through
        /// IGridInterpolationParameters. That is why Parameters, Equals and GetHashCode cast this
        /// to the interface. The name is returned with any directory it was given. Parameters, and
        /// therefore ToString, show only Path.GetFileName of it, while Equals compares the full
        /// string ordinally.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => operationDirection;

        /// <summary>
        /// Tests for equality between two <see cref="AsciiBlhFileInterpolationParameters"/> objects.
        /// </summary>
        /// <param name="left">The left <see cref="AsciiBlhFileInterpolationParameters"/> to compare.</param>
        /// <param name="right">The right <see cref="AsciiBlhFileInterpolationParameters"/> to compare.</param>
        /// <returns><c>True</c> if the objects are equal, <c>false</c> otherwise.</returns>
        public static bool operator ==(AsciiBlhFileInterpolationParameters left, AsciiBlhFileInterpolationParameters right)
            => left.Equals(right);

        /// <summary>
        /// Tests for inequality between two <see cref="AsciiBlhFileInterpolationParameters"/> objects.
        /// </summary>
        /// <param name="left">The left <see cref="AsciiBlhFileInterpolationParameters"/> to compare.</param>
        /// <param name="right">The right <see cref="AsciiBlhFileInterpolationParameters"/> to compare.</param>
        /// <returns><c>True</c> if the objects are not equal, <c>false</c> otherwise.</returns>
        public static bool operator !=(AsciiBlhFileInterpolationParameters left, AsciiBlhFileInterpolationParameters right)
            => !(left == right);

        /// <summary>
        /// Tests whether the specified object is a <see cref="AsciiBlhFileInterpolationParameters"/> and is equal to this
        /// <see cref="AsciiBlhFileInterpolationParameters"/>.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare.</param>
        /// <returns><c>True</c> if the specified <see cref="Object"/> is equal to this <see cref="AsciiBlhFileInterpolationParameters"/>, <c>false</c> otherwise.</returns>
        public override bool Equals(object obj)
            => obj is AsciiBlhFileInterpolationParameters && Equals((AsciiBlhFileInterpolationParameters)obj);

        /// <summary>
        /// Tests whether the specified <see cref="AsciiBlhFileInterpolationParameters"/> is equal to this <see cref="AsciiBlhFileInterpolationParameters"/>.
        /// </summary>
        /// <param name="other">The <see cref="AsciiBlhFileInterpolationParameters"/> to compare.</param>
        /// <returns><c>True</c> if the specified <see cref="AsciiBlhFileInterpolationParameters"/> is equal to this <see cref="AsciiBlhFileInterpolationParameters"/>, <c>false</c> otherwise.</returns>
        public bool Equals(AsciiBlhFileInterpolationParameters other)
            => ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal)
                && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection)
                && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// Serves as a hash function for this type.
        /// </summary>
        /// <returns>A hash code for the current <see cref="AsciiBlhFileInterpolationParameters"/>.</returns>
        public override int GetHashCode()
            => ((IGridInterpolationParameters)this).FileName.GetHashCode()
                ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode()
                ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AsciiBlhFileInterpolationParameters"/>.
        /// </summary>
        /// <returns>A <see cref="String"/> that represents the <see cref="AsciiBlhFileInterpolationParameters"/>.</returns>
        public override string ToString()
            => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AsciiBlhFileInterpolationParameters"/>.
        /// </summary>
        /// <param name="format">The format to use when serializing the value.</param>
        /// <returns>A <see cref="String"/> that represents the <see cref="AsciiBlhFileInterpolationParameters"/>.</returns>
        public string ToString(string format)
            => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AsciiBlhFileInterpolationParameters"/>.
        /// </summary>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> that represents the <see cref="AsciiBlhFileInterpolationParameters"/>.</returns>
        public string ToString(IFormatProvider formatProvider)
            => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Provides a human-readable string representation of the <see cref="AsciiBlhFileInterpolationParameters"/>.
        /// </summary>
        /// <param name="format">The format to use when serializing the value.</param>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> that represents the <see cref="AsciiBlhFileInterpolationParameters"/>.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
            => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), $@"{{0:{format}}}", Parameters);
    }
}
