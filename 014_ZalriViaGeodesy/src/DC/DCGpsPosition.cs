/*
 * Wraps one raw fixed-width DC line that holds a GPS-derived point and decodes a field only when
 * its property is read, so nothing is checked when the struct is built. Point name, latitude,
 * longitude, ellipsoidal height and feature code are 16-character slices at offsets 4, 20, 36, 52
 * and 68. Single-character method and classification codes sit at offsets 84 and 85, and two
 * optional 16-character precision fields start at 86 and 102. Equality and hashing use the
 * undecoded line, so the struct stays a thin view over the text.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.DC {
    /// <summary>
    /// 包含 DC 檔案中用 GPS 所求得的點位坐標。
    /// </summary>
    public readonly struct DCGpsPosition : IDCLine, IEquatable<DCGpsPosition> {
        /// <summary>
        /// The untouched line is the only state, and every property slices it again on each read,
        /// so a line shorter than a field's end makes that property throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] readonly string _line;

        /// <summary>
        /// 透過指定的 DC 行來初始化 <see cref="DCGpsPosition"/>。
        /// </summary>
        /// <param name="line">指定的 DC 行。</param>
        internal DCGpsPosition (string line) {
            _line = line;
        }

        #region Impl IDCLine

        /// <summary>
        /// 取得這個項目的衍生因素。
        /// </summary>
        public string Derivation => DCFile.GetDerivation(_line.Substring (2, 2));

        /// <summary>
        /// An empty line reports false and any other length reports true; the other properties do
        /// not consult this check.
        /// </summary>
        public bool Exists => _line.Length > 0;

        #endregion

        /// <summary>
        /// 取得點名。
        /// </summary>
        public string PointName => _line.Substring (4, 16).Trim ();

        /// <summary>
        /// 取得大地緯度，以弧度為單位。
        /// </summary>
        public double Latitude => double.Parse (_line.Substring (20, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// 取得大地經度，以弧度為單位。
        /// </summary>
        public double Longitude => double.Parse (_line.Substring (36, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// 取得 GPS 測量的大地高，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double EllipsoidalHeight => double.Parse (_line.Substring (52, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// 取得特徵碼。
        /// </summary>
        public string FeatureCode => _line.Substring (68, 16).Trim ();

        /// <summary>
        /// 取得測量方法，解為數值選項。
        /// </summary>
        public GpsMethod MeasurementMethod {
            get {
                // Offset 84 is read as one character, so a line shorter than 85 characters throws
                // IndexOutOfRangeException here. The codes run through the consecutive ASCII
                // characters '1' to ':', which is why ':' follows '9'.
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
                // Any unlisted character, a space included, falls back to UserInput, so it cannot
                // be told apart from an explicit '1'.
                default: return GpsMethod.UserInput;
                }
            }
        }

        /// <summary>
        /// 取得分類碼，解為數值選項。
        /// </summary>
        public Classification Classification {
            get {
                // The sixteen codes are the consecutive ASCII characters '1' through '@'; for
                // example, '<' yields Adjusted and '@' yields DeletedAveraged.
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
                // An unknown code is reported as Normal instead of raising an error.
                default: return Classification.Normal;
                }
            }
        }

        /// <summary>
        /// 取得大地坐標的精度 (以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位)。
        /// </summary>
        public double HorizontalPrecision {
            get {
                var data = _line.Substring (86, 16).Trim ();
                // Latitude, Longitude and EllipsoidalHeight pass the trimmed text straight to
                // double.Parse and throw FormatException on a blank field. This getter instead
                // returns NaN when characters 86 to 101 are all spaces.
                return data.Length == 0 ? double.NaN : double.Parse (data, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 取得大地高的精度 (以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位)。
        /// </summary>
        public double VerticalPrecision {
            get {
                var data = _line.Substring (102, 16).Trim ();
                // Uses the same rule for characters 102 to 117: a blank field gives NaN, but
                // non-numeric text still throws FormatException.
                return data.Length == 0 ? double.NaN : double.Parse (data, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 判斷兩個 <see cref="DCGpsPosition"/> 是否相等。
        /// </summary>
        /// <param name="left">左邊的 DC 測站位置數值。</param>
        /// <param name="right">右邊的 DC 測站位置數值。</param>
        public static bool operator == (DCGpsPosition left, DCGpsPosition right) => left.Equals (right);

        /// <summary>
        /// 判斷兩個 <see cref="DCGpsPosition"/> 是否不相等。
        /// </summary>
        /// <param name="left">左邊的 DC 測站位置數值。</param>
        /// <param name="right">右邊的 DC 測站位置數值。</param>
        public static bool operator != (DCGpsPosition left, DCGpsPosition right) => !left.Equals (right);

        /// <summary>
        /// A null or a boxed value of another type fails the pattern match and yields false.
        /// </summary>
        public override bool Equals (object obj) => obj is DCGpsPosition pos ? Equals (pos) : false;

        /// <summary>
        /// Compares the whole raw line ordinally, so two entries with equal coordinates but
        /// different padding or codes are unequal.
        /// </summary>
        public bool Equals (DCGpsPosition other) => _line.Equals (other._line, StringComparison.Ordinal);

        /// <summary>
        /// Hashes the same string that Equals compares, so equal values always produce equal
        /// hashes.
        /// </summary>
        public override int GetHashCode () => _line.GetHashCode ();
    }
}
