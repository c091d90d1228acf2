namespace ZalriVia.Geodesy.DC
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// The DigCon job information.
    /// </summary>
    public readonly struct DCJob : IDCLine, IEquatable<DCJob>
    {
        /// <summary>
        /// The raw record is the only state; every property re-reads its columns on each access, so
        /// a malformed value throws when read, not when built.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string line;

        /// <summary>
        /// The line must not be null. An empty line stands for a missing record, and every column
        /// accessor then throws instead of returning a default.
        /// </summary>
        internal DCJob(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Gets the job's derivation.
        /// </summary>
        public string Derivation => DCFile.GetDerivation(this.line.Substring(2, 2)) !;

        /// <summary>
        /// Gets a value indicating whether the job exists or not.
        /// </summary>
        public bool Exists => this.line.Length > 0;

        /// <summary>
        /// Gets the job name.
        /// </summary>
        public string JobName => this.line.Substring(4, 16).Trim();

        /// <summary>
        /// Gets the point name size.
        /// </summary>
        public byte PointNameSize => byte.Parse(this.line.Substring(20, 1), NumberStyles.Integer, CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets a value indicating whether to include elevation or not.
        /// </summary>
        public bool IncludeElevation => this.line[21] == '2';

        /// <summary>
        /// Gets a value indicating whether to apply atmospheric corrections to distances.
        /// </summary>
        public bool AtmosphericCorrections => this.line[22] == '2';

        /// <summary>
        /// Gets a value indicating whether to include curvature and refraction corrections or not.
        /// </summary>
        public bool CurvatureAndRefractionCorrections => this.line[23] == '2';

        /// <summary>
        /// Gets the refraction.
        /// </summary>
        public float RefractionConstant
        {
            get
            {
                // Only '1' and '2' are known; any other character, including a blank, yields NaN
                // rather than throwing.
                return this.line[24] switch
                {
                    '1' => 0.14f,
                    '2' => 0.20f,
                    _ => float.NaN,
                };
            }
        }

        /// <summary>
        /// Gets a value indicating whether to include mean sea level reductions or not.
        /// </summary>
        public bool SeaLevelReductions => this.line[25] == '2';

        public static bool operator ==(DCJob left, DCJob right) => left.Equals(right);

        public static bool operator !=(DCJob left, DCJob right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is DCJob job && this.Equals(job);

        /// <summary>
        /// Equality is ordinal over the whole raw line, so two records with the same values but
        /// different padding or number formatting compare unequal.
        /// </summary>
        public bool Equals(DCJob other) => this.line.Equals(other.line, StringComparison.Ordinal);

        /// <summary>
        /// Consistent with the ordinal equality above, since equal strings always share a hash
        /// code.
        /// </summary>
        public override int GetHashCode() => this.line.GetHashCode();
    }
}
