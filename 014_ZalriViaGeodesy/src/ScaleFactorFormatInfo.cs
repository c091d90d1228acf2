/*
 * Acts as a custom formatter for string.Format that writes a scale factor, held as a unity-based
 * double, in the unit chosen at construction. For ppb and ppm it appends a space and that unit's
 * label from ScaleFactor.SupportedScaleFactorUnits. A ScaleFactor argument is unwrapped and
 * formatted again through this same instance. The culture field can be swapped for a clone inside
 * Format, so one instance keeps that change across calls.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy
{
	/// <summary>
	/// Represents a scale factor format information object that controls formatting and parsing respected to factor units.
	/// </summary>
	public sealed class ScaleFactorFormatInfo : IFormatProvider, ICustomFormatter
	{
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly ScaleFactorUnit format;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private CultureInfo culture;

		public ScaleFactorFormatInfo(ScaleFactorUnit unit, CultureInfo culture)
		{
            this.format = unit;
            this.culture = culture ?? throw new ArgumentNullException(nameof(culture));
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
            if (arg == null)
                throw new ArgumentNullException(nameof(arg));

            if (formatProvider == null)
                throw new ArgumentNullException(nameof(formatProvider));

            // Equals is not overridden, so this is a reference check: only this exact instance is
            // served, and any other provider gets null.
            if (!Equals(formatProvider))
                return null;

            // An empty format, such as the "{0:}" built by ScaleFactor.ToString(), falls back to
            // general formatting.
            if (string.IsNullOrWhiteSpace(format))
                format = "G";

            // Classic locale: If the grouping separator is a whitespace replace it by non breaking space
            if (char.IsWhiteSpace(culture.NumberFormat.NumberGroupSeparator[0]))
            {
                culture = (CultureInfo)culture.Clone();
                culture.NumberFormat.NumberGroupSeparator = Localizer.Space;
            }

			switch (arg)
			{
                case double factor:
                {
                    double scaleFactor = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
                    if (double.IsNaN(scaleFactor))
                        return scaleFactor.ToString(CultureInfo.InvariantCulture);

                    switch (this.format)
                    {
                        case ScaleFactorUnit.PartsPerBillion:
                            // For 1.000002 the sum is (1 - 1.000002) * -1e9, about 2000, followed
                            // by a space and the ppb label.
                            return ((1.0d - scaleFactor) * -1e9).ToString(format, culture) + Localizer.Space + ScaleFactor.SupportedScaleFactorUnits[ScaleFactorUnit.PartsPerBillion];
                        case ScaleFactorUnit.PartsPerMillion:
                            return ((1.0d - scaleFactor) * -1e6).ToString(format, culture) + Localizer.Space + ScaleFactor.SupportedScaleFactorUnits[ScaleFactorUnit.PartsPerMillion];
                        case ScaleFactorUnit.Unity:
                            return scaleFactor.ToString(format, culture);
                        default:
                            return arg.ToString();
				    }
			    }
                case ScaleFactor typedFactor:
                    // The struct is unwrapped to its double, so this re-entry lands in the double
                    // case above.
                    return string.Format(this, "{0:" + format + "}", typedFactor.Value);
                default:
			        return arg.ToString();
            }
		}

		public object GetFormat(Type formatType)
		{
			if (formatType == null)
				throw new ArgumentNullException(nameof(formatType));

			// Any other requested type gets null, so callers fall back to their default
			// formatting.
			return (formatType == typeof(ICustomFormatter)) ? this : null;
		}
	}
}
