/*
 * Turns settings enums, status codes and a few raw values into display text for the main menu
 * form. Most methods are a switch that maps each enum value to a string from the form's
 * allTextStrings table, to an entry of AllTextStrings_NotNeedingTranslation, or to a fixed
 * literal, and return a fallback for any value the switch does not list. The form given to the
 * constructor is the shared state: lookups through the field read its string table, its country
 * setting and its machine mode at the moment of each call, so nothing is cached. Several methods
 * also take a form argument and read through that argument instead. Beyond construction, no call
 * order is required.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu;

namespace ZalriVia.GraphicClasses.NewGraphicClasses
{
    /// <summary>
    /// Keeps no state besides the form reference, so one instance can serve any number of calls,
    /// and its output follows whatever the form holds when each call is made.
    /// </summary>
    class GetStringMethods
    {
        /// <summary>
        /// Read on every call rather than copied, so a change to the form's allTextStrings, country
        /// or mode shows up in the next string returned.
        /// </summary>
        MainMenuForm mainMenuForm;

        /// <summary>
        /// Stores the form without checking it. A null form is accepted here, and the first method
        /// that reads allTextStrings or ex through the field then throws a NullReferenceException.
        /// </summary>
        internal GetStringMethods(MainMenuForm mainMenuFormIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
        }

        internal string GetNetworkTechnology(ZalriVia.GnssPositioning.UmtsNetworkRadioAccessTechnology access)
        {
            // GSM and GSM_Compact both give "2G", and UTRAN gives "3G". These labels are fixed
            // literals and do not depend on the language in allTextStrings.
            switch (access)
            {
              case ZalriVia.GnssPositioning.UmtsNetworkRadioAccessTechnology.GSM:
                    return "2G";
              case ZalriVia.GnssPositioning.UmtsNetworkRadioAccessTechnology.GSM_Compact:
                    return "2G";
              case ZalriVia.GnssPositioning.UmtsNetworkRadioAccessTechnology.UTRAN:
                    return "3G";
            }
            // Every value not named in the switch ends up here, so an unlisted technology displays
            // the same as GSM.
            return "2G";
        }

        internal string GetSensorString(ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor sensorType)
        {
            // Seven sensor types map to five translated labels. Stacked case labels let two enum
            // values share one label.
            switch (sensorType)
            {
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor :
                    return mainMenuForm.allTextStrings.Sensor_Boom;
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor:
                    return mainMenuForm.allTextStrings.Sensor_Bucket;
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor:
                    return mainMenuForm.allTextStrings.Sensor_ArticBoom;
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor:
                // ArmLaserSensor has no return of its own and falls into the ArmSensor label, so
                // both show Sensor_Arm.
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor :
                    return mainMenuForm.allTextStrings.Sensor_Arm;
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor:
                // PitchRollSensor shares the pitch-roll-compass label, so the user sees the same
                // text whether or not the compass part is present.
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor :
                    return mainMenuForm.allTextStrings.Sensor_PitchRollCompass;
                case ZalriVia.Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor :
                    return mainMenuForm.allTextStrings.Sensor_TiltBucket;
                // Any other sensor type, including values cast from integers outside the enum,
                // gives an empty string rather than a placeholder.
                default :
                    return "";
            }
        }

        internal string GetNtripStatus(ZalriVia.GnssPositioning.NtripClientStatus clientStatus)
        {
            // Each status maps to translated text, and some texts are built from two table entries
            // joined by a space.
            switch (clientStatus)
            {
                case ZalriVia.GnssPositioning.NtripClientStatus.StoppedMountpointUserNameOrPasswordWrong:
                    return mainMenuForm.allTextStrings.Cellular_MountpointUserNameOrPasswordWrong;
                // The default label sits between the cases, but C# takes it only when no case
                // label matches, so its position changes nothing. Because it returns, the method
                // needs no statement after the switch.
                default:
                    return mainMenuForm.allTextStrings.Cellular_Logged + " " + mainMenuForm.allTextStrings.Digging_Off;
                case ZalriVia.GnssPositioning.NtripClientStatus.Connecting_In_Progress:
                    // A connection still in progress is shown with the same Cellular_Logged prefix
                    // as the default, followed by Digging_On instead of Digging_Off.
                    return mainMenuForm.allTextStrings.Cellular_Logged + " " + mainMenuForm.allTextStrings.Digging_On;
                case ZalriVia.GnssPositioning.NtripClientStatus.DisConnected:
                // Both disconnected states report that a reconnection is under way, whether or not
                // a session is being recorded.
                case ZalriVia.GnssPositioning.NtripClientStatus.DisConnected_Record_Session:
                    return mainMenuForm.allTextStrings.Cellular_ReConnecting;
                case ZalriVia.GnssPositioning.NtripClientStatus.Stopped:
                    return mainMenuForm.allTextStrings.Cellular_Stopped;
                case ZalriVia.GnssPositioning.NtripClientStatus.Stopped_HostNotFound :
                // A host-not-found stop and a network-error stop give the same text, so the user
                // cannot tell the two apart.
                case ZalriVia.GnssPositioning.NtripClientStatus.Stopped_Network_Error :
                    return mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_NotFound;
            }
        }

        /// <summary>
        /// Labels the X axis from the configured country. When UsefulBoolMethods.SwapCoordinatesXY
        /// returns true for the country read through ex, X is East; otherwise it is North.
        /// GetYAxisProperly makes the opposite choice, so two calls made while the same country is
        /// set give one North and one East.
        /// </summary>
        internal string GetXAxisProperly()
        {
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry())) return mainMenuForm.allTextStrings.Project_East;
            else return mainMenuForm.allTextStrings.Project_North;
        }

        /// <summary>
        /// When bIgnoreShift is true the result is North at once, and the country is never read.
        /// When it is false, this overload gives the same result as the parameterless one.
        /// </summary>
        internal string GetXAxisProperly(bool bIgnoreShift)
        {
            if (bIgnoreShift) return mainMenuForm.allTextStrings.Project_North;
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry())) return mainMenuForm.allTextStrings.Project_East;
            else return mainMenuForm.allTextStrings.Project_North;
        }

        /// <summary>
        /// Both answers come from the translation table, so the words follow the form's current
        /// language.
        /// </summary>
        internal string GetYesNo(bool bIncoming)
        {
            if (bIncoming) return mainMenuForm.allTextStrings.Navigation_Yes;
            else return mainMenuForm.allTextStrings.Navigation_No;
        }

        /// <summary>
        /// Mirrors GetXAxisProperly: North when the country swaps coordinates, East otherwise.
        /// </summary>
        internal string GetYAxisProperly()
        {
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry())) return mainMenuForm.allTextStrings.Project_North;
            else return mainMenuForm.allTextStrings.Project_East ;
        }

        /// <summary>
        /// With bIgnoreShift true this always gives East, which pairs with the North that the X
        /// overload returns for the same flag.
        /// </summary>
        internal string GetYAxisProperly(bool bIgnoreShift)
        {
            if (bIgnoreShift) return mainMenuForm.allTextStrings.Project_East;
            if (UsefulBoolMethods.SwapCoordinatesXY(mainMenuForm.ex.ReadCountry())) return mainMenuForm.allTextStrings.Project_North;
            else return mainMenuForm.allTextStrings.Project_East;
        }

        /// <summary>
        /// The height label stays the same whatever the country, because no axis swap applies to Z.
        /// </summary>
        internal string GetZAxisProperly()
        {
            return mainMenuForm.allTextStrings.Digging_HeightAboveSeaLevel;
        }

        /// <summary>
        /// Formats a frequency held as a digit string by placing a decimal point after the third
        /// character and then dropping trailing zeros. A null argument throws at the Length check.
        /// </summary>
        internal string GetVeltebexFrequency(string sIncoming)
        {
            // For example, "4505000" has length 7, so the point goes at index 3 to give
            // "450.5000". Strings of three characters or fewer get no point.
            if (sIncoming.Length > 3) sIncoming = sIncoming.Insert(3, ".");
            // TrimEnd removes only trailing '0' characters, so "450.5000" becomes "450.5". Zeros
            // before the point or between other digits stay.
            sIncoming = sIncoming.TrimEnd(new char[] { '0' });
            return sIncoming;
        }

        internal string GetCorrectionFormat(CorrectionSignal corrsignal, MainMenuForm mainMenuForm)
        {
            // The correction formats are shown as fixed literals and are not translated.
            switch (corrsignal)
            {
                case CorrectionSignal.RTCM_V3 :
                    return "RTCM v3";
                case CorrectionSignal.RTCM_V2_3:
                    return "RTCM v2";
                case CorrectionSignal.CMRpluss :
                    return "CMR+";
                case CorrectionSignal.CMR :
                    return "CMR";
            }

            // An unlisted value gets the same text as RTCM_V3, so from the returned string alone
            // it cannot be told apart from a real RTCM v3 setting.
            return "RTCM v3";
        }

        internal string GetProtocol(RadioProtocol radioProt, MainMenuForm mainMenuForm)
        {
            // Six radio protocols map to fixed literal names. Only the two PDL names differ from
            // their enum spelling, having a space added.
            switch (radioProt)
            {
                case RadioProtocol.Satel3AS :
                    return "Satel3AS";
                case RadioProtocol.SatelEasy :
                    return "SatelEasy";
                case RadioProtocol.Simplex :
                    return "Simplex";
                case RadioProtocol.Trimtalk :
                    return "Trimtalk";
                case RadioProtocol.PDL4FSK:
                    return "PDL 4FSK";
                case RadioProtocol.PDLGmsk:
                    return "PDL Gmsk";
                
            } 
            
            // An unlisted protocol is shown as "Simplex", the same text as the Simplex case.
            return "Simplex";
        }

        /// <summary>
        /// Builds the machine-mode line for the form passed in. Inside this method the name
        /// mainMenuForm means the parameter, which hides the field of the same name.
        /// </summary>
        internal string GetModeCurrentMachine(MainMenuForm mainMenuForm)
        {
            // While the form's bShowWarning flag is set, a single space is returned instead of the
            // mode line, and the machine mode is not read.
            if (mainMenuForm.bShowWarning) return " ";
                        
            // Reads the stored mode for the current excavator name through ex.Read_Mode, turns it
            // into text with GetModeText, and puts the translated Navigation_Mode label and ": "
            // in front.
            return mainMenuForm.mainMenuForm.allTextStrings.Navigation_Mode + ": " + GetModeText(mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
        }

        internal string GetProjectionString(TYpeOfProjection avail, MainMenuForm mainMenuFormIncoming)
        {
            // Each projection maps to its translated name. Values not listed fall back to the
            // Universal Transverse Mercator name.
            switch (avail)
            {
                case TYpeOfProjection.TransverseMercator :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_TransverseMercator;
                case TYpeOfProjection.UniversalTransverseMercator :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator;
                case TYpeOfProjection.doubleStereographic :
                    return mainMenuForm.allTextStrings.Projection_DoubleStereoGraphic;
            }

            return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator;
        }

        internal string GetEllipsoideString(MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid avail, MainMenuForm mainMenuFormIncoming)
        {
            // Most ellipsoid names come from the untranslated string set, because they are proper
            // names. TemporarySiteAustralia is the one value shown as an inline literal.
            switch (avail)
            {
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Bessel :
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Bessel;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.GRS1980:
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GRS1980;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Airy1830:
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Airy1830;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Krassowsky:
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Krassowsky;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Mod_Bessel:
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Mod_Bessel;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.WGS84:
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.WGS84;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.International_1924 :
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.International_1924;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.Clarke1866 :
                    return ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Clarke1866;
                case MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations.Ellipsoid.TemporarySiteAustralia:
                    return "Site Australia";
            }

            return mainMenuFormIncoming.mainMenuForm.allTextStrings.Projection_UniversalTransverseMercator;
        }

        internal string GetCountryString(AvailableCountrys avail, MainMenuForm mainMenuFormIncoming)
        {
            // Eighteen countries each map to their own translated name. Some enum spellings differ
            // from their string keys: Italia reads Country_Italy and UK reads
            // Country_UnitedKingdom.
            switch (avail)
            {
                case AvailableCountrys.Sweden :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Sweden;
                case AvailableCountrys.Norway :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Norway;
                case AvailableCountrys.Denmark :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Denmark;
                case AvailableCountrys.FaroeIslands :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_FaroeIslands;
                case AvailableCountrys.Australia :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Australia;
                case AvailableCountrys.USA :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_USA;
                case AvailableCountrys.Holland :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Holland;
                case AvailableCountrys.Belgium :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Belgium;
                case AvailableCountrys.Germany :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Germany;
                case AvailableCountrys.Austria :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Austria;
                case AvailableCountrys.Lithuania :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Lithuania;
                case AvailableCountrys.Finland :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Finland;
                case AvailableCountrys.Poland :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Poland;
                case AvailableCountrys.Spain :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Spain;
                case AvailableCountrys.UK :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_UnitedKingdom;
                case AvailableCountrys.France :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_France;
                case AvailableCountrys.Italia :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Italy;
                case AvailableCountrys.Switzerland :
                    return mainMenuFormIncoming.mainMenuForm.allTextStrings.Country_Switzerland;
            }

            // Any country not listed is shown with the generic GPS_Other text, the same entry
            // GetGPSBrandString uses for an Other brand.
            return mainMenuFormIncoming.mainMenuForm.allTextStrings.GPS_Other  ;

        }

        /// <summary>
        /// Turns a machine mode into a label such as the GPS word followed by the machine word.
        /// Here the name mainMenuForm means the parameter, not the field. Untranslated brand and
        /// system names come from AllTextStrings_NotNeedingTranslation, and the remaining words
        /// come from the translation table.
        /// </summary>
        internal string GetModeText(Classes.GPS_Or_RegularMode gpsOrRegModeIncoming, MainMenuForm mainMenuForm)
        {
            switch (gpsOrRegModeIncoming)
            {

                case Classes.GPS_Or_RegularMode.OneDTwo_Excavator:
                    // The word order differs between modes: the 1D/2D and GPS labels come before
                    // the machine word, while the backhoe, Belrobex and Zaltetro labels put the
                    // machine word first.
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.OneDTwoD + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator;
                case Classes.GPS_Or_RegularMode.ZalriVia_GPS_Excavator:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator;
                case Classes.GPS_Or_RegularMode.Demo_GPS_Excavator:
                    // Replace removes every period from the translated demo text so that it can
                    // serve as a prefix word. For example, a table entry ending in a full stop
                    // loses it before the space is added.
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.allTextStrings.Machine_Excavator + " ";
                case Classes.GPS_Or_RegularMode.Belrobex_Excavator:
                    return mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator + " " + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Belrobex;
                case Classes.GPS_Or_RegularMode.Zaltetro_GPS_Excavator:
                    return mainMenuForm.mainMenuForm.allTextStrings.Machine_Excavator + " " + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Navigation_ZaltetroGPS;
                case Classes.GPS_Or_RegularMode.OneDTwoD_BackHoe:
                    return mainMenuForm.mainMenuForm.allTextStrings.Machine_Backhoe + " " + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.OneDTwoD;
                case Classes.GPS_Or_RegularMode.Wheelloader_GPS:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_WheelLoader;
                case Classes.GPS_Or_RegularMode.Dredger_GPS:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Dredger;
                case Classes.GPS_Or_RegularMode.Demo_GPS_Dredger:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Dredger;
                case Classes.GPS_Or_RegularMode.Demo_GPS_WheelLoader:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_WheelLoader;
                case Classes.GPS_Or_RegularMode.Doser_GPS:
                case Classes.GPS_Or_RegularMode.DoserWithAntennasOnRoof:
                    // Doser_GPS and DoserWithAntennasOnRoof share one label, so the antenna
                    // position does not show in the mode text.
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Doser;
                case Classes.GPS_Or_RegularMode.Demo_Doser_GPS:
                case Classes.GPS_Or_RegularMode.DoserWithAntennasOnRoofDemo:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Doser;
                case Classes.GPS_Or_RegularMode.DoserWithAntennasOnBackTool:
                case Classes.GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackTool :
                    // The two back-tool doser variants are shown as a drain plow, not a doser.
                    // Their demo twins below get the same text with the demo prefix.
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_DrainPlow;
                case Classes.GPS_Or_RegularMode.DoserWithAntennasOnBackToolDemo:
                case Classes.GPS_Or_RegularMode.DoserWithAntennasOnRoofWithBackToolDemo :
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_DrainPlow;
                case Classes.GPS_Or_RegularMode.HarvesterGPS:
                    return mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Harvester;
                case Classes.GPS_Or_RegularMode.HarvesterGPSDemo:
                    return mainMenuForm.mainMenuForm.allTextStrings.SensorException_Demo.Replace(".", "") + " " + mainMenuForm.mainMenuForm.allTextStrings.GPS_GPS + " " + mainMenuForm.mainMenuForm.allTextStrings.Machine_Harvester;
            }

            // A mode not listed gives an empty string, so GetModeCurrentMachine would show only
            // the mode label and ": ".
            return "";

        }

        internal string GetDiggingModeGPS(DiggingModes_ZalriViaGPS digModeZalriVia)
        {
            // Digging modes map to translated names through the field's form. The three LandXML
            // modes build their text from two entries: the kind of model first, then the LandXML
            // label.
            switch (digModeZalriVia)
            {
                case DiggingModes_ZalriViaGPS.Trench :
                    return mainMenuForm.allTextStrings.Digging_ModeTrench;
                case DiggingModes_ZalriViaGPS.Baugrube:
                    return mainMenuForm.allTextStrings.Digging_ModeBaugrube;
                case DiggingModes_ZalriViaGPS.Wall :
                    return mainMenuForm.allTextStrings.Digging_ModeWall ;
                case DiggingModes_ZalriViaGPS.SingleGrade :
                        return mainMenuForm.allTextStrings.Digging_ModeSingleGrade;
                case DiggingModes_ZalriViaGPS.DualGrade :
                        return mainMenuForm.allTextStrings.Digging_ModeDualGrade ;
                case DiggingModes_ZalriViaGPS.LandXML_Triangles :
                        return mainMenuForm.allTextStrings.Project_TerrainModel + " " + mainMenuForm.allTextStrings.Project_LandXML;
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines :
                        return mainMenuForm.allTextStrings.Project_LineModel + " " + mainMenuForm.allTextStrings.Project_LandXML;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints :
                        // LandXML_LineAndPoints and TypedInLineAndPoints share the multiple-points
                        // text. Only the LandXML one gets the LandXML suffix, which keeps the two
                        // distinct.
                        return mainMenuForm.allTextStrings.Digging_ModeMultiplePoints + " " + mainMenuForm.allTextStrings.Project_LandXML;
                case DiggingModes_ZalriViaGPS.Plane :
                        // The Plane mode is shown with the Digging_ModeLevel text.
                        return mainMenuForm.allTextStrings.Digging_ModeLevel;
                case DiggingModes_ZalriViaGPS.Profile:
                        return mainMenuForm.allTextStrings.Digging_ModeProfile;
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                        return mainMenuForm.allTextStrings.Digging_ModeMultiplePoints;
            }        
            
            // An unlisted digging mode shows a dash rather than an empty string, so the display
            // field is not left blank.
            return "-";
        }

        internal string ReturnRefSignalString(MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE gpsOrGlonass, MainMenuForm mainMenuFormInc)
        {
            // Despite its name, the parameter is a CPOS_OR_BASE value. Base gets translated text,
            // while CPOS is shown with the untranslated Ntrip name.
            switch (gpsOrGlonass)
            {
                case MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE.Base :
                    return mainMenuFormInc.mainMenuForm.allTextStrings.GPS_BaszenlaLor;
                case MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE.CPOS :
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_Ntrip;
            }

            // Values not listed give an empty string.
            return "";
        }

        internal string ReturnSatSystemString(MainMenu.Settings.Hardware.GPS.GPS_Or_Glonass gpsOrGlonass, MainMenuForm mainMenuFormInc)
        {
            // GPS is returned as a fixed literal, while the Glonass and combined entries come from
            // the translation table through the passed form's mainMenuForm member.
            switch (gpsOrGlonass)
            {
                case MainMenu.Settings.Hardware.GPS.GPS_Or_Glonass.Glonass :
                    return mainMenuFormInc.mainMenuForm.allTextStrings.GPS_Glonass;
                case MainMenu.Settings.Hardware.GPS.GPS_Or_Glonass.GPS :
                    return "GPS";
                case MainMenu.Settings.Hardware.GPS.GPS_Or_Glonass.Glonass_and_GPS:
                    return mainMenuFormInc.mainMenuForm.allTextStrings.GPS_GlonassAndGPS;
                    
            }

            return "";
        }

        internal string GetTypeOfPosSytem(MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem digModeZalriVia)
        {
            // Despite its name, the parameter is a TypeOfPositionSystem value. Only single and
            // double GPS are named, and anything else gives an empty string.
            switch (digModeZalriVia)
            {
                case MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS :
                    return mainMenuForm.allTextStrings.GPS_SingleGPS;
                case MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS :
                    return mainMenuForm.allTextStrings.GPS_DoubleGPS;
            }

            return "";
        }

        internal string GetFixQuality(MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality fixQualityIncoming)
        {
             // Five fix qualities map to translated text. Any other value, including one cast from
             // an out-of-range integer, gives an empty string.
             switch (fixQualityIncoming)
            {
                case MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Float_RTK :
                    return mainMenuForm.allTextStrings.GPS_FloatRTK;
                case MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic :
                    return mainMenuForm.allTextStrings.GPS_RTKFIX;
                case MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.DGPS :
                    return mainMenuForm.allTextStrings.GPS_DGPSFIX;
                case MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Invalid :
                    return mainMenuForm.allTextStrings.GPS_Invalid;
                case MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Standalone :
                    return mainMenuForm.allTextStrings.GPS_StandALone;
            }

            return "";
        }

        /// <summary>
        /// The Veltebex and ZalriVia_GNSS names come from the untranslated string set. The other
        /// brands are translated. Unlisted brands give an empty string.
        /// </summary>
        internal string GetGPSBrandString(MainMenu.Settings.Hardware.GPS.GPSBrand gpsBrandIncoming)
        {
            // The nine named brands are the only ones with text. GPSBrand.Other maps to the same
            // GPS_Other entry used as the country fallback.
            switch (gpsBrandIncoming)
            {
                case MainMenu.Settings.Hardware.GPS.GPSBrand.Alrinor :
                    return mainMenuForm.allTextStrings.GPS_Alrinor;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.Septentrio :
                    return mainMenuForm.allTextStrings.GPS_Septentrio;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.DataGrid :
                    return mainMenuForm.allTextStrings.GPS_DataGrid;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.SelvaTro :
                    return mainMenuForm.allTextStrings.GPS_SelvaTro;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.Trimble :
                    return mainMenuForm.allTextStrings.GPS_Trimble;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.Other :
                    return mainMenuForm.allTextStrings.GPS_Other;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.Veltebex:
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Veltebex;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.Veltebex_v1:
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Veltebex_v1;
                case MainMenu.Settings.Hardware.GPS.GPSBrand.ZalriVia_GNSS:
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.ZalriVia_GNSS;
            }

            return "";
        }

        internal string GetStopBitsString(System.IO.Ports.StopBits stopBitsIncoming)
        {
            // Maps each of the four StopBits members to a digit string. OnePointFive gives "1.5",
            // with a point regardless of the current culture.
            switch (stopBitsIncoming)
            {
                 case System.IO.Ports.StopBits.None :
                    return "0";
                case System.IO.Ports.StopBits.One :
                    return "1";
                case System.IO.Ports.StopBits.OnePointFive :
                    return "1.5";
                case System.IO.Ports.StopBits.Two :
                    return "2";
                    
            }

            // Reached only by a StopBits value outside its four defined members.
            return "";
        }

        internal string GetParityString(System.IO.Ports.Parity parityIncoming)
        {
            // Uses the enum member name from System.IO.Ports.Parity, such as "None" or "Even", so
            // this text is not translated.
            return parityIncoming.ToString();
        }

        internal string GetNMEAString(MainMenu.Settings.Hardware.GPS.NMEA_Type nmeatype)
        {
            // Most NMEA types come from the translation table. GGA, HDT_and_GGA and PTPSR_And_GGA
            // come from the untranslated set.
            switch (nmeatype)
            {
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.LLQ :
                    return mainMenuForm.allTextStrings.GPS_LLQ;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.GGA :
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GGA;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.HRP_and_GGA :
                    return mainMenuForm.allTextStrings.GPS_HRP_and_GGA;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.HRP_and_LLQ :
                    return mainMenuForm.allTextStrings.GPS_HRP_and_LLQ;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.PJK :
                    return mainMenuForm.allTextStrings.GPS_PJK;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.PJK_and_HDT :
                    return mainMenuForm.allTextStrings.GPS_PJK_and_HDT;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.GGA_Local :
                    // GGA_Local is shown with the GPS_GGA_DataGRID text, so its label differs from
                    // its enum name.
                    return mainMenuForm.allTextStrings.GPS_GGA_DataGRID;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.ORP :
                    return mainMenuForm.allTextStrings.GPS_ORP;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.NP_and_MP :
                    return mainMenuForm.allTextStrings.GPS_NP_and_MP ;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.HDT_and_GGA :
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_HDT_and_GGA ;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NMEA_Type.PTPSR_And_GGA :
                    return LanguageTextStrings.AllTextStrings_NotNeedingTranslation.PTPSR_And_GGA;
            }

            // Unlisted NMEA types give an empty string.
            return "";
        }

        internal string ReturnDateYear(DateTime dateTimeIncoming)
        {
            // Joins day, month and year with points, without zero padding, so a single-digit day
            // or month is written as one digit, in this order whatever the culture.
            return dateTimeIncoming.Day.ToString() + "." + dateTimeIncoming.Month.ToString() + "." + dateTimeIncoming.Year.ToString();
        }

        /// <summary>
        /// Returns object rather than string, so callers get the translated text typed as object.
        /// An unlisted documentation type gives the Coordinate text.
        /// </summary>
        internal object GetString(ClassDefinitions.CodeListClass.TypeOfDocumentation typeOfDocumentation)
        {
            switch (typeOfDocumentation)
            {
                case ClassDefinitions.CodeListClass.TypeOfDocumentation.Coordinate :
                    return mainMenuForm.allTextStrings.Project_Coordinate;
                case ClassDefinitions.CodeListClass.TypeOfDocumentation.Line :
                    return mainMenuForm.allTextStrings.Project_Line;
            }

            return mainMenuForm.allTextStrings.Project_Coordinate;
        }

        /// <summary>
        /// Convenience overload that reads the form's current gpsOrRegularModeEnum and passes it
        /// on. The parameter hides the field, so the argument's mode is used.
        /// </summary>
        internal string GetModeText( MainMenuForm mainMenuForm)
        {
            return GetModeText(mainMenuForm.gpsOrRegularModeEnum, mainMenuForm);
        }

        internal string GetDirection(ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.EncoderDirectionEnum encoderDirectionEnum)
        {
            // ClockWise is shown as normal and CounterClockWise as reverse. An unlisted direction
            // also reads as normal.
            switch (encoderDirectionEnum)
            {
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.EncoderDirectionEnum.ClockWise :
                    return mainMenuForm.allTextStrings.Sensor_Normal;
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.EncoderDirectionEnum.CounterClockWise :
                    return mainMenuForm.allTextStrings.Sensor_Reverse;
            }

            return mainMenuForm.allTextStrings.Sensor_Normal;
        }

        internal string GetTurnMode(ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.EncoderTurnModeEnum encoderTurnModeEnum)
        {
            // An unlisted turn mode reads the same as SingleTurn.
            switch (encoderTurnModeEnum)
            {
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.EncoderTurnModeEnum.SingleTurn :
                    return mainMenuForm.allTextStrings.Sensor_SingleTurn;
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.EncoderTurnModeEnum.Multiturn :
                    return mainMenuForm.allTextStrings.Sensor_Multiturn;
            }

            return mainMenuForm.allTextStrings.Sensor_SingleTurn;
        }

        internal string GetString(ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.ConnectionStatusEnum connectionStatusEnum)
        {
            // A missing COM port reuses the generic Cellular_NotFound text. Any unlisted status is
            // shown as OK, the same as a working connection.
            switch (connectionStatusEnum)
            {
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.ConnectionStatusEnum.OK :
                    return mainMenuForm.allTextStrings.Navigation_OK;
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.ConnectionStatusEnum.UnknownError :
                    return mainMenuForm.allTextStrings.Cellular_UnknownError;
                case ZalriVia.MainMenu.Settings.Hardware.SensorSettings.ExternalSensors.RoationSensors.RotationSensorClass.ConnectionStatusEnum.ComPortNotFound :
                    return mainMenuForm.allTextStrings.Cellular_NotFound;
            }

            return mainMenuForm.allTextStrings.Navigation_OK;
        }

        internal string GetString(UseFulIOMethods.BackupResult backupResult)
        {
            // USBOnly and BothUsbAndInternet give the same success text, so the user is not told
            // whether the internet copy also ran.
            switch (backupResult)
            {
                case UseFulIOMethods.BackupResult.Failed :
                    return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupFailedText ;
                case UseFulIOMethods.BackupResult.USBOnly :
                    return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupSuccessfulText;
                case UseFulIOMethods.BackupResult.InternetOnly :
                    // Built from three parts: the backup word, the untranslated office name and
                    // the OK word, separated by spaces.
                    return mainMenuForm.allTextStrings.Navigation_Backup + " " + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.ZalriViaOffice + " " + mainMenuForm.allTextStrings.Navigation_OK;
                case UseFulIOMethods.BackupResult.BothUsbAndInternet :
                    return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupSuccessfulText ;
                case UseFulIOMethods.BackupResult.UsbOKAndInternetFailed :
                    // Two lines joined by "\r\n": the USB success text, then the backup word, the
                    // office name and the Digging_ContXCalculationsNotValid entry.
                    return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupSuccessfulText + "\r\n" + mainMenuForm.allTextStrings.Navigation_Backup + " " + LanguageTextStrings.AllTextStrings_NotNeedingTranslation.ZalriViaOffice + " " + mainMenuForm.allTextStrings.Digging_ContXCalculationsNotValid;
            }

            // Any result not listed is reported as a failed backup.
            return mainMenuForm.allTextStrings.ProgramSettings_SystemBackupFailedText;
        }

        internal string GetString(ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter regularAngleSensorFilter)
        {
            // The default label comes first but is used only when neither Westerman value matches,
            // so every other filter, and any unlisted value, shows the averaging text.
            switch (regularAngleSensorFilter)
            {
                default :
                    return mainMenuForm.allTextStrings.Sensor_Averaging;
                case ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter.Westerman :
                    return mainMenuForm.allTextStrings.Sensor_SmartAtt;
                case ZalriVia.Sensor.SerialPortIO.RegularAngleSensorFilter.WestermanWithImpact :
                    return mainMenuForm.allTextStrings.Sensor_SmartAttWithImpact;

            }
        }

        internal string GetString(PitchRollFilter pitchRollFilter)
        {
            // The minimum case has no return of its own and falls into default, so minimum and any
            // unlisted filter share one return.
            switch (pitchRollFilter)
            {
                case PitchRollFilter.maximum :
                    return mainMenuForm.allTextStrings.Sensor_Minimum;
                case PitchRollFilter.medium :
                    return mainMenuForm.allTextStrings.Sensor_Medium;
                case PitchRollFilter.minimum :
                default :
                    return mainMenuForm.allTextStrings.Sensor_Maximum ;
            }
        }


        internal string GetString(ZalriVia.GnssPositioning.UmtsSimLocation simLoc)
        {
            // External and any unlisted location share one return, so only BuiltIn shows the
            // embedded-SIM text.
            switch (simLoc)
            {
                case GnssPositioning.UmtsSimLocation.BuiltIn :
                    return mainMenuForm.allTextStrings.GPS_EmbeddedSim;
                case GnssPositioning.UmtsSimLocation.External :
                default:
                    return mainMenuForm.allTextStrings.GPS_ExternalSim;
            }
        }

        internal string GetString(MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing directionsFacing)
        {
            // Forward, backward, up and down use GNSS entries, while right and left reuse the
            // Digging_ side labels from the same translation table.
            switch (directionsFacing)
            {
  	            case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.forward :
                    return mainMenuForm.allTextStrings.GNSS_Forward ;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.backward :
                    return mainMenuForm.allTextStrings.GNSS_Backward;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.right :
                    return mainMenuForm.allTextStrings.Digging_Right;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.left :
                    return mainMenuForm.allTextStrings.Digging_Left;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.up :
                    return mainMenuForm.allTextStrings.GNSS_Up;
                case ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.DirectionsFacing.down :
                    return mainMenuForm.allTextStrings.GNSS_Down;
            }

            // A facing value not listed reads as forward.
            return mainMenuForm.allTextStrings.GNSS_Forward ;
        }

    }
}
