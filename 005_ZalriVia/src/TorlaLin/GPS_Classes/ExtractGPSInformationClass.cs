/*
 * Turns one receiver text line, or a pair of lines, into position, heading and fix-quality fields,
 * then decides whether the fix is accurate enough. The sentence format is fixed at construction.
 * GetInfo sends the text to one Extract_* method for that format. Combined formats split the input
 * into two sentences, use the first sentence's header to pick the order, run two Parse_* helpers
 * and merge their two ParseResultNMEA values into one. Every parser uses the shared scratch array
 * sNMEA_Array and writes into the same public fields, so values from earlier calls stay when a
 * later line fails or leaves them out. Before any field is read, the checksum is checked: an XOR
 * sum for '$' sentences and a rotate-and-XOR Selvatro sum for NP and MP lines.
 * Set_bInsufficientAccuracys then compares the new values with limits from
 * GNSSInitializationParameters.
 */
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.TranslationsAndTransformations;
namespace TorlaLin.GPS_Classes {

    using System;
    using ZalriVia;
    using ZalriVia.Business.Kinematics;
    using TorlaLin.Enums;
    using TorlaLin.Mathematics;
    using System.Reflection;

    /// <summary>
    /// Holds the most recent parsed state of one receiver feed. An instance is meant to be fed line
    /// after line through GetInfo, and its public fields are read after each call.
    /// </summary>
    public class ExtractGPSInformationClass {
        /// <summary>
        /// Starts as OK and is changed only by heading parsers: Parse_HDT, Parse_HRP and
        /// Parse_PTPSR. It stays as it is when the current format carries no heading.
        /// </summary>
        private HeadingStatusEnum headingStatus = HeadingStatusEnum.OK;
        /// <summary>
        /// The setter lets other code override the status. Set_bInsufficientAccuracys reads this
        /// property for the HDT_and_GGA, PTPSR_And_GGA, ORP and HRP_and_GGA formats, so a value
        /// written here affects the next accuracy check.
        /// </summary>
        public HeadingStatusEnum HeadingStatus {
            get { 
                return headingStatus; 
            }
            set {
                headingStatus = value;
            }
        }

        /// <summary>
        /// Tells how fDirectionTwoAntenna is measured. EXIT_NOT_SET is the start value. In this
        /// class only Zero_360_Deg_CW_NoseRight is ever assigned: by Parse_HDT, Parse_HRP, Parse_NP
        /// and the two ORP blocks that carry a heading.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum fDirectionTwoAntenna_Is { Zero_360_Deg_CCW_NoseLeft, Zero_360_Deg_CW_NoseRight, EXIT_NOT_SET };

        /// <summary>
        /// Stays EXIT_NOT_SET until a heading sentence has been parsed, and never goes back to it.
        /// Parse_PTPSR stores a heading but does not change this field.
        /// </summary>
        private fDirectionTwoAntenna_Is fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.EXIT_NOT_SET;

        /// <summary>
        /// Callers can check this before using GetDirectionTwoAntenna. If the result is
        /// EXIT_NOT_SET, no parser has defined the heading yet.
        /// </summary>
        public fDirectionTwoAntenna_Is DirectionTwoAntenna_Is() {
            return fDirectionTwoAntenna_IsDefinedAs;
        }

        /// <summary>
        /// Returns the heading last stored by Parse_HDT, Parse_HRP, Parse_PTPSR, Parse_NP or an ORP
        /// block. Only the NorthWest coordinate system transforms it. Every other coordinate system
        /// gets the raw stored value, without wrapping.
        /// </summary>
        public float GetDirectionTwoAntenna(TransformationClass transclass) {
            if (transclass.CoordinateSystemDirection == ZalriVia.Business.Entities.CoordinateSystemDirection.NorthWest) {
                // For the west-positive (NorthWest) coordinate system the heading is mirrored and rotated by 180
                // degrees, then wrapped back into range. For example, 30 becomes -30 + 180 = 150.
                return MathLibrary.GetAngleInDegToBetweenZeroAndTreeSixty(-fDirectionTwoAntenna + 180f);
            }
            // Without a heading sentence this is the field's default, 0.
            return fDirectionTwoAntenna;
        }

        /// <summary>
        /// The numerator of the heading RMS limit. Dividing it by the antenna distance makes a
        /// longer baseline demand a smaller RMS.
        /// </summary>
        private const float fHeadingRMSThresholdSelvatro = 0.6f;

        /// <summary>
        /// Uses the same formula as the check in Parse_PTPSR. For example, antennas 1.5 apart give
        /// 0.6 / 1.5 = 0.4. The division is in float, so a distance of 0 gives positive infinity
        /// rather than an exception.
        /// </summary>
        public float HeadingRMSThresshold {
            get {
                return fHeadingRMSThresholdSelvatro / gpsInfoClass.DistanceBetweenAntennas;
            }
        }

        /// <summary>
        /// Set only by Parse_PTPSR, and only when field 7 is non-empty. Otherwise it keeps its
        /// previous value.
        /// </summary>
        private float fHeadingRMS = 0f;
        public float FHeadingRMS {
            get { 
                return fHeadingRMS; 
            }
            set { 
                fHeadingRMS = value; 
            }
        }

        /// <summary>
        /// The raw text of PTPSR field 7. Unlike fHeadingRMS, it is overwritten even when the field
        /// is empty.
        /// </summary>
        private string sHeadingRMS = string.Empty;
        public string HeadingRMS {
            get {
                return sHeadingRMS;
            }
            set {
                sHeadingRMS = value;
            }
        }

        /// <summary>
        /// Provides the GNSS brand, the height offset fHeightAdjustedDataGrid, the acceptance
        /// limits, the antenna distance and the position system type. The parsers and the accuracy
        /// check read it on every call, so the constructor must supply it before GetInfo is used.
        /// </summary>
        private GNSSInitializationParameters gpsInfoClass;

        /// <summary>
        /// Copies of vGPS_Position and vGPS_PositionAnt2, written only by SetRawDGPSPos. No code in
        /// this class writes dRawGPSPossFiltered.
        /// </summary>
        public dVector3 dRawGPSPos;
        public dVector3 dRawGPSPossFiltered;
        public dVector3 dRawGPSPosAnt2;
        /// <summary>
        /// Written only by the GGA paths (Extract_GGA_Info, Extract_GGA_Local_Info and Parse_GGA),
        /// after the geoid separation has been applied to vGPS_Position.Z.
        /// </summary>
        public double dEllipsoidalHeight;
        
        /// <summary>
        /// Stored exactly as the sentence gives it. No time parsing is done here.
        /// </summary>
        public string sUTCtimeOfPosition = "";

        /// <summary>
        /// The constructor sets it to "-". Only the PJK and LLQ paths overwrite it, with the raw
        /// quality field.
        /// </summary>
        public string sPositionQuality = "";
        /// <summary>
        /// Starts at -1 and is set only by PJK and LLQ parsing. For LLQ it is compared with
        /// fMaxAcceptable_PositionQuality; for PJK and PJK_and_HDT it is compared with the fixed
        /// value 5.
        /// </summary>
        private float fPositionQuality = -1F;
        public float PositionQuality {
            get { 
                return fPositionQuality; 
            } 
        }

        public string sDate = "";
        public string sHorizontalDilution = "";
        /// <summary>
        /// Filled from GGA field 8. Set_bInsufficientAccuracys compares it with fMaxAcceptable_HDOP
        /// for the GGA-based formats.
        /// </summary>
        public float fHDOP = -1F;

        /// <summary>
        /// Parses the stored HDOP text and scales it by ten. For example, "2.5" gives "25". If the
        /// text cannot be converted, the exception is swallowed and "0" is returned.
        /// </summary>
        public string HorizontalDilutionMultipliedByTen {
            get {
                float fHorizontalDilutionMultipliedByTen = 0f;

                try {
                    fHorizontalDilutionMultipliedByTen = ZalriVia.ZalriVia_ConvertClass.ToSingle(sHorizontalDilution) * 10;
                } catch {}

                return fHorizontalDilutionMultipliedByTen.ToString();
            }
        }


        /// <summary>
        /// Raw GGA field 13, stored without conversion.
        /// </summary>
        private string sTimeInSecondsSinceLastDGPSUpdate = "";
        public string TimeInSecondsSinceLastDGPSUpdate {
            get { 
                return sTimeInSecondsSinceLastDGPSUpdate; 
            }
            set { 
                sTimeInSecondsSinceLastDGPSUpdate = value; 
            }
        }

        /// <summary>
        /// Raw GGA field 14, stored without conversion.
        /// </summary>
        private string stationIdNumber = "";
        public string StationIdNumber {
            get { 
                return stationIdNumber; 
            }
            set { 
                stationIdNumber = value; 
            }
        }
        
        /// <summary>
        /// Scratch value, rewritten by each checksum check. It is kept only until the comparison
        /// with the received checksum field.
        /// </summary>
        private string sCalculatedCheckSum;
        /// <summary>
        /// All three units come from GetMeasUnit, which returns Meters for any input.
        /// </summary>
        private MeasuringUnit measUnitX;
        private MeasuringUnit measUnitY;
        private MeasuringUnit measUnitZ;

        public string sLongitude = "";
        public string sLatitude = "";
        public string sAltitude = "";

        public string sReferenceGeodeticDatum = "";

        public string sPositionComputationIndicator = "";

        /// <summary>
        /// Shared split buffer. Each parser overwrites it, so after a combined format it holds the
        /// fields of the last sentence parsed.
        /// </summary>
        private string[] sNMEA_Array;
        /// <summary>
        /// What X and Y hold depends on the format. GGA sets only Z. GGA_Local takes X and Y from
        /// fields 4 and 2, PJK from fields 4 and 6, LLQ from fields 5 and 3, ORP from fields 14 and
        /// 15, and MP sets X, Y and Z from fields 8 to 10.
        /// </summary>
        public dVector3 vGPS_Position;
        public int iNumberOfSatellites;
        /// <summary>
        /// GGA field 11. It is added to the GGA altitude, or subtracted from it for the DataGrid
        /// brand.
        /// </summary>
        public float fHeightAboveVGS84;
        public double dLatitude;
        public double dLongitude;

        /// <summary>
        /// Standard sentences are split at commas and at the '*' before the checksum, so the
        /// checksum ends up as the last element.
        /// </summary>
        private char[] CharToSplitNMEA;
        /// <summary>
        /// NP and MP lines are split at commas and at '@', so their Selvatro checksum ends up as
        /// the last element.
        /// </summary>
        private char[] CharToSplitSelvaTroNMEA;

        /// <summary>
        /// Recomputed by Set_bInsufficientAccuracys at the end of every GetInfo call, including
        /// calls whose parse failed.
        /// </summary>
        private bool bInsufficientAccuracy;
        public bool InsufficientAccuracy {
            get {
                return bInsufficientAccuracy;
            }
        }

