using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    ///   The projection parameters for the <see cref="BonneProjection"/>.
    /// </summary>
    public readonly struct BonneProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<BonneProjectionParameters>
    {
        /// <summary>
        /// Returned as stored. It defaults to an empty string and is not part of Equals.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly string _spatialReferenceId;

        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly GeographicPoint _naturalOrigin;

        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        private readonly TopocentricPoint _offset;


        #region Constructors

        /// <summary>
        ///   Инициализирует новый экземпляр <see cref="BonneProjectionParameters"/> используя указанные исходную точку и её смещение.
        /// </summary>
        /// <param name="naturalOrigin">
        ///   Координаты исходной точки проекции.
        /// </param>
        /// <param name="offset">
        ///   Координаты точки проекции, присваиваемые исходной точке.
        /// </param>
        /// <param name="spatialReferenceId">
        ///   Идентификатор системы координат OpenGIS.
        /// </param>
        public BonneProjectionParameters( GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "" )
        {
            // No validation happens here. A zero origin latitude is rejected only when a
            // BonneProjection is constructed from these values.
            _naturalOrigin = naturalOrigin;
            _offset = offset;
            _spatialReferenceId = spatialReferenceId;
        }

        #endregion

        #region ICoordinateOperationParameters Members

        /// <summary>
        ///   Gets the spatial reference identifier of these parameters.
        /// </summary>
        /// <remarks>
        ///   The property can return <see cref="String.Empty"/> when no identifier is known.
        ///
        ///   For more information see <a href="http://msdn.microsoft.com/en-us/library/ms146341.aspx">
        ///   OpenGIS well-known text representation of coordinate reference systems - SpatialReferenceId Element</a>.
        /// </remarks>
        public string SpatialReferenceId
        {
            get
            {
                return _spatialReferenceId;
            }
        }

        /// <summary>
        ///   Gets the list of projection parameter values.
        /// </summary>
        /// <value>
        ///   The enumerable collection of <see cref="CoordinateOperationParameterEntry"/> objects containing the parameter values for the projection.
        /// </value>
        /// <remarks>
        ///   The property never returns <see langword="null"/> reference.
        /// </remarks>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on every read, so callers can modify it without
                // affecting this instance.
                var parameters = new CoordinateOperationParameterCollection();
                // Entries follow a fixed order: origin latitude, origin longitude, false easting,
                // false northing.
                parameters.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.LatitudeOfNaturalOrigin, NaturalOrigin.Latitude ) );
                parameters.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.LongitudeOfNaturalOrigin, NaturalOrigin.Longitude ) );
                parameters.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.FalseEasting, Offset.Easting ) );
                parameters.Add( new CoordinateOperationParameterEntry( CoordinateOperationParameter.FalseNorthing, Offset.Northing ) );
                return parameters;
            }
        }

        #endregion

        /// <summary>
        /// Origin values are in radians, as the projection formulas take them directly from here.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        internal GeographicPoint NaturalOrigin
        {
            get
            {
                return _naturalOrigin;
            }
        }

        /// <summary>
        /// Only Easting and Northing of the offset are read, as false easting and false northing.
        /// </summary>
        [DebuggerBrowsable( DebuggerBrowsableState.Never )]
        internal TopocentricPoint Offset
        {
            get
            {
                return _offset;
            }
        }

        #region Object Members

        /// <summary>
        ///   Returns a value indicating whether two instances of type <see cref="BonneProjectionParameters"/> are equal.
        /// </summary>
        /// <param name="left">
        ///   The first object to compare.
        /// </param>
        /// <param name="right">
        ///   The second object to compare.
        /// </param>
        /// <returns>
        ///   <see langword="true"/> if both instances has the same value; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator ==( BonneProjectionParameters left, BonneProjectionParameters right )
        {
            // The operators delegate to Equals(BonneProjectionParameters), so they follow the same
            // rule and ignore the identifier.
            return left.Equals( right );
        }

        /// <summary>
        ///   Returns a value indicating whether two instances of type <see cref="BonneProjectionParameters"/> are not equal.
        /// </summary>
        /// <param name="left">
        ///   The first object to compare.
        /// </param>
        /// <param name="right">
        ///   The second object to compare.
        /// </param>
        /// <returns>
        ///   <see langword="true"/> if both instances are not equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator !=( BonneProjectionParameters left, BonneProjectionParameters right )
        {
            return !left.Equals( right );
        }

        /// <summary>
        ///   Determines whether the specified object is equal to the current instance.
        /// </summary>
        /// <param name="obj">
        ///   The object to compare with this instance.
        /// </param>
        /// <returns>
        ///   Value <see langword="true"/> if the specified object is equal to the current instance; otherwise value <see langword="false"/>.
        /// </returns>
        public override bool Equals( object obj )
        {
            // Boxed values of any other type, and null, compare as not equal.
            return ( obj is BonneProjectionParameters && Equals( (BonneProjectionParameters) obj ) );
        }

        /// <summary>
        ///   Indicates whether the current instance is equal to another object of the same type.
        /// </summary>
        /// <param name="other">
        ///   An object to compare with this object.
        /// </param>
        /// <returns>
        ///   Value <see langword="true"/> if the specified object is equal to the current instance; otherwise <see langword="false"/>.
        /// </returns>
        public bool Equals( BonneProjectionParameters other )
        {
            // Equality compares only the natural origin and the offset. Two instances differing
            // only in SpatialReferenceId are equal.
            return ( NaturalOrigin.Equals( other.NaturalOrigin ) && Offset.Equals( other.Offset ) );
        }

        /// <summary>
        ///   Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        ///   A hash code for the current instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash is an XOR of the origin and the offset hashes.
            return ( NaturalOrigin.GetHashCode() ^ Offset.GetHashCode() );
        }

        /// <summary>
        ///   Gets the text representation of this instance.
        /// </summary>
        /// <returns>
        ///   The text representation of this instance.
        /// </returns>
        public override string ToString()
        {
            // An empty format string means only the fixed text surrounding the parameters is used.
            return ToString( String.Empty, CultureInfo.CurrentCulture );
        }

        /// <summary>
        ///   Gets the conversion of the value of this instance to an equivalent string using the specified format.
        /// </summary>
        /// <param name="format">
        ///   A standard or custom numeric format string.
        /// </param>
        /// <returns>
        ///   The text representation of this instance.
        /// </returns>
        public string ToString( string format )
        {
            return ToString( format, CultureInfo.CurrentCulture );
        }

        /// <summary>
        ///   Gets the conversion of the value of this instance to an equivalent string using the specified culture-specific format information.
        /// </summary>
        /// <param name="formatProvider">
        ///   An object that supplies culture-specific formatting information.
        /// </param>
        /// <returns>
        ///   The text representation of this instance.
        /// </returns>
        public string ToString( IFormatProvider formatProvider )
        {
            return ToString( String.Empty, formatProvider );
        }

        /// <summary>
        ///   Gets the conversion of the value of this instance to an equivalent string using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">
        ///   A standard or custom numeric format string.
        /// </param>
        /// <param name="formatProvider">
        ///   An object that supplies culture-specific formatting information.
        /// </param>
        /// <returns>
        ///   The text representation of this instance.
        /// </returns>
        [SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
        public string ToString( string format, IFormatProvider formatProvider )
        {
            // The provider is used when it is a CultureInfo; otherwise the current culture is used.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo( formatProvider as CultureInfo ?? CultureInfo.CurrentCulture );
            // The caller's format is applied to the parameter collection; the identifier is
            // written as stored.
            string formatString = "SpatialReferenceId[{0}]+Parameters[" + ( String.IsNullOrEmpty( format ) ? "{1}" : "{1:" + format + "}" ) + "]";
            // Parameters is read once and builds a new collection for this call.
            return String.Format( formatInfo, formatString, SpatialReferenceId ?? String.Empty, Parameters );
        }

        #endregion
    }
}
