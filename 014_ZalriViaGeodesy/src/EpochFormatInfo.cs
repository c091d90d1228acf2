using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Сведения о форматировании эпохи объекта геодезических данных.
    /// </summary>
    [SuppressMessage("ReSharper", "UseStringInterpolation", Justification = "Platform independence.")]
    public sealed class EpochFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Culture used to format numbers. Format may replace it with a modified clone, and later
        /// calls then use that clone.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CultureInfo culture;

        /// <summary>
        /// Инициализирует новый экземпляр <see cref="EpochFormatInfo"/>.
        /// </summary>
        /// <param name="culture">Информация о региональных параметрах.</param>
        /// <exception cref="ArgumentNullException">Параметр <paramref name="culture"/> имеет значение null.</exception>
        public EpochFormatInfo([NotNull] CultureInfo culture)
        {
            this.culture = culture ?? throw new ArgumentNullException(nameof(culture));
        }

        /// <summary>Форматирует указанный объект с использованием указанного формата.</summary>
        /// <returns>Возвращает отформатированное строковое представление параметра <paramref name="arg" />.</returns>
        /// <param name="format">Строка формата, указывающая, какой формат используется.-или- Значение null , чтобы использовать формат по умолчанию для типа параметра <paramref name="arg" />.</param>
        /// <param name="arg">Объект, который необходимо форматировать.</param>
        /// <param name="formatProvider">A <see cref="T:System.IFormatProvider" />, которая предоставляет сведения о форматировании для текущего экземпляра.</param>
        /// <exception cref="ArgumentNullException">Параметр <paramref name="arg" /> имеет значение null.</exception>
        public string Format(string format, object arg, [NotNull] IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (formatProvider == null)
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            // Returns null for any provider other than this instance. By the ICustomFormatter
            // convention, string.Format then falls back to default formatting.
            if (!Equals(formatProvider))
            {
                return null;
            }

            // A null, empty or blank format becomes "f4", so an epoch of 2015.5 prints as
            // "t2015.5000".
            if (string.IsNullOrWhiteSpace(format))
            {
                format = "f4";
            }

            // A culture whose group separator is not whitespace is used as it is.
            if (!char.IsWhiteSpace(this.culture.NumberFormat.NumberGroupSeparator[0]))
            {
                if (arg is double epoch) return "t" + epoch.ToString(format, this.culture);
                // A point is formatted through its Epoch. That value comes back into Format as a
                // double and gets the "t" prefix.
                if (arg is IPoint p) return string.Format(this, "{0:" + format + "}", p.Epoch);

                return arg.ToString();
            }

            // Framework cultures can be read-only, so the separator is changed on a clone. The
            // clone then replaces the stored culture for later calls.
            this.culture = (CultureInfo)this.culture.Clone();
            this.culture.NumberFormat.NumberGroupSeparator = Localizer.Space;

            if (arg is double value) return "t" + value.ToString(format, this.culture);
            if (arg is IPoint point) return string.Format(this, "{0:" + format + "}", point.Epoch);

            return arg.ToString();
        }

        /// <summary>Возвращает объект, указывающий тип службы форматирования, предлагаемый <see cref="T:System.ICustomFormatter" />.</summary>
        /// <returns>Объект, указывающий тип службы форматирования, который предлагается <see cref="T:System.ICustomFormatter" />, или значение null, если <see cref="T:System.ICustomFormatter" /> не предоставляет службу форматирования указанного типа.</returns>
        /// <param name="formatType">Объект, указывающий тип службы форматирования, для которой требуется <see cref="T:System.ICustomFormatter" />.</param>
        /// <exception cref="ArgumentNullException">Параметр <paramref name="formatType" /> имеет значение null.</exception>
        public object GetFormat(Type formatType)
        {
            if (formatType == null)
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            // Only ICustomFormatter requests are answered, so string.Format sends values to
            // Format.
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
