using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the parameters used for the <see cref="ColombiaUrbanProjection"/>.
    /// </summary>
    public readonly struct ColombiaUrbanProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<ColombiaUrbanProjectionParameters>
    {
        /// <summary>
        /// The ID is formatted but is not used in equality or hashing.
        /// </summary>
        private readonly string spatialReferenceId;
        private readonly GeographicPoint naturalOrigin;
        private readonly TopocentricPoint offset;
        private readonly double projectionPlaneOriginHeight;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColombiaUrbanProjectionParameters"/> struct.
        /// </summary>
        /// <param name="naturalOrigin">The natural origin.</param>
        /// <param name="offset">The false easting and false northing offsets.</param>
        /// <param name="projectionPlaneOriginHeight">The projection plane origin height.</param>
        /// <param name="spatialReferenceId">The spatial reference system.</param>
        public ColombiaUrbanProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, Length projectionPlaneOriginHeight, string spatialReferenceId = "")
        {
            this.naturalOrigin = naturalOrigin;
            this.offset = offset;
            // The height is stored as a plain double, through Length's explicit conversion, so the
            // projection maths can use it directly.
            this.projectionPlaneOriginHeight = (double)projectionPlaneOriginHeight;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference ID associated with these parameters.
        /// </summary>
        public string SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Gets the parameter collection associated with the projection.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on each access. The height comes last, after the four
            // entries shared with Cassini-Soldner.
            get
            {
                var collection = new CoordinateOperationParameterCollection();
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.NaturalOrigin.Latitude));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.NaturalOrigin.Longitude));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset.Easting));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset.Northing));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ProjectionPlaneOriginHeight, this.ProjectionPlaneOriginHeight));

                return collection;
            }
        }
        
        /// <summary>
        /// Gets the geographic point at which the grid values are equal to the false easting and false northing values.
        /// </summary>
        internal GeographicPoint NaturalOrigin => this.naturalOrigin;
        
        /// <summary>
        /// Gets the false easting and false northing offsets.
        /// </summary>
        internal TopocentricPoint Offset => this.offset;
        
        /// <summary>
        /// Gets the projection plane origin height.
        /// </summary>
        internal double ProjectionPlaneOriginHeight => this.projectionPlaneOriginHeight;

        /// <summary>
        /// Determines whether the left operand is equal to the right operand.
        /// </summary>
        /// <param name="left">The first struct.</param>
        /// <param name="right">The second struct.</param>
        /// <returns>
        /// True if both structs are equal; otherwise false.
        /// </returns>
        public static bool operator ==(ColombiaUrbanProjectionParameters left, ColombiaUrbanProjectionParameters right) => left.Equals(right);

        /// <summary>
        /// Determines whether the left operand is not equal to the right operand.
        /// </summary>
        /// <param name="left">The first struct.</param>
        /// <param name="right">The second struct.</param>
        /// <returns>
        /// True if both structs are not equal; otherwise false.
        /// </returns>
        public static bool operator !=(ColombiaUrbanProjectionParameters left, ColombiaUrbanProjectionParameters right) => !left.Equals(right);
        
        /// <summary>
        /// Determines whether this projection parameters instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if both instances are equal; otherwise false.</returns>
        public override bool Equals(object obj) => obj is ColombiaUrbanProjectionParameters x && this.Equals(x);

        /// <summary>
        /// Determines whether this projection parameters instance is equal to the specified object.
        /// </summary>
        /// <param name="other">The object.</param>
        /// <returns>True if both instances are equal; otherwise false.</returns>
        public bool Equals(ColombiaUrbanProjectionParameters other) => this.NaturalOrigin.Equals(other.NaturalOrigin) && this.ProjectionPlaneOriginHeight.Equals(other.ProjectionPlaneOriginHeight) && this.Offset.Equals(other.Offset);
        
        /// <summary>
        /// Gets the hashcode for this instance.
        /// </summary>
        /// <returns>The hashcode.</returns>
        public override int GetHashCode() => this.NaturalOrigin.GetHashCode() ^ this.Offset.GetHashCode() ^ this.ProjectionPlaneOriginHeight.GetHashCode();
        
        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <returns>The string representation.</returns>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);
    
        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <returns>The string representation.</returns>
        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);
    
        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>The string representation.</returns>
        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);
        
        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>The string representation.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // Any provider that is not a CultureInfo makes this cast throw.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The format string is wrapped in square brackets before the collection formats it.
            var collectionFormat = "[" + format + "]";
            return string.Format(formatInfo, collectionFormat, this.Parameters);
        }
    }
}
