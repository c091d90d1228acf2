/*
 * Formats a TopocentricPoint's easting and northing as an Ordnance Survey National Grid reference:
 * two letters for the 100 km square, then easting and northing digits, each preceded by
 * Localizer.Space. Format checks the provider and parses a 'D' precision the same way the military
 * grid formatter does. It falls back to ToString for other argument types and returns an empty
 * string for points outside the lettered area. GetFormat hands out this instance only for
 * ICustomFormatter.
 */
using System;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Represents an Ordnance Survey National Grid reference format info.
    /// </summary>
    public sealed class OrdnanceSurveyNationalGridReferenceFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <inheritdoc/>
        public String Format(String format, Object arg, IFormatProvider formatProvider)
        {
            Int32 precision;
            Byte firstLetter, secondLetter;
            Double northingSquare;
            TopocentricPoint point;
            Double eastingSquare;

            if (ReferenceEquals(arg, null))
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (ReferenceEquals(formatProvider, null))
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            // Only this exact instance as the provider triggers formatting; any other provider
            // gets null so that default formatting is used.
            if (!Equals(formatProvider))
            {
                return null; // Use generic formatter.
            }

            if (String.IsNullOrWhiteSpace(format))
            {
                format = "D5";
            }

            if (Char.ToUpperInvariant(format[0]) != 'D')
            {
                throw new ArgumentOutOfRangeException(nameof(format), "Expected standard format character 'D[2-10]'.");
            }

            format = format.Remove(0, 1);
            try
            {
                precision = Byte.Parse(format, NumberStyles.Number, CultureInfo.InvariantCulture);
            }

            catch (FormatException)
            {
                throw new ArgumentOutOfRangeException(nameof(format));
            }

            if (precision < 2 || precision > 10)
            {
                throw new ArgumentOutOfRangeException(nameof(format), $"Expected a precision of range 2 to 10, but '{precision}' was given.");
            }

            point = arg as TopocentricPoint;
            if (ReferenceEquals(point, null))
            {
                // Return default ToString() method call.
                return arg.ToString();
            }

            // two-letter reference - 100km square
            eastingSquare = Math.Floor(point.Easting * 0.00001); // divide E coordinate by 100,000
            northingSquare = Math.Floor(point.Northing * 0.00001); // divide N coordinate by 100,000
            // Only squares 0 to 6 east and 0 to 12 north are lettered; anything else, including
            // negative coordinates, yields String.Empty rather than an exception.
            Boolean isOutsideGrid = eastingSquare < 0 || eastingSquare > 6 || northingSquare < 0 || northingSquare > 12;
            if (isOutsideGrid)
            {
                return String.Empty;
            }

            // Both letters are computed as indices into a 25-letter alphabet: for 530000 E and
            // 180000 N the squares are 5 and 1, so the first index is 18 - 3 + 15 * 0.2 = 18 and
            // the second is 90 % 25 + 0 = 15.
            firstLetter = (Byte) (19 - northingSquare - (19 - northingSquare) % 5 + Math.Floor(eastingSquare + 10) * 0.2);
            secondLetter = (Byte) ((19 - northingSquare) * 5 % 25 + eastingSquare % 5);
            Boolean firstSkipsI = firstLetter > 7;
            if (firstSkipsI)
            {
                firstLetter++;
            }

            Boolean secondSkipsI = secondLetter > 7;
            if (secondSkipsI)
            {
                secondLetter++;
            }

            firstLetter += 65;
            secondLetter += 65;
            // precision / 2 is integer division, so D10 keeps 5 digits per axis in metres, while
            // D5 and D4 keep 2 digits with a divisor of 1000; 530000 E at D10 gives 30000.
            Int32 easting = (Int32) Math.Floor(point.Easting % 100000 / Math.Pow(10, 5 - precision / 2));
            Int32 northing = (Int32) Math.Floor(point.Northing % 100000 / Math.Pow(10, 5 - precision / 2));
            return new String(new Char[] { (Char) firstLetter, (Char) secondLetter }) + Localizer.Space + easting.ToString("D" + (precision >> 1).ToString(), CultureInfo.InvariantCulture) + Localizer.Space +
                   northing.ToString("D" + (precision >> 1).ToString(), CultureInfo.InvariantCulture);
        }

        /// <inheritdoc/>
        public Object GetFormat(Type formatType)
        {
            if (ReferenceEquals(formatType, null))
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            // Any type other than ICustomFormatter gets null, so String.Format uses this class
            // only as a custom formatter.
            Object formatter = formatType == typeof(ICustomFormatter) ? this : null;
            return formatter;
        }
    }
}
