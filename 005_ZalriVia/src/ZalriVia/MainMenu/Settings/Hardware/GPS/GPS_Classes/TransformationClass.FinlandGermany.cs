/*
 * Maps a projection name for Finland or Germany to the constants a Transverse Mercator conversion
 * takes: central meridian, scale factor, false northing and easting, ellipsoid, projection kind
 * and origin northing. Each of the two methods is a pure lookup. It switches on the exact name
 * string, fills all seven out parameters from constants and returns without touching any shared
 * state. Every central meridian comes from ConvertDeegres_Minutstec.rad_deg_min_sec, called with
 * whole degrees and zero minutes and seconds. A name that matches no case falls through to a
 * default zone instead of failing.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

    internal partial class TransformationClass
    {
        /// <summary>
        /// Finnish lookup with eighteen named cases. Four KKJ keys use the International 1924
        /// ellipsoid and a false easting numbered by zone. Thirteen ETRS-GK keys, 19 to 31, use
        /// GRS1980 with a 500000 m easting. One Euref key uses GRS1980 with scale 0.9996. Every
        /// other case uses scale 1.0, and all cases return zero false northing and zero origin
        /// northing.
        /// </summary>
        private void GetFinlandProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // C# requires every out parameter to be assigned on every path before the method
            // returns. No case below sets this one, so this single assignment is what lets all the
            // returns compile. If it is removed, each case needs its own assignment.
            dOriginNorthIncoming = 0.0;
            string key = sProjectionIncoming;
            // A string switch compares with ordinal, case-sensitive equality. A key such as
            // "kkj2", or one with trailing spaces, matches no case and ends in the default branch.
            // A null key also goes to default instead of throwing.
            switch (key)
            {
                // The KKJ constants follow one rule: meridian = 18 + 3 × zone degrees, and false
                // easting = zone × 1000000 + 500000 m. For KKJ2 this gives 18 + 6 = 24 degrees and
                // 2 × 1000000 + 500000 = 2500000, the values set here. A new zone must keep both
                // parts in step.
                case "KKJ2":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 2500000.0;
                    dEllipsoidIncoming = Ellipsoid.International_1924;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "KKJ3":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 3500000.0;
                    dEllipsoidIncoming = Ellipsoid.International_1924;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "KKJ4":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 4500000.0;
                    dEllipsoidIncoming = Ellipsoid.International_1924;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // Unlike the other Finnish keys, this one uses scale 0.9996 and a plain 500000 m
                // easting on GRS1980. These are the UTM constants for the zone whose meridian is 6
                // × 35 − 183 = 27 degrees. It still reports TransverseMercator, not
                // UniversalTransverseMercator, so code that branches on the projection kind treats
                // it as a plain Transverse Mercator case.
                case "Euref":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // The ETRS-GK keys share scale 1.0, false easting 500000 m and GRS1980. Only the
                // meridian changes, and it equals the number in the key: ETRS-GK19 gives 19
                // degrees and ETRS-GK31 gives 31 degrees. Because the easting carries no zone
                // prefix, eastings from two of these zones cannot be told apart by their value
                // alone.
                case "ETRS-GK19":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK20":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(20.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK21":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK22":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(22.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK23":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(23.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // ETRS-GK24 shares its 24 degree meridian with KKJ2 but differs in ellipsoid and
                // false easting, 500000 against 2500000. The same ground point therefore gets
                // eastings roughly 2000000 m apart under the two keys.
                case "ETRS-GK24":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK25":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(25.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK26":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(26.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // ETRS-GK27 and Euref share the 27 degree meridian, GRS1980 and the 500000 m
                // easting, and differ only in scale factor: 1.0 here against 0.9996. At a distance
                // d from the meridian, their eastings differ by about 0.0004 × d, so 40 m at 100
                // km.
                case "ETRS-GK27":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK28":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(28.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK29":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(29.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK30":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "ETRS-GK31":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(31.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // KKJ1 is stacked with default, so an unknown, misspelled or null name gets zone 1
                // parameters (21 degrees, 1500000 m, International 1924) instead of an error.
                // Callers cannot tell a real KKJ1 request from a fallback. The values fit the zone
                // rule: 18 + 3 × 1 = 21 and 1 × 1000000 + 500000 = 1500000.
                case "KKJ1":
                default:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 1500000.0;
                    dEllipsoidIncoming = Ellipsoid.International_1924;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;
            }
        }

        /// <summary>
        /// German lookup. GK keys with the Sapos and Ascos prefixes, zones 2 to 5, use scale 1.0 on
        /// Bessel, or on Krassowsky where the key ends in Krassowsky. UTM keys for zones 31 to 33
        /// use scale 0.9996, with GRS1980 for the Euref 89 names and WGS84 for the Axio-Net names.
        /// False northing and origin northing are zero in every case.
        /// </summary>
        private void GetGermanProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // As in the Finnish lookup, this satisfies the out-parameter rule. The GK cases rely
            // on it. The UTM cases assign the same zero again, so their result is unchanged.
            dOriginNorthIncoming = 0.0;
            string key = sProjectionIncoming;
            // The matching is exact and case-sensitive here too. A null key, or a Finnish key
            // passed to this method by mistake, lands in the Sapos GK2 default.
            switch (key)
            {
                // The GK constants follow meridian = 3 × zone degrees and false easting = zone ×
                // 1000000 + 500000 m, so Sapos GK3 gives 9 degrees and 3500000. Sapos and Ascos
                // keys with the same zone and ellipsoid return identical values, so the prefix
                // changes nothing in this method.
                case "Sapos GK3":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 3500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Sapos GK4":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 4500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Sapos GK5":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 5500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Ascos GK2":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(6.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 2500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Ascos GK3":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 3500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Ascos GK4":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 4500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Ascos GK5":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 5500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // For the UTM keys, meridian = 6 × zone − 183 degrees and false easting = zone ×
                // 1000000 + 500000 m, which writes the zone number in front of the usual 500000.
                // For zone 31 that is 6 × 31 − 183 = 3 degrees and 31500000. Only the UTM-named
                // German cases report UniversalTransverseMercator.
                case "Euref 89 s31":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 31500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    return;

                // Same constants as Euref 89 s31 except the ellipsoid, WGS84 instead of GRS1980.
                // The two ellipsoids differ only slightly, so results are nearly equal, but the
                // value passed on is different.
                case "Utm 31 Axio-Net":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 31500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.WGS84;
                    return;

                // The Kurz variants drop the zone prefix from the false easting, using 500000
                // instead of 31500000. Every other constant matches Utm 31 Axio-Net, so the same
                // point gets an easting exactly 31000000 m smaller, and the coordinate no longer
                // encodes the zone.
                case "Kurz Utm 31 Axio-Net":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(3.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.WGS84;
                    return;

                case "Euref 89 s32":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 32500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    return;

                case "Utm 32 Axio-Net":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 32500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.WGS84;
                    return;

                // Short form of zone 32: meridian 9 degrees (6 × 32 − 183), WGS84, and 500000
                // instead of the 32500000 used by Utm 32 Axio-Net.
                case "Kurz Utm 32 Axio-Net":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.WGS84;
                    return;

                case "Euref 89 s33":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 33500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.GRS1980;
                    return;

                case "Utm 33 Axio-Net":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 33500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.WGS84;
                    return;

                // Short form of zone 33: meridian 15 degrees (6 × 33 − 183), WGS84, and 500000
                // instead of 33500000.
                case "Kurz Utm 33 Axio-Net":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 500000.0;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0.0;
                    dEllipsoidIncoming = Ellipsoid.WGS84;
                    return;

                // The Krassowsky keys repeat the GK3 to GK5 meridians and eastings but swap Bessel
                // for Krassowsky. There is no Krassowsky entry for zone 2, so a name like that
                // falls to the Bessel default below.
                case "Ascos GK3 Krassowsky":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 3500000.0;
                    dEllipsoidIncoming = Ellipsoid.Krassowsky;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Ascos GK4 Krassowsky":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 4500000.0;
                    dEllipsoidIncoming = Ellipsoid.Krassowsky;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Ascos GK5 Krassowsky":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 5500000.0;
                    dEllipsoidIncoming = Ellipsoid.Krassowsky;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Sapos GK3 Krassowsky":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 3500000.0;
                    dEllipsoidIncoming = Ellipsoid.Krassowsky;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Sapos GK4 Krassowsky":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 4500000.0;
                    dEllipsoidIncoming = Ellipsoid.Krassowsky;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                case "Sapos GK5 Krassowsky":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 5500000.0;
                    dEllipsoidIncoming = Ellipsoid.Krassowsky;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;

                // Sapos GK2 doubles as the fallback, giving zone 2 on Bessel: 6 degrees (3 × 2)
                // and 2500000 m (2 × 1000000 + 500000). Its output equals the Ascos GK2 case, so a
                // misspelled name yields plausible values with no sign that it was not matched.
                case "Sapos GK2":
                default:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(6.0, 0.0, 0.0);
                    dK0Incoming = 1.0;
                    dFalseNorthIncoming = 0.0;
                    dFalseEastIncoming = 2500000.0;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    return;
            }
        }
    }
}
