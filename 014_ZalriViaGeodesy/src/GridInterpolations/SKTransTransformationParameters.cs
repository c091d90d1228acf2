/*
 * Holds the inputs of an SKTrans transformation: a file string, a transformation identifier and an
 * optional spatial reference id, all fixed at construction. Grid code reads them through
 * IGridInterpolationParameters, which reports the file string with a constant Unknown method and a
 * Forward direction. Parameters lists the file and the identifier, and the ToString overloads
 * format that collection through a CoordinateOperationParameterCollectionFormatInfo. Equality and
 * hashing use only the file string and the identifier.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct SKTransTransformationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<SKTransTransformationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileNames;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string transformationIdentifier;

        /// <summary>
        /// Attribute indices 0, 1 and 2 follow the constructor's argument order. The identifier is
        /// marked as text with the symbol SOSI, the same kind and symbol that its entry in
        /// Parameters uses.
        /// </summary>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.TransformationIdentifier, Kind = ParameterKind.Text, Symbol = "SOSI")]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.SKTransTransformation)]
        public SKTransTransformationParameters(string fileNames, string transformationIdentifier, string spatialReferenceId = "")
        {
            this.fileNames = fileNames;
            this.transformationIdentifier = transformationIdentifier;
            this.spatialReferenceId = spatialReferenceId;
        }

        string IGridInterpolationParameters.FileName => fileNames;

        /// <summary>
        /// Both grid properties are constants, so every instance reports the Unknown method and the
        /// Forward direction, whatever it was built with.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => GridInterpolationMethod.Unknown;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => CoordinateOperationDirection.Forward;

        public string SpatialReferenceId => spatialReferenceId;

        public string TransformationIdentifier => transformationIdentifier;

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Only the file and the identifier are listed here, so the spatial reference id
                // never shows in ToString output.
                CoordinateOperationParameterCollection obj = new CoordinateOperationParameterCollection();
                obj.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile, fileNames));
                obj.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.TransformationIdentifier, TransformationIdentifier, ParameterKind.Text, "SOSI", string.Empty));
                return obj;
            }
        }

        public static bool operator ==(SKTransTransformationParameters left, SKTransTransformationParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SKTransTransformationParameters left, SKTransTransformationParameters right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            bool result;
            if (obj is SKTransTransformationParameters)
            {
                SKTransTransformationParameters val = (SKTransTransformationParameters)obj;
                result = Equals(val);
            }
            else
            {
                result = false;
            }
            return result;
        }

        public bool Equals(SKTransTransformationParameters other)
        {
            // Both strings are compared ordinally, so case counts. Both must be non-null: a null
            // field, as in a default instance, makes the instance calls here and in GetHashCode
            // throw NullReferenceException.
            return fileNames.Equals(other.fileNames, StringComparison.Ordinal) && TransformationIdentifier.Equals(other.TransformationIdentifier, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            // This XOR of the two string hashes stays consistent with Equals, because both use
            // exactly these two fields.
            return fileNames.GetHashCode() ^ TransformationIdentifier.GetHashCode();
        }

        public override string ToString()
        {
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // formatProvider is cast to CultureInfo, so any other IFormatProvider throws
            // InvalidCastException. The format is wrapped into a composite string: "G" becomes
            // "{0:G}", and an empty format gives "{0:}".
            CoordinateOperationParameterCollectionFormatInfo val2 = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            string arg = "{0:" + format + "}";
            return string.Format(val2, arg, Parameters);
        }
    }
}
