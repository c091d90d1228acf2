/*
 * Holds the Norway, Switzerland, geoid and Helmert steps of TransformationClass. Two lookups turn
 * a projection name into the full set of projection parameters: ellipsoid, projection type,
 * origin, scale, false offsets and oblique angles. Other methods project latitude/longitude with
 * Project, or invert north/east through the redfearn or transverseMercator objects chosen by the
 * typeOfProjection field. GetGeoidHeight lowers the height by a grid-interpolated geoid value and
 * loads the grids only when a lookup misses. The two Helmert methods convert geographic to
 * cartesian, apply the shift, then convert back.
 */
using System;
using IxraVo.Vector;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections;
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    partial class TransformationClass
    {
        /// <summary>
        /// Maps a Norwegian projection name to its parameters; angles are in radians, as produced
        /// by rad_deg_min_sec. Every out parameter must be assigned on every path, so the values
        /// common to most cases are set before the switch and each case sets the rest. An unknown
        /// name falls back to the same values as "Euref 89 UTM sone 32".
        /// </summary>
        void GetNorwegianProjectionParams(String sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming,
            out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dAzimuthAtProjectionCentre, out double dAngleFromRectifiedSkewGrid)
        {
            // Only "Gardermoen lokal" overrides these two, so every other case returns zero for
            // both angles.
            dAngleFromRectifiedSkewGrid =
            dAzimuthAtProjectionCentre = 0;
            // These three defaults stay in force for every NTM zone, because those cases set only
            // the meridian, scale and false offsets.
            dEllipsoidIncoming=Ellipsoid.GRS1980;
            typeOfProjectionIncoming= TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = 1.0122909661567112;
            switch (sProjectionIncoming)
            {
                // A local system on the modified Bessel ellipsoid. Unlike the other cases, the
                // central meridian is given directly as a radian value rather than built from
                // degrees, minutes and seconds.
                case "Oslo lokal":
                    typeOfProjectionIncoming= TYpeOfProjection.TransverseMercator;
                    dEllipsoidIncoming=Ellipsoid.Mod_Bessel;
                    dOriginNorthIncoming = 1.0122909661567112;
                    dCentralMeridianIncoming = 0.18715020124914508; //perfectly OK
                    dK0Incoming = 1;
                    // A negative false northing subtracts a fixed amount from the projected
                    // northing. The origin latitude value itself comes from the assignment above
                    // the switch.
                    dFalseNorthIncoming = -213066.66999999998;
                    dFalseEastIncoming = 270.02; //perfectly OK
                    break;
                case "NGO akse 3":
                    typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
                    dEllipsoidIncoming = Ellipsoid.Mod_Bessel;
                    // Origin latitude is zero here. The large negative false northing then sets
                    // the northing zero point.
                    dOriginNorthIncoming = 0;
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10, 43, 22.5); //perfectly OK
                    dK0Incoming = 1;
                    dFalseNorthIncoming = -6.430707919e+006;
                    dFalseEastIncoming = 0;
                    break;
                case "Gardermoen lokal":

                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(11, 4, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = -222468.874;
                    dFalseEastIncoming = 67451.619;
                    // This is the only Norwegian case using the oblique (Hotine variant A)
                    // projection, so it is the only one that also sets an azimuth and a skew-grid
                    // angle.
                    typeOfProjectionIncoming= TYpeOfProjection.HotineObliqueMercatorVariantA;
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(58, 0, 0);//perfectly OK
                    // The azimuth is negated, giving -(16°0'26.244") in radians. Its sign decides
                    // the direction in which the oblique axis is rotated.
                    dAzimuthAtProjectionCentre = - ConvertDeegres_Minutstec.rad_deg_min_sec(16, 0, 26.244);
                    dEllipsoidIncoming = Ellipsoid.Mod_Bessel;
                    // This equals π/2, the same value the Swiss oblique cases write as Math.PI /
                    // 2.
                    dAngleFromRectifiedSkewGrid = 1.5707963267948966;
                    break;
                // The UTM zones 32 to 36 share scale 0.9996, false easting 500000 and origin zero.
                // Each zone's central meridian lies 6° east of the previous one: zone 32 is at 9°,
                // zone 33 at 15°, and so on up to 33° for zone 36.
                case "Euref 89 UTM sone 32":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case "Euref 89 UTM sone 33":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case "Euref 89 UTM sone 34":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case "Euref 89 UTM sone 35":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                case "Euref 89 UTM sone 36":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(33, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
                // The NTM zones use scale 1, false northing 1000000 and false easting 100000. The
                // central meridian is the zone number plus half a degree, so "sone 10" gives
                // 10°30'. The ellipsoid, projection type and origin keep the defaults from before
                // the switch.
                case "Euref 89 NTM sone 5":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(5, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 6":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(6, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 7":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(7, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 8":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(8, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 9":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 10":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(10, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 11":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(11, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 12":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 13":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 14":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(14, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 15":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 16":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 17":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(17, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 18":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 19":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(19, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 20":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(20, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 21":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 22":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(22, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 23":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(23, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 24":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(24, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 25":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(25, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 26":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(26, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 27":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(27, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 28":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(28, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 29":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(29, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                case "Euref 89 NTM sone 30":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(30, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1000000;
                    dFalseEastIncoming = 100000;
                    break;
                // Any name not listed, including null or an empty string, gets UTM zone 32
                // parameters. No error is raised.
                default:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming=0;
                    break;
            }
        }

        /// <summary>
        /// Same contract as the Norwegian lookup, but for Swiss names. Unknown names also fall back
        /// to UTM zone 32 values.
        /// </summary>
        void GetSwissProjectionParams(String sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming, out double dFalseNorthIncoming, out double dFalseEastIncoming,
            out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming, out double dAzimuthAtProjectionCentre, out double dAngleFromRectifiedSkewGrid)
        {
            // Defaults set before the switch so that every out parameter is definitely assigned.
            // The UTM and default cases overwrite only the projection type and origin.
            dEllipsoidIncoming = Ellipsoid.GRS1980;
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dOriginNorthIncoming = 1.0122909661567112;
            dAzimuthAtProjectionCentre = 0;
            dAngleFromRectifiedSkewGrid = 0;
            switch (sProjectionIncoming)
            {
                case "Euref 89 s32":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming=0;
                    break;
                case "Euref 89 s33":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming= TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming=0;
                    break;
                // LV03 and LV95 share the Bessel ellipsoid, origin, meridian and angles. They
                // differ only in the false offsets: LV95 adds 1000000 to northing and 2000000 to
                // easting.
                case "CH1903/LV03":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(7, 26, 22.5);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 200000;
                    dFalseEastIncoming = 600000;
                    // This is a Swiss-specific oblique projection type. The π/2 azimuth and skew
                    // angle are passed on to it unchanged.
                    typeOfProjectionIncoming = TYpeOfProjection.HotineObliqueMercatorSwitzerland;
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46, 57, 8.66);
                    dAzimuthAtProjectionCentre = Math.PI / 2;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    dAngleFromRectifiedSkewGrid = Math.PI / 2;
                    break;
                case "CH1903+ LV95":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(7, 26, 22.5);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 1200000;
                    dFalseEastIncoming = 2600000;
                    typeOfProjectionIncoming = TYpeOfProjection.HotineObliqueMercatorSwitzerland;
                    dOriginNorthIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(46, 57, 8.66);
                    dAzimuthAtProjectionCentre = Math.PI / 2;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    dAngleFromRectifiedSkewGrid = Math.PI / 2;
                    break;
                default:
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(9, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    typeOfProjectionIncoming = TYpeOfProjection.UniversalTransverseMercator;
                    dOriginNorthIncoming = 0;
                    break;
            }
        }

        /// <summary>
        /// Projects a geographic point through Project and returns its result. The stored dToReturn
        /// field is overwritten on each call, so the returned vector refers to that shared field
        /// value.
        /// </summary>
        internal dVector3 GetXYZFromLatLongEllips(double dLatitudeIncoming, double dLongitudeIncoming,
            double dHeightIncoming)
        {
            dToReturn.Z = dHeightIncoming;
            dToReturn=Project(dLatitudeIncoming,dLongitudeIncoming,dHeightIncoming);
            return dToReturn;
        }

        /// <summary>
        /// Inverts projected north/east to latitude/longitude for the two transverse Mercator
        /// types. Any other projection type, including the oblique ones, returns zero for both
        /// outputs. The helpers take their out arguments in longitude, latitude order.
        /// </summary>
        internal void GetLatLongFromNorthEast(double north, double east, out double latitude, out double longitude)
        {
            switch (typeOfProjection)
            {
                // The UTM case goes through the redfearn object, and plain transverse Mercator
                // goes through transverseMercator. Both must be set up for the current parameters
                // before this call.
                case TYpeOfProjection.UniversalTransverseMercator:
                    redfearn.GetLatLongFromXY(north,east,out longitude,out latitude );
                    break;
                case TYpeOfProjection.TransverseMercator :
                    transverseMercator.GetLatLongFromXY(north, east, out longitude, out latitude);
                    break;
                default:
                    latitude = longitude = 0;
                    break;
            }
        }

        /// <summary>
        /// Adjusts a projected point by the geoid and, in the UK, by X/Y grid offsets. Latitude and
        /// longitude arrive in radians and are converted to degrees for the grid lookups. The point
        /// is changed in place through the ref parameter.
        /// </summary>
        internal void GetGeoidHeight(double dLatitudeIncoming, double dLongitudeIncoming, ref dVector3 dLocalCoordinatesIncoming)
        {
            // 57.29577951308232 is 180/π, so radians become degrees.
            dLatitudeIncoming *= 57.29577951308232;
            dLongitudeIncoming *= 57.29577951308232;
            // The UK branch runs whether or not bDoGeoid is set. It looks up grids by the local
            // projected coordinates, passed as Y then X, not by latitude and longitude.
            if (countryWeAreIn == AvailableCountrys.UK)
            {
                // A failed lookup means the point is outside the loaded grid. SetUpGeoid reloads
                // the grid around this point and the lookup is tried once more; the retry's result
                // is not checked, so dGeoidHeight keeps whatever it then holds.
                if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dGeoidStruct, ref dGeoidHeight))
                {
                    SetUpGeoid(posStruct, dLocalCoordinatesIncoming.X, dLocalCoordinatesIncoming.Y);
                    CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dGeoidStruct, ref dGeoidHeight);
                }
                // The X-offset grid is read from the current geoid file path with "X" appended,
                // loaded lazily the same way as the geoid grid.
                if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dXStructGeoidGrid, ref dXoffset))
                {
                    getGridArrayXBelgium = new Geoid.GetGridArrayClass(mainMenuForm);
                    getGridArrayXBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "X", out dXStructGeoidGrid, dLocalCoordinatesIncoming.X, dLocalCoordinatesIncoming.Y, true);
                    CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dXStructGeoidGrid, ref dXoffset);
                }
                // Same lazy load for the Y-offset grid, using the path with "Y" appended.
                if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dYStructGeoidGrid, ref dYOffset))
                {
                    getGridArrayYBelgium = new Geoid.GetGridArrayClass(mainMenuForm);
                    getGridArrayYBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "Y", out dYStructGeoidGrid, dLocalCoordinatesIncoming.X, dLocalCoordinatesIncoming.Y, true);
                    CalculateGeoidClass.GetGeoideHeightFromGrid(dLocalCoordinatesIncoming.Y, dLocalCoordinatesIncoming.X, dYStructGeoidGrid, ref dYOffset);
                }
                // Offsets are added to the horizontal coordinates, while the geoid height is
                // subtracted from Z to turn ellipsoidal height into height above the geoid.
                dLocalCoordinatesIncoming.X += dXoffset;
                dLocalCoordinatesIncoming.Y += dYOffset;
                dLocalCoordinatesIncoming.Z -= dGeoidHeight;
            }
            else
            {
                // Outside the UK, only the height changes, and only when bDoGeoid is true. These
                // lookups take longitude first, then latitude, in degrees.
                if (bDoGeoid == true)
                {
                    if (!CalculateGeoidClass.GetGeoideHeightFromGrid(dLongitudeIncoming, dLatitudeIncoming,
                        dGeoidStruct, ref dGeoidHeight))
                    {
                        // SetUpGeoid receives latitude before longitude, the reverse of the
                        // lookup's order.
                        SetUpGeoid(posStruct, dLatitudeIncoming, dLongitudeIncoming);
                        CalculateGeoidClass.GetGeoideHeightFromGrid(dLongitudeIncoming, dLatitudeIncoming,
                            dGeoidStruct, ref dGeoidHeight);
                    }
                    dLocalCoordinatesIncoming.Z -= dGeoidHeight;
                }
            }
        }

        /// <summary>
        /// Runs a Helmert datum shift. The point goes from geographic to cartesian, is shifted, and
        /// is converted back to geographic with a separate converter. A typeOfHelmert other than
        /// TwoD or SevenParameters leaves the cartesian vector unshifted.
        /// </summary>
        internal dVector3 LocalTransFormation(ref double dLatitudeIncoming, ref double dLongitudeIncoming, double dHeightIncoming)
        {
            dVector3 dVectorToReturn = longLatH_XYZ.ReturnCartesianFromGeographic(dLatitudeIncoming,dLongitudeIncoming,dHeightIncoming);
            switch (typeOfHelmert )
            {
                case TypeOfHelmert.TwoD :
                    dVectorToReturn=helmert2D.GetTransformedCoordinates(dVectorToReturn);
                    break;
                case TypeOfHelmert.SevenParameters:
                    dVectorToReturn=helmertSevenpoint .GetTransformedCoordinates(dVectorToReturn);
                    break;
            }
            // The new latitude and longitude go back to the caller through the ref parameters.
            // dHeightIncoming is passed by value, so the new height leaves only through the
            // returned Z.
            longLatH_XYZ_ToTakeBackHelmert.ReturnGeoGraphicFromCartesian(dVectorToReturn, out dLatitudeIncoming,
                out dLongitudeIncoming, out dHeightIncoming);
         
            // X and Y of the returned vector stay cartesian after the shift, while Z is replaced
            // by the geographic height.
            dVectorToReturn.Z = dHeightIncoming;
            return dVectorToReturn;
        }
        /// <summary>
        /// Same round trip as LocalTransFormation but with the predefined Helmert and its matching
        /// converter. The original latitude and longitude are saved first so they can be restored.
        /// </summary>
        internal IxraVo.Vector.dVector3 GermanLocalTrans(ref double dLatitudeIncoming, ref double dLongitudeIncoming, double dHeightIncoming,Boolean onlyShiftHeight)
        {
            double storeLat = dLatitudeIncoming, storeLon=dLongitudeIncoming;
            dVector3 dVectorToReturn = longLatH_XYZ.ReturnCartesianFromGeographic(dLatitudeIncoming, dLongitudeIncoming, dHeightIncoming);
            dVectorToReturn = helmert_PredefinedInSomeCountries.GetTransformedCoordinates(dVectorToReturn);
            longLatH_XYZ_PredefinedInSomeCountries.ReturnGeoGraphicFromCartesian(dVectorToReturn, out dLatitudeIncoming,
                out dLongitudeIncoming, out dHeightIncoming);
            dVectorToReturn.Z = dHeightIncoming;
            // When only the height should move, the caller's latitude and longitude are restored.
            // The shifted height still comes back in the returned Z.
            if (onlyShiftHeight == true)
            {
                dLongitudeIncoming = storeLon;
                dLatitudeIncoming = storeLat;
            }
            return dVectorToReturn;
        }
    }
}
