/*
 * Holds the triangulation file path and a spatial reference id as an immutable value. It presents
 * them as grid interpolation parameters with a fixed Forward direction and an Unknown
 * interpolation method. Parameters builds a collection of file name, method and direction, which
 * ToString formats inside braces.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Equality and hashing cover the file name plus the fixed direction and method; SpatialReferenceId is
    /// neither hashed nor compared.
    /// </summary>
    public readonly struct TopocentricTriangulationFileTransformationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<TopocentricTriangulationFileTransformationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly String fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly String spatialReferenceId;

        /// <summary>
        /// The attributes map argument position 0 to the difference file and position 1 to the
        /// spatial reference id; the id defaults to an empty string.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.TopocentricTriangulationFileTransformation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.SpatialReferenceId)]
        public TopocentricTriangulationFileTransformationParameters(String fileName, String spatialReferenceId = "")
        {
            this.fileName = fileName;
            this.spatialReferenceId = spatialReferenceId;
        }

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var parameters = new CoordinateOperationParameterCollection();
                // Only the file's own name is listed, with directories stripped, so two paths to
                // like-named files show the same entry; the spatial reference id is not listed.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, Path.GetFileName(this.fileName)));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return parameters;
            }
        }

        /// <summary>
        /// Returns the stored path as given, unlike the name-only entry in Parameters.
        /// </summary>
        String IGridInterpolationParameters.FileName => fileName;

        /// <summary>
        /// Method and direction are constants, so equality and hashing in practice depend only on
        /// the file name.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => GridInterpolationMethod.Unknown;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => CoordinateOperationDirection.Forward;

        public String SpatialReferenceId => spatialReferenceId;

        public static Boolean operator ==(TopocentricTriangulationFileTransformationParameters left, TopocentricTriangulationFileTransformationParameters right)
        {
            return left.Equals(right);
        }

        public static Boolean operator !=(TopocentricTriangulationFileTransformationParameters left, TopocentricTriangulationFileTransformationParameters right)
        {
            return !left.Equals(right);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is TopocentricTriangulationFileTransformationParameters p && Equals(p);
        }

        public Boolean Equals(TopocentricTriangulationFileTransformationParameters other)
        {
            // File names compare ordinally, so paths that differ only in letter case are unequal.
            return
                ((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal) &&
                ((IGridInterpolationParameters)this).OperationDirection.Equals(((IGridInterpolationParameters)other).OperationDirection) &&
                ((IGridInterpolationParameters)this).InterpolationMethod.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
        }

        public override Int32 GetHashCode()
        {
            // XOR of the three hashes; since method and direction never vary, equal file names
            // give equal hashes, consistent with Equals.
            return ((IGridInterpolationParameters)this).FileName.GetHashCode() ^ ((IGridInterpolationParameters)this).InterpolationMethod.GetHashCode() ^ ((IGridInterpolationParameters)this).OperationDirection.GetHashCode();
        }

        public override String ToString()
        {
            // Formats with the current culture; the other overloads fill in an empty format or the
            // current culture the same way.
            return ToString(String.Empty, CultureInfo.CurrentCulture);
        }

        public String ToString(String format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        public String ToString(IFormatProvider formatProvider)
        {
            return ToString(String.Empty, formatProvider);
        }

        public String ToString(String format, IFormatProvider formatProvider)
        {
            // A provider that is not a CultureInfo is passed on as null.
            var info = new CoordinateOperationParameterCollectionFormatInfo(formatProvider as CultureInfo);
            // The doubled braces in the pattern emit literal braces around the collection text.
            return String.Format(info, "{{{0}}}", Parameters);
        }
    }
}
