using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Immutable value describing a geoid-file height correction; equality and hashing rely on its
    /// fields never changing after construction.
    /// </summary>
    public readonly struct VertoFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<VertoFileInterpolationParameters>
    {
        #region Private fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GridInterpolationMethod interpolationMethod;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationDirection operationDirection;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        #endregion

        /// <summary>
        /// The attribute indexes give the order in which these constructor arguments are bound to
        /// named operation parameters.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.VertoItalgeoFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public VertoFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod,
            CoordinateOperationDirection direction = CoordinateOperationDirection.Forward, string spatialReferenceId = "")
        {
            // Only Forward and Reverse are accepted; any other enum value, including an unnamed
            // cast integer, throws before any field is set.
            switch (direction)
            {
                default:
                    throw new ArgumentOutOfRangeException(nameof(direction));
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    this.fileName = fileName;
                    this.interpolationMethod = interpolationMethod;
                    operationDirection = direction;
                    this.spatialReferenceId = spatialReferenceId;
                    return;
            }
        }

        #region IVertoGridInterpolationParameters properties

        /// <summary>
        /// Gets the spatial reference id of the grid's coordinate system.
        /// </summary>
        /// <value>The spatial reference id.</value>
        public string SpatialReferenceId => spatialReferenceId;

        #endregion

        #region ICoordinateOperationParameters properties

        /// <summary>
        /// Gets a collection containing the coordinate operation parameters.
        /// </summary>
        /// <value>The coordinate operation parameters.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on every read, so callers get a fresh copy and
            // SpatialReferenceId never appears in it.
            get
            {
                var collection = new CoordinateOperationParameterCollection();
                // Only the file name part is stored, so "C:\grids\model.gtx" is reported as
                // "model.gtx"; two instances with different folders can therefore print the same
                // parameters.
                collection.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.GeoidModelFile, Path.GetFileName(((IGridInterpolationParameters)this).FileName)));
                collection.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                collection.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return collection;
            }
        }

        #endregion

        #region IGridInterpolation properties

        /// <summary>
        /// Explicit interface members keep the file, method and direction off the public surface of
        /// the struct; they are reached only through IGridInterpolationParameters.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => operationDirection;

        #endregion

        #region IEquatable members

        /// <summary>
        /// Determines whether two specified <see cref="VertoFileInterpolationParameters"></see> objects are equal.
        /// </summary>
        /// <param name="left">The left specified <see cref="VertoFileInterpolationParameters"></see> objects to compare.</param>
        /// <param name="right">The right specified <see cref="VertoFileInterpolationParameters"></see> objects to compare.</param>
        /// <returns>true if left and right are equavalent; otherwise, false.</returns>
        public static bool operator ==(VertoFileInterpolationParameters left, VertoFileInterpolationParameters right) => left.Equals(right);

        /// <summary>
        /// Determines whether two specified <see cref="VertoFileInterpolationParameters"></see> objects are not equal.
        /// </summary>
        /// <param name="left">The left specified <see cref="VertoFileInterpolationParameters"></see> objects to compare.</param>
        /// <param name="right">The right specified <see cref="VertoFileInterpolationParameters"></see> objects to compare.</param>
        /// <returns>true if left and right are not equivalent; otherwise, false.</returns>
        public static bool operator !=(VertoFileInterpolationParameters left, VertoFileInterpolationParameters right) => !left.Equals(right);

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">The obj specified <see cref="object" /> object to compare.</param>
        /// <returns>true if the specified <see cref="object"/> object is equal to this instance; otherwise, false.</returns>
        public override bool Equals(object obj) => obj is VertoFileInterpolationParameters other ? Equals(other) : false;

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="other">The other specified <see cref="VertoFileInterpolationParameters"></see> object to compare.</param>
        /// <returns>true if the specified <see cref="object"/> object is equal to this instance; otherwise, false.</returns>
        public bool Equals(VertoFileInterpolationParameters other) =>
            ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal)
            && ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection)
            && ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer that is the hash code for this instance.</returns>
        public override int GetHashCode() => ((IGridInterpolationParameters)this).FileName.GetHashCode() ^
                                             ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^
                                             ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();

        #endregion

        #region Overrides of Object

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">A format string.</param>
        /// <returns>A string that represents the current object.</returns>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="formatProvider">A format provider supplying tokens for the string representation.</param>
        /// <returns>A string that represents the current object.</returns>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="format">A format string.</param>
        /// <param name="formatProvider">A format provider supplying tokens for the string representation.</param>
        /// <returns>A string that represents the current object.</returns>
        public string ToString(string format, IFormatProvider formatProvider) =>
            string.Format(
                new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider),
                "'{0:" + format + "}'",
                Parameters);
        #endregion
    }
}
