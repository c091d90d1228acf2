/*
 * Wraps one antenna-height record line and parses its fixed columns on demand. Characters 2-3 hold
 * the derivation code, characters 4-19 the height and character 20 a flag.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.DC
{
    public readonly struct DCGpsAntennaHeight : IDCLine, IEquatable<DCGpsAntennaHeight>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string line;

        internal DCGpsAntennaHeight(string line)
        {
            this.line = line;
        }

        public string Derivation => DCFile.GetDerivation(line.Substring(2, 2));

        public bool Exists => line.Length > 0;

        /// <summary>
        /// The 16-character field is trimmed and parsed with the invariant culture, so "
        /// 1.5000" gives 1.5 whatever the machine's locale. An empty record throws here.
        /// </summary>
        public double AntennaHeight => double.Parse(line.Substring(4, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Only the character '1' counts as true, and any other character gives false. The line
        /// must be at least 21 characters long.
        /// </summary>
        public bool Corrected => line[20] == '1';

        public static bool operator ==(DCGpsAntennaHeight left, DCGpsAntennaHeight right) => left.Equals(right);

        public static bool operator !=(DCGpsAntennaHeight left, DCGpsAntennaHeight right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCGpsAntennaHeight && Equals((DCGpsAntennaHeight)obj);

        public bool Equals(DCGpsAntennaHeight other) => line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => line.GetHashCode();
    }
}
