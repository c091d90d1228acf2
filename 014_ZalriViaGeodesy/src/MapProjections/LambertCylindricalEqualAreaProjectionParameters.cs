/*
 * Immutable value holding the origin point and false-origin offset for the cylindrical equal-area
 * projection, plus a spatial reference id. The projection reads OriginLatitude, OriginLongitude
 * and FalseOrigin to set up and run its formulas. Parameters lists the same values for callers and
 * drives ToString. Equality and hashing use only the origin and offset, so the id never affects
 * comparison.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct LambertCylindricalEqualAreaProjectionParameters :
       ICoordinateOperationParameters,
       IFormattable,
       IEquatable<LambertCylindricalEqualAreaProjectionParameters>
    {
        #region Member Declarations

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint origin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        #endregion


        #region Member Constructors

        /// <summary>
        /// No scale factor is stored; the projection derives its scale kp from the origin latitude.
        /// </summary>
        public LambertCylindricalEqualAreaProjectionParameters(GeographicPoint origin, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.origin = origin;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        #endregion


        #region IMapProjectionParameters Member Declarations

        public string SpatialReferenceId
        {
            get
            {
                return this.spatialReferenceId;
            }
        }

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var result = new CoordinateOperationParameterCollection();

                // The origin latitude is published as the latitude of the first standard parallel,
                // and its longitude as the natural-origin longitude; four entries in all, in this
                // order.
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFirstStandardParallel, this.origin.Latitude));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.origin.Longitude));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.FalseOrigin.Easting));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.FalseOrigin.Northing));

                return result;
            }
        }

        /// <summary>
        /// Read straight from the stored origin point; the projection computes kp from this
        /// latitude.
        /// </summary>
        internal double OriginLatitude
        {
            get
            {
                return this.origin.Latitude;
            }
        }

        internal double OriginLongitude
        {
            get
            {
                return this.origin.Longitude;
            }
        }

        internal TopocentricPoint FalseOrigin
        {
            get
            {
                return this.offset;
            }
        }
        #endregion


        #region Operator Overrides

        public static Boolean operator ==(LambertCylindricalEqualAreaProjectionParameters left, LambertCylindricalEqualAreaProjectionParameters right)
        {
            return left.Equals(right);
        }

        public static Boolean operator !=(LambertCylindricalEqualAreaProjectionParameters left, LambertCylindricalEqualAreaProjectionParameters right)
        {
            return !left.Equals(right);
        }

        #endregion


        #region Object Overrides

        public override bool Equals(object obj)
        {
            return obj is LambertCylindricalEqualAreaProjectionParameters ? this.Equals((LambertCylindricalEqualAreaProjectionParameters)obj) : false;
        }

        /// <summary>
        /// SpatialReferenceId is not compared, so sets with different ids but the same origin and
        /// offset are equal.
        /// </summary>
        public bool Equals(LambertCylindricalEqualAreaProjectionParameters other)
        {
            return (this.origin.Equals(other.origin) && this.FalseOrigin.Equals(other.FalseOrigin));
        }


        public override int GetHashCode()
        {
            // XOR of the two compared members keeps hashing consistent with Equals.
            return this.origin.GetHashCode() ^ this.FalseOrigin.GetHashCode();
        }

        public override string ToString()
        {
            return this.ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        public string ToString(String format)
        {
            return this.ToString(format, CultureInfo.CurrentCulture);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            return this.ToString(string.Empty, formatProvider);
        }

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The format text goes after the placeholder index, so an empty format gives {0}; a
            // provider that is not a CultureInfo is passed on as null.
            return string.Format(new CoordinateOperationParameterCollectionFormatInfo(formatProvider as CultureInfo), "{0" + format + "}", this.Parameters);
        }

        #endregion
    }
}
