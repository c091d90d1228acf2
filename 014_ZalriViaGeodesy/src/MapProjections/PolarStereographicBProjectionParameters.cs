/*
 * Holds the inputs of the polar stereographic variant B projection: the latitude of the standard
 * parallel, the origin longitude, and the false easting and northing. The constructor turns the
 * standard parallel into a pole origin on the same side of the equator.
 * PolarStereographicBProjection reads NaturalOrigin for the hemisphere and longitude, and
 * LatitudeOfNaturalOrigin to derive its scale. Parameters and ToString report these four values.
 */
using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct PolarStereographicBProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<PolarStereographicBProjectionParameters>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly String m_SpatialReferenceId;

        /// <summary>
        /// Initializes new instance of <see cref="PolarStereographicBProjectionParameters"/>.
        /// </summary>
        public PolarStereographicBProjectionParameters(Angle latitudeOfStandardParallel, Angle longitudeOfOrigin, TopocentricPoint offset, String spatialReferenceId = "")
        {
            // The sign of the standard parallel picks the pole: zero or any positive value gives
            // +pi/2, and any negative value gives -pi/2.
            Double standardLatitude = (double) latitudeOfStandardParallel >= 0d ? (0.5 * Math.PI) : (-0.5 * Math.PI);

            // LatitudeOfNaturalOrigin keeps the standard parallel itself, while NaturalOrigin
            // below receives the pole latitude.
            LatitudeOfNaturalOrigin = (double) latitudeOfStandardParallel;
            // The radian unit is passed explicitly, so the pole latitude computed above in radians
            // is read as radians.
            NaturalOrigin = new GeographicPoint(standardLatitude, (double) longitudeOfOrigin, AngleUnit.Radian);
            Offset = offset;
            m_SpatialReferenceId = spatialReferenceId;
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
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfStandardParallel, LatitudeOfNaturalOrigin),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, NaturalOrigin.Longitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, Offset.Easting),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, Offset.Northing)
        };

        /// <summary>
        /// The constructor places this point on a pole, so its latitude carries only the hemisphere
        /// and its longitude is the origin meridian.
        /// </summary>
        internal GeographicPoint NaturalOrigin { get; }

        internal double LatitudeOfNaturalOrigin {get;}

        internal TopocentricPoint Offset { get; }

        public static bool operator ==(PolarStereographicBProjectionParameters left, PolarStereographicBProjectionParameters right) => left.Equals(right);

        public static bool operator !=(PolarStereographicBProjectionParameters left, PolarStereographicBProjectionParameters right) => !(left.Equals(right));

        public override bool Equals(object obj) => obj is PolarStereographicBProjectionParameters other && Equals(other);

        /// <summary>
        /// Both latitudes and the origin are compared exactly, so parallels that differ only by
        /// rounding make the sets unequal.
        /// </summary>
        public bool Equals(PolarStereographicBProjectionParameters other) => NaturalOrigin.Equals(other.NaturalOrigin) && LatitudeOfNaturalOrigin.Equals(other.LatitudeOfNaturalOrigin) && Offset.Equals(other.Offset);

        /// <summary>
        /// The spatial reference id is neither compared in Equals nor hashed here.
        /// </summary>
        public override int GetHashCode() => NaturalOrigin.GetHashCode() ^ LatitudeOfNaturalOrigin.GetHashCode() ^ Offset.GetHashCode();

        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast straight to CultureInfo, so this method expects a culture as
            // its formatProvider.
            CoordinateOperationParameterCollectionFormatInfo provider = new CoordinateOperationParameterCollectionFormatInfo((System.Globalization.CultureInfo) formatProvider);
            // A format such as "G" becomes the composite item "{0:G}", which is applied to the
            // whole Parameters collection.
            string result = string.Format(provider, $"{{0:{format}}}", Parameters);
            return result;
        }
    }
}
