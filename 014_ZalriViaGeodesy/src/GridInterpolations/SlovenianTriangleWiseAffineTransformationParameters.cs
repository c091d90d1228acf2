/*
 * Holds the file string and an optional spatial reference id for the Slovenian triangle-wise
 * affine transformation, both fixed at construction. Through IGridInterpolationParameters it
 * reports the file string with a constant Unknown method and a Forward direction. Parameters lists
 * the file's bare name alongside those two constants, and the ToString overloads format that
 * collection through a CoordinateOperationParameterCollectionFormatInfo.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    public readonly struct SlovenianTriangleWiseAffineTransformationParameters : ICoordinateOperationParameters, IFormattable, IGridInterpolationParameters, IEquatable<SlovenianTriangleWiseAffineTransformationParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string fileName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Attribute indices 0 and 1 follow the constructor's argument order: the file first, the
        /// spatial reference id second.
        /// </summary>
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingAndNorthingDifferenceFile)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.SpatialReferenceId)]
        [CoordinateOperationMethod(CoordinateOperationMethod.SlovenianTriangleWiseAffineTransformation)]
        public SlovenianTriangleWiseAffineTransformationParameters(string fileName, string spatialReferenceId = "")
        {
            this.fileName = fileName;
            this.spatialReferenceId = spatialReferenceId;
        }

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                CoordinateOperationParameterCollection obj = new CoordinateOperationParameterCollection();
                // Path.GetFileName drops the directory. So "a/tri.txt" and "b/tri.txt" both print
                // as "tri.txt", yet Equals still tells them apart. The spatial reference id is not
                // listed.
                obj.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAndNorthingDifferenceFile, Path.GetFileName(fileName)));
                obj.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InterpolationMethod, ((IGridInterpolationParameters)this).InterpolationMethod));
                obj.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.OperationDirection, ((IGridInterpolationParameters)this).OperationDirection));
                return obj;
            }
        }

        string IGridInterpolationParameters.FileName => fileName;

        /// <summary>
        /// These two constants are the same for every instance, and Parameters, Equals and
        /// GetHashCode read them through the interface.
        /// </summary>
        GridInterpolationMethod IGridInterpolationParameters.InterpolationMethod => GridInterpolationMethod.Unknown;

        CoordinateOperationDirection IGridInterpolationParameters.OperationDirection => CoordinateOperationDirection.Forward;

        public string SpatialReferenceId => spatialReferenceId;

        public static bool operator ==(SlovenianTriangleWiseAffineTransformationParameters left, SlovenianTriangleWiseAffineTransformationParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SlovenianTriangleWiseAffineTransformationParameters left, SlovenianTriangleWiseAffineTransformationParameters right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            // Anything that is not this struct, null included, gives false before the unboxing
            // cast is reached.
            if (!(obj is SlovenianTriangleWiseAffineTransformationParameters))
            {
                return false;
            }
            SlovenianTriangleWiseAffineTransformationParameters val = (SlovenianTriangleWiseAffineTransformationParameters)obj;
            return Equals(val);
        }

        /// <summary>
        /// Compares the full file string ordinally, then the fixed method and direction, which
        /// always match. SpatialReferenceId is neither compared here nor mixed into GetHashCode.
        /// </summary>
        public bool Equals(SlovenianTriangleWiseAffineTransformationParameters other)
        {
            if (((IGridInterpolationParameters)this).FileName.Equals(((IGridInterpolationParameters)other).FileName, StringComparison.Ordinal))
            {
                CoordinateOperationDirection left = ((IGridInterpolationParameters)this).OperationDirection;
                if (left.Equals(((IGridInterpolationParameters)other).OperationDirection))
                {
                    GridInterpolationMethod left2 = ((IGridInterpolationParameters)this).InterpolationMethod;
                    return left2.Equals(((IGridInterpolationParameters)other).InterpolationMethod);
                }
            }
            return false;
        }

        public override int GetHashCode()
        {
            // Since the method and direction are constants, the hash changes only with the file
            // string, which keeps it consistent with Equals. A null file string throws
            // NullReferenceException here and in Equals.
            int num = ((IGridInterpolationParameters)this).FileName.GetHashCode();
            GridInterpolationMethod left2 = ((IGridInterpolationParameters)this).InterpolationMethod;
            num = num ^ left2.GetHashCode();
            CoordinateOperationDirection left = ((IGridInterpolationParameters)this).OperationDirection;
            return num ^ left.GetHashCode();
        }

        public override string ToString()
        {
            // The parameterless overload uses the current culture and an empty format, which gives
            // the composite string "{0:}".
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
            // formatProvider must be a CultureInfo, or this cast throws InvalidCastException. The
            // format becomes the format item, so "G" gives "{0:G}".
            CoordinateOperationParameterCollectionFormatInfo val2 = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            string arg = "{0:" + format + "}";
            return string.Format(val2, arg, Parameters);
        }
    }
}