        /// <summary>
        /// Every parser maps its own quality code onto this shared enum. Set_bInsufficientAccuracys
        /// treats every value other than RealTimeKineMatic as insufficient.
        /// </summary>
        public FixQuality fixQuality;
        public ZalriVia.Enums.NMEAFormat NmeaFormat;
        public int iNumberOfSatellitesGPS;
        public int iNumberOfSatellitesGLONASS;
        /// <summary>
        /// The ORP raw codes start at -1 and are filled by Extract_ORP_Info. The two enum forms are
        /// kept in step through Set_ORPsolutionTypeFlagAnt1 and Set_ORPsolutionTypeFlagAnt2.
        /// </summary>
        private int iORPcontrolType = -1;
        private int iORPpositionFormat = -1;
        private int iORPsolutionTypeFlagAnt1 = -1;
        private EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.UNKNOWN;
        private EnumORPsolutionTypeFlag ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.UNKNOWN;
        private int iORPsolutionTypeFlagAnt2 = -1;
        private int iORPheightTypeAnt1 = -1;
        private int iORPheightTypeAnt2 = -1;
        /// <summary>
        /// The per-antenna ORP values below are written only by Extract_ORP_Info. The Ant2 values
        /// are written only in the ORP blocks for control types 2 and 3.
        /// </summary>
        public int iLatencyAnt1;
        public int iLatencyAnt2;
        public float fQualityNorthingAnt1;
        public float fQualityNorthingAnt2;
        public float fQualityEastingAnt1;
        public float fQualityEastingAnt2;
        public float fQualityHeightAnt1;
        public float fQualityHeightAnt2;
        public float fGDOPAnt1;
        public string sTimeOfPositionAnt2 = "";
        public string sDateAnt2 = "";
        public dVector3 vGPS_PositionAnt2;
        /// <summary>
        /// Private so callers go through GetDirectionTwoAntenna, which applies the NorthWest
        /// mirroring.
        /// </summary>
        private float fDirectionTwoAntenna;
        /// <summary>
        /// Comes from ORP field 33 or HRP field 7. Parse_HRP turns 0 or an unreadable value into
        /// NaN, and the ORP and HRP_and_GGA accuracy check counts NaN as acceptable.
        /// </summary>
        public float fQualityOrientation;

        public FixQuality fixQualityAnt1;
        public FixQuality fixQualityAnt2;

        public float fRollAngle;
        public float fPitchAngle;
        public float fQualityRollAngle;
        public float fQualityPitchAngle;
        public float fMagneticVariation;
        private int iHRPmodeIndicator;

        /// <summary>
        /// Both RMS values start at 10 and are replaced only by NP fields 16 and 17.
        /// </summary>
        public float fHorizontalPosRMSerror = 10f;
        public float fVerticalPosRMSerror = 10f;
        /// <summary>
        /// NP field 5. Its first character alone decides the fix quality in GetFixQualityNP.
        /// </summary>
        private string sComputationModeSelvaTroNP = "";
        /// <summary>
        /// Set by Parse_PJK when the field count and checksum pass. Parse_PJK reads fields only
        /// after this is true.
        /// </summary>
        private bool bStringLengthAndChecksum_PJK_is_OK;

        /// <summary>
        /// Reset to false at the start of each Extract_* method and set to true when a heading
        /// sentence checks out. For ORP and HRP_and_GGA, the accuracy check switches to heading
        /// quality when this is true.
        /// </summary>
        private bool bDualAntennaNMEAstringWithHeading;

        /// <summary>
        /// Cleared at the start of each Parse_* helper. Set whenever a single field read throws,
        /// which changes an OK result into OK_ButSomeEmptyElements.
        /// </summary>
        private bool bOneOrMoreEmptyElementsInNMEA;

        /// <summary>
        /// Public diagnostics for the NP and MP lines: the number of elements after the split and
        /// whether the checksum finally matched.
        /// </summary>
        public int iDEBUG_NPsplittedStringLength;
        public bool bDEBUG_NPchecksumOK;
        private bool bStringLengthAndChecksum_NP_is_OK;
        public int iDEBUG_MPsplittedStringLength;
        public bool bDEBUG_MPchecksumOK;
        private bool bStringLengthAndChecksum_MP_is_OK;
        
        /// <summary>
        /// The format is fixed for the life of the instance; GetInfo always dispatches on it. The
        /// two arrays of split characters are built once here and reused by every parse.
        /// </summary>
        public ExtractGPSInformationClass(ZalriVia.Enums.NMEAFormat nmeaFormatIncoming, GNSSInitializationParameters gpsInfoClassIncoming, TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming) {

            gpsInfoClass = gpsInfoClassIncoming;

            NmeaFormat = nmeaFormatIncoming;

            // Shows "-" until a PJK or LLQ sentence provides a real quality value.
            sPositionQuality = "-";

            CharToSplitNMEA = new char[2];
            CharToSplitNMEA[0] = ',';
            CharToSplitNMEA[1] = '*';

            CharToSplitSelvaTroNMEA = new char[2];
            CharToSplitSelvaTroNMEA[0] = ',';
            CharToSplitSelvaTroNMEA[1] = '@'; 
        }

