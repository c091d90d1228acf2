/*
 * Looks up projection parameters for a named coordinate system by switching on the name string,
 * and hands them back through out parameters. The Australian method covers the GDA94 / MGA zones
 * 48 to 58. The US method covers three NAD83 Florida zones. Both send the test names to the helper
 * methods for test projections. Angles come back in radians, either built by
 * ConvertDeegres_Minutstec.rad_deg_min_sec or written as literal radian values. The US method also
 * writes the class field dOriginLatitude directly, so a caller reads the origin latitude from that
 * field after the call, not from an out parameter.
 */
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    /// <summary>
    /// Indeholder transformationsparametere, der afhænger af
    /// valgt projekt. 
    /// </summary>
    internal partial class TransformationClass
    {
        /// <summary>
        /// Fills every projection output for one Australian zone name. All MGA zones here share the
        /// GRS1980 ellipsoid, transverse Mercator, a scale factor of 0.9996, a false east of 500000
        /// and a false north of 10000000. Only the central meridian changes from zone to zone.
        /// </summary>
        private void GetAustralianProjectionParams(
            string sProjectionIncoming, out double dCentralMeridianIncoming,
            out double dK0Incoming, out double dFalseNorthIncoming,
            out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming,
            out double dOriginNorthIncoming)
        {
            // These assignments come before the switch, so the ellipsoid, projection type and
            // origin north hold a value whatever branch runs. The zone branches then set the same
            // values again.
            dEllipsoidIncoming = Ellipsoid.GRS1980; //Global Reference System
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = 0;
            switch (sProjectionIncoming)
            {
                // The default label shares this branch. An unrecognised name, or a null string,
                // therefore gets zone 48 parameters and raises no error.
                case "GDA94 / MGA zone 48":
                default:

                    // Each zone's meridian is 6 degrees east of the one before, following 6 × zone
                    // − 183. For zone 48, 288 − 183 = 105; for zone 58, 348 − 183 = 165. The
                    // degrees are passed with zero minutes and seconds, and the result is in
                    // radians.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        105, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000; //Bestemmes oppe fra i AustralianMapping.cs
                    // A false east of 500000 puts the central meridian at easting 500000. Points
                    // west of it then still get positive eastings.
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 49":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        111, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 50":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        117, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 51":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        123, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 52":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        129, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 53":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        135, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 54":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        141, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 55":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        147, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 56":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        153, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 57":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        159, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                case "GDA94 / MGA zone 58":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        165, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 10000000;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;

                #region TEST
                // This name is accepted by both the Australian and the US method. Here the helper
                // supplies every output, including the values already set before the switch.
                case "Test_TransverseMercator":
                    TestTransverseMercator(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming,
                        out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming,
                        out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Returns a fixed transverse Mercator test setup on GRS1980: central meridian 15 degrees,
        /// scale factor 0.9996 and false east 500000. The name argument is not read.
        /// </summary>
        private void TestTransverseMercator(string sProjectionIncoming,
            out double dCentralMeridianIncoming,
            out double dK0Incoming, out double dFalseNorthIncoming,
            out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming,
            out double dOriginNorthIncoming)
        {
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dEllipsoidIncoming = Ellipsoid.GRS1980;
            dOriginNorthIncoming = 0;
            dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        15, 0, 0);
            dK0Incoming = 0.9996;
            // The false north is 0 here, unlike the 10000000 of the MGA zones. Test northings
            // therefore are not shifted.
            dFalseNorthIncoming = 0;
            dFalseEastIncoming = 500000;
        }

        /// <summary>
        /// Fills the projection outputs for a Florida zone name, and adds two standard parallels
        /// for Lambert conic zones. Each branch also stores an origin latitude in the field
        /// dOriginLatitude, so that field is shared state which later code in the class reads.
        /// </summary>
        private void GetUSAProjectionParams(string sProjectionIncoming, 
            out double dCentralMeridianIncoming, 
            out double dK0Incoming, out double dFalseNorthIncoming, 
            out double dFalseEastIncoming, out Ellipsoid dEllipsoidIncoming, 
            out TYpeOfProjection typeOfProjectionIncoming,
            out double dOriginNorthIncoming,
            out double dSecondStandardParallellIncoming, 
            out double dFirstStandardParallellIncoming)
        {
            dEllipsoidIncoming = Ellipsoid.GRS1980; //Global Reference System.
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = 1.0122909661567112;
            switch (sProjectionIncoming)
            {
                //US
                case "NAD83 / Florida North":
                // Florida North and any unrecognised or null name end up here. This is the only
                // branch that switches the projection type to Lambert conic.
                default:
                    // The Lambert setup sets the scale factor to 0. The two standard parallels
                    // below are the inputs that vary instead.
                    typeOfProjectionIncoming = TYpeOfProjection.LambertConical;
                    dK0Incoming = 0;
                    dFirstStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        30.75, 0, 0);
                    // 29.58333333333333 degrees is 29 degrees 35 minutes, written as decimal
                    // degrees with zero minutes and seconds.
                    dSecondStandardParallellIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        29.58333333333333, 0, 0);
                    // This writes the class field and not an out parameter. Callers see the value
                    // only through the instance after this method returns.
                    dOriginLatitude = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        29, 0, 0);

                    dOriginNorthIncoming = 0;

                    // Western longitudes are negative. The −84.5 degrees is passed as a fractional
                    // degree value.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(
                        -84.5, 0, 0);
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 600000;
                    dEllipsoidIncoming = Ellipsoid.GRS1980; //Global Reference System.
                    break;

                // Florida West and Florida East are transverse Mercator with hard-coded radian
                // constants. The trailing comments give those constants in degrees.
                case "NAD83 / Florida West":
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dEllipsoidIncoming = Ellipsoid.GRS1980; //Global Reference System.
                    dOriginLatitude = 0.42469678465195343; //24.3333329999952309°
                    dOriginNorthIncoming = 0;
                    dCentralMeridianIncoming = -1.4311699866353502; //-82.0° //IMPORTANT.
                    // 0.999941176470588 equals 1 − 1/17000 (1/17000 ≈ 0.0000588235).
                    dK0Incoming = 0.999941176470588;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 200000;
                 
                    // A transverse Mercator zone has no standard parallels. They are set to 0
                    // because C# requires every out parameter to be assigned before the method
                    // returns.
                    dFirstStandardParallellIncoming = 0;
                    dSecondStandardParallellIncoming = 0;
                    break;
                case "NAD83 / Florida East":
         
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dEllipsoidIncoming = Ellipsoid.GRS1980; 
                    dOriginLatitude = 0.42469678465195343;
                    dOriginNorthIncoming = 0;
                    // Florida East differs from Florida West only in the central meridian: −81
                    // degrees against −82 degrees, which is 1.413716694115407 radians against
                    // 1.4311699866353502.
                    dCentralMeridianIncoming = -1.413716694115407; //-81.0° //IMPORTANT
                    dK0Incoming = 0.999941176470588;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 200000;
                    dFirstStandardParallellIncoming = 0;
                    dSecondStandardParallellIncoming = 0;
                    break;

                #region TEST
                case "Test_TransverseMercator":
                    // TestTransverseMercator has no outputs for the standard parallels, so this
                    // branch zeroes them itself. This branch and the Lambert test branch assign no
                    // value to dOriginLatitude, so the field keeps whatever an earlier call
                    // stored.
                    dFirstStandardParallellIncoming = 0;
                    dSecondStandardParallellIncoming = 0;
                    TestTransverseMercator(sProjectionIncoming, out dCentralMeridianIncoming,
                        out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, 
                        out dEllipsoidIncoming, out typeOfProjectionIncoming, 
                        out dOriginNorthIncoming);
                    break;

                case "Test_LambertConical":
                    // The helper receives every out parameter, the two standard parallels
                    // included, so all the values for a Lambert conic test come from it.
                    GetTestLambertConicalConformal(
                        sProjectionIncoming, out dCentralMeridianIncoming, 
                        out dK0Incoming, out dFalseNorthIncoming,
                        out dFalseEastIncoming, out dEllipsoidIncoming, 
                        out typeOfProjectionIncoming, out dOriginNorthIncoming,
                        out dSecondStandardParallellIncoming, 
                        out dFirstStandardParallellIncoming);
                    break;
                #endregion
                    
            }
        }
    }
}
