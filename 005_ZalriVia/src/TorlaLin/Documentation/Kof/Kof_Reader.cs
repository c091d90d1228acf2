/*
 * Parses a KOF text file into a background map. The constructor reads every non-empty line into
 * memory, and GetZalriViaBackGroundMapStruct turns those lines into coordinates, point names and
 * start/end index pairs for polylines. Point records (" 05") are read by fixed column positions,
 * and " 09 9x" records open and close lines, so each index pair refers to positions in the point
 * array. Point names are collected into a field during extraction and attached afterwards. Files
 * whose Z values are all zero get one uniform height from the main form.
 */
using System;
using System.Collections;
using System.IO;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using static ZalriVia.Business.Entities.CodeList;

namespace TorlaLin.Documentation.Kof
{
    /// <summary>
    /// Reads points and lines from a KOF file
    /// </summary>
    public class Kof_Reader
    {
        private readonly MainMenuForm mainMenuForm;

        /// <summary>
        /// The path is kept as given, so the map name can be taken from the file name without its
        /// extension.
        /// </summary>
        private readonly string sKofFileAddress;
        /// <summary>
        /// Point names, running parallel to the coordinate arrays; only ExtractPointsFromKof fills
        /// this.
        /// </summary>
        private string[] sNumberToStoreArray;
        private readonly string[] sAllInfo = new string[0];

