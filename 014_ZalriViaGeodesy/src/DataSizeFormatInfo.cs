/*
 * Formats a byte count as text with a unit chosen by magnitude, from TB or TiB down to plain
 * bytes. Composite formatting receives this object as the provider, and GetFormat returns it as
 * the ICustomFormatter. Format acts only when the provider passed back is this instance. It
 * compares the value with powers of ten and divides by powers of ten or 1024 according to the
 * DataSizeFormat given at construction. ToStringWithScale then applies a precision based on the
 * scaled value, the possibly cloned Culture and the unit text.
 */
using System;

namespace ZalriVia.Geodesy
{
    public sealed class DataSizeFormatInfo : IFormatProvider, ICustomFormatter
    {
        private readonly DataSizeFormat _format;
        private System.Globalization.CultureInfo _culture;

        /// <summary>
        /// Base-ten units (kB, MB, ...), as the localization forms show download sizes.
        /// </summary>
        public DataSizeFormatInfo(System.Globalization.CultureInfo culture)
            : this(DataSizeFormat.SizeBaseTen, culture)
        {
        }

        /// <summary>
        /// A null culture throws here, so Culture is never null right after construction.
        /// </summary>
        public DataSizeFormatInfo(DataSizeFormat format, System.Globalization.CultureInfo culture)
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

            // Equals is inherited reference equality, so another provider gets null back and
            // composite formatting then formats the argument its usual way.
            if (!Equals(formatProvider)) { return null; }

            // A whitespace group separator is swapped for Localizer.Space on a clone, because the
            // given culture may be read-only. The clone is stored in Culture and is the one
            // checked on later calls.
            if (char.IsWhiteSpace(Culture.NumberFormat.NumberGroupSeparator[0]))
            {
                Culture = (System.Globalization.CultureInfo)Culture.Clone();
                Culture.NumberFormat.NumberGroupSeparator = Localizer.Space;
            }

            // Long, int, short, float and double and their unsigned forms become double. Every
            // other type, decimal and byte among them, becomes NaN.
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

            // Unscaled arguments, and a double that is already NaN, are returned as their plain
            // ToString text with no unit.
            if (double.IsNaN(original)) { return arg.ToString(); }

            double converted = double.NaN;
            string scale = string.Empty;

            // Format in terabytes
            if (original > Math.Pow(10, 12))
            {
                // Each test uses a strict > against a power of ten, in both modes. Example:
                // 1,500,000,000 bytes passes 10^9 and prints "1.50 GB" in base ten, or
                // 1,500,000,000 / 1,073,741,824 ≈ 1.397, shown as "1.40 GiB", in base two.
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -12);
                        scale = "TB";
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / Math.Pow(1024, 4);
                        scale = "TiB";
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in gigabytes
            if (original > Math.Pow(10, 9))
            {
                // Because the cutoffs are decimal, a base-two value just over 10^9 bytes shows as
                // about 0.93 GiB.
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -9);
                        scale = "GB";
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / Math.Pow(1024, 3);
                        scale = "GiB";
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in megabytes
            if (original > Math.Pow(10, 6))
            {
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -6);
                        scale = "MB";
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / Math.Pow(1024, 2);
                        scale = "MiB";
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in kilobytes
            if (original > Math.Pow(10, 3))
            {
                // Kilo units come from the resources, unlike the larger fixed symbols, so their text
                // may vary by language.
                switch (_format)
                {
                    case DataSizeFormat.SizeBaseTen:
                        converted = original * Math.Pow(10, -3);
                        scale = Resources.Kilobyte;
                        break;
                    case DataSizeFormat.SizeBaseTwo:
                        converted = original / 1024;
                        scale = Resources.Kibibyte;
                        break;
                }

                return ToStringWithScale(converted, scale, format);
            }

            // Format in bytes
            converted = original;
            // Exactly 1000 bytes is not above 10^3, so it prints here as "1000 B". Zero and
            // negative sizes also end up here.
            scale = "B";

            return ToStringWithScale(converted, scale, format);
        }

        public object GetFormat(Type formatType)
        {
            if (formatType == null) { throw new ArgumentNullException(nameof(formatType)); }

            // Only ICustomFormatter requests get this object, and every other type gets null.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }

        /// <summary>
        /// Values above 100 get no decimals, values above 10 get one, and the rest get two, so
        /// 512.7 prints as "513" and 1.397 as "1.40".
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
        /// A non-blank caller format wins over the automatic precision. A culture such as German
        /// will show a comma as the decimal separator.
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
