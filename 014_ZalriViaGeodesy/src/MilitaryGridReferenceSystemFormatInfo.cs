/*
 * Turns a TopocentricPoint's easting and northing into a Military Grid Reference System string,
 * but takes the zone number and band letter from the GeographicPoint held in Grid, not from that
 * point. Format checks its arguments and parses a 'D' precision. It then uses the lettered 100 km
 * square scheme when Grid lies strictly between 80 degrees south and 84 degrees north, and the
 * polar scheme otherwise. GetZoneNumber and GetZoneLetter read only Grid, so Grid must describe
 * the same place as the point being formatted.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Converts the value of objects to a String.
    /// </summary>
    public sealed class MilitaryGridReferenceSystemFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Backing store for Grid and the only source of the zone number and letter that Format
        /// writes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private GeographicPoint grid;
        /// <summary>
        /// Initializes a new instance of the <see cref="MilitaryGridReferenceSystemFormatInfo"/> class.
        /// </summary>
        /// <param name="grid">The point of reference.</param>
        /// <exception cref="ArgumentNullException"><paramref name="grid"/> is <see langword="null"/>.</exception>
        public MilitaryGridReferenceSystemFormatInfo(GeographicPoint grid)
        {
            // Only the constructor checks for null; the Grid setter stores whatever it is given,
            // and Format reads Grid.Latitude without checking it again.
            this.Grid = grid ?? throw new ArgumentNullException(nameof(grid));
        }

        /// <summary>
        /// Gets or sets the point of reference.
        /// </summary>
        public GeographicPoint Grid
        {
            get
            {
                MilitaryGridReferenceSystemFormatInfo systemFormatInfo = this;
                return systemFormatInfo.grid;
            }
            set
            {
                this.grid = value;
            }
        }

        /// <summary>
        /// Converts the value of a specified object to an equivalent string representation using specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A format string containing formatting specifications.</param>
        /// <param name="arg">The object to format.</param>
        /// <param name="formatProvider">An object that supplies format information about the current instance.</param>
        /// <returns>String representation of value of the <paramref name="arg"/> object as specified by <paramref name="format"/> and <paramref name="formatProvider"/>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="arg"/> is <see langword="null"/>. <paramref name="formatProvider"/> is <see langword="null"/>.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="format"/> cannot be parsed. The number indicating precision specifier is less than two or greater than 10.</exception>
        public String Format(String format, Object arg, IFormatProvider formatProvider)
        {
            Int32 precision;

            if (ReferenceEquals(arg, null))
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (ReferenceEquals(formatProvider, null))
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            // Equals is the reference equality inherited from Object, so any other provider, even
            // one with an equal Grid, gets null, which by the ICustomFormatter convention means
            // fall back to default formatting.
            if (!Equals(formatProvider))
            {
                return null; // Use generic formatter.
            }

            // A missing or blank format means D5, which after the halving below gives two digits
            // each for easting and northing.
            if (String.IsNullOrWhiteSpace(format))
            {
                format = "D5";
            }

            if (Char.ToUpperInvariant(format[0]) != 'D')
            {
                throw new ArgumentOutOfRangeException(nameof(format), "Expected standard format 'D[2-10]'.");
            }

            format = format.Remove(0, 1);

            try
            {
                // Parsing as Byte makes a bare 'D' throw FormatException and values above 255
                // throw OverflowException; both become ArgumentOutOfRangeException, so callers see
                // one exception type for any bad format.
                precision = Byte.Parse(format, NumberStyles.Number, CultureInfo.InvariantCulture);
            }

            catch (FormatException)
            {
                throw new ArgumentOutOfRangeException(nameof(format));
            }

            catch (OverflowException)
            {
                throw new ArgumentOutOfRangeException(nameof(format));
            }

            if (precision < 2 || precision > 10)
            {
                throw new ArgumentOutOfRangeException(nameof(format), $"Expected a precision of range 2 to 10, but '{precision}' was given.");
            }

            // The precision counts the digits of both axes together, so halving gives digits per
            // axis and odd values round down: D10 gives 5, while D5 and D4 both give 2.
            precision >>= 1; // Divide by 2
            // The divisor drops the digits that are not shown: 5 digits per axis give 10^0 = 1
            // (metres), and 2 digits give 10^3 = 1000.
            Int32 divisor = (Int32) Math.Pow(10, 5 - precision);
            // Other argument types fall back to their own ToString, but only after the format has
            // passed the checks above.
            TopocentricPoint point = arg as TopocentricPoint;
            if (ReferenceEquals(point, null))
            {
                // Return default ToString() method call.
                return arg.ToString();
            }

            const Double threshold1 = 84D;
            const Double threshold2 = -80D;
            Double maxLatitude = Angle.ToRadian(threshold1, AngleUnit.Degree);
            Double minLatitude = Angle.ToRadian(threshold2, AngleUnit.Degree);
            // Grid's latitude is in radians, so the degree limits are converted first; the bounds
            // are strict, so latitudes of exactly 84 or -80 degrees take the polar scheme below.
            if (this.Grid.Latitude < maxLatitude && this.Grid.Latitude > minLatitude)
            {
                Char[] columnLetters = new Char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
                Char[] rowLetters = new Char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V' };
                Byte zoneNumber = GetZoneNumber(this.Grid);
                Char zoneLetter = GetZoneLetter(this.Grid);
                String zone = zoneNumber.ToString(CultureInfo.InvariantCulture) + zoneLetter.ToString();
                // These count whole 100 km squares; for easting 500000 and northing 5300000,
                // column is 5 and row is 53.
                Int32 column = (Int32) Math.Floor(point.Easting / 100000);
                Int32 row = (Int32) Math.Floor(point.Northing / 100000);
                Int32 rowIndex = row;
                // Even-numbered zones shift the row letter by five places.
                Boolean isEvenZone = (zoneNumber & 1) == 0;
                // In even zones the row letters start five places later: with row 53 in zone 32,
                // rowIndex becomes 58, and 58 % 20 = 18 selects 'U'.
                if (isEvenZone)
                {
                    rowIndex += 5;
                }

                // Column letters cycle through three sets of eight, chosen by zone number modulo
                // 3; for zone 32 and column 5, (31 % 3) * 8 + 5 - 1 = 12 gives 'N'. The index
                // stays inside the zone's set of eight only for columns 1 to 8.
                Char columnLetter = columnLetters[(zoneNumber - 1) % 3 * 8 + column - 1];
                // The modulo wraps the 20 row letters, so rows 2,000 km apart get the same letter.
                Char rowLetter = rowLetters[rowIndex % rowLetters.Length];
                // Subtracting the whole squares leaves the metres within the 100 km square, from 0
                // to just under 100000.
                Double easting = point.Easting - column * 100000;
                Double northing = point.Northing - row * 100000;
                easting /= divisor;
                northing /= divisor;
                // Flooring truncates rather than rounds, so 30999 m at 2 digits gives 30. The
                // result is the zone, the two letters, then the easting digits followed directly
                // by the northing digits.
                return zone + columnLetter.ToString() + rowLetter.ToString() + ((Int64) Math.Floor(easting)).ToString("D" + precision.ToString(), CultureInfo.InvariantCulture) +
                       ((Int64) Math.Floor(northing)).ToString("D" + precision.ToString(), CultureInfo.InvariantCulture);
            }

            Char[] polarRowLetters = new Char[] { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };
            Char[] polarColumnLetters = new Char[] { 'A', 'B', 'C', 'F', 'G', 'H', 'J', 'K', 'L', 'P', 'Q', 'R', 'S', 'T', 'U', 'X', 'Y', 'Z' };
            // No zone number is written here; for Grid beyond 84 N or 80 S, the leading letter is
            // A, B, Y or Z from GetZoneLetter.
            Char polarZoneLetter = GetZoneLetter(this.Grid);
            // Squares are counted from an origin of 2,000,000 m on both axes, so points west or
            // south of it give negative column or row numbers.
            Int32 polarColumn = (Int32) Math.Floor((point.Easting - 2000000) / 100000);
            Int32 polarRow = (Int32) Math.Floor((point.Northing - 2000000) / 100000);
            // Adding the array length before the modulo maps negative columns back into range:
            // column -1 becomes (-1 + 18) % 18 = 17, which is 'Z'.
            Char polarColumnLetter = polarColumnLetters[(polarColumn + polarColumnLetters.Length) % polarColumnLetters.Length];
            Byte rowOffset;
            // Row letters start 12 places in when Grid is south of the equator and 7 places in
            // when it is north; a latitude of exactly zero uses no offset.
            switch (Math.Sign(this.Grid.Latitude))
            {
                case -1:
                    rowOffset = 12;
                    break;
                case 1:
                    rowOffset = 7;
                    break;
                default:
                    rowOffset = 0;
                    break;
            }

            // No wrap is applied here, so polarRow + rowOffset must lie between 0 and 23 or the
            // lookup throws IndexOutOfRangeException.
            Char polarRowLetter = polarRowLetters[polarRow + rowOffset];
            // The remainders are measured from the corner of the square, including the 2,000,000 m
            // origin, and are then scaled and floored as in the other scheme.
            Double polarEasting = point.Easting - (2000000 + polarColumn * 100000);
            Double polarNorthing = point.Northing - (2000000 + polarRow * 100000);
            polarEasting /= divisor;
            polarNorthing /= divisor;
            return new String(new Char[] { polarZoneLetter, polarColumnLetter, polarRowLetter }) + ((Int64) Math.Floor(polarEasting)).ToString("D" + precision.ToString(), CultureInfo.InvariantCulture) +
                   ((Int64) Math.Floor(polarNorthing)).ToString("D" + precision.ToString(), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets an object that provides formatting services for the specified type.
        /// </summary>
        /// <param name="formatType">The format provider-type from which an object that provides formatting services</param>
        /// <returns>Instance of the <see cref="ICustomFormatter"/> for supplying the formatting services of the specified <paramref name="formatType"/> object.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="formatType"/> is <see langword="null"/>.</exception>
        public Object GetFormat(Type formatType)
        {
            if (ReferenceEquals(formatType, null))
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            // String.Format sends arguments to Format only because a request for ICustomFormatter
            // returns this instance; any other type gets null.
            Object formatter = formatType == typeof(ICustomFormatter) ? this : null;
            return formatter;
        }

        /// <summary>
        /// The basic six-degree formula comes first, and the Norway and Svalbard exceptions then
        /// override its result.
        /// </summary>
        private static Byte GetZoneNumber(GeographicPoint geographicPoint)
        {
            Byte zoneNumber;
            Double longitude, latitude;
            if (ReferenceEquals(geographicPoint, null))
            {
                throw new ArgumentNullException("geographicPoint");
            }

            // The inputs are in radians, and every threshold below is in degrees.
            latitude = Angle.FromRadian(geographicPoint.Latitude, AngleUnit.Degree);
            longitude = Angle.FromRadian(geographicPoint.Longitude, AngleUnit.Degree);
            // Standard six-degree zones counted from 180 degrees west; for example longitude 9
            // gives (9 + 180 + 6) / 6 = 32.5, so 32; longitude 180 is held at 60.
            zoneNumber = (Byte) Math.Min((longitude - -180 + 6) / 6, 60);
            // Between 56 and 64 degrees north, longitudes above 3 and up to 12 east go to zone 32;
            // longitude 5, for example, would otherwise give (5 + 186) / 6 = 31.8, so 31.
            Boolean isNorwayBand = latitude > 56 && latitude <= 64;
            if (isNorwayBand)
            {
                Boolean isNorwayLongitude = longitude > 3 && longitude <= 12;
                if (isNorwayLongitude)
                {
                    zoneNumber = 32;
                }
            }

            // Outside 72 to 84 degrees north the zone is final. Inside that band, longitudes above
            // 0 and up to 42 east are moved to zone 31, 33, 35 or 37.
            Boolean isOutsideSvalbard = !(latitude > 72) || !(latitude <= 84);
            if (isOutsideSvalbard)
            {
                return zoneNumber;
            }

            Boolean isZone31 = longitude > 0 && longitude <= 9;
            if (isZone31)
            {
                zoneNumber = 31;
            }

            Boolean isZone33 = longitude > 9 && longitude <= 21;
            if (isZone33)
            {
                zoneNumber = 33;
            }

            Boolean isZone35 = longitude > 21 && longitude <= 33;
            if (isZone35)
            {
                zoneNumber = 35;
            }

            Boolean isZone37 = longitude > 33 && longitude <= 42;
            if (isZone37)
            {
                zoneNumber = 37;
            }

            return zoneNumber;
        }

        /// <summary>
        /// Returns the polar letter for the hemisphere and the east or west side beyond 84 N or 80
        /// S, and otherwise the 8-degree band letter counted up from C.
        /// </summary>
        private static Char GetZoneLetter(GeographicPoint geographicPoint)
        {
            Double latitude;
            Char letter;
            Char[] bandLetters;
            Int32 index;
            if (ReferenceEquals(geographicPoint, null))
            {
                throw new ArgumentNullException("geographicPoint");
            }

            latitude = Angle.FromRadian(geographicPoint.Latitude, AngleUnit.Degree);
            Boolean isPolar = latitude > 84 || latitude < -80;
            if (isPolar)
            {
                // These checks use the radian values directly, which have the same sign as
                // degrees; a longitude of zero counts as east.
                Boolean isNorth = geographicPoint.Latitude >= 0;
                if (isNorth)
                {
                    letter = geographicPoint.Longitude >= 0 ? 'Z' : 'Y';
                }
                else
                {
                    letter = geographicPoint.Longitude >= 0 ? 'B' : 'A';
                }
            }
            else
            {
                bandLetters = new Char[] { 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'X' };
                // Adding 10 puts the equator at index 10: latitude -80 gives 0 ('C'), latitude 0
                // gives 10 ('N'), and latitude 83 gives floor(10.375) + 10 = 20, the second 'X'.
                index = (Int32) Math.Floor(latitude / 8) + 10;
                letter = bandLetters[index];
            }

            return letter;
        }
    }
}
