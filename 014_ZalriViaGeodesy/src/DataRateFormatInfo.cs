/*
 * Formats a number taken as bytes per second into a bit-rate string, with the unit picked by
 * magnitude. It is meant to be passed as the provider to composite formatting such as
 * string.Format: GetFormat hands itself back as the ICustomFormatter, and Format then runs only
 * when that provider is this same instance. Format multiplies the value by 8 and walks thresholds
 * from tera down to plain bits. It divides by powers of ten or 1024 depending on the chosen
 * DataSizeFormat, then ToStringWithScale adds the precision, the culture and the unit.
 */
using System;

namespace ZalriVia.Geodesy
{
    public sealed class DataRateFormatInfo : IFormatProvider, ICustomFormatter
    {
        private readonly DataSizeFormat _format;
        private System.Globalization.CultureInfo _culture;

        public DataRateFormatInfo(DataSizeFormat format, System.Globalization.CultureInfo culture)
        {
            _format = format;
            Culture = culture ?? throw new ArgumentNullException(nameof(culture));
        }

        public System.Globalization.CultureInfo Culture
        {
            get => _culture;
            set => _culture = value;
        }

        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null) { throw new ArgumentNullException(nameof(arg)); }

            if (formatProvider == null) { throw new ArgumentNullException(nameof(formatProvider)); }

            // This is reference equality, so a call made through any other provider returns null,
            // which lets composite formatting fall back to its default handling.
            if (!Equals(formatProvider)) { return null; }

            // A culture whose group separator is whitespace is cloned into a writable copy, which
            // then uses Localizer.Space. The clone replaces Culture, so later calls also see the
            // copy.
            if (char.IsWhiteSpace(Culture.NumberFormat.NumberGroupSeparator[0]))
            {
                Culture = (System.Globalization.CultureInfo)Culture.Clone();
                Culture.NumberFormat.NumberGroupSeparator = Localizer.Space;
            }

            // Only these eight boxed numeric types are scaled. Decimal, byte and non-numeric
            // arguments map to NaN.
            double original = arg switch
            {
                long i => i,
                ulong i => i,
                int i => i,
                uint i => i,
                short i => i,
                ushort i => i,
                float i => i,
                double i => i,
                _ => double.NaN
            };

            // NaN also covers a double argument that is itself NaN, which is then printed by its
            // own ToString.
            if (double.IsNaN(original)) { return arg.ToString(); }

            double converted = double.NaN;
            string scale = string.Empty;

            // Example: 1,500,000 bytes/s becomes 12,000,000 bit/s, which passes 10^6 but not 10^9.
            // Base ten gives "12.0 Mbit/s", and base two gives 12,000,000 / 1,048,576 ≈ 11.44,
            // printed as "11.4 Mibit/s".
            original *= 8; // only for data rate

            // Format in terabits
            if (original > Math.Pow(10, 12))
            {
                // Thresholds are powers of ten even in base-two mode, so just over 10^12 bits
                // shows as about 0.91 Tibit/s. The strict > sends exactly 10^12 to the gigabit
                // branch. A DataSizeFormat value other than these two leaves converted as NaN and
                // scale empty.
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -12);
                        scale = "Tbit/s";
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / Math.Pow(1024, 4);
                        scale = "Tibit/s";
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in gigabits
            if (original > Math.Pow(10, 9))
            {
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -9);
                        scale = "Gbit/s";
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / Math.Pow(1024, 3);
                        scale = "Gibit/s";
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in megabits
            if (original > Math.Pow(10, 6))
            {
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -6);
                        scale = "Mbit/s";
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / Math.Pow(1024, 2);
                        scale = "Mibit/s";
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in kilobits
            if (original > Math.Pow(10, 3))
            {
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -3);
                        // Only the kilo unit text comes from Resources, while the larger units are
                        // fixed symbols.
                        scale = Resources.KilobitPerSecond;
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / 1024;
                        scale = Resources.KibibitPerSecond;
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in bits
            converted = original;
            // Anything up to 1000 bits lands here, including zero and every negative value, which
            // passes no threshold.
            scale = "bit/s";

            return ToStringWithScale(converted, scale, format);
        }

        public object GetFormat(Type formatType)
        {
            if (formatType == null) { throw new ArgumentNullException(nameof(formatType)); }

            // Any type other than ICustomFormatter gets null.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        /// <summary>
        /// Precision shrinks as the value grows: 250.3 prints as "250", 11.44 as "11.4" and 0.909
        /// as "0.91". Exactly 100 still gets F1 and exactly 10 gets F2.
        /// </summary>
        private static string GetPrintFormatString(double v)
        {
            var formatString = string.Empty;

            if (v > 100)
            {
                formatString = "F0";
            }
            else
            {
                formatString = v > 10 ? "F1" : "F2";
            }

            return formatString;
        }

        /// <summary>
        /// A caller's non-blank format string overrides the automatic precision. The number is
        /// formatted with Culture and joined to the unit by Localizer.Space.
        /// </summary>
        private string ToStringWithScale(double converted, string scale, string format)
        {
            if (string.IsNullOrWhiteSpace(format))
            {
                format = GetPrintFormatString(converted);
            }

            var str = converted.ToString(format, Culture) + Localizer.Space + scale;

            return str;
        }
    }
}
