namespace ZalriVia.Geodesy.DC
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// The DigCon local site settings information.
    /// </summary>
    public readonly struct DCLocalSiteSettings : IDCLine, IEquatable<DCLocalSiteSettings>
    {
        /// <summary>
        /// The raw record is the only state; each numeric field occupies a 16-character column
        /// starting at 4, 20, 36, 52, 68 and 84.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string line;

        /// <summary>
        /// The line must reach column 100 for the last field to be readable; a shorter line makes
        /// the trailing properties throw.
        /// </summary>
        internal DCLocalSiteSettings(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Gets the local site settings derivation.
        /// </summary>
        public string Derivation => DCFile.GetDerivation(this.line.Substring(2, 2)) !;

        /// <summary>
        /// Gets a value indicating whether the local site settings exists or not.
        /// </summary>
        public bool Exists => this.line.Length > 0;

        /// <summary>
        /// Gets the project latitude.
        /// </summary>
        public double ProjectLatitude
        {
            get
            {
                // A blank column is allowed here and means the value was not given.
                var value = this.line.Substring(4, 16).Trim();
                // NaN marks an absent value, so callers must test with double.IsNaN, since NaN
                // never equals itself.
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the project longitude.
        /// </summary>
        public double ProjectLongitude
        {
            get
            {
                var value = this.line.Substring(20, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the project height.
        /// </summary>
        public double ProjectHeight
        {
            get
            {
                var value = this.line.Substring(36, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                var value = this.line.Substring(52, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the false northing.
        /// </summary>
        public double FalseNorthing
        {
            get
            {
                var value = this.line.Substring(68, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the false easting.
        /// </summary>
        public double FalseEasting
        {
            get
            {
                var value = this.line.Substring(84, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        public static bool operator ==(DCLocalSiteSettings left, DCLocalSiteSettings right) => left.Equals(right);

        public static bool operator !=(DCLocalSiteSettings left, DCLocalSiteSettings right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is DCLocalSiteSettings settings && this.Equals(settings);

        /// <summary>
        /// Ordinal comparison of the raw text, so blank and zero-filled columns make different
        /// records.
        /// </summary>
        public bool Equals(DCLocalSiteSettings other) => this.line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => this.line.GetHashCode();
    }
}
