/*
 * Immutable value holding the near-conformal projection's natural origin, scale factor at the
 * origin, false easting and northing offset, and a spatial reference id. The projection reads the
 * internal NaturalOrigin, ScaleFactor and FalseOrigin properties to build its constants.
 * Parameters, equality and formatting expose the same values to callers. Equality, hashing and
 * text all derive from those three values and leave the id out.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct LambertConicNearConformalProjectionParameters :
       ICoordinateOperationParameters,
       IFormattable,
       IEquatable<LambertConicNearConformalProjectionParameters>
    {
        #region Member Declarations

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        #endregion


        #region Member Constructors

        /// <summary>
        /// The ScaleFactor argument is stored through its explicit double conversion.
        /// spatialReferenceId defaults to the empty string and is kept exactly as given, including
        /// null.
        /// </summary>
        public LambertConicNearConformalProjectionParameters(GeographicPoint naturalOrigin, ScaleFactor scaleFactor, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.naturalOrigin = naturalOrigin;
            this.scaleFactor = (double)scaleFactor;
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

        /// <summary>
        /// Builds a new collection on each read, with five entries in fixed order: origin latitude,
        /// origin longitude, scale factor, false easting, false northing. Changing the returned
        /// collection leaves this struct unchanged.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var result = new CoordinateOperationParameterCollection();

                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.NaturalOrigin.Latitude));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.NaturalOrigin.Longitude));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, this.ScaleFactor));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.FalseOrigin.Easting));
                result.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.FalseOrigin.Northing));

                return result;
            }
        }

        internal GeographicPoint NaturalOrigin
        {
            get
            {
                return this.naturalOrigin;
            }
        }

        internal double ScaleFactor
        {
            get
            {
                return this.scaleFactor;
            }
        }

        /// <summary>
        /// Exposes the offset field; its Easting and Northing are the false easting and northing
        /// that the forward conversion adds.
        /// </summary>
        internal TopocentricPoint FalseOrigin
        {
            get
            {
                return this.offset;
            }
        }

        #endregion


        #region Operator Overrides

        /// <summary>
        /// Both operators delegate to Equals, so they share its rule of ignoring
        /// SpatialReferenceId.
        /// </summary>
        public static Boolean operator ==(LambertConicNearConformalProjectionParameters left, LambertConicNearConformalProjectionParameters right)
        {
            return left.Equals(right);
        }

        public static Boolean operator !=(LambertConicNearConformalProjectionParameters left, LambertConicNearConformalProjectionParameters right)
        {
            return !left.Equals(right);
        }

        #endregion


        #region Object Overrides

        public override bool Equals(object obj)
        {
            // Null and other types return false; a boxed instance is unboxed and compared by
            // value.
            return obj is LambertConicNearConformalProjectionParameters ? this.Equals((LambertConicNearConformalProjectionParameters)obj) : false;
        }

        /// <summary>
        /// Two parameter sets that differ only in SpatialReferenceId compare equal.
        /// </summary>
        public bool Equals(LambertConicNearConformalProjectionParameters other)
        {
            return (this.NaturalOrigin.Equals(other.NaturalOrigin) && this.ScaleFactor.Equals(other.ScaleFactor) && this.FalseOrigin.Equals(other.FalseOrigin));
        }


        public override int GetHashCode()
        {
            // XOR of the same three members that Equals compares, so equal values always hash
            // alike.
            return this.NaturalOrigin.GetHashCode() ^ this.ScaleFactor.GetHashCode() ^ this.FalseOrigin.GetHashCode();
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
            // The format text is spliced in after the placeholder index, so an empty format yields
            // {0} and ":x" yields {0:x}. A provider that is not a CultureInfo reaches the format
            // info as null.
            return string.Format(new CoordinateOperationParameterCollectionFormatInfo(formatProvider as CultureInfo), "{0" + format + "}", this.Parameters);
        }

        #endregion
    }
}
