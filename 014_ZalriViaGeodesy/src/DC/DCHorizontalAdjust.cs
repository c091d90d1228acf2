using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.DC {
    /// <summary>
    /// 包含 DC 檔案內用 GPS 所求得的地圖投影校正數值。
    /// </summary>
    public readonly struct DCHorizontalAdjust : IDCLine, IEquatable<DCHorizontalAdjust> {
        /// <summary>
        /// Six 16-character numeric fields from column 4 to column 99. Each one is parsed afresh on
        /// every read.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] readonly string _line;

        /// <summary>
        /// 透過指定的 DC 行來初始化 <see cref="DCHorizontalAdjust"/>。
        /// </summary>
        /// <param name="line">指定的 DC 行。</param>
        internal DCHorizontalAdjust (string line) {
            // Not validated. A line shorter than a field's end makes that property throw.
            _line = line;
        }

        #region Impl IDCLine

        /// <summary>
        /// 取得這個項目的衍生因素。
        /// </summary>
        public string Derivation => DCFile.GetDerivation(_line.Substring (2, 2));

        /// <summary>
        /// Empty means the record is absent, and the numeric properties would throw.
        /// </summary>
        public bool Exists => _line.Length > 0;

        #endregion

        /// <summary>
        /// 取得原點北坐標，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double OriginNorth => double.TryParse (_line.Substring (4, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : double.NaN;

        /// <summary>
        /// 取得原點東坐標，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double OriginEast => double.TryParse (_line.Substring (20, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : double.NaN;

        /// <summary>
        /// 取得平移北坐標，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double TranslationNorth => double.TryParse (_line.Substring (36, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : double.NaN;

        /// <summary>
        /// 取得平移東坐標，以 <see cref="DCHeader.UnitOfDistance"/> 指定的測距單位為單位。
        /// </summary>
        public double TranslationEast => double.TryParse (_line.Substring (52, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : double.NaN;

        /// <summary>
        /// 取得地圖網格旋轉量，以 <see cref="DCHeader.UnitOfAngle"/> 指定的角度單位為單位。
        /// </summary>
        public double Rotation => double.TryParse (_line.Substring (68, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : double.NaN;

        /// <summary>
        /// 取得比例因子，量測距離到地圖網格距離的換算標準。
        /// </summary>
        public double ScaleFactor => double.TryParse (_line.Substring (84, 16).Trim (), NumberStyles.Float, CultureInfo.InvariantCulture, out var r) ? r : double.NaN;

        /// <summary>
        /// 判斷兩個 <see cref="DCHorizontalAdjust"/> 是否相等。
        /// </summary>
        /// <param name="left">左邊的 DC 地圖投影數值。</param>
        /// <param name="right">右邊的 DC 地圖投影數值。</param>
        public static bool operator == (DCHorizontalAdjust left, DCHorizontalAdjust right) => left.Equals (right);

        /// <summary>
        /// 判斷兩個 <see cref="DCHorizontalAdjust"/> 是否不相等。
        /// </summary>
        /// <param name="left">左邊的 DC 地圖投影數值。</param>
        /// <param name="right">右邊的 DC 地圖投影數值。</param>
        public static bool operator != (DCHorizontalAdjust left, DCHorizontalAdjust right) => !left.Equals (right);

        /// <summary>
        /// Only another DCHorizontalAdjust can be equal.
        /// </summary>
        public override bool Equals (object obj) => obj is DCHorizontalAdjust pos ? Equals (pos) : false;

        /// <summary>
        /// Raw text is compared ordinally. Two lines that both parse to NaN still differ if their
        /// text differs.
        /// </summary>
        public bool Equals (DCHorizontalAdjust other) => _line.Equals (other._line, StringComparison.Ordinal);

        /// <summary>
        /// String hash, consistent with the ordinal equality above.
        /// </summary>
        public override int GetHashCode () => _line.GetHashCode ();
    }
}
