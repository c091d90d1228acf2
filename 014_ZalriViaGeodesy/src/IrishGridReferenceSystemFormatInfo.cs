using System;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Serves as a <see cref="IFormatProvider"/> for formatting a <see cref="TopocentricPoint"/> with the Irish Grid System.
    /// </summary>
    public sealed class IrishGridReferenceSystemFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returns a formatted Irish Grid Reference
        /// </summary>
        /// <param name="format">A format string containing formatting specifications.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> object that supplies format information about the current instance.</param>
        /// <returns>A <see cref="string"/> containing the Irish Grid reference.</returns>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (formatProvider == null)
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            if (!Equals(formatProvider))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(format))
            {
                format = "D10";
            }

            switch (format.ToUpperInvariant()[0])
            {
                default:
                    throw new ArgumentOutOfRangeException(nameof(format), Resources.DecimalFormatExpected);
                case 'D':
                    format = format.Remove(0, 1);

                    byte ndigits;
                    try
                    {
                        ndigits = byte.Parse(format, NumberStyles.Number, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        throw new ArgumentOutOfRangeException(nameof(format));
                    }

                    if (ndigits < 6 || ndigits > 10)
                    {
                        throw new ArgumentOutOfRangeException(nameof(format), Resources.ResolutionShouldBeBetween6and10);
                    }

                    if (!(arg is TopocentricPoint point))
                    {
                        return arg.ToString();
                    }

                    // The letter square is 100 km, and the grid covers a 5×5 block of these from
                    // the origin.
                    double x = Math.Floor(point.Easting * 0.00001), y = Math.Floor(point.Northing * 0.00001);

                    if (x < 0 || x > 4 || y < 0 || y > 4)
                    {
                        // A point outside the 500 km by 500 km grid gives an empty string rather
                        // than an exception.
                        return string.Empty;
                    }

                    var i = (byte)(x + (4 - y) * 5);

                    if (i > 7)
                    {
                        i++;
                    }

                    i += 65;

                    var e = (int)Math.Floor(point.Easting % 100000 / Math.Pow(10, 5 - (ndigits >> 1)));
                    var n = (int)Math.Floor(point.Northing % 100000 / Math.Pow(10, 5 - (ndigits >> 1)));

                    // Unlike the Indian format, easting and northing are separated by a space, for
                    // example "O 345 678" with D6.
                    return ((char)i) + Localizer.Space + e.ToString("D" + (ndigits >> 1), CultureInfo.InvariantCulture) + Localizer.Space + n.ToString("D" + (ndigits >> 1), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Returns a object that provides formatting support.
        /// </summary>
        /// <param name="formatType">An object that specifies the type of format object to return.</param>
        /// <returns>An instance of the object specified by <paramref name="formatType"/>, if the <see cref="IFormatProvider"/> implementation can supply that type of object; otherwise, null.</returns>
        public object GetFormat(Type formatType)
        {
            if (formatType == null)
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            return formatType == typeof(ICustomFormatter) ? this as ICustomFormatter : null;
        }
    }
}