        /// <summary>
        /// Result codes shared by all parsers. OK_ButSomeEmptyElements means the length and
        /// checksum passed but one or more field conversions threw and were skipped.
        /// </summary>
        [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ParseResultNMEA {
            OK, UnhandeledException, wrongstringLength, UnknownFormat, ChecksumError, OK_ButSomeEmptyElements
        };

        /// <summary>
        /// Entry point for one received chunk. Parses it with the method for NmeaFormat, then
        /// refreshes bInsufficientAccuracy, and returns the parse result unchanged.
        /// </summary>
        public ParseResultNMEA GetInfo(string sIncomingNmeaString) {

            // If NmeaFormat matches no case, no parser runs and this default is returned.
            ParseResultNMEA parseResult_NMEA_string = ParseResultNMEA.UnhandeledException;

            switch (NmeaFormat) {
                case ZalriVia.Enums.NMEAFormat.GGA:
                    parseResult_NMEA_string = Extract_GGA_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.LLQ:
                    parseResult_NMEA_string = Extract_LLQ_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.PJK:
                    parseResult_NMEA_string = Extract_PJK_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.PJK_and_HDT:
                    parseResult_NMEA_string = Extract_PJK_and_HDT_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.GGA_Local:
                    parseResult_NMEA_string = Extract_GGA_Local_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.ORP:
                    parseResult_NMEA_string = Extract_ORP_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.HRP_and_GGA:
                    parseResult_NMEA_string = Extract_HRP_and_GGA_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.HDT_and_GGA:
                    parseResult_NMEA_string = Extract_HDT_and_GGA_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.PTPSR_And_GGA:
                    parseResult_NMEA_string = Extract_PTPSR_And_GGA_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.NP_and_MP:
                    parseResult_NMEA_string = Extract_NP_and_MP_Info(sIncomingNmeaString);
                    break;
                case ZalriVia.Enums.NMEAFormat.HRP_and_LLQ:
                    parseResult_NMEA_string = Extract_HRP_and_LLQ_Info(sIncomingNmeaString);
                    break;
            }
            // Runs even after a failed parse, so the accuracy flag is then judged on field values
            // left over from earlier calls.
            Set_bInsufficientAccuracys(NmeaFormat);

            return parseResult_NMEA_string;
        }

        /// <summary>
        /// Strict GGA parser. Any field that fails to convert aborts the whole parse as
        /// UnhandeledException. The height lookup is the exception: it has its own inner try.
        /// </summary>
        private ParseResultNMEA Extract_GGA_Info(string sIncomingGGAString) {

            sIncomingGGAString = UsefulStringMethods.GetTextBeforeNewLine(sIncomingGGAString);

            sNMEA_Array = sIncomingGGAString.Split(CharToSplitNMEA);

            bDualAntennaNMEAstringWithHeading = false;

            try {

                // A full GGA sentence splits into 16 elements: header, time, latitude, N/S,
                // longitude, E/W, quality, satellites, HDOP, altitude, unit, separation, unit,
                // age, station and checksum.
                if (sNMEA_Array.Length == 16) {

                    sCalculatedCheckSum = getChecksum(sIncomingGGAString);

                    // Only the first characters of the last element are compared, so a trailing
                    // "\r" or other text after the two checksum digits is ignored. A last element
                    // shorter than the checksum makes Substring throw, which ends in
                    // UnhandeledException.
                    if (sCalculatedCheckSum == sNMEA_Array[15].Substring(0, sCalculatedCheckSum.Length)) {

                        sUTCtimeOfPosition = sNMEA_Array[1];

                        sLatitude = sNMEA_Array[2];										//LATITUDE
                        // The value is converted by rad_deegreminutesdecimal and negated for the
                        // southern hemisphere. Any letter other than "S" keeps it positive.
                        if (sNMEA_Array[3].ToUpper() == "S")				//Breddegrad
                            dLatitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLatitude));			//Breddegrad
                        else
                            dLatitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLatitude));							//Breddegrad

                        sLongitude = sNMEA_Array[4];										//LONGITUDE
                        // As with latitude, "W" makes the longitude negative; any other text keeps
                        // it positive.
                        if (sNMEA_Array[5].ToUpper() == "W")				//Længdegrad
                            dLongitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLongitude));		//Længdegrad 
                        else
                            dLongitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLongitude));						//Længdegrad

                        // GGA quality codes go through GetFixQualityGGA. For example, a 4 becomes
                        // RealTimeKineMatic.
                        fixQuality = GetFixQualityGGA(Con_W_tryca_ret0.ToInt32(sNMEA_Array[6]));

                        iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
                        sHorizontalDilution = sNMEA_Array[8];
                        fHDOP = Con_W_tryca_ret0.ToSingle(sHorizontalDilution);
                        // Only Z of vGPS_Position is set in this path. X and Y keep their previous
                        // values, and the horizontal position is in dLatitude and dLongitude.
                        vGPS_Position.Z = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);

                        // The inner try means a bad separation field leaves Z at the bare altitude
                        // and dEllipsoidalHeight unchanged, without failing the sentence.
                        try {

                            fHeightAboveVGS84 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                            // For example, altitude 50.0 and separation 40.0 give 90.0; with the
                            // DataGrid brand they give 10.0 instead.
                            if (gpsInfoClass.positionSystemStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.DataGrid) {
                                vGPS_Position.Z -= fHeightAboveVGS84;
                            } else {
                                vGPS_Position.Z += fHeightAboveVGS84;
                            }

                            dEllipsoidalHeight = vGPS_Position.Z;
                            
                        } catch { }

                        sTimeInSecondsSinceLastDGPSUpdate = sNMEA_Array[13];
                        StationIdNumber = sNMEA_Array[14];
                        

                        return ParseResultNMEA.OK;

                    } else {
                        // A checksum mismatch is also reported as wrongstringLength in this
                        // method.
                        return ParseResultNMEA.wrongstringLength;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }


        /// <summary>
        /// GGA variant whose position fields hold local coordinates instead of degrees. There is no
        /// hemisphere sign handling, and the result is copied into the raw position fields.
        /// </summary>
        private ParseResultNMEA Extract_GGA_Local_Info(string sIncomingGGAString) {

            sNMEA_Array = sIncomingGGAString.Split(CharToSplitNMEA);

            bDualAntennaNMEAstringWithHeading = false;

            try {

                if (sNMEA_Array.Length == 16) {

                    sCalculatedCheckSum = getChecksum(sIncomingGGAString);

                    if (sCalculatedCheckSum == sNMEA_Array[15].Substring(0, sCalculatedCheckSum.Length)) {

                        sUTCtimeOfPosition = sNMEA_Array[1];

                        // Field 2 goes to Y and field 4 to X, both as plain numbers; the N/S and
                        // E/W fields are not read.
                        vGPS_Position.Y = Con_W_tryca_ret0.ToSingle(sNMEA_Array[2]);
                        vGPS_Position.X = Con_W_tryca_ret0.ToSingle(sNMEA_Array[4]);

                        fixQuality = GetFixQualityGGA(Con_W_tryca_ret0.ToInt32(sNMEA_Array[6]));

                        iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
                        sHorizontalDilution = sNMEA_Array[8];
                        fHDOP = Con_W_tryca_ret0.ToSingle(sHorizontalDilution);
                        vGPS_Position.Z = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);            //Højde over geoid. I meter!
                        // The configured offset is added before the separation. For example,
                        // altitude 12.0, offset 0.5 and separation 40.0 give 52.5 for a brand
                        // other than DataGrid.
                        vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                        try {
                            fHeightAboveVGS84 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                            if (gpsInfoClass.positionSystemStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.DataGrid) {
                                vGPS_Position.Z -= fHeightAboveVGS84;
                            } else {
                                vGPS_Position.Z += fHeightAboveVGS84;
                            }

                            dEllipsoidalHeight = vGPS_Position.Z;

                        } catch {}

                        sTimeInSecondsSinceLastDGPSUpdate = sNMEA_Array[13];
                        StationIdNumber = sNMEA_Array[14];

                        // Copies the new position into dRawGPSPos. Extract_GGA_Info does not call
                        // this method.
                        SetRawDGPSPos();

                        return ParseResultNMEA.OK;

                    } else {
                        return ParseResultNMEA.wrongstringLength;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception ex) {
                ex.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Copies both antennas' positions component by component into the raw fields. The second
        /// antenna's values are whatever vGPS_PositionAnt2 last held; only ORP parsing sets them.
        /// </summary>
        private void SetRawDGPSPos() {
            dRawGPSPos.X = vGPS_Position.X;
            dRawGPSPos.Y=vGPS_Position.Y;
            dRawGPSPos.Z=vGPS_Position.Z;

            dRawGPSPosAnt2.X = vGPS_PositionAnt2.X;
            dRawGPSPosAnt2.Y = vGPS_PositionAnt2.Y;
            dRawGPSPosAnt2.Z = vGPS_PositionAnt2.Z;
        }

        /// <summary>
        /// Strict PJK parser. It needs exactly 14 elements with the checksum in element 13. A
        /// mismatch is reported as wrongstringLength.
        /// </summary>
        private ParseResultNMEA Extract_PJK_Info(string sIncomingPJKString) {

            sNMEA_Array = sIncomingPJKString.Split(CharToSplitNMEA);

            bDualAntennaNMEAstringWithHeading = false;

            try {
                if (sNMEA_Array.Length == 14) {
                    sCalculatedCheckSum = getChecksum(sIncomingPJKString);

                    if (sCalculatedCheckSum == sNMEA_Array[13].Substring(0, sCalculatedCheckSum.Length)) {
                        sUTCtimeOfPosition = sNMEA_Array[2];
                        sDate = sNMEA_Array[3];

                        // X comes from field 4 and Y from field 6. Fields 5 and 7 are not read.
                        vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[4]);
                        // The unit read from field 12 is applied to all three axes.
                        measUnitX = GetMeasUnit(sNMEA_Array[12]);
                        vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[6]);
                        measUnitZ = measUnitX;

                        fixQuality = GetFixQualityPJK(Con_W_tryca_ret0.ToInt32(sNMEA_Array[8]));

                        iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[9]);

                        sPositionQuality = sNMEA_Array[10];
                        fPositionQuality = Con_W_tryca_ret0.ToSingle(sPositionQuality);

                        // Field 11 may carry an "EHT" or "GHT" marker, which is removed before
                        // conversion. For example, "123.456EHT" becomes 123.456.
                        vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[11].Replace("EHT", "").Replace("GHT", ""));								//Ellipsoidale højde

                        // The configured height offset is added after the conversion.
                        vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                        measUnitY = measUnitX;

                        SetRawDGPSPos();

                        return ParseResultNMEA.OK;

                    } else {
                        return ParseResultNMEA.wrongstringLength;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        #region PJK_and_HDT

        /// <summary>
        /// Handles a PJK and an HDT sentence that arrive together in either order. Each is checked
        /// on its own, and the two results are merged into one code.
        /// </summary>
        private ParseResultNMEA Extract_PJK_and_HDT_Info(string sIncomingNMEAString) {

            try {

                // Line breaks and spaces are removed first, so the pieces split at '$' carry no
                // trailing whitespace into the field split or the checksum field.
                sIncomingNMEAString = sIncomingNMEAString.Replace("\r", "").Replace("\n", "").Replace(" ", "");

                string sPJK_string = "";
                string sHDT_string = "";

                // Element 0 is any text before the first '$'. The two sentences are elements 1 and
                // 2, and the '$' is put back so getChecksum finds its start. Text after a third
                // '$' is ignored.
                string[] NMEA_Array = sIncomingNMEAString.Split(new char[] { '$' });

                if (NMEA_Array.Length >= 3) {
                    sPJK_string = "$" + NMEA_Array[1];
                    sHDT_string = "$" + NMEA_Array[2];
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
                
                bDualAntennaNMEAstringWithHeading = false;
                
                ParseResultNMEA ParseResult_PJK = ParseResultNMEA.OK;
                ParseResultNMEA ParseResult_HDT = ParseResultNMEA.OK;

                sNMEA_Array = sPJK_string.Split(CharToSplitNMEA);
                // Element 1 of the comma split is the field after the talker, and "PJK" is
                // expected there. If element 0 instead starts with "$GPHDT", the two sentences are
                // handled in reverse order.
                if (UsefulStringMethods.StringStartsWith(sNMEA_Array[1], "PJK")) {
                    ParseResult_PJK = Parse_PJK(sPJK_string);
                    if (sHDT_string.StartsWith(",")) {
                        sHDT_string = sHDT_string.Remove(0, 1);
                    }
                    // Parse_HDT already sets bDualAntennaNMEAstringWithHeading when its checksum
                    // matches, so the flag can be true here even when the PJK result is not OK.
                    ParseResult_HDT = Parse_HDT(sHDT_string);

                    // If both results are equal, that result is returned. If one is OK and the
                    // other OK_ButSomeEmptyElements, the result is OK_ButSomeEmptyElements.
                    // Otherwise the failure of the other sentence is returned. For example, PJK OK
                    // and HDT ChecksumError give ChecksumError. Two different failures give
                    // UnhandeledException.
                    if (ParseResult_PJK == ParseResult_HDT) {
                        if (ParseResult_PJK == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_PJK;
                    } else {
                        if (ParseResult_PJK == ParseResultNMEA.OK_ButSomeEmptyElements && ParseResult_HDT == ParseResultNMEA.OK ||
                                ParseResult_PJK == ParseResultNMEA.OK && ParseResult_HDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            if (ParseResult_PJK == ParseResultNMEA.OK_ButSomeEmptyElements ||
                                    ParseResult_PJK == ParseResultNMEA.OK) {
                                return ParseResult_HDT;
                            } else {
                                if (ParseResult_HDT == ParseResultNMEA.OK_ButSomeEmptyElements ||
                                        ParseResult_HDT == ParseResultNMEA.OK) {
                                    return ParseResult_PJK;
                                } else {
                                    return ParseResultNMEA.UnhandeledException;
                                }
                            }
                        }
                    }

                } else if (UsefulStringMethods.StringStartsWith(sNMEA_Array[0], "$GPHDT")) {
                    // Reverse order: the first piece is HDT and the second PJK. The same merge
                    // rules follow.
                    ParseResult_HDT = Parse_HDT(sPJK_string);
                    if (sHDT_string.StartsWith(",")) {
                        sHDT_string = sHDT_string.Remove(0, 1);
                    }
                    ParseResult_PJK = Parse_PJK(sHDT_string);

                    if (ParseResult_PJK == ParseResult_HDT) {
                        if (ParseResult_PJK == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_PJK;
                    } else {
                        if (ParseResult_PJK == ParseResultNMEA.OK_ButSomeEmptyElements && ParseResult_HDT == ParseResultNMEA.OK ||
                                ParseResult_PJK == ParseResultNMEA.OK && ParseResult_HDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            if (ParseResult_PJK == ParseResultNMEA.OK_ButSomeEmptyElements ||
                                    ParseResult_PJK == ParseResultNMEA.OK) {
                                return ParseResult_HDT;
                            } else {
                                if (ParseResult_HDT == ParseResultNMEA.OK_ButSomeEmptyElements ||
                                        ParseResult_HDT == ParseResultNMEA.OK) {
                                    return ParseResult_PJK;
                                } else {
                                    return ParseResultNMEA.UnhandeledException;
                                }
                            }
                        }
                    }

                } else {
                    // Neither piece order was recognised, so nothing has been parsed.
                    return ParseResultNMEA.UnknownFormat;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// PJK parser used by the combined format. It accepts 14 to 18 elements and takes the
        /// checksum from the last one. The fields are mapped exactly as in Extract_PJK_Info, and
        /// any field that fails still aborts the parse.
        /// </summary>
        private ParseResultNMEA Parse_PJK(string sIncomingNMEAString) {
            bOneOrMoreEmptyElementsInNMEA = false;

            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);

                bStringLengthAndChecksum_PJK_is_OK = false;

                if (sNMEA_Array.Length >= 14 && sNMEA_Array.Length <= 18) {
                    sCalculatedCheckSum = getChecksum(sIncomingNMEAString);

                    if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                        bStringLengthAndChecksum_PJK_is_OK = true;
                    } else {
                        // Unlike Extract_PJK_Info, a mismatch is reported here as ChecksumError.
                        return ParseResultNMEA.ChecksumError;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }

                if (bStringLengthAndChecksum_PJK_is_OK) {
                    sUTCtimeOfPosition = sNMEA_Array[2];
                    sDate = sNMEA_Array[3];

                    vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[4]);
                    measUnitX = GetMeasUnit(sNMEA_Array[12]);
                    vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[6]);
                    measUnitZ = measUnitX;

                    fixQuality = GetFixQualityPJK(Con_W_tryca_ret0.ToInt32(sNMEA_Array[8]));

                    iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[9]);

                    sPositionQuality = sNMEA_Array[10];
                    fPositionQuality = Con_W_tryca_ret0.ToSingle(sPositionQuality);

                    vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[11].Replace("EHT", "").Replace("GHT", ""));								//Ellipsoidale højde

                    vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                    measUnitY = measUnitX;

                    SetRawDGPSPos();

                    return ParseResultNMEA.OK;
                } else {
                    return ParseResultNMEA.wrongstringLength;
                }

            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Reads the true-heading field of an HDT sentence into fDirectionTwoAntenna and sets
        /// HeadingStatus from it.
        /// </summary>
        private ParseResultNMEA Parse_HDT(string sIncomingNMEAString) {
            bOneOrMoreEmptyElementsInNMEA = false;
            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);

                // A line with three or fewer elements, or one that IsHDT rejects, returns OK
                // without touching the heading or the status.
                if (sNMEA_Array.Length > 3 && UsefulGPSMethods.IsHDT(sNMEA_Array[0])) {
                    sCalculatedCheckSum = getChecksum(sIncomingNMEAString);

                    if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {

                        // This is set as soon as the checksum matches, before the heading field
                        // has been checked.
                        bDualAntennaNMEAstringWithHeading = true;

                        try {
                            // Convert.ToSingle reads the text with the current culture's number
                            // format. An empty field is caught before the call, so it becomes
                            // Invalid with heading 0 rather than an exception.
                            sNMEA_Array[1] = UsefulStringMethods.ReplaceDotWithCommaIfNecessary(sNMEA_Array[1]);

                            if (sNMEA_Array[1] != "") {
                                HeadingStatus = HeadingStatusEnum.OK;
                                fDirectionTwoAntenna = Convert.ToSingle(sNMEA_Array[1]);
                            } else {
                                HeadingStatus = HeadingStatusEnum.Invalid;
                                fDirectionTwoAntenna = 0f;
                            }
                        } catch {
                            HeadingStatus = HeadingStatusEnum.Invalid;
                            fDirectionTwoAntenna = 0f;
                        }
                        // Whatever the heading value, HDT marks it as clockwise with the nose
                        // turning right.
                        fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;

                        return ParseResultNMEA.OK;
                    } else {
                        return ParseResultNMEA.ChecksumError;
                    }
                } else {
                    // Not an HDT line, so nothing was read and no error is reported.
                    return ParseResultNMEA.OK;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }
        #endregion

        /// <summary>
        /// LLQ parser. It needs exactly 13 elements with the checksum in element 12. Each field is
        /// read in its own try, so one bad field is recorded and the remaining fields are still
        /// read.
        /// </summary>
        private ParseResultNMEA Extract_LLQ_Info(string sIncomingLLQString) {

            sNMEA_Array = sIncomingLLQString.Split(CharToSplitNMEA);

            bDualAntennaNMEAstringWithHeading = false;

            try {
                if (sNMEA_Array.Length == 13) {
                    sCalculatedCheckSum = getChecksum(sIncomingLLQString);

                    if (sCalculatedCheckSum == sNMEA_Array[12].Substring(0, sCalculatedCheckSum.Length)) {
                        try {
                            sUTCtimeOfPosition = sNMEA_Array[1];
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            sDate = sNMEA_Array[2];
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            // LLQ stores field 5 in X and field 3 in Y, with their units from
                            // fields 4 and 6.
                            vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[5]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            measUnitX = GetMeasUnit(sNMEA_Array[4]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[3]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            measUnitZ = GetMeasUnit(sNMEA_Array[6]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            // The LLQ code 3 maps to RealTimeKineMatic; see GetFixQualityLLQ.
                            fixQuality = GetFixQualityLLQ(Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]));
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }


                        try {
                            iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[8]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }


                        try {
                            sPositionQuality = sNMEA_Array[9];
                            fPositionQuality = Con_W_tryca_ret0.ToSingle(sPositionQuality);


                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }


                        try {
                            // Height comes from field 10 plus the configured offset. If the
                            // conversion throws, the offset is not added and Z keeps its previous
                            // value.
                            vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[10]);

                            vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }


                        try {
                            measUnitY = GetMeasUnit(sNMEA_Array[11]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }
                        // The raw copy is made even when some fields failed, so it may mix new and
                        // old values.
                        SetRawDGPSPos();

                        if (bOneOrMoreEmptyElementsInNMEA) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.OK;
                        }

                    } else {
                        // A checksum mismatch is reported as wrongstringLength in this method.
                        return ParseResultNMEA.wrongstringLength;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Turns the raw ORP solution code for antenna 1 into the enum. Codes 4 to 252, and any
        /// negative code, give UNKNOWN.
        /// </summary>
        private void Set_ORPsolutionTypeFlagAnt1(int iSolutionTypeFlagAnt1) {
            switch (iSolutionTypeFlagAnt1) {
                case 0:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.ComputedPosNotAvailable_0;
                    break;
                case 1:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.DiffCodePos_1;
                    break;
                case 2:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.DiffPhasePos_2;
                    break;
                case 3:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.NondiffPos_3;
                    break;
                case 253:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.PredDiffCodePos_253;
                    break;
                case 254:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.PredDiffPhasePos_254;
                    break;
                case 255:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.PredNondiffPos_255;
                    break;
                default:
                    ORPsolutionTypeFlagAnt1 = EnumORPsolutionTypeFlag.UNKNOWN;
                    break;
            }
        }

        /// <summary>
        /// Same mapping as for antenna 1, stored in the antenna 2 field.
        /// </summary>
        private void Set_ORPsolutionTypeFlagAnt2(int iSolutionTypeFlagAnt2) {
            switch (iSolutionTypeFlagAnt2) {
                case 0:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.ComputedPosNotAvailable_0;
                    break;
                case 1:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.DiffCodePos_1;
                    break;
                case 2:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.DiffPhasePos_2;
                    break;
                case 3:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.NondiffPos_3;
                    break;
                case 253:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.PredDiffCodePos_253;
                    break;
                case 254:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.PredDiffPhasePos_254;
                    break;
                case 255:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.PredNondiffPos_255;
                    break;
                default:
                    ORPsolutionTypeFlagAnt2 = EnumORPsolutionTypeFlag.UNKNOWN;
                    break;
            }
        }

        /// <summary>
        /// Read-only access to the ORP solution flags. They stay UNKNOWN until an ORP sentence with
        /// five or more elements has been parsed.
        /// </summary>
        public EnumORPsolutionTypeFlag ORPsolTypeFlagAnt1() {
            return ORPsolutionTypeFlagAnt1;
        }

        public EnumORPsolutionTypeFlag ORPsolTypeFlagAnt2() {
            return ORPsolutionTypeFlagAnt2;
        }

        /// <summary>
        /// ORP parser. The controller type (field 2), position format (field 3) and antenna 1
        /// solution code (field 4) decide which layout is expected. A sentence is accepted only
        /// when its element count and checksum match that layout. Any other combination, count or
        /// checksum result returns UnknownFormat.
        /// </summary>
        private ParseResultNMEA Extract_ORP_Info(string sIncomingORPString) {

            sNMEA_Array = sIncomingORPString.Split(CharToSplitNMEA);

            bDualAntennaNMEAstringWithHeading = false;

            try {
                // The checksum is computed before the length check. Each block then compares it
                // with its own last element.
                sCalculatedCheckSum = getChecksum(sIncomingORPString);

                // More than five elements guarantees that fields 2 to 4 exist before they are
                // read.
                if (sNMEA_Array.Length > 5) {
                    iORPcontrolType = Con_W_tryca_ret0.ToInt32(sNMEA_Array[2]);
                    iORPpositionFormat = Con_W_tryca_ret0.ToInt32(sNMEA_Array[3]);
                    iORPsolutionTypeFlagAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[4]);
                    Set_ORPsolutionTypeFlagAnt1(iORPsolutionTypeFlagAnt1);

                    // Antenna 1's flag and fix quality are stored before the layout is checked, so
                    // they change even for a sentence that ends as UnknownFormat.
                    fixQualityAnt1 = GetFixQualityORP(iORPsolutionTypeFlagAnt1);

                    //CONTROLLER TYPE = FULL ECLIPSE MODULES, DUAL ANTENNA, POSITION FORMAT = ELLIPSOIDAL HEIGHT
                    if (iORPcontrolType == 3 && iORPpositionFormat == 1) {
                        // Dual-antenna layout for the non-predicted codes 1 to 3: 35 elements,
                        // checksum in element 34, heading in field 32 and its quality in field 33.
                        // Fields 29 to 31 are not read.
                        if( iORPsolutionTypeFlagAnt1 == 1 ||
                            iORPsolutionTypeFlagAnt1 == 2 ||
                            iORPsolutionTypeFlagAnt1 == 3) {
                            if (sNMEA_Array.Length == 35 && sCalculatedCheckSum == sNMEA_Array[34].Substring(0, sCalculatedCheckSum.Length)) {
                                bDualAntennaNMEAstringWithHeading = true;

                                sUTCtimeOfPosition = sNMEA_Array[5];

                                sDate = sNMEA_Array[6];

                                iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);

                                fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
                                fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
                                fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);

                                fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                                iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);
                                iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
                                iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;

                                vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
                                vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);

                                vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
                                vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                                iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);

                                iORPsolutionTypeFlagAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[18]);
                                Set_ORPsolutionTypeFlagAnt2(iORPsolutionTypeFlagAnt2);
                                fixQualityAnt2 = GetFixQualityORP(iORPsolutionTypeFlagAnt2);

                                sTimeOfPositionAnt2 = sNMEA_Array[19];
                                sDateAnt2 = sNMEA_Array[20];
                                iLatencyAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[21]);
                                fQualityNorthingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[22]);
                                fQualityEastingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[23]);
                                fQualityHeightAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[24]);

                                vGPS_PositionAnt2.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[25]);
                                vGPS_PositionAnt2.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[26]);
                                vGPS_PositionAnt2.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[27]);

                                iORPheightTypeAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[28]);

                                fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[32]);
                                fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;

                                fQualityOrientation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[33]);

                                // The combined fix follows the weaker antenna code; see
                                // GetFixQualityORP_DualAntenna.
                                fixQuality = GetFixQualityORP_DualAntenna(iORPsolutionTypeFlagAnt1, iORPsolutionTypeFlagAnt2);

                                SetRawDGPSPos();

                                return ParseResultNMEA.OK;
                            }
                        }
                    }
                    //CONTROLLER TYPE = FULL ECLIPSE MODULES, DUAL ANTENNA, POSITION FORMAT = ELLIPSOIDAL HEIGHT
                    if (iORPcontrolType == 3 && iORPpositionFormat == 1) {
                        // The same layout and field mapping as the block above, for the predicted
                        // codes 253 to 255.
                        if( iORPsolutionTypeFlagAnt1 == 253 ||
                                iORPsolutionTypeFlagAnt1 == 254 ||
                                iORPsolutionTypeFlagAnt1 == 255) {
                            if (sNMEA_Array.Length == 35 && sCalculatedCheckSum == sNMEA_Array[34].Substring(0, sCalculatedCheckSum.Length)) {
                                bDualAntennaNMEAstringWithHeading = true;

                                sUTCtimeOfPosition = sNMEA_Array[5];

                                sDate = sNMEA_Array[6];

                                iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);

                                fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
                                fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
                                fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);

                                fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                                iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);
                                iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
                                iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;

                                vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
                                vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);

                                vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
                                vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                                iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);

                                iORPsolutionTypeFlagAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[18]);
                                Set_ORPsolutionTypeFlagAnt2(iORPsolutionTypeFlagAnt2);
                                fixQualityAnt2 = GetFixQualityORP(iORPsolutionTypeFlagAnt2);

                                sTimeOfPositionAnt2 = sNMEA_Array[19];
                                sDateAnt2 = sNMEA_Array[20];
                                iLatencyAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[21]);
                                fQualityNorthingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[22]);
                                fQualityEastingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[23]);
                                fQualityHeightAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[24]);

                                vGPS_PositionAnt2.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[25]);
                                vGPS_PositionAnt2.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[26]);
                                vGPS_PositionAnt2.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[27]);

                                iORPheightTypeAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[28]);

                                fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[32]);
                                fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;

                                fQualityOrientation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[33]);

                                fixQuality = GetFixQualityORP_DualAntenna(iORPsolutionTypeFlagAnt1, iORPsolutionTypeFlagAnt2);

                                SetRawDGPSPos();

                                return ParseResultNMEA.OK;
                            }
                        }
                    }
                    //CONTROLLER TYPE = FULL ECLIPSE MODULES, SINGLE ANTENNA WITH ENTRY FOR SECOND ANTENNA, POSITION FORMAT = ELLIPSOIDAL HEIGHT
                    if (iORPcontrolType == 2 && iORPpositionFormat == 1) {
                        if( iORPsolutionTypeFlagAnt1 == 1 ||
                            iORPsolutionTypeFlagAnt1 == 2 ||
                            iORPsolutionTypeFlagAnt1 == 3) {
                            if (sNMEA_Array.Length == 30 && sCalculatedCheckSum == sNMEA_Array[29].Substring(0, sCalculatedCheckSum.Length)) {
                                sUTCtimeOfPosition = sNMEA_Array[5];

                                sDate = sNMEA_Array[6];

                                iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);

                                fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
                                fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
                                fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);

                                fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                                iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);
                                iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
                                iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;

                                vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
                                vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);

                                vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
                                vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                                iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);

                                iORPsolutionTypeFlagAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[18]);
                                Set_ORPsolutionTypeFlagAnt2(iORPsolutionTypeFlagAnt2);
                                fixQualityAnt2 = GetFixQualityORP(iORPsolutionTypeFlagAnt2);

                                sTimeOfPositionAnt2 = sNMEA_Array[19];
                                sDateAnt2 = sNMEA_Array[20];
                                iLatencyAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[21]);
                                fQualityNorthingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[22]);
                                fQualityEastingAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[23]);
                                fQualityHeightAnt2 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[24]);

                                vGPS_PositionAnt2.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[25]);
                                vGPS_PositionAnt2.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[26]);
                                vGPS_PositionAnt2.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[27]);

                                iORPheightTypeAnt2 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[28]);

                                fixQuality = GetFixQualityORP_DualAntenna(iORPsolutionTypeFlagAnt1, iORPsolutionTypeFlagAnt2);

                                SetRawDGPSPos();

                                return ParseResultNMEA.OK;
                            }
                        }
                    }
                    //CONTROLLER TYPE = FULL ECLIPSE MODULES, SINGLE ANTENNA, POSITION FORMAT = ELLIPSOIDAL HEIGHT
                    if (iORPcontrolType == 1 && iORPpositionFormat == 1) {
                        // Codes 1 to 3 only. This layout has 19 elements with the checksum in
                        // element 18, and only antenna 1 is read. The fix comes from antenna 1
                        // alone through GetFixQualityORP.
                        if (iORPsolutionTypeFlagAnt1 >= 1 && iORPsolutionTypeFlagAnt1 < 4) {
                            if (sNMEA_Array.Length == 19 && sCalculatedCheckSum == sNMEA_Array[18].Substring(0, sCalculatedCheckSum.Length)) {
                                sUTCtimeOfPosition = sNMEA_Array[5];

                                sDate = sNMEA_Array[6];

                                iLatencyAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);

                                fQualityNorthingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
                                fQualityEastingAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
                                fQualityHeightAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[10]);

                                fGDOPAnt1 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                                iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[12]);
                                iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(sNMEA_Array[13]);
                                iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;

                                vGPS_Position.X = Con_W_tryca_ret0.ToDouble(sNMEA_Array[14]);
                                vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(sNMEA_Array[15]);

                                vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(sNMEA_Array[16]);
                                vGPS_Position.Z += gpsInfoClass.fHeightAdjustedDataGrid;

                                iORPheightTypeAnt1 = Con_W_tryca_ret0.ToInt32(sNMEA_Array[17]);

                                fixQuality = GetFixQualityORP(iORPsolutionTypeFlagAnt1);

                                SetRawDGPSPos();

                                return ParseResultNMEA.OK;
                            }
                        }
                    }

                } else {
                    return ParseResultNMEA.UnknownFormat;
                }

                // Reached when no block matched, including when a layout matched but its count or
                // checksum did not.
                return ParseResultNMEA.UnknownFormat;

            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }


        /// <summary>
        /// HRP parser. It needs exactly 15 elements with the checksum in element 14. It reads
        /// heading, roll, pitch, their qualities, mode and magnetic variation, each in its own try.
        /// </summary>
        private ParseResultNMEA Parse_HRP(string sIncomingNMEAString) {
            bOneOrMoreEmptyElementsInNMEA = false;

            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);
                if (sNMEA_Array.Length == 15) {
                    sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
                    if (sCalculatedCheckSum == sNMEA_Array[14].Substring(0, sCalculatedCheckSum.Length)) {
                        // Set once the checksum matches. Field conversion errors later on do not
                        // clear it.
                        bDualAntennaNMEAstringWithHeading = true;

                        try {
                            sUTCtimeOfPosition = sNMEA_Array[2];

                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            sDate = sNMEA_Array[3];
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[4]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }
                        try {
                            fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fRollAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[5]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fPitchAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[6]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fQualityOrientation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[7]);
                            // An orientation quality of 0 is stored as NaN, the same as an
                            // unreadable value. The ORP and HRP_and_GGA accuracy check counts NaN
                            // as acceptable.
                            if (fQualityOrientation == 0) {
                                fQualityOrientation = Single.NaN;
                            }
                        } catch {
                            fQualityOrientation = Single.NaN;
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fQualityRollAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[8]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fQualityPitchAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            iHRPmodeIndicator = Con_W_tryca_ret0.ToInt32(sNMEA_Array[11]);
                            // Only mode indicators 1 and 2 count as a valid heading. Field 10 is
                            // not read.
                            if (iHRPmodeIndicator == 1 || iHRPmodeIndicator == 2) {
                                headingStatus = HeadingStatusEnum.OK;
                            } else {
                                headingStatus = HeadingStatusEnum.Invalid;
                            }
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fMagneticVariation = Con_W_tryca_ret0.ToSingle(sNMEA_Array[12]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        if (bOneOrMoreEmptyElementsInNMEA) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.OK;
                        }

                    } else {
                        return ParseResultNMEA.ChecksumError;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }


            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// PTPSR parser. It needs exactly 10 elements with the checksum in element 9. It reads
        /// date, heading, pitch and heading RMS, and derives HeadingStatus from them.
        /// </summary>
        private ParseResultNMEA Parse_PTPSR(string sIncomingNMEAString) {
            bOneOrMoreEmptyElementsInNMEA = false;

            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);

                if (sNMEA_Array.Length == 10) {
                    sCalculatedCheckSum = getChecksum(sIncomingNMEAString);
                    if (sCalculatedCheckSum == sNMEA_Array[9].Substring(0, sCalculatedCheckSum.Length)) {
                        bDualAntennaNMEAstringWithHeading = true;
                        sDate = sNMEA_Array[3];

                        // An empty heading field means no heading, so it is stored as 0 and marked
                        // Invalid.
                        if (sNMEA_Array[4] == string.Empty) {
                            fDirectionTwoAntenna = 0f;
                            HeadingStatus = HeadingStatusEnum.Invalid;
                        } else {
                            fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[4]);
                            HeadingStatus = HeadingStatusEnum.OK;
                        }

                        if (sNMEA_Array[5] != string.Empty) {
                            fPitchAngle = Con_W_tryca_ret0.ToSingle(sNMEA_Array[5]);
                        }
                        // When an RMS value is present it decides the status, overriding the
                        // status just set from field 4. For example, with antennas 2 apart the
                        // limit is 0.3, so an RMS of 0.2 stays OK and 0.4 becomes Invalid. When
                        // field 7 is empty, the status comes from field 4 alone.
                        if (sNMEA_Array[7] != string.Empty) {
                            fHeadingRMS = Con_W_tryca_ret0.ToSingle(sNMEA_Array[7]);
                            if (fHeadingRMS < fHeadingRMSThresholdSelvatro / gpsInfoClass.DistanceBetweenAntennas && sNMEA_Array[4] != string.Empty) {
                                headingStatus = HeadingStatusEnum.OK;
                            } else {
                                headingStatus = HeadingStatusEnum.Invalid;
                            }
                        }

                        sHeadingRMS = sNMEA_Array[7];

                        return ParseResultNMEA.OK;
                    } else {
                        return ParseResultNMEA.ChecksumError;
                    }
                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }


        /// <summary>
        /// Tolerant GGA parser used by the combined formats. The field layout is the same as in
        /// Extract_GGA_Info, but each field is read in its own try, so one bad field gives
        /// OK_ButSomeEmptyElements instead of aborting.
        /// </summary>
        private ParseResultNMEA Parse_GGA(string sIncomingNMEAString) {

            bOneOrMoreEmptyElementsInNMEA = false;

            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitNMEA);

                if (sNMEA_Array.Length == 16) {
                    sCalculatedCheckSum = getChecksum(sIncomingNMEAString);

                    if (sCalculatedCheckSum == sNMEA_Array[15].Substring(0, sCalculatedCheckSum.Length)) {

                        try {
                            sUTCtimeOfPosition = sNMEA_Array[1];

                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            sLatitude = sNMEA_Array[2];
                            if (sNMEA_Array[3].ToUpper() == "S") {
                                dLatitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLatitude));
                            } else {
                                dLatitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLatitude));
                            }
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            sLongitude = sNMEA_Array[4];
                            if (sNMEA_Array[5].ToUpper() == "W") {
                                dLongitude = -ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLongitude));
                            } else {
                                dLongitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLongitude));
                            }
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fixQuality = GetFixQualityGGA(Con_W_tryca_ret0.ToInt32(sNMEA_Array[6]));
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            iNumberOfSatellites = Con_W_tryca_ret0.ToInt32(sNMEA_Array[7]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }
                        try {
                            sHorizontalDilution = sNMEA_Array[8];
                            fHDOP = Con_W_tryca_ret0.ToSingle(sHorizontalDilution);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            // The altitude is stored before the separation is applied. If the
                            // separation read fails, Z stays the bare altitude.
                            vGPS_Position.Z = Con_W_tryca_ret0.ToSingle(sNMEA_Array[9]);
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            fHeightAboveVGS84 = Con_W_tryca_ret0.ToSingle(sNMEA_Array[11]);

                            if (gpsInfoClass.positionSystemStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.DataGrid) {
                                vGPS_Position.Z -= fHeightAboveVGS84;
                            } else {
                                vGPS_Position.Z += fHeightAboveVGS84;
                            }

                            dEllipsoidalHeight = vGPS_Position.Z;

                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            sTimeInSecondsSinceLastDGPSUpdate = sNMEA_Array[13];
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        try {
                            StationIdNumber = sNMEA_Array[14];
                        } catch {
                            bOneOrMoreEmptyElementsInNMEA = true;
                        }

                        if (bOneOrMoreEmptyElementsInNMEA) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.OK;
                        }

                    } else {
                        // A checksum mismatch is reported as wrongstringLength here too.
                        return ParseResultNMEA.wrongstringLength;
                    }

                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Handles one GGA line and one HRP line separated by a newline, in either order. The
        /// variable names describe the first and second line, not their types.
        /// </summary>
        private ParseResultNMEA Extract_HRP_and_GGA_Info(string sIncomingNMEAString) {
            try {
                string sHRP_string = "";
                string sGGA_string = "";

                // Exactly two pieces are required, so a trailing newline that creates a third,
                // empty piece makes the input UnknownFormat. A '\r' left at the end of the first
                // line only follows the checksum digits, which the checksum comparison ignores.
                string[] NMEA_Array = sIncomingNMEAString.Split(new char[] { '\n' });

                if (NMEA_Array.Length == 2) {
                    sHRP_string = NMEA_Array[0];
                    sGGA_string = NMEA_Array[1];
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }

                bDualAntennaNMEAstringWithHeading = false;

                ParseResultNMEA ParseResult_GGA = ParseResultNMEA.OK;
                ParseResultNMEA ParseResult_HRP = ParseResultNMEA.OK;

                sNMEA_Array = sHRP_string.Split(CharToSplitNMEA);
                // A GGA header in the first line means GGA comes first; "$PSSN" means HRP comes
                // first.
                if (sNMEA_Array[0] == "$GPGGA" || sNMEA_Array[0] == "$GNGGA") {
                    ParseResult_GGA = Parse_GGA(sHRP_string);
                    ParseResult_HRP = Parse_HRP(sGGA_string);

                    if (ParseResult_GGA == ParseResult_HRP) {
                        if (ParseResult_GGA == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_GGA;
                    } else {
                        // This merge is simpler than for PJK_and_HDT. Different results give
                        // OK_ButSomeEmptyElements if either is that value, and UnhandeledException
                        // otherwise. For example, GGA OK with HRP ChecksumError gives
                        // UnhandeledException.
                        if (ParseResult_GGA == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_HRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else if (sNMEA_Array[0] == "$PSSN") {
                    ParseResult_HRP = Parse_HRP(sHRP_string);
                    ParseResult_GGA = Parse_GGA(sGGA_string);

                    if (ParseResult_GGA == ParseResult_HRP) {
                        if (ParseResult_GGA == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_GGA;
                    } else {
                        if (ParseResult_GGA == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_HRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Handles one GGA line and one HDT line in either order. The merge rules are the same as
        /// for HRP_and_GGA.
        /// </summary>
        private ParseResultNMEA Extract_HDT_and_GGA_Info(string sIncomingNMEAString) {
            try {
                string sHDT_string = "";
                string sGGA_string = "";

                string[] NMEA_Array = sIncomingNMEAString.Split(new char[] { '\n' });
                
                // At least two pieces are required. Pieces after the second are ignored, so a
                // trailing newline is accepted here.
                if (NMEA_Array.Length >= 2) {
                    sHDT_string = NMEA_Array[0];
                    sGGA_string = NMEA_Array[1];
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
                
                bDualAntennaNMEAstringWithHeading = false;

                ParseResultNMEA ParseResult_GGA = ParseResultNMEA.OK;
                ParseResultNMEA ParseResult_HDT = ParseResultNMEA.OK;

                sNMEA_Array = sHDT_string.Split(CharToSplitNMEA);
                if (sNMEA_Array[0] == "$GPGGA" || sNMEA_Array[0] == "$GNGGA") {
                    ParseResult_GGA = Parse_GGA(sHDT_string);
                    ParseResult_HDT = Parse_HDT(sGGA_string);

                    if (ParseResult_GGA == ParseResult_HDT) {
                        if (ParseResult_GGA == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_GGA;
                    } else {
                        if (ParseResult_GGA == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_HDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else if(ZalriVia.UsefulGPSMethods.IsHDT(sNMEA_Array[0])) {
                    ParseResult_HDT = Parse_HDT(sHDT_string);
                    ParseResult_GGA = Parse_GGA(sGGA_string);

                    if (ParseResult_GGA == ParseResult_HDT) {
                        if (ParseResult_GGA == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_GGA;
                    } else {
                        if (ParseResult_GGA == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_HDT == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Handles one LLQ line and one HRP line in either order, with the same merge rules as
        /// HRP_and_GGA. The LLQ line is read by Extract_LLQ_Info itself.
        /// </summary>
        private ParseResultNMEA Extract_HRP_and_LLQ_Info(string sIncomingNMEAString) {
            try {
                string sHRP_string = "";
                string sLLQ_string = "";

                string[] NMEA_Array = sIncomingNMEAString.Split(new char[] { '\n' });

                if (NMEA_Array.Length == 2) {
                    sHRP_string = NMEA_Array[0];
                    sLLQ_string = NMEA_Array[1];
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }

                bDualAntennaNMEAstringWithHeading = false;

                ParseResultNMEA ParseResult_LLQ = ParseResultNMEA.OK;
                ParseResultNMEA ParseResult_HRP = ParseResultNMEA.OK;

                sNMEA_Array = sHRP_string.Split(CharToSplitNMEA);
                if (sNMEA_Array[0] == "$GPLLQ") {
                    ParseResult_LLQ = Extract_LLQ_Info(sHRP_string);
                    // In this order Parse_HRP runs last, so its setting of
                    // bDualAntennaNMEAstringWithHeading is kept.
                    ParseResult_HRP = Parse_HRP(sLLQ_string);

                    if (ParseResult_LLQ == ParseResult_HRP) {
                        if (ParseResult_LLQ == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_LLQ;
                    } else {
                        if (ParseResult_LLQ == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_HRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else if (sNMEA_Array[0] == "$PSSN") {
                    ParseResult_HRP = Parse_HRP(sHRP_string);
                    // In this order Extract_LLQ_Info runs after Parse_HRP and resets
                    // bDualAntennaNMEAstringWithHeading to false. The flag is true again only if
                    // both results come back OK.
                    ParseResult_LLQ = Extract_LLQ_Info(sLLQ_string);

                    if (ParseResult_LLQ == ParseResult_HRP) {
                        if (ParseResult_LLQ == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_LLQ;
                    } else {
                        if (ParseResult_LLQ == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_HRP == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Handles an NP line and an MP line in either order. NP provides time, satellites,
        /// latitude and longitude, heading and RMS errors; MP provides the position vector.
        /// </summary>
        private ParseResultNMEA Extract_NP_and_MP_Info(string sIncomingNMEAString) {
            try {
                string sNP_string = "";
                string sMP_string = "";

                string[] NMEA_Array = sIncomingNMEAString.Split(new char[] { '\n' });

                if (NMEA_Array.Length == 2) {
                    sNP_string = NMEA_Array[0];
                    sMP_string = NMEA_Array[1];
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
                
                bDualAntennaNMEAstringWithHeading = false;
                
                ParseResultNMEA ParseResult_NP = ParseResultNMEA.OK;
                ParseResultNMEA ParseResult_MP = ParseResultNMEA.OK;

                // The line is split with the standard characters only to inspect its first
                // element. These lines start with "NP" or "MP" rather than with '$'.
                sNMEA_Array = sNP_string.Split(CharToSplitNMEA);

                if (UsefulStringMethods.StringStartsWith(sNMEA_Array[0], "NP")) {
                    ParseResult_NP = Parse_NP(sNP_string);
                    // A leading comma can remain on the second line. It is removed so that the
                    // Selvatro sum starts at the same character the receiver used.
                    if (sMP_string.StartsWith(",")) {
                        sMP_string = sMP_string.Remove(0, 1);
                    }
                    ParseResult_MP = Parse_MP(sMP_string);

                    if (ParseResult_NP == ParseResult_MP) {
                        if (ParseResult_NP == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_NP;
                    } else {
                        if (ParseResult_NP == ParseResultNMEA.OK_ButSomeEmptyElements && ParseResult_MP == ParseResultNMEA.OK ||
                            ParseResult_NP == ParseResultNMEA.OK && ParseResult_MP == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else if (ParseResult_NP == ParseResultNMEA.OK_ButSomeEmptyElements || ParseResult_NP == ParseResultNMEA.OK) {
                            return ParseResult_MP;
                        } else if (ParseResult_MP == ParseResultNMEA.OK_ButSomeEmptyElements || ParseResult_MP == ParseResultNMEA.OK) {
                            return ParseResult_NP;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }

                } else if (UsefulStringMethods.StringStartsWith(sNMEA_Array[0], "MP")) {
                    ParseResult_MP = Parse_MP(sNP_string);

                    if (sMP_string.StartsWith(",")) {
                        sMP_string = sMP_string.Remove(0, 1);
                    }

                    ParseResult_NP = Parse_NP(sMP_string);

                    // With a single-antenna system configured, only the MP result is returned and
                    // the NP result is ignored. The NP-first order above has no such check.
                    if (gpsInfoClass.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Single_GPS) {

                        return ParseResult_MP;

                    } else if (ParseResult_NP == ParseResult_MP) {

                        if (ParseResult_NP == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_NP;

                    } else {

                        if (ParseResult_NP == ParseResultNMEA.OK_ButSomeEmptyElements && ParseResult_MP == ParseResultNMEA.OK ||
                            ParseResult_NP == ParseResultNMEA.OK && ParseResult_MP == ParseResultNMEA.OK_ButSomeEmptyElements)
                        {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;

                        } else if (ParseResult_NP == ParseResultNMEA.OK_ButSomeEmptyElements || ParseResult_NP == ParseResultNMEA.OK)
                        {
                            return ParseResult_MP;

                        } else if (ParseResult_MP == ParseResultNMEA.OK_ButSomeEmptyElements || ParseResult_MP == ParseResultNMEA.OK)
                        {
                            return ParseResult_NP;

                        } else {

                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Selvatro NP parser. It accepts 29 or 30 elements, verifies the checksum with up to three
        /// attempts, and then reads each field in its own try.
        /// </summary>
        private ParseResultNMEA Parse_NP(string sIncomingNMEAString) {
            bOneOrMoreEmptyElementsInNMEA = false;
            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitSelvaTroNMEA);

                iDEBUG_NPsplittedStringLength = sNMEA_Array.Length;

                bStringLengthAndChecksum_NP_is_OK = false;

                if (sNMEA_Array.Length == 30 || sNMEA_Array.Length == 29) {
                    sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);

                    if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                        bStringLengthAndChecksum_NP_is_OK = true;
                        bDEBUG_NPchecksumOK = true;
                    } else {
                        bDEBUG_NPchecksumOK = false;
                    }
                    // The first attempt sums the line exactly as received. Each retry then strips
                    // one more kind of line ending, '\r' first and then '\n', because the Selvatro
                    // sum drops exactly two trailing characters. sNMEA_Array is not re-split, so
                    // the field values read later still come from the original text.
                    if (!bDEBUG_NPchecksumOK) {
                        sIncomingNMEAString = sIncomingNMEAString.Replace("\r", string.Empty);
                        sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
                        if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                            bStringLengthAndChecksum_NP_is_OK = true;
                            bDEBUG_NPchecksumOK = true;
                        } else {
                            bDEBUG_NPchecksumOK = false;
                        }
                        if (!bDEBUG_NPchecksumOK) {
                            sIncomingNMEAString = sIncomingNMEAString.Replace("\n", string.Empty);
                            sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
                            if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                                bStringLengthAndChecksum_NP_is_OK = true;
                                bDEBUG_NPchecksumOK = true;
                            } else {
                                bDEBUG_NPchecksumOK = false;
                                return ParseResultNMEA.ChecksumError;
                            }
                        }
                    }
                } else {
                    return ParseResultNMEA.wrongstringLength;
                }

                if (bStringLengthAndChecksum_NP_is_OK) {
                    try {
                        sUTCtimeOfPosition = sNMEA_Array[3];
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {
                        sPositionComputationIndicator = SetSelvaTroPositionComputationIndicator(sNMEA_Array[4]);
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    try {
                        sComputationModeSelvaTroNP = sNMEA_Array[5];
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    try {
                        // Characters outside CharactersAllowedInInt are removed first, so a value
                        // with extra characters after the digits can still be read.
                        iNumberOfSatellitesGPS = Con_W_tryca_ret0.ToInt32(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[6], UsefulStringMethods.CharactersAllowedInInt()));
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {
                        iNumberOfSatellitesGLONASS = Con_W_tryca_ret0.ToInt32(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[7], UsefulStringMethods.CharactersAllowedInInt()));
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    // The total counts both systems. If a count failed to convert, its previous
                    // value is added.
                    iNumberOfSatellites = iNumberOfSatellitesGPS + iNumberOfSatellitesGLONASS;
                    try {
                        sReferenceGeodeticDatum = sNMEA_Array[8];
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {
                        sLatitude = sNMEA_Array[9];
                        dLatitude = ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLatitude);
                        // As in the GGA paths, the converted result is stored.
                        dLatitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(dLatitude);
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {

                        sLongitude = sNMEA_Array[10];
                        dLongitude = ZalriVia.ZalriVia_ConvertClass.ToDoubleFull(sLongitude);
                        // The converted value is stored here as well.
                        dLongitude = ConvertDeegres_Minutstec.rad_deegreminutesdecimal(dLongitude);
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {

                        // The altitude is kept only as text; NP does not set vGPS_Position.Z.
                        sAltitude = sNMEA_Array[11];

                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    //get heading
                    try {
                        // The heading comes from field 20 and is marked clockwise with the nose
                        // turning right, even when this read fails.
                        fDirectionTwoAntenna = Con_W_tryca_ret0.ToSingle(sNMEA_Array[20]);
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    fDirectionTwoAntenna_IsDefinedAs = fDirectionTwoAntenna_Is.Zero_360_Deg_CW_NoseRight;

                    try {
                        fHorizontalPosRMSerror = Con_W_tryca_ret0.ToSingle(sNMEA_Array[16]);
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    try {
                        fVerticalPosRMSerror = Con_W_tryca_ret0.ToSingle(sNMEA_Array[17]);
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    // The mode read from field 5 decides the fix. If that read failed, the mode
                    // left by an earlier NP line is used.
                    fixQuality = GetFixQualityNP(sComputationModeSelvaTroNP);

                    // NP sets no X, Y or Z, so this copies the position last set by MP or by an
                    // earlier format.
                    SetRawDGPSPos();

                    if (bOneOrMoreEmptyElementsInNMEA) {
                        return ParseResultNMEA.OK_ButSomeEmptyElements;
                    } else {
                        return ParseResultNMEA.OK;
                    }
                } else {
                    return ParseResultNMEA.wrongstringLength;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }



        /// <summary>
        /// Turns the numeric NP indicator into readable text. For example, "3" gives "Not enough
        /// data", and any value outside 0 to 5 gives "Unknown".
        /// </summary>
        private string SetSelvaTroPositionComputationIndicator(string sPositionComputationIndicator) {
            int IndicatorNumber = Con_W_tryca_ret0.ToInt32(sPositionComputationIndicator);
            if (IndicatorNumber == 0) {
                return "Valid";
            } else if (IndicatorNumber == 1) {
                return "Too many iterations";
            } else if (IndicatorNumber == 2) {
                return "Singular matrix";
            } else if (IndicatorNumber == 3) {
                return "Not enough data";
            } else if (IndicatorNumber == 4) {
                return "Alt or speed exceed threshold";
            } else if (IndicatorNumber == 5) {
                return "PDOP exceeds threshold";
            } else {
                return "Unknown";
            }
        }

        /// <summary>
        /// Selvatro MP parser. It accepts 12 or 13 elements and uses the same checksum retries as
        /// Parse_NP. It reads X, Y and Z from fields 8 to 10 and adds no fHeightAdjustedDataGrid
        /// offset.
        /// </summary>
        private ParseResultNMEA Parse_MP(string sIncomingNMEAString) {

            bOneOrMoreEmptyElementsInNMEA = false;

            try {
                sNMEA_Array = sIncomingNMEAString.Split(CharToSplitSelvaTroNMEA);

                iDEBUG_MPsplittedStringLength = sNMEA_Array.Length;

                bStringLengthAndChecksum_MP_is_OK = false;

                if (sNMEA_Array.Length == 13 || sNMEA_Array.Length == 12) {
                    sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);

                    if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                        bStringLengthAndChecksum_MP_is_OK = true;
                        bDEBUG_MPchecksumOK = true;
                    } else {
                        bDEBUG_MPchecksumOK = false;
                    }
                    // Example: a line ending in "@3A\r". The first attempt drops "A\r", so the sum
                    // wrongly covers "@3". After '\r' is removed, it drops "3A" and the sum ends
                    // at '@', which is what the receiver summed.
                    if (!bDEBUG_MPchecksumOK) {
                        sIncomingNMEAString = sIncomingNMEAString.Replace("\r", string.Empty);
                        sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
                        if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                            bStringLengthAndChecksum_MP_is_OK = true;
                            bDEBUG_MPchecksumOK = true;
                        } else {
                            bDEBUG_MPchecksumOK = false;
                        }
                        if (!bDEBUG_MPchecksumOK) {
                            sIncomingNMEAString = sIncomingNMEAString.Replace("\n", string.Empty);
                            sCalculatedCheckSum = getChecksumSelvatro(sIncomingNMEAString);
                            if (sCalculatedCheckSum == sNMEA_Array[sNMEA_Array.Length - 1].Substring(0, sCalculatedCheckSum.Length)) {
                                bStringLengthAndChecksum_MP_is_OK = true;
                                bDEBUG_MPchecksumOK = true;
                            } else {
                                bDEBUG_MPchecksumOK = false;
                                return ParseResultNMEA.ChecksumError;
                            }
                        }
                    }
                } else {
                    return ParseResultNMEA.wrongstringLength;
                }

                if (bStringLengthAndChecksum_MP_is_OK) {
                    try {
                        // Characters outside CharactersAllowedInFloatAndDouble are removed, so
                        // units or other letters attached to a number do not stop its conversion.
                        vGPS_Position.X = Con_W_tryca_ret0.ToDouble(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[8], UsefulStringMethods.CharactersAllowedInFloatAndDouble()));
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {
                        vGPS_Position.Y = Con_W_tryca_ret0.ToDouble(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[9], UsefulStringMethods.CharactersAllowedInFloatAndDouble()));
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }
                    try {
                        vGPS_Position.Z = Con_W_tryca_ret0.ToDouble(UsefulStringMethods.RemoveAllCharactersExcept(sNMEA_Array[10], UsefulStringMethods.CharactersAllowedInFloatAndDouble()));
                    } catch {
                        bOneOrMoreEmptyElementsInNMEA = true;
                    }

                    SetRawDGPSPos();

                    if (bOneOrMoreEmptyElementsInNMEA) {
                        return ParseResultNMEA.OK_ButSomeEmptyElements;
                    } else {
                        return ParseResultNMEA.OK;
                    }
                } else {
                    return ParseResultNMEA.wrongstringLength;
                }

            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Handles one GGA line and one PTPSR line in either order, with the same merge rules as
        /// HRP_and_GGA. The PTPSR line sets the heading, its status and the pitch.
        /// </summary>
        private ParseResultNMEA Extract_PTPSR_And_GGA_Info(string sIncomingNMEAString) {
            try {
                string sPTPSR_string = "";
                string sGGA_string = "";

                string[] NMEA_Array = sIncomingNMEAString.Split(new char[] { '\n' });

                if (NMEA_Array.Length == 2) {
                    sPTPSR_string = NMEA_Array[0];
                    sGGA_string = NMEA_Array[1];
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }

                bDualAntennaNMEAstringWithHeading = false;

                ParseResultNMEA ParseResult_GGA = ParseResultNMEA.OK;
                ParseResultNMEA ParseResult_PTPSR = ParseResultNMEA.OK;

                // The first line's header decides the order. It must be a GGA header or exactly
                // "$PTPSR".
                sNMEA_Array = sPTPSR_string.Split(CharToSplitNMEA);
                if (sNMEA_Array[0] == "$GPGGA" || sNMEA_Array[0] == "$GNGGA") {
                    ParseResult_GGA = Parse_GGA(sPTPSR_string);
                    ParseResult_PTPSR = Parse_PTPSR(sGGA_string);

                    if (ParseResult_GGA == ParseResult_PTPSR) {
                        if (ParseResult_GGA == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_GGA;
                    } else {
                        if (ParseResult_GGA == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_PTPSR == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else if (sNMEA_Array[0] == "$PTPSR") {
                    ParseResult_PTPSR = Parse_PTPSR(sPTPSR_string);
                    ParseResult_GGA = Parse_GGA(sGGA_string);

                    if (ParseResult_GGA == ParseResult_PTPSR) {
                        if (ParseResult_GGA == ParseResultNMEA.OK) {
                            bDualAntennaNMEAstringWithHeading = true;
                        }
                        return ParseResult_GGA;
                    } else {
                        if (ParseResult_GGA == ParseResultNMEA.OK_ButSomeEmptyElements ||
                            ParseResult_PTPSR == ParseResultNMEA.OK_ButSomeEmptyElements) {
                            return ParseResultNMEA.OK_ButSomeEmptyElements;
                        } else {
                            return ParseResultNMEA.UnhandeledException;
                        }
                    }
                } else {
                    return ParseResultNMEA.UnknownFormat;
                }
            } catch (Exception e) {
                e.ToString();
                return ParseResultNMEA.UnhandeledException;
            }
        }

        /// <summary>
        /// Sets bInsufficientAccuracy from the fields just parsed. A fix other than
        /// RealTimeKineMatic always counts as insufficient. Otherwise the limit that applies
        /// depends on the format, and formats without a case (such as NP_and_MP and HRP_and_LLQ)
        /// count as sufficient.
        /// </summary>
        private void Set_bInsufficientAccuracys(ZalriVia.Enums.NMEAFormat nmeaFormatIncoming) {
            if (fixQuality != FixQuality.RealTimeKineMatic) {
                bInsufficientAccuracy = true;
                return;
            }
            switch (nmeaFormatIncoming) {
                case ZalriVia.Enums.NMEAFormat.LLQ:
                    // Sufficient only while the LLQ quality is strictly below the configured
                    // limit, so a value equal to the limit counts as insufficient.
                    if (fPositionQuality < gpsInfoClass.positionSystemStruct.fMaxAcceptable_PositionQuality) {
                        bInsufficientAccuracy = false;
                        return;
                    } else {
                        bInsufficientAccuracy = true;
                        return;
                    }

                case ZalriVia.Enums.NMEAFormat.HDT_and_GGA:
                    // On a two-antenna system, a bad heading outweighs HDOP. After that, HDOP
                    // equal to the limit still passes, because the comparison is strictly
                    // greater-than.
                    if (HeadingStatus != HeadingStatusEnum.OK && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS) {
                        bInsufficientAccuracy = true;
                        return;
                    } else {
                        if (fHDOP > gpsInfoClass.positionSystemStruct.fMaxAcceptable_HDOP) {
                            bInsufficientAccuracy = true;
                            return;
                        } else {
                            bInsufficientAccuracy = false;
                            return;
                        }
                    }
                case ZalriVia.Enums.NMEAFormat.PJK:
                case ZalriVia.Enums.NMEAFormat.PJK_and_HDT:
                    // PJK uses a fixed limit of 5 instead of a configured one. For example, 4.9
                    // passes and 5.0 fails.
                    if (fPositionQuality < 5) {
                        bInsufficientAccuracy = false;
                        return;
                    } else {
                        bInsufficientAccuracy = true;
                        return;
                    }

                case ZalriVia.Enums.NMEAFormat.GGA_Local:
                case ZalriVia.Enums.NMEAFormat.GGA:
                    // Here HDOP must be strictly below the limit, so a value equal to the limit
                    // fails. In the HDT and PTPSR cases a value equal to the limit passes.
                    if (fHDOP < gpsInfoClass.positionSystemStruct.fMaxAcceptable_HDOP) {
                        bInsufficientAccuracy = false;
                        return;
                    } else {
                        bInsufficientAccuracy = true;
                        return;
                    }

                case ZalriVia.Enums.NMEAFormat.PTPSR_And_GGA:
                    // The same rule as HDT_and_GGA, using the HeadingStatus that Parse_PTPSR set.
                    if (HeadingStatus != HeadingStatusEnum.OK && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS) {
                        bInsufficientAccuracy = true;
                        return;
                    } else {
                        if (fHDOP > gpsInfoClass.positionSystemStruct.fMaxAcceptable_HDOP) {
                            bInsufficientAccuracy = true;
                            return;
                        } else {
                            bInsufficientAccuracy = false;
                            return;
                        }
                    }
                case ZalriVia.Enums.NMEAFormat.ORP:
                case ZalriVia.Enums.NMEAFormat.HRP_and_GGA:
                    // When a heading sentence checked out on a two-antenna system, only the
                    // orientation quality counts. NaN, from a missing or zero HRP quality, passes.
                    if (bDualAntennaNMEAstringWithHeading && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS) {
                        if (Single.IsNaN(fQualityOrientation) || fQualityOrientation < gpsInfoClass.positionSystemStruct.fMaxAcceptable_HeadingQualSec) {
                            bInsufficientAccuracy = false;
                            return;
                        } else {
                            bInsufficientAccuracy = true;
                            return;
                        }
                    } else if (HeadingStatus != HeadingStatusEnum.OK && gpsInfoClass.positionSystemStruct.typeOfPositionSystem == ZalriVia.MainMenu.Settings.Hardware.GPS.TypeOfPositionSystem.Double_GPS) {
                        bInsufficientAccuracy = true;
                        return;
                    } else {
                        // Without a usable heading, antenna 1's northing quality decides. For
                        // HRP_and_GGA no code in this class sets that value, so it keeps its
                        // default or its last ORP value.
                        if (fQualityNorthingAnt1 < gpsInfoClass.positionSystemStruct.fMaxAcceptable_PositionQuality) {
                            bInsufficientAccuracy = false;
                            return;
                        } else {
                            bInsufficientAccuracy = true;
                            return;
                        }
                    }

                default:
                    bInsufficientAccuracy = false;
                    return;
            }
        }

        /// <summary>
        /// Maps the GGA quality code. Code 3 and any code above 5 fall through to Invalid.
        /// </summary>
        private FixQuality GetFixQualityGGA(int iNumberToCheckIncoming) {
            //0 = Fix not available
            //1 = GPS SPS Mode
            //2 = Differential GPS SPS Mode
            //3 = GPS PPS Mode - Not Support
            //4 = Real Time Kinematic (fixed integer)
            //5 = Float RTK

            switch (iNumberToCheckIncoming) {
                case 0:
                    return FixQuality.Invalid;
                case 1:
                    return FixQuality.Standalone;
                case 2:
                    return FixQuality.DGPS;
                case 4:
                    return FixQuality.RealTimeKineMatic;
                case 5:
                    return FixQuality.Float_RTK;
                default:
                    return FixQuality.Invalid;
            }
        }

        /// <summary>
        /// LLQ uses 3 for RealTimeKineMatic. Codes above 3 are Invalid.
        /// </summary>
        private FixQuality GetFixQualityLLQ(int iNumberToCheckIncoming) {

            switch (iNumberToCheckIncoming) {
                case 0:
                    return FixQuality.Invalid;
                case 1:
                    return FixQuality.Standalone;
                case 2:
                    return FixQuality.DGPS;
                case 3:
                    return FixQuality.RealTimeKineMatic;
                default:
                    return FixQuality.Invalid;
            }
        }

        /// <summary>
        /// Maps the PJK quality code. Codes 3, 7 and 9 are RealTimeKineMatic, 2 and 4 are DGPS, and
        /// 1, 6 and 8 are Standalone. Code 5, and any code outside 0 to 9, is Invalid.
        /// </summary>
        private FixQuality GetFixQualityPJK(int iNumberToCheckIncoming) {
            switch (iNumberToCheckIncoming) {
                case 0:
                    return FixQuality.Invalid;
                case 1:
                    return FixQuality.Standalone;
                case 2:
                    return FixQuality.DGPS;
                case 3:
                    return FixQuality.RealTimeKineMatic;
                case 4:
                    return FixQuality.DGPS;
                case 6:
                    return FixQuality.Standalone;
                case 7:
                    return FixQuality.RealTimeKineMatic;
                case 8:
                    return FixQuality.Standalone;
                case 9:
                    return FixQuality.RealTimeKineMatic;
                default:
                    return FixQuality.Invalid;
            }
        }


        /// <summary>
        /// The code with the smaller number wins. For example, antenna codes 2 and 254 give DGPS
        /// from code 2, and 254 and 3 give Float_RTK from code 3. The mapping itself is the same as
        /// in GetFixQualityORP.
        /// </summary>
        private FixQuality GetFixQualityORP_DualAntenna(int iSolutionTypeAnt1, int iSolutionTypeAnt2) {
            if (iSolutionTypeAnt1 == iSolutionTypeAnt2) {
                switch (iSolutionTypeAnt1) {
                    case 0:
                        return FixQuality.Invalid;
                    case 1:
                        return FixQuality.DGPS;
                    case 2:
                        return FixQuality.DGPS;
                    case 3:
                        return FixQuality.Float_RTK;
                    case 253:
                        return FixQuality.DGPS;
                    case 254:
                        return FixQuality.RealTimeKineMatic;
                    case 255:
                        return FixQuality.Float_RTK;
                    default:
                        return FixQuality.Invalid;
                }
            } else if (iSolutionTypeAnt1 < iSolutionTypeAnt2) {
                switch (iSolutionTypeAnt1) {
                    case 0:
                        return FixQuality.Invalid;
                    case 1:
                        return FixQuality.DGPS;
                    case 2:
                        return FixQuality.DGPS;
                    case 3:
                        return FixQuality.Float_RTK;
                    case 253:
                        return FixQuality.DGPS;
                    case 254:
                        return FixQuality.RealTimeKineMatic;
                    case 255:
                        return FixQuality.Float_RTK;
                    default:
                        return FixQuality.Invalid;
                }
            } else {
                switch (iSolutionTypeAnt2) {
                    case 0:
                        return FixQuality.Invalid;
                    case 1:
                        return FixQuality.DGPS;
                    case 2:
                        return FixQuality.DGPS;
                    case 3:
                        return FixQuality.Float_RTK;
                    case 253:
                        return FixQuality.DGPS;
                    case 254:
                        return FixQuality.RealTimeKineMatic;
                    case 255:
                        return FixQuality.Float_RTK;
                    default:
                        return FixQuality.Invalid;
                }
            }
        }

        /// <summary>
        /// Only code 254 gives RealTimeKineMatic. Code 3 and code 255 give Float_RTK.
        /// </summary>
        private FixQuality GetFixQualityORP(int iSolutionType) {
            switch (iSolutionType) {
                case 0:
                    return FixQuality.Invalid;
                case 1:
                    return FixQuality.DGPS;
                case 2:
                    return FixQuality.DGPS;
                case 3:
                    return FixQuality.Float_RTK;
                case 253:
                    return FixQuality.DGPS;
                case 254:
                    return FixQuality.RealTimeKineMatic;
                case 255:
                    return FixQuality.Float_RTK;
                default:
                    return FixQuality.Invalid;
            }
        }

        /// <summary>
        /// Only the first character of the mode counts. For example, "F" gives RealTimeKineMatic
        /// and "A" gives Standalone. An empty mode, or a letter not listed, gives Invalid.
        /// </summary>
        private FixQuality GetFixQualityNP(string sComputationMode) {

            if (sComputationMode.Length != 0) {
                if (sComputationMode.Length >= 1) {
                    switch (sComputationMode.Substring(0, 1)) {
                        case "A":
                            return FixQuality.Standalone;
                        case "D":
                            return FixQuality.DGPS;
                        case "C":
                            return FixQuality.RealTimeKineMatic;
                        case "F":
                            return FixQuality.RealTimeKineMatic;
                        case "R":
                            return FixQuality.RealTimeKineMatic;
                        case "P":
                            return FixQuality.Invalid;
                        default:
                            return FixQuality.Invalid;
                    }
                } else {
                    return FixQuality.Invalid;
                }
            } else {
                return FixQuality.Invalid;
            }
        }

        /// <summary>
        /// Standard XOR checksum over the characters between the first '$' and the first '*',
        /// written as two hex digits. For example, "$AB*" gives 0x41 XOR 0x42 = 0x03, which is
        /// "03".
        /// </summary>
        public static string getChecksum(string sentence) {

            // The sum starts from the character right after '$'. If there is no '$', IndexOf
            // returns -1 and the sum starts at index 0 instead.
            int checksum = Convert.ToByte(sentence[(sentence.IndexOf('$') + 1)]);

            // If there is no '*', IndexOf returns -1, the loop never runs, and only the first
            // character is counted.
            for (int i = sentence.IndexOf('$') + 2; i < sentence.IndexOf('*'); i++) {
                checksum ^= Convert.ToByte(sentence[i]);
            }

            // "X2" gives two uppercase hex digits. The parsers compare that many characters from
            // the start of the received checksum field.
            return checksum.ToString("X2");
        }

        /// <summary>
        /// Sums the UTF-8 bytes of everything except the last two characters. Text shorter than two
        /// characters makes Substring throw.
        /// </summary>
        public static string getChecksumSelvatro(string sentence) {
            return csSelvatro(new System.Text.UTF8Encoding().GetBytes(sentence.Substring(0, sentence.Length - 2)), sentence.Length - 2).ToString("X2");
        }

        /// <summary>
        /// Rotates the running byte left by two bits and XORs in the next byte, then rotates once
        /// more at the end. For example, bytes 0x01 and 0x02 give 1, then 4 XOR 2 = 6, then the
        /// final rotate gives 0x18.
        /// </summary>
        private static byte csSelvatro(byte[] buf, int count) {
            byte w = 0;

            while (count-- != 0) {
                // buf.Length - count - 1 walks forward from index 0 when the number of bytes
                // equals count, which holds when every character is one UTF-8 byte.
                w = (byte)((w << 2 | w >> 6) ^ buf[buf.Length - count - 1]);
            }
            return (byte)(w << 2 | w >> 6);
        }

        /// <summary>
        /// Any string, "M" or anything else, maps to Meters.
        /// </summary>
        private MeasuringUnit GetMeasUnit(string sStringIndicatingMeasUnitIncoming) {
            if (sStringIndicatingMeasUnitIncoming == "M") {
                return MeasuringUnit.Meters;
            } else {
                return MeasuringUnit.Meters;
            }
        }
    }
}
