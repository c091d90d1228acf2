/*
 * Turns a GeographicPoint into a UTM grid zone label such as "32U": a zone number, either fixed at
 * construction or derived from the longitude, followed by a latitude band letter. It plugs into
 * composite formatting: GetFormat returns this instance as the ICustomFormatter, and Format acts
 * only when it receives that same instance back as the provider.
 */
namespace ZalriVia.Geodesy
{
    using System;
    using System.Diagnostics;

    /// <summary>
    /// Provides the format information for a Universal Transverse Mercator (UTM) grid zone.
    /// </summary>
    public sealed class UniversalTransverseMercatorGridZoneFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Holds the zone identifier.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte zone;

        /// <summary>
        /// Initializes a new instance of the <see cref="UniversalTransverseMercatorGridZoneFormatInfo"/> class.
        /// </summary>
        /// <param name="zone">
        /// The zone identifier.
        /// </param>
        public UniversalTransverseMercatorGridZoneFormatInfo(byte zone)
        {
            // Zone 0 asks for the zone to be derived from each point's longitude; 1 to 60 fix it
            // for every point, and anything above 60 is refused.
            if (zone > 60)
            {
                throw new ArgumentOutOfRangeException(nameof(zone), $"{nameof(zone)} must be 0.." + 60 + ".");
            }

            this.zone = zone;
        }

        /// <inheritdoc />
        public string Format(string? format, object? arg, IFormatProvider? formatProvider)
        {
            double longitude;
            double latitude;
            byte zoneNumber;
            string result;
            GeographicPoint point;

            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }

            if (formatProvider == null)
            {
                throw new ArgumentNullException(nameof(formatProvider));
            }

            // Only this very instance is accepted as provider; another one, even with the same
            // zone, makes the result null.
            if (!this.Equals(formatProvider))
            {
                result = null;
            }
            else
            {
                char[] bandLetters;
                int bandIndex;
                string formatted;

                point = arg as GeographicPoint;

                if (point == null)
                {
                    result = arg.ToString();
                }
                else
                {
                    latitude = Angle.FromRadian(point.Latitude, AngleUnit.Degree);

                    // Latitudes outside -80 to 84 degrees throw, which also keeps bandIndex below
                    // within the 21 entries of bandLetters.
                    if (latitude < -80d || latitude > 84d)
                    {
                        throw new ArgumentException($"{nameof(GeographicPoint.Latitude)} must be -80( S)..84( N)°. (Lat: {latitude:0.###}°, {nameof(UniversalTransverseMercatorGridZoneFormatInfo)}: {this})", nameof(arg));
                    }

                    longitude = Angle.FromRadian(point.Longitude, AngleUnit.Degree);

                    if (this.zone == 0)
                    {
                        // Six-degree zones counted from -180: longitude 7.5 gives 187.5 / 6 + 1 =
                        // 32.25, cast to 32; longitude 180 gives 61, which Math.Min caps at 60.
                        zoneNumber = (byte)Math.Min((longitude + 180d) / 6d + 1d, 60d);

                        // Latitudes above 56 up to 64 with longitudes above 3 up to 12 are moved
                        // into zone 32, overriding the computed number.
                        if (latitude > 56d && latitude <= 64d)
                        {
                            if (longitude > 3d && longitude <= 12d)
                            {
                                zoneNumber = 32;
                            }
                        }

                        // Above 72 up to 84 degrees latitude, the longitude ranges 0-9, 9-21,
                        // 21-33 and 33-42 map to zones 31, 33, 35 and 37; longitudes outside them
                        // keep the computed zone.
                        if (latitude > 72d && latitude <= 84d)
                        {
                            if (longitude > 0d && longitude <= 9d)
                            {
                                zoneNumber = 31;
                            }

                            if (longitude > 9d && longitude <= 21d)
                            {
                                zoneNumber = 33;
                            }

                            if (longitude > 21d && longitude <= 33d)
                            {
                                zoneNumber = 35;
                            }

                            if (longitude > 33d && longitude <= 42d)
                            {
                                zoneNumber = 37;
                            }
                        }
                    }
                    else
                    {
                        // A fixed zone is used as is, without the overrides above.
                        zoneNumber = this.zone;
                    }

                    bandLetters = new char[] { 'C', 'D', 'E', 'F', 'G', 'H', 'J', 'K', 'L', 'M', 'N', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'X' };
                    // Example: latitude 52 gives floor(6.5) + 10 = 16, which is U; latitude -80
                    // gives index 0, which is C.
                    bandIndex = (int)Math.Floor(latitude / 8d) + 10;
                    formatted = zoneNumber.ToString() + bandLetters[bandIndex].ToString(formatProvider);
                    result = formatted;
                }
            }

            return result;
        }

        /// <inheritdoc />
        public object GetFormat(Type formatType)
        {
            object? os_statement_value;

            if (formatType == null)
            {
                throw new ArgumentNullException(nameof(formatType));
            }

            UniversalTransverseMercatorGridZoneFormatInfo? formatInfo;
            os_statement_value = formatInfo = formatType == typeof(ICustomFormatter) ? this : null;
            return os_statement_value;
        }
    }
}
