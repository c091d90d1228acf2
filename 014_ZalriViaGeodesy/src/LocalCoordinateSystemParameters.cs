using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Provides the operation parameters used to create a local coordinate system.
    /// </summary>
    public readonly struct LocalCoordinateSystemParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LocalCoordinateSystemParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly CoordinateOperationMethod _geoidMethod;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _geoidFileName;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly GeographicPoint _origin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly double _scaleFactor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly TopocentricPoint _offset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly Angle _rotation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly Length _verticalOffset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly ScaleFactor _inclinationInEasting;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly ScaleFactor _inclinationInNorthing;

        /// <summary>
        /// Initializes a new instance of the LocalCoordinateSystemParameters structure with a given parameters.
        /// </summary>
        /// <param name="geoidMethod">Identifies the method of calculating the local geoid height.</param>
        /// <param name="geoidFileName">GTX local geoid file name.</param>
        /// <param name="origin">Origin of the local coordinate system.</param>
        /// <param name="scaleFactor">Scale factor.</param>
        /// <param name="offset">Spatial displacement along east-west and north-south axis.</param>
        /// <param name="rotation">Rotation of the coordinate system about the origin.</param>
        /// <param name="verticalOffset">Spatial displacement along vertical axis.</param>
        /// <param name="inclinationInEasting">Inclination (gradient) in the East direction.</param>
        /// <param name="inclinationInNorthing">Inclination (gradient) in the North direction.</param>
        /// <param name="spatialReferenceId">Standardized Spatial Reference Identifier.</param>
        public LocalCoordinateSystemParameters(CoordinateOperationMethod geoidMethod, string geoidFileName, GeographicPoint origin, ScaleFactor scaleFactor, TopocentricPoint offset, Angle rotation, Length verticalOffset, ScaleFactor inclinationInEasting, ScaleFactor inclinationInNorthing, string spatialReferenceId = "")
        {
            _geoidMethod = geoidMethod;
            _geoidFileName = geoidFileName;
            _origin = origin;
            // The scale factor is stored as a plain double, while the inclinations keep their
            // ScaleFactor type.
            _scaleFactor = (double)scaleFactor;
            _offset = offset;
            _rotation = rotation;
            _verticalOffset = verticalOffset;
            _inclinationInEasting = inclinationInEasting;
            _inclinationInNorthing = inclinationInNorthing;
            _spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Returns standardized Spatial Reference Identifier.
        /// </summary>
        public string SpatialReferenceId => _spatialReferenceId;

        /// <summary>
        /// Returns all operation parameters
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            [SuppressMessage("Usage", "CA1806:Do not ignore method results", Justification = "False alert")]
            get
            {
                // Entries are added in a fixed order, and that order is the order ToString prints
                // them in.
                var parameters = new CoordinateOperationParameterCollection();

                // The geoid file name is listed, but the geoid method is not among the parameters.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.GeoidModelFile, _geoidFileName));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, Origin.Latitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, Origin.Longitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, _scaleFactor));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, Offset.Easting));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, Offset.Northing));
                // Rotation, vertical offset and inclinations are converted to raw doubles here, so
                // any unit information in their types is dropped from the collection.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes, (double)Rotation));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffset, (double)VerticalOffset));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInEasting, (double)InclinationInEasting));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInNorthing, (double)InclinationInNorthing));

                return parameters;
            }
        }

        /// <summary>
        /// The internal accessors expose the stored fields directly for use inside the library.
        /// </summary>
        internal CoordinateOperationMethod Method => _geoidMethod;
        internal string GeoidFileName => _geoidFileName;
        internal GeographicPoint Origin => _origin;
        internal double ScaleFactor => _scaleFactor;
        internal TopocentricPoint Offset => _offset;
        internal Angle Rotation => _rotation;
        internal Length VerticalOffset => _verticalOffset;
        internal ScaleFactor InclinationInEasting => _inclinationInEasting;
        internal ScaleFactor InclinationInNorthing => _inclinationInNorthing;

        #region Overloaded operators

        /// <summary>Returns a value that indicates whether two LocalCoordinateSystemParameters structures are equal.</summary>
        /// <param name="left">An object of type LocalCoordinateSystemParameters that is on the left side of the equality operator.</param>
        /// <param name="right">An object of type LocalCoordinateSystemParameters that is on the right side of equality operator.</param>
        /// <returns>true if the Origin, ScaleFactor, Offset, Rotation and VerticalOffset properties for both left and right are equal; otherwise, false.</returns>
        public static bool operator ==(LocalCoordinateSystemParameters left, LocalCoordinateSystemParameters right) => left.Equals(right);

        /// <summary>Returns a value that indicates whether two LocalCoordinateSystemParameters structures are not equal.</summary>
        /// <param name="left">An object of type LocalCoordinateSystemParameters that is on the left side of the equality operator.</param>
        /// <param name="right">An object of type LocalCoordinateSystemParameters that is on the right side of equality operator.</param>
        /// <returns>true if the Origin, ScaleFactor, Offset, Rotation or VerticalOffset properties for both left and right are not equal; otherwise, false.</returns>
        public static bool operator !=(LocalCoordinateSystemParameters left, LocalCoordinateSystemParameters right) => !left.Equals(right);

        #endregion

        #region IEquatable<LocalCoordinateSystemParameters> implementation

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns>true if <paramref name="obj"/> is a LocalCoordinateSystemParameters and has the same value as this instance; otherwise, false.</returns>
        [SuppressMessage("Roslynator", "RCS1235:Optimize method", Justification = "Benchmarks show that this implementation is faster than e.g. Equals(other as LocalCoordinateSystemParameters)")]
        public override bool Equals(object? obj) => obj is LocalCoordinateSystemParameters other && Equals(other);

        /// <summary>
        /// Returns a value indicating whether this instance is equal to a specified LocalCoordinateSystemParameters object.
        /// </summary>
        /// <param name="other">An object to compare to this instance.</param>
        /// <returns>true if the <paramref name="other"/> has the same value as this instance; otherwise, false.</returns>
        public bool Equals(LocalCoordinateSystemParameters other) => 
            Origin.Equals(other.Origin) && 
            ScaleFactor.Equals(other.ScaleFactor) && 
            Offset.Equals(other.Offset) && 
            Rotation.Equals(other.Rotation) && 
            VerticalOffset.Equals(other.VerticalOffset) &&
            InclinationInEasting.Equals(other.InclinationInEasting) &&
            InclinationInNorthing.Equals(other.InclinationInNorthing);

        #endregion

        #region Object overrides

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A hash code.</returns>
        public override int GetHashCode() => 
            Origin.GetHashCode() ^ 
            ScaleFactor.GetHashCode() ^ 
            Offset.GetHashCode() ^ 
            Rotation.GetHashCode() ^ 
            VerticalOffset.GetHashCode() ^
            InclinationInEasting.GetHashCode() ^
            InclinationInNorthing.GetHashCode();

        #endregion

        #region IFormattable implementation

        /// <summary>
        /// Returns a string representation of this instance using the current culture.
        /// </summary>
        /// <returns>A string representation of this instance using the current culture.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "format is validated later on")]
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string representation of the source by using the specified format.
        /// </summary>
        /// <param name="format">
        /// Standard numeric format strings.<para>-or -</para>
        /// Nothing or empty string.
        /// </param>
        /// <returns>A string representation of the value of the current instance as specified by <paramref name="format"/>.</returns>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Returns a string representation of the source by using the specified culture-specific format information.
        /// </summary>
        /// <param name="formatProvider">
        /// Standard culture-specific format information.<para>-or-</para>
        /// Nothing to use the format information of the current culture.
        /// </param>
        /// <returns>A string that represents the source as specified by <paramref name="formatProvider"/>.</returns>
        public string ToString(IFormatProvider? formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>Converts the value of this instance to its equivalent string representation by using the specified  format for its numeric value and the specified culture-specific format information. </summary>
        /// <param name="format">
        /// Standard numeric format strings.<para>-or -</para>
        /// Nothing or empty string.
        /// </param>
        /// <param name="formatProvider">
        /// Standard culture-specific format information.<para>-or-</para>
        /// Nothing to use the format information of the current culture.
        /// </param>
        /// <returns>A string representation of the value of the current instance as specified by <paramref name="format"/> and <paramref name="formatProvider"/>.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "format is validated later on")]
        public string ToString(string format, IFormatProvider? formatProvider)
        {
            // The provider is cast to CultureInfo, so it has to be a CultureInfo when one is
            // passed.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider!);

            // The format string is placed inside a composite placeholder, so an empty format gives
            // "{0:}" and the collection's default layout. The output always ends with a newline.
            return string.Format(formatInfo, $"{{0:{format}}}{Environment.NewLine}", Parameters);
        }

        #endregion
    }
}
