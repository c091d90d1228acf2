/*
 * Boolean predicates used across the program. They test screen visibility of points, segments and
 * polygons against the main form's screen resolution, and they sort GNSS modes into machine
 * families and demo or 2D groups. They also check membership of statuses, licences, countries,
 * languages, rover models and GNSS brands, validate strings for ports, PINs, integers and firmware
 * versions, and compare vectors. Most methods read only their arguments. Those taking the main
 * form read its resolution, selected mode, GPS information, GNSS controller, office sync or
 * settings object, and HasRightToTransferFilesFromDPOffice can ask the office sync to refresh its
 * licence. The screen tests build on each other (PointArrayOnScreen to LineOnScreen to
 * PointOnScreen), and IsZalriViaGNSS and the checks built on it start from IsGPSMode.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using netDxf;
using netDxf.Entities;
using ZalriVia.Geodesy;
using ZalriVia.Business.Kinematics;
using System.Runtime;
using TorlaLin;
using TorlaLin.Forms;
using System.Management;
using System.Runtime.Serialization.Formatters;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Vector3 = Microsoft.DirectX.Vector3;
using Point = System.Drawing.Point;

namespace ZalriVia
{
    public static class UsefulBoolMethods
    {
        /// <summary>
        /// Treats the array as a closed polygon. It is visible when any edge, including the closing
        /// edge from the last point back to the first, passes LineOnScreen. A single point is
        /// tested with PointOnScreen, and an empty array returns false. With two points the same
        /// segment is tested twice, once as an edge and once as the closing edge.
        /// </summary>
        public static bool PointArrayOnScreen(Point[] pointarrayIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (pointarrayIncoming.Length > 1)
            {
                for (int i = 0; i < pointarrayIncoming.Length - 1; i++)
                {
                    if (UsefulBoolMethods.LineOnScreen(pointarrayIncoming[i], pointarrayIncoming[i + 1], mainMenuForm))
                        return true;
                }
                // Closing edge: for a triangle A, B, C the loop tests A-B and B-C, and this line
                // adds A-C.
                if (UsefulBoolMethods.LineOnScreen(pointarrayIncoming[0], pointarrayIncoming[pointarrayIncoming.Length - 1], mainMenuForm))
                    return true;
            }
            if (pointarrayIncoming.Length == 1)
            {
                if (UsefulBoolMethods.PointOnScreen(pointarrayIncoming[0], mainMenuForm))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Asks the settings object for every stored position system name and does an exact,
        /// case-sensitive comparison against the given name. It stops at the first match, and an
        /// empty name list gives false.
        /// </summary>
        public static bool DoesPositionSystemAlreadyExist(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, string name)
        {
            string[] namesStrings = mainMenuForm.ex.GetAllPositionSystemNames();

            bool systemAlreadyExist = false;

            for (int i = 0; i < namesStrings.Length; i++)
            {
                if (namesStrings[i] == name)
                {
                    systemAlreadyExist = true;
                    break;
                }
            }
            return systemAlreadyExist;
        }
        /// <summary>
        /// Decides whether a project import has stopped. DoneStoring and the three failure statuses
        /// all count as finished, so callers waiting on this must still look at the status to tell
        /// success from failure. Any other status, including ones added to the enum later, means
        /// reading is still going on.
        /// </summary>
        public static bool ReadXMLFinished(TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus readStatus)
        {
            switch (readStatus)
            {
                case TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.DoneStoring:
                    return true;

                case TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.SomethingWrongWithFIle:
                    return true;

                case TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound:
                    return true;

                case TorlaLin.Forms.Digging.Projects.ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Both tests must pass: the right strip is X at or beyond three quarters of the width, and
        /// the lower strip is Y at or beyond three quarters of the height.
        /// </summary>
        public static bool InLowerRightQuadrantOfScreen(System.Drawing.Rectangle screenSize, MouseEventArgs screenCoordinate)
        {
            if (UsefulBoolMethods.InRightQuadrantOfScreen(screenSize, screenCoordinate) && (UsefulBoolMethods.InLowerQuadrantOfScreen(screenSize, screenCoordinate)))
                return true;
            return false;
        }
        public static bool InUpperRightQuadrantOfScreen(System.Drawing.Rectangle screenSize, MouseEventArgs screenCoordinate)
        {
            if (UsefulBoolMethods.InRightQuadrantOfScreen(screenSize, screenCoordinate) && (UsefulBoolMethods.InUpperQuadrantOfScreen(screenSize, screenCoordinate)))
                return true;
            return false;
        }
        /// <summary>
        /// Right "quadrant" means the right quarter strip. The quarter is Math.Round(Width / 4),
        /// which rounds halves to even, so Width 800 gives X &gt;= 600 and Width 10 gives 2.5,
        /// rounded to 2, so X &gt;= 8. The rectangle's own X offset is ignored, and the mouse X is
        /// taken as relative to 0.
        /// </summary>
        public static bool InRightQuadrantOfScreen(System.Drawing.Rectangle screenSize, MouseEventArgs screenCoordinate)
        {
            if (screenCoordinate.X >= screenSize.Width - (int)Math.Round((double)screenSize.Width / 4))
                return true;
            return false;
        }
        /// <summary>
        /// Upper strip is 0 &lt;= Y &lt; round(Height / 4). For Height 600 that is Y from 0 to 149,
        /// and a negative Y is excluded.
        /// </summary>
        public static bool InUpperQuadrantOfScreen(System.Drawing.Rectangle screenSize, MouseEventArgs screenCoordinate)
        {
            if ((screenCoordinate.Y >= 0) && (screenCoordinate.Y < (int)Math.Round((double)screenSize.Height / 4)))
                return true;
            return false;
        }
        /// <summary>
        /// Lower strip is Y &gt;= Height - round(Height / 4). For Height 600 that is Y &gt;= 450,
        /// with no upper limit, so a Y below the screen still counts.
        /// </summary>
        public static bool InLowerQuadrantOfScreen(System.Drawing.Rectangle screenSize, MouseEventArgs screenCoordinate)
        {
            if (screenCoordinate.Y >= screenSize.Height - (int)Math.Round((double)screenSize.Height / 4))       
                return true;
            return false;
        }
        /// <summary>
        /// Exact double comparison with no tolerance, so values that differ only by rounding error
        /// are unequal, and a NaN component is never equal to anything.
        /// </summary>
        public static bool VectorIsEqual(dVector3 d1, dVector3 d2)
        {
            return (((d1.X == d2.X) && (d1.Y == d2.Y)) && (d1.Z == d2.Z));
        }
        /// <summary>
        /// Like VectorIsEqual but ignores Z, so two points stacked vertically count as equal.
        /// </summary>
        public static bool VectorIsEqualXY(dVector3 d1, dVector3 d2)
        {
            return ((d1.X == d2.X) && (d1.Y == d2.Y));
        }
        /// <summary>
        /// True when the SIM is waiting for either a PIN or a PUK, the two states where a code has
        /// to be sent.
        /// </summary>
        public static bool SendPin(ZalriVia.GnssPositioning.SimPinAuthentication pinStat)
        {
            if ((pinStat == GnssPositioning.SimPinAuthentication.SimPin) || (pinStat == GnssPositioning.SimPinAuthentication.SimPuk))
                return true;
            return false;
        }
        /// <summary>
        /// string.Compare with ignoreCase true uses the current culture's case rules. Two nulls
        /// compare as equal, and null against a non-null string does not.
        /// </summary>
        public static bool stringEqualLowerCase(string sOne, string s2)
        {
            return ((string.Compare(sOne, s2, true) == 0));
        }
        /// <summary>
        /// True when any array element matches case-insensitively; an empty array gives false.
        /// </summary>
        public static bool stringEqualLowerCase(string[] sOne, string s2)
        {
            for (int i = 0; i < sOne.Length; i++)
            {
                if (UsefulBoolMethods.stringEqualLowerCase(sOne[i], s2))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Exactly four languages are accepted: Norwegian, Danish, Swedish and Deutsch. Every other
        /// value, including new enum members, falls to false.
        /// </summary>
        public static bool LanguageContainsÆØÅ(AvailableLanguages selectedLanguage)
        {
            switch (selectedLanguage)
            {
                case AvailableLanguages.Norwegian:
                    return true;

                case AvailableLanguages.Danish:
                    return true;

                case AvailableLanguages.Swedish:
                    return true;

                case AvailableLanguages.Deutsch:
                    return true;
                default:
                    return false;
            }
        }
        /// <summary>
        /// Type-tests the message against seven RTCM 3 and CMR message classes that each carry
        /// ReferenczenlaLorId. On the first match, refID is set to that id's string form and the
        /// method returns true. When nothing matches, refID is left exactly as the caller passed
        /// it.
        /// </summary>
        public static bool IsMessageWithBaseID(object message, ref string refID)
        {
            if (message is GnssPositioning.Rtcm3.Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight)
            {
                GnssPositioning.Rtcm3.Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight messageToExamine = (GnssPositioning.Rtcm3.Rtcm3StationaryRtkReferenczenlaLorArpWithAntennaHeight)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            if (message is GnssPositioning.Rtcm3.Rtcm3ReceiverAndAntennaDescriptors)
            {
                GnssPositioning.Rtcm3.Rtcm3ReceiverAndAntennaDescriptors messageToExamine = (GnssPositioning.Rtcm3.Rtcm3ReceiverAndAntennaDescriptors)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            if (message is GnssPositioning.Rtcm3.Rtcm3GnssRtkObservables)
            {
                GnssPositioning.Rtcm3.Rtcm3GnssRtkObservables messageToExamine = (GnssPositioning.Rtcm3.Rtcm3GnssRtkObservables)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            if (message is GnssPositioning.Cmr.CmrGnssObservables)
            {
                GnssPositioning.Cmr.CmrGnssObservables messageToExamine = (GnssPositioning.Cmr.CmrGnssObservables)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            if (message is GnssPositioning.Cmr.CmrReferenczenlaLorDescription)
            {
                GnssPositioning.Cmr.CmrReferenczenlaLorDescription messageToExamine = (GnssPositioning.Cmr.CmrReferenczenlaLorDescription)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            if (message is GnssPositioning.Cmr.CmrReferenczenlaLorCoordinates)
            {
                GnssPositioning.Cmr.CmrReferenczenlaLorCoordinates messageToExamine = (GnssPositioning.Cmr.CmrReferenczenlaLorCoordinates)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            if (message is GnssPositioning.Cmr.CmrScrollingStationInformation)
            {
                GnssPositioning.Cmr.CmrScrollingStationInformation messageToExamine = (GnssPositioning.Cmr.CmrScrollingStationInformation)message;
                refID = messageToExamine.ReferenczenlaLorId.ToString();
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for both password keyboard types, hidden characters or not, so callers can treat
        /// them alike.
        /// </summary>
        public static bool ForPasswordEtc(TorlaLin.DrawingClasses.GraphicClasses.KeyBoard.TypeOfKeyBoard typeOfKeyBoard)
        {
            if ((typeOfKeyBoard == TorlaLin.DrawingClasses.GraphicClasses.KeyBoard.TypeOfKeyBoard.PasswordWithCharactersHidden) || (typeOfKeyBoard == TorlaLin.DrawingClasses.GraphicClasses.KeyBoard.TypeOfKeyBoard.PasswordEtc))
                return true;
            return false;
        }
        /// <summary>
        /// Matches by case-sensitive suffix only, so "ROAD.LMD" or a name with trailing spaces is
        /// not treated as a line file.
        /// </summary>
        public static bool IsLineFile(string FileNameIncoming)
        {
            /* Den sjekker om det er et .lmd fil vi ser på eller ett annet ASCII fil */
            if (FileNameIncoming.EndsWith(".lmd") || FileNameIncoming.EndsWith(".geo") || FileNameIncoming.EndsWith(".lin") || FileNameIncoming.EndsWith(".prf"))
                return true;
            return false;
        }
        /// <summary>
        /// Only message numbers 1005 and 1006 count; every other number is false.
        /// </summary>
        public static bool IsMessageWithPosInfo(int iMessageIncoming)
        {
            if ((iMessageIncoming == 1005) || (iMessageIncoming == 1006))
                return true;
            return false;
        }
        /// <summary>
        /// Single message number 1013.
        /// </summary>
        public static bool IsSystemParametersMessage(int iMessageIncoming)
        {
            if (iMessageIncoming == 1013)
                return true;
            return false;
        }
        /// <summary>
        /// Every reading must be a hit. It returns false at the first miss, and an empty array
        /// returns true because the loop never runs.
        /// </summary>
        public static bool LaserHitStraightNumberToAverage(float[] fLaserValues)
        {
            for (int i = 0; i < fLaserValues.Length; i++)
            {
                if (!UsefulBoolMethods.LaserHit(fLaserValues[i]))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Exact float comparison against the three values 1, 256 and 257; any other reading,
        /// however close, is a miss.
        /// </summary>
        public static bool LaserHit(float fLaserValue)
        {
            if ((fLaserValue == 1f) || (fLaserValue == 256f) || (fLaserValue == 257f))
                return true;
            return false;
        }
        /// <summary>
        /// Parses and throws away the value. Any exception raised by the parse, such as a format
        /// error for "12a" or an overflow for "9223372036854775808", is caught and turned into
        /// false.
        /// </summary>
        public static bool CanConvertToInt64(string sIncoming)
        {
            try
            {
                Convert.ToInt64(sIncoming);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// A null object returns true. A non-null one is cast to string and compared with the text
        /// "sNone", and any other string returns false.
        /// </summary>
        public static bool IsNullOrNone(object ObjectIncoming)
        {
            if (ObjectIncoming == null)
                return true;

            else if ((string)ObjectIncoming == "sNone")
                return true;

            else
                return false;
        }
        /// <summary>
        /// False whenever the mode is not a GPS mode or no GPS information exists, whatever brand
        /// is stored.
        /// </summary>
        /// <summary>
        /// A ZalriVia GNSS position system whose rover is connected now.
        /// </summary>
        public static bool IsZalriViaGNSSAttached(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            // Order matters. IsZalriViaGNSS comes first, and the null test on GnssController must
            // come before reading IsConnectedToZalriViaRover, since && stops at the first false.
            return IsZalriViaGNSS(mainMenuForm) && mainMenuForm.GnssController != null && mainMenuForm.GnssController.IsConnectedToZalriViaRover;
        }

        /// <summary>
        /// The demo modes and the 1D/2D modes, which need no access code.
        /// </summary>
        internal static bool IsDemoOr2D(TorlaLin.Enums.GNSSMode gpsOrRegularMode)
        {
            // Matches the two 2D modes by value and every other mode by its enum name, so any mode
            // whose name contains "Demo", including members added later, counts. An undefined
            // numeric value formats as digits and so does not match.
            return gpsOrRegularMode == TorlaLin.Enums.GNSSMode.Excavator2D || gpsOrRegularMode == TorlaLin.Enums.GNSSMode.BackHoe2D
                || gpsOrRegularMode.ToString().Contains("Demo");
        }

        /// <summary>
        /// Three nested conditions: a GPS mode is selected, gpsInformation exists, and the stored
        /// brand is ZalriVia_GNSS.
        /// </summary>
        public static bool IsZalriViaGNSS(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            bool zalriViaGNSS = false;

            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                if (mainMenuForm.gpsInformation != null)
                {
                    if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.ZalriVia_GNSS)
                        zalriViaGNSS = true;
                }
            }

            return zalriViaGNSS;
        }
        /// <summary>
        /// True for the five statuses in which the NTRIP client is no longer trying: disconnected,
        /// authentication error, unknown mountpoint, no caster and unconnected. Connecting or
        /// connected states give false, so callers can wait until this turns true.
        /// </summary>
        public static bool NTRIPACCESSFINISHED(ZalriVia.GnssPositioning.NtripClientStatus clientStatus)
        {
            if (clientStatus == GnssPositioning.NtripClientStatus.Disconnected)
                return true;
            else if (clientStatus == GnssPositioning.NtripClientStatus.AuthenticationError)
                return true;
            else if (clientStatus == GnssPositioning.NtripClientStatus.UnknownMountpoint)
                return true;
            else if (clientStatus == GnssPositioning.NtripClientStatus.NoCaster)
                return true;
            else if (clientStatus == GnssPositioning.NtripClientStatus.Unconnected)
                return true;
            return false;
        }
        /// <summary>
        /// Accepts one to five characters that Convert.ToUInt16 can parse, which limits the value
        /// to 0 to 65535. Six or more characters, or an empty string, fail before parsing. "70000"
        /// passes the length test but overflows in ToUInt16 and is caught. A null string also ends
        /// in the catch and gives false.
        /// </summary>
        public static bool IsPortNumber(string sIncoming)
        {
            /* Xp kan bare ha take fra 0 til 65535, dvs seks tegn */
            try
            {
                if ((sIncoming.Length >= 6) || sIncoming == string.Empty)
                    return false;
                Convert.ToUInt16(sIncoming);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Only Ready counts as OK; SimPin or SimPuk mean a code is still needed (see SendPin).
        /// </summary>
        public static bool IsPinOK(ZalriVia.GnssPositioning.SimPinAuthentication piAthentication)
        {
            if (piAthentication == GnssPositioning.SimPinAuthentication.Ready)
                return true;
            return false;
        }
        /// <summary>
        /// An empty string is accepted as "no PIN". Otherwise exactly four characters are required,
        /// and they are not checked for digits.
        /// </summary>
        public static bool IsPinOK(string sIncoming)
        {
            if (sIncoming == "")
                return true;

            if (sIncoming.Length == 4)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Exactly eight characters are required, with no digit check.
        /// </summary>
        public static bool IsPUKOK(string sIncoming)
        {
            if (sIncoming.Length == 8)
                return true;
            else
                return false;

        }
        /// <summary>
        /// Registered on the home network or roaming both count as connected.
        /// </summary>
        public static bool CellPhoneConnected(ZalriVia.GnssPositioning.CellularNetworkRegistration netWorkSettings)
        {
            if (netWorkSettings == GnssPositioning.CellularNetworkRegistration.Registered)
                return true;
            else if (netWorkSettings == GnssPositioning.CellularNetworkRegistration.Roaming)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Only Holland and Spain swap X and Y; all other countries keep the order.
        /// </summary>
        public static bool SwapCoordinatesXY(AvailableCountrys countryIncoming)
        {
            if (countryIncoming == AvailableCountrys.Holland || countryIncoming == AvailableCountrys.Spain)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Either of the two pitch/roll sensor types can be used for compass calibration; other
        /// sensor types cannot.
        /// </summary>
        public static bool SensorUsedToCalibrateCompass(TorlaLin.Sensor.enumTypeOfSensor sensorenumIncoming)
        {
            if ((sensorenumIncoming == TorlaLin.Sensor.enumTypeOfSensor.PitchRollSensor) || (sensorenumIncoming == TorlaLin.Sensor.enumTypeOfSensor.PitchRollCompassSensor))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Basic and full office licences both allow backup; any other licence type does not.
        /// FirmwareUpdateLicensed uses the same rule.
        /// </summary>
        internal static bool BackupLicensed(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.BasicAccess)
                return true;
            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.FulfullAccess)
                return true;
            return false;
        }
        /// <summary>
        /// Showing both bucket tip sides (LeftAndRight) hides the dig length button whatever the
        /// user asked for; otherwise the user's wish is returned unchanged.
        /// </summary>
        public static bool ShowDigLengthButton(bool bShowLengthWished, ZalriVia.PartOfBucketTipToUse partIncoming)
        {
            if (partIncoming == ZalriVia.PartOfBucketTipToUse.LeftAndRight)
                    return false;
            else
                return bShowLengthWished;
        }
        /// <summary>
        /// True when any background map entry holds points read from a file; an empty array gives
        /// false.
        /// </summary>
        public static bool BackGroundMapContainsPoint(TorlaLin.Structs.ZalriViaBackGroundMapStruct[] arrayIncoming)
        {
            for(int i=0;i<arrayIncoming.Length;i++)
            {
                if (arrayIncoming[i].typeOfBackGound == TorlaLin.Structs.TypeOfBackGround.PointsReadFromFile)
                    return true;
            }
            return false; 
        }
        /// <summary>
        /// Extension method listing 18 modes: each 3D machine type with its demo twin. Excavator2D
        /// and BackHoe2D are not listed and so are not GPS modes, and neither is any mode added to
        /// the enum later until it is added here. IsZalriViaGNSS and the form overload below build
        /// on this.
        /// </summary>
        public static bool IsGPSMode(this TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.Excavator3D)
                returnValue = true;
            
            else if(gpsOrReg == TorlaLin.Enums.GNSSMode.DemoExcavator3D)
                returnValue = true;
            
            else if(gpsOrReg == TorlaLin.Enums.GNSSMode.WheelLoader)
                returnValue = true;
            
            else if(gpsOrReg == TorlaLin.Enums.GNSSMode.DemoWheelLoader)
                returnValue = true;
            
            else if(gpsOrReg == TorlaLin.Enums.GNSSMode.Doser)
                returnValue = true;
            
            else if(gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDoser)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DredgerWithTwoAntennas)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDredger)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.Harvester)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoHarvester)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBlade)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBladeDemo)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// True on desktop Windows builds of the program, false on Windows CE: the office hands out
        /// the update files for the kind of system asking.
        /// </summary>
        public static bool IsRegularWindows()
        {
            return Environment.OSVersion.Platform != PlatformID.WinCE;
        }

        /// <summary>
        /// Extension method listing Excavator2D and eight demo modes. Unlisted modes, such as
        /// BackHoe2D and DoserWithAntennasOnBladeDemo, return false here, while IsDemoOr2D, which
        /// matches by name, returns true for both.
        /// </summary>
        public static bool DemoOr2DMode(this TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.Excavator2D)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoExcavator3D)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoWheelLoader)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDoser)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDredger)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoHarvester)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
                returnValue = true;
            return returnValue;
        }
        /// <summary>
        /// Extension method matching the blade-mounted doser and its demo twin only.
        /// </summary>
        public static bool IsDoserWithAntennasOnBlade(this TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBlade)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBladeDemo)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Matches Excavator3D, Excavator2D and DemoExcavator3D; BackHoe2D is not treated as an
        /// excavator here.
        /// </summary>
        public static bool IsExcavator(TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.Excavator3D)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.Excavator2D)
                returnValue = true;

            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoExcavator3D)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Wheel loader and its demo twin.
        /// </summary>
        public static bool IsWheelLoader(TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.WheelLoader)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoWheelLoader)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Roof antenna doser and its demo twin. The roof-with-back-tool variants are separate and
        /// handled by the next method.
        /// </summary>
        public static bool IsDoserWithAntennaOnRoof(TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Roof antenna doser with back tool, real or demo.
        /// </summary>
        public static bool IsDoserWithAntennaOnRoofWithBackTool(TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Extension method: dredger with two antennas and its demo twin.
        /// </summary>
        public static bool IsDredger(this TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.DredgerWithTwoAntennas)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDredger)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Extension method: harvester and its demo twin.
        /// </summary>
        public static bool IsHarvester(this TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.Harvester)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoHarvester)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Lists 12 modes: the wheel loader, plain doser, dredger, back-tool doser, roof doser and
        /// roof-with-back-tool doser, each with its demo twin. Blade-mounted doser modes,
        /// excavators and harvesters are not included.
        /// </summary>
        public static bool IsWheeloaderOrDoserOrDredgerOrDrainPlow(TorlaLin.Enums.GNSSMode gpsOrReg)
        {
            bool returnValue = false;
            if (gpsOrReg == TorlaLin.Enums.GNSSMode.WheelLoader)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoWheelLoader)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.Doser)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDoser)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DredgerWithTwoAntennas)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DemoDredger)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoof)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofDemo)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackTool)
                returnValue = true;
            else if (gpsOrReg == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo)
                returnValue = true;

            return returnValue;
        }
        /// <summary>
        /// Stops at the first non-zero byte. An empty array or one holding only zeros gives false.
        /// </summary>
        public static bool AnyOneNotZero(byte[] bIncoming)
        {
            for (int i = 0; i < bIncoming.Length; i++)
            {
                if (bIncoming[i] != 0)
                    return true;
            }
            return false;

        }
        /// <summary>
        /// Linear search with early exit; an empty array gives false.
        /// </summary>
        public static bool ArrayContains(int[] iArray, int iNumber)
        {
            for (int i = 0; i < iArray.Length; i++)
            {
                if (iArray[i] == iNumber)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// The string == test compares characters exactly, so the match is case-sensitive; a null
        /// element matches only a null search value.
        /// </summary>
        public static bool ArrayContains(string[] iArray, string iNumber)
        {
            for (int i = 0; i < iArray.Length; i++)
            {
                if (iArray[i] == iNumber)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Bounds are inclusive on all four sides. With an 800 x 600 resolution, (800, 600) and (0,
        /// 0) count as on screen and (801, 0) does not.
        /// </summary>
        public static bool PointOnScreen(Point pointIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            if ((pointIncoming.X <= mainMenuFormIncoming.ComputerScreenResolution.Width) && (pointIncoming.X >= 0) && (pointIncoming.Y >= 0) && (pointIncoming.Y <= mainMenuFormIncoming.ComputerScreenResolution.Height))
                return true;
            return false;
        }
        /// <summary>
        /// Decides whether a segment touches the screen. If either endpoint is on screen it returns
        /// true at once. If both endpoints lie beyond the same edge, the segment cannot reach the
        /// screen and it returns false. Otherwise the segment is passed with each screen edge to
        /// MathLibrary.IntersectsWithoutExceedingLength.
        /// </summary>
        public static bool LineOnScreen(Point point1Incoming, Point point2Incoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            if (UsefulBoolMethods.PointOnScreen(point1Incoming, mainMenuFormIncoming))
                return true;
            if (UsefulBoolMethods.PointOnScreen(point2Incoming, mainMenuFormIncoming))
                return true;

            // Quick rejection. With a 800 x 600 screen, (-10, -5) to (500, -20) is wholly above
            // the top edge and returns false without any intersection tests.
            if (point1Incoming.Y < 0 && point2Incoming.Y < 0)
                return false;
            if (point1Incoming.X < 0 && point2Incoming.X < 0)
                return false;
            if (point1Incoming.Y > mainMenuFormIncoming.ComputerScreenResolution.Height && point2Incoming.Y > mainMenuFormIncoming.ComputerScreenResolution.Height)
                return false;
            if (point1Incoming.X > mainMenuFormIncoming.ComputerScreenResolution.Width && point2Incoming.X > mainMenuFormIncoming.ComputerScreenResolution.Width)
                return false;

            // Edges are tried in order top, right, bottom, left, each built from the corners
            // (0,0), (W,0), (W,H) and (0,H), and the first reported hit returns true.
            if (TorlaLin.Mathematics.MathLibrary.IntersectsWithoutExceedingLength(point1Incoming, point2Incoming, new Point(0, 0), new Point(mainMenuFormIncoming.ComputerScreenResolution.Width, 0)))
                return true;
            if (TorlaLin.Mathematics.MathLibrary.IntersectsWithoutExceedingLength(point1Incoming, point2Incoming, new Point(mainMenuFormIncoming.ComputerScreenResolution.Width, 0), new Point(mainMenuFormIncoming.ComputerScreenResolution.Width, mainMenuFormIncoming.ComputerScreenResolution.Height)))
                return true;
            if (TorlaLin.Mathematics.MathLibrary.IntersectsWithoutExceedingLength(point1Incoming, point2Incoming, new Point(mainMenuFormIncoming.ComputerScreenResolution.Width, mainMenuFormIncoming.ComputerScreenResolution.Height), new Point(0, mainMenuFormIncoming.ComputerScreenResolution.Height)))
                return true;
            if (TorlaLin.Mathematics.MathLibrary.IntersectsWithoutExceedingLength(point1Incoming, point2Incoming, new Point(0, mainMenuFormIncoming.ComputerScreenResolution.Height), new Point(0, 0)))
                return true;
            return false;
        }
        /// <summary>
        /// Inclusive on all four edges, so a rectangle at (10, 10) of size 5 x 5 accepts X and Y
        /// from 10 to 15. System.Drawing.Rectangle.Contains leaves out the right and bottom edges.
        /// </summary>
        public static bool InsideRectangle(int X, int Y, Rectangle rectangle)
        {
            if ((X <= (rectangle.X + rectangle.Width) && X >= rectangle.X) && (rectangle.Y <= Y && Y <= (rectangle.Y + rectangle.Height)))
                return true;
            return false;
        }
        /// <summary>
        /// Checks only X, from 0 to the rectangle's Width inclusive; the rectangle's X offset and
        /// any Y are ignored.
        /// </summary>
        public static bool XOnScreen(Point pointIncoming, System.Drawing.Rectangle rectangleIncoming)
        {
            if ((pointIncoming.X <= rectangleIncoming.Width) && (pointIncoming.X >= 0))
                return true;
            return false;
        }
        /// <summary>
        /// Compares element iNumberToCheck with the one before it, axis by axis. Index 0 has no
        /// predecessor and gives false. A difference exactly equal to the limit still counts as
        /// equal, because only a larger difference fails: with a limit of 0.01, X values 1.00 and
        /// 1.01 pass.
        /// </summary>
        public static bool EqualPrevious(dVector3_W_Profilenumber[] vArrayIncoming, int iNumberToCheck, double dDifferenceLimit)
        {
            if ((iNumberToCheck - 1) < 0)
                return false;
            if (Math.Abs(vArrayIncoming[iNumberToCheck].dCoordinate.X - vArrayIncoming[iNumberToCheck - 1].dCoordinate.X) > dDifferenceLimit)
                return false;
            if (Math.Abs(vArrayIncoming[iNumberToCheck].dCoordinate.Y - vArrayIncoming[iNumberToCheck - 1].dCoordinate.Y) > dDifferenceLimit)
                return false;
            if (Math.Abs(vArrayIncoming[iNumberToCheck].dCoordinate.Z - vArrayIncoming[iNumberToCheck - 1].dCoordinate.Z) > dDifferenceLimit)
                return false;
            return true;
        }
        /// <summary>
        /// Same as the overload above but with exact double equality on X, Y and Z.
        /// </summary>
        public static bool EqualPrevious(dVector3_W_Profilenumber[] vArrayIncoming, int iNumberToCheck)
        {
            if ((iNumberToCheck - 1) < 0)
                return false;
            if (vArrayIncoming[iNumberToCheck].dCoordinate.X != vArrayIncoming[iNumberToCheck - 1].dCoordinate.X)
                return false;
            if (vArrayIncoming[iNumberToCheck].dCoordinate.Y != vArrayIncoming[iNumberToCheck - 1].dCoordinate.Y)
                return false;
            if (vArrayIncoming[iNumberToCheck].dCoordinate.Z != vArrayIncoming[iNumberToCheck - 1].dCoordinate.Z)
                return false;
            return true;
        }
        /// <summary>
        /// Compares Math.Sign of X, then of Z, for the two vectors; Y is not looked at. Zero has
        /// sign 0, so 0 and 0.5 are treated as different signs.
        /// </summary>
        public static bool bEqualSignXZ(Microsoft.DirectX.Vector3 vFirstIncoming, Microsoft.DirectX.Vector3 vSecondIncoming)
        {
            int yPointSignFirst = System.Math.Sign(vFirstIncoming.X);
            if (System.Math.Sign(vSecondIncoming.X) != yPointSignFirst)
                return false;

            int xPointSignFirst = System.Math.Sign(vFirstIncoming.Z);
            if (System.Math.Sign(vSecondIncoming.Z) != xPointSignFirst)
                return false;

            return true;
        }
        /// <summary>
        /// True when any of X, Y or Z is NaN or positive or negative infinity; a vector that passes
        /// can be used in further arithmetic.
        /// </summary>
        public static bool NumberNotValid(dVector3 dVectorIncoming)
        {
            if (double.IsInfinity(dVectorIncoming.X) || double.IsNaN(dVectorIncoming.X))
                return true;
            if (double.IsInfinity(dVectorIncoming.Y) || double.IsNaN(dVectorIncoming.Y))
                return true;
            if (double.IsInfinity(dVectorIncoming.Z) || double.IsNaN(dVectorIncoming.Z))
                return true;
            return false;
        }
        /// <summary>
        /// Only X and Y are tested, with exact comparison; Z can hold any value. Negative zero
        /// equals 0 and so also counts.
        /// </summary>
        public static bool CoordinateIsZero(dVector3 dVectorIncoming)
        {
            if (dVectorIncoming.X == 0 && dVectorIncoming.Y == 0)
                return true;
            else
                return false;
        }
        /// <summary>
        /// The four NMEA formats listed return false. Every other format, including ones added to
        /// the enum later, returns true.
        /// </summary>
        public static bool ProjectionToBeDoneInGPS(TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStruct)
        {
            if (posStruct.NmeaFormat == ZalriVia.Enums.NMEAFormat.HRP_and_GGA)
                return false;
            if (posStruct.NmeaFormat == ZalriVia.Enums.NMEAFormat.NtripNMEA)
                return false;
            if (posStruct.NmeaFormat == ZalriVia.Enums.NMEAFormat.NtripNMEAExtended)
                return false;
            if (posStruct.NmeaFormat == ZalriVia.Enums.NMEAFormat.TenEurope_Extended)
                return false;
            return true;
        }
        /// <summary>
        /// Compares dotted version strings number by number up to the shorter length, deciding at
        /// the first differing part. For current "4.9.1" and new "4.10.0" the second part is 10
        /// against 9, so the result is true. When the shared parts are equal, the new version is
        /// newer only if it has more parts: "4.10" against "4.10.1" gives true. A non-numeric part
        /// or a null string throws inside the try and gives false.
        /// </summary>
        public static bool IsNewSeptentrioFirmwareVersionsNewer(string currentVersion, string newVersion)
        {
            try
            {
                string[] currentVersionStrings = currentVersion.Split(new char[] { '.' });
                string[] newVersionStrings = newVersion.Split(new char[] { '.' });

                int maxLenght = currentVersionStrings.Length;
                if (maxLenght > newVersionStrings.Length)
                    maxLenght = newVersionStrings.Length;

                for (int i = 0; i < maxLenght; i++)
                {
                    if (Convert.ToInt32(newVersionStrings[i]) > Convert.ToInt32(currentVersionStrings[i]))
                        return true;
                    if (Convert.ToInt32(newVersionStrings[i]) < Convert.ToInt32(currentVersionStrings[i]))
                        return false;
                }
                if (currentVersionStrings.Length < newVersionStrings.Length)
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
            
        }
        /// <summary>
        /// Real-time kinematic, DGPS and float RTK qualities count as having a position; every
        /// other quality does not.
        /// </summary>
        public static bool HasPosition(ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality fixQuality)
        {
            if (fixQuality == ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic)
                return true;
            if (fixQuality == ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.DGPS)
                return true;
            if (fixQuality == ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.RealTimeKineMatic)
                return true;
            if (fixQuality == ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes.FixQuality.Float_RTK)
                return true;
            return false;
        }
        /// <summary>
        /// The four statuses for a missing internet connection or an unreachable, restarting or
        /// timed-out network server are grouped as one problem.
        /// </summary>
        public static bool InternetOrNetworkProblem(ZalriVia.GNSS.GNSSController.Status status)
        {
            if (status == ZalriVia.GNSS.GNSSController.Status.NoInternetConnection)
                return true;
            if (status == ZalriVia.GNSS.GNSSController.Status.NetworkServerDown)
                return true;
            if (status == ZalriVia.GNSS.GNSSController.Status.NetworkServerRestartInProgress)
                return true;
            if (status == ZalriVia.GNSS.GNSSController.Status.NetworkServerTimeout)
                return true;
            return false;
        }
        /// <summary>
        /// The frequency is mapped to an output interval by UsefulEnumConverter.GetOutPutInterval,
        /// and the result is compared with the interval now set.
        /// </summary>
        public static bool OutPutIntervalMatches(ZalriVia.GnssPositioning.OutputInterval outputInterval, ZalriVia.Frequency frequency)
        {
            var newDesiredInterval = UsefulEnumConverter.GetOutPutInterval(frequency);
            return newDesiredInterval == outputInterval;
        }
        /// <summary>
        /// Shortcut that applies the extension IsGPSMode to the form's selected mode.
        /// </summary>
        public static bool IsGPSMode(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            return IsGPSMode(mainMenuForm.SelectedMode);
        }
        /// <summary>
        /// Lists the plain doser and the back-tool doser, real and demo.
        /// </summary>
        public static bool IsGPSToolMountedMachine(TorlaLin.Enums.GNSSMode gPS_Or_RegularMode)
        {
            if (gPS_Or_RegularMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo)
                return true;
            if (gPS_Or_RegularMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool)
                return true;
            if (gPS_Or_RegularMode == TorlaLin.Enums.GNSSMode.DemoDoser)
                return true;
            if (gPS_Or_RegularMode == TorlaLin.Enums.GNSSMode.Doser)
                return true;
            return false;
        }
        /// <summary>
        /// Extension method: back-tool doser, real or demo.
        /// </summary>
        public static bool IsDoserWithAntennaOnBackTool(this TorlaLin.Enums.GNSSMode gPS_Or_RegularMode)
        {
            if (gPS_Or_RegularMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackToolDemo)
                return true;
            if (gPS_Or_RegularMode == TorlaLin.Enums.GNSSMode.DoserWithAntennasOnBackTool)
                return true;
            return false;
        }
        /// <summary>
        /// Map view counts as well as top view and 3D view; any other view type gives false.
        /// </summary>
        public static bool IsTopViewOrThreeD(ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum)
        {
            switch (typeOfViewEnumZalriViaGPSEnum)
            {
                case ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.ThreeD:
                    return true;
                case ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.TopView:
                    return true;
                case ZalriVia.DrawingClasses.DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Exact float comparison of all three components, with no tolerance.
        /// </summary>
        public static bool IsEqual(Vector3 vector1, Vector3 vector2)
        {
            if (vector1.X == vector2.X && vector1.Y == vector2.Y && vector1.Z == vector2.Z)
                return true;
            return false;
        }
        public static bool VectorBeetweenTwoOthers(Vector3 vInterSectionPoint, Vector3 OnePointOriginal, Vector3 SecondPointOriginal)
        {
            //Then we realize that when a vector between two points must be A--> B is correct. Then Vectors (OnePointOriginal - vInterSection)*(SecondPointOriginal - vInterSection) <= 0 for all coordinates. Then we still need to calculate just in Z
            Vector3 OriginalVectorOne = Vector3.Subtract(OnePointOriginal, vInterSectionPoint);
            Vector3 OriginalVectorTwo = Vector3.Subtract(SecondPointOriginal, vInterSectionPoint);

            // Example: the intersection point (1,0,1) with endpoints (0,5,0) and (2,-3,2) gives
            // (-1,5,-1) and (1,-3,1). The X product is -1 and the Z product is -1, both <= 0, so
            // the result is true; Y is never checked. A point lying on an endpoint gives a product
            // of 0 and also counts as between.
            if (OriginalVectorOne.X * OriginalVectorTwo.X <= 0)
            {
                if (OriginalVectorOne.Z * OriginalVectorTwo.Z <= 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// In Land_XML_StringLines mode the button needs at least one background map. In any other
        /// mode a background map shows it, and the two line-and-points modes show it even with no
        /// maps.
        /// </summary>
        public static bool ShowSelectPointButton(ZalriVia.DiggingModes_ZalriViaGPS digModeZalriViaGPS, int numberOfBackGroundMaps)
        {
            if (digModeZalriViaGPS == ZalriVia.DiggingModes_ZalriViaGPS.Land_XML_StringLines)
            {
                if (numberOfBackGroundMaps > 0)
                    return true;
                else
                    return false;
            }
            else if (numberOfBackGroundMaps > 0)
                return true;

            else if (digModeZalriViaGPS == ZalriVia.DiggingModes_ZalriViaGPS.LandXML_LineAndPoints)
                return true;

            else if (digModeZalriViaGPS == ZalriVia.DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Only the two line-and-points modes show the create-line button.
        /// </summary>
        public static bool ShowCreateLineTButton(ZalriVia.DiggingModes_ZalriViaGPS digModeZalriViaGPS, int numberOfBackGroundMaps)
        {
            if (digModeZalriViaGPS == ZalriVia.DiggingModes_ZalriViaGPS.LandXML_LineAndPoints)
                return true;

            else if (digModeZalriViaGPS == ZalriVia.DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
                return true;
            else
                return false;
        }
        /// <summary>
        /// The top view always returns true. Otherwise the point counts only when the dot product
        /// of the look-at vector and the vector from camera to point is below zero; a result of
        /// exactly 0 gives false.
        /// </summary>
        public static bool InFrontOfCamera(Vector3 vector3, ZalriVia.CameraVariablesClass camClass)
        {
            if (camClass.isTopView)
                return true;
            if (Vector3.Dot(camClass.vLookAtVector, Vector3.Subtract(vector3, camClass.vCameraPos)) < 0)
                return true;
            return false;
        }
        /// <summary>
        /// Passes the connectivity check to the static GNSSController method.
        /// </summary>
        public static bool IsInternetConnected()
        {
            return ZalriVia.GNSS.GNSSController.IsInternetConnected();
        }
        /// <summary>
        /// Returns the same result as IsInternetConnected.
        /// </summary>
        internal static bool IsInternetAndRasConnectedZalriViaGNSS(ZalriVia.GNSS.GNSSController zalriViaGNSSController)
        {
            return IsInternetConnected();
        }
        /// <summary>
        /// The two flags are checked first, so when the user chose not to connect or the office
        /// connection has timed out, no internet check is made at all.
        /// </summary>
        public static bool IsInternetConnectedAndZalriViaOfficeUsable(bool hasZalriViaOfficeConnectionTimedOut, bool hasUserSelectedNotToConnect)
        {
            if (hasUserSelectedNotToConnect)
                return false;
            if (hasZalriViaOfficeConnectionTimedOut)
                return false;
            return ZalriVia.GNSS.GNSSController.IsInternetConnected();
        }
        /// <summary>
        /// Both Veltebex brand values, the plain one and v1, count.
        /// </summary>
        public static bool IsVeltebex(TorlaLin.Forms.Settings.Hardware.GPS.PositionSystemStruct posStruct)
        {
            if (posStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Veltebex ||
                posStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Veltebex_v1)
                    return true;
            return false;
        }
        /// <summary>
        /// Returns true for every country.
        /// </summary>
        public static bool ShowHorizontalAndVerticalAdjustmentHere(AvailableCountrys availableCountrys)
        {
            return true;
        }
        /// <summary>
        /// Models that are not listed, including ones added later, fall through to true. Only
        /// Unknown and SelvatroHiper are excluded.
        /// </summary>
        public static bool IsSeptentrio(ZalriVia.GnssPositioning.IGnssRover iGnssRover)
        {
            switch (iGnssRover.Model)
            {
                case (ZalriVia.GnssPositioning.GnssRoverModel.Unknown):
                    return false;
                case (ZalriVia.GnssPositioning.GnssRoverModel.SelvatroHiper):
                    return false;
                case (ZalriVia.GnssPositioning.GnssRoverModel.S6S8DA2_Novatel):
                    return true;
                case (ZalriVia.GnssPositioning.GnssRoverModel.S9):
                    return true;
                case (ZalriVia.GnssPositioning.GnssRoverModel.PolarX5):
                    return true;
            }
            return true;
        }
        /// <summary>
        /// Extension method; true only for the SelvatroHiper model.
        /// </summary>
        public static bool IsSelvatro(this ZalriVia.GnssPositioning.IGnssRover iGnssRover)
        {
            if (iGnssRover.Model == GnssPositioning.GnssRoverModel.SelvatroHiper)
                return true;
            return false;
        }
        /// <summary>
        /// Needs all three to be true: our own GNSS brand in a GPS mode, a Selvatro rover, and the
        /// lockable auxiliary receiver capability.
        /// </summary>
        public static bool IsSelvatroWithRightFirmware(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (IsZalriViaGNSS(mainMenuForm))
            {
                if (IsSelvatro(mainMenuForm.GnssController.rover))
                {
                    if (mainMenuForm.GnssController.rover.GnssReceiverCapabilities.LockableAuxiliaryReceiver)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts the lost packets and returns the percentage through the out parameter; more than
        /// 30 percent counts as huge. With 10 entries of which 4 are lost, the value is 40 and the
        /// result is true, while 3 lost gives exactly 30 and false. An empty array gives 0/0 in
        /// double arithmetic, so the percentage is NaN and the result is false.
        /// </summary>
        public static bool SensorLossIsHuge(bool[] packetLosses, out double percentagePacketLoss)
        {
            int count = 0;
            for (int i = 0; i < packetLosses.Length; i++)
            {
                if (packetLosses[i])
                    count++;
            }
            percentagePacketLoss = 100d * count / packetLosses.Length;
            if (percentagePacketLoss > 30)
                return true;
            return false;
        }
        /// <summary>
        /// Only the S9 and PolarX5 models report two SIM card slots; every other model gives false.
        /// </summary>
        public static bool HasTwoSimcardOpportunities(ZalriVia.GnssPositioning.IGnssRover iGnssRover)
        {
            switch (iGnssRover.Model)
            {
                case GnssPositioning.GnssRoverModel.S9:
                    return true;
                case GnssPositioning.GnssRoverModel.PolarX5:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Only checked for the ZalriVia GNSS brand. The S9 and PolarX5 models count as having a
        /// built-in sensor. Any exception while reading the controller or rover model is swallowed,
        /// and the method then returns false.
        /// </summary>
        public static bool HasBuiltInAccelrometerGyro(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (IsZalriViaGNSS(mainMenuForm))
            {
                try
                {
                    switch (mainMenuForm.GnssController.rover.Model)
                    {
                        case GnssPositioning.GnssRoverModel.S9:
                            return true;
                        case GnssPositioning.GnssRoverModel.PolarX5:
                            return true;
                        default:
                            return false;
                    }
                }
                catch
                {

                }
            }
            return false;
        }
        /// <summary>
        /// With no bucket configured the tilt sensor is treated as active. Only a current bucket
        /// of the regular type (no tilt) switches it off.
        /// </summary>
        public static bool TiltSensorActive(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (mainMenuForm.ex.NumberOfBuckets() == 0)
                return true;
            if (mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket()) == ZalriVia.TypeOfBucketEnum.Regular)
                return false;
            return true;
        }
        /// <summary>
        /// PointOnScreen widened by a margin on every side. With an 800-pixel width and a margin of
        /// 50, X may be from -50 to 850. A negative margin shrinks the area instead.
        /// </summary>
        public static bool PointOnScreenPlussAreaAround(Point pointIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, int pixelsAround)
        {
            if ((pointIncoming.X <= mainMenuForm.ComputerScreenResolution.Width + pixelsAround) && (pointIncoming.X >= 0 - pixelsAround) && (pointIncoming.Y >= 0 - pixelsAround) && (pointIncoming.Y <= mainMenuForm.ComputerScreenResolution.Height + pixelsAround))
                return true;
            return false;
        }
        /// <summary>
        /// Stops at the first point off screen; an empty array gives true because no point fails.
        /// </summary>
        public static bool AllPointsOnScreen(Point[] points, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            for (int i = 0; i < points.Length; i++)
            {
                if (!PointOnScreen(points[i], mainMenuForm))
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Looks up the point's layer index, then that layer's flag. Indexes past the end of either
        /// array default to visible: with three layer indexes and point number 5, the result is
        /// true.
        /// </summary>
        public static bool IsDXFLayerVisible(bool[] layersVisible, int pointNumber, int[] layerIndexes)
        {
            if (layerIndexes.Length <= pointNumber)
                return true;

            if (layersVisible.Length <= layerIndexes[pointNumber])
                return true;

            return layersVisible[layerIndexes[pointNumber]];
        }
        /// <summary>
        /// An index past the end of the array counts as visible.
        /// </summary>
        public static bool IsDXFLayerVisible(bool[] visible, int index)
        {
            if (visible.Length <= index)
                return true;

            return visible[index];
        }
        /// <summary>
        /// True when at least one layer name exists.
        /// </summary>
        public static bool HasDXFLayers(string[] layers)
        {
            return layers.Length != 0;
        }
        /// <summary>
        /// Needs full office access. If the cached licence is not full and doubleCheckWIthOffice is
        /// set, the office sync is asked to refresh the licence for the current user, and the
        /// refreshed value is checked once more. The refresh happens only on that path.
        /// </summary>
        public static bool HasRightToTransferFilesFromDPOffice(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm, bool doubleCheckWIthOffice)
        {
            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.FulfullAccess)
                return true;

            if (doubleCheckWIthOffice)
                mainMenuForm.syncWithOffice.SetComputerOfficeLicense(mainMenuForm.UserClass);

            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.FulfullAccess)
                return true;
            return false;
        }
        /// <summary>
        /// Only full office access allows messages.
        /// </summary>
        public static bool LicensedForMessages(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.FulfullAccess)
                return true;
            return false;
        }
        /// <summary>
        /// Basic or full office access allows firmware updates, the same rule as BackupLicensed.
        /// </summary>
        public static bool FirmwareUpdateLicensed(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.BasicAccess)
                return true;
            if (mainMenuForm.syncWithOffice.ComputerOfficeLicense == Business.Entities.PositionSystemComputerLicenseClass.LicenseTypes.FulfullAccess)
                return true;
            return false;
        }
        /// <summary>
        /// Only Holland and Belgium are matched.
        /// </summary>
        public static bool IsBenelux(AvailableCountrys availableCountrys)
        {
            if (availableCountrys == AvailableCountrys.Holland)
                return true;
            if (availableCountrys == AvailableCountrys.Belgium)
                return true;
            return false;
        }
        /// <summary>
        /// Only the 10 Hz and 20 Hz values count; 5 Hz and lower give false.
        /// </summary>
        public static bool IsGreaterThanFiveHertz(ZalriVia.Frequency frequency)
        {

            if (frequency == ZalriVia.Frequency.Twenty_Hertz)
                return true;
            if (frequency == ZalriVia.Frequency.Ten_Hertz)
                return true;
            return false;
        }
        /// <summary>
        /// Output intervals of 10 Hz or more: 100, 50 and 40 ms.
        /// </summary>
        public static bool IsTenOrGreater(ZalriVia.GnssPositioning.OutputInterval outputInterval)
        {
            if (outputInterval == GnssPositioning.OutputInterval.Milliseconds40)
                return true;
            if (outputInterval == GnssPositioning.OutputInterval.Milliseconds50)
                return true;
            if (outputInterval == GnssPositioning.OutputInterval.Milliseconds100)
                return true;
            return false;
        }
        /// <summary>
        /// Veltebex, Veltebex v1 and ZalriVia GNSS support NTRIP connect and disconnect; other
        /// brands do not.
        /// </summary>
        public static bool HasNtripConnectDisconnectCapabilities(TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand gPSBrand)
        {
            if (gPSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Veltebex)
                return true;
            if (gPSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.Veltebex_v1)
                return true;
            if (gPSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.ZalriVia_GNSS)
                return true;
            return false;
        }
        /// <summary>
        /// Only Germany and Austria get the auto-dial NTRIP question.
        /// </summary>
        public static bool AskAutoDialNtrip(AvailableCountrys availableCountrys)
        {
            if (availableCountrys == AvailableCountrys.Germany)
                return true;
            if (availableCountrys == AvailableCountrys.Austria)
                return true;
            return false;
        }
        /// <summary>
        /// Exact, case-sensitive match against three projection names; any other spelling gives
        /// false.
        /// </summary>
        public static bool ReverseDanishSystem34ForAlrinor(string sProjection)
        {
            if (sProjection == "Alrinor Sjælland 34")
            {
                return true;
            }
            else if (sProjection == "Alrinor Jylland 34")
            {
                return true;
            }
            else if (sProjection == "Alrinor Bornholm 34")
            {
                return true;
            }
            return false;
        }
        public static bool PitchRollSensorIncluded(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm)
        {
            // Check if a pitchroll sensor exists or we have an internal one
            if (mainMenuForm.ex.DoesSensorAlreadyExistInSystem(mainMenuForm.ex.PitchRollSensorString))
                return true;
            // External sensors are checked first, then a built-in one. HasBuiltInAccelrometerGyro
            // only finds one for the ZalriVia GNSS brand.
            if (mainMenuForm.ex.DoesSensorAlreadyExistInSystem(mainMenuForm.ex.PitchRollCompassSensorString))
                return true;
            if (UsefulBoolMethods.HasBuiltInAccelrometerGyro(mainMenuForm))
                return true;
            return false;
        }
        /// <summary>
        /// Matches on sName alone with exact string equality; the first match returns true and an
        /// empty array gives false.
        /// </summary>
        public static bool CheckIfNameIsEqualToOneInArray(TorlaLin.HelpClasses.StringLines stringLine, TorlaLin.HelpClasses.StringLines[] stringLineArray)
        {
            for(int i=0;i<stringLineArray.Length;i++)
            {
                if (stringLineArray[i].sName == stringLine.sName)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Same exact-match search over plain strings.
        /// </summary>
        public static bool CheckIfNameIsEqualToOneInArray(string stringLine, string[] stringLineArray)
        {
            for (int i = 0; i < stringLineArray.Length; i++)
            {
                if (stringLineArray[i] == stringLine)
                    return true;
            }
            return false;
        }
    }
}
