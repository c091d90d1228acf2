/*
 * Reads one fixed-width text record for a vertical adjustment, parsing each field from its
 * character position only when the property is read. A two-character code at positions 2–3 goes to
 * DCFile.GetDerivation. The type code sits at position 4, five 16-character numbers fill positions
 * 5–84, and a 32-character name fills 85–116. Two instances are equal when their record text is
 * equal.
 */
using System;

namespace ZalriVia.Geodesy.DC
{
    public readonly struct DCVerticalAdjust : IDCLine, IEquatable<DCVerticalAdjust>
    {
        private readonly string _value;

        internal DCVerticalAdjust(string value)
        {
            _value = value;
        }

        public string Derivation => DCFile.GetDerivation(_value.Substring(2, 2));

        /// <summary>
        /// Only the length is tested, so an empty record reports false while the field properties
        /// would throw, because Substring needs the full field width.
        /// </summary>
        public bool Exists => _value.Length > 0;

        public VerticalAdjustment TypeOfVerticalAdjustment
        {
            get
            {
                // Codes '1' to '3' pick the kind, and any other character falls back to
                // InclinedPlane, the same result as '1'.
                switch (_value[4])
                {
                    case '1': return VerticalAdjustment.InclinedPlane;
                    case '2': return VerticalAdjustment.GeoidModel;
                    case '3': return VerticalAdjustment.Both;
                }

                return VerticalAdjustment.InclinedPlane;
            }
        }

        /// <summary>
        /// Invariant culture fixes the decimal point, so the padded field "   1234.500     " trims
        /// to "1234.500" and gives 1234.5 on any machine. Blank or unparsable text yields NaN
        /// instead of throwing, and the other four numeric fields follow the same rule.
        /// </summary>
        public double OriginNorth => double.TryParse(_value.Substring(5, 16).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : double.NaN;

        public double OriginEast => double.TryParse(_value.Substring(21, 16).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : double.NaN;

        public double ConstantAdjustment => double.TryParse(_value.Substring(37, 16).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : double.NaN;

        public double SlopeNorth => double.TryParse(_value.Substring(53, 16).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : double.NaN;

        public double SlopeEast => double.TryParse(_value.Substring(69, 16).Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var parsed) ? parsed : double.NaN;

        /// <summary>
        /// The record must be at least 117 characters long here. Padding is trimmed, so an
        /// all-blank field gives an empty string.
        /// </summary>
        public string GeoidModelName => _value.Substring(85, 32).Trim();

        public static bool operator ==(DCVerticalAdjust left, DCVerticalAdjust right) => left.Equals(right);

        public static bool operator !=(DCVerticalAdjust left, DCVerticalAdjust right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCVerticalAdjust && Equals((DCVerticalAdjust)obj);

        /// <summary>
        /// The comparison is ordinal, so records match only when every character, padding included,
        /// is identical.
        /// </summary>
        public bool Equals(DCVerticalAdjust other) => _value.Equals(other._value, StringComparison.Ordinal);

        public override int GetHashCode() => _value.GetHashCode();
    }
}
