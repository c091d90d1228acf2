namespace ZalriVia.GnssPositioning.Geodesy
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Enumerates reference ellipsoids.
    /// </summary>
    public enum ReferenceEllipsoid
    {
        /// <summary>
        /// WGS 84 (most globally accurate).
        /// </summary>
        Wgs84,

        /// <summary>
        /// Geodetic Reference System 1980 (North America only).
        /// </summary>
        Grs80,

        /// <summary>
        /// New International.
        /// </summary>
        International,

        /// <summary>
        /// Clarke 1866 (North America only).
        /// </summary>
        Clarke1866,

        /// <summary>
        /// Russian system (global).
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1650:ElementDocumentationMustBeSpelledCorrectly", Justification = "Russian terminology.")]
        PZ90,

        /// <summary>
        /// Coordinate system 1972 (global).
        /// </summary>
        Wgs72,

        /// <summary>
        /// Custom user-defined reference ellipsoid.
        /// </summary>
        Custom,

        /// <summary>
        /// Unknown reference ellipsoid.
        /// </summary>
        Unknown,

        /// <summary>
        /// The names the TPS messages use for the same ellipsoids.
        /// </summary>
        NotSet = Unknown,
        WGS84 = Wgs84,
        WGS72 = Wgs72,
        UserDefined = Custom
    }

    /// <summary>
    /// Access to the most commonly used geodetic reference ellipsoids and map projecion parameters.
    /// </summary>
    public static class GeodeticParameters
    {
        /// <summary>The predefined reference ellipsoids.</summary>
        private static Dictionary<ReferenceEllipsoid, OblateSpheroid> referenceEllipsoids = new Dictionary<ReferenceEllipsoid, OblateSpheroid>
        {
            { ReferenceEllipsoid.Wgs84, new OblateSpheroid(6378137, 298.257223563, "WGS 84") },
            { ReferenceEllipsoid.Grs80, new OblateSpheroid(6378137, 298.2572221008827, "GRS 80") },
            { ReferenceEllipsoid.International, new OblateSpheroid(6378388, 297, "International") },
            { ReferenceEllipsoid.Clarke1866, new OblateSpheroid(6378206.4, 294.9786982, "Clarke (1866)") }
        };

        /// <summary>Gets geodetic parameters of the most commonly used reference ellipsoids.</summary>
        /// <value>
        /// A dictionary of geodetic parameters for the reference ellipsoids predefined in the
        /// <see cref="ReferenceEllipsoid"/> enumeration.
        /// </value>
        public static Dictionary<ReferenceEllipsoid, OblateSpheroid> ReferenceEllipsoids
        {
            get
            {
                // semi major axes available as defining constants: http://www.cosmos.esa.int/web/psa/constants
                return referenceEllipsoids;
            }
        }

        /// <summary>
        /// Derives universal transverse mercator map projection from the specified coordinates and reference ellipsoid.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>The universal transverse mercator map projection.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="coordinates"/> UTM zone number is outside the range 1 through 60.</exception>
        public static ProjectionParameters UtmParameters(CoordinatesGeodetic coordinates)
        {
            // NaN stays in place if the unit is neither degrees nor radians, and NaN then carries
            // through the zone arithmetic below.
            double latitude = double.NaN;
            double longitude = double.NaN;

            switch (coordinates.UnitOfAngle)
            {
                case UnitOfAngle.Degree:
                    latitude = coordinates.Latitude;
                    longitude = coordinates.Longitude;
                    break;
                case UnitOfAngle.Radian:
                    latitude = (coordinates.Latitude * 180) / Math.PI;
                    longitude = (coordinates.Longitude * 180) / Math.PI;
                    break;
            }

            // Zones are 6° wide. The first zone's central meridian is -183 + 6 = -177°, so zone n
            // is centred on -177 + 6(n - 1).
            byte zoneWidth = 6;
            short zoneZeroMeridian = (short)(-183 + zoneWidth);

            // The cast truncates toward zero; half a zone is added so that each zone reaches 3°
            // either side of its central meridian. For longitude 10°: (10 + 177 + 3 + 6) / 6 =
            // 32.67, so zone 32. For exactly -180°: 1. For 180°: 61, held at 60.
            byte zoneNumber = (byte)Math.Min((longitude - zoneZeroMeridian + zoneWidth / 2 + zoneWidth) / zoneWidth, 60);

            // Between 56°N and 64°N, zone 32 is widened to cover 3°E to 12°E. This overrides the
            // regular zone 31/32 split at 6°E.
            if (latitude > 56 && latitude <= 64)
            {
                if (longitude > 3 && longitude <= 12)
                {
                    zoneNumber = 32;
                }
            }

            // Between 72°N and 84°N, only the odd zones 31, 33, 35 and 37 are used across 0°E to
            // 42°E, with widths 9°, 12°, 12° and 9°. The even zones 32, 34 and 36 are never
            // produced here.
            if (latitude > 72 && latitude <= 84)
            {
                if (longitude > 0 && longitude <= 9)
                {
                    zoneNumber = 31;
                }

                if (longitude > 9 && longitude <= 21)
                {
                    zoneNumber = 33;
                }

                if (longitude > 21 && longitude <= 33)
                {
                    zoneNumber = 35;
                }

                if (longitude > 33 && longitude <= 42)
                {
                    zoneNumber = 37;
                }
            }

            // The latitude is passed in radians because the overload below compares it against
            // radian bounds.
            return UtmParameters((latitude * Math.PI) / 180, zoneNumber);
        }

        /// <summary>
        /// Derives universal transverse mercator map projection from the specified coordinates, zone and reference ellipsoid.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <param name="zone">The zone.</param>
        /// <returns>The universal transverse mercator map projection.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="coordinates"/> UTM zone number is outside the range 1 through 60.</exception>
        public static ProjectionParameters UtmParameters(CoordinatesGeodetic coordinates, byte zone)
        {
            double latitude = double.NaN;
            if (coordinates.UnitOfAngle == UnitOfAngle.Degree)
            {
                // Converts to radians so every caller of the latitude/zone overload passes
                // radians.
                latitude = (coordinates.Latitude * Math.PI) / 180;
            }
            else
            {
                latitude = coordinates.Latitude;
            }

            return UtmParameters(latitude, zone);
        }

        /// <summary>
        /// Derives universal transverse mercator map projection from the specified coordinates, zone and reference ellipsoid.
        /// </summary>
        /// <param name="latitude">The latitude of the coordinate.</param>
        /// <param name="zone">The zone.</param>
        /// <returns>The universal transverse mercator map projection.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="zone"/> UTM zone number is outside the range 1 through 60.</exception>
        public static ProjectionParameters UtmParameters(double latitude, byte zone)
        {
            // Zone 0 is rejected together with values above 60. Zone 0 is what the byte cast
            // yields for longitudes just beyond -180°.
            if (zone == 0 || zone > 60)
            {
                throw new ArgumentOutOfRangeException("zone", "UTM zone number outside the range 1 through 60.");
            }

            // Outside 80°S to 84°N the result is an all-NaN projection instead of an exception.
            // Callers have to check for NaN.
            if (latitude < -80 * Math.PI / 180 || latitude > 84 * Math.PI / 180)
            {
                return new ProjectionParameters(new CoordinatesGeodetic(double.NaN, double.NaN), double.NaN, new CoordinatesTopocentric(double.NaN, double.NaN));
            }

            byte zoneWidth = 6;
            short zoneZeroMeridian = (short)(-183 + zoneWidth);

            // This is the zone's central meridian in radians. For zone 32: -177 + 31 × 6 = 9°,
            // about 0.157 rad.
            double zoneWidthRadian = (zoneZeroMeridian + ((zone - 1) * zoneWidth)) * Math.PI / 180;
            double scaleFactor = 0.9996;
            double falseNorthing = 500000;
            double falseEasting = 0;
            // For southern latitudes the 10,000,000 m offset is applied, so grid values stay
            // positive south of the equator.
            if (latitude < 0)
            {
                falseEasting = 10000000;
            }

            return new ProjectionParameters(new CoordinatesGeodetic(0, zoneWidthRadian, UnitOfAngle.Radian), scaleFactor, new CoordinatesTopocentric(falseNorthing, falseEasting));
        }

        /// <summary>
        /// Gets the UTM grid zone letter designator for the specified geodetic position.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>A string representing the UTM grid zone.</returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="coordinates"/> UTM zone number is outside the range 1 through 60.</exception>
        public static string UtmGridZone(CoordinatesGeodetic coordinates)
        {
            double latitude = double.NaN;
            double longitude = double.NaN;

            switch (coordinates.UnitOfAngle)
            {
                case UnitOfAngle.Degree:
                    latitude = coordinates.Latitude;
                    longitude = coordinates.Longitude;
                    break;
                case UnitOfAngle.Radian:
                    latitude = (coordinates.Latitude * 180) / Math.PI;
                    longitude = (coordinates.Longitude * 180) / Math.PI;
                    break;
            }

            byte zoneWidth = 6;
            short zoneZeroMeridian = (short)(-183 + zoneWidth);

            // Same zone rule as in UtmParameters(CoordinatesGeodetic). Both copies must change
            // together, or the zone number and the grid letter can disagree.
            byte zoneNumber = (byte)Math.Min((longitude - zoneZeroMeridian + zoneWidth / 2 + zoneWidth) / zoneWidth, 60);

            if (latitude > 56 && latitude <= 64)
            {
                if (longitude > 3 && longitude <= 12)
                {
                    zoneNumber = 32;
                }
            }

            if (latitude > 72 && latitude <= 84)
            {
                if (longitude > 0 && longitude <= 9)
                {
                    zoneNumber = 31;
                }

                if (longitude > 9 && longitude <= 21)
                {
                    zoneNumber = 33;
                }

                if (longitude > 21 && longitude <= 33)
                {
                    zoneNumber = 35;
                }

                if (longitude > 33 && longitude <= 42)
                {
                    zoneNumber = 37;
                }
            }

            // Unlike UtmParameters, this overload takes the latitude in degrees.
            return UtmGridZone(latitude, zoneNumber);
        }

        /// <summary>
        /// Gets the UTM grid zone letter designator.
        /// Zone letters range from 'C' for 80°S to 'X' for 84°N, omitting 'I' and 'O'.
        /// </summary>
        /// <param name="latitude">The 'latitude.'</param>
        /// <param name="zone">The zone.</param>
        /// <returns>
        /// A string representing the UTM grid zone.
        /// </returns>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="zone"/> UTM zone number is outside the range 1 through 60.</exception>
        /// <exception cref="ArgumentOutOfRangeException"><paramref name="latitude"/> UTM zoom projection only valid between 80°S and 84°N.</exception>
        public static string UtmGridZone(double latitude, byte zone)
        {
            if (zone == 0 || zone > 60)
            {
                throw new ArgumentOutOfRangeException("zone", "UTM zone number outside the range 1 through 60.");
            }

            // Here the bounds are in degrees and out-of-range input throws, whereas UtmParameters
            // returns NaN for the same case.
            if (latitude < -80 || latitude > 84)
            {
                throw new ArgumentOutOfRangeException("latitude", "UTM projection only valid between 80°S and 84°N");
            }

            // latitudinal band grid letters
            char[] gridLetters = 
                    {
                            'C',
                            'D',
                            'E',
                            'F',
                            'G',
                            'H',
                            'J',
                            'K',
                            'L',
                            'M',
                            'N',
                            'P',
                            'Q',
                            'R',
                            'S',
                            'T',
                            'U',
                            'V',
                            'W',
                            'X',
                            'X'
                        };

            // Each band is 8° tall, and index 10 is the band starting at the equator. For 50°N:
            // floor(6.25) + 10 = 16, giving 'U'. For -80°: floor(-10) + 10 = 0, giving 'C'. For
            // latitudes from 80° to 84°: floor(10 to 10.5) + 10 = 20, which is why 'X' appears
            // twice and band X spans 72°N to 84°N.
            int band = (int)Math.Floor(latitude / 8) + 10;
            // The zone number is concatenated before the letter, for example "32U".
            return zone + gridLetters[band].ToString();
        }

        /// <summary>
        /// Derives universal polar stereographic map projection.
        /// </summary>
        /// <param name="coordinates">The coordinates.</param>
        /// <returns>The universal polar stereographic map projection.</returns>
        public static ProjectionParameters UpsParameters(CoordinatesGeodetic coordinates)
        {
            // The raw latitude is passed without unit conversion. Only its sign is used, and the
            // sign is the same in degrees and radians.
            return UpsParameters(coordinates.Latitude);
        }

        /// <summary>
        /// Derives universal polar stereographic map projection from the specified latitude.
        /// </summary>
        /// <param name="latitude">A latitude of the projection.</param>
        /// <returns>A universal polar stereographic map projection.</returns>
        public static ProjectionParameters UpsParameters(double latitude)
        {
            double latitudeRadian = double.NaN;
            // Latitude 0 counts as north, so the equator maps to the north pole projection.
            if (latitude >= 0)
            {
                latitudeRadian = Math.PI / 2;
            }
            else
            {
                latitudeRadian = -(Math.PI / 2);
            }

            // UPS uses a scale factor of 0.994 at the pole and 2,000,000 m for both false offsets
            // in either hemisphere.
            double scaleFactor = 0.994;
            double falseNorthing = 2000000;
            double falseEasting = 2000000;

            return new ProjectionParameters(new CoordinatesGeodetic(latitudeRadian, 0, UnitOfAngle.Radian), scaleFactor, new CoordinatesTopocentric(falseNorthing, falseEasting));
        }

        /// <summary>
        /// Gets a UPS grid zone.
        /// </summary>
        /// <param name="coordinates">The coordinate.</param>
        /// <returns>The UPS grid zone description.</returns>
        public static string UpsGridZone(CoordinatesGeodetic coordinates)
        {
            // Only the signs of latitude and longitude are tested, so this works for degrees and
            // radians alike. Zero latitude counts as north and zero longitude counts as east,
            // giving "Z".
            if (coordinates.Latitude >= 0 && coordinates.Longitude >= 0)
            {
                return "Z";
            }
            else if (coordinates.Latitude >= 0 && coordinates.Longitude < 0)
            {
                return "Y";
            }
            else if (coordinates.Latitude < 0 && coordinates.Longitude >= 0)
            {
                return "B";
            }
            else
            {
                return "A";
            }
        }

        /// <summary>Area hyperbolic tangent.</summary>
        /// <param name="value">A value.</param>
        /// <returns>A hyperbolic arctangent.</returns>
        internal static double AtanH(double value)
        {
            // Defined for |value| < 1. At ±1 one logarithm becomes infinite, and beyond that
            // Math.Log returns NaN.
            return 0.5 * (Math.Log(1 + value) - Math.Log(1 - value));
        }

        /// <summary>Area hyperbolic sine.</summary>
        /// <param name="value">A value.</param>
        /// <returns>A hyperbolic arcsine.</returns>
        internal static double AsinH(double value)
        {
            // The square root term keeps the argument of the logarithm positive for any real
            // value, including negative ones.
            return Math.Log(value + Math.Sqrt(1 + Math.Pow(value, 2)));
        }

        /// <summary>Epoch in decimal years.</summary>
        /// <param name="epoch">The epoch.</param>
        /// <returns>
        /// Epoch in decimal years; integer is year, and remainder is day of year and time of day.
        /// </returns>
        internal static double DecimalYear(DateTime epoch)
        {
            ushort daysPerYear = 365;
            // The epoch is converted to UTC first, so a local DateTime can fall into a different
            // year or day than its local reading.
            DateTime timestampUtc = epoch.ToUniversalTime();
            // A leap year has 366 days, so the fraction reaches 1 only at the next year boundary.
            if (DateTime.IsLeapYear(timestampUtc.Year))
            {
                daysPerYear++;
            }

            int secondsPerYear = daysPerYear * 86400;
            // Example: 2020-07-02 12:00 UTC is day 184 of a leap year. That gives 2020 + 183 / 366
            // + 43200 / 31622400 ≈ 2020.5014.
            return timestampUtc.Year + ((double)(timestampUtc.DayOfYear - 1) / daysPerYear) + (timestampUtc.TimeOfDay.TotalSeconds / secondsPerYear);
        }

        /// <summary>
        /// Creates an oblate spheroid from a semi-major axis and a semi-minor axis.
        /// </summary>
        /// <param name="semiMajorAxis">The semi-major axis.</param>
        /// <param name="semiMinorAxis">The semi-minor axis.</param>
        /// <param name="name">The reference ellipsoid name.</param>
        /// <returns>An oblate spheroid.</returns>
        internal static OblateSpheroid OblateSpheroid(double semiMajorAxis, double semiMinorAxis, string name)
        {
            // Flattening is computed as 1 - b / a. For a = 6378137 and b = 6356752.3142 this is
            // about 0.0033528. Its inverse, a / (a - b), is passed as the second argument, like
            // the values near 298 in the predefined table.
            return new OblateSpheroid(semiMajorAxis, semiMajorAxis / (semiMajorAxis - semiMinorAxis), name);
        }
    }
}
