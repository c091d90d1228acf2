/*
 * Reads a coordinate system record from one fixed-width text line: an option code at index 4 and
 * three 32-character name fields. Each field is sliced and trimmed whenever its property is read,
 * with nothing cached. Equality and hashing use the raw line, compared ordinally.
 */
namespace ZalriVia.Geodesy.DC {
    using System;
    using System.Diagnostics;

    public readonly struct DCCoordinateSystem : IEquatable<DCCoordinateSystem>, IDCLine {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string line;

        internal DCCoordinateSystem(string line) {
            this.line = line;
        }

        public string Derivation => DCFile.GetDerivation(line.Substring(2,2));

        public bool Exists => line.Length > 0;

        public CoordinateSystemOption Option {
            get {
                switch (line[4]) {
                    case '1': return CoordinateSystemOption.Unknown;
                    case '2': return CoordinateSystemOption.ScaleOnly;
                    case '3': return CoordinateSystemOption.KeyedIn;
                    case '4': return CoordinateSystemOption.Library;
                }
                // Code '1' and any unrecognised character both map to Unknown, so this property
                // cannot tell the two cases apart.
                return CoordinateSystemOption.Unknown;
            }
        }

        /// <summary>
        /// Name fields sit back to back at 5, 37 and 69. The line must reach 101 characters, or
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public string SystemName => line.Substring(5, 32).Trim();

        public string ZoneName => line.Substring(37, 32).Trim();

        public string DatumName => line.Substring(69, 32).Trim();

        public static bool operator == (DCCoordinateSystem left, DCCoordinateSystem right) => left.Equals(right);

        public static bool operator != (DCCoordinateSystem left, DCCoordinateSystem right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCCoordinateSystem coordinateSystem && Equals(coordinateSystem);

        public bool Equals(DCCoordinateSystem other) => line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => line.GetHashCode();
    }
}
