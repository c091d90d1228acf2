namespace ZalriVia.Geodesy.DC
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// The DigCon local ellipsoid information.
    /// </summary>
    public readonly struct DCLocalEllipsoid : IDCLine, IEquatable<DCLocalEllipsoid>
    {
        /// <summary>
        /// The raw record is the only state; the radius and flattening are parsed again on every
        /// read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string line;

        /// <summary>
        /// An empty line stands for a missing record; both numeric properties then throw rather
        /// than return NaN.
        /// </summary>
        internal DCLocalEllipsoid(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Gets the local ellipsoid's derivation.
        /// </summary>
        public string Derivation => DCFile.GetDerivation(this.line.Substring(2, 2)) !;

        /// <summary>
        /// Gets a value indicating whether the local ellipsoid exists or not.
        /// </summary>
        public bool Exists => this.line.Length > 0;

        /// <summary>
        /// Gets the Earth's radius.
        /// </summary>
        public double EarthRadius => double.Parse(this.line.Substring(4, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the inverse flattening.
        /// </summary>
        public double InverseFlattening => double.Parse(this.line.Substring(20, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public static bool operator ==(DCLocalEllipsoid left, DCLocalEllipsoid right) => left.Equals(right);

        public static bool operator !=(DCLocalEllipsoid left, DCLocalEllipsoid right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is DCLocalEllipsoid ellipsoid && this.Equals(ellipsoid);

        /// <summary>
        /// Compares the raw text, so "6378137" and "6378137.0" are different ellipsoids here.
        /// </summary>
        public bool Equals(DCLocalEllipsoid other) => this.line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => this.line.GetHashCode();
    }
}
