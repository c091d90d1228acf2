/*
 * Holds the inputs of the polar stereographic variant A projection: a natural origin that has to
 * sit on a pole, a scale factor, and the false easting and northing offset. The public constructor
 * checks the origin and stores the values, and the internal overload builds the two points from
 * raw numbers and then chains to it. PolarStereographicAProjection reads NaturalOrigin,
 * ScaleFactor and Offset in its forward, reverse and scale formulas. Parameters and the ToString
 * overloads report the same values as an ordered parameter collection.
 */
using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct PolarStereographicAProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<PolarStereographicAProjectionParameters>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly String m_SpatialReferenceId;

        /// <summary>
        /// Initializes new instance of <see cref="PolarStereographicAProjectionParameters"/>.
        /// </summary>
        public PolarStereographicAProjectionParameters(
            GeographicPoint naturalOrigin,
            ScaleFactor scaleFactorAtNaturalOrigin,
            TopocentricPoint offset,
            String spatialReferenceId = "")
        {
            // The null check comes first because the latitude test on the next statement reads the
            // origin's Latitude.
            if (naturalOrigin == null)
                throw new ArgumentNullException(nameof(naturalOrigin));
            // The origin latitude has to be within 5e-10 of plus or minus pi/2, so the origin is a
            // pole. For example, -pi/2 gives |pi/2 - pi/2| = 0 and passes, while a latitude of
            // about 1.047 (60 degrees) differs by about 0.52 and throws ArithmeticException.
            if (Math.Abs(Math.Abs(naturalOrigin.Latitude) - (0.5 * Math.PI)) > 0.0000000005)
                throw new ArithmeticException(ErrorMessages.PolarProjectionInvalidStandardLatitude());

            NaturalOrigin = naturalOrigin;
            // The ScaleFactor argument is converted explicitly to a plain double, so the
            // projection arithmetic and Equals below work on the number alone.
            ScaleFactor = (double) scaleFactorAtNaturalOrigin;
            Offset = offset;
            // The id is stored as given, with an empty string as the default. It is exposed
            // through SpatialReferenceId but is not part of Parameters.
            m_SpatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.PolarStereographicA)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ScaleFactorAtNaturalOrigin)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.FalseEasting)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.FalseNorthing)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
        internal PolarStereographicAProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double scaleFactorAtNaturalOrigin, double falseEasting, double falseNorthing, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), scaleFactorAtNaturalOrigin, new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
        {
        }
        /// <summary>
        /// Gets spatial reference id.
        /// </summary>
        public string SpatialReferenceId => m_SpatialReferenceId;

        /// <summary>
        /// Gets coefficients.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
        {
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, NaturalOrigin.Latitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, NaturalOrigin.Longitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, ScaleFactor),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, Offset.Easting),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, Offset.Northing)
        };

        /// <summary>
        /// IsNorthernHemisphere on this point decides which pole the projection measures from, and
        /// so the signs in its formulas.
        /// </summary>
        internal GeographicPoint NaturalOrigin { get; }

        internal double ScaleFactor { get; }

        /// <summary>
        /// The projection reads only the Easting and Northing of this point, as the false easting
        /// and false northing.
        /// </summary>
        internal TopocentricPoint Offset { get; }

        public static bool operator ==(PolarStereographicAProjectionParameters left, PolarStereographicAProjectionParameters right) => left.Equals(right);

        public static bool operator !=(PolarStereographicAProjectionParameters left, PolarStereographicAProjectionParameters right) => !(left.Equals(right));

        public override bool Equals(object obj) => obj is PolarStereographicAProjectionParameters other && Equals(other);

        /// <summary>
        /// Scale factors are compared with exact double equality, so two sets that differ only by
        /// rounding in the last digit are unequal.
        /// </summary>
        public bool Equals(PolarStereographicAProjectionParameters other) => NaturalOrigin.Equals(other.NaturalOrigin) && ScaleFactor.Equals(other.ScaleFactor) && Offset.Equals(other.Offset);

        /// <summary>
        /// The spatial reference id is part of neither the hash nor Equals, so equal instances
        /// hash alike.
        /// </summary>
        public override int GetHashCode() => NaturalOrigin.GetHashCode() ^ ScaleFactor.GetHashCode() ^ Offset.GetHashCode();

        /// <summary>
        /// This and the next two overloads fill in an empty format or the current culture and
        /// delegate to the four-argument overload.
        /// </summary>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // formatProvider is cast directly to CultureInfo, so this method expects a culture as
            // its provider.
            CoordinateOperationParameterCollectionFormatInfo provider = new CoordinateOperationParameterCollectionFormatInfo((System.Globalization.CultureInfo) formatProvider);
            // The format is wrapped into a composite item, so "G" becomes "{0:G}", and the whole
            // Parameters collection is formatted through the custom provider.
            string result = string.Format(provider, $"{{0:{format}}}", Parameters);
            return result;
        }
    }
}
