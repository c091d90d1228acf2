/*
 * Imports a road project from the "\In\" folder named in the project path. Each .lmd XML file
 * there yields layer codes, layer names and paths to a .geo, .lin and .prf file, which are then
 * read: the .geo for main-line names, line layers and point lines, the .lin for horizontal
 * elements and the .prf for vertical elements of one clothoid line per .lmd. All readers append to
 * shared fields, chiefly xmlMapInfo and the parallel layer arrays, so each relies on what earlier
 * ones added. ReadXMLInfo then orders and groups the lines, shifts and converts coordinates,
 * stores the project and reports through readStatus.
 */
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.DrawingClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Structs;
using Microsoft.DirectX;
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses;

namespace TorlaLin.HelpClasses
{
    public class ReadLinFromFile
    {
        #region Constants

        public const double dDuplicatePointLimit = 0.01;
        public const double dArrowHeightAllowed = 0.003;
        #endregion

        #region Enums
        enum SpiType
        {
            Clothoid,
        }

        enum ArcType
        {
            arc,
            chord
        }

        enum ExceptionReason
        {
            NoTriangles,
            NoKnownreason
        }
        #endregion

        #region Variables
        public bool bContinue = true;
        /// <summary>
        /// Outcome of ReadXMLInfo: Storing once parsing and layer grouping are done, DoneStoring
        /// after the project is written, or one of the failure values when it stops early.
        /// </summary>
        public ReadStatus readStatus;
        /// <summary>
        /// Accumulates everything parsed from all files of one import; the constructor sets its
        /// strings and arrays to empty so the append helpers and Length checks work before any file
        /// is read.
        /// </summary>
        XML_Map_Info xmlMapInfo = new XML_Map_Info();

        string[] sSurfaceNames = new string[0];
        /// <summary>
        /// One entry per layer, appended both by each StringCodes element of an .lmd and by each
        /// "RR Stringline Layer" header row of a .geo; ReadXMLInfo later reorders each entry around
        /// that layer's main line.
        /// </summary>
        string[][] sLinesInLayers = new string[0][];
        /// <summary>
        /// Codes kept parallel to sLinesInLayers and appended only by ReadStringCodes, together
        /// with the matching name entry; ReadXMLInfo reads iLineCodesInLayers[i][j] as the code of
        /// sLinesInLayers[i][j].
        /// </summary>
        float[][] iLineCodesInLayers = new float[0][];
        /// <summary>
        /// Layer names in first-seen order from .lmd name attributes, padded with "Layer n"
        /// defaults at the end of a .geo header; ReadLineListGeo uses its last index as the layer
        /// of each new line.
        /// </summary>
        string[] sLayerNameArray = new string[0];
        /// <summary>
        /// Paths taken from the current .lmd: index 0 holds the .geo, 1 the .lin and 2 the .prf
        /// path, and ReadXMLInfo reads them in that index order.
        /// </summary>
        string[] sFilesToRead = new string[3];

        /// <summary>
        /// Chooses the failure status when the fallback read fails; only
        /// DoNecessarySurfaceCalculations changes it, setting NoTriangles while it runs and
        /// restoring NoKnownreason at its end.
        /// </summary>
        ReadLinFromFile.ExceptionReason exReason = ExceptionReason.NoKnownreason;
        private StructToAddText sFacesText;
        private StructToAddText sCoordinatesText;
        string sProjectNameToStore;
        private MainMenuForm mainMenuForm;
        ReadXMLCalculationClass readCalcClass;
        /// <summary>
        /// Offset subtracted from all coordinates, computed once by whichever calculation runs
        /// first; the flag below keeps later calls from computing it again.
        /// </summary>
        dVector3 dValueToSubtractEverything;
        bool bValueToSubtractEverythingSet = false;
        public int iCurrentLayer = 0;
        private ZalriViaProjectsValues zalriViaProjectsValues;
        private SourceOfProjectFile sourceOfProject;
        private Int64 projectID;
        private DateTime dateTimeAssociatedWithFile;
        #endregion

        #region Enumerations for read status.

