/*
 * Decodes the DC file header line: a 16-character version at offset 4, a 4-character serial number
 * at 20 and a 16-character date-time text at 24. Six single-character codes at offsets 40 through
 * 45 follow, each mapped by its own switch. A code outside the listed digits falls back to an
 * Unknown member, except coordinate order, which falls back to Xyz. The date-time is returned as
 * trimmed text, not parsed. Equality compares the raw line.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.DC {
    /// <summary>
    /// 包含 DC 檔案的標頭。
    /// </summary>
    public readonly struct DCHeader : IDCLine, IEquatable<DCHeader> {
        /// <summary>
        /// This is the only stored state; properties slice it on each call, so the line must reach
        /// index 45 for every property to work.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] readonly string _line;

        /// <summary>
        /// 透過指定的 DC 行來初始化 <see cref="DCHeader"/>。
        /// </summary>
        /// <param name="line">指定的 DC 行。</param>
        internal DCHeader (string line) {
            // Stores the line without checking its length.
            _line = line;
        }

        #region Impl IDCLine

        /// <summary>
        /// 取得這個項目的衍生因素。
        /// </summary>
        public string Derivation => DCFile.GetDerivation(_line.Substring (2, 2));

        /// <summary>
        /// An empty line reports false; any other length reports true.
        /// </summary>
        public bool Exists => _line.Length > 0;

        #endregion

        /// <summary>
        /// 取得版本號碼。
        /// </summary>
        public string VersionNumber => _line.Substring (4, 16).Trim ();

        /// <summary>
        /// 取得儀器序號。
        /// </summary>
        public string SerialNumber => _line.Substring (20, 4).Trim ();

        /// <summary>
        /// 資料的日期與時間。
        /// </summary>
        public string DateTime => _line.Substring (24, 16).Trim ();

        /// <summary>
        /// 角度單位。
        /// </summary>
        public AngleUnit UnitOfAngle {
            get {
                // Recognises only '1', '2' and '3'; for example, '2' yields Grad and a space
                // yields Unknown.
                switch (_line[40]) {
                case '1': return AngleUnit.Degree;
                case '2': return AngleUnit.Grad;
                case '3': return AngleUnit.Mil6400;
                }
                return AngleUnit.Unknown;
            }
        }

        /// <summary>
        /// 距離單位。
        /// </summary>
        /// <remarks>也是 <see cref="DCGpsPosition"/> 的垂直距離單位。</remarks>
        public LengthUnit UnitOfDistance {
            get {
                switch (_line[41]) {
                case '1': return LengthUnit.Meter;
                case '2': return LengthUnit.Foot;
                case '3': return LengthUnit.USSurveyFoot;
                }
                // An unrecognised code gives Unknown rather than throwing; '3' selects
                // USSurveyFoot, which is distinct from '2', Foot.
                return LengthUnit.Unknown;
            }
        }

        /// <summary>
        /// 壓力單位。
        /// </summary>
        public PressureUnit UnitOfPressure {
            get {
                switch (_line[42]) {
                case '1': return PressureUnit.Millimeter;
                case '2': return PressureUnit.Inch;
                case '3': return PressureUnit.Millibar;
                }
                return PressureUnit.Unknown;
            }
        }

        /// <summary>
        /// 溫度單位。
        /// </summary>
        public TemperatureUnit UnitOfTemperature {
            get {
                switch (_line[43]) {
                case '1': return TemperatureUnit.Celsius;
                case '2': return TemperatureUnit.Fahrenheit;
                }
                return TemperatureUnit.Unknown;
            }
        }

        /// <summary>
        /// 坐標順序。
        /// </summary>
        public CoordinateOrder OrderOfMapGridCoordinates {
            get {
                switch (_line[44]) {
                case '1': return CoordinateOrder.NorthEastElevation;
                case '2': return CoordinateOrder.EastNorthElevation;
                }
                // Unlike the other codes, any character other than '1' or '2' yields Xyz rather
                // than an Unknown value.
                return CoordinateOrder.Xyz;
            }
        }

        /// <summary>
        /// 角度測量方向。
        /// </summary>
        public AngleDirection DirectionOfAngle {
            get {
                switch (_line[45]) {
                case '1': return AngleDirection.Clockwise;
                case '2': return AngleDirection.Counterclockwise;
                }
                return AngleDirection.Unknown;
            }
        }

        /// <summary>
        /// 判斷兩個 <see cref="DCHeader"/> 是否相等。
        /// </summary>
        /// <param name="left">左邊的 DC 標頭數值。</param>
        /// <param name="right">右邊的 DC 標頭數值。</param>
        public static bool operator == (DCHeader left, DCHeader right) => left.Equals (right);

        /// <summary>
        /// 判斷兩個 <see cref="DCHeader"/> 是否不相等。
        /// </summary>
        /// <param name="left">左邊的 DC 標頭數值。</param>
        /// <param name="right">右邊的 DC 標頭數值。</param>
        public static bool operator != (DCHeader left, DCHeader right) => !left.Equals (right);

        /// <summary>
        /// Returns false for null or for any boxed value of another type.
        /// </summary>
        public override bool Equals (object obj) => obj is DCHeader header ? Equals (header) : false;

        /// <summary>
        /// Two headers are equal only when their lines match character for character.
        /// </summary>
        public bool Equals (DCHeader other) => _line.Equals (other._line, StringComparison.Ordinal);

        /// <summary>
        /// Uses the string's hash, so equal headers hash alike.
        /// </summary>
        public override int GetHashCode () => _line.GetHashCode ();
    }
}
