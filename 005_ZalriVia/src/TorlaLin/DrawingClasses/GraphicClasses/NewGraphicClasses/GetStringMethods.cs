/*
 * Turns enum values, flags and a few raw values into the text shown in the user interface, one
 * method per kind of value. Most methods switch on an enum and return either a text from the
 * form's allTextStrings or a fixed label from AllTextStrings_NotNeedingTranslation or a literal.
 * Unknown enum values fall back to a default per method: some return an empty string, some "-",
 * and some reuse the text of a listed case. Several methods take a MainMenuForm parameter and read
 * their texts through it instead of the stored field, and the X and Y axis methods read the
 * country setting on every call. No state is kept beyond the form reference, so calls can be made
 * in any order.
 */
using System;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using TorlaLin.Text;
using TorlaLin.Mathematics;
using System.Windows.Forms;
using System.IO.Ports;
using TorlaLin.GPS_Classes;
using TorlaLin.Forms.Settings.Hardware.GPS;
using ZalriVia.Enums;
using TorlaLin.Enums;
using TorlaLin.Sensor;
using ZalriVia.GnssPositioning;
using static ZalriVia.UseFulIOMethods;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using ZalriVia.Sensor.SerialPortIO;
using static TorlaLin.RotationSensorClass;

namespace TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Holds one form reference and maps values to display strings. No method caches a result, so
    /// each call reflects the current texts and settings of the form.
    /// </summary>
    public class GetStringMethods
    {
        /// <summary>
        /// Source of almost every translated text here; each method reads allTextStrings through it
        /// at call time rather than copying the strings once.
        /// </summary>
        private MainMenuForm mainMenuForm;
        /// <summary>
        /// Stores the form for later lookups. A null form is accepted here, but every method that
        /// reads allTextStrings through the field would then throw a NullReferenceException on use.
        /// </summary>
        public GetStringMethods(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
        }

        /// <summary>
        /// Returns fixed generation labels that are not translated. Gsm and any unlisted access
        /// technology share the default branch, so an unexpected value is shown as "2G" rather than
        /// as an empty string.
        /// </summary>
        public string GetNetworkTechnology(CellularNetworkRadioAccessTechnology access)
        {
            switch (access)
            {
                case CellularNetworkRadioAccessTechnology.Umts:
                    return "3G";
                case CellularNetworkRadioAccessTechnology.Lte:
                    return "4G";
                case CellularNetworkRadioAccessTechnology.Gsm:
                default:
                    return "2G";
            }
        }
        /// <summary>
        /// Maps a sensor type to its translated name. The laser arm sensor shares the arm text, and
        /// the pitch-roll sensor with and without a compass share one text. Any other sensor type
        /// falls out of the switch and gets an empty string.
        /// </summary>
        public String GetSensorString(TorlaLin.Sensor.enumTypeOfSensor sensorType)
        {
            switch (sensorType)
            {
                case TorlaLin.Sensor.enumTypeOfSensor.BoomSensor:
                    return mainMenuForm.allTextStrings.Sensor_Boom;
                case TorlaLin.Sensor.enumTypeOfSensor.BucketSensor:
                    return mainMenuForm.allTextStrings.Sensor_Bucket;
                case TorlaLin.Sensor.enumTypeOfSensor.TiltBucketSensor:
                    return mainMenuForm.allTextStrings.Sensor_TiltBucket;
                case TorlaLin.Sensor.enumTypeOfSensor.ArticBoomSensor:
                    return mainMenuForm.allTextStrings.Sensor_ArticBoom;
                case TorlaLin.Sensor.enumTypeOfSensor.ArmSensor:
                case TorlaLin.Sensor.enumTypeOfSensor.ArmLaserSensor:
                    return mainMenuForm.allTextStrings.Sensor_Arm;
                case TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor:
                case TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor:
                    return mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
            }
            return "";
        }

        /// <summary>
        /// Maps the NTRIP client state to a status line. Each case builds its text from
        /// allTextStrings at call time.
        /// </summary>
        public string GetNtripStatus(ZalriVia.GnssPositioning.NtripClientStatus clientStatus)
        {
            switch (clientStatus)
            {
                case NtripClientStatus.Stopped:
                    return mainMenuForm.allTextStrings.Cellular_Stopped;
                case NtripClientStatus.LoggedOn:
                    // Logged on and the default case share the "logged" text and differ only by
                    // the on/off suffix.
                    return mainMenuForm.allTextStrings.Cellular_Logged + " " + mainMenuForm.allTextStrings.Digging_On;
                // A delayed and a running reconnect are both shown to the user as reconnecting.
                case NtripClientStatus.DelayedReconnect:
                case NtripClientStatus.Reconnecting:
                    return mainMenuForm.allTextStrings.Cellular_ReConnecting;
                // An unreachable caster shows the "caster not found" text.
                case NtripClientStatus.NoCaster:
                    return mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_NotFound;
                // A rejected login and an unknown mountpoint produce the same message, so the user
                // is told to check the mountpoint, user name or password in both cases.
                case NtripClientStatus.AuthenticationError:
                case NtripClientStatus.UnknownMountpoint:
                    return mainMenuForm.allTextStrings.Cellular_MountpointUserNameOrPasswordWrong;
                // Every status not listed above, including any new enum member, is shown as logged
                // off.
                default:
                    return mainMenuForm.allTextStrings.Cellular_Logged + " " + mainMenuForm.allTextStrings.Digging_Off;
            }
        }

        /// <summary>
        /// Label for the X coordinate. When SwapCoordinatesXY is true for the country from
        /// ReadCountry, X is labelled East; otherwise North. GetYAxisProperly uses the same test
        /// with the labels reversed, so the two axes never show the same label.
        /// </summary>
        public string GetXAxisProperly()
        {
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
            {
                return mainMenuForm.allTextStrings.Project_East;
            }
            else
            {
                return mainMenuForm.allTextStrings.Project_North;
            }
        }

        /// <summary>
        /// Same as the parameterless overload, except that passing true skips the country lookup
        /// and always returns North, the unswapped label.
        /// </summary>
        public string GetXAxisProperly(bool bIgnoreShift)
        {
            if (bIgnoreShift)
            {
                return mainMenuForm.allTextStrings.Project_North;
            }
            else
            {
                if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    return mainMenuForm.allTextStrings.Project_East;
                }
                else
                {
                    return mainMenuForm.allTextStrings.Project_North;
                }
            }
        }

        /// <summary>
        /// Picks the translated yes or no text for a flag.
        /// </summary>
        public string GetYesNo(bool bIncoming)
        {
            if (bIncoming)
            {
                return mainMenuForm.allTextStrings.Navigation_Yes;
            }
            else
            {
                return mainMenuForm.allTextStrings.Navigation_No;
            }
        }

        /// <summary>
        /// Label for the Y coordinate, the mirror of GetXAxisProperly: North when the country swaps
        /// X and Y, East otherwise.
        /// </summary>
        public string GetYAxisProperly()
        {
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
            {
                return mainMenuForm.allTextStrings.Project_North;
            }
            else
            {
                return mainMenuForm.allTextStrings.Project_East;
            }
        }

        /// <summary>
        /// Passing true always returns East without reading the country; false gives the same
        /// result as the parameterless overload.
        /// </summary>
        public string GetYAxisProperly(bool bIgnoreShift)
        {
            if (bIgnoreShift)
            {
                return mainMenuForm.allTextStrings.Project_East;
            }
            else
            {
                if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry()))
                {
                    return mainMenuForm.allTextStrings.Project_North;
                }
                else
                {
                    return mainMenuForm.allTextStrings.Project_East;
                }
            }
        }

        /// <summary>
        /// The Z axis label does not depend on the country, unlike the X and Y labels.
        /// </summary>
        public string GetZAxisProperly()
        {
            return mainMenuForm.allTextStrings.Digging_HeightAboveSeaLevel;
        }

        /// <summary>
        /// Places a dot after the third character, then strips trailing zeros. For example
        /// "4501250" becomes "450.1250" and then "450.125", while "4500000" becomes "450.0000" and
        /// then "450." with the dot kept. Strings of three characters or fewer get no dot, but
        /// their trailing zeros are still removed, so "450" becomes "45". A null argument throws on
        /// the Length read.
        /// </summary>
        public string GetVeltebexFrequency(string sIncoming)
        {
            if (sIncoming.Length > 3)
            {
                sIncoming = sIncoming.Insert(3, ".");
            }

            sIncoming = sIncoming.TrimEnd('0');
            return sIncoming;
        }

        /// <summary>
        /// Returns fixed, untranslated format labels. The unknown case returns the same text as
        /// RTCM_V3.
        /// </summary>
        public string GetCorrectionFormat(CorrectionSignal corrsignal, MainMenuForm mainMenuForm)
        {
            switch (corrsignal)
            {
                case CorrectionSignal.RTCM_V3:
                    return "RTCM v3";
                case CorrectionSignal.RTCM_V2_3:
                    return "RTCM v2";
                case CorrectionSignal.CMRpluss:
                    return "CMR+";
                case CorrectionSignal.CMR:
                    return "CMR";
                default:
                    return "RTCM v3";
            }
        }

        /// <summary>
        /// Returns fixed, untranslated radio protocol labels. Unlisted values are shown as
        /// "Simplex", the same as the Simplex case.
        /// </summary>
        public string GetProtocol(RadioProtocol radioProt, MainMenuForm mainMenuForm)
        {
            switch (radioProt)
            {
                case RadioProtocol.Satel3AS:
                    return "Satel3AS";
                case RadioProtocol.SatelEasy:
                    return "SatelEasy";
                case RadioProtocol.Simplex:
                    return "Simplex";
                case RadioProtocol.Trimtalk:
                    return "Trimtalk";
                case RadioProtocol.PDL4FSK:
                    return "PDL 4FSK";
                case RadioProtocol.PDLGmsk:
                    return "PDL Gmsk";
                default:
                    return "Simplex";
            }
        }

        /// <summary>
        /// Builds "Mode: &lt;mode&gt;" for the machine named by GetCurrentExcavatorName, using the
        /// mode stored for that machine by Read_Mode instead of SelectedMode. GetModeText supplies
        /// the mode text, which is empty for an unlisted mode, so the result then ends after the
        /// colon and space.
        /// </summary>
        public string GetModeCurrentMachine(MainMenuForm mainMenuForm)
        {
            return mainMenuForm.mainMenuForm.allTextStrings.Navigation_Mode + ": " + GetModeText(mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
        }

        /// <summary>
        /// Maps the projection type to its translated name. Any unlisted projection is shown with
        /// the Universal Transverse Mercator text.
        /// </summary>
        public string GetProjectionString(TYpeOfProjection avail, MainMenuForm mainMenuFormIncoming)
        {
            switch (avail)
            {
                case TYpeOfProjection.TransverseMercator:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_TransverseMercator;
                case TYpeOfProjection.UniversalTransverseMercator:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator;
                case TYpeOfProjection.doubleStereographic:
                    return mainMenuForm.allTextStrings.Projection_DoubleStereoGraphic;
                default:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator;
            }
        }

        /// <summary>
        /// Ellipsoid names come from AllTextStrings_NotNeedingTranslation, except the temporary
        /// Australian site, which uses a literal. Unlisted values return the Universal Transverse
        /// Mercator projection text from the passed form.
        /// </summary>
        public string GetEllipsoideString(ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid avail, MainMenuForm mainMenuFormIncoming)
        {
            switch (avail)
            {
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel:
                    return AllTextStrings_NotNeedingTranslation.Bessel;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980:
                    return AllTextStrings_NotNeedingTranslation.GRS1980;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Airy1830:
                    return AllTextStrings_NotNeedingTranslation.Airy1830;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky:
                    return AllTextStrings_NotNeedingTranslation.Krassowsky;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Mod_Bessel:
                    return AllTextStrings_NotNeedingTranslation.Mod_Bessel;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.WGS84:
                    return AllTextStrings_NotNeedingTranslation.WGS84;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924:
                    return AllTextStrings_NotNeedingTranslation.International_1924;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Clarke1866:
                    return AllTextStrings_NotNeedingTranslation.Clarke1866;
                case ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.TemporarySiteAustralia:
                    return "Site Australia";
                default:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator;
            }
        }

        /// <summary>
        /// Returns the translated name of each listed country. Unlisted values get the general
        /// "other" text instead of an empty string.
        /// </summary>
        public string GetCountryString(AvailableCountrys avail, MainMenuForm mainMenuFormIncoming)
        {
            switch (avail)
            {
                case AvailableCountrys.Sweden:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Sweden;
                case AvailableCountrys.Norway:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Norway;
                case AvailableCountrys.Denmark:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Denmark;
                case AvailableCountrys.FaroeIslands:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_FaroeIslands;
                case AvailableCountrys.Australia:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Australia;
                case AvailableCountrys.USA:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_USA;
                case AvailableCountrys.Holland:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Holland;
                case AvailableCountrys.Belgium:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Belgium;
                case AvailableCountrys.Germany:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Germany;
                case AvailableCountrys.Austria:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Austria;
                case AvailableCountrys.Lithuania:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Lithuania;
                case AvailableCountrys.Finland:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Finland;
                case AvailableCountrys.Poland:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Poland;
                case AvailableCountrys.Spain:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Spain;
                case AvailableCountrys.UK:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_UnitedKingdom;
                case AvailableCountrys.France:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_France;
                case AvailableCountrys.Italia:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Italy;
                case AvailableCountrys.Switzerland:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Switzerland;
                default:
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.GPS_Other;
            }
        }

        /// <summary>
        /// The parameter named mainMenuForm hides the class field, so texts here are read through
        /// the form passed in. Demo modes put the demo text first, with its dots removed, followed
        /// by the GPS and machine texts. Grouped cases share one label: both antenna placements of
        /// the doser, and both back-tool doser variants. Unlisted modes return an empty string.
        /// </summary>
        public string GetModeText(GNSSMode gpsOrRegModeIncoming, MainMenuForm mainMenuForm)
        {
            switch (gpsOrRegModeIncoming)
            {
                case GNSSMode.Excavator2D:
                    return AllTextStrings_NotNeedingTranslation.OneDTwoD + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator;
                case GNSSMode.Excavator3D:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator;
                case GNSSMode.DemoExcavator3D:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.allTextStrings.Machine_Excavator + " ";
                case GNSSMode.Belrobex:
                    return mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator + " " + AllTextStrings_NotNeedingTranslation.Belrobex;
                case GNSSMode.BackHoe2D:
                    return mainMenuForm.mainMenuForm.allTextStrings.Machine_Backhoe + " " + AllTextStrings_NotNeedingTranslation.OneDTwoD;
                case GNSSMode.WheelLoader:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_WheelLoader;
                case GNSSMode.Dredger:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Dredger;
                case GNSSMode.DemoDredger:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Dredger;
                case GNSSMode.DemoWheelLoader:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_WheelLoader;
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnRoof:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Doser;
                case GNSSMode.DemoDoser:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Doser;
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_DrainPlow;
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_DrainPlow;
                case GNSSMode.Harvester:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Harvester;
                case GNSSMode.DemoHarvester:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Harvester;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps the GPS digging mode to a translated name. The three LandXML modes append the
        /// LandXML label to a model or points text. The typed-in lines and points mode reuses the
        /// multiple-points text without that suffix. Unlisted modes give "-" rather than an empty
        /// string.
        /// </summary>
        public string GetDiggingModeGPS(DiggingModes_ZalriViaGPS digModeZalriVia)
        {
            switch (digModeZalriVia)
            {
                case DiggingModes_ZalriViaGPS.Trench:
                    return mainMenuForm.allTextStrings.Digging_ModeTrench;
                case DiggingModes_ZalriViaGPS.Baugrube:
                    return mainMenuForm.allTextStrings.Digging_ModeBaugrube;
                case DiggingModes_ZalriViaGPS.Wall:
                    return mainMenuForm.allTextStrings.Digging_ModeWall;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return mainMenuForm.allTextStrings.Digging_ModeDualGrade;
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    return mainMenuForm.allTextStrings.Project_TerrainModel + " " + mainMenuForm.allTextStrings.Project_LandXML;
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    return mainMenuForm.allTextStrings.Project_LineModel + " " + mainMenuForm.allTextStrings.Project_LandXML;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    return mainMenuForm.allTextStrings.Digging_ModeMultiplePoints + " " + mainMenuForm.allTextStrings.Project_LandXML;
                case DiggingModes_ZalriViaGPS.Plane:
                    return mainMenuForm.allTextStrings.Digging_ModeLevel;
                case DiggingModes_ZalriViaGPS.Profile:
                    return mainMenuForm.allTextStrings.Digging_ModeProfile;
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    return mainMenuForm.allTextStrings.Digging_ModeMultiplePoints;

                default:
                    return "-";
            }
        }

        /// <summary>
        /// Base corrections get a translated text, while CPOS is shown with the untranslated NTRIP
        /// label. Any other source returns an empty string.
        /// </summary>
        public string ReturnRefSignalString(ZalriVia.Enums.CorrectionSignalSource gpsOrGlonass, MainMenuForm mainMenuFormInc)
        {
            switch (gpsOrGlonass)
            {
                case CorrectionSignalSource.Base:
                    return mainMenuFormInc.mainMenuForm.allTextStrings.GPS_BaszenlaLor;
                case CorrectionSignalSource.CPOS:
                    return AllTextStrings_NotNeedingTranslation.GPS_Ntrip;
                default:
                    return "";
            }
        }
        /// <summary>
        /// GPS is written as a literal, while the other two systems use translated texts. Unlisted
        /// sources return an empty string.
        /// </summary>
        public string ReturnSatSystemString(GNSS_Source gnssSource, MainMenuForm mainMenuFormInc)
        {
            switch (gnssSource)
            {
                case GNSS_Source.Glonass:
                    return mainMenuFormInc.mainMenuForm.allTextStrings.GPS_Glonass;
                case GNSS_Source.GPS:
                    return "GPS";
                case GNSS_Source.Glonass_and_GPS:
                    return mainMenuFormInc.mainMenuForm.allTextStrings.GPS_GlonassAndGPS;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Only single and double position systems have texts; any other value returns an empty
        /// string.
        /// </summary>
        public string GetTypeOfPosSytem(TypeOfPositionSystem digModeZalriVia)
        {
            switch (digModeZalriVia)
            {
                case TypeOfPositionSystem.Single_GPS:
                    return mainMenuForm.allTextStrings.GPS_SingleGPS;
                case TypeOfPositionSystem.Double_GPS:
                    return mainMenuForm.allTextStrings.GPS_DoubleGPS;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps each fix quality to its translated text; an unlisted quality returns an empty
        /// string.
        /// </summary>
        public string GetFixQuality(FixQuality fixQualityIncoming)
        {
            switch (fixQualityIncoming)
            {
                case FixQuality.Float_RTK:
                    return mainMenuForm.allTextStrings.GPS_FloatRTK;
                case FixQuality.RealTimeKineMatic:
                    return mainMenuForm.allTextStrings.GPS_RTKFIX;
                case FixQuality.DGPS:
                    return mainMenuForm.allTextStrings.GPS_DGPSFIX;
                case FixQuality.Invalid:
                    return mainMenuForm.allTextStrings.GPS_Invalid;
                case FixQuality.Standalone:
                    return mainMenuForm.allTextStrings.GPS_StandALone;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Most brand names come from the untranslated label table. DataGrid and Other are read
        /// from allTextStrings instead. Unlisted brands return an empty string.
        /// </summary>
        public string GetGPSBrandString(GNSSBrand gnssBrandIncoming)
        {
            switch (gnssBrandIncoming)
            {
                case GNSSBrand.Alrinor:
                    return AllTextStrings_NotNeedingTranslation.GPS_Alrinor;
                case GNSSBrand.Septentrio:
                    return AllTextStrings_NotNeedingTranslation.GPS_Septentrio;
                case GNSSBrand.DataGrid:
                    return mainMenuForm.allTextStrings.GPS_DataGrid;
                case GNSSBrand.SelvaTro:
                    return AllTextStrings_NotNeedingTranslation.GPS_Selvatro;
                case GNSSBrand.Trimble:
                    return AllTextStrings_NotNeedingTranslation.GPS_Trimble;
                case GNSSBrand.Other:
                    return mainMenuForm.allTextStrings.GPS_Other;
                case GNSSBrand.Veltebex:
                    return AllTextStrings_NotNeedingTranslation.Veltebex;
                case GNSSBrand.Veltebex_v1:
                    return AllTextStrings_NotNeedingTranslation.Veltebex_v1;
                case GNSSBrand.ZalriVia_GNSS:
                    return AllTextStrings_NotNeedingTranslation.ZalriVia_GNSS;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gives the number of stop bits as digits, including "1.5". These are literals, so they
        /// are not translated. An undefined StopBits value returns an empty string.
        /// </summary>
        public string GetStopBitsString(StopBits stopBitsIncoming)
        {
            switch (stopBitsIncoming)
            {
                case StopBits.None:
                    return "0";
                case StopBits.One:
                    return "1";
                case StopBits.OnePointFive:
                    return "1.5";
                case StopBits.Two:
                    return "2";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Uses the enum member name directly, so the text is not translated. A value outside the
        /// defined members would be shown as its number, as Enum.ToString does.
        /// </summary>
        public string GetParityString(Parity parityIncoming)
        {
            return parityIncoming.ToString();
        }

        /// <summary>
        /// All NMEA format labels except GGA_Local come from the untranslated table. GGA_Local uses
        /// a translated text. Unlisted formats return an empty string.
        /// </summary>
        public string GetNMEAString(NMEAFormat nmeatype)
        {
            switch (nmeatype)
            {
                case NMEAFormat.LLQ:
                    return AllTextStrings_NotNeedingTranslation.GPS_LLQ;
                case NMEAFormat.GGA:
                    return AllTextStrings_NotNeedingTranslation.GGA;
                case NMEAFormat.HRP_and_GGA:
                    return AllTextStrings_NotNeedingTranslation.GPS_HRP_and_GGA;
                case NMEAFormat.HRP_and_LLQ:
                    return AllTextStrings_NotNeedingTranslation.GPS_HRP_and_LLQ;
                case NMEAFormat.PJK:
                    return AllTextStrings_NotNeedingTranslation.GPS_PJK;
                case NMEAFormat.PJK_and_HDT:
                    return AllTextStrings_NotNeedingTranslation.GPS_PJK_and_HDT;
                case NMEAFormat.GGA_Local:
                    return mainMenuForm.allTextStrings.GPS_GGA_DataGRID;
                case NMEAFormat.ORP:
                    return AllTextStrings_NotNeedingTranslation.GPS_ORP;
                case NMEAFormat.NP_and_MP:
                    return AllTextStrings_NotNeedingTranslation.GPS_NP_and_MP;
                case NMEAFormat.HDT_and_GGA:
                    return AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA;
                case NMEAFormat.PTPSR_And_GGA:
                    return AllTextStrings_NotNeedingTranslation.PTPSR_And_GGA;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Writes day, month and year joined by dots without zero padding, so day 5 in month 3
        /// starts with "5.3." and not "05.03.". The order is fixed and does not follow the current
        /// culture.
        /// </summary>
        public string ReturnDateYear(DateTime dateTimeIncoming)
        {
            return dateTimeIncoming.Day.ToString() + "." + dateTimeIncoming.Month.ToString() + "." + dateTimeIncoming.Year.ToString();
        }

        /// <summary>
        /// Declared as object, but both paths return a text string, so callers need a cast to use
        /// it as one. Line gets the line text; every other documentation type gets the coordinate
        /// text.
        /// </summary>
        public object GetString(ZalriVia.Business.Entities.CodeList.TypeOfDocumentation typeOfDocumentation)
        {
            if (typeOfDocumentation == ZalriVia.Business.Entities.CodeList.TypeOfDocumentation.Line)
            {
                return mainMenuForm.allTextStrings.Project_Line;
            }

            return mainMenuForm.allTextStrings.Project_Coordinate;
        }

        /// <summary>
        /// Uses the form's SelectedMode, whereas GetModeCurrentMachine reads the mode stored for
        /// the current machine; the two can differ.
        /// </summary>
        public string GetModeText(MainMenuForm mainMenuForm)
        {
            return GetModeText(mainMenuForm.SelectedMode, mainMenuForm);
        }

        /// <summary>
        /// Only counter-clockwise is shown as reverse; any other direction value is shown as
        /// normal.
        /// </summary>
        public string GetDirection(EncoderDirectionEnum encoderDirectionEnum)
        {
            if (encoderDirectionEnum == EncoderDirectionEnum.CounterClockWise)
            {
                return mainMenuForm.allTextStrings.Sensor_Reverse;
            }

            return mainMenuForm.allTextStrings.Sensor_Normal;
        }

        /// <summary>
        /// Only Multiturn gets the multiturn text; every other value is shown as single turn.
        /// </summary>
        public string GetTurnMode(EncoderTurnModeEnum encoderTurnModeEnum)
        {
            if (encoderTurnModeEnum == EncoderTurnModeEnum.Multiturn)
            {
                return mainMenuForm.allTextStrings.Sensor_Multiturn;
            }

            return mainMenuForm.allTextStrings.Sensor_SingleTurn;
        }

        /// <summary>
        /// A missing COM port reuses the general not-found text. Any status not listed, like OK
        /// itself, is reported with the OK text.
        /// </summary>
        public string GetString(ConnectionStatusEnum connectionStatusEnum)
        {
            switch (connectionStatusEnum)
            {
                case ConnectionStatusEnum.OK:
                    return mainMenuForm.allTextStrings.Navigation_OK;
                case ConnectionStatusEnum.ComPortNotFound:
                    return mainMenuForm.allTextStrings.Cellular_NotFound;
                case ConnectionStatusEnum.UnknownError:
                    return mainMenuForm.allTextStrings.Cellular_UnknownError;
                default:
                    return mainMenuForm.allTextStrings.Navigation_OK;
            }
        }

        /// <summary>
        /// USB-only and USB-plus-internet success share the general success text. An internet-only
        /// success is built from the backup, office and OK texts.
        /// </summary>
        public string GetString(BackupResult backupResult)
        {
            switch (backupResult)
            {
                case BackupResult.Failed:
                    {
                        return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupFailedText;
                    }

                case BackupResult.BothUsbAndInternet:
                case BackupResult.USBOnly:
                    {
                        return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupSuccessfulText;
                    }

                case BackupResult.InternetOnly:
                    {
                        return mainMenuForm.allTextStrings.Navigation_Backup + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice + " " + mainMenuForm.allTextStrings.Navigation_OK;
                    }

                // A USB success with a failed internet upload gives two lines, joined by "\r\n":
                // the success text, then the backup and office texts followed by the not-valid
                // text.
                case BackupResult.UsbOKAndInternetFailed:
                    {
                        return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupSuccessfulText + "\r\n" + mainMenuForm.allTextStrings.Navigation_Backup + " " + AllTextStrings_NotNeedingTranslation.ZalriViaOffice + " " + mainMenuForm.allTextStrings.Digging_ContXCalculationsNotValid;
                    }
            }

            // Any result not handled in the switch, including a new enum member, is reported as a
            // failed backup.
            return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupFailedText;
        }

        /// <summary>
        /// Maps the angle sensor filter to its text; unlisted filters get the same averaging text
        /// as Normal.
        /// </summary>
        public string GetString(RegularAngleSensorFilter regularAngleSensorFilter)
        {
            switch (regularAngleSensorFilter)
            {
                case RegularAngleSensorFilter.Normal:
                    return mainMenuForm.allTextStrings.Sensor_Averaging;
                case RegularAngleSensorFilter.Westerman:
                    return mainMenuForm.allTextStrings.Sensor_SmartAtt;
                case RegularAngleSensorFilter.WestermanWithImpact:
                    return mainMenuForm.allTextStrings.Sensor_SmartAttWithImpact;
                default:
                    return mainMenuForm.allTextStrings.Sensor_Averaging;
            }
        }

        /// <summary>
        /// The filter levels and texts are paired in reverse: minimum returns the Maximum text and
        /// maximum returns the Minimum text. Unlisted values get the same text as minimum.
        /// </summary>
        public string GetString(PitchRollFilter pitchRollFilter)
        {
            switch (pitchRollFilter)
            {
                case PitchRollFilter.minimum:
                    return mainMenuForm.allTextStrings.Sensor_Maximum;
                case PitchRollFilter.medium:
                    return mainMenuForm.allTextStrings.Sensor_Medium;
                case PitchRollFilter.maximum:
                    return mainMenuForm.allTextStrings.Sensor_Minimum;
                default:
                    return mainMenuForm.allTextStrings.Sensor_Maximum;
            }
        }

        /// <summary>
        /// A SIM in the holder and unknown values both read as an external SIM. Only the embedded
        /// SIM gets its own text.
        /// </summary>
        public string GetString(SimLocation simLoc)
        {
            switch (simLoc)
            {
                case SimLocation.Holder:
                    return mainMenuForm.allTextStrings.GPS_ExternalSim;
                case SimLocation.Embedded:
                    return mainMenuForm.allTextStrings.GPS_EmbeddedSim;
                default:
                    return mainMenuForm.allTextStrings.GPS_ExternalSim;
            }
        }

        /// <summary>
        /// Forward, backward, up and down use GNSS texts, while left and right reuse the digging
        /// texts. Any unlisted direction is shown as forward.
        /// </summary>
        public string GetString(DirectionsFacing directionsFacing)
        {
            switch (directionsFacing)
            {
                case DirectionsFacing.forward:
                    return mainMenuForm.allTextStrings.GNSS_Forward;
                case DirectionsFacing.backward:
                    return mainMenuForm.allTextStrings.GNSS_Backward;
                case DirectionsFacing.up:
                    return mainMenuForm.allTextStrings.GNSS_Up;
                case DirectionsFacing.down:
                    return mainMenuForm.allTextStrings.GNSS_Down;
                case DirectionsFacing.left:
                    return mainMenuForm.allTextStrings.Digging_Left;
                case DirectionsFacing.right:
                    return mainMenuForm.allTextStrings.Digging_Right;
                default:
                    return mainMenuForm.allTextStrings.GNSS_Forward;
            }
        }
    }
}
