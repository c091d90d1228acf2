namespace ZalriVia.Geodesy.DC
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// The DigCon note information.
    /// </summary>
    public readonly struct DCNote : IDCLine, IEquatable<DCNote>
    {
        /// <summary>
        /// The raw record is the only state; the note is cut from it on each read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string line;

        /// <summary>
        /// An empty line marks a missing note; Note then throws because the 60-character column is
        /// out of range.
        /// </summary>
        internal DCNote(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Gets the note's derivation.
        /// </summary>
        public string Derivation => DCFile.GetDerivation(this.line.Substring(2, 2)) !;

        /// <summary>
        /// Gets a value indicating whether the note exists or not.
        /// </summary>
        public bool Exists => this.line.Length > 0;

        /// <summary>
        /// Gets the note.
        /// </summary>
        public string Note => this.line.Substring(4, 60).Trim();

        public static bool operator ==(DCNote left, DCNote right) => left.Equals(right);

        public static bool operator !=(DCNote left, DCNote right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is DCNote note && this.Equals(note);

        /// <summary>
        /// Compares the untrimmed line, so notes differing only in trailing padding are unequal.
        /// </summary>
        public bool Equals(DCNote other) => this.line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => this.line.GetHashCode();
    }
}
