/*
 * Builds the coordinate-transformation chain from the user's saved settings, which are read
 * through mainMenuForm.ex. SetUpHelmert, SetUpHorizontalAdjustment, SetUpVerticalAdjustment,
 * SetXYZShift and SetUpGeoid each follow the same pattern: they set a bool flag such as
 * bDoLocalTrans or bDoGeoid, and only when it is true do they load the matching parameters into
 * fields shared with the rest of the partial class. SetUpProjection picks projection parameters in
 * a fixed order: a saved user projection whose name matches, then the Dutch or Belgian special
 * cases, then the built-in tables chosen by countryWeAreIn through GetProjectionParams and the
 * per-country helpers. SetRighitProjection then builds the single projector object that matches
 * typeOfProjection. countryWeAreIn and posStruct must already be set before any of these methods
 * run, because every branch reads them.
 */
using System;
using ZalriVia;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections;
using IxraVo.Vector;
using CyrerexCE;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    partial class TransformationClass
    {
        /// <summary>
        /// Standard transform for poland 2000 koordinater.
        /// GUGIK-95 is used
        /// </summary>
        /// <param name="sProjection">String projection used</param>
        /// <returns>return Helmert Standard for Poland</returns>
        private HelmertSevenPointTransformation GetHelmertPoland(string sProjection)
        {
            // Selects Polish Helmert parameters by exact, case-sensitive name and sets two fields
            // as side effects. The five named "2000-…" zones turn the datum step off and return a
            // Helmert built from Helmert3DParameters(false, false). Any other name, including null
            // or an empty string, takes the default branch. That branch turns
            // doDatumTransformation on, sets ellipsoidPredefinedInSomeCountries to Krassowsky, and
            // returns a Helmert built from seven fixed numeric parameters and a trailing false
            // flag.
            switch (sProjection)
            {
                // These five cases share the same body. Adding another zone name that also skips
                // the datum step means adding one more identical case.
                case "2000-5.15":
                    doDatumTransformation = false;
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
                case "2000-6.18":
                    doDatumTransformation = false;
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
                case "2000-7.21":
                    doDatumTransformation = false;
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
                case "2000-8.24":
                    doDatumTransformation = false;
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
                case "2000-8.27":
                    doDatumTransformation = false;
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
                default:
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = Ellipsoid.Krassowsky;
                    // The seven fixed numbers are passed in the order the Helmert3DParameters
                    // constructor takes them. doDatumTransformation and the ellipsoid field are
                    // set first, so callers that read them after this call see the default-branch
                    // values.
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(33.4297, -146.5746, -76.2865, -0.8407728, 0.35867, 0.05283, -0.84354, false));
            }
        }
        /// <summary>
        /// Simple translation
        /// </summary>
        /// <param name="dInoming"></param>
        /// <returns></returns>
        internal dVector3 DoXYZShift(dVector3 dInoming)
        {
            // Adds the loaded shift vector to the incoming coordinate and returns the sum. In the
            // code shown, xyzTrans is assigned only by SetXYZShift, and only when a shift is
            // selected. Callers should therefore check bDoXYZShift before calling this.
            return dVector3.Add(dInoming, xyzTrans.dCoordinates);
        }

        /// <summary>
        /// Load localished Helmert
        /// </summary>
        private void SetUpHelmert()
        {
            //Helmert
            string sCurrentHelmert = mainMenuForm.ex.ReadCurrentHelmert();

            // Any one of four conditions disables the local Helmert: the literal "sNone", the
            // localized "none" text, a receiver that already outputs projected coordinates, or no
            // Helmert saved at all. The || chain short-circuits, so GetAllHelmertNames is not read
            // once an earlier condition is true.
            if (sCurrentHelmert == "sNone" || sCurrentHelmert == mainMenuForm.allTextStrings.Project_None || UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) == true
                || mainMenuForm.ex.GetAllHelmertNames().Length < 1)
                bDoLocalTrans = false;
            else if (countryWeAreIn == AvailableCountrys.Holland)
            {//Dont use helmert.
                // In Holland the local Helmert is skipped even when one is selected in the
                // settings. SetUpProjection handles Holland separately with DutchProjections.
                bDoLocalTrans = false;
            }
            else
            {
                bDoLocalTrans = true;
                // The current Helmert name is read again here instead of reusing sCurrentHelmert.
                // Both reads must return the same name for the type, ellipsoid and parameters to
                // belong to one entry.
                typeOfHelmert = mainMenuForm.ex.ReadTypeOfHelmert(mainMenuForm.ex.ReadCurrentHelmert());

                // Builds a LongLatH_XYZ converter on the ellipsoid stored with the selected
                // Helmert, not on the projection's ellipsoid. It is created for both Helmert types
                // before the switch.
                longLatH_XYZ_ToTakeBackHelmert = new LongLatH_XYZ(EllipsoidClass.GetEllipsoidParameters(mainMenuForm.ex.ReadHelmertEllipsoide(mainMenuForm.ex.ReadCurrentHelmert())));
                // Only two Helmert types are handled. For any other TypeOfHelmert value,
                // bDoLocalTrans stays true while neither helmertSevenpoint nor helmert2D is
                // replaced.
                switch (typeOfHelmert)
                {

                    case TypeOfHelmert.SevenParameters:
                        helmertSevenpoint = new HelmertSevenPointTransformation(mainMenuForm.ex.ReadHelmertSevenPointHelmert(mainMenuForm.ex.ReadCurrentHelmert()));
                        // doLocalTransAfterProjection is copied from the loaded parameters'
                        // OnLocalCoordinates flag. The rest of the class reads this field to
                        // decide where in the chain the seven-parameter step runs.
                        doLocalTransAfterProjection = helmertSevenpoint.hP.OnLocalCoordinates;
                        break;
                    case TypeOfHelmert.TwoD:
                        // The 2D case does not touch doLocalTransAfterProjection, so that field
                        // keeps whatever value an earlier setup left in it.
                        helmert2D = new Helmert2DTransformation(mainMenuForm.ex.ReadHelmert2D(mainMenuForm.ex.ReadCurrentHelmert()));
                        break;

                }

            }
        }
        /// <summary>
        /// Checks localized horizontal adjustment
        /// </summary>
        private void SetUpHorizontalAdjustment()
        {
            //Horizontal Rotation
            string sCuHoAdjus = mainMenuForm.ex.ReadCurrentHorizontalAdjustment();
            // Uses the same four-part disable rule as the Helmert setup, but with no Holland
            // exception. A horizontal adjustment therefore still loads in Holland when one is
            // selected.
            if (sCuHoAdjus == "sNone" || sCuHoAdjus == mainMenuForm.allTextStrings.Project_None || UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) == true || mainMenuForm.ex.GetAllHorizontalAdjustmentNames().Length < 1)
            {
                DoHorizontalAdjustment = false;
            }
            else
            {
                // The parameters are stored before the flag is set to true. If
                // ReadHorizontalAdjustment throws, DoHorizontalAdjustment keeps its previous
                // value.
                horizontalAdjustmentParameters = mainMenuForm.ex.ReadHorizontalAdjustment(mainMenuForm.ex.ReadCurrentHorizontalAdjustment());
                DoHorizontalAdjustment = true;
            }
        }
        /// <summary>
        /// checks if user has localisation vertical adjustment and loads it.
        /// </summary>
        private void SetUpVerticalAdjustment()
        {
            string sCuVerAdjus = mainMenuForm.ex.ReadCurrentVerticalAdjustment();
            // Same disable rule as the horizontal adjustment. A user-selected "none" entry and an
            // empty list of saved adjustments both end with the flag false.
            if (sCuVerAdjus == "sNone" || sCuVerAdjus == mainMenuForm.allTextStrings.Project_None || UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) == true || mainMenuForm.ex.GetAllVerticalAdjustmentNames().Length < 1)
            {
                DoVerticalAdjustment = false;
            }
            else
            {
                // Loads the parameters for the current vertical adjustment name, read a second
                // time, and only then enables the step.
                verticalAdjustmentParameters = mainMenuForm.ex.ReadVerticalAdjustment(mainMenuForm.ex.ReadCurrentVerticalAdjustment());
                DoVerticalAdjustment = true;
            }
        }
        /// <summary>
        /// Used for countries that have a local geiodmodel for a userd to set parameters for it to be used
        /// </summary>
        private void SetXYZShift()
        {
            string sCuXYZ = mainMenuForm.ex.ReadCurrentXYZ();
            // Unlike the other setups, this check has no ProjectionToBeDoneInGPS condition. An XYZ
            // shift can stay active even when the receiver outputs projected coordinates.
            if (sCuXYZ == "sNone" || sCuXYZ == mainMenuForm.allTextStrings.Project_None || mainMenuForm.ex.GetAllXYZNames().Length < 1)
            {
                bDoXYZShift = false;
            }
            else
            {
                bDoXYZShift = true;
                // xyzTrans holds the vector that DoXYZShift adds to each coordinate.
                xyzTrans = mainMenuForm.ex.ReadXYZ(mainMenuForm.ex.ReadCurrentXYZ());
            }
        }

        /// <summary>
        /// Loads the Geoid grid specified by the user
        /// </summary>
        /// <param name="posStructIncoing">what position system that shall have geoid</param>
        /// <param name="dLatitudeIncoming">WGS latitude if lcal geoid model is used it needs to be converted</param>
        /// <param name="dLongitudeIncoming">WGS longitude</param>
        private void SetUpGeoid(PositionSystemStruct posStructIncoing, double dLatitudeIncoming, double dLongitudeIncoming)
        {
            //Geoid
            if (UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) == true)
            {//Output is projection projection hab geiod be done in GPS.
                // When the receiver delivers projected output, no geoid grid is loaded. This check
                // comes first so the geoid file path is never read in that case.
                bDoGeoid = false;
            }
            else if (countryWeAreIn == AvailableCountrys.Holland)
            { //Dont use holland geoid.
                // Holland skips the geoid even when one is selected, mirroring the Helmert setup.
                bDoGeoid = false;
            }
            else if (mainMenuForm.ex.CurrentGeoid == "sNone" || mainMenuForm.ex.CurrentGeoid == mainMenuForm.allTextStrings.Project_None || UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) == true || mainMenuForm.ex.GetAllGeoidNames().Length < 1)
            {
                // Reached when no geoid is chosen or none is saved. The GPS-projection test in
                // this condition was already handled by the first branch.
                bDoGeoid = false;
            }
            else
            {
                bDoGeoid = true;
                // A new grid reader is created on every call, replacing any grid loaded before.
                // This means changing the selected geoid takes effect the next time this method
                // runs.
                getGridArray = new Geoid.GetGridArrayClass(mainMenuForm);
                if (countryWeAreIn == AvailableCountrys.UK)
                {
                    // For the UK the main grid is read with the last argument true, while other
                    // countries pass false. The incoming latitude and longitude are passed in
                    // every case.
                    getGridArray.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid), out dGeoidStruct, dLatitudeIncoming, dLongitudeIncoming, true);
                    getGridArrayXBelgium = new Geoid.GetGridArrayClass(mainMenuForm);
                    getGridArrayYBelgium = new Geoid.GetGridArrayClass(mainMenuForm);
                    // For the UK, two more grids are read from the geoid file path with "X" and
                    // "Y" appended. They go into getGridArrayXBelgium, getGridArrayYBelgium,
                    // dXStructGeoidGrid and dYStructGeoidGrid, the same fields SetUpGridXBelgian
                    // and SetupGridYBelgian fill. Whichever setup runs last owns those fields.
                    getGridArrayXBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "X", out dXStructGeoidGrid, dLatitudeIncoming, dLongitudeIncoming, true);
                    getGridArrayYBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid) + "Y", out dYStructGeoidGrid, dLatitudeIncoming, dLongitudeIncoming, true);
                }
                else
                    getGridArray.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.CurrentGeoid), out dGeoidStruct, dLatitudeIncoming, dLongitudeIncoming, false);
            }
        }
        /// <summary>
        /// Load localized projections
        /// </summary>
        /// <param name="posStructIncoing">position struct</param>
        private void SetUpProjection(PositionSystemStruct posStructIncoing)
        {
            // This test uses posStructIncoing, while the later branches read
            // posStruct.sProjection. The two must describe the same system for the result to be
            // consistent.
            if (UsefulBoolMethods.ProjectionToBeDoneInGPS(posStructIncoing) == true)
            {//Output is projection projection dont have to be done in GPS.
                bDoProjection = false;
            }
            else
            {
                //Standard values
                //Projection
                string[] SOptions = mainMenuForm.ex.GetAllProjectionNames();
                // A saved user projection whose name matches takes precedence over all built-in
                // parameters. This holds even in Holland or Belgium.
                if (UsefulBoolMethods.CheckIfNameIsEqualToOneInArray(posStruct.sProjection, SOptions))
                {//If it is one of the titles we loaded, take data from XML file-
                    ProjectionValuesForm.ProjectionParameters pelParams = mainMenuForm.ex.ReadProjectionParameters(posStruct.sProjection);
                    typeOfProjection = pelParams.typeOfProjection;
                    // Saved angles are in degrees and are converted to radians. For example, a
                    // saved origin latitude of 52 becomes 52 × π / 180 ≈ 0.9076 rad and is stored
                    // in the dOriginLatitude field.
                    dOriginLatitude = pelParams.dLatitudeOrigin * (Math.PI / 180d);
                    // The central meridian is changed in place on the loaded parameter copy, while
                    // the other saved angles are converted as they are passed on.
                    pelParams.dCentralMeridian = pelParams.dCentralMeridian * (Math.PI / 180d);
                    // dK0 and the false northing and easting are passed unchanged. The origin
                    // longitude, both standard parallels and the azimuth are converted to radians
                    // inline, while dAngleFromRectifiedSkewGrid is passed as saved, without
                    // conversion. typeOfProjection must be set first, as on the line above,
                    // because SetRighitProjection switches on that field.
                    SetRighitProjection(pelParams.dK0, pelParams.dCentralMeridian,
                    pelParams.dFalseNorth, pelParams.dFalseEast,
                    pelParams.ellipsoid,
                    dOriginLatitude, pelParams.dLongitudeOrigin * (Math.PI / 180d),
                    pelParams.dFirstStandardParallell * (Math.PI / 180d), pelParams.dSecondStandardParallell * (Math.PI / 180d), pelParams.dAzimuthAtCentre * (Math.PI / 180d), pelParams.dAngleFromRectifiedSkewGrid);
                }
                else if (countryWeAreIn == AvailableCountrys.Holland)
                {
                    // Holland needs no parameters here; DutchProjections is built from
                    // mainMenuForm alone.
                    typeOfProjection = TYpeOfProjection.Dutch;
                    dutch = new DutchProjections(mainMenuForm);
                }
                else if (countryWeAreIn == AvailableCountrys.Belgium)
                {
                    typeOfProjection = TYpeOfProjection.Belgium;
                    // The Belgian Lambert projector is built from the projection name and does not
                    // go through SetRighitProjection.
                    lambertConConf = new LambertConConf(posStruct.sProjection, mainMenuForm);
                    // The Belgian XY correction grids follow the usual disable rule.
                    // ReadCurrentGridXY is called twice in this condition and once more in each
                    // grid setup.
                    if (mainMenuForm.ex.ReadCurrentGridXY() == "sNone" || mainMenuForm.ex.ReadCurrentGridXY() == mainMenuForm.allTextStrings.Project_None || UsefulBoolMethods.ProjectionToBeDoneInGPS(posStruct) == true || mainMenuForm.ex.ReadGridArrayXY().Length < 1)
                    {
                        // When disabled, the XY grid fields are left untouched, not cleared.
                        bDoBelgianXY = false;
                    }
                    else
                    {
                        bDoBelgianXY = true;
                        // Both grids are loaded with position 0, 0 and direction flag false. The X
                        // grid comes first, though the two calls do not depend on each other.
                        SetUpGridXBelgian(0d, 0d, false);
                        SetupGridYBelgian(0d, 0d, false);
                    }
                }
                else
                { //Projections set for each country.
                    // These locals receive the built-in parameters. Because C# requires every out
                    // argument to be assigned before GetProjectionParams returns, the defaults set
                    // below are always overwritten.
                    double dCentralMeridian;
                    double dK0;
                    double dFalseNorth;
                    double dFalseEast;
                    Ellipsoid dEllipsoid;
                    double dAzimuthAtCentre = 0;
                    double dAngleFromRectifiedSkewGrid = 0;
                    dK0 = 1;
                    dCentralMeridian = 0;
                    dFalseNorth = 0;
                    dFalseEast = 0;
                    // typeOfProjection, dOriginLatitude, dOriginLongitude and both
                    // standard-parallel fields are written directly as out arguments. This way
                    // SetRighitProjection, called next, sees the country table's projection type.
                    GetProjectionParams(posStructIncoing.sProjection, out dCentralMeridian, out dK0, out dFalseNorth, out dFalseEast, out dEllipsoid, out typeOfProjection, out dOriginLatitude, out dOriginLongitude, out dFirstStandardParall, out dSecondStandardParallell, out dAzimuthAtCentre, out dAngleFromRectifiedSkewGrid);
                    // Azimuth and skew-grid angle stay 0 for countries whose helper does not set
                    // them, as GetProjectionParams zeroes them first.
                    SetRighitProjection(dK0, dCentralMeridian, dFalseNorth, dFalseEast, dEllipsoid, dOriginLatitude, dOriginLongitude, dFirstStandardParall, dSecondStandardParallell, dAzimuthAtCentre, dAngleFromRectifiedSkewGrid);
                }
            }
        }
        /// <summary>
        /// For belgian projection
        /// </summary>
        private void SetupGridYBelgian(double X, double Y, bool bSotuhWestTONorthEast)
        {
            // The Y grid reader is constructed with flag false. Its file is found by appending "Y"
            // to the current XY grid name before the path lookup, unlike the UK geoid branch,
            // which appends the suffix to the returned path.
            getGridArrayYBelgium = new Geoid.GetGridArrayClass(mainMenuForm, false);
            getGridArrayYBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.ReadCurrentGridXY() + "Y"), out dYStructGeoidGrid, X, Y, bSotuhWestTONorthEast);
        }
        /// <summary>
        /// For belgian projection
        /// </summary>
        private void SetUpGridXBelgian(double X, double Y, bool bSotuhWestTONorthEast)
        {
            // Same as the Y grid, but the reader is constructed with flag true and the name gets
            // an "X" suffix.
            getGridArrayXBelgium = new Geoid.GetGridArrayClass(mainMenuForm, true);
            getGridArrayXBelgium.GetGridArrayArray(mainMenuForm.ex.GetGeoidFilePath(mainMenuForm.ex.ReadCurrentGridXY() + "X"), out dXStructGeoidGrid, X, Y, bSotuhWestTONorthEast);
        }
        /// <summary>
        /// Create projection and save it
        /// </summary>
        /// <param name="dK0"></param>
        /// <param name="dCentralMeridian"></param>
        /// <param name="dFalseNorth"></param>
        /// <param name="dFalseEast"></param>
        /// <param name="ellipsoid"></param>
        /// <param name="dOriginLatitude"></param>
        /// <param name="dOriginLongitude"></param>
        /// <param name="dFirstStandardParallell"></param>
        /// <param name="dSecondStandardParallell"></param>
        private void SetRighitProjection(double dK0, double dCentralMeridian, double dFalseNorth, double dFalseEast, Ellipsoid ellipsoid, double dOriginLatitude, double dOriginLongitude, double dFirstStandardParallell, double dSecondStandardParallell, double dAzimuthAtCentre, double dAngleFromRectifiedSkewGrid)
        {
            // Switches on the typeOfProjection field, not on a parameter, so callers must set it
            // before calling. Only the projector field for the matching type is assigned, and the
            // others keep any earlier object. The Dutch and Belgium types have no case here and
            // create nothing.
            switch (typeOfProjection)
            {
                case TYpeOfProjection.TransverseMercator:
                    // Transverse Mercator takes k0, ellipsoid parameters, central meridian, false
                    // easting, false northing and origin, in that order. Easting comes before
                    // northing here.
                    transverseMercator = new Transverse_MercatorProjection(dK0, EllipsoidClass.GetEllipsoidParameters(ellipsoid), dCentralMeridian, dFalseEast, dFalseNorth, dOriginLatitude, dOriginLongitude, mainMenuForm);
                    break;
                case TYpeOfProjection.UniversalTransverseMercator:
                    // The UniversalTransverseMercator type is served by a RedfearnSeries object
                    // with the same argument order as the transverse Mercator.
                    redfearn = new RedfearnSeries(dK0, EllipsoidClass.GetEllipsoidParameters(ellipsoid), dCentralMeridian, dFalseEast, dFalseNorth, dOriginLatitude, dOriginLongitude, mainMenuForm);
                    break;
                case TYpeOfProjection.doubleStereographic:
                    // The double stereographic projector uses the same argument order as the two
                    // Mercator cases.
                    doubleStereographic = new StereoGraphicDoubleProjection(dK0, EllipsoidClass.GetEllipsoidParameters(ellipsoid), dCentralMeridian, dFalseEast, dFalseNorth, dOriginLatitude, dOriginLongitude, mainMenuForm);
                    break;
                case TYpeOfProjection.LambertConical:
                    // The two-parallel Lambert projector takes the Ellipsoid value itself, not its
                    // parameters, and has no k0. Northing is passed before easting here, unlike
                    // the Mercator cases.
                    lambertConConf = new LambertConConf(ellipsoid, dFirstStandardParallell, dSecondStandardParallell, dOriginLatitude, dCentralMeridian, dFalseNorth, dFalseEast, mainMenuForm);
                    break;
                case TYpeOfProjection.LambertConicalOneCenterLine:
                    // The one-centerline Lambert uses k0 and origin latitude instead of standard
                    // parallels.
                    lambertConConfOneCenterLine = new LambertConConfOneCenterline(ellipsoid, dK0, dCentralMeridian, dOriginLatitude, dFalseNorth, dFalseEast, mainMenuForm);
                    break;
                case TYpeOfProjection.LambertConicalOneCenterLineWestOrientated:
                    // The west-oriented variant takes the same arguments as the one-centerline
                    // Lambert above.
                    lambertConConfOneCenterLineWestOriented = new LambertConConfOneCenterlineWestOrientated(ellipsoid, dK0, dCentralMeridian, dOriginLatitude, dFalseNorth, dFalseEast, mainMenuForm);
                    break;
                case TYpeOfProjection.HotineObliqueMercatorSwitzerland:
                    // The three Hotine variants also take the azimuth, the skew-grid angle and the
                    // country read through ReadCountry, in the same argument order.
                    hotineObliqueMercatorSwitzerland = new HotineObliqueMercatorSwitzerland(ellipsoid, dOriginLatitude, dK0, dCentralMeridian, dAzimuthAtCentre, dFalseNorth, dFalseEast, dAngleFromRectifiedSkewGrid, mainMenuForm.ex.ReadCountry(), mainMenuForm);
                    break;
                case TYpeOfProjection.HotineObliqueMercatorVariantA:
                    hotineObliqueMercatorVariantA = new HotineObliqueMercatorVariantA(ellipsoid, dOriginLatitude, dK0, dCentralMeridian, dAzimuthAtCentre, dFalseNorth, dFalseEast, dAngleFromRectifiedSkewGrid, mainMenuForm.ex.ReadCountry(), mainMenuForm);
                    break;
                case TYpeOfProjection.HotineObliqueMercatorVariantB:
                    hotineObliqueMercatorVariantB = new HotineObliqueMercatorVariantB(ellipsoid, dOriginLatitude, dK0, dCentralMeridian, dAzimuthAtCentre, dFalseNorth, dFalseEast, dAngleFromRectifiedSkewGrid, mainMenuForm.ex.ReadCountry(), mainMenuForm);
                    break;
            }
        }
        /// <summary>
        /// Used to get certain projection parameters used if projection in selected not is loaded from userdata file.
        /// </summary>
        /// <param name="sProjectionIncoming">Projection</param>
        /// <param name="dCentralMeridianIncoming">0-360</param>
        /// <param name="dK0Incoming">scale</param>
        /// <param name="dFalseNorthIncoming">pcs</param>
        /// <param name="dFalseEastIncoming">pcs</param>
        /// <param name="dEllipsoidIncoming">Ellipsoid for the projection</param>
        /// <param name="typeOfProjectionIncoming">utm  or other</param>
        /// <param name="dOriginLongitudeIncoming">Used by several projections. 0-360</param>
        /// <param name="dSecondStandardParallellIncoming">Used by Lamberts proj. 0-360</param>
        /// <param name="dFirstStandardParallellIncoming">Used by Lamberts proj. 0-360</param>
        private void GetProjectionParams
            (string sProjectionIncoming,
            out double dCentralMeridianIncoming,
            out double dK0Incoming,
            out double dFalseNorthIncoming,
            out double dFalseEastIncoming,
            out Ellipsoid dEllipsoidIncoming,
            out TYpeOfProjection typeOfProjectionIncoming,
            out double dOriginNorthIncoming,
            out double dOriginLongitudeIncoming,
            out double dFirstStandardParallellIncoming,
            out double dSecondStandardParallellIncoming, out double dAzimuthAtCentre, out double dAngleFromRectifiedSkewGrid)
        {
            // Outputs that only some country helpers set are zeroed first. For example, the
            // Swedish helper sets no standard parallels, so both come back as 0.
            dOriginLongitudeIncoming = 0;
            dSecondStandardParallellIncoming = 0;
            dFirstStandardParallellIncoming = 0;
            dOriginNorthIncoming = 0;
            dAzimuthAtCentre = 0;
            dAngleFromRectifiedSkewGrid = 0;
            switch (countryWeAreIn)
            {
                // Sweden shares its branch with default, so any country without its own case gets
                // Swedish parameters. Holland and Belgium never reach this switch because
                // SetUpProjection handles them earlier.
                case AvailableCountrys.Sweden:
                default:
                    GetSwedishProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Italia:
                    GetItalianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Germany:
                    GetGermanProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Austria:
                    GetAustrianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Lithuania:
                    GetLithuanianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Finland:
                    GetFinlandProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Poland:
                    // The Polish helper also sets the origin longitude.
                    GetPolishProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming, out dOriginLongitudeIncoming);
                    return;
                case AvailableCountrys.Norway:
                    // The Norwegian helper also sets the azimuth and the skew-grid angle used by
                    // the Hotine projections.
                    GetNorwegianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming, out dAzimuthAtCentre, out dAngleFromRectifiedSkewGrid);
                    return;
                case AvailableCountrys.Denmark:
                    GetDanishProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.FaroeIslands:
                    GetFaroeIslandsProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.Australia:
                    GetAustralianProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.USA:
                    // The USA helper receives origin longitude, second parallel and first parallel
                    // in that order and does not receive dOriginNorthIncoming. The origin latitude
                    // therefore stays at the 0 set above.
                    GetUSAProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginLongitudeIncoming, out dSecondStandardParallellIncoming, out dFirstStandardParallellIncoming);
                    return;
                case AvailableCountrys.Switzerland:
                    // The Swiss helper, like the Norwegian one, also sets the azimuth and the
                    // skew-grid angle.
                    GetSwissProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming, out dAzimuthAtCentre, out dAngleFromRectifiedSkewGrid);
                    return;
                case AvailableCountrys.UK:
                    GetUKProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginNorthIncoming);
                    return;
                case AvailableCountrys.France:
                    // The France helper uses the same argument list as the USA helper, so its
                    // origin latitude also stays 0.
                    GetFranceProjectionParams(sProjectionIncoming, out dCentralMeridianIncoming, out dK0Incoming, out dFalseNorthIncoming, out dFalseEastIncoming, out dEllipsoidIncoming, out typeOfProjectionIncoming, out dOriginLongitudeIncoming, out dSecondStandardParallellIncoming, out dFirstStandardParallellIncoming);
                    return;
            }
        }
        /// <summary>
        /// Projection used by Sweden
        /// Swerf99 UTM and RT90 5.0.
        /// https://sv.wikipedia.org/wiki/Referenssystem_i_Sverige
        /// </summary>
        /// <param name="dCentralMeridianIncoming">Projection</param>
        /// <param name="dK0Incoming"></param>
        /// <param name="dFalseNorthIncoming"></param>
        /// <param name="dFalseEastIncoming"></param>
        /// <param name="dEllipsoidIncoming"></param>
        /// <param name="typeOfProjectionIncoming"></param>
        /// <param name="dOriginNorthIncoming"></param>
        private void GetSwedishProjectionParams
           (string sProjectionIncoming, out double dCentralMeridianIncoming, out double dK0Incoming,
            out double dFalseNorthIncoming, out double dFalseEastIncoming,
            out Ellipsoid dEllipsoidIncoming, out TYpeOfProjection typeOfProjectionIncoming, out double dOriginNorthIncoming)
        {
            // These defaults apply to every Swedish name. Only "RT_90_5.0" changes the ellipsoid,
            // to Bessel, and the origin latitude stays 0 throughout.
            typeOfProjectionIncoming = TYpeOfProjection.TransverseMercator;
            dEllipsoidIncoming = Ellipsoid.GRS1980;
            dOriginNorthIncoming = 0;
            switch (sProjectionIncoming)
            {
                case "Sweref 99 TM":
                    // The national TM zone uses scale factor 0.9996 and false easting 500000.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    break;
                // All the local "Sweref 99 hh mm" zones share scale 1 and false easting 150000;
                // only the central meridian changes. A new zone needs only a new name and
                // meridian.
                case "Sweref 99 12 00":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(12, 0, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 13 30":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 14 15":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(14, 15, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 15 00":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 00, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 15 45":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 45, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 16 30":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(16, 30, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 17 15":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(17, 15, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 18 00":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 0, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 18 45":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(18, 45, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 20 15":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(20, 15, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 21 45":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(21, 45, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "Sweref 99 23 15":
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(23, 15, 0);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 150000;
                    break;
                case "RT_90_5.0":
                    // RT 90 5.0 uses a central meridian of 13 33 29.80, false easting 1500000 and
                    // the Bessel ellipsoid, while keeping the transverse Mercator type.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(13, 33, 29.80);
                    dK0Incoming = 1;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 1500000;
                    dEllipsoidIncoming = Ellipsoid.Bessel;
                    dOriginNorthIncoming = 0;
                    break;
                default:
                    // An unknown or misspelled name falls back to the same values as "Sweref 99
                    // TM", so a bad name still returns a valid projection and raises no error.
                    dCentralMeridianIncoming = ConvertDeegres_Minutstec.rad_deg_min_sec(15, 0, 0);
                    dK0Incoming = 0.9996;
                    dFalseNorthIncoming = 0;
                    dFalseEastIncoming = 500000;
                    break;
            }
        }
    }
}
