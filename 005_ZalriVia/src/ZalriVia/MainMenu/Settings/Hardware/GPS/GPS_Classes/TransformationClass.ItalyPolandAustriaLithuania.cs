/*
 * Translates a projection name string into the numeric settings of one projection: central
 * meridian, scale factor k0, false north and east, ellipsoid, projection type and origin values,
 * all handed back through out parameters. There are four lookups, one per country group in the
 * method names. Each is a switch on the exact name, with a default branch that returns one of the
 * listed sets instead of failing. None of the methods reads or writes fields of the partial class,
 * so they share no state and may be called in any order or repeatedly. Angles are passed to
 * ConvertDeegres_Minutstec.rad_deg_min_sec as degree, minute and second parts, and the caller
 * receives whatever that conversion returns.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using System.Windows.Forms;
using ClassDefinitions;
using HelpingObjects;
using ZalriViaIOMethods;
using System.Data.Common;
using ZalriVia.MainMenu.SettingsRelated;
using ZalriVia.GuiResources;
using ZalriVia.PredefinedLocalisations;
using ZalriVia.MainMenu.AutomaticFileDownload;
using ZalriVia.AdvancedFileOperations;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    internal partial class TransformationClass
    {
        /// <summary>
        /// Only the central meridian and false east differ between the two named cases: 9 with
        /// 1,500,000, and 15 with 2,520,000. Scale 0.9996 and false north 0 are common to both. An
        /// unknown, misspelled or null name falls to default and gets the "ITALIA-Fuso Ovest"
        /// values, so a bad name yields a valid-looking parameter set rather than an error.
        /// </summary>
        private void GetItalianProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // Projection type, ellipsoid and origin are fixed before the switch, so every branch
            // shares Transverse Mercator on International_1924 with an origin north of 0. A new
            // case that needs other values must overwrite them inside its own branch.
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dEllipsoidIncoming = Ellipsoid.International_1924;
            dOriginNorthIncoming = 0;
            // C# compares strings ordinally in a switch, so "italia-fuso ovest" or a name with a
            // trailing space matches no case. A null string goes to default without throwing.
            switch (sProjectionIncoming)
            {
                case "ITALIA-Fuso Ovest":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                        dK0Incoming = 0.9996;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 1500000;
                        break;
                    }
                case "ITALIA-Fuso Est":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                        dK0Incoming = 0.9996;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 2520000;
                        break;
                    }
                // Repeats the "ITALIA-Fuso Ovest" values; if that case changes, this copy must
                // change too or the fallback will no longer equal it.
                default:
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                        dK0Incoming = 0.9996;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 1500000;
                        break;
                    }
            }
        }
        /// <summary>
        /// Unlike the other lookups, this one sets nothing before the switch, so each branch
        /// assigns all eight out parameters. The compiler's definite-assignment rule rejects any
        /// new branch that forgets one. It is also the only lookup that returns separate origin
        /// latitude and longitude instead of a single origin north value, so its callers use a
        /// different signature.
        /// </summary>
        private void GetPolishProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
                out double dFalseNorthIncoming, out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming,
                out TYpeOfProjection typeOfProjectionIncoming, out double dOriginLatitudeIncoming, out double dOriginLongitudeIncoming)
        {
            switch (sProjectionIncoming)
            {
                // The "2000-" cases share scale 0.999923 and WGS84 and differ only in meridian and
                // false east. False east grows by 1,000,000 for each 3 degrees of meridian: 15
                // gives 5,500,000, 18 gives 6,500,000, and so on up to 27 giving 9,500,000. Origin
                // latitude and longitude are plain 0 here.
                case "2000-5.15":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                        dK0Incoming = 0.999923;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 5500000;
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "2000-6.18":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 0, 0);
                        dK0Incoming = 0.999923;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 6500000;
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "2000-7.21":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 0.999923;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 7500000;
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "2000-8.24":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
                        dK0Incoming = 0.999923;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 8500000;
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "2000-8.27":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
                        dK0Incoming = 0.999923;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 9500000;
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                // The "42_3-" cases follow the same meridian-to-false-east steps as the "2000-"
                // group, from 15 with 5,500,000 through 27 with 9,500,000, but use scale factor 1
                // and the Krassowsky ellipsoid.
                case "42_3-15":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 5500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "42_3-18":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 6500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "42_3-21":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 7500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "42_3-24":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 8500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "42_3-27":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 9500000;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
                // The "42_6-" cases step 6 degrees of meridian per 1,000,000 of false east: 15
                // gives 3,500,000, 21 gives 4,500,000 and 27 gives 5,500,000. So the same meridian
                // maps to a different false east than in the "42_3-" group; meridian 15, for
                // example, gives 3,500,000 here and 5,500,000 there.
                case "42_6-15":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 3500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "42_6-21":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 4500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                case "42_6-27":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 5500000;
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
                // The "65-1" to "65-4" cases use doubleStereographic. Together with "GUGIK80",
                // they are the only cases with non-zero origin latitude and longitude. Each has
                // its own origin and its own false north and east pair, and all share scale 0.9998
                // and Krassowsky. The central meridian is still assigned 21 in each, as every out
                // parameter must be.
                case "65-1":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 0.9998;
                        dFalseNorthIncoming = 5467000;
                        dFalseEastIncoming = 4637000;
                        // Origin angles keep their minute and second parts, here 50 degrees 37
                        // minutes 30 seconds and 21 degrees 5 minutes, and go through the same
                        // conversion as the meridian.
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(50, 37, 30);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 5, 0);
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
                        break;
                    }
                case "65-2":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 0.9998;
                        dFalseNorthIncoming = 5806000;
                        dFalseEastIncoming = 4603000;
                        // The seconds part is written 07; a leading zero does not make an octal
                        // literal in C#, so this is simply 7 seconds.
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(53, 0, 07);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 30, 10);
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
                        break;
                    }
                case "65-3":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 0.9998;
                        dFalseNorthIncoming = 5999000;
                        dFalseEastIncoming = 3501000;
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(53, 35, 0);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(17, 0, 30);
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
                        break;
                    }
                case "65-4":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                        dK0Incoming = 0.9998;
                        dFalseNorthIncoming = 5627000;
                        dFalseEastIncoming = 3703000;
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(51, 40, 15);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16, 40, 20);
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
                        break;
                    }
                case "65-5":
                    {
                        // Here the central meridian carries minutes and seconds, 18 degrees 57
                        // minutes 30 seconds, and the scale is 0.999983. The projection stays
                        // Transverse Mercator, with the origin passed through the conversion as 0,
                        // 0, 0.
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 57, 30);
                        dK0Incoming = 0.999983;
                        // A negative false north is returned as is, so callers cannot assume these
                        // offsets are non-negative; "92" does the same with -5,300,000.
                        dFalseNorthIncoming = -4700000;
                        dFalseEastIncoming = 237000;
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
                case "92":
                    {
                        // Transverse Mercator on WGS84 with meridian 19, scale 0.9993 and false
                        // east 500,000, plus the negative false north noted for "65-5".
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 0, 0);
                        dK0Incoming = 0.9993;
                        dFalseNorthIncoming = -5300000;
                        dFalseEastIncoming = 500000;
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(0, 0, 0);
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;

                        break;
                    }
                case "GUGIK80":
                    {
                        // Double stereographic on Krassowsky, with its origin at 52 degrees 10
                        // minutes latitude and 19 degrees 10 minutes longitude. False north and
                        // east are both 500,000, and the scale factor is written to ten decimal
                        // places.
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 0, 0);
                        dK0Incoming = 0.9997142857;
                        dFalseNorthIncoming = 500000;
                        dFalseEastIncoming = 500000;
                        dOriginLatitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(52, 10, 0);
                        dOriginLongitudeIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 10, 0);
                        dEllipsoidIncoming = Ellipsoid.Krassowsky;
                        typeOfProjectionIncoming = TYpeOfProjection.doubleStereographic;
                        break;
                    }
                // Repeats the "2000-5.15" set, so an unmatched name, including null, is treated as
                // that zone without any warning; keep the two in step.
                default:
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                        dK0Incoming = 0.999923;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 5500000;
                        dEllipsoidIncoming = Ellipsoid.WGS84;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        dOriginLatitudeIncoming = 0;
                        dOriginLongitudeIncoming = 0;
                        break;
                    }
            }
        }

        /// <summary>
        /// Every zone gets scale 1, zero false north and east, and the Bessel ellipsoid; only the
        /// meridian changes, stepping 3 degrees from 10.333 to 16.333. An unknown name gets the
        /// West Zone values from default.
        /// </summary>
        private void GetAustrianProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
                out double dFalseNorthIncoming, out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming,
                out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // Origin north is set once before the switch, since no branch uses another value.
            dOriginNorthIncoming = 0;
            switch (sProjectionIncoming)
            {
                case "MGI West Zone":
                    {
                        // The meridian is passed as fractional degrees with zero minutes and
                        // seconds. The literal 10.3333333333333 is 10 degrees 20 minutes cut to
                        // thirteen decimals, so it differs from an exact 20 minutes by less than
                        // 0.0000000000001 degree; the other zones are cut the same way.
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10.3333333333333, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 0;
                        dEllipsoidIncoming = Ellipsoid.Bessel;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
                case "MGI Central Zone":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13.3333333333333, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 0;
                        dEllipsoidIncoming = Ellipsoid.Bessel;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
                case "MGI East Zone":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16.3333333333333, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 0;
                        dEllipsoidIncoming = Ellipsoid.Bessel;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
                // Same values as "MGI West Zone"; if either changes, the other must be changed
                // with it.
                default:
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10.3333333333333, 0, 0);
                        dK0Incoming = 1;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 0;
                        dEllipsoidIncoming = Ellipsoid.Bessel;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
            }
        }
        /// <summary>
        /// The "LKS94" case and default carry identical values, so every input, known name or not,
        /// gets meridian 24, scale 0.9998, false east 500,000 and GRS1980. The switch only starts
        /// to matter once a second name with different values is added.
        /// </summary>
        private void GetLithuanianProjectionParams(string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
                out double dFalseNorthIncoming, out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming,
                out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // Origin north is 0 for every input to this lookup.
            dOriginNorthIncoming = 0;
            switch (sProjectionIncoming)
            {
                case "LKS94":
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
                        dK0Incoming = 0.9998;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 500000;
                        dEllipsoidIncoming = Ellipsoid.GRS1980;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
                default:
                    {
                        dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 0, 0);
                        dK0Incoming = 0.9998;
                        dFalseNorthIncoming = 0;
                        dFalseEastIncoming = 500000;
                        dEllipsoidIncoming = Ellipsoid.GRS1980;
                        typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                        break;
                    }
            }
        }
    }


}
