using System;
using System.Globalization;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents the parameters used for VDatum file grid interpolation.
    /// </summary>
    public readonly struct VDatumFileInterpolationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<VDatumFileInterpolationParameters>
    {
        #region Private fields

        /// <summary>
        /// The fields are set only by the constructor, so a value never changes after construction.
        /// </summary>
        private readonly string fileName;
        private readonly GridInterpolationMethod interpolationMethod;
        private readonly CoordinateOperationDirection direction;
        private readonly string spatialReferenceId;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs coordinate operation parameters specified file name, grid interpolation method, coordinate operation direction.
        /// </summary>
        /// <param name="fileName">The file name.</param>
        /// <param name="interpolationMethod">The grid interpolation method.</param>
        /// <param name="direction">The coordinate operation direction.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier.</param>
        [CoordinateOperationMethod(CoordinateOperationMethod.VDatumBinaryFileInterpolation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.GeoidModelFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.InterpolationMethod)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.OperationDirection)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SpatialReferenceId)]
        public VDatumFileInterpolationParameters(string fileName, GridInterpolationMethod interpolationMethod, CoordinateOperationDirection direction = CoordinateOperationDirection.Forward,
            string spatialReferenceId = "")
        {
            // Only Forward and Reverse are valid directions. Any other value throws before any
            // field is assigned.
            switch (direction)
            {
                case CoordinateOperationDirection.Forward:
                case CoordinateOperationDirection.Reverse:
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(direction));
            }

            // fileName is stored without a null check. Equals and GetHashCode call methods on it,
            // so both need it non-null.
            this.fileName = fileName;
            this.interpolationMethod = interpolationMethod;
            this.direction = direction;
            // spatialReferenceId is kept for the SpatialReferenceId property only. It takes no
            // part in Equals, GetHashCode or the Parameters collection.
            this.spatialReferenceId = spatialReferenceId;
        }

        #endregion

        #region Public instance properties

        /// <summary>
        /// Gets the parameter for coordinate operation.
        /// </summary>
        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Gets the parameters for coordinate operation.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
        {
            {CoordinateOperationParameter.GeoidModelFile, System.IO.Path.GetFileName((this as IGridInterpolationParameters).FileName) },
            {CoordinateOperationParameter.InterpolationMethod, (this as IGridInterpolationParameters).InterpolationMethod },
            {CoordinateOperationParameter.OperationDirection, (this as IGridInterpolationParameters).OperationDirection }
        };

        #endregion

        #region Explicitly implement interface IGridInterpolationParameters

        /// <summary>
        /// Gets the parameter for coordinate operation.
        /// </summary>
        string IGridInterpolationParameters.FileName => fileName;

        /// <summary>
        /// Gets the parameter for coordinate operation.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => interpolationMethod;

        /// <summary>
        /// Gets the parameter for coordinate operation.
        /// </summary>
        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => direction;

        #endregion

        #region Operators overload

        /// <summary>
        /// Indicates whether the values of two specified instances of GridInterpolationParameters are equal.
        /// </summary>
        /// <param name="left">A GridInterpolationParameters to compare.</param>
        /// <param name="right">Another GridInterpolationParameters to compare.</param>
        /// <returns>true if the value of left is the same as the value of right; otherwise, false.</returns>
        public static bool operator ==(VDatumFileInterpolationParameters left, VDatumFileInterpolationParameters right)
        {
            // Both operators delegate to Equals, so they compare the same three fields.
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the values of two specified instances of GridInterpolationParameters are not equal.
        /// </summary>
        /// <param name="left">A GridInterpolationParameters to compare.</param>
        /// <param name="right">Another GridInterpolationParameters to compare.</param>
        /// <returns>true if the value of left is different from the value of right; otherwise, false.</returns>
        public static bool operator !=(VDatumFileInterpolationParameters left, VDatumFileInterpolationParameters right)
        {
            return !left.Equals(right);
        }

        #endregion

        #region Public instance methods

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary> 
        /// <param name="obj">The specified instance to compare to the current object.</param>
        /// <returns>True if the value of the obj parameter is the same as the value of the current object; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // A null or any object of another type gives false. A boxed instance of this struct is
            // compared field by field.
            if (obj is VDatumFileInterpolationParameters param)
            {
                return Equals(param);
            }
            return false;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The specified instance to compare to the current object.</param>
        /// <returns>true if the value of the obj parameter is the same as the value of the current object; otherwise, false.</returns>
        public bool Equals(VDatumFileInterpolationParameters other)
        {
            // File names are compared ordinally, so names that differ only in letter case count as
            // different. Direction and interpolation method must also match.
            return (this as IGridInterpolationParameters).FileName.Equals((other as IGridInterpolationParameters).FileName, StringComparison.Ordinal)
                && (this as IGridInterpolationParameters).OperationDirection.Equals((other as IGridInterpolationParameters).OperationDirection)
                && (this as IGridInterpolationParameters).InterpolationMethod.Equals((other as IGridInterpolationParameters).InterpolationMethod);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>The hash code for this instance.</returns>
        public override int GetHashCode()
        {
            // The hash combines exactly the three fields that Equals compares, so equal instances
            // always hash alike.
            return (this as IGridInterpolationParameters).FileName.GetHashCode()
                ^ (this as IGridInterpolationParameters).InterpolationMethod.GetHashCode()
                ^ (this as IGridInterpolationParameters).OperationDirection.GetHashCode();
        }

        /// <summary>
        /// Converts to its equivalent string representation.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // Uses an empty format and the current culture.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts to its equivalent string representation by using the specified format.
        /// </summary>
        /// <param name="format">A string that specifies the format to use.</param>
        /// <returns>The string representation of the value of this instance.</returns>
        public string ToString(string format)
        {
            // The current culture supplies the culture-specific information.
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts to its equivalent string representation by using the specified provider.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific information about the parameters.</param>
        /// <returns>The string representation of the value of this instance.</returns>
        public string ToString(IFormatProvider formatProvider)
        {
            // An empty format is used with the given provider.
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Converts to its equivalent string representation by using the specified format and formatProvider.
        /// </summary>
        /// <param name="format">A string that specifies the format to use.</param>
        /// <param name="formatProvider">An object that supplies culture-specific information about the parameters.</param>
        /// <returns>The string representation of the value of this instance.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast directly to CultureInfo. Any other IFormatProvider throws
            // InvalidCastException, while a null provider passes through the cast as null.
            var info = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            var formatString = "{" + format + ":\n" + "{0}" + "}";

            return string.Format(info, formatString, Parameters);
        }

        #endregion
    }
}
