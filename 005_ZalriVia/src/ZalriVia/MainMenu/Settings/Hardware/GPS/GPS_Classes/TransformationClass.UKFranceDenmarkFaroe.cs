/*
 * Maps a projection name string to the constants a map projection needs, with one lookup method
 * per group of systems: National Grid and ITM, the French CC42 to CC50 zones and Lambert - 93, the
 * Danish UTM, KP2000, System 34, Alrinor and DKTM systems, and the Faroese UTM29, FK89 and FOTM
 * systems. Each method fills the same out values: central meridian, scale factor, false northing
 * and easting, ellipsoid, projection type and origin north. The two Lambert methods also fill two
 * standard parallels. The methods read and write no fields, so they can be called in any order.
 * Most angles go through ConvertDeegres_Minutstec.rad_deg_min_sec, and a few origin values are
 * written as numeric literals. Where a method assigns an out value before its switch, any case
 * that leaves that value alone keeps it.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    partial class TransformationClass
    {
        /// <summary>
        /// Returns Transverse Mercator parameters for "National Grid" and "ITM". The two cases
        /// differ only in their numbers, because neither sets the ellipsoid or the projection type.
        /// </summary>
        void GetUKProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
            out double dFalseNorthIncoming, out double dFalseEastIncoming, out ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // These two assignments are the only source of ellipsoid and type for both cases, so
            // editing either one changes both systems at once.
            dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;

            // Matching is exact and case-sensitive, so "national grid" matches no label. A null
            // string also matches no label and reaches default rather than throwing. Either way
            // the caller gets the National Grid values.
            switch (sProjectionIncoming)
            {
                case "National Grid":
                default:    //Default non used in practice, as the acrtual projection has been confired earlier.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-2.0, 0.0, 0.0);
                    dK0Incoming = 0.9996012717;
                    // In the usual Transverse Mercator formulas, the origin point maps to the
                    // false values. Here that point, at central meridian -2 and origin north 49,
                    // comes out at easting 400000 and northing -100000.
                    dFalseNorthIncoming = -100000.0;
                    dFalseEastIncoming = 400000.0;
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.0, 0.0, 0.0);
                    break;
                // ITM shares the preset ellipsoid and type with National Grid but has its own
                // value for every number. Its origin north is the only angle in this method with a
                // nonzero second argument (30).
                case "ITM":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-8.0, 0.0, 0.0);
                    dK0Incoming = 0.99982;
                    dFalseNorthIncoming = 750000.0;
                    dFalseEastIncoming = 600000.0;
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(53.0, 30.0, 0.0);
                    break;
            }
        }

        /// <summary>
        /// Ignores sProjectionIncoming and returns one fixed set of values. That set matches the
        /// CC42 case of GetFranceProjectionParams value for value. Editing CC42 there does not
        /// change this method, so the two have to be edited together to stay equal.
        /// </summary>
        void GetTestLambertConicalConformal(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
           out double dFalseNorthIncoming, out double dFalseEastIncoming, out ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid dEllipsoidIncoming,
           out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming,
           out double dSecondStandardParallellIncoming, out double dFirstStandardParallellIncoming)
        {
            // A Lambert conic with two standard parallels has no separate scale factor parameter;
            // the two parallels define the scale instead. As in the French cases, the scale factor
            // is left at 0.0.
            dK0Incoming = 0.0;
            typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
            dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(41.25, 0.0, 0.0);
            dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.75, 0.0, 0.0);
            dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0,0.0, 0.0);
            dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.0, 0.0, 0.0);
            dFalseNorthIncoming = 1200000.0;
            dFalseEastIncoming = 1700000.0;
            dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
        }

        /// <summary>
        /// Returns Lambert conical parameters for the CC zones and Lambert - 93. Only the scale
        /// factor is set before the switch, so every case must assign each of the other out values
        /// itself. C# rejects a case that misses one, because every out parameter must be assigned
        /// on every path.
        /// </summary>
        void GetFranceProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
            out double dFalseNorthIncoming, out double dFalseEastIncoming, out ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming,
                out double dSecondStandardParallellIncoming, out double dFirstStandardParallellIncoming)
        {
            // No case assigns the scale factor, so every result from this method, including
            // default, carries 0.0 for it.
            dK0Incoming = 0.0;
            switch (sProjectionIncoming)
            {
                // The CC zones follow one pattern for zone number N. The standard parallels are N
                // - 0.75 and N + 0.75, the central meridian value is N, origin north is 3 and
                // false easting is 1700000. False northing is 1200000 + (N - 42) × 1000000. For
                // CC46 that gives parallels 45.25 and 46.75, central meridian 46 and false
                // northing 1200000 + 4 × 1000000 = 5200000. Unknown names get the CC42 values.
                case "CC42":
                default:    //Default non used in practice, as the acrtual projection has been confired earlier.
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(41.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.0, 0.0, 0.0);
                    dFalseNorthIncoming = 1200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC43":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(42.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(43.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(43.0, 0.0, 0.0);
                    dFalseNorthIncoming = 2200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC44":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(43.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44.0, 0.0, 0.0);
                    dFalseNorthIncoming = 3200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC45":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(45.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(45.0, 0.0, 0.0);
                    dFalseNorthIncoming = 4200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC46":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(45.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46.0, 0.0, 0.0);
                    dFalseNorthIncoming = 5200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC47":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(47.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(47.0, 0.0, 0.0);
                    dFalseNorthIncoming = 6200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC48":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(47.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(48.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(48.0, 0.0, 0.0);
                    dFalseNorthIncoming = 7200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC49":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(48.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.0, 0.0, 0.0);
                    dFalseNorthIncoming = 8200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "CC50":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.25, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(50.75, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(50.0, 0.0, 0.0);
                    dFalseNorthIncoming = 9200000.0;
                    dFalseEastIncoming = 1700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                // Lambert - 93 departs from the CC pattern. Its parallels, 44 and 49, are 5 apart
                // instead of 1.5, and it uses false easting 700000 and false northing 6600000. Its
                // central meridian value is still the midpoint of the parallels: (44 + 49) / 2 =
                // 46.5, written as 46 and 30.
                case "Lambert - 93":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(44.0, 0.0, 0.0);
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(49.0, 0.0, 0.0);
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46.0, 30.0, 0.0);
                    dFalseNorthIncoming = 6600000.0;
                    dFalseEastIncoming = 700000.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
            };
        }

        /// <summary>
        /// Returns parameters for the Danish UTM zones and the KP2000, System 34, Alrinor and DKTM
        /// systems. Every case sets its own projection type and origin north, so only the ellipsoid
        /// can come from the values assigned before the switch.
        /// </summary>
        void GetDanishProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
            out double dFalseNorthIncoming, out double dFalseEastIncoming, out ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // UTM and KP2000 cases keep this GRS1980 preset. System 34, Alrinor and DKTM cases set
            // their own ellipsoid.
            dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = 1.0122909661567112;
            switch (sProjectionIncoming)
            { 
                // UTM central meridians follow 6 × zone - 183. Zone 32 gives 9, zone 33 gives 15
                // and zone 34 gives 21, matching the three Euref 89 cases. All three use scale
                // factor 0.9996, false easting 500000 and false northing 0. Unknown or null names
                // get the zone 32 values.
                case "Euref 89 UTM sone 32":
                default:    //Default non used in practice, as the acrtual projection has been confired earlier.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                // The KP2000 cases have the same UniversalTransverseMercator type as the UTM
                // zones, so the type alone cannot tell them apart; only the numbers differ.
                // Jylland uses central meridian 9.5 with false easting 200000, Sjælland uses 12
                // with 500000, and both use scale factor 0.99995.
                case "KP2000 Jylland":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.5, 0.0, 0.0);
                    dK0Incoming = 0.99995;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 200000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                case "KP2000 Sjælland":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12.0, 0.0, 0.0);
                    dK0Incoming = 0.99995;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                // Unlike the other two KP2000 cases, Bornholm uses a scale factor of exactly 1.0
                // and false easting 900000.
                case "KP2000 Bornholm":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 900000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                // These six labels share one body, so every System 34 and Alrinor name gets the
                // same values whatever region it names. The numbers match Euref 89 UTM sone 32
                // exactly. The differences are the TransverseMercator type and the
                // International_1924 ellipsoid.
                case "System 34 Sjælland":
                case "System 34 Jylland":
                case "System 34 Bornholm":
                case "Alrinor Bornholm 34":
                case "Alrinor Jylland 34":
                case "Alrinor Sjælland 34":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    break;
                case "Euref 89 UTM sone 33":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                case "Euref 89 UTM sone 34":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                // The DKTM zones share false northing -5000000 and raise false easting by 200000
                // per zone: 200000, 400000, 600000, 800000. Their central meridian values are 9,
                // 10, 11.75 and 15. Each case sets GRS1980 itself, so editing the preset before
                // the switch would not change any DKTM result.
                case "DKTM1":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 0.99998;
                    dFalseNorthIncoming = -5000000.0;
                    dFalseEastIncoming = 200000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "DKTM2":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10.0, 0.0, 0.0);
                    dK0Incoming = 0.99998;
                    dFalseNorthIncoming = -5000000.0;
                    dFalseEastIncoming = 400000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                case "DKTM3":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(11.75, 0.0, 0.0);
                    dK0Incoming = 0.99998;
                    dFalseNorthIncoming = -5000000.0;
                    dFalseEastIncoming = 600000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
                // DKTM4 is the only DKTM case with scale factor 1.0. Its central meridian value,
                // 15, matches KP2000 Bornholm and Euref 89 UTM sone 33.
                case "DKTM4":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = -5000000.0;
                    dFalseEastIncoming = 800000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
                    break;
            };
        }

        /// <summary>
        /// Returns parameters for UTM29, FK89, a test variant of FK89 and FOTM. The two FK89 cases
        /// use LambertConicalOneCenterLineWestOrientated, a type no other method here returns. Both
        /// FK89 cases replace the GRS1980 preset with their own ellipsoid, while UTM29 and FOTM
        /// keep it.
        /// </summary>
        void GetFaroeIslandsProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
            out double dFalseNorthIncoming, out double dFalseEastIncoming, out ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980;
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = 1.0122909661567112;
            switch (sProjectionIncoming)
            {
                // By the UTM rule 6 × zone - 183, zone 29 gives 6 × 29 - 183 = -9, which is the
                // central meridian value here. Unknown or null names also get these values.
                case "UTM29":
                default:    //Default non used in practice, as the acrtual projection has been confired earlier.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-9.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
                // FK89 has false northing and easting with three decimals, the only false values
                // in this file that are not whole numbers.
                case "FK89":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConicalOneCenterLineWestOrientated;
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-9.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 699920.349;
                    dFalseEastIncoming = 699705.574;
                    // This origin north is a literal rather than a rad_deg_min_sec call. An edit
                    // must give it directly in the unit that method returns for the other angles.
                    dOriginNorthIncoming = 1.0821041362364843;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    break;
                // Same projection type as FK89, but with a separate set of numbers and the
                // Clarke1866 ellipsoid. Only the exact name s_TestFK89 selects it. Its origin
                // north is also a literal, so the same unit rule applies.
                case "s_TestFK89":
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConicalOneCenterLineWestOrientated;
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-77.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 150000.0;
                    dFalseEastIncoming = 250000.0;
                    dOriginNorthIncoming = 0.3141592653589793;
                    dEllipsoidIncoming = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Clarke1866;
                    break;
                // FOTM keeps the GRS1980 preset ellipsoid. Like the DKTM zones, it pairs a
                // negative false northing (-6000000) with a small false easting (200000).
                case "FOTM":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(-7.0, 0.0, 0.0);
                    dK0Incoming = 0.999997;
                    dFalseNorthIncoming = -6000000.0;
                    dFalseEastIncoming = 200000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    break;
            };
        }
    }
}
