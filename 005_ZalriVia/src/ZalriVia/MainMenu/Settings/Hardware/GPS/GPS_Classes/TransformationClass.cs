/*
 * Sets up, for one position system, the state other code uses to transform GPS positions. The
 * constructor stores the position system and the main form, reads the country, then calls in turn
 * the set-up steps for the XYZ shift, the projection, the axis order, the geoid, a GRS1980
 * latitude/longitude/height converter, the general Helmert step and the horizontal and vertical
 * adjustments. For Germany, Norway, Austria, Poland, Switzerland, Denmark, Finland and Belgium it
 * then picks a seven-parameter Helmert transformation by exact projection name and builds a
 * matching converter. The GetHelmert methods share state with the constructor: besides returning
 * the Helmert object they set the country ellipsoid and flags such as doDatumTransformation. The
 * constructor reads that ellipsoid on the very next line, so each GetHelmert call must come before
 * its converter is built.
 */
using System.Linq;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
using IxraVo.MatrixVector;
using ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes
{
    internal partial class TransformationClass
    {
        /// <summary>
        /// Keeps the WGS84 ellipsoid height after the Helmert transformation
        /// </summary>
        bool continueToUseWGS84EllipsoidHeightAfterHelmert;

        HorizontalAdjustmentParameters horizontalAdjustmentParameters;
        VerticalAdjustmentParameters verticalAdjustmentParameters;

        /// <summary>
        /// GetHelmertAustria, GetHelmertSwitzerland, GetHelmertDenmark and GetHelmertFinland set
        /// this to true for every name they match. None of the methods here ever sets it back to
        /// false, so once true it stays true for this instance as far as this code goes.
        /// </summary>
        internal bool ContinueToUseWGS84EllipsoidHeightAfterHelmert
        {
            get { return continueToUseWGS84EllipsoidHeightAfterHelmert; }
            set { continueToUseWGS84EllipsoidHeightAfterHelmert = value; }
        }

        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.HotineObliqueMercatorSwitzerland hotineObliqueMercatorSwitzerland;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.HotineObliqueMercatorVariantA hotineObliqueMercatorVariantA;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.HotineObliqueMercatorVariantB hotineObliqueMercatorVariantB;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.LambertConConf lambertConConf;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.LambertConConfOneCenterline lambertConConfOneCenterLine;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.LambertConConfOneCenterlineWestOrientated lambertConConfOneCenterLineWestOriented;
        TYpeOfProjection typeOfProjection;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.RedfearnSeries redfearn;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.Transverse_MercatorProjection transverseMercator;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.StereoGraphicDoubleProjection doubleStereographic;

        double dOriginLatitude, dOriginLongitude;
        dVector3 dToReturn;
        double dGeoidHeight;
        dGeoideHeightGridStruct[][] dGeoidStruct;

        dGeoideHeightGridStruct[][] dXStructGeoidGrid;
        dGeoideHeightGridStruct[][] dYStructGeoidGrid;

        internal bool bDoGeoid;
        internal bool bDoLocalTrans;
        internal bool doLocalTransAfterProjection;

        bool doHorizontalAdjustment;
        internal bool DoHorizontalAdjustment
        {
            get { return doHorizontalAdjustment; }
            set { doHorizontalAdjustment = value; }
        }

        bool doVerticalAdjustment;
        internal bool DoVerticalAdjustment
        {
            get { return doVerticalAdjustment; }
            set { doVerticalAdjustment = value; }
        }

        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Projections.DutchProjections dutch;
        Helmert2DTransformation helmert2D;
        HelmertSevenPointTransformation helmertSevenpoint;

        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.XYZTransformation.XYZParameters xyzTrans;
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.TypeOfHelmert typeOfHelmert;

        /// <summary>
        /// Starts as East_North_Height, but the constructor always calls
        /// SetCoordinateSystemDirection, which overwrites it. The initializer only matters for code
        /// that reads the value before that call.
        /// </summary>
        ClassDefinitions.CommonEnums.CoordinateSystemDirectionEnum coordinateSystemDirection = ClassDefinitions.CommonEnums.CoordinateSystemDirectionEnum.East_North_Height;
        internal ClassDefinitions.CommonEnums.CoordinateSystemDirectionEnum CoordinateSystemDirection
        {
            get { return coordinateSystemDirection; }
            set { coordinateSystemDirection = value; }
        }

        MainMenuForm mainMenuForm;
        ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid.GetGridArrayClass getGridArray;
        ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid.GetGridArrayClass getGridArrayXBelgium;
        ZalriVia.MainMenu.Settings.Hardware.GPS.Geoid.GetGridArrayClass getGridArrayYBelgium;

        PositionSystemStruct posStruct;

        internal bool bDoProjection = true;

        /// <summary>
        /// Built in the constructor for every country from the GRS1980 ellipsoid parameters. This
        /// differs from longLatH_XYZ_PredefinedInSomeCountries, whose ellipsoid depends on the
        /// country and projection.
        /// </summary>
        internal ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ longLatH_XYZ;
        internal ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ longLatH_XYZ_PredefinedInSomeCountries; //For Germany, Norway and others, transformation from Lat/Lon/WGS84H to X/Y/Z with ellipsoid parameters used in conversions as starting point for Helmerttransformations
        internal ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ longLatH_XYZ_ToTakeBackHelmert; //For Germany, Norway and others, transformation from from X/Y/Z to Lat/Lon/WGS84H with ellipsoid parameters used in conversions to finish off Helmert transformation

        bool bDoBelgianXY;
        internal bool bDoXYZShift;

        /// <summary>
        /// In some countries helmert and ellipsoids we use is different from the normal ones, and we calculate them in here
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation helmert_PredefinedInSomeCountries;

        /// <summary>
        /// Every matched case in the Austria, Norway, Germany, Switzerland, Denmark and Finland
        /// Helmert methods sets this to true. GetHelmertBelgium and all default branches leave it
        /// as it was.
        /// </summary>
        internal bool doDatumTransformation;
        double dSecondStandardParallell, dFirstStandardParall;

        /// <summary>
        /// Read once, near the start of the constructor and before any set-up call, so every later
        /// step sees the same country. Its value chooses which GetHelmert method, if any, the
        /// constructor runs.
        /// </summary>
        internal AvailableCountrys countryWeAreIn;

        /// <summary>
        /// Output slot of the GetHelmert methods: each matched case writes the ellipsoid here, and
        /// the constructor reads it right after the call to build
        /// longLatH_XYZ_PredefinedInSomeCountries. A default branch does not write it, so the
        /// converter then uses whatever value the field already held. For Belgium the constructor
        /// ignores this field and picks the ellipsoid from the projection name itself.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid ellipsoidPredefinedInSomeCountries;

        /// <summary>
        /// GetHelmertDenmark creates this from the projection name for the six System 34 and
        /// Alrinor names it matches, and sets the two flags below at the same time.
        /// </summary>
        internal TRlib danishSystem34;
        internal bool doDanishPolynomial;
        internal bool reverseDanishForAlrinor;

        double dXoffset, dYOffset;

        /// <summary>
        /// Within this code only the Axio-Net UTM cases in GetHelmertGermany assign it, always to
        /// false.
        /// </summary>
        internal bool OnlyShiftHeight;

        //Constructor
        /// <summary>
        /// Adjustments here have to comeinto play before the transformation itself not to disturb the orignal values too much
        /// </summary>
        /// <param name="mainMenuFormIncoming"></param>
        /// <param name="posStructIncoing"></param>
        internal TransformationClass(MainMenuForm mainMenuFormIncoming, PositionSystemStruct posStructIncoing)
        {


            // Both fields are stored before anything else, because the steps below read the
            // country through mainMenuForm and the projection name through posStruct.
            posStruct = posStructIncoing;
            mainMenuForm = mainMenuFormIncoming;

            // The country must be known before the Helmert choice at the end of the constructor,
            // which branches on it.
            countryWeAreIn = mainMenuForm.ex.ReadCountry();
            SetXYZShift();

            SetUpProjection(posStructIncoing);

            // Runs on every construction and sets the axis order from the projection name alone.
            SetCoordinateSystemDirection(posStructIncoing);


            // Without GPS information the geoid is set up at latitude 0, longitude 0.
            if (mainMenuForm.gpsInformation != null)
            {
                // The GPS latitude and longitude are multiplied by 180/π to turn radians into
                // degrees. For example, a latitude of 0.96 rad becomes about 55.0 degrees before
                // it reaches SetUpGeoid.
                SetUpGeoid(posStruct, 57.29577951308232 * mainMenuForm.gpsInformation.dLatitude, 57.29577951308232 * mainMenuForm.gpsInformation.dLongitude);

            }
            else
            {
                SetUpGeoid(posStruct, 0, 0);
            }


            // This converter is created for every country, even when a country-specific one is
            // also built below.
            longLatH_XYZ = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980));

            SetUpHelmert();



            // The horizontal and vertical adjustment set-up runs after the general Helmert set-up
            // and before the country-specific Helmert choice below.
            SetUpHorizontalAdjustment();
            SetUpVerticalAdjustment();

            //
            // Some countries got Helmert+ellipsoid, that are different from the common ones, so we define them in here
            //
            if (countryWeAreIn == AvailableCountrys.Germany)
            {
                // GetHelmertGermany must run first, because it writes
                // ellipsoidPredefinedInSomeCountries, and the next line builds the converter from
                // that field. If the projection name matches no case, the field keeps its earlier
                // value.
                helmert_PredefinedInSomeCountries = GetHelmertGermany(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }

            else if (countryWeAreIn == AvailableCountrys.Norway)
            {
                // Only "Gardermoen lokal" is matched; every other Norwegian name gets the two-flag
                // default Helmert and leaves the ellipsoid field untouched.
                helmert_PredefinedInSomeCountries = GetHelmertNorway(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }

            else if (countryWeAreIn == AvailableCountrys.Austria)
            {
                helmert_PredefinedInSomeCountries = GetHelmertAustria(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }

            else if (countryWeAreIn == AvailableCountrys.Poland)
            {
                // GetHelmertPoland is called like the others, and its result and ellipsoid are
                // used in the same way.
                helmert_PredefinedInSomeCountries = GetHelmertPoland(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }

            else if (countryWeAreIn == AvailableCountrys.Switzerland)
            {
                helmert_PredefinedInSomeCountries = GetHelmertSwitzerland(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }

            else if (countryWeAreIn == AvailableCountrys.Denmark)
            {
                // For System 34 this call also creates danishSystem34 and sets the Danish
                // polynomial and Alrinor flags, not only the Helmert and ellipsoid.
                helmert_PredefinedInSomeCountries = GetHelmertDenmark(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }

            else if (countryWeAreIn == AvailableCountrys.Finland)
            {
                helmert_PredefinedInSomeCountries = GetHelmertFinland(posStruct.sProjection);

                longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ellipsoidPredefinedInSomeCountries));
            }


            else if (countryWeAreIn == AvailableCountrys.Belgium)
            {
                // For Belgium the converter's ellipsoid comes from the name test below, not from
                // ellipsoidPredefinedInSomeCountries. So the field GetHelmertBelgium writes for
                // "Lambert72" is not read in this branch.
                helmert_PredefinedInSomeCountries = GetHelmertBelgium(posStruct.sProjection);
                // An exact, case-sensitive match: only "Lambert2008" gets GRS1980. Every other
                // Belgian name, including "Lambert72" and any unknown one, gets
                // International_1924.
                if (posStruct.sProjection == "Lambert2008")
                {
                    longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980));
                }
                else
                {
                    longLatH_XYZ_PredefinedInSomeCountries = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.LongLatH_XYZ(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.EllipsoidClass.GetEllipsoidParameters(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924));

                }
            }
        }


        /// <summary>
        /// Maps the projection name to an axis order. Only "FK89" gives North_East_Height; every
        /// other name, including an unknown one, gives East_North_Height. It assigns through the
        /// property, so the backing field always holds the result.
        /// </summary>
        void SetCoordinateSystemDirection(PositionSystemStruct posStructIncoing)
        {
            string sProjection = posStructIncoing.sProjection;
            switch (sProjection)
            {
                case "FK89":
                    CoordinateSystemDirection = ClassDefinitions.CommonEnums.CoordinateSystemDirectionEnum.North_East_Height;
                    break;
                default:
                    CoordinateSystemDirection = ClassDefinitions.CommonEnums.CoordinateSystemDirectionEnum.East_North_Height;
                    break;
            }

        }




        /// <summary>
        /// Only "Lambert72" is matched. It sets the ellipsoid and returns seven explicit values.
        /// This method never sets doDatumTransformation, unlike the other countries' methods.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertBelgium(string sProjection)
        {
            switch (sProjection)
            {
                case "Lambert72":
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    // The eight constructor arguments are seven numeric values and a flag, here
                    // false. In this case the fourth value is close to one, not a small number.
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(106.868628, -52.297783, 103.723893, 1.0000012747, -0.33657, 0.456955, -1.842183, false));

                default:
                    // Unlike the other countries, the default here builds seven explicit values
                    // (three zeros, a one, three zeros) instead of using the two-flag constructor.
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(0, 0, 0, 1, 0, 0, 0, false));
            }
        }

        /// <summary>
        /// We need to special Helmert for MGI Systems, so we take the directly from Transits into ZalriVia
        /// </summary>
        /// <param name="sProjection"></param>
        /// <returns></returns>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertAustria(string sProjection)
        {
            // The three MGI zones share one parameter set and the Bessel ellipsoid. Each one sets
            // both doDatumTransformation and the keep-WGS84-height flag.
            switch (sProjection)
            {

                case "MGI Central Zone":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-586, -89, -468, (-1.1), (-5.1), (-1.4), (-5.4), false));    // MML
                case "MGI East Zone":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-586, -89, -468, (-1.1), (-5.1), (-1.4), (-5.4), false));    // MML
                case "MGI West Zone":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-586, -89, -468, (-1.1), (-5.1), (-1.4), (-5.4), false));    // MML
                    
                default:
                    // An unmatched name changes no field and returns the two-flag default
                    // parameters.
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
            }
        }
        /// <summary>
        /// Only "Gardermoen lokal" is matched. It sets doDatumTransformation and the Mod_Bessel
        /// ellipsoid, but not the keep-WGS84-height flag.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertNorway(string sProjection)
        {
            switch (sProjection)
            {
                case "Gardermoen lokal":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Mod_Bessel;
                    // This is the only case in this code that passes a second argument, true, to
                    // the HelmertSevenPointTransformation constructor.
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(4044.16, -9505.979, -1715.866, -49.8562, -60455.93851, 2714.95014, -98089.16006, false), true);
                default:
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
            }
        }
        /// <summary>
        /// Branches on the exact projection name into four groups: Sapos Bessel, Ascos Bessel,
        /// Krassowsky variants, and Axio-Net UTM on WGS84. Every matched case sets
        /// doDatumTransformation, but none of them sets the keep-WGS84-height flag.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertGermany(string sProjection)
        {
            switch (sProjection)
            {
                //Sapos and Ascos follow actually the same system, GK2-5, yes.. but they are located at different positions
                //in Germany, and entering Ascos/Sapos, your GPS probalby already be there somehow
                case "Sapos GK2":
                    // GK2 to GK5 under Sapos share one Bessel parameter set; the zone number does
                    // not change the Helmert values.
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-582, -105, -414, (-8.3), (-1.04), (-0.35), (3.08), false)); 
                case "Sapos GK3":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-582, -105, -414, (-8.3), (-1.04), (-0.35), (3.08), false));
                case "Sapos GK4":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-582, -105, -414, (-8.3), (-1.04), (-0.35), (3.08), false)); 
                case "Sapos GK5":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-582, -105, -414, (-8.3), (-1.04), (-0.35), (3.08), false)); 
                // The Ascos zones also share one Bessel parameter set, which differs from the
                // Sapos set in every value.
                case "Ascos GK2":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036, -7.992171, -1.115526, -0.282417, 3.138451, false)); 
                case "Ascos GK3":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036, -7.992171, -1.115526, -0.282417, 3.138451, false)); 
                case "Ascos GK4":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036, -7.992171, -1.115526, -0.282417, 3.138451, false)); 
                case "Ascos GK5":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-584.9567, -107.7277, -413.8036, -7.992171, -1.115526, -0.282417, 3.138451, false)); 
                // The Ascos Krassowsky zones GK3 to GK5 share one parameter set that differs from
                // the Sapos Krassowsky set further down.
                case "Ascos GK3 Krassowsky":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-23.3189, 121.7131, 94.9398, -0.799309, -0.041789, 0.163727, 0.147479, false));
                case "Ascos GK4 Krassowsky":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-23.3189, 121.7131, 94.9398, -0.799309, -0.041789, 0.163727, 0.147479, false));
                case "Ascos GK5 Krassowsky":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-23.3189, 121.7131, 94.9398, -0.799309, -0.041789, 0.163727, 0.147479, false));
                
                //WGS84 UTM and Linear:
                case "Utm 31 Axio-Net":
                case "Utm 32 Axio-Net":
                case "Utm 33 Axio-Net":
                case "Kurz Utm 31 Axio-Net":
                case "Kurz Utm 32 Axio-Net":
                case "Kurz Utm 33 Axio-Net":
                    // The six Axio-Net names, with or without the "Kurz" prefix, share one
                    // parameter set and use the WGS84 ellipsoid.
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.WGS84;
                    // Only this group assigns OnlyShiftHeight, and it sets it to false.
                    OnlyShiftHeight = false;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-76.3, 40.1, 54.7, -6.9, 0.81, 3.02, -1.08, false));
                
                //Krassowsky
                case "Sapos GK3 Krassowsky":
                    // This case sets the ellipsoid before the flag, unlike its neighbours; the
                    // order has no effect because both are plain assignments.
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    doDatumTransformation = true;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-24, 123, 94, -1.1, -0.02, 0.25, 0.13, false));
                case "Sapos GK4 Krassowsky":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-24, 123, 94, -1.1, -0.02, 0.25, 0.13, false));
                case "Sapos GK5 Krassowsky":
                    doDatumTransformation = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-24, 123, 94, -1.1, -0.02, 0.25, 0.13, false));

                
                // An unmatched German name leaves doDatumTransformation, OnlyShiftHeight and the
                // ellipsoid field as they were.
                default:
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
            }
        }
        /// <summary>
        /// The two Swiss names share one parameter set on the Bessel ellipsoid and set both
        /// doDatumTransformation and the keep-WGS84-height flag.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertSwitzerland(string sProjection)
        {
            switch (sProjection)
            {
                case "CH1903/LV03":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    // Only the first three values are non-zero; the remaining four are zero, both
                    // here and for LV95.
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-674.374, -15.056, -405.346, 0, 0, 0, 0, false));	//swiss field tested
                case "CH1903+ LV95":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(-674.374, -15.056, -405.346, 0, 0, 0, 0, false));	//swiss field tested
                default:
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
            }
        }
        /// <summary>
        /// Besides returning the Helmert object, this method has side effects for the six names it
        /// matches: it creates danishSystem34 and sets doDanishPolynomial and
        /// reverseDanishForAlrinor. Any other name leaves all of these as they were.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertDenmark(string sProjection)
        {
            switch (sProjection)
            {
                // The "System 34" and "Alrinor" names both map to System 34 for the three regions,
                // and the Helmert parameters are the same in every case. The Alrinor names differ
                // only through reverseDanishForAlrinor.
                case "System 34 Sjælland":
                case "System 34 Jylland":
                case "System 34 Bornholm":
                case "Alrinor Sjælland 34":
                case "Alrinor Jylland 34":
                case "Alrinor Bornholm 34":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    // TRlib receives the exact projection name, so the Alrinor names pass a
                    // different string here than the System 34 names do.
                    danishSystem34 = new TRlib(sProjection);
                    doDanishPolynomial = true;
                    // The Alrinor names are the ones meant to reverse the Danish result, and this
                    // helper decides that from the projection name.
                    reverseDanishForAlrinor = ZalriVia.MainMenu.UsefulBoolMethods.ReverseDanishSystem34ForAlrinor(sProjection);

                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(81.07, 89.36, 115.753, 0.540645, -0.48488, -0.02436, -0.41321, false));
                default:
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
            }
        }
        /// <summary>
        /// KKJ1 to KKJ4 share one parameter set on the International_1924 ellipsoid and set both
        /// doDatumTransformation and the keep-WGS84-height flag.
        /// </summary>
        ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation GetHelmertFinland(string sProjection)
        {
            switch (sProjection)
            {
                case "KKJ1":
                case "KKJ2":
                case "KKJ3":
                case "KKJ4":
                    doDatumTransformation = true;
                    ContinueToUseWGS84EllipsoidHeightAfterHelmert = true;
                    ellipsoidPredefinedInSomeCountries = ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924;
                    return new HelmertSevenPointTransformation(new ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.HelmertSevenPointTransformation.Helmert3DParameters(90.7, 106.1, 119.2, -1.37, -4.09, -0.218, 1.05, false));	// For conversions directly from WGS84 to YKJ
                // An unmatched Finnish name changes no field and returns the two-flag default
                // parameters.
                default:
                    return new HelmertSevenPointTransformation(new HelmertSevenPointTransformation.Helmert3DParameters(false, false));
            }
        }

        //End Constructor

    }
}
