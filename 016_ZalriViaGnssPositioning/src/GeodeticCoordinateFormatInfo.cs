namespace ZalriVia.GnssPositioning
{
    using System;
    using System.Globalization;

    /// <summary>
    /// An <see cref="IFormatProvider"/> and <see cref="ICustomFormatter"/> for
    /// a custom format.
    /// </summary>
    public class GeodeticCoordinateFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// These defaults apply to any field that a constructor does not set: current culture,
        /// Degrees pattern, 2 decimals for latitude and longitude, and 0 for altitude.
        /// </summary>
        private CultureInfo culture = CultureInfo.CurrentCulture;
        
        private GeodeticCoordinateFormatPattern pattern = GeodeticCoordinateFormatPattern.Degrees;

        /// <summary>
        /// This is the number of decimals of the last part printed: degrees, arcminutes or
        /// arcseconds, depending on the pattern.
        /// </summary>
        private byte precision = 2;

        /// <summary>
        /// Format never reads this value. It is only exposed through AltitudePrecision.
        /// </summary>
        private byte altitudePrecision = 0;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a default
        /// <see cref="GeodeticCoordinateFormatPattern"/> of
        /// <see cref="GeodeticCoordinateFormatPattern.Degrees"/>, and
        /// precision of 2 digits, and a culture of
        /// <see cref="CultureInfo.CurrentCulture"/>.
        /// </summary>
        public GeodeticCoordinateFormatInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// culture and default <see cref="GeodeticCoordinateFormatPattern"/> of
        /// <see cref="GeodeticCoordinateFormatPattern.Degrees"/>, and an
        /// precision of 2 digits
        /// </summary>
        /// <param name="culture">Culture to use</param>
        public GeodeticCoordinateFormatInfo(CultureInfo culture)
        {
            this.culture = culture;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// precision, a default <see cref="GeodeticCoordinateFormatPattern"/> of
        /// <see cref="GeodeticCoordinateFormatPattern.Degrees"/>, and a
        /// culture of <see cref="CultureInfo.CurrentCulture"/>.
        /// </summary>
        /// <param name="precision">Precision to use</param>
        public GeodeticCoordinateFormatInfo(byte precision)
        {
            this.precision = precision;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// precision, and culture, and a default
        /// <see cref="GeodeticCoordinateFormatPattern"/> of
        /// <see cref="GeodeticCoordinateFormatPattern.Degrees"/>.
        /// </summary>
        /// <param name="precision">Precision to use</param>
        /// <param name="culture">Culture to use</param>
        public GeodeticCoordinateFormatInfo(byte precision, CultureInfo culture)
        {
            this.precision = precision;
            this.culture = culture;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// <see cref="GeodeticCoordinateFormatPattern"/>, and a default
        /// culture of <see cref="CultureInfo.CurrentCulture"/> and precision
        /// of 2 digits.
        /// </summary>
        /// <param name="pattern">Formatting pattern to use</param>
        public GeodeticCoordinateFormatInfo(GeodeticCoordinateFormatPattern pattern)
        {
            this.pattern = pattern;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// <see cref="GeodeticCoordinateFormatPattern"/>, precision, and a
        /// culture of <see cref="CultureInfo.CurrentCulture"/>.
        /// </summary>
        /// <param name="pattern">Formatting pattern to use</param>
        /// <param name="precision">Precision to use</param>
        public GeodeticCoordinateFormatInfo(GeodeticCoordinateFormatPattern pattern, byte precision)
        {
            this.pattern = pattern;
            this.precision = precision;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// <see cref="GeodeticCoordinateFormatPattern"/> and culture, and a
        /// default precision of 2 digits.
        /// </summary>
        /// <param name="pattern">Formatting pattern to use</param>
        /// <param name="culture">Culture to use</param>
        public GeodeticCoordinateFormatInfo(GeodeticCoordinateFormatPattern pattern, CultureInfo culture)
        {
            this.pattern = pattern;
            this.culture = culture;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// <see cref="GeodeticCoordinateFormatPattern"/>, precision, and a
        /// custom culture.
        /// </summary>
        /// <param name="pattern">Formatting pattern to use</param>
        /// <param name="precision">Precision to use</param>
        /// <param name="culture">Culture to use</param>
        public GeodeticCoordinateFormatInfo(GeodeticCoordinateFormatPattern pattern, byte precision, CultureInfo culture)
        {
            this.pattern = pattern;
            this.precision = precision;
            this.culture = culture;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// <see cref="GeodeticCoordinateFormatPattern"/> and individual
        /// precisions, and a culture of
        /// <see cref="CultureInfo.CurrentCulture"/>.
        /// </summary>
        /// <param name="pattern">Formatting pattern to use</param>
        /// <param name="precision">Latitude and Longitude precision to use</param>
        /// <param name="altitudePrecision">Altitude precision to use</param>
        public GeodeticCoordinateFormatInfo(GeodeticCoordinateFormatPattern pattern, byte precision, byte altitudePrecision)
        {
            this.pattern = pattern;
            this.precision = precision;
            this.altitudePrecision = altitudePrecision;
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="GeodeticCoordinateFormatInfo"/> class, with a custom
        /// <see cref="GeodeticCoordinateFormatPattern"/>, individual
        /// precisions, and a custom culture.
        /// </summary>
        /// <param name="pattern">Formatting pattern to use</param>
        /// <param name="precision">Latitude and Longitude precision to use</param>
        /// <param name="altitudePrecision">Altitude precision to use</param>
        /// <param name="culture">Culture to use</param>
        public GeodeticCoordinateFormatInfo(GeodeticCoordinateFormatPattern pattern, byte precision, byte altitudePrecision, CultureInfo culture)
        {
            this.pattern = pattern;
            this.precision = precision;
            this.altitudePrecision = altitudePrecision;
            this.culture = culture;
        }

        internal byte AltitudePrecision
        {
            get { return this.altitudePrecision; }
        }

        /// <summary>
        /// The formatter returns itself both when asked for CoordinatesGeodetic formatting and when
        /// asked as an ICustomFormatter. For any other type it returns null, as IFormatProvider
        /// expects.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(CoordinatesGeodetic))
            {
                return this;
            }
            else if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }

            return null;
        }

        /// <summary>
        /// The format string and the formatProvider argument are ignored. Output depends only on
        /// the pattern, precision and culture held by this instance.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // A value that is not a double, including null, formats as an empty string rather than
            // throwing.
            if (!(arg is double))
            {
                return string.Empty;
            }
            
            var coordinate = (double)arg;

            switch (this.pattern)
            {
                case GeodeticCoordinateFormatPattern.Degrees:
                    // With precision 2, the value 12.345 becomes "12.35°" in a culture that uses a
                    // period.
                    return coordinate.ToString("F" + this.precision.ToString(CultureInfo.InvariantCulture), this.culture) + '°';
                case GeodeticCoordinateFormatPattern.DegreesArcMinutes:
                    // The whole degrees and the fraction are split here. For 12.5, this gives 12°
                    // and 30.00'.
                    var degrees = (byte)Math.Floor(Math.Abs(coordinate));
                    var arcminutes = (Math.Abs(coordinate) - degrees) * 60;
                    return (coordinate < 0 ? this.culture.NumberFormat.NegativeSign : string.Empty) + degrees.ToString(this.culture) + "° " + arcminutes.ToString('F' + this.precision.ToString(CultureInfo.InvariantCulture), this.culture) + "'";
                case GeodeticCoordinateFormatPattern.DegreesArcMinutesArcSeconds:
                    // 12.5125 splits into 12°, then 30.75' which is 30' plus a remainder, and that
                    // remainder is 45.00".
                    var dd = (byte)Math.Floor(Math.Abs(coordinate));
                    var mm = (Math.Abs(coordinate) - dd) * 60;
                    var mmF = (byte)Math.Floor(mm);
                    var ss = (mm - mmF) * 60;
                    return (coordinate < 0 ? this.culture.NumberFormat.NegativeSign : string.Empty) + dd.ToString(this.culture) + "° " + mmF.ToString(this.culture) + "' " + ss.ToString('F' + this.precision.ToString(CultureInfo.InvariantCulture), this.culture) + '\"';
            }

            // This is reached only for a pattern value without a case above.
            return string.Empty;
        }
    }
}
