using System;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Serves as a <see cref="IFormatProvider"/> for formatting a <see cref="TopocentricPoint"/> with the Indian Grid System.
    /// </summary>
    public sealed class IndianGridReferenceSystemFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Returns a formatted Indian Grid Reference
        /// </summary>
        /// <param name="format">A format string containing formatting specifications.</param>
        /// <param name="arg">An object to format.</param>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> object that supplies format information about the current instance.</param>
        /// <returns>A <see cref="string"/> containing the Indian Grid reference.</returns>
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

            // Returning null tells string.Format to fall back to default formatting when another
            // provider is passed.
            if (!Equals(formatProvider))
            {
                return null;
            }

            if (string.IsNullOrWhiteSpace(format))
            {
                // Default resolution is 10 digits: 5 for easting and 5 for northing, which is 1 m.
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
                        // A number that will not fit in a byte throws OverflowException, which is
                        // not caught here; only FormatException is mapped.
                        ndigits = byte.Parse(format, NumberStyles.Number, CultureInfo.InvariantCulture);
                    }
                    catch (FormatException)
                    {
                        throw new ArgumentOutOfRangeException(nameof(format));
                    }

                    // An odd count is rounded down, so "D7" prints 3 + 3 digits, the same as "D6".
                    if (ndigits < 6 || ndigits > 10)
                    {
                        throw new ArgumentOutOfRangeException(nameof(format), Resources.ResolutionShouldBeBetween6and10);
                    }

                    if (!(arg is TopocentricPoint point))
                    {
                        return arg.ToString();
                    }

                    // The first letter selects a 500 km square within a 2,500 km block; y is
                    // inverted so that letter rows run from the north.
                    var x = Math.Floor(Math.Floor(point.Easting % 2500000) * 2E-06);
                    var y = 4 - Math.Floor(Math.Floor(point.Northing % 2500000) * 2E-06);
                    var l1 = GetLetter(x, y);

                    // The second letter selects a 100 km square within the 500 km square; for
                    // example, an easting of 1,234,567 gives x = 2.
                    x = Math.Floor(Math.Floor(point.Easting % 1000000) * 1E-05) % 5;
                    y = 4 - Math.Floor(Math.Floor(point.Northing % 1000000) * 1E-05) % 5;
                    var l2 = GetLetter(x, y);

                    // The remainder within the 100 km square is truncated to the resolution: with
                    // D6, 34,567 m divided by 100 gives 345.
                    var e = (int)Math.Floor(point.Easting % 100000 / Math.Pow(10, 5 - (ndigits >> 1)));
                    var n = (int)Math.Floor(point.Northing % 100000 / Math.Pow(10, 5 - (ndigits >> 1)));

                    return l1.ToString(CultureInfo.InvariantCulture) + l2.ToString(CultureInfo.InvariantCulture) + Localizer.Space + e.ToString("D" + (ndigits >> 1), CultureInfo.InvariantCulture) + n.ToString("D" + (ndigits >> 1), CultureInfo.InvariantCulture);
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

        private static char GetLetter(double x, double y)
        {
            var i = (byte)(x + y * 5);

            if (i > 7)
            {
                i++;
            }

            i += 65;
            return (char)i;
        }
    }
}
