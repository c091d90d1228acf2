/*
 * Imports a line project from the ".lmd" XML descriptors in an "\In\" folder and from the .geo,
 * .lin and .prf text files each descriptor names. It then groups the string lines into named
 * layers, attaches center-line alignment data and writes the result as a new project. ReadXMLInfo
 * drives every step: it parses each .lmd, reads the three referenced files in a fixed order,
 * reorders and groups the layer contents, validates them and calls StoreValuesToDisk. All parsers
 * append into shared instance state (xmlMapInfo, sLinesInLayers, iLineCodesInLayers,
 * sLayerNameArray, sTempCenterLinesArray), so each parser depends on what the earlier ones left
 * behind. The outcome is reported only through readStatus. A separate triangle-surface pipeline
 * offsets and shades surfaces and merges duplicate vertices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using System.Text;
using IxraVo.Vector;
using ZalriVia.DrawingClasses;
using ZalriVia.Files.IO;
using ZalriVia.HelpingClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    /// <summary>
    /// One instance serves one import. Apart from the sFilesToRead slots, no collected state is
    /// ever cleared, so every file read adds to what earlier files stored.
    /// </summary>
    class ReadLinFromFile
    {
        private SourceOfProjectFile sourceOfProject;
        private long projectID;
        private DateTime dateTimeAssociatedWithFile;


        /// <summary>
        /// The caller can read or set bContinue, but no method in this class reads it.
        /// </summary>
        internal bool bContinue = true;
        /// <summary>
        /// Moves from Storing to DoneStoring on success. Otherwise it ends as one of the three
        /// failure values set in ReadXMLInfo.
        /// </summary>
        internal ReadStatus readStatus;
        StructToAddText sFacesText;
        StructToAddText sCoordinatesText;
        string sProjectNameToStore;
        MainMenuForm mainMenuForm;
        ReadXMLCalculationClass readCalcClass;
        internal const double dDuplicatePointLimit = .01;
        internal const double dArrowHeightAllowed = .003;
        /// <summary>
        /// Equals π/200 and is used to convert bearings from gon to radians: 100 gon times this
        /// factor gives about 1.5708, which is π/2.
        /// </summary>
        private const double dGonToRad = 0.015707963267948967;
        
        XML_Map_Info xmlMapInfo = new XML_Map_Info();
        /// <summary>
        /// Set once the coordinate offset has been computed. Both the string-line and the surface
        /// paths check it, so the first path to run fixes the offset for the whole project and
        /// nothing is offset twice.
        /// </summary>
        bool bValueToSubtractEverythingSet = false;
        /// <summary>
        /// Offset subtracted from every stored coordinate and passed to CreateNewProject and
        /// WriteXMLMapInfo, so the project can recover the original coordinates.
        /// </summary>
        dVector3 dValueToSubtractEverything = new dVector3();
        ZalriViaProjectsValues zalriViaProjectsValues;

        /// <summary>
        /// No method in the class reads or writes sSurfaceNames.
        /// </summary>
        string[] sSurfaceNames = new string[0];

        internal int iCurrentLayer = 0;

        /// <summary>
        /// Holds one row of line names per layer. Rows come from StringCodes blocks in the .lmd and
        /// from "RR Stringline Layer" header entries in the .geo. Row k lines up with
        /// sLayerNameArray[k] and with sTempCenterLinesArray[k].
        /// </summary>
        string[][] sLinesInLayers = new string[0][];

        /// <summary>
        /// Holds the numeric codes that match sLinesInLayers row by row. ReadXMLInfo sorts each
        /// layer's names by these codes.
        /// </summary>
        float[][] iLineCodesInLayers = new float[0][];

        /// <summary>
        /// Holds distinct layer names taken from DocFileRef "name" attributes. ReadAllFileInfoGeo
        /// pads it with "Layer n" names until it has as many entries as there are layers.
        /// </summary>
        string[] sLayerNameArray = new string[0];

        enum ArcType
        {
            arc,
            chord
        }
        [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
        internal enum ReadStatus
        {
            Started,
            Storing,
            DoneStoring,
            Doing,
            NoTrianglesFoundLessThanTwoLinesFound,
            NoTrianglesFoundOrNoLinesListed,
            SomethingWrongWithFIle
        }

        /// <summary>
        /// Holds referenced file paths in fixed slots: 0 is .geo, 1 is .lin and 2 is .prf.
        /// ReadXMLInfo visits the slots in index order, so .prf data always follows the .lin it
        /// belongs to.
        /// </summary>
        string[] sFilesToRead = new string[3];
        enum SpiType
        {
            Clothoid
        }

        enum ExceptionReason
        {
            NoTriangles,
            NoKnownreason
        }
        /// <summary>
        /// Set to NoTriangles only while DoNecessarySurfaceCalculations runs. If an exception
        /// escapes during that time, the catch in ReadXMLInfo reports
        /// NoTrianglesFoundOrNoLinesListed instead of SomethingWrongWithFIle.
        /// </summary>
        ExceptionReason exReason = ExceptionReason.NoKnownreason;

        internal ReadLinFromFile(MainMenuForm mainMenuFormIncoming, ZalriViaProjectsValues zalriViaProjectValuesIncoming, string sProjectNameIncoming, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            this.sourceOfProject = sourceOfProject;
            this.projectID = projectID;
            this.dateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            zalriViaProjectsValues = zalriViaProjectValuesIncoming;
            // Each text field of xmlMapInfo starts as an empty string instead of null, and both
            // arrays start empty, so the later Length checks and ExpandArray calls get an array to
            // work on.
            this.xmlMapInfo.ApplicationName = "";
            this.xmlMapInfo.Author = "";
            this.xmlMapInfo.DateCreated = "";
            this.xmlMapInfo.ManufacturerName = "";
            this.xmlMapInfo.ManufacturerURL = "";
            this.xmlMapInfo.ManufacturerVersion = "";
            this.xmlMapInfo.ProjectDescription = "";
            this.xmlMapInfo.ProjectName = "";
            this.xmlMapInfo.TimeCreated = "";
            this.xmlMapInfo.XMLVersion = "";
            this.xmlMapInfo.surfaceArray = new Surfaces[0];
            this.xmlMapInfo.stringLinesTemp = new StringLines[0];

            this.sProjectNameToStore = sProjectNameIncoming;
            // Every "." is removed from the name. For example, "Road.A" becomes "RoadA". The
            // dot-free text is both the name passed to the project writer and the path ReadXMLInfo
            // searches for "\In\".
            this.sProjectNameToStore = sProjectNameToStore.Replace(".", "");
            this.readCalcClass = new ReadXMLCalculationClass();
        }

        /// <summary>
        /// The single object parameter matches System.Threading.WaitCallback, so the read can be
        /// queued to the thread pool. stateInfo is ignored.
        /// </summary>
        internal void ReadXMLFileNow(object stateInfo)
        {
            ReadXMLInfo();
        }

        /// <summary>
        /// Runs the whole import. It parses every .lmd, reads the files each one references,
        /// reorders the names in each layer, builds the layers, validates them and stores the
        /// project. Every exit leaves its result in readStatus.
        /// </summary>
        private void ReadXMLInfo()
        {
            string[] sArray = new string[0];
            string[] aSplit;
            // A folder is listed only when the name contains "\In\". Otherwise sArray stays empty,
            // nothing is read and the checks below end with NoTrianglesFoundLessThanTwoLinesFound.
            if (UsefulStringMethods.Contains(sProjectNameToStore, "\\In\\"))
            {
                aSplit = new string[] { "\\In\\" };
                // Lists the folder up to and including the first "\In\". For "D:\Jobs\In\Roadlmd"
                // it lists every file in "D:\Jobs\In\". The list is sorted so the descriptors are
                // handled in name order.
                sArray = Directory.GetFiles(sProjectNameToStore.Split(aSplit, StringSplitOptions.None)[0] + aSplit[0]);
            }
            Array.Sort<string>(sArray);
            for (int t = 0; t < sArray.Length; t++)
            {

                try
                {
                    // Only .lmd descriptors are handled here. The .geo, .lin and .prf files are
                    // reached only through the paths a descriptor lists.
                    if (System.IO.Path.GetExtension(sArray[t]).ToLower() == ".lmd")
                    {
                        using (StreamReader sReader = new StreamReader(sArray[t]))
                        {
                            //read details
                            XmlTextReader xmlReader = new System.Xml.XmlTextReader(sReader);
                            // A null XmlResolver stops the reader from fetching external resources
                            // that the descriptor refers to.
                            xmlReader.XmlResolver = null;
                            ReadlmdInfo_WhileLoop(xmlReader);

                        }
                        // The referenced files are read only when the descriptor supplied all
                        // three paths. If any slot is still empty, that descriptor adds only its
                        // layer names and string codes.
                        if ((sFilesToRead[0] != "" && sFilesToRead[1] != "" & sFilesToRead[2] != ""))
                        {
                            // The order is fixed as .geo, then .lin, then .prf. .prf rows are
                            // appended to the ClothoidLine that the .lin read has just added. The
                            // paths are opened exactly as written in the descriptor.
                            for (int tt = 0; tt < sFilesToRead.Length; tt++)
                            {
                                using (StreamReader sReader = new StreamReader(sFilesToRead[tt]))
                                {
                                    if (System.IO.Path.GetExtension(sFilesToRead[tt]).ToLower() == ".geo")
                                    {
                                        //read details
                                        ReadGeoInfo_WhileLoop(sReader);
                                    }
                                    else if (System.IO.Path.GetExtension(sFilesToRead[tt]).ToLower() == ".lin")
                                    {
                                        //read details
                                        ReadLinInfo_WhileLoop(sReader, Path.GetFileNameWithoutExtension(sArray[t]));
                                    }
                                    else if (System.IO.Path.GetExtension(sFilesToRead[tt]).ToLower() == ".prf")
                                    {
                                        //read details
                                        ReadprfInfo_WhileLoop(sReader, Path.GetFileNameWithoutExtension(sArray[t]));
                                    }
                                }
                            }
                        }

                    }
                }
                catch (Exception)
                {
                    // Any exception while handling a descriptor triggers a second attempt. The
                    // same file is reread as .geo text using code page 1252. If that attempt also
                    // throws, the import stops at once and nothing is stored.
                    try
                    {

                        using (StreamReader sReader = new StreamReader(sArray[t], Encoding.GetEncoding(1252)))
                        {
                            //read details
                            ReadGeoInfo_WhileLoop(sReader);
                        }
                    }
                    catch (Exception)
                    {
                        if (exReason == ExceptionReason.NoKnownreason)
                        {
                            this.readStatus = ReadStatus.SomethingWrongWithFIle;
                        }
                        else
                        {
                            this.readStatus = ReadStatus.NoTrianglesFoundOrNoLinesListed;
                        }
                        return;
                    }
                }
            }
            // Puts each layer's names in code order and places the layer's center line where the
            // codes turn positive. Example: row ["-1","2","1","0"], codes [-1,2,1,0], center line
            // "0". The non-center names sort to ["-1","1","2"] with codes [-1,1,2]. Slot 0 gets
            // "-1", slot 1 gets "0", slot 2 gets "1" and slot 3 gets "2". A code of exactly 0
            // stays before the center line.
            for (int k = 0; k < sLinesInLayers.GetLength(0); k++)
            {
                string[] stgArray = new string[0];
                float[] fArray = new float[0];

                for (int m = 0; m < sLinesInLayers[k].Length; m++)
                {
                    if (sLinesInLayers[k][m] != xmlMapInfo.sTempCenterLinesArray[k])
                    {
                        stgArray = UsefulArrayMethods.ExpandArray(stgArray, sLinesInLayers[k][m]);
                        fArray = UsefulArrayMethods.ExpandArray(fArray, iLineCodesInLayers[k][m]);
                    }
                }
                Array.Sort(fArray, stgArray);
                bool bExcuted = false;
                for (int p = 0; p < stgArray.Length; p++)
                {
                    // The center line is inserted only when removing it actually shortened the
                    // list. Once it is inserted, every later name shifts one slot to the right.
                    if (fArray[p] > 0 & bExcuted == false & stgArray.Length < sLinesInLayers[k].Length)
                    {
                        sLinesInLayers[k][p] = xmlMapInfo.sTempCenterLinesArray[k];
                        bExcuted = true;

                    }
                    if (bExcuted == false)
                    {
                        sLinesInLayers[k][p] = stgArray[p];
                    }
                    else
                    {
                        sLinesInLayers[k][p + 1] = stgArray[p];
                    }

                }
            }
            // Builds a StringLineLayer only for layers that list more than two names. The layer's
            // lines are added in the order of its sorted name list, so that order carries into the
            // stored layer.
            for (int r = 0; r < sLinesInLayers.GetLength(0); r++)
            {
                if (sLinesInLayers[r].Length > 2)
                {
                    xmlMapInfo.stringLineLayerArray = UsefulArrayMethods.ExpandArray(xmlMapInfo.stringLineLayerArray, new StringLineLayer(sLayerNameArray[r]));
                    for (int s = 0; s < sLinesInLayers[r].Length; s++)
                    {
                        for (int t = 0; t < xmlMapInfo.stringLinesTemp.Length; t++)
                        {
                            // Lines are matched by their original name and by their layer number.
                            // Copies with a repeated name share one original name, so all copies
                            // in that layer are added together.
                            if (xmlMapInfo.stringLinesTemp[t].sOriginalName == sLinesInLayers[r][s] & r == xmlMapInfo.stringLinesTemp[t].iLayerNumber)
                            {
                                xmlMapInfo.stringLineLayerArray[xmlMapInfo.stringLineLayerArray.Length - 1].Add(xmlMapInfo.stringLinesTemp[t]);
                            }
                        }
                    }
                }
            }

            this.readStatus = ReadStatus.Storing;
            bool bStore = true;

            // Projects with a surface always go on to storage. Without a surface, at least two
            // string lines and at least one built layer are needed, or the method stops with a
            // failure status and writes nothing.
            if (xmlMapInfo.surfaceArray.Length < 1)
            {
                if (this.xmlMapInfo.stringLinesTemp.Length < 2)
                {
                    bStore = false;
                    this.readStatus = ReadStatus.NoTrianglesFoundLessThanTwoLinesFound;
                    return;
                }
                else
                {
                    if (xmlMapInfo.stringLineLayerArray.GetLength(0) < 1)
                    {
                        bStore = false;
                        this.readStatus = ReadStatus.NoTrianglesFoundOrNoLinesListed;
                        return;
                    }
                }
            }
            
            if (bStore)
            {
                StoreValuesToDisk();
            }
            else
            {
                return;
            }
            this.readStatus = ReadStatus.DoneStoring;
        }

        /// <summary>
        /// Reads horizontal alignment rows into a new ClothoidLine named after the .lmd descriptor,
        /// not after the .lin file. Each call adds exactly one ClothoidLine, even if no row
        /// qualifies.
        /// </summary>
        private void ReadLinInfo_WhileLoop(StreamReader reader, string sNameOfLine)
        {
            string stgLine = "";
            int v = 0;
            xmlMapInfo.tempClothoidLine = UsefulArrayMethods.ExpandArray(xmlMapInfo.tempClothoidLine, new ClothoidLine(sNameOfLine));
            while ((stgLine = reader.ReadLine()) != null)
            {
                string[] sArrayTemp = stgLine.Split(UsefulStringMethods.cToSplit_Comma);
                // Only comma-separated rows with at least nine fields are used. Column 0 is
                // skipped. Columns 1 to 8 give X, Y, profile number, radius, bearing, clothoid
                // parameter, end radius and length. Shorter rows are skipped.
                if (sArrayTemp.Length > 8)
                {
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams = UsefulArrayMethods.ExpandArray(xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams, new ClothoidParams());
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].X = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[1]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].Y = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[2]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dProfileNumber = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[3]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dRadius = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[4]);
                    // The bearing column is in gon. For example, 200 gon times dGonToRad gives π
                    // radians.
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dBearing = dGonToRad * ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[5]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dClothoidParam = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[6]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dEndRadius = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[7]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1].dLength = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[8]);
                    SetLineType(ref xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].clothoidParams.Length - 1]);
                }
                v++;
            }

        }

        /// <summary>
        /// The clothoid parameter is checked first, so an element with both a clothoid parameter
        /// and a radius is typed Clothoid. With parameter 0 and radius 250, the element is a
        /// CircleCurve. With both 0, it is a StraightLine.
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
        /// Appends vertical profile rows to the most recently added ClothoidLine. This needs
        /// ReadLinInfo_WhileLoop to have run earlier for the same descriptor.
        /// </summary>
        private void ReadprfInfo_WhileLoop(StreamReader reader, string sNameOfLine)
        {
            string stgLine = "";
            int v = 0;
            while ((stgLine = reader.ReadLine()) != null)
            {
                string[] sArrayTemp = stgLine.Split(UsefulStringMethods.cToSplit_Comma);
                // Rows need at least six fields. Columns 1 to 5 give profile number, elevation,
                // slope, radius and distance, and column 0 is skipped.
                if (sArrayTemp.Length > 5)
                {
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams = UsefulArrayMethods.ExpandArray(xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams, new VerticalParams());
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dProfileNumber = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[1]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dElevation = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[2]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dSlope = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[3]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dRadius = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[4]);
                    xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams[xmlMapInfo.tempClothoidLine[xmlMapInfo.tempClothoidLine.Length - 1].verticalParams.Length - 1].dDistance = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[5]);
                }
                v++;
            }
        }

        /// <summary>
        /// Scans .geo text for section headers. Each section reader consumes its own lines from the
        /// same reader, so this loop resumes right after the section ends.
        /// </summary>
        private void ReadGeoInfo_WhileLoop(StreamReader reader)
        {
            string stgLine = "";

            while ((stgLine = reader.ReadLine()) != null)
            {
                if (stgLine.StartsWith("FileHeader"))
                {
                    ReadAllFileInfoGeo(reader);
                }
                else if (stgLine.StartsWith("LineList"))
                {
                    ReadLineListGeo(reader);
                }
            }
        }
        /// <summary>
        /// Walks the descriptor's XML. Each StringCodes block becomes one layer row. DocFileRef
        /// attributes fill the file slots and the layer names.
        /// </summary>
        private void ReadlmdInfo_WhileLoop(XmlTextReader reader)
        {
            // The slots are cleared for each descriptor, so paths from an earlier .lmd are never
            // reused.
            sFilesToRead[0] = "";
            sFilesToRead[1] = "";
            sFilesToRead[2] = "";
            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;


                // if node type is an element 
                if ((nType == XmlNodeType.Element))
                {
                    if (reader.Name == "StringCodes")
                    {
                        ReadStringCodes(reader);
                    }
                    else if (reader.Name == "DocFileRef")
                    {
                        while (reader.MoveToNextAttribute())
                        {
                            switch (reader.Name)
                            {
                                // The path goes into a slot chosen by its extension, compared
                                // without regard to case. A later reference with the same
                                // extension replaces an earlier one, and other extensions are
                                // ignored.
                                case "path":
                                    if (System.IO.Path.GetExtension(reader.Value).ToLower() == ".lin")
                                    {
                                        this.sFilesToRead[1] = reader.Value;
                                    }
                                    else if (System.IO.Path.GetExtension(reader.Value).ToLower() == ".prf")
                                    {
                                        this.sFilesToRead[2] = reader.Value;
                                    }
                                    else if (System.IO.Path.GetExtension(reader.Value).ToLower() == ".geo")
                                    {
                                        this.sFilesToRead[0] = reader.Value;
                                    }
                                    break;
                                case "name":
                                    // A layer name is added only if it is not already listed, so
                                    // repeated references to one layer give a single name.
                                    if (UsefulStringMethods.Contains(sLayerNameArray, reader.Value) == false)
                                    {
                                        sLayerNameArray = UsefulArrayMethods.ExpandArray(sLayerNameArray, reader.Value);
                                    }

                                    break;
                            }

                        }

                    }
                }


            }
        }

        /// <summary>
        /// Reads StringCode elements until the closing StringCodes tag. It then appends one row to
        /// sLinesInLayers and one to iLineCodesInLayers together, so the two jagged arrays stay
        /// aligned by layer.
        /// </summary>
        private void ReadStringCodes(XmlTextReader reader)
        {
            string[] sSurfaceNameArray = new string[0];
            float[] iNameNumbersArray = new float[0];
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case (XmlNodeType.Element):
                        if (reader.Name == "StringCode")
                        {
                            while (reader.MoveToNextAttribute())
                            {
                                switch (reader.Name)
                                {
                                    case "code":
                                        // The "code" attribute is stored twice: as text, which
                                        // later becomes the line name, and as a float, which is
                                        // used to sort the names. The "desc" attribute is read
                                        // past but not kept.
                                        sSurfaceNameArray = UsefulArrayMethods.ExpandArray(sSurfaceNameArray, reader.Value);
                                        iNameNumbersArray = UsefulArrayMethods.ExpandArray(iNameNumbersArray, ZalriVia_ConvertClass.ToSingle(reader.Value));
                                        break;
                                    case "desc":
                                        break;
                                }
                            }
                        }
                        break;
                    case (XmlNodeType.EndElement):
                        // If the input ends before the closing StringCodes tag, no row is appended
                        // for this block.
                        if (reader.Name == "StringCodes")
                        {
                            this.sLinesInLayers = UsefulArrayMethods.ExpandArray(sLinesInLayers, sSurfaceNameArray);
                            this.iLineCodesInLayers = UsefulArrayMethods.ExpandArray(iLineCodesInLayers, iNameNumbersArray);
                            return;
                        }
                        break;
                }

            }
        }

        /// <summary>
        /// Reads the .geo line list. "Line" rows start new string lines and "Point" rows add
        /// coordinates to the newest line. Reading stops after three "end" rows in a row with no
        /// Point between them, or at the end of the stream.
        /// </summary>
        private void ReadLineListGeo(StreamReader reader)
        {
            string stgLine = "";
            int v = 0;
            while ((stgLine = reader.ReadLine()) != null)
            {
                // Tabs are removed first so that indented rows still match the StartsWith checks.
                stgLine = stgLine.Replace("\t", "");
                if (stgLine.StartsWith("Line"))
                {
                    string[] strLine = stgLine.Split(new char[] { UsefulStringMethods.stringChar });
                    StringLines stringLineTemp = new StringLines();
                    // Field 3 of the row, split on UsefulStringMethods.stringChar, is the line
                    // name.
                    stringLineTemp.sOriginalName = strLine[3];
                    int iNumberOfSameLines = 0;
                    // A repeated name is made unique, and every copy is marked irregular. If two
                    // lines named "K1" already exist, the third one is named "K133Pippen2". Later,
                    // TrimEndFromRemove strips that suffix again when center lines are matched.
                    for (int t = 0; t < xmlMapInfo.stringLinesTemp.Length; t++)
                    {
                        if (xmlMapInfo.stringLinesTemp[t].sOriginalName == stringLineTemp.sOriginalName)
                        {
                            iNumberOfSameLines++;
                            xmlMapInfo.stringLinesTemp[t].bIrregularLine = true;
                        }
                    }
                    if (iNumberOfSameLines > 0)
                    {
                        stringLineTemp.sName = stringLineTemp.sOriginalName + "33Pippen" + iNumberOfSameLines.ToString();
                        stringLineTemp.bIrregularLine = true;
                    }
                    else
                    {
                        stringLineTemp.sName = stringLineTemp.sOriginalName;
                    }
                    // The line is assigned to the last layer named so far, which is the number of
                    // names collected minus one.
                    stringLineTemp.iLayerNumber = (sLayerNameArray.Length - 1);
                    this.xmlMapInfo.stringLinesTemp = UsefulArrayMethods.ExpandArray(xmlMapInfo.stringLinesTemp, stringLineTemp);
                }
                else if (stgLine.StartsWith("Point"))
                {
                    // Each Point row resets the count of "end" rows, so only "end" rows with no
                    // Point between them count toward the stop at three.
                    v = 0;
                    string[] sArrayTemp = stgLine.Split(UsefulStringMethods.cToSplit_Comma);
                    if (sArrayTemp.Length > 3)
                    {
                        dVector3_W_Profilenumber dVectorTemp = new dVector3_W_Profilenumber();
                        dVectorTemp.dCoordinate.X = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[1]);
                        dVectorTemp.dCoordinate.Y = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[2]);
                        dVectorTemp.dCoordinate.Z = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp[3]);

                        //Here Center line and profilenumber.
                        string[] sArrayTemp2 = sArrayTemp.Length > 4 ? sArrayTemp[4].Split(new char[] { '/' }) : new string[0];

                        // The optional fifth field is split on '/'. The last character of the
                        // second part is dropped before that part is parsed. For example,
                        // "A/12.5x" gives a profile number of 12.5.
                        if (sArrayTemp2.Length > 1)
                        {
                            sArrayTemp2[1] = sArrayTemp2[1].Remove(sArrayTemp2[1].Length - 1, 1);
                            dVectorTemp.dProfileNumber = ZalriVia_ConvertClass.ToDoubleFull(sArrayTemp2[1]);
                        }
                        // The point is added to the newest line, so a Point row must follow a Line
                        // row.
                        xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectorTemp);

                    }
                }
                else if (stgLine.StartsWith("end"))
                {
                    v++;
                    if (v >= 3)
                    {
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// Reads "key" and "value" pairs from the .geo header until an "end" row is reached.
        /// </summary>
        private void ReadAllFileInfoGeo(StreamReader reader)
        {
            string stgLine = "";

            while ((stgLine = reader.ReadLine()) != null)
            {
                if (stgLine.StartsWith("end"))
                {
                    // If the header did not give a name for every layer read so far, numbered
                    // names are added until every layer has one. Example: with two names already
                    // present, the next one is "Layer 3".
                    if (sLayerNameArray.Length != sLinesInLayers.GetLength(0))
                    {
                        do
                        {
                            sLayerNameArray = UsefulArrayMethods.ExpandArray(sLayerNameArray, "Layer " + Convert.ToString(sLayerNameArray.Length + 1));
                        }
                        while (sLayerNameArray.Length < sLinesInLayers.GetLength(0));
                    }
                    return;
                }
                // After splitting on stringChar, field 1 is the key and field 3 is the value. Rows
                // with fewer than four fields are skipped.
                string[] sArrayTemp = stgLine.Split(new char[] { UsefulStringMethods.stringChar });
                if (sArrayTemp.Length > 3)
                {
                    switch (sArrayTemp[1])
                    {
                        case "Application":
                            xmlMapInfo.ApplicationName = sArrayTemp[3];
                            break;
                        case "Author":
                            xmlMapInfo.Author = sArrayTemp[3];
                            break;
                        case "Main Line":
                            //Expand the array here, move the column down later.
                            xmlMapInfo.sTempCenterLinesArray = UsefulArrayMethods.ExpandArray(xmlMapInfo.sTempCenterLinesArray, sArrayTemp[3]);
                            break;
                        case "RR Stringline Layer":
                            //Expand the array here, move the column down later.
                            string[] sArrayTemp2 = sArrayTemp[3].Split(UsefulStringMethods.cToSplit_Comma);
                            sLinesInLayers = UsefulArrayMethods.ExpandArray(sLinesInLayers, sArrayTemp2);
                            this.sLinesInLayers[this.sLinesInLayers.GetLength(0) - 1] = UsefulArrayMethods.DeleteItemsThatsEqual(sLinesInLayers[this.sLinesInLayers.GetLength(0) - 1]);

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the string-line calculations first, so dValueToSubtractEverything is set before it
        /// is passed to CreateNewProject and WriteXMLMapInfo. Then it stores the project's initial
        /// current layer.
        /// </summary>
        private void StoreValuesToDisk()
        {

            if (xmlMapInfo.stringLinesTemp != null && xmlMapInfo.stringLinesTemp.Length > 0)
            {
                DoNecessaryStringLineCalculations(ref xmlMapInfo);
            }

            // With no surface the project is created in Land_XML_StringLines mode. Otherwise it is
            // created in LandXML_Triangles mode.
            if (xmlMapInfo.surfaceArray.Length < 1)
            {
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(sProjectNameToStore, DiggingModes_ZalriViaGPS.Land_XML_StringLines, this.dValueToSubtractEverything, this.mainMenuForm, true, this.sourceOfProject, this.projectID, this.dateTimeAssociatedWithFile);
            }
            else
            {
                mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(sProjectNameToStore, DiggingModes_ZalriViaGPS.LandXML_Triangles, this.dValueToSubtractEverything, this.mainMenuForm, true, this.sourceOfProject, this.projectID, this.dateTimeAssociatedWithFile);
            }

            mainMenuForm.zalriViaProjectSettingsIO.WriteXMLMapInfo(sProjectNameToStore, ref xmlMapInfo, this.mainMenuForm, false, this.dValueToSubtractEverything, false, new ZalriViaBackGroundMapStruct[0], false);

            // The initial current layer is the first surface if there is one. Otherwise it is the
            // first string-line layer.
            if (xmlMapInfo.surfaceArray.Length > 0)
            {
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(sProjectNameToStore, xmlMapInfo.surfaceArray[0].Name);
            }
            else if (xmlMapInfo.stringLineLayerArray.Length > 0)
            {
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(sProjectNameToStore, xmlMapInfo.stringLineLayerArray[0].sName);
            }
        }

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
            return "";
        }

        /// <summary>
        /// Cleans and offsets the string lines, links each layer's center line to its alignment and
        /// converts points to float vectors. DuplicateLinesIfNeeded runs last.
        /// </summary>
        private void DoNecessaryStringLineCalculations(ref XML_Map_Info xmlMapInfoIncoming)
        {
            readCalcClass.RemoveZeroCoordinates(ref xmlMapInfoIncoming.stringLinesTemp);
            // The offset is computed from the string lines and subtracted from every layer once.
            // The flag prevents a second subtraction if the surface path already set the offset.
            if (bValueToSubtractEverythingSet == false)
            {
                readCalcClass.SetValueToSubtract(ref this.dValueToSubtractEverything, xmlMapInfoIncoming.stringLinesTemp);

                for (int t = 0; t < xmlMapInfo.stringLineLayerArray.GetLength(0); t++)
                {
                    readCalcClass.WithDrawValueToSubtract(ref xmlMapInfo.stringLineLayerArray[t].stringLinesInLayer, dValueToSubtractEverything);
                }
                bValueToSubtractEverythingSet = true;
            }
            for (int k = 0; k < xmlMapInfoIncoming.stringLineLayerArray.Length; k++)
            {
                // Tries each center-line name against the layer's lines, with the "33Pippen"
                // suffix removed. The first match is flagged and both loops stop, so each layer
                // gets at most one center line.
                for (int l = 0; l < xmlMapInfoIncoming.sTempCenterLinesArray.Length; l++)
                {
                    bool bExcecute = false;
                    for (int m = 0; m < xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer.Length; m++)
                    {
                        if (xmlMapInfoIncoming.sTempCenterLinesArray[l] == UsefulStringMethods.TrimEndFromRemove(xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[m].sName, "33Pippen"))
                        {
                            xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[m].bCenterLine = true;

                            // Layer k takes tempClothoidLine[k]. This assumes the alignments were
                            // read in the same order as the layers. The offset is subtracted from
                            // the alignment before it is attached.
                            readCalcClass.WithDrawValueToSubtract(ref xmlMapInfoIncoming.tempClothoidLine[k], dValueToSubtractEverything);

                            xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[m].clothoidLine = xmlMapInfoIncoming.tempClothoidLine[k];
                            bExcecute = true;
                            break;
                        }
                    }
                    if (bExcecute)
                    {
                        break;
                    }
                }

                for (int n = 0; n < xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer.Length; n++)
                {
                    // Copies each double point into a float Vector3_W_Profilenumber with the axes
                    // passed as Y, Z, X. For example, a point at (10, 20, 3) is passed as (20, 3,
                    // 10), and the profile number is kept.
                    xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].vVectorWithProfileNumber = new Vector3_W_Profilenumber[xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].dVectorWithProfileNumber.Length];
                    for (int o = 0; o < xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].vVectorWithProfileNumber.Length; o++)
                    {
                        xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].vVectorWithProfileNumber[o] = new Vector3_W_Profilenumber((float)xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].dVectorWithProfileNumber[o].dCoordinate.Y,
                            (float)xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].dVectorWithProfileNumber[o].dCoordinate.Z,
                            (float)xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].dVectorWithProfileNumber[o].dCoordinate.X,
                            xmlMapInfoIncoming.stringLineLayerArray[k].stringLinesInLayer[n].dVectorWithProfileNumber[o].dProfileNumber);
                    }
                }

            }
            readCalcClass.DuplicateLinesIfNeeded(ref xmlMapInfoIncoming);

        }

        /// <summary>
        /// Builds a triangle surface from the coordinate and face text. The points are offset and
        /// converted to float, duplicate vertices are merged, and neighbours, normals, lighting
        /// colour and barycentres are then computed.
        /// </summary>
        private void DoNecessarySurfaceCalculations(ref Surfaces surfaceIncoming, string sNameIncoming)
        {
            exReason = ExceptionReason.NoTriangles;
            dVector3[] dPointVectorArrayTemp = new dVector3[sCoordinatesText.Length];
            bool bDoneWithPoints = false;
            int[] iCenterlineNumberHolder = new int[0];
            // The point text is parsed into double vectors, and the text buffer is disposed at
            // once because it is no longer needed.
            readCalcClass.SetPointsInTextToVectors(ref dPointVectorArrayTemp, sCoordinatesText.TextArray, ref iCenterlineNumberHolder, out bDoneWithPoints);

            sCoordinatesText.Dispose();

            surfaceIncoming.vPointsArray = new Microsoft.WindowsMobile.DirectX.Vector3[dPointVectorArrayTemp.Length];

            surfaceIncoming.Name = sNameIncoming;

            // The surface's north, south, east and west extremes and its lowest and highest points
            // are taken from the unoffset double coordinates.
            readCalcClass.FindFarthestNESW(dPointVectorArrayTemp, ref surfaceIncoming.dNorthernMostPoint, ref surfaceIncoming.dSouthernMostPoint, ref surfaceIncoming.dEasternMostPoint, ref surfaceIncoming.dWesternMostPoint, ref surfaceIncoming.dLowestPoint, ref surfaceIncoming.dHighestPoint);

            // The offset is taken from this surface only if nothing has set it yet. A surface and
            // the string lines therefore always share one offset.
            if (bValueToSubtractEverythingSet == false)
            {
                readCalcClass.SetValueToSubtract(ref this.dValueToSubtractEverything, surfaceIncoming);
                bValueToSubtractEverythingSet = true;
            }
            readCalcClass.WithDrawValueToSubtractAndSetEverytingToFloat(ref surfaceIncoming.vPointsArray, dPointVectorArrayTemp, this.dValueToSubtractEverything);

            dPointVectorArrayTemp = null;

            // One empty triangle is created per face row, and SetRightPointsForTrianles then fills
            // in their vertex indices from the face text.
            surfaceIncoming.zalriViaTriangels = new ZalriViaTriangle[sFacesText.Length];
            for (int t = 0; t < surfaceIncoming.zalriViaTriangels.Length; t++)
            {
                surfaceIncoming.zalriViaTriangels[t] = new ZalriViaTriangle();
            }

            readCalcClass.SetRightPointsForTrianles(ref surfaceIncoming.zalriViaTriangels, sFacesText.TextArray);

            sFacesText.Dispose();

            // Duplicate vertices are merged before the faces are numbered, sorted clockwise and
            // linked to neighbours. All of those later steps see the merged indices.
            RemoveTriangleDuplicates(ref surfaceIncoming);

            readCalcClass.SetNumberInSurfaceFaces(ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.SortTrianglesClockwise(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.FindTriangleNeighbours(ref surfaceIncoming, ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.SetSENW(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.CalculateNormalOfTriangle(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref surfaceIncoming.zalriViaTriangels);

            readCalcClass.SetColorOfTriangle(ref surfaceIncoming.zalriViaTriangels, CameraVariablesClass.InitialGammaValue, CameraVariablesClass.InitialDifferenceScaleFactor);

            readCalcClass.SetBarryCenter(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);

            exReason = ExceptionReason.NoKnownreason;
        }

        /// <summary>
        /// Finds vertices with exactly equal float X, Y and Z. Every triangle corner that uses a
        /// later copy is pointed at the lowest-indexed copy. The points array itself is left
        /// unchanged.
        /// </summary>
        internal static void RemoveTriangleDuplicates(ref Surfaces surfaceIncoming)
        {
            int[] iFirstPointArray = new int[0];
            ArrayList iFirstPointAL = new ArrayList(iFirstPointArray);
            int[] iSecondPointArray = new int[0];
            ArrayList iSecondPointAL = new ArrayList(iSecondPointArray);
            for (int firstPointsX = 0; firstPointsX < surfaceIncoming.vPointsArray.Length; firstPointsX++)
            {
                // The inner loop starts at the outer index, so each pair is compared only once. A
                // point matching itself is skipped by the index check below.
                for (int secondPointsX = firstPointsX; secondPointsX < surfaceIncoming.vPointsArray.Length; secondPointsX++)
                {
                    if (surfaceIncoming.vPointsArray[firstPointsX].X == surfaceIncoming.vPointsArray[secondPointsX].X && surfaceIncoming.vPointsArray[firstPointsX].Y == surfaceIncoming.vPointsArray[secondPointsX].Y && surfaceIncoming.vPointsArray[firstPointsX].Z == surfaceIncoming.vPointsArray[secondPointsX].Z)
                    {
                        if (firstPointsX != secondPointsX)
                        {
                            iFirstPointAL.Add(secondPointsX);
                            iSecondPointAL.Add(firstPointsX);
                        }

                    }
                }
            }

            iFirstPointArray = (int[])iFirstPointAL.ToArray(typeof(int));
            iSecondPointArray = (int[])iSecondPointAL.ToArray(typeof(int));
            // The mapping pairs are applied in the order they were recorded. If points 2, 5 and 9
            // are equal, the pairs are 5→2, 9→2 and 9→5. A corner at 9 becomes 2 at the second
            // pair and no longer matches the third, so every copy ends at 2.
            for (int Faces = 0; Faces < surfaceIncoming.zalriViaTriangels.Length; Faces++)
            {
                for (int xPointWithD = 0; xPointWithD < iFirstPointArray.Length; xPointWithD++)
                {
                    if (surfaceIncoming.zalriViaTriangels[Faces].Number_First_Point == iFirstPointArray[xPointWithD])
                    {
                        surfaceIncoming.zalriViaTriangels[Faces].Number_First_Point = iSecondPointArray[xPointWithD];
                    }
                    if (surfaceIncoming.zalriViaTriangels[Faces].Number_Second_Point == iFirstPointArray[xPointWithD])
                    {
                        surfaceIncoming.zalriViaTriangels[Faces].Number_Second_Point = iSecondPointArray[xPointWithD];
                    }
                    if (surfaceIncoming.zalriViaTriangels[Faces].Number_Third_Point == iFirstPointArray[xPointWithD])
                    {
                        surfaceIncoming.zalriViaTriangels[Faces].Number_Third_Point = iSecondPointArray[xPointWithD];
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
            return new dVector3_W_Profilenumber[0];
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
    }
}
