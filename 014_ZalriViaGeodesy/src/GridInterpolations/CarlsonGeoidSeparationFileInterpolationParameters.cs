using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents the parameters required to initialize a grid interpolation through file.
    /// </summary>
    public readonly struct CarlsonGeoidSeparationFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<CarlsonGeoidSeparationFileInterpolationParameters>
    {
        #region Fields

        /// <summary>
        /// The backing fields are hidden from the debugger so the debugger view shows the
        /// interface-facing values rather than duplicates.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection direction;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.
        /// </summary>
        /// <param name="fileName">The <see cref="String"/> which represents the file name (including the directory path) of the grid file in the Carlson Geoid separation format (*.geo).</param>
        /// <param name="interpolationMethod">The <see cref="GridInterpolationMethod"/> that shall be used for interpolation between grid points.</param>
        /// <param name="direction">The <see cref="CoordinateOperationDirection"/> for the interpolation operation.</param>
        /// <param name="spatialReferenceId">The <see cref="String"/> which represents the target spatial reference identifer of the coordinate operation.</param>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.CarlsonGeoidSeparationFileInterpolation)]
        public CarlsonGeoidSeparationFileInterpolationParameters(String fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, String spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted; any other enum value, including an undefined
            // cast integer, throws before any field is set.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // The file name is stored as given and not checked here, so a null or missing file
            // only fails later when it is used or compared.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            this.spatialReferenceId = spatialReferenceId;
        }

        #endregion

        #region Properties

        /// <inheritdoc />
        public String SpatialReferenceId => spatialReferenceId;

        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on every read, so callers may change it without affecting
            // this struct.
            get
            {
                // The spatial reference id is deliberately not added here, so it never appears in
                // the formatted output.
                var parameters = new CoordinateOperationParameterCollection();
                // Only the bare file name goes into the collection, so two parameter sets with
                // different directories but the same file name format identically.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }

        #region ProtectedNonConsumableProperties

        /// <summary>
        /// These members are implemented explicitly so they are reachable only through the
        /// interface; Equals, GetHashCode and Parameters cast to it for that reason.
        /// </summary>
        String IGridInterpolationParameters.FileName => fileName;
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        #endregion

        #endregion

        #region Operators

        /// <summary>
        /// Compares two <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structures for equality.
        /// </summary>
        /// <param name="left">The left <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/>.</param>
        /// <param name="right">The right <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/>.</param>
        /// <returns>Returns a <see cref="Boolean"/> value that represents whether the properties of the two <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structures are equal.</returns>
        public static Boolean operator ==(CarlsonGeoidSeparationFileInterpolationParameters left, CarlsonGeoidSeparationFileInterpolationParameters right) =>
            left.Equals(right);

        /// <summary>
        /// Compares two <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structures for inequality.
        /// </summary>
        /// <param name="left">The left <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/>.</param>
        /// <param name="right">The right <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/>.</param>
        /// <returns>Returns a <see cref="Boolean"/> value that represents whether the properties of the two <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structures are unequal.</returns>
        public static Boolean operator !=(CarlsonGeoidSeparationFileInterpolationParameters left, CarlsonGeoidSeparationFileInterpolationParameters right) =>
            !left.Equals(right);

        #endregion

        #region Methods

        /// <summary>
        /// Compares the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure to a specified object for equality.
        /// </summary>
        /// <param name="obj">The <see cref="Object"/> to compare to the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</param>
        /// <returns>Returns a <see cref="Boolean"/> value that represents whether the specified <see cref="Object"/> is equal to the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public override Boolean Equals(Object obj) => obj is CarlsonGeoidSeparationFileInterpolationParameters other && Equals(other);

        #region IEquatable<CarlsonGeoidSeparationFileInterpolationParameters>

        /// <summary>
        /// Compares the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure to a specified <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure for equality.
        /// </summary>
        /// <param name="other">The <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> to compare to the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</param>
        /// <returns>Returns a <see cref="Boolean"/> value that represents whether the specified <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure is equal to the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public Boolean Equals(CarlsonGeoidSeparationFileInterpolationParameters other) =>
            ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
                    (((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
                    (((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod)));

        #endregion

        /// <summary>
        /// Serves as a hash function for a <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.
        /// </summary>
        /// <returns>Returns a <see cref="Int32"/> value that represents the hash code for the <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public override Int32 GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        #region IFormattable

        /// <returns>Returns a <see cref="String"/> value that represents the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public override String ToString() =>
            ToString(String.Empty, CultureInfo.CurrentCulture);

        /// <returns>Returns a <see cref="String"/> value that represents the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public String ToString(String format) =>
            ToString(format, CultureInfo.CurrentCulture);

        /// <returns>Returns a <see cref="String"/> value that represents the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public String ToString(IFormatProvider formatProvider) =>
            ToString(String.Empty, formatProvider);

        /// <returns>Returns a <see cref="String"/> value that represents the current <see cref="CarlsonGeoidSeparationFileInterpolationParameters"/> structure.</returns>
        public String ToString(String format, IFormatProvider formatProvider) => 
            String.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), $"{{0:{format}}}", this.Parameters);

        #endregion

        #endregion
    }
}