        /// <summary>
        /// Values left in readStatus by ReadXMLInfo; the three failure values tell apart too few
        /// lines, no usable layer, and a file that could not be read.
        /// </summary>
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        public enum ReadStatus
        {
            Started,
            Storing,
            DoneStoring,
            Doing,
            NoTrianglesFoundLessThanTwoLinesFound,
            NoTrianglesFoundOrNoLinesListed,
            SomethingWrongWithFIle
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Keeps the form, project values and identifiers for StoreValuesToDisk and prepares an
        /// empty map info; the project name serves both as the folder key for ReadXMLInfo and as
        /// the stored project name.
        /// </summary>
        public ReadLinFromFile(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, string sProjectNameIncoming, SourceOfProjectFile sourceOfProject, Int64 projectID, DateTime dateTimeAssociatedWithFile)
        {
            mainMenuForm = mainMenuFormIncoming;
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;

            xmlMapInfo.ApplicationName = "";
            xmlMapInfo.Author = "";
            xmlMapInfo.DateCreated = "";
            xmlMapInfo.ManufacturerName = "";
            xmlMapInfo.ManufacturerURL = "";
            xmlMapInfo.ManufacturerVersion = "";
            xmlMapInfo.ProjectDescription = "";
            xmlMapInfo.ProjectName = "";
            xmlMapInfo.TimeCreated = "";
            xmlMapInfo.XMLVersion = "";
            xmlMapInfo.surfaceArray = new Surfaces[0];
            xmlMapInfo.stringLinesTemp = new StringLines[0];

			// Every dot is removed, not only the extension separator: "C:\p\In\road.lmd" becomes
			// "C:\p\In\roadlmd", and a dot in a folder name also changes the folder ReadXMLInfo
			// lists.
			sProjectNameToStore = sProjectNameIncoming;
            sProjectNameToStore = sProjectNameToStore.Replace(".", ""); // remove any points that may exist in file name
            readCalcClass = new ReadXMLCalculationClass();
        }

        #endregion

        #region Extract Information

        /// <summary>
        /// Has the one-object signature of a thread-pool or timer callback; stateInfo is ignored
        /// and the whole import runs on the calling thread.
        /// </summary>
        public void ReadXMLFileNow(object stateInfo)
        {

            ReadXMLInfo();
        }


        /// <summary>
        /// Runs the whole import and signals every early stop only through readStatus, never by
        /// throwing, so callers must inspect readStatus to learn whether anything was stored.
        /// </summary>
        private void ReadXMLInfo()
        {
            // Stays empty when the project name has no "\In\" part, so no file is read and the
            // checks below end with NoTrianglesFoundLessThanTwoLinesFound.
            string[] sFiles = new string[0];

            #region Go through directory
            if (UsefulStringMethods.Contains(sProjectNameToStore, "\\In\\"))
            {
                string sString = "\\In\\";
                // The project name is split on the whole "\In\" sequence, so element 0 is the
                // text before its first occurrence. The folder that is listed comes from that
                // prefix with "\In\" appended.
                sFiles = Directory.GetFiles(sProjectNameToStore.Split(new string[] { sString }, StringSplitOptions.None)[0] + sString);
            }

            // Sorting the names makes the order in which several .lmd files append layers, names
            // and lines to the shared fields repeatable.
            Array.Sort(sFiles);

            for (int i = 0; i < sFiles.Length; i++)
            {
                try
                {
                    // Only .lmd files start a read; .geo, .lin and .prf files in the folder are
                    // read only through the paths an .lmd names.
                    if (Path.GetExtension(sFiles[i]).ToLower() == ".lmd")
                    {
                        using (StreamReader reader = new StreamReader(sFiles[i]))
                        {
                            // The XmlTextReader wraps the stream, and the using block closes that
                            // stream once the .lmd has been parsed.
                            ReadlmdInfo_WhileLoop(new XmlTextReader(reader));
                        }

                        // All three referenced paths must be present; an .lmd lacking any of them
                        // contributes only its layer codes and names.
                        if (sFilesToRead[0] != "" && sFilesToRead[1] != "" && sFilesToRead[2] != "")
                        {
                            // Reading in index order puts the .geo first, then the .lin, which
                            // adds a new clothoid line, then the .prf, which adds vertical
                            // elements to that last line; in another order the vertical elements
                            // would land on a different line.
                            for (int j = 0; j < sFilesToRead.Length; j++)
                            {
                                using (StreamReader reader = new StreamReader(sFilesToRead[j]))
                                {
                                    if (Path.GetExtension(sFilesToRead[j]).ToLower() == ".geo")
                                    {
                                        ReadGeoInfo_WhileLoop(reader);
                                    }
                                    else if (Path.GetExtension(sFilesToRead[j]).ToLower() == ".lin")
                                    {
                                        // The clothoid line is named after the .lmd file, not
                                        // after the .lin file.
                                        ReadLinInfo_WhileLoop(reader, Path.GetFileNameWithoutExtension(sFiles[i]));
                                    }
                                    else if (Path.GetExtension(sFilesToRead[j]).ToLower() == ".prf")
                                    {
                                        ReadprfInfo_WhileLoop(reader, Path.GetFileNameWithoutExtension(sFiles[i]));
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception exe1)
                {
                    // On any failure while reading an .lmd or its referenced files, the file at
                    // sFiles[i] is read again as .geo text with code page 1252; whatever the
                    // failed attempt had already appended stays in the shared fields.
                    exe1.ToString();

                        try
                        {
                            using (StreamReader reader = new StreamReader(sFiles[i], Encoding.GetEncoding(1252)))
                            {
                                ReadGeoInfo_WhileLoop(reader);
                            }
                        }
                        catch (Exception exe4)
                        {
                            exe4.ToString();
                            // A failed fallback ends the whole import; readStatus reports a
                            // general file problem unless exReason was left at NoTriangles.
                            if (exReason == ExceptionReason.NoKnownreason)
                            {
                                readStatus = ReadStatus.SomethingWrongWithFIle;
                            }
                            else
                            {
                                readStatus = ReadStatus.NoTrianglesFoundOrNoLinesListed;
                            }
                            return;
                        }
                }
            }
            #endregion

            #region


            // Reorders each layer so its names are sorted by code, with the layer's main line
            // placed before the first positive code. Example: names B, M, A with codes 2, 0, -1
            // and main line M give filtered names B, A, sorted by code to A, B; the loop writes A,
            // then M at the first positive code, then B, so the layer becomes A, M, B.
            for (int i = 0; i < sLinesInLayers.GetLength(0); i++)
            {
                string[] sLineName = new string[0];
                float[] iLineCode = new float[0];

                for (int j = 0; j < sLinesInLayers[i].Length; j++)
                {
                    // Needs a main-line name at each layer index and a code at each name index;
                    // every name equal to the main line is left out here and reinserted once
                    // below.
                    if (sLinesInLayers[i][j] != xmlMapInfo.sTempCenterLinesArray[i])
                    {
                        sLineName = UsefulArrayMethods.ExpandArray(sLineName, sLinesInLayers[i][j]);
                        iLineCode = UsefulArrayMethods.ExpandArray(iLineCode, iLineCodesInLayers[i][j]);
                    }
                }

                // Sorts the codes ascending and moves each name together with its code.
                Array.Sort(iLineCode, sLineName);

                bool bFound = false;
                for (int j = 0; j < sLineName.Length; j++)
                {
                    // The main line goes in once, at the first positive code, and only if a
                    // main-line entry was filtered out, which the shorter filtered list shows.
                    if (iLineCode[j] > 0 && bFound == false && sLineName.Length < sLinesInLayers[i].Length)
                    {
                        sLinesInLayers[i][j] = xmlMapInfo.sTempCenterLinesArray[i];
                        bFound = true;
                    }
                    if (bFound == false)
                    {
                        sLinesInLayers[i][j] = sLineName[j];
                    }
                    else
                    {
                        // After the insertion every later name moves one slot right to make room
                        // for the main line.
                        sLinesInLayers[i][j + 1] = sLineName[j];
                    }
                }
            }

            for (int i = 0; i < sLinesInLayers.GetLength(0); i++)
            {
                // Only layers with more than two lines become string-line layers. Because a
                // skipped layer adds no entry, lines go to the last entry added.
                if (sLinesInLayers[i].Length > 2)
                {
                    xmlMapInfo.stringLineLayerArray = UsefulArrayMethods.ExpandArray(xmlMapInfo.stringLineLayerArray, new StringLineLayer(sLayerNameArray[i]));

                    for (int j = 0; j < sLinesInLayers[i].Length; j++)
                    {
                        for (int k = 0; k < xmlMapInfo.stringLinesTemp.Length; k++)
                        {
                            // A line joins the layer only if its original name is listed there and
                            // it was read while the layer-name list ended at index i, so equal
                            // names belonging to other layers are not mixed in.
                            if (xmlMapInfo.stringLinesTemp[k].sOriginalName == sLinesInLayers[i][j] && i == xmlMapInfo.stringLinesTemp[k].iLayerNumber)
                            {
                                xmlMapInfo.stringLineLayerArray[xmlMapInfo.stringLineLayerArray.Length - 1].Add(xmlMapInfo.stringLinesTemp[k]);
                            }
                        }
                    }
                }
            }
            #endregion

            // Storing is set before the checks, so it is visible even when a check then stops the
            // import with a failure value.
            readStatus = ReadStatus.Storing;
            bool bStoreValues = true;

            #region Check status
            // Nothing in this class adds to surfaceArray, so the string-line checks decide here:
            // fewer than two lines, or lines but no layer with more than two names, stop the
            // import before anything is written.
            if (xmlMapInfo.surfaceArray.Length < 1)
            {
                if (xmlMapInfo.stringLinesTemp.Length < 2)
                {
                    bStoreValues = false;
                    readStatus = ReadStatus.NoTrianglesFoundLessThanTwoLinesFound;
                    return;
                }
                else if (xmlMapInfo.stringLineLayerArray.GetLength(0) < 1)
                {
                    bStoreValues = false;
                    readStatus = ReadStatus.NoTrianglesFoundOrNoLinesListed;
                    return;
                }
            }
            #endregion


            #region Store values to disk if store values
            if (bStoreValues)
            {
                StoreValuesToDisk();
            }
            else
            {
                return;
            }
            #endregion

            readStatus = ReadStatus.DoneStoring;

        }

        /// <summary>
        /// Adds one clothoid line named after the .lmd and appends a horizontal element for every
        /// comma-separated row with at least nine fields; field 0 is skipped and fields 1 to 8 give
        /// X, Y, profile number, radius, bearing, clothoid parameter, end radius and length.
        /// Shorter rows are ignored.
        /// </summary>
        private void ReadLinInfo_WhileLoop(StreamReader reader, string sNameOfLine)
        {
            string sCurrentRow = "";
            int idebug = 0;
            xmlMapInfo.tempClothoidLine = UsefulArrayMethods.ExpandArray(xmlMapInfo.tempClothoidLine, new ClothoidLine(sNameOfLine));

            while ((sCurrentRow = reader.ReadLine()) != null)
            {
                string[] sLin = sCurrentRow.Split(UsefulStringMethods.cToSplit_Comma);

                if (sLin.Length > 8)
                {
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams = UsefulArrayMethods.ExpandArray(xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams, new ClothoidParams());

                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].X = ZalriVia_ConvertClass.ToDoubleFull(sLin[1]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].Y = ZalriVia_ConvertClass.ToDoubleFull(sLin[2]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dProfileNumber = ZalriVia_ConvertClass.ToDoubleFull(sLin[3]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dRadius = ZalriVia_ConvertClass.ToDoubleFull(sLin[4]);
                    // The bearing is read in gon and turned into radians, 400 gon to a full turn:
                    // 100 becomes π/2.
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dBearing = (Math.PI / 200) * ZalriVia_ConvertClass.ToDoubleFull(sLin[5]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dClothoidParam = ZalriVia_ConvertClass.ToDoubleFull(sLin[6]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dEndRadius = ZalriVia_ConvertClass.ToDoubleFull(sLin[7]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dLength = ZalriVia_ConvertClass.ToDoubleFull(sLin[8]);

					// Classifies the element as soon as its fields are set, from the clothoid
					// parameter and radius just read.
					SetLineType(ref xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1]);
                }
                idebug++;
            }

        }

        /// <summary>
        /// Chooses the element type by precedence: a nonzero clothoid parameter wins, then a
        /// nonzero radius, else a straight line. Example: parameter 0 and radius 500 give
        /// CircleCurve; parameter 120 and radius 500 give Clothoid. Only an exact zero counts as
        /// absent.
        /// </summary>
        private void SetLineType(ref ClothoidParams clothoidparamsIncoming)
        {
            if (clothoidparamsIncoming.dClothoidParam != 0)
            {
                clothoidparamsIncoming.lineType = LineType.Clothoid;
            }
            else if (clothoidparamsIncoming.dRadius != 0)
            {
                clothoidparamsIncoming.lineType = LineType.CircleCurve;
            }
            else
            {
                clothoidparamsIncoming.lineType = LineType.StraightLine;
            }
        }

        /// <summary>
        /// Appends a vertical element for each comma-separated row with at least six fields,
        /// reading profile number, elevation, slope, radius and distance from fields 1 to 5. It
        /// writes to the last clothoid line, so the .lin reader must already have added one.
        /// </summary>
        private void ReadprfInfo_WhileLoop(StreamReader reader, string sNameOfLine)
        {
            string sCurrentRow = "";
            int idebug = 0;
            while ((sCurrentRow = reader.ReadLine()) != null)
            {
                string[] sLin = sCurrentRow.Split(UsefulStringMethods.cToSplit_Comma);

                if (sLin.Length > 5)
                {
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams = UsefulArrayMethods.ExpandArray(xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams, new VerticalParams());

                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dProfileNumber = ZalriVia_ConvertClass.ToDoubleFull(sLin[1]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dElevation = ZalriVia_ConvertClass.ToDoubleFull(sLin[2]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dSlope = ZalriVia_ConvertClass.ToDoubleFull(sLin[3]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dRadius = ZalriVia_ConvertClass.ToDoubleFull(sLin[4]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dDistance = ZalriVia_ConvertClass.ToDoubleFull(sLin[5]);
                }
                idebug++;
            }

        }

        /// <summary>
        /// Scans the .geo text for section start rows; each section reader takes the same
        /// StreamReader and consumes rows up to its own end, so this loop resumes after that
        /// section. Rows outside these sections are skipped.
        /// </summary>
        private void ReadGeoInfo_WhileLoop(StreamReader reader)
        {
            string sCurrentRow = "";
            while ((sCurrentRow = reader.ReadLine()) != null)
            {
                if (sCurrentRow.StartsWith("FileHeader"))
                {
                    ReadAllFileInfoGeo(reader);
                }
                else if (sCurrentRow.StartsWith("LineList"))
                {
                    ReadLineListGeo(reader);
                }
            }
        }

        /// <summary>
        /// Parses one .lmd XML document: StringCodes elements become code layers, and each
        /// DocFileRef's attributes give a referenced file path or a layer name. The three paths are
        /// cleared first so a path from an earlier .lmd is not reused.
        /// </summary>
        private void ReadlmdInfo_WhileLoop(XmlTextReader reader)
        {
            sFilesToRead[0] = "";
            sFilesToRead[1] = "";
            sFilesToRead[2] = "";
            while (reader.Read())
            {
                // Read in all the elements and store them in different layers.

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.
                        if (reader.Name == "StringCodes")
                        {
                            ReadStringCodes(reader);
                        }
                        else if (reader.Name == "DocFileRef")
                        {
                            // Attributes are walked in document order; a path goes into its slot
                            // by extension, so a later reference with the same extension replaces
                            // an earlier one and other extensions are ignored.
                            while (reader.MoveToNextAttribute())
                            {
                                switch (reader.Name)
                                {
                                    case "path":
                                        string sStore = reader.Value;

                                        string sExtenstion = Path.GetExtension(reader.Value).ToLower();

                                        if (sExtenstion == ".lin")
                                        {
                                            sFilesToRead[1] = sStore;
                                        }
                                        else if (sExtenstion == ".prf")
                                        {
                                            sFilesToRead[2] = sStore;
                                        }
                                        else if (sExtenstion == ".geo")
                                        {
                                            sFilesToRead[0] = sStore;
                                        }
                                        break;
                                    case "name":
                                        // A layer name is added only the first time it appears
                                        // across all .lmd files read so far.
                                        if (!UsefulStringMethods.Contains(sLayerNameArray, reader.Value))
                                        {
                                            sLayerNameArray = UsefulArrayMethods.ExpandArray(sLayerNameArray, reader.Value);
                                        }
                                        break;
                                }
                            }
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Called with the reader on a StringCodes start element; it collects the code attribute of
        /// each StringCode, as text and as a float, until the closing StringCodes tag, then appends
        /// both lists as one new layer so the two layer arrays grow together. desc attributes are
        /// passed over and dropped.
        /// </summary>
        private void ReadStringCodes(XmlTextReader reader)
        {
            string[] sStores = new string[0];
            float[] iStores = new float[0];

            while (reader.Read())
            {
                // Read in all the elements and store them in different layers.

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element: // The node is an element.
                        if (reader.Name == "StringCode")
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                switch (reader.Name)
                                {
                                    case "code":
                                        sStores = UsefulArrayMethods.ExpandArray(sStores, reader.Value);
                                        // The same code text serves as the line name and, once
                                        // parsed, as the sort key ReadXMLInfo uses to order the
                                        // layer.
                                        iStores = UsefulArrayMethods.ExpandArray(iStores, ZalriVia_ConvertClass.ToSingle(reader.Value));
                                        break;
                                    case "desc":
                                        break;
                                }
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name == "StringCodes")
                        {
                            sLinesInLayers = UsefulArrayMethods.ExpandArray(sLinesInLayers, sStores);
                            iLineCodesInLayers = UsefulArrayMethods.ExpandArray(iLineCodesInLayers, iStores);
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a .geo LineList section: Line rows start a new string line and Point rows add
        /// points to the most recent one. Tabs are removed first so indented rows still match the
        /// keywords.
        /// </summary>
        private void ReadLineListGeo(StreamReader reader)
        {
            string sCurrentRow = "";
            int idebug = 0;
            while ((sCurrentRow = reader.ReadLine()) != null)
            {
                sCurrentRow = sCurrentRow.Replace("\t", "");
                if (sCurrentRow.StartsWith("Line"))
                {
                    string[] sLine = sCurrentRow.Split(new char[] { UsefulStringMethods.stringChar });
                    StringLines stringLineStores = new StringLines();

                    // Part 3 after splitting on the string delimiter is the line name.
                    stringLineStores.sOriginalName = sLine[3];

                    int iDebug = 0;
                    // Every earlier line with the same name is marked irregular, and the new one
                    // gets a unique name made of the original, a fixed marker and the count of
                    // earlier matches, so a third line named X becomes X, the marker, then 2;
                    // DoNecessaryStringLineCalculations trims the marker off again to match main
                    // lines.
                    for (int i = 0; i < xmlMapInfo.stringLinesTemp.Length; i++)
                    {
                        if (xmlMapInfo.stringLinesTemp[i].sOriginalName == stringLineStores.sOriginalName)
                        {
                            iDebug++;
                            xmlMapInfo.stringLinesTemp[i].bIrregularLine = true;
                        }
                    }
                    if (iDebug > 0)
                    {
                        stringLineStores.sName = stringLineStores.sOriginalName + "33Pippen" + iDebug.ToString();
                        stringLineStores.bIrregularLine = true;
                    }
                    else
                    {
                        stringLineStores.sName = stringLineStores.sOriginalName;
                    }

                    // The line belongs to the layer whose name was added last, so layer names must
                    // be read before the line list.
                    stringLineStores.iLayerNumber = sLayerNameArray.Length - 1;

                    xmlMapInfo.stringLinesTemp = UsefulArrayMethods.ExpandArray(xmlMapInfo.stringLinesTemp, stringLineStores);
                }
                else if (sCurrentRow.StartsWith("Point"))
                {
                    idebug = 0;
                    // Points go to the last line added, so a Point row needs a Line row before it.
                    string[] sLine = sCurrentRow.Split(UsefulStringMethods.cToSplit_Comma);

                    // A point needs at least X, Y and Z after the keyword. sLine[4] is read only
                    // when it is present.
                    if (sLine.Length > 3)
                    {
                        dVector3_W_Profilenumber point;
                        point = new dVector3_W_Profilenumber();
                        point.dCoordinate.X = ZalriVia_ConvertClass.ToDoubleFull(sLine[1]);
                        point.dCoordinate.Y = ZalriVia_ConvertClass.ToDoubleFull(sLine[2]);
                        point.dCoordinate.Z = ZalriVia_ConvertClass.ToDoubleFull(sLine[3]);

                        // An optional fifth field holds a profile number after a '/'; the text
                        // after it loses its last character before parsing, and without a '/' the
                        // profile number keeps its default.
                        string[] sWithProfile = sLine.Length > 4 ? sLine[4].Split(new char[] { '/' }) : new string[0];
                        if (sWithProfile.Length > 1)
                        {
                            sWithProfile[1] = sWithProfile[1].Remove(sWithProfile[1].Length - 1, 1);
                            point.dProfileNumber = ZalriVia_ConvertClass.ToDoubleFull(sWithProfile[1]);
                        }
                        xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(point);
                    }
                }
                else if (sCurrentRow.StartsWith("end"))
                {
                    // Counts end rows since the last Point row and leaves the section at the
                    // third: rows Point, end, end, end return at the last end. A Line row does not
                    // reset the count.
                    idebug++;
                    if (idebug >= 3)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the .geo FileHeader rows up to the first end row. Each row is split on the string
        /// delimiter; with at least four parts, part 1 is the key and part 3 the value, and unknown
        /// keys are ignored.
        /// </summary>
        private void ReadAllFileInfoGeo(StreamReader reader)
        {
            string sCurrentRow = "";
            while ((sCurrentRow = reader.ReadLine()) != null)
            {
                if (sCurrentRow.StartsWith("end"))
                {
                    // If the .lmd gave fewer layer names than there are layers, default names
                    // are added, for example "Layer 3" when two names exist, until every layer
                    // has a name.
                    if (sLayerNameArray.Length != sLinesInLayers.GetLength(0))
                    {
                        do
                        {
                            sLayerNameArray = UsefulArrayMethods.ExpandArray(sLayerNameArray, "Layer " + System.Convert.ToString(sLayerNameArray.Length + 1));
                        }
                        while (sLayerNameArray.Length < sLinesInLayers.GetLength(0));
                    }
                    return;
                }
                else
                {
                    string[] sLine = sCurrentRow.Split(new char[] { UsefulStringMethods.stringChar });
                    if (sLine.Length > 3)
                    {
                        switch (sLine[1])
                        {
                            case "Application":
                                xmlMapInfo.ApplicationName = sLine[3];
                                break;
                            case "Author":
                                xmlMapInfo.Author = sLine[3];
                                break;
                            case "Main Line":
                                // Main-line names are appended in file order and read in
                                // ReadXMLInfo by layer index, so the nth Main Line row pairs with
                                // the nth layer.
                                xmlMapInfo.sTempCenterLinesArray = UsefulArrayMethods.ExpandArray(xmlMapInfo.sTempCenterLinesArray, sLine[3]);
                                break;
                            case "RR Stringline Layer":
                                // The value lists the layer's line names separated by commas and
                                // becomes a new layer entry, and DeleteItemsThatsEqual is then
                                // applied to that entry alone.
                                string[] sStoresWithCommmas = sLine[3].Split(UsefulStringMethods.cToSplit_Comma);

                                sLinesInLayers = UsefulArrayMethods.ExpandArray(sLinesInLayers, sStoresWithCommmas);
                                sLinesInLayers[sLinesInLayers.GetLength(0) - 1] = UsefulArrayMethods.DeleteItemsThatsEqual(sLinesInLayers[sLinesInLayers.GetLength(0) - 1]);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finishes the string-line data, creates the project with a mode chosen by whether any
        /// surface exists, writes the map info under the project name, then records a starting
        /// layer: the first surface's name, else the first string-line layer's name, else none.
        /// CreateNewProject runs before WriteXMLMapInfo.
        /// </summary>
        private void StoreValuesToDisk()
        {
            // These calculations also set the coordinate offset passed to the calls below; with no
            // lines it is not computed here.
            if (xmlMapInfo.stringLinesTemp != null && xmlMapInfo.stringLinesTemp.Length != 0)
            {
				DoNecessaryStringLineCalculations(ref xmlMapInfo);
            }

            if (xmlMapInfo.surfaceArray.Length < 1)
            {
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(sProjectNameToStore, DiggingModes_ZalriViaGPS.Land_XML_StringLines, dValueToSubtractEverything, mainMenuForm, true, sourceOfProject, projectID, dateTimeAssociatedWithFile);
            }
            else
            {
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(sProjectNameToStore, DiggingModes_ZalriViaGPS.LandXML_Triangles, dValueToSubtractEverything, mainMenuForm, true, sourceOfProject, projectID,dateTimeAssociatedWithFile);
            }

			mainMenuForm.zalriViaProjectSettingsIO.WriteXMLMapInfo(sProjectNameToStore, ref xmlMapInfo, mainMenuForm, false, dValueToSubtractEverything, false, new ZalriViaBackGroundMapStruct[0], false);

			if (xmlMapInfo.surfaceArray.Length != 0)
            {
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(sProjectNameToStore, xmlMapInfo.surfaceArray[0].Name);
            }
            else
            {
                if (xmlMapInfo.stringLineLayerArray.Length != 0)
                {
                    mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(sProjectNameToStore, xmlMapInfo.stringLineLayerArray[0].sName);
                }
            }
        }



        #endregion

        #region Extract Application Stuff.

        private void ExtractSurfaces(StreamReader xmlTextReaderIncoming)
        {

        }

        private void ExtractAlignments(StreamReader xmlTextReaderIncoming)
        {

        }

        private void ExtractFeature(StreamReader xmlTextReaderIncoming, string sCode)
        {

        }

        private void ExtractFeature(StreamReader xmlTextReaderIncoming)
        {

        }

        private void ExtractAlignment(StreamReader xmlTextReaderIncoming)
        {
        }

        private void ToDoWithAlignement(StreamReader xmlTextReaderIncoming)
        {

        }

        private string ToDoWithFeature(StreamReader xmlTextReaderIncoming)
        {
            string sStore = "";

            return sStore;
        }
        #endregion

        #region Extract Coordinates And other stuff associated. 

        /// <summary>
        /// Prepares the string lines for storage: drops zero coordinates, subtracts one shared
        /// offset, attaches the matching clothoid line to each layer's main line, builds float
        /// vectors and lets DuplicateLinesIfNeeded finish. The offset is applied before the float
        /// conversion, so the float values hold the reduced coordinates.
        /// </summary>
        private void DoNecessaryStringLineCalculations(ref XML_Map_Info xmlMapInfoIncoming)
        {
            // First remove zeroCoordinaets.
            readCalcClass.RemoveZeroCoordinates(ref xmlMapInfoIncoming.stringLinesTemp);

            // The offset is derived from the temporary lines but subtracted from the lines held in
            // the layers, and only when no offset was set before.
            if (bValueToSubtractEverythingSet == false)
            {
                readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, xmlMapInfoIncoming.stringLinesTemp);
                for (int i = 0; i < xmlMapInfo.stringLineLayerArray.GetLength(0); i++)
                {
                    readCalcClass.WithDrawValueToSubtract(ref xmlMapInfo.stringLineLayerArray[i].stringLinesInLayer, dValueToSubtractEverything);
                }
                bValueToSubtractEverythingSet = true;
            }

            // For each layer only the first main-line name found in it is used; names are compared
            // after the fixed marker suffix is trimmed, so a renamed duplicate of a main line also
            // matches.
            for (int i = 0; i < xmlMapInfoIncoming.stringLineLayerArray.Length; i++)
            {
                for (int j = 0; j < xmlMapInfoIncoming.sTempCenterLinesArray.Length; j++)
                {
                    bool bFound = false;
                    for (int k = 0; k < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer.Length; k++)
                    {
                        if (xmlMapInfoIncoming.sTempCenterLinesArray[j] == UsefulStringMethods.TrimEndFromRemove(xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].sName, "33Pippen"))
                        {
                            xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].bCenterLine = true;
                            // The clothoid line at the same index as the layer is taken for that
                            // layer and shifted by the same offset as the points.
                            readCalcClass.WithDrawValueToSubtract(ref xmlMapInfoIncoming.tempClothoidLine[i], dValueToSubtractEverything);

                            xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].clothoidLine = xmlMapInfoIncoming.tempClothoidLine[i];
                            bFound = true;
                            break;
                        }
                    }
                    if (bFound)
                    {
                        break;
                    }
                }
            }

			for (int i = 0; i < xmlMapInfoIncoming.stringLineLayerArray.Length; i++)
            {
                for (int k = 0; k < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer.Length; k++)
                {
                    // Each point becomes a float vector with its axes reordered: the first
                    // component takes Y, the second Z and the third X, and the profile number is
                    // kept. Example: X 10, Y 20, Z 3 becomes (20, 3, 10).
                    xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].vVectorWithProfileNumber = new Vector3_W_Profilenumber[xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber.Length];

                    for (int j = 0; j < xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].vVectorWithProfileNumber.Length; j++)
                    {
                        xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].vVectorWithProfileNumber[j] = new Vector3_W_Profilenumber((float)xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dCoordinate.Y, (float)xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dCoordinate.Z, (float)xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dCoordinate.X, xmlMapInfoIncoming.stringLineLayerArray[i].stringLinesInLayer[k].dVectorWithProfileNumber[j].dProfileNumber);
                    }
                }
            }


            readCalcClass.DuplicateLinesIfNeeded(ref xmlMapInfoIncoming);
        }

        private void DoNecessarySurfaceCalculations(ref Surfaces surfaceIncoming, string sNameIncoming)
        {
            exReason = ExceptionReason.NoTriangles;
            dVector3[] dVectorArrayToConvert = new dVector3[sCoordinatesText.Length];
            bool bDerpError = false;
            int[] null2 = new int[0];
            readCalcClass.SetPointsInTextToVectors(ref dVectorArrayToConvert, sCoordinatesText.TextArray, ref null2, out bDerpError);
            sCoordinatesText.Dispose();
            surfaceIncoming.vPointsArray = new Microsoft.DirectX.Vector3[dVectorArrayToConvert.Length];

            surfaceIncoming.Name = sNameIncoming;

            #region finding the most extreme coordinates in NSEW and HL

            readCalcClass.FindFarthestNESW(dVectorArrayToConvert, ref surfaceIncoming.dNorthernMostPoint, ref surfaceIncoming.dSouthernMostPoint, ref surfaceIncoming.dEasternMostPoint, ref surfaceIncoming.dWesternMostPoint, ref surfaceIncoming.dLowestPoint, ref surfaceIncoming.dHighestPoint);

            if (bValueToSubtractEverythingSet == false)
            {
                readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, surfaceIncoming);
                bValueToSubtractEverythingSet = true;
            }

            // determine and store points in texts to dvector3 arrays and then into vector3 object in surfaces (we want all our values to be floats). And witdraw the smallest values to store surfaces.
            readCalcClass.WithDrawValueToSubtractAndSetEverytingToFloat(ref surfaceIncoming.vPointsArray, dVectorArrayToConvert, dValueToSubtractEverything);

            dVectorArrayToConvert = null;

            #endregion

            #region Store triangles

            surfaceIncoming.zalriViaTriangels = new ZalriViaTriangle[sFacesText.Length];

            for (int i = 0; i < surfaceIncoming.zalriViaTriangels.Length; i++)
            {
                surfaceIncoming.zalriViaTriangels[i] = new ZalriViaTriangle();

            }

            readCalcClass.SetRightPointsForTrianles(ref surfaceIncoming.zalriViaTriangels, sFacesText.TextArray);

            sFacesText.Dispose();

            #endregion

            RemoveTriangleDuplicates(ref surfaceIncoming);

            readCalcClass.SetNumberInSurfaceFaces(ref surfaceIncoming.zalriViaTriangels);
            readCalcClass.SortTrianglesClockwise(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            // We find the neighbours here, this will speed up the blinds regardless of if there are done any changes to the surface.
            readCalcClass.FindTriangleNeighbours(ref surfaceIncoming,ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.SetSENW(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.CalculateNormalOfTriangle(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            // Here we may calculate roof and non-roof triangles.
            readCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref surfaceIncoming.zalriViaTriangels);

            // Set color of triangle for us in each triangel objects.
            readCalcClass.SetColorOfTriangle(ref surfaceIncoming.zalriViaTriangels, CameraVariablesClass.InitialGammaValue, CameraVariablesClass.InitialDifferenceScaleFactor);

            readCalcClass.SetBarryCenter(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            exReason = ExceptionReason.NoKnownreason;
        }

        /// <summary>
        /// Maps triangle corners that refer to a repeated point onto its first occurrence. Points
        /// must match exactly in X, Y and Z; the point array itself is left unchanged and only
        /// triangle indices move. Example: equal points 1, 4 and 7 yield pairs 4 to 1, 7 to 1 and 7
        /// to 4, and every copy ends at index 1. The search compares every point with every later
        /// one.
        /// </summary>
        public static void RemoveTriangleDuplicates(ref Surfaces surfaceIncoming)
        {
            int[] iDoubleStore = new int[0];
            ArrayList aDoubleArray = new ArrayList(iDoubleStore);
            int[] iNotDoubleStore = new int[0];
            ArrayList aNotDoubleArray = new ArrayList(iNotDoubleStore);

            // Remove Duplicates
            for (int i = 0; i < surfaceIncoming.vPointsArray.Length; i++)
            {
                for (int j = i; j < surfaceIncoming.vPointsArray.Length; j++)
                {
                    if (surfaceIncoming.vPointsArray[i].X == surfaceIncoming.vPointsArray[j].X && surfaceIncoming.vPointsArray[i].Y == surfaceIncoming.vPointsArray[j].Y && surfaceIncoming.vPointsArray[i].Z == surfaceIncoming.vPointsArray[j].Z && i != j)
                    {

                        aDoubleArray.Add(j);
                        aNotDoubleArray.Add(i);

                    }
                }
            }

            iDoubleStore = (int[])aDoubleArray.ToArray(typeof(int));
            iNotDoubleStore = (int[])aNotDoubleArray.ToArray(typeof(int));

            // Pairs are applied in the order found, each corner checked against every pair, so a
            // corner already moved to a lower index is not changed again by a later pair for its
            // old index.
            for (int i = 0; i < surfaceIncoming.zalriViaTriangels.Length; i++)
            {
                for (int j = 0; j < iDoubleStore.Length; j++)
                {
                    if (surfaceIncoming.zalriViaTriangels[i].Number_First_Point == iDoubleStore[j])
                    {
                        surfaceIncoming.zalriViaTriangels[i].Number_First_Point = iNotDoubleStore[j];
                    }

                    if (surfaceIncoming.zalriViaTriangels[i].Number_Second_Point == iDoubleStore[j])
                    {
                        surfaceIncoming.zalriViaTriangels[i].Number_Second_Point = iNotDoubleStore[j];
                    }

                    if (surfaceIncoming.zalriViaTriangels[i].Number_Third_Point == iDoubleStore[j])
                    {
                        surfaceIncoming.zalriViaTriangels[i].Number_Third_Point = iNotDoubleStore[j];
                    }
                }
            }
        }

        private void ExtractIrregularLineInfo(StreamReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength)
        {
        }

        private void ExtractIrregularLineInfo(StreamReader xmlTextReaderIncoming, double dProfileStart)
        {

        }

        private void ExtractLineInfo(StreamReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength)
        {
        }

        private void ExtractLineInfo(StreamReader xmlTextReaderIncoming, double dProfileStart)
        {

        }

        private void ExtractCircCurveArc(StreamReader xmlTextReaderIncoming, double dProfileStart, bool bRotateClockWise, double dRadius)
        {

        }

        private void ExtractClothoid(StreamReader xmlTextReaderIncoming, double dStartIncoming, double dLengthIncoming, bool bRotClockWiseIncoming, double dRadiusStartIncoming, double dRadiusEndIncoming)
        {

        }



        private dVector3_W_Profilenumber SetStartCoordinate(StreamReader xmlTextReaderIncoming, dVector3_W_Profilenumber dStart)
        {
            return dStart;
        }

        private dVector3_W_Profilenumber SetEndCoordinate(StreamReader xmlTextReaderIncoming, dVector3_W_Profilenumber dStart)
        {
            return dStart;
        }

        private dVector3_W_Profilenumber SetCenterCoordinate(StreamReader xmlTextReaderIncoming, dVector3_W_Profilenumber dStart)
        {
            return dStart;
        }

        private void ExtractProfile(StreamReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
        }

        private bool ExtractProfileAlignment(StreamReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {

            return true;
        }

        private void ExtractPVI(StreamReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
        }

        private void ExtractCurveProfile(StreamReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
        }

        private void ExtractFaces(StreamReader xmlTextReaderIncoming)
        {

        }

        private void ExtractPoints(StreamReader xmlTextReaderIncoming)
        {
        }

        private void ExtractPointList3D(StreamReader xmlTextReaderIncoming)
        {

        }


        private dVector3_W_Profilenumber[] SetCoordinates2d(StreamReader xmlTextReaderIncoming)
        {
            dVector3_W_Profilenumber[] dVectorStore = new dVector3_W_Profilenumber[0];
            return dVectorStore;
        }

        private void ExtractProjectInfo(StreamReader xmlReaderIncoming)
        {
        }

        private void ExtractUnitInfo(StreamReader xmlReaderIncoming)
        {
        }

        private void ExtractLandXMLInfo(StreamReader xmlReaderIncoming)
        {
        }

        private void ExtractApplicationInfo(StreamReader xmlReaderIncoming)
        {
        }

        private void ExtractAuthorInfo(StreamReader xmlReaderIncoming)
        {
        }

        private void ExtractMeasuringUnit(StreamReader xmlReaderIncoming)
        {
        }

        #endregion
    }
}
