/*
 * Exposes COGO settings held in one fixed-width text line, decoding single characters by position
 * each time a property is read. The raw line is the only state, and equality and hashing compare
 * it ordinally.
 */
namespace ZalriVia.Geodesy.DC {
    using System;

    public readonly struct DCCogoSettings : IEquatable<DCCogoSettings>, IDCLine {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        readonly string line;

        internal DCCogoSettings(string line) {
            this.line = line;
        }

        public string Derivation => DCFile.GetDerivation(line.Substring(2,2));

        public bool Exists => line.Length > 0;

        /// <summary>
        /// Only the character '2' at index 4 yields true; any other character, including a blank,
        /// gives false.
        /// </summary>
        public bool SouthAzimuth => line[4] == '2';

        public GridOrientation DirectionOfCoordinates {
            get {
                switch (line[5]) {
                    case '1': return GridOrientation.NorthEast;
                    case '2': return GridOrientation.SouthWest;
                    case '3': return GridOrientation.NorthWest;
                    case '4': return GridOrientation.SouthEast;
                }
                // Codes outside 1 to 4 fall back to NorthEast, so "xxxx23" reads as NorthWest but
                // "xxxx29" reads as NorthEast.
                return GridOrientation.NorthEast;
            }
        }

        public static bool operator == (DCCogoSettings left, DCCogoSettings right) => left.Equals(right);

        public static bool operator != (DCCogoSettings left, DCCogoSettings right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCCogoSettings setting && Equals(setting);

        public bool Equals(DCCogoSettings other) => line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => line.GetHashCode();
    }
}
