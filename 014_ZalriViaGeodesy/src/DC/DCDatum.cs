/*
 * Reads datum parameters from one fixed-width text line: a kind code at index 4, then nine
 * 16-character numeric fields. Each field is parsed every time its property is read, with no
 * caching. Equality and hashing compare the raw line ordinally, so lines that differ only in
 * padding count as distinct.
 */
namespace ZalriVia.Geodesy.DC {
    using System;
    using System.Diagnostics;
    using System.Globalization;

    public readonly struct DCDatum : IEquatable<DCDatum>, IDCLine {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string line;

        internal DCDatum(string line) {
            this.line = line;
        }

        public string Derivation => DCFile.GetDerivation(line.Substring(2,2));

        public bool Exists => line.Length > 0;

        public DatumKind TypeOfDatum {
            get {
                switch (line.Substring(4, 1)[0]) {
                    case '2': return DatumKind.SevenParameter;
                    case '3': return DatumKind.ThreeParameter;
                }
                // Any code other than '2' or '3' gives None.
                return DatumKind.None;
            }
        }

        /// <summary>
        /// Fields run in 16-character steps from 5 to 133, so ScaleFactor needs at least 149
        /// characters. Parsing uses the invariant culture with Float style: a field holding "
        /// 1.5E+2" trims and parses to 150, while a blank field or one with a comma decimal throws
        /// FormatException.
        /// </summary>
        public double EllipsoidRadius => double.Parse(line.Substring(5, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double InverseFlattening => double.Parse(line.Substring(21, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double RotationX => double.Parse(line.Substring(37, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double RotationY => double.Parse(line.Substring(53, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double RotationZ => double.Parse(line.Substring(69, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double TranslationX => double.Parse(line.Substring(85, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double TranslationY => double.Parse(line.Substring(101, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double TranslationZ => double.Parse(line.Substring(117, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public double ScaleFactor => double.Parse(line.Substring(133, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        public static bool operator == (DCDatum left, DCDatum right) => left.Equals(right);

        public static bool operator != (DCDatum left, DCDatum right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCDatum datum && Equals(datum);

        /// <summary>
        /// Ordinal comparison agrees with string.GetHashCode, so equal lines always hash alike.
        /// </summary>
        public bool Equals(DCDatum other) => line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => line.GetHashCode();
    }
}
