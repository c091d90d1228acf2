/*
 * Wraps one calibration record line and reads its fixed-width columns on demand. Characters 4-19
 * hold the GPS point name and characters 20-35 the Nee point name; DCFile.Verify matches these
 * against GPS and grid positions. Character 36 gives the dimensions, and characters 37-84 hold
 * three 16-character residuals.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.DC
{
    public readonly struct DCGpsCalibrationPoint : IDCLine, IEquatable<DCGpsCalibrationPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly string line;

        internal DCGpsCalibrationPoint(string line)
        {
            this.line = line;
        }

        public string Derivation => DCFile.GetDerivation(line.Substring(2, 2));

        public bool Exists => line.Length > 0;

        public string GpsPointName => line.Substring(4, 16).Trim();

        public string NeePointName => line.Substring(20, 16).Trim();

        public Dimensions NumberOfDimensions
        {
            get
            {
                // The digits '1' to '4' map to Zero through Three. Both '5' and any other
                // character give Any.
                switch (line[36])
                {
                    case '1':
                        return Dimensions.Zero;
                    case '2':
                        return Dimensions.One;
                    case '3':
                        return Dimensions.Two;
                    case '4':
                        return Dimensions.Three;
                    case '5':
                        return Dimensions.Any;
                    default:
                        return Dimensions.Any;
                }
            }
        }

        public double ResidualHorizontal
        {
            get
            {
                // A blank field means no residual was recorded and yields NaN instead of throwing.
                // Otherwise the value is parsed with the invariant culture.
                var residual = line.Substring(37, 16).Trim();
                return residual.Length == 0
                    ? double.NaN
                    : double.Parse(residual, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        public double ResidualVertical
        {
            get
            {
                var residual = line.Substring(53, 16).Trim();
                return residual.Length == 0
                    ? double.NaN
                    : double.Parse(residual, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        public double Residual3D
        {
            get
            {
                // This last field ends at character 84, so the line must be at least 85 characters
                // long for this property.
                var residual = line.Substring(69, 16).Trim();
                return residual.Length == 0
                    ? double.NaN
                    : double.Parse(residual, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        public static bool operator ==(DCGpsCalibrationPoint left, DCGpsCalibrationPoint right) => left.Equals(right);

        public static bool operator !=(DCGpsCalibrationPoint left, DCGpsCalibrationPoint right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is DCGpsCalibrationPoint && Equals((DCGpsCalibrationPoint)obj);

        /// <summary>
        /// Two points are equal only when their whole raw lines match ordinally, including padding
        /// and residual columns.
        /// </summary>
        public bool Equals(DCGpsCalibrationPoint other) => line.Equals(other.line, StringComparison.Ordinal);

        public override int GetHashCode() => line.GetHashCode();
    }
}
