namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// Defines the site calibration vertical adjustment parameters.
    /// </summary>
    public readonly struct SiteCalibrationVerticalAdjustmentParameters : ICoordinateOperationParameters, IFormattable, IEquatable<SiteCalibrationVerticalAdjustmentParameters>
    {
        /// <summary>
        /// Holds the spatial reference identifier.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Holds the origin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint origin;

        /// <summary>
        /// Holds the vertical adjustment.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double verticalAdjustment;

        /// <summary>
        /// Holds the inclination in easting.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double inclinationInEasting;

        /// <summary>
        /// Holds the inclination in northing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double inclinationInNorthing;

        /// <summary>
        /// Initializes a new instance of the <see cref="SiteCalibrationVerticalAdjustmentParameters"/> struct.
        /// </summary>
        /// <param name="origin">
        /// The origin.
        /// </param>
        /// <param name="verticalAdjustment">
        /// The vertical adjustment.
        /// </param>
        /// <param name="inclinationInEasting">
        /// The inclination in easting.
        /// </param>
        /// <param name="inclinationInNorthing">
        /// The inclination in northing.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The spatial reference identifier.
        /// </param>
        public SiteCalibrationVerticalAdjustmentParameters(TopocentricPoint origin, Length verticalAdjustment, ScaleFactor inclinationInEasting, ScaleFactor inclinationInNorthing, string spatialReferenceId = "")
        {
            // Stores the three values as raw doubles, so the units carried by Length and
            // ScaleFactor are not kept. Getters and equality see only these numbers.
            this.origin = origin;
            this.verticalAdjustment = (double)verticalAdjustment;
            this.inclinationInEasting = (double)inclinationInEasting;
            this.inclinationInNorthing = (double)inclinationInNorthing;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// metres and the inclinations, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.SiteCalibrationVerticalAdjustment)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.EastingOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.NorthingOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.VerticalOffset)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.InclinationInEasting)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.InclinationInNorthing)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
        internal SiteCalibrationVerticalAdjustmentParameters(double eastingOrigin, double northingOrigin, double verticalOffset, double inclinationInEasting, double inclinationInNorthing, string spatialReferenceId)
            : this(new TopocentricPoint(eastingOrigin, northingOrigin), verticalOffset, inclinationInEasting, inclinationInNorthing, spatialReferenceId)
        {
        }

        /// <inheritdoc />
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Builds a new collection on each read, so callers that change it do not affect
                // this instance. Entries are added in a fixed order: origin easting, origin
                // northing, vertical adjustment, then both inclinations.
                CoordinateOperationParameterCollection coordinateOperationParameterEntryCollection = new CoordinateOperationParameterCollection();
                coordinateOperationParameterEntryCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingOrigin, this.GetOrigin().Easting));
                coordinateOperationParameterEntryCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingOrigin, this.GetOrigin().Northing));
                coordinateOperationParameterEntryCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.VerticalOffset, this.GetVerticalAdjustment()));
                // The inclinations are unitless scale factors, so they are tagged with ScaleFactor
                // kind and "n/a" instead of a length unit.
                coordinateOperationParameterEntryCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInEasting, this.GetInclinationInEasting(), ParameterKind.ScaleFactor, "n/a", string.Empty));
                coordinateOperationParameterEntryCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.InclinationInNorthing, this.GetInclinationInNorthing(), ParameterKind.ScaleFactor, "n/a", string.Empty));
                return coordinateOperationParameterEntryCollection;
            }
        }

        /// <inheritdoc />
        public string SpatialReferenceId
        {
            get
            {
                string os_statement_value;
                // Returns whatever the constructor got, which is an empty string when the argument
                // was left out, and null if null was passed.
                os_statement_value = this.spatialReferenceId;
                return os_statement_value;
            }
        }

        /// <summary>
        /// Gets the origin.
        /// </summary>
        /// <returns>
        /// Returns the origin.
        /// </returns>
        internal TopocentricPoint GetOrigin()
        {
            TopocentricPoint os_statement_value;
            os_statement_value = this.origin;
            return os_statement_value;
        }

        /// <summary>
        /// Gets the vertical adjustment.
        /// </summary>
        /// <returns>
        /// Returns the vertical adjustment.
        /// </returns>
        internal double GetVerticalAdjustment()
        {
            double os_statement_value;
            os_statement_value = this.verticalAdjustment;
            return os_statement_value;
        }

        /// <summary>
        /// Gets inclination in easting.
        /// </summary>
        /// <returns>
        /// Returns the inclination in easting.
        /// </returns>
        internal double GetInclinationInEasting()
        {
            double os_statement_value;
            os_statement_value = this.inclinationInEasting;
            return os_statement_value;
        }

        /// <summary>
        /// Gets inclination in northing.
        /// </summary>
        /// <returns>
        /// Returns the inclination in northing.
        /// </returns>
        internal double GetInclinationInNorthing()
        {
            double os_statement_value;
            os_statement_value = this.inclinationInNorthing;
            return os_statement_value;
        }

        /// <summary>
        /// Determines whether the first <see cref="SiteCalibrationVerticalAdjustmentParameters" /> is equal to the second <see cref="SiteCalibrationVerticalAdjustmentParameters" />.
        /// </summary>
        /// <param name="left">
        /// The first <see cref="SiteCalibrationVerticalAdjustmentParameters" />.
        /// </param>
        /// <param name="right">
        /// The second <see cref="SiteCalibrationVerticalAdjustmentParameters" />.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if the values are equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator ==(SiteCalibrationVerticalAdjustmentParameters left, SiteCalibrationVerticalAdjustmentParameters right)
        {
            bool os_statement_value;
            os_statement_value = left.Equals(right);
            return os_statement_value;
        }

        /// <summary>
        /// Determines whether the first <see cref="SiteCalibrationVerticalAdjustmentParameters" /> is not equal to the second <see cref="SiteCalibrationVerticalAdjustmentParameters" />.
        /// </summary>
        /// <param name="left">
        /// The first <see cref="SiteCalibrationVerticalAdjustmentParameters" />.
        /// </param>
        /// <param name="right">
        /// The second <see cref="SiteCalibrationVerticalAdjustmentParameters" />.
        /// </param>
        /// <returns>
        /// Returns <see langword="true"/> if the values are not equal; otherwise, <see langword="false"/>.
        /// </returns>
        public static bool operator !=(SiteCalibrationVerticalAdjustmentParameters left, SiteCalibrationVerticalAdjustmentParameters right)
        {
            bool os_statement_value;
            os_statement_value = !left.Equals(right);
            return os_statement_value;
        }

        /// <inheritdoc />
        public override bool Equals(object? obj)
        {
            bool os_statement_value;
            // Only a boxed SiteCalibrationVerticalAdjustmentParameters matches. Any other type,
            // and null, gives false.
            if (obj is SiteCalibrationVerticalAdjustmentParameters { } other)
            {
                os_statement_value = this.Equals(other);
            }
            else
            {
                os_statement_value = false;
            }

            return os_statement_value;
        }

        /// <inheritdoc />
        public bool Equals(SiteCalibrationVerticalAdjustmentParameters other)
        {
            bool isEqual;
            bool os_statement_value;

            // The spatial reference identifier is not compared, so two parameter sets that differ
            // only in identifier are equal. The doubles use double.Equals, so NaN equals NaN here,
            // unlike the == operator on double.
            isEqual = this.GetOrigin().Equals(other.GetOrigin()) && this.GetVerticalAdjustment().Equals(other.GetVerticalAdjustment()) && this.GetInclinationInEasting().Equals(other.GetInclinationInEasting()) && this.GetInclinationInNorthing().Equals(other.GetInclinationInNorthing());
            os_statement_value = isEqual;
            return os_statement_value;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            int hash;

            // Hashes the same four values that Equals compares and leaves out the identifier,
            // which keeps equal instances hashing alike. With XOR, swapping the two inclination
            // values gives the same hash.
            hash = this.GetOrigin().GetHashCode();
            hash = hash ^ this.GetVerticalAdjustment().GetHashCode();
            hash = hash ^ this.GetInclinationInEasting().GetHashCode();
            hash = hash ^ this.GetInclinationInNorthing().GetHashCode();
            int result = hash;
            return result;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            string os_statement_value;

            // An empty format string is passed on as "{0:}", so the collection formatter gets its
            // default format.
            os_statement_value = this.ToString(string.Empty, CultureInfo.CurrentCulture);
            return os_statement_value;
        }

        /// <inheritdoc />
        public string ToString(string format)
        {
            string os_statement_value;
            string formatString = format;

            os_statement_value = this.ToString(formatString, CultureInfo.CurrentCulture);
            return os_statement_value;
        }

        /// <inheritdoc />
        public string ToString(IFormatProvider formatProvider)
        {
            string os_statement_value;

            os_statement_value = this.ToString(string.Empty, formatProvider);
            return os_statement_value;
        }

        /// <inheritdoc />
        public string ToString(string format, IFormatProvider formatProvider)
        {
            IFormatProvider provider = formatProvider;
            // The provider is cast to CultureInfo, so any other IFormatProvider throws
            // InvalidCastException here.
            CoordinateOperationParameterCollectionFormatInfo formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)provider);
            // Wraps the caller's format in a composite item, for example "G" becomes "{0:G}",
            // which then formats the collection.
            string compositeFormat = "{0:" + format + "}";
            string formatPattern = compositeFormat;
            string os_statement_value = string.Format(formatInfo, formatPattern, this.Parameters);
            return os_statement_value;
        }
    }
}
