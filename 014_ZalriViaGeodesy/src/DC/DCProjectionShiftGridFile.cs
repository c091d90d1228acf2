namespace ZalriVia.Geodesy.DC
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// The DigCon projection shift grid file information.
    /// </summary>
    public readonly struct DCProjectionShiftGridFile : IDCLine, IEquatable<DCProjectionShiftGridFile>
    {
        /// <summary>
        /// The raw record is the only state; the file name is cut from a 32-character column on
        /// each read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string line;

        /// <summary>
        /// An empty line marks a missing grid file; FileName then throws because column 4 is out of
        /// range.
        /// </summary>
        internal DCProjectionShiftGridFile(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Gets the projection shift grid file's derivation.
        /// </summary>
        public string Derivation => DCFile.GetDerivation(this.line.Substring(2, 2)) !;

        /// <summary>
        /// Gets a value indicating whether the projection shift grid file exists or not.
        /// </summary>
        public bool Exists => this.line.Length > 0;

        /// <summary>
        /// Gets the projection shift grid file name.
        /// </summary>
        public string FileName => this.line.Substring(4, 32).Trim();

        public static bool operator ==(DCProjectionShiftGridFile left, DCProjectionShiftGridFile right) => left.Equals(right);

        public static bool operator !=(DCProjectionShiftGridFile left, DCProjectionShiftGridFile right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is DCProjectionShiftGridFile file && this.Equals(file);

        /// <summary>
        /// Compares the raw padded text, so the same trimmed name with different padding is
        /// unequal.
        /// </summary>
        public bool Equals(DCProjectionShiftGridFile other) => this.line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => this.line.GetHashCode();
    }
}
