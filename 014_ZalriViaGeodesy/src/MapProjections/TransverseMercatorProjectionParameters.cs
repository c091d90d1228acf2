namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    public readonly struct TransverseMercatorProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<TransverseMercatorProjectionParameters>
    {
        #region Constructors

        /// <summary>
        /// spatialReferenceId defaults to ""; GetHashCode does not use it.
        /// </summary>
        public TransverseMercatorProjectionParameters(GeographicPoint naturalOrigin, ScaleFactor scaleFactor, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.naturalOrigin = naturalOrigin;
            // The scale factor is stored as a plain double; Equals and GetHashCode work on that
            // value.
            this.scaleFactor = (double)scaleFactor;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.TransverseMercator)]
        [CoordinateOperationMethod(CoordinateOperationMethod.TransverseMercatorSouthOrientated)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ScaleFactorAtNaturalOrigin)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.FalseEasting)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.FalseNorthing)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
        internal TransverseMercatorProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double scaleFactorAtNaturalOrigin,
            double falseEasting, double falseNorthing, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), new ScaleFactor(scaleFactorAtNaturalOrigin),
                new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
        {
        }

        #endregion Constructors

        #region Fields

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the spatial reference identifier.
        /// </summary>
        /// <value>
        /// A string holding the spatial reference identifier.
        /// </value>
        public string SpatialReferenceId => this.spatialReferenceId;
        /// <summary>
        /// A new collection is built on every read, in a fixed order: origin latitude, origin
        /// longitude, scale factor, false easting, false northing. ToString formats this order.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var coordinateOperationParameterCollection = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.NaturalOrigin.Latitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.NaturalOrigin.Longitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, this.ScaleFactor)
                };
                coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset.Easting));
                coordinateOperationParameterCollection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset.Northing));

                return coordinateOperationParameterCollection;
            }
        }

        internal GeographicPoint NaturalOrigin => this.naturalOrigin;

        internal double ScaleFactor => this.scaleFactor;

        internal TopocentricPoint Offset => this.offset;

        #endregion Properties

        #region Methods

        /// <summary>
        /// Compares if two <see cref="TransverseMercatorProjectionParameters" /> are equal.
        /// </summary>
        /// <param name="left">Left hand parameter <see cref="TransverseMercatorProjectionParameters" />.</param>
        /// <param name="right">>Right hand parameter <see cref="TransverseMercatorProjectionParameters" />.</param>
        /// <returns>
        ///   <c>true</c> if left parameters equals values to right parameters else <c>false</c>.
        /// </returns>
        public static bool operator ==(TransverseMercatorProjectionParameters left, TransverseMercatorProjectionParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Compares if two <see cref="TransverseMercatorProjectionParameters" /> are not equal.
        /// </summary>
        /// <param name="left">Left hand parameter <see cref="TransverseMercatorProjectionParameters" />.</param>
        /// <param name="right">>Right hand parameter <see cref="TransverseMercatorProjectionParameters" />.</param>
        /// <returns>
        ///   <c>true</c> if left parameters is not equals to right parameters else <c>false</c>.
        /// </returns>
        public static bool operator !=(TransverseMercatorProjectionParameters left, TransverseMercatorProjectionParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance and another specified object are equal.
        /// </summary>
        /// <param name="obj">The object to compare to this instance.</param>
        /// <returns>
        ///   <c>true</c> if <<paramref name="obj" /> and this instance are the same type and represent the same value; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            bool equal;
            if (obj is TransverseMercatorProjectionParameters)
            {
                var m = (TransverseMercatorProjectionParameters)obj;
                equal = this.Equals(m);
            }
            else
            {
                equal = false;
            }
            return equal;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TransverseMercatorProjectionParameters" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="TransverseMercatorProjectionParameters" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified TransverseMercatorProjectionParameters is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TransverseMercatorProjectionParameters other)
        {
            // SpatialReferenceId is not compared, so two sets that differ only in identifier are
            // equal.
            var equal = this.NaturalOrigin.Equals(other.NaturalOrigin) && this.ScaleFactor.Equals(other.ScaleFactor) && this.Offset.Equals(other.Offset);
            return equal;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash leaves out SpatialReferenceId, which Equals ignores.
            var hashCode = this.NaturalOrigin.GetHashCode() ^ this.ScaleFactor.GetHashCode() ^ this.Offset.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            var formattedString = this.ToString(String.Empty, CultureInfo.CurrentCulture);
            return formattedString;
        }

        /// <summary>
        /// Returns a string representation for the current <see cref="TransverseMercatorProjectionParameters" />.
        /// </summary>
        /// <param name="format">The format to use or null to use the default format.</param>
        /// <returns>
        /// A <see cref="String" /> representation of this <see cref="TransverseMercatorProjectionParameters" />.
        /// </returns>
        public string ToString(string format)
        {
            var formattedString = this.ToString(format, CultureInfo.CurrentCulture);
            return formattedString;
        }

        /// <summary>
        /// Returns a string representation for the current <see cref="TransverseMercatorProjectionParameters" /> using the specified culture-specific format information.
        /// </summary>
        /// <param name="formatProvider">The format provider to use or null to use the current culture's format provider. </param>
        /// <returns>
        /// A <see cref="String" /> representation of this <see cref="TransverseMercatorProjectionParameters" />.
        /// </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            var formattedString = this.ToString(String.Empty, formatProvider);
            return formattedString;
        }

        /// <summary>
        /// Returns a string representation for the current <see cref="TransverseMercatorProjectionParameters" /> using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">The format to use or null to use the default format.</param>
        /// <param name="formatProvider">The format provider to use or null to use the current culture's format provider. </param>
        /// <returns>
        /// A <see cref="String" /> representation of this <see cref="TransverseMercatorProjectionParameters" />.
        /// </returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A null provider, or one that is not a CultureInfo, falls back to the current culture.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo(formatProvider as CultureInfo ?? CultureInfo.CurrentCulture);
            // Builds a composite format such as "{0:G}"; an empty format gives "{0:}" and relies
            // on the format info handling an empty specifier.
            var formatString = String.Concat("{0:", format, "}");
            var formattedString = String.Format(formatInfo, formatString, this.Parameters);

            return formattedString;
        }

        #endregion Methods
    }
}
