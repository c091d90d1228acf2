/*
 * Wraps one raw DC line that holds a grid position (northing, easting, elevation) and parses each
 * field on demand from fixed offsets. It uses the same layout as the GPS record: a 16-character
 * name, three 16-character numbers and a 16-character feature code, followed by the method and
 * classification characters at 84 and 85. It has no precision fields, so every property can be
 * read from a line of 86 characters. Equality and hashing compare the raw text.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.DC {
    /// <summary>
    /// 包含 DC 檔案中手簿所求得的坐標對象。
    /// </summary>
    public readonly struct DCGridPosition : IDCLine, IEquatable<DCGridPosition> {
        /// <summary>
        /// Keeps the line exactly as given and slices it anew on every property read, so repeated
        /// reads repeat the parsing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] readonly string _line;

        /// <summary>
        /// 透過指定的 DC 行來初始化 <see cref="DCGridPosition"/>。
        /// </summary>
        /// <param name="line">指定的 DC 行。</param>
        internal DCGridPosition (string line) {
            // Checks neither length nor format, so a malformed line only fails when a property
            // that reaches past its end is read.
            _line = line;
        }

        #region Impl IDCLine

        /// <summary>
        /// 取得這個項目的衍生因素。
        /// </summary>
        public string Derivation => DCFile.GetDerivation(_line.Substring (2, 2));

        /// <summary>
        /// An empty line reports false; a non-empty line of any length counts as present.
        /// </summary>
        public bool Exists => _line.Length > 0;

        #endregion

        /// <summary>
        /// 取得點名。
        /// </summary>
        public string PointName => _line.Substring (4, 16).Trim ();

        /// <summary>
        /// 取得北坐標，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double Northing => double.Parse (_line.Substring (20, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// 取得東坐標，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double Easting => double.Parse (_line.Substring (36, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// 取得手簿測量的相對高程，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double Elevation => double.Parse (_line.Substring (52, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// 取得特徵碼。
        /// </summary>
        public string FeatureCode => _line.Substring (68, 16).Trim ();

        /// <summary>
        /// 取得資訊來源，解為數值選項。
        /// </summary>
        public GpsMethod MeasurementMethod {
            get {
                // Decodes with the same character table as the GPS record, so '4' yields RtkFixed
                // here too, although this value describes where the grid point came from.
                switch (_line[84]) {
                case '1': return GpsMethod.UserInput;
                case '2': return GpsMethod.Autonomous;
                case '3': return GpsMethod.RtkFloat;
                case '4': return GpsMethod.RtkFixed;
                case '5': return GpsMethod.CopiedPoint;
                case '6': return GpsMethod.RtcmCode;
                case '7': return GpsMethod.Waas;
                case '8': return GpsMethod.Inertial;
                case '9': return GpsMethod.WideAreaFloat;
                case ':': return GpsMethod.WideAreaFixed;
                // Any character outside the table maps to UserInput instead of throwing.
                default: return GpsMethod.UserInput;
                }
            }
        }

        /// <summary>
        /// 取得分類碼，解為數值選項。
        /// </summary>
        public Classification Classification {
            get {
                // The first five codes each pair with a deleted form five places later, for
                // example '2' Control and '7' DeletedControl. Codes from ';' onward pair three
                // places apart, as in ';' Construction and '>' DeletedConstruction.
                switch (_line[85]) {
                case '1': return Classification.Normal;
                case '2': return Classification.Control;
                case '3': return Classification.Stakeout;
                case '4': return Classification.Check;
                case '5': return Classification.BackSight;
                case '6': return Classification.DeletedNormal;
                case '7': return Classification.DeletedControl;
                case '8': return Classification.DeletedStakeout;
                case '9': return Classification.DeletedCheck;
                case ':': return Classification.DeletedBackSight;
                case ';': return Classification.Construction;
                case '<': return Classification.Adjusted;
                case '=': return Classification.Averaged;
                case '>': return Classification.DeletedConstruction;
                case '?': return Classification.DeletedAdjusted;
                case '@': return Classification.DeletedAveraged;
                // An unrecognised character is read as Normal, so a corrupt code looks like an
                // ordinary point.
                default: return Classification.Normal;
                }
            }
        }

        /// <summary>
        /// 判斷兩個 <see cref="DCGridPosition"/> 是否相等。
        /// </summary>
        /// <param name="left">左邊的 DC 測站位置數值。</param>
        /// <param name="right">右邊的 DC 測站位置數值。</param>
        public static bool operator == (DCGridPosition left, DCGridPosition right) => left.Equals (right);

        /// <summary>
        /// 判斷兩個 <see cref="DCGridPosition"/> 是否不相等。
        /// </summary>
        /// <param name="left">左邊的 DC 測站位置數值。</param>
        /// <param name="right">右邊的 DC 測站位置數值。</param>
        public static bool operator != (DCGridPosition left, DCGridPosition right) => !left.Equals (right);

        /// <summary>
        /// Returns false for null or for any other type.
        /// </summary>
        public override bool Equals (object obj) => obj is DCGridPosition pos ? Equals (pos) : false;

        /// <summary>
        /// Compares the full line ordinally and case-sensitively, so trailing spaces count.
        /// </summary>
        public bool Equals (DCGridPosition other) => _line.Equals (other._line, StringComparison.Ordinal);

        /// <summary>
        /// Stays consistent with Equals because both work on the same string.
        /// </summary>
        public override int GetHashCode () => _line.GetHashCode ();
    }
}