        /// <summary>
        /// Reads all lines of a KOF file
        /// </summary>
        /// <param name="sKofFileAddressIncoming"></param>
        /// <param name="mainMenuFormIncoming"></param>
        public Kof_Reader(string sKofFileAddressIncoming, MainMenuForm mainMenuFormIncoming){
            sKofFileAddress = sKofFileAddressIncoming;
            mainMenuForm = mainMenuFormIncoming;
            using (StreamReader streamReader = new StreamReader(sKofFileAddress)){

                // Splitting on both CR and LF and removing empty entries gives one element per
                // text line under either line ending, and blank lines disappear.
                sAllInfo = streamReader.ReadToEnd().Split(new char[]{'\r','\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }
       

        /// <summary>
        /// Builds the map in a fixed order: extract the points, check the heights, build the
        /// vectors, then attach the line ranges or mark the map as points only.
        /// </summary>
        public ZalriViaBackGroundMapStruct GetZalriViaBackGroundMapStruct(){
            ZalriViaBackGroundMapStruct zalriViaBackGroundMapStructToReturn;

            double[] dXarray, dYarray, dZarray;
            int[] iLinesArrayStart, iLinesArrayEnd;

            // WithLines must be set before bHeightInformationPresent, because dZarray is filled
            // only by the extraction call.
            zalriViaBackGroundMapStructToReturn = new ZalriViaBackGroundMapStruct(Path.GetFileNameWithoutExtension(sKofFileAddress), TypeOfBackGround.LinesReadFromXMLFile){
                WithLines = ExtractPointsFromKof(out dXarray, out dYarray, out dZarray, out iLinesArrayStart, out iLinesArrayEnd),
                bHeightInformationPresent = IsHeightInfoThere(dZarray)
            };

            if (!(zalriViaBackGroundMapStructToReturn.bHeightInformationPresent))
            {
                // When no Z is nonzero, every point gets the main form's
                // ValueToSubtractFromEverything.Z as its height.
                SetHeightdZArray(ref dZarray, mainMenuForm.ValueToSubtractFromEverything.Z);
            }

            // The result is assigned back because InitializeVectorArray returns the updated map.
            zalriViaBackGroundMapStructToReturn = InitializeVectorArray(zalriViaBackGroundMapStructToReturn, dXarray, dYarray, dZarray);

            if (zalriViaBackGroundMapStructToReturn.WithLines){
                // Row 0 holds the first index and row 1 the last (inclusive) index of each line,
                // paired by position.
                zalriViaBackGroundMapStructToReturn.iStart_StopLinesArray = new int[2][];
                zalriViaBackGroundMapStructToReturn.iStart_StopLinesArray[0] = iLinesArrayStart;
                zalriViaBackGroundMapStructToReturn.iStart_StopLinesArray[1] = iLinesArrayEnd;

                // Points outside every line range are listed in indexSingleCoordinates; this step
                // needs dVectorArray and the ranges set just above.
                GetSinglePointsNotInLines(ref zalriViaBackGroundMapStructToReturn);
                zalriViaBackGroundMapStructToReturn.sNameOfPoints = sNumberToStoreArray;
            }
            else{
                // No line record closed a range, so the map is retyped as plain points.
                zalriViaBackGroundMapStructToReturn.typeOfBackGound = TypeOfBackGround.PointsReadFromFile;
                zalriViaBackGroundMapStructToReturn.sNameOfPoints = sNumberToStoreArray;
            }
            return zalriViaBackGroundMapStructToReturn;
        }

        private void GetSinglePointsNotInLines(ref ZalriViaBackGroundMapStruct digTemp){
            for (int j = 0; j < digTemp.dVectorArray.Length; j++){
                if (NotInLineArray(j, digTemp.iStart_StopLinesArray)){
                    digTemp.indexSingleCoordinates.Add(j);
                }
            }
        }

        /// <summary>
        /// Walks the ranges in order and relies on the starts rising, as extraction produces them.
        /// Example with ranges [0..3] and [4..6]: index 5 falls in the second range and gives
        /// false; index 7 passes both ranges and gives true; a start above the index ends the
        /// search early with true.
        /// </summary>
        private bool NotInLineArray(int index, int[][] p){
            for (int k = 0; k < p[0].Length; k++){
                if (index < p[0][k]){
                    return true;
                }
                if (index >= p[0][k] && index <= p[1][k]){
                    return false;
                }
            }
            return true;
        }

        private void SetHeightdZArray(ref double[] ArrayIncoming, double dHeightToSet) {
            for (int i = 0; i < ArrayIncoming.Length; i++) {
                ArrayIncoming[i] = dHeightToSet;
            }
        }
        /// <summary>
        /// Returns true at the first nonzero value; an empty array gives false.
        /// </summary>
        private bool IsHeightInfoThere(double[] dIncoming) {
            for (int i = 0; i < dIncoming.Length; i++) {
                if (dIncoming[i] != 0) {
                    return true;
                }
            }
            return false;
        }

        

        /// <summary>
        /// Makes one pass over the lines. iNumberOfCoordinates is the index the next point will
        /// get, and iStartPointOfLine holds the last closed end index, so a missing start is filled
        /// in as that end plus one. Returns true once at least one range has been closed.
        /// </summary>
        private bool ExtractPointsFromKof(out double[] dX_Array, out double[] dY_Array, out double[] dZ_Array, out int[] iLinesArrayStartIncoming, out int[] iLinesArrayEndIncoming){
            int iStartPointOfLine = -1;
            bool bWithLines = false;

            dX_Array        = new double[0];
            ArrayList dX_ArrayList      = new ArrayList(dX_Array);
            dY_Array        = new double[0];
            ArrayList dY_ArrayList      = new ArrayList(dY_Array);
            dZ_Array        = new double[0];
            ArrayList dZ_ArrayList      = new ArrayList(dZ_Array);
            sNumberToStoreArray = new string[0];
            ArrayList sArrayList = new ArrayList(sNumberToStoreArray);
            iLinesArrayStartIncoming    = new int[0];
            ArrayList iLinesStart       = new ArrayList(iLinesArrayStartIncoming);
            iLinesArrayEndIncoming      = new int[0];
            ArrayList iLinesEnd         = new ArrayList(iLinesArrayEndIncoming);

            dVector3 dvectorStart       = new dVector3();
            
            int iNumberOfCoordinates = 0;
            int iShortLine   = 0;
            bool bFirstPointInGraph = true;
            string sNumberOfCoordinate = "";
            bool bLine = false;

            for (int iPosCoordinate = 0; iPosCoordinate < sAllInfo.Length; iPosCoordinate++){
                // Underscores become spaces only for the prefix checks; the parsers below read the
                // unchanged line.
                string s = sAllInfo[iPosCoordinate].Replace("_", " ");
                if (s.StartsWith(" 05")){
                    dVector3 dTempPosition = GetCoordinates(sAllInfo[iPosCoordinate]);
                    sNumberOfCoordinate = GetCoordinateNumber(sAllInfo[iPosCoordinate]);

                    // The first point after a line opens is kept so that a later " 09 96" record
                    // can repeat it.
                    if (bFirstPointInGraph){
                        dvectorStart.X = dTempPosition.X;
                        dvectorStart.Y = dTempPosition.Y;
                        dvectorStart.Z = dTempPosition.Z;
                    }

                    bFirstPointInGraph = false;
                    AddVector(dX_ArrayList, dY_ArrayList, dZ_ArrayList, ref iNumberOfCoordinates, dTempPosition);
                    sArrayList.Add(sNumberOfCoordinate);

                }
                // A new line record first closes any open line, using the same rule as " 09 99".
                if (s.StartsWith(" 09 91")|| s.StartsWith(" 09 93")){
                    if (bLine){
                        iShortLine = 0;
                        int iEnd = iNumberOfCoordinates - 1;
                        // iEnd is a global index, so nothing is closed while the file holds at
                        // most one point.
                        if (iEnd > 0){
                            iLinesEnd.Add(iEnd);
                            if (iLinesEnd.Count > iLinesStart.Count){
                                iLinesStart.Add(iStartPointOfLine + 1);
                            }
                            iStartPointOfLine= iEnd;
                            bWithLines = true;
                        }                        
                    }
                    bLine = true;
                    bFirstPointInGraph = true;
                    // The next point's index becomes this line's start. If starts now run more
                    // than one ahead of ends, an end just before it is added so the two lists stay
                    // paired.
                    iLinesStart.Add(iNumberOfCoordinates);
                    if (iLinesStart.Count > iLinesEnd.Count + 1){
                        iLinesEnd.Add(iNumberOfCoordinates - 1);
                    }
                    iShortLine++;
                }
                if (s.StartsWith(" 09 96")){
                    // " 09 96" appends a copy of the line's first point, carrying the last point's
                    // name, then falls through to the end handling below so the line closes on its
                    // own start. Example: 09 91, then points A, B, C, then 09 96 gives indices
                    // 0–3, with index 3 equal to A and the range [0..3].
                    AddVector(dX_ArrayList, dY_ArrayList, dZ_ArrayList, ref iNumberOfCoordinates, dvectorStart);
                    sArrayList.Add(sNumberOfCoordinate);
                }
                if (s.StartsWith(" 09 99")|| s.StartsWith(" 09 96")){
                    iShortLine = 0;
                    int iEnd = iNumberOfCoordinates - 1;
                    if (iEnd > 0){
                        iLinesEnd.Add(iEnd);
                        if (iLinesEnd.Count > iLinesStart.Count){
                            iLinesStart.Add(iStartPointOfLine + 1);
                        }
                        iStartPointOfLine = iEnd;
                        bWithLines = true;
                    }
                    bLine = false;
                }
            }
            // A line still open at the end of the file is closed on its last point.
            if (bLine){
                int iEnd = iNumberOfCoordinates - 1;
                if (iEnd > 0){
                    iLinesEnd.Add(iEnd);
                    if (iLinesEnd.Count > iLinesStart.Count){
                        iLinesStart.Add(iStartPointOfLine + 1);
                    }
                    bWithLines = true;
                }
            }

            dX_Array    = (double[])dX_ArrayList.ToArray(typeof(double));
            dY_Array    = (double[])dY_ArrayList.ToArray( typeof(double));
            dZ_Array    = (double[])dZ_ArrayList.ToArray( typeof(double));
            sNumberToStoreArray = (string[])sArrayList.ToArray( typeof(string));

            // A start that never got an end is dropped so both arrays have the same length.
            if (bWithLines && iLinesStart.Count != iLinesEnd.Count){
                iLinesStart.RemoveAt(iLinesStart.Count - 1);
            }
            iLinesArrayStartIncoming    = (int[])iLinesStart.ToArray(typeof(int));
            iLinesArrayEndIncoming      = (int[])iLinesEnd.ToArray(typeof(int));

            return bWithLines;
        }

        private static void AddVector(ArrayList dX_ArrayList, ArrayList dY_ArrayList, ArrayList dZ_ArrayList, ref int iNumberOfCoordinates, dVector3 d){
            dX_ArrayList.Add(d.X);
            dY_ArrayList.Add(d.Y);
            dZ_ArrayList.Add(d.Z);
            iNumberOfCoordinates++;
        }
        private static ZalriViaBackGroundMapStruct InitializeVectorArray(ZalriViaBackGroundMapStruct digTemp, double[] dX_Array, double[] dY_Array, double[] dZ_Array){
            dVector3[] dvectorRawArray                  = new dVector3[dX_Array.Length];
            for (int j = 0; j < dvectorRawArray.Length; j++){
                dvectorRawArray[j]                      = new dVector3(dX_Array[j], dY_Array[j], dZ_Array[j]);
            }
            digTemp.dVectorArray    = dvectorRawArray;
            return digTemp;
        }

        private string GetCoordinateNumber(string sKofLineIncoming){
            string[] coordinates;
            GetStringArrayCoordinates(out coordinates, sKofLineIncoming);
            // Returns the point-number field with all spaces removed.
            return coordinates[1].Replace(" ", "");
        }

        private dVector3 GetCoordinates(string sKofLineIncoming) {
            string[] coordinates;
            GetStringArrayCoordinates(out coordinates, sKofLineIncoming);
            return new dVector3(ZalriVia_ConvertClass.ToDoubleFull(coordinates[3]), ZalriVia_ConvertClass.ToDoubleFull(coordinates[4]), ZalriVia_ConvertClass.ToDoubleFull(coordinates[5]));
        }
        /// <summary>
        /// Fixed zero-based columns 0–2, 4–13, 15–22, 24–35 and 37–47, each separated by one
        /// column. A line too short for these fields makes Substring throw out of this method.
        /// </summary>
        private void GetStringArrayCoordinates(out string[] sStringArrayToReturn, string sKofLineIncoming){
            sStringArrayToReturn    = new string[8];
            sStringArrayToReturn[0] = sKofLineIncoming.Substring(0, 3); // Kode 05
            sStringArrayToReturn[1] = sKofLineIncoming.Substring(4, 10); // punktnummer
            sStringArrayToReturn[2] = sKofLineIncoming.Substring(15, 8);// punktkode
            sStringArrayToReturn[3] = sKofLineIncoming.Substring(24, 12); // X
            sStringArrayToReturn[4] = sKofLineIncoming.Substring(37, 11); // Y
            try{
                // A line too short to hold all eight Z characters (columns 49–56) makes Substring
                // throw, and Z then becomes "00000000".
                sStringArrayToReturn[5] = sKofLineIncoming.Substring(49, 8);// Z
            }
            catch (Exception){
                sStringArrayToReturn[5] = "00000000";
            }
            sStringArrayToReturn[6] = string.Empty;
            sStringArrayToReturn[7] = string.Empty;
        }
    }
}
