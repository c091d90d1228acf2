/*
 * Reads one or more LandXML files with a forward-only XmlTextReader and turns their surfaces,
 * breaklines, alignments, plan features and survey points into an XML_Map_Info, which is then
 * stored as a project through the main form's settings IO. ReadXMLFileNow starts ReadXMLInfo,
 * which loops over the files of a ProjectToLoadStruct. For each file it makes fresh map info, lets
 * the element dispatcher fill it, checks what was found to choose the kind of project, and calls
 * StoreValuesToDisk. Each Extract method reads on until its own end tag, so handlers nest the same
 * way the elements do. They share state through instance fields: the current map info, the last
 * surface and last string line (always the final array entry), the coordinate text and triangle
 * buffers, and an origin that is subtracted from every coordinate. Progress and the outcome are
 * reported through readStatus.
 */
namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects.HelpClasses
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text;
    using System.Xml;
    using ZalriVia.DataBaseClasses.DisplayCalcClasses;
    using ZalriVia.DataBaseClasses.InfoClasses;
    using ZalriVia.DataBaseClasses.xmlClasses;
    using ZalriVia.DrawingClasses;
    using ZalriVia.Forms;
    using IxraVo.Vector;
    using IOMethodsNameSpace;
    using Microsoft.WindowsMobile.DirectX;
    using Utilities;

    #endregion

    /// <summary>
    /// Fields are set in the constructor or at their declaration and are not reset between the
    /// files of one run. Flags such as bPointAndLineProject, the origin and its set-flag,
    /// iBreakLineCounter and the contour height therefore carry over from one file to the next.
    /// Only xmlMapInfo is replaced for each file.
    /// </summary>
    internal class ReadXMLFromFile
    {
        #region Structs

        /// <summary>
        /// Holds the three point numbers of one face. ExtractFaces has readCalcClass collect these
        /// into tempTriangles, and DoNecessarySurfaceCalculations passes the list as an array to
        /// SetRightPointsForTrianles, which fills the real triangle objects from it.
        /// </summary>
        internal struct trianglePoints
        {
            #region Fields

            private int firstPoint;

            private int secondPoint;

            private int thirdPoint;

            #endregion

            #region Properties

            internal int FirstPoint
            {
                get
                {
                    return this.firstPoint;
                }
                set
                {
                    this.firstPoint = value;
                }
            }

            internal int SecondPoint
            {
                get
                {
                    return this.secondPoint;
                }
                set
                {
                    this.secondPoint = value;
                }
            }

            internal int ThirdPoint
            {
                get
                {
                    return this.thirdPoint;
                }
                set
                {
                    this.thirdPoint = value;
                }
            }

            #endregion

            #region Constructors

            internal trianglePoints(int firstPoint, int secondPoint, int thirdPoint)
            {
                this.firstPoint = firstPoint;
                this.secondPoint = secondPoint;
                this.thirdPoint = thirdPoint;
            }

            #endregion
        }

        /// <summary>
        /// Describes one import job: the files to read and in what order, where they came from, the
        /// id and date handed on to CreateNewProject, the form whose settings IO does the storing,
        /// and the project name that all stored data goes under. It is a struct, so ReadXMLFromFile
        /// works on its own copy. Reordering inside the reader assigns a new array to that copy and
        /// leaves the caller's array as it was.
        /// </summary>
        internal struct ProjectToLoadStruct
        {
            #region Fields

            private DateTime dateTimeAssociatedWithFile;

            /// <summary>
            /// Passed unchanged to CreateNewProject as the project's source; SetProjectToLoad also
            /// uses it to decide whether several related files are loaded together.
            /// </summary>
            private SourceOfProjectFile source;

            /// <summary>
            /// Passed unchanged to CreateNewProject along with the source and date.
            /// </summary>
            private long iD;

            /// <summary>
            /// The files of this job in reading order. Entries are read one after another by
            /// ReadXMLInfo, and only the first entry with AsBackGroundMap false creates the
            /// project.
            /// </summary>
            private SingleProjectToLoadStruct[] singleProjectToLoadStruct;

            /// <summary>
            /// Gives access to zalriViaProjectSettingsIO, which reads the current origin, creates
            /// projects and writes map info, layers and DXF layer names.
            /// </summary>
            private MainMenuForm mainMenuForm;

            /// <summary>
            /// When true, the constructor takes the origin from the current project, so the data
            /// read is placed in that project's local system and not in one of its own.
            /// </summary>
            private bool readAsBackGroundMap;

            /// <summary>
            /// Key under which the project, its map info, its current layer and its DXF layers are
            /// all stored.
            /// </summary>
            private string name;

            #endregion

            #region Properties

            internal DateTime DateTimeAssociatedWithFile
            {
                get
                {
                    return this.dateTimeAssociatedWithFile;
                }
                set
                {
                    this.dateTimeAssociatedWithFile = value;
                }
            }

            internal long ID
            {
                get
                {
                    return this.iD;
                }
                set
                {
                    this.iD = value;
                }
            }

            internal SourceOfProjectFile Source
            {
                get
                {
                    return this.source;
                }
                set
                {
                    this.source = value;
                }
            }

            internal SingleProjectToLoadStruct[] SingleProjectToLoadStruct
            {
                get
                {
                    return this.singleProjectToLoadStruct;
                }
                set
                {
                    this.singleProjectToLoadStruct = value;
                }
            }

            internal MainMenuForm MainMenuForm
            {
                get
                {
                    return this.mainMenuForm;
                }
                set
                {
                    this.mainMenuForm = value;
                }
            }

            internal bool ReadAsBackGroundMap
            {
                get
                {
                    return this.readAsBackGroundMap;
                }
                set
                {
                    this.readAsBackGroundMap = value;
                }
            }

            internal string Name
            {
                get
                {
                    return this.name;
                }
                set
                {
                    // Every dot is removed before storing, so "road.v2" is stored as "roadv2". A
                    // null value throws here, since Replace is called on it.
                    value = value.Replace(".", "");
                    this.name = value;
                }
            }

            #endregion

            #region Methods

            /// <summary>
            /// Called once at the start of ReadXMLInfo. With a single entry, or when the first
            /// entry is already flagged, nothing changes. Otherwise the first flagged entry after
            /// index 0 is swapped with index 0; with flags [false, false, true] the result is
            /// [true, false, false]. When no later entry is flagged, iFirst stays 1 and entries 0
            /// and 1 are swapped.
            /// </summary>
            internal void SortSingleProjectToLoad()
            {
                // The file flagged to run first is moved to the front by swapping it with the first
                // entry. All other entries are kept. This assumes at most one such file.
                if (this.singleProjectToLoadStruct.Length > 1 && !this.singleProjectToLoadStruct[0].FirstFileToRun)
                {
                    SingleProjectToLoadStruct[] tempSingleProjectToLoadStruct = new SingleProjectToLoadStruct[this.singleProjectToLoadStruct.Length];
                    // The swap is done on a new array, so any other copy of this struct that
                    // shares the old array still sees the old order.
                    Array.Copy(this.singleProjectToLoadStruct, tempSingleProjectToLoadStruct, this.singleProjectToLoadStruct.Length);
                    // Starts at 1 and not 0, because index 0 is known not to be flagged; if the
                    // search finds nothing this value decides which entry is swapped in.
                    int iFirst = 1;
                    for (int i = 1; i < this.singleProjectToLoadStruct.Length; i++)
                    {
                        if (this.singleProjectToLoadStruct[i].FirstFileToRun)
                        {
                            iFirst = i;
                            break;
                        }
                    }
                    tempSingleProjectToLoadStruct[0] = this.singleProjectToLoadStruct[iFirst];
                    tempSingleProjectToLoadStruct[iFirst] = this.singleProjectToLoadStruct[0];
                    // Only this copy's field is pointed at the reordered array.
                    this.singleProjectToLoadStruct = tempSingleProjectToLoadStruct;
                }
            }

            #endregion
        }

        /// <summary>
        /// One file of an import job. Path is opened by XmlTextReader, AsBackGroundMap decides both
        /// the checks in ReadXMLInfo and whether StoreValuesToDisk creates a project, and
        /// FirstFileToRun is used by SortSingleProjectToLoad.
        /// </summary>
        internal struct SingleProjectToLoadStruct
        {
            #region Fields

            private string path;

            /// <summary>
            /// When true, the file's data is written into the existing project named by
            /// ProjectToLoadStruct.Name, and no project is created for it.
            /// </summary>
            private bool asBackGroundMap;

            /// <summary>
            /// Set by SetProjectToLoad for the file whose name contains "surface", so that file is
            /// read before the others.
            /// </summary>
            private bool firstFileToRun;

            #endregion

            #region Properties

            internal string Path
            {
                get
                {
                    return this.path;
                }
                set
                {
                    this.path = value;
                }
            }

            internal bool AsBackGroundMap
            {
                get
                {
                    return this.asBackGroundMap;
                }
                set
                {
                    this.asBackGroundMap = value;
                }
            }

            internal bool FirstFileToRun
            {
                get
                {
                    return this.firstFileToRun;
                }
                set
                {
                    this.firstFileToRun = value;
                }
            }

            #endregion
        }

        #endregion

        #region Enums

        /// <summary>
        /// Only one spiral type is handled; ExtractCoordGeometry starts with Clothoid and a
        /// "clothoid" spiType keeps it, so every spiral goes to ExtractClothoid whatever its
        /// spiType says.
        /// </summary>
        private enum SpiType
        {
            Clothoid,
        }

        /// <summary>
        /// Chosen per Curve element from its attributes. A chord attribute selects chord, a crvType
        /// of "arc" selects arc, and the later of the two in attribute order wins.
        /// </summary>
        private enum ArcType
        {
            arc,

            chord
        }

        /// <summary>
        /// Tells the outer catch in ReadXMLInfo which failure status to report. It is NoTriangles
        /// only while DoNecessarySurfaceCalculations is running, so an exception thrown there is
        /// reported as NoTrianglesFoundOrNoLinesListed and any other as SomethingWrongWithFIle.
        /// </summary>
        private enum ExceptionReason
        {
            NoTriangles,

            NoKnownreason
        }

        #endregion

        #region Fields

        internal const double dDuplicatePointLimit = 0.01;

        /// <summary>
        /// Passed with a radius to CalculateLengthOfEachSegment, which returns the step length used
        /// when arcs and spirals are turned into lists of points.
        /// </summary>
        internal const double dArrowHeightAllowed = 0.003;

        /// <summary>
        /// ReadXMLInfo declares a local of the same name, so that method neither reads nor changes
        /// this field.
        /// </summary>
        internal bool bContinue = true;

        /// <summary>
        /// Reset for each Alignment by ExtractAlignments and set by any Spiral inside it. At the
        /// alignment's end it decides whether SortAndRemoveUnwantedStringLines runs. Plan features
        /// never set it, so for them it keeps whatever the last alignment left.
        /// </summary>
        private bool bClothoid = false;

        /// <summary>
        /// Runs parallel to surfaceArray: entry n is the name of surface n with the new array
        /// length appended, so a second surface named "Ground" becomes "Ground2".
        /// DoNecessarySurfaceCalculations takes the surface's Name from here.
        /// </summary>
        private string[] sSurfaceNames = new string[0];

        /// <summary>
        /// Origin subtracted from all coordinates before they are stored. It is fixed once per run,
        /// guarded by bValueToSubtractEverythingSet, and added back only where string lines are
        /// copied into surface background lines.
        /// </summary>
        private IxraVo.Vector.dVector3 dValueToSubtractEverything = new IxraVo.Vector.dVector3();

        /// <summary>
        /// Face buffer of the surface being read: recreated at each Surface start, filled by
        /// ExtractFaces and emptied in DoNecessarySurfaceCalculations after use.
        /// </summary>
        private List<trianglePoints> tempTriangles;

        /// <summary>
        /// Point text of the surface being read, one string per P element, each made of the point
        /// id, a space and the cleaned coordinate text. It is recreated at each Surface start and
        /// disposed once converted to vectors.
        /// </summary>
        private StructToAddText sCoordinatesText;

        /// <summary>
        /// False from a Surface start tag until that Surface's end tag.
        /// </summary>
        private bool surfaceEnded = true;

        /// <summary>
        /// Everything read from the current file. ReadXMLInfo replaces it before each file and
        /// before the retry, and disposes and nulls it once the file is stored.
        /// </summary>
        private XML_Map_Info xmlMapInfo;

        private MainMenuForm mainMenuForm;

        /// <summary>
        /// All numeric parsing and geometry work on the read data is delegated to this object.
        /// </summary>
        private ReadXMLCalculationClass readCalcClass;

        /// <summary>
        /// Once true, later surfaces, string lines and later files no longer choose the origin. It
        /// is set by the constructor for background reads, by the first surface processed, or by
        /// the string line calculations.
        /// </summary>
        private bool bValueToSubtractEverythingSet = false;

        /// <summary>
        /// Holds ExceptionReason.NoKnownreason except while a surface is being calculated.
        /// </summary>
        private ExceptionReason exReason = ExceptionReason.NoKnownreason;

        /// <summary>
        /// This reader's own copy of the job passed to the constructor.
        /// </summary>
        private ProjectToLoadStruct projectToLoad;

        /// <summary>
        /// Status the import form can poll: Storing while a file is stored, DoneStoring after the
        /// last file, or one of the error states when reading stops early.
        /// </summary>
        internal ShowWhenImportingProjectForm.ReadStatus readStatus;

        /// <summary>
        /// Index into projectToLoad.SingleProjectToLoadStruct of the file being read;
        /// StoreValuesToDisk uses it to look up that file's AsBackGroundMap.
        /// </summary>
        private int projectBeingRunCurrently;

        /// <summary>
        /// Set in ReadXMLInfo when a file has survey points or lines but no usable triangles; it
        /// then selects the LandXML_LineAndPoints mode and is passed to WriteXMLMapInfo. Once set
        /// it stays set for the later files of the run.
        /// </summary>
        private bool bPointAndLineProject = false;                        

        private int iTempCount = 0;

        /// <summary>
        /// Starts at -1 so that the first breakline gets the default name "0". It also supplies the
        /// suffix used to make repeated breakline names unique.
        /// </summary>
        private int iBreakLineCounter = -1;

        /// <summary>
        /// Height given by the last elev attribute seen; every point of a later PntList2D gets it
        /// as Z, including points of lines that have no elev of their own.
        /// </summary>
        private double dCountourHeight = 0;

        /// <summary>
        /// Set when a surface without any point text comes from a file whose application name
        /// contains a particular vendor string. ReadXMLInfo then merges such empty surfaces into
        /// their neighbours.
        /// </summary>
        private bool bEmptySurfaceCarlsson = false;

        #endregion

        #region Constructors

        /// <summary>
        /// The origin is read here only for background maps, so that the new data lines up with the
        /// current project. For a normal import it is taken later from the data itself.
        /// </summary>
        internal ReadXMLFromFile(ProjectToLoadStruct projectToLoad)
        {
            this.mainMenuForm = projectToLoad.MainMenuForm;
            this.projectToLoad = projectToLoad;
            if (projectToLoad.ReadAsBackGroundMap)
            {
                this.dValueToSubtractEverything = this.mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
                this.bValueToSubtractEverythingSet = true;
            }

            // Created last and shared by every read in this run.
            readCalcClass = new ReadXMLCalculationClass();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The object parameter gives this the shape of a WaitCallback, so it can be queued on the
        /// thread pool; the state argument is ignored.
        /// </summary>
        internal void ReadXMLFileNow(object stateInfo)
        {
            this.ReadXMLInfo();
        }

        /// <summary>
        /// Reads each file of the job in turn and stores it. A failed read of any file, or a file
        /// that has nothing usable, sets an error status and ends the whole run, so later files are
        /// not read. readStatus becomes DoneStoring only after every file has been stored.
        /// </summary>
        private void ReadXMLInfo()
        {          
            // Sorting first makes the surface file run first; it is the one that creates the
            // project, and the following files are then added to it as background data.
            this.projectToLoad.SortSingleProjectToLoad();

            for (int iProjectNumber = 0; iProjectNumber < projectToLoad.SingleProjectToLoadStruct.Length; iProjectNumber++)
            {
                // Each file starts from empty map info, so nothing from the previous file's
                // surfaces or lines is stored twice.
                this.InstanciateXMLMapInfo();

                this.projectBeingRunCurrently = iProjectNumber;

                // The first attempt reads the file by path and lets XmlTextReader pick the
                // encoding from the file itself.
                using (XmlTextReader xmlTextReader = new XmlTextReader(projectToLoad.SingleProjectToLoadStruct[this.projectBeingRunCurrently].Path))
                {
                    // With no resolver, external DTDs and entities named in the file are not
                    // fetched.
                    xmlTextReader.XmlResolver = null;
                    try
                    {
                        this.ReadXMLInfo_WhileLoop(xmlTextReader);
                    }
                    catch (Exception exeption)
                    {
                        // Second attempt on any failure: the same file is re-read with code page
                        // 1252. This is for files whose bytes do not match the declared encoding.
                        // The map info built by the first, partial read is replaced with a fresh
                        // one before this.
                        try
                        {
                            exeption.ToString();
                            this.InstanciateXMLMapInfo();
                            XmlTextReader reader;
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(projectToLoad.SingleProjectToLoadStruct[this.projectBeingRunCurrently].Path, Encoding.GetEncoding(1252)))
                            {
                                // This reader takes its characters from the StreamReader in code
                                // page 1252, not from the raw bytes.
                                reader = new XmlTextReader(sr);
                                reader.XmlResolver = null;
                                this.ReadXMLInfo_WhileLoop(reader);
                            }
                        }
                        catch (Exception exeption1)
                        {
                            exeption1.ToString();
                            // A failure inside DoNecessarySurfaceCalculations leaves exReason at
                            // NoTriangles, which is reported as a triangle or line problem; any
                            // other failure is reported as a broken file.
                            if (exReason == ExceptionReason.NoKnownreason)
                            {
                                this.readStatus = ShowWhenImportingProjectForm.ReadStatus.SomethingWrongWithFIle;
                            }
                            else
                            {
                                this.readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed;
                            }

                            // Leaving here skips every remaining file and never reaches
                            // DoneStoring.
                            return;
                        }
                    }

                    if (xmlTextReader != null)
                    {
                        xmlTextReader.Close();
                    }
                }

                // The file was read; what follows checks the result and writes it.
                this.readStatus = ShowWhenImportingProjectForm.ReadStatus.Storing;

                bool bContinue = true;

                // -3 means "no index held". empty and notEmpty remember the last empty and
                // non-empty surface seen, so that an adjacent pair can be merged.
                int empty = -3;
                int notEmpty = -3;

                // Runs only when the empty-surface flag was set and there is more than one
                // surface. Each empty surface next to a surface with triangles gives that surface
                // its background lines and is removed. With [A with triangles, B empty]: A sets
                // notEmpty to 0, then B hands its lines to A and is removed. With [B empty, A with
                // triangles] A takes B's lines and B at index 0 is removed. The receiving
                // surface's own background lines are replaced, not extended.
                if (bEmptySurfaceCarlsson && this.xmlMapInfo.surfaceArray.Length > 1)
                {
                    for (int surface = 0; surface < this.xmlMapInfo.surfaceArray.Length; surface++)
                    {
                        if (this.xmlMapInfo.surfaceArray[surface].zalriViaTriangels.Length == 0)
                        {
                            empty = surface;

                            if (notEmpty != -3)
                            {
                                // The empty surface comes after a non-empty one: its lines move
                                // back onto that surface and it is removed from the array.
                                this.xmlMapInfo.surfaceArray[notEmpty].backGroundMapStructArray = this.xmlMapInfo.surfaceArray[surface].backGroundMapStructArray;
                                notEmpty = -3;
                                this.xmlMapInfo.surfaceArray = UsefulArrayMethods.RemoveItem(this.xmlMapInfo.surfaceArray, surface);
                            }
                        }
                        else
                        {
                            notEmpty = surface;

                            if (empty != -3)
                            {
                                // The empty surface came first: the surface with triangles takes
                                // its lines and the empty one is removed.
                                this.xmlMapInfo.surfaceArray[surface].backGroundMapStructArray = this.xmlMapInfo.surfaceArray[empty].backGroundMapStructArray;
                                this.xmlMapInfo.surfaceArray = UsefulArrayMethods.RemoveItem(this.xmlMapInfo.surfaceArray, empty);
                                empty = -3;
                            }
                        }
                    }
                }
                
                // For a background file the data only has to be non-empty. Surfaces with no string
                // lines pass as they are, while string lines or, failing those, survey points pass
                // and mark the data as points and lines.
                if (projectToLoad.SingleProjectToLoadStruct[this.projectBeingRunCurrently].AsBackGroundMap)
                {
                        if (this.xmlMapInfo.stringLinesTemp == null && this.xmlMapInfo.surfaceArray.Length > 0)
                        {
                            bContinue = true;
                        }
                        else if (this.xmlMapInfo.stringLinesTemp != null && this.xmlMapInfo.stringLinesTemp.Length > 0)
                        {
                            bContinue = true;
                            this.bPointAndLineProject = true;
                        }
                        else if (this.xmlMapInfo.CgPointsList.Count > 0)
                        {
                            bContinue = true;
                            bPointAndLineProject = true;
                        }
                        else
                        {
                            bContinue = false;
                            this.readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed;
                            return;
                        }
                }
                else
                {
                    // For a normal import the checks depend on the surface count. With none, the
                    // file needs line layers, survey points or string lines; points or bare string
                    // lines make a point-and-line project. With exactly one surface, a surface
                    // without points and without line layers is rejected, and one without
                    // triangles and layers becomes point-and-line. Two or more surfaces are
                    // accepted without checks.
                    if (this.xmlMapInfo.surfaceArray.Length < 1)
                    {
                        // Line layers are only built by ExtractFeature from Feature elements that
                        // list more than one line name.
                        if (this.xmlMapInfo.stringLineLayerArray.GetLength(0) <= 0)
                        {
                            if (this.xmlMapInfo.CgPointsList.Count > 0)
                            {
                                bPointAndLineProject = true;
                            }
                            else
                            {
                                if (this.xmlMapInfo.stringLinesTemp == null)
                                {
                                    bContinue = false;
                                    this.readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound;
                                    return;
                                }
                                else if (this.xmlMapInfo.stringLinesTemp.Length > 0)
                                {
                                    bPointAndLineProject = true;
                                }
                                else
                                {
                                    bContinue = false;
                                    this.readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundNoLinesFound;
                                    return;
                                }
                            }
                        }
                    }
                    else if (this.xmlMapInfo.surfaceArray.Length == 1)
                    {
                        // A single surface with no points and no line layers has nothing to draw.
                        if (this.xmlMapInfo.surfaceArray[0].vPointsArray.Length == 0 && this.xmlMapInfo.stringLineLayerArray.Length == 0)
                        {
                            this.readStatus = ShowWhenImportingProjectForm.ReadStatus.NoTrianglesFoundOrNoLinesListed;
                            return;
                        }
                        else
                        {
                            // Points but no triangles and no line layers: the surface points are
                            // kept and the project is treated as points and lines.
                            if (this.xmlMapInfo.stringLineLayerArray.Length == 0 && this.xmlMapInfo.surfaceArray[0].zalriViaTriangels.Length == 0)
                            {
                                bPointAndLineProject = true;
                            }
                        }
                    }
                }

                if (bContinue)
                {
                    // Creates the project if needed and writes the map info under
                    // projectToLoad.Name.
                    this.StoreValuesToDisk();
                    // dxfLayers holds one name per Surface element, added in ExtractSurfaces.
                    if (this.xmlMapInfo.dxfLayers.Length > 0)
                    {
                        mainMenuForm.zalriViaProjectSettingsIO.StoreDXFLayer(projectToLoad.Name, this.xmlMapInfo.dxfLayers);
                    }

                    // Dispose is called and the reference cleared before the next file, and the
                    // forced collection then frees the large point and triangle arrays before the
                    // next read starts.
                    xmlMapInfo.Dispose();
                    this.xmlMapInfo = null;

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }
                else
                {
                    return;
                }
            }
            // Reached only when every file in the job was read and stored.
            this.readStatus = ShowWhenImportingProjectForm.ReadStatus.DoneStoring;            
        }

        /// <summary>
        /// Every header string starts as "" rather than null, so checks on them such as the
        /// application name test in DoNecessarySurfaceCalculations work even when the file has no
        /// Application element. surfaceArray starts empty, so its Length can be read and the growth
        /// code in ExtractSurfaces can copy from it.
        /// </summary>
        private void InstanciateXMLMapInfo()
        {
            this.xmlMapInfo = new XML_Map_Info();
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
        }

        /// <summary>
        /// Top-level reading loop. Only start tags are handed on; each handler reads until its own
        /// end tag, so reading resumes after the handled element. Elements with no handler are
        /// stepped into, so recognised elements nested inside them are still found. The retry path
        /// calls this again with a reader over re-decoded text.
        /// </summary>
        private void ReadXMLInfo_WhileLoop(XmlTextReader reader)
        {
            while (reader.Read())
            {
                iTempCount++;

                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:

                        ExtractInfoFromElement(reader.Name, reader);

                        break;

                    case XmlNodeType.Attribute:

                        break;

                    case XmlNodeType.Text:

                        break;

                    case XmlNodeType.EndElement:

                        break;
                }
              }
        }

        /// <summary>
        /// Finishes and writes one file's data. String lines get their calculations first, a
        /// project is created when the file is not a background map, string lines are copied into
        /// every surface's background lines, the map info is written, and the first surface or line
        /// layer is stored as the current layer.
        /// </summary>
        private void StoreValuesToDisk()
        {
            // The first survey point becomes the origin only when nothing set it yet. The flag is
            // left unchanged, so when string lines follow, DoNecessaryStringLineCalculations sets
            // the origin again from them.
            if (!bValueToSubtractEverythingSet && this.xmlMapInfo.CgPointsList.Count > 0)
            {
                dValueToSubtractEverything = this.xmlMapInfo.CgPointsList[0].Coordinate;                
            }

            // Skipped for files without Alignment or PlanFeature elements, where stringLinesTemp
            // stays null.
            if (xmlMapInfo.stringLinesTemp != null && xmlMapInfo.stringLinesTemp.Length > 0)
        {
                this.DoNecessaryStringLineCalculations(ref this.xmlMapInfo);
            }

            // Background files never create a project; their data is written into the project that
            // already has this name.
            if (!projectToLoad.SingleProjectToLoadStruct[this.projectBeingRunCurrently].AsBackGroundMap)
            {
                    if (bPointAndLineProject)
                    {
                        mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_LineAndPoints, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
                    }
                    else
                    {
                        // Without surfaces the project holds only string lines; with surfaces it
                        // is a triangle project.
                        if (this.xmlMapInfo.surfaceArray.Length < 1)
                        {
                            mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.Land_XML_StringLines, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);
                        }
                        else
                        {
                            mainMenuForm.zalriViaProjectSettingsIO.CreateNewProject(projectToLoad.Name, DiggingModes_ZalriViaGPS.LandXML_Triangles, dValueToSubtractEverything, mainMenuForm, true, projectToLoad.Source, projectToLoad.ID, projectToLoad.DateTimeAssociatedWithFile);

                            // Runs only for triangle projects that also had alignments or plan
                            // features, after the string lines were shifted by
                            // DoNecessaryStringLineCalculations.
                            if (this.xmlMapInfo.stringLinesTemp != null)
                            {
                                for (int z = 0; z < this.xmlMapInfo.surfaceArray.Length; z++)
                                {
                                    //Tilfører coordinerene til stringLines
                                    ZalriViaBackGroundMapStruct[] dptTemp = new ZalriViaBackGroundMapStruct[this.xmlMapInfo.stringLinesTemp.Length + this.xmlMapInfo.surfaceArray[z].backGroundMapStructArray.Length];

                                    for (int i = 0; i < this.xmlMapInfo.surfaceArray[z].backGroundMapStructArray.Length; i++)
                                    {
                                        dptTemp[i] = this.xmlMapInfo.surfaceArray[z].backGroundMapStructArray[i];
                                    }

                                    for (int i = 0; i < this.xmlMapInfo.stringLinesTemp.Length; i++)
                                    {
                                        // The alignment string lines are also added to every
                                        // surface as background lines, after that surface's own
                                        // breaklines, with the origin added back to their points.
                                        ZalriViaBackGroundMapStruct dpt = new ZalriViaBackGroundMapStruct(this.xmlMapInfo.stringLinesTemp[i].sName, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);

                                        for (int ii = 0; ii < this.xmlMapInfo.stringLinesTemp[i].dVectorWithProfileNumber.Length; ii++)
                                        {
                                            // ContainsProfileNumbers becomes true as soon as one
                                            // point has a non-zero station; a line whose points
                                            // are all at station 0 keeps it false.
                                            if (this.xmlMapInfo.stringLinesTemp[i].dVectorWithProfileNumber[ii].dProfileNumber != 0)
                                            {
                                                dpt.ContainsProfileNumbers = true;
                                            }
                                            dpt.AddCoordinate(IxraVo.Vector.dVector3.Add(this.xmlMapInfo.stringLinesTemp[i].dVectorWithProfileNumber[ii], dValueToSubtractEverything));
                                            dpt.AddProfileNumber(this.xmlMapInfo.stringLinesTemp[i].dVectorWithProfileNumber[ii].dProfileNumber);                                        
                                        }
                                        // The line entries go after the surface's own breaklines,
                                        // so the existing indices of those breaklines do not
                                        // change.
                                        dptTemp[i + this.xmlMapInfo.surfaceArray[z].backGroundMapStructArray.Length] = dpt;
                                    }
                                    this.xmlMapInfo.surfaceArray[z].backGroundMapStructArray = dptTemp;
                                }
                            }
                        }
                    }
                 }

            // Writes the whole map info, background state and origin under the project name. The
            // empty array and false are passed for every file read here.
            mainMenuForm.zalriViaProjectSettingsIO.WriteXMLMapInfo(projectToLoad.Name, ref this.xmlMapInfo, mainMenuForm, bPointAndLineProject, dValueToSubtractEverything, projectToLoad.SingleProjectToLoadStruct[this.projectBeingRunCurrently].AsBackGroundMap, new ZalriViaBackGroundMapStruct[0] { }, false);

               // The first surface becomes the current layer; with no surfaces the first line
               // layer is used, and with neither nothing is stored.
               if (this.xmlMapInfo.surfaceArray.Length > 0)
            {
                    mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(projectToLoad.Name, this.xmlMapInfo.surfaceArray[0].Name);
                }
                else if (this.xmlMapInfo.stringLineLayerArray.Length > 0)
                {
                    mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentLayer(projectToLoad.Name, xmlMapInfo.stringLineLayerArray[0].sName);
               }
           }

        /// <summary>
        /// Chooses a handler by element name, matched exactly and case-sensitively. Both Units and
        /// Imperial go to the unit reader, and any other name is ignored so that the main loop
        /// steps into it.
        /// </summary>
        private void ExtractInfoFromElement(string sElementNameIncoming, XmlTextReader xmlReaderIncoming)
        {
            string sElementName = sElementNameIncoming;
            switch (sElementName)
            {
                case "Application":
                    this.ExtractApplicationInfo(xmlReaderIncoming);
                    return;
                case "Author":
                    this.ExtractAuthorInfo(xmlReaderIncoming);
                    return;
                // Only the linearUnit attribute is used; any other attribute on the element is
                // skipped.
                case "Units":
                    this.ExtractUnitInfo(xmlReaderIncoming);
                    return;
                case "Imperial":
                    this.ExtractUnitInfo(xmlReaderIncoming);
                    return;
                case "Project":
                    this.ExtractProjectInfo(xmlReaderIncoming);
                    return;
                case "Surfaces":
                    this.ExtractSurfaces(xmlReaderIncoming);
                    return;
                case "Alignments":
                    this.ExtractAlignments(xmlReaderIncoming);
                    return;
                case "PlanFeature":
                    this.ExtractPlanFeature(xmlReaderIncoming);
                    return;
                case "LandXML":
                    this.ExtractLandXMLInfo(xmlReaderIncoming);
                    return;
                case "CgPoints":
                    this.ExtractCgPoints(xmlReaderIncoming);
                    return;
                    
            }
        }

        /// <summary>
        /// Reads survey points until the CgPoints end tag and adds one entry per CgPoint end tag.
        /// The same tempCgPoints variable is used for every point and never cleared, so a point
        /// without a name attribute keeps the previous one's name.
        /// </summary>
        private void ExtractCgPoints(XmlTextReader xmlReaderIncoming)
        {
            // Created once for the whole CgPoints element, not once per point.
            XML_Map_Info.CgPoints tempCgPoints = new XML_Map_Info.CgPoints();
            while (xmlReaderIncoming.Read())
            {
                switch (xmlReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (xmlReaderIncoming.Name)
                        {
                            case "CgPoint":
                                // Attribute order matters: name sets the text and code appends to
                                // it, so name="P1" code="KS" gives "P1 KS", while a code before
                                // the name is overwritten by it.
                                while (xmlReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlReaderIncoming.Name)
                                    {
                                        case "desc":
                                            tempCgPoints.Description = xmlReaderIncoming.Value;
                                            break;
                                        case "name":
                                            tempCgPoints.Name = xmlReaderIncoming.Value;
                                            break;
                                        case "code":
                                           tempCgPoints.Name = tempCgPoints.Name + " " + xmlReaderIncoming.Value;
                                            break;
                                    }
                                }
                                break;
                        }

                        break;

                    case XmlNodeType.Text:
                        // Any text inside CgPoints is taken as the coordinate of the point being
                        // read.
                        tempCgPoints.Coordinate = this.readCalcClass.SetTextToCoordinate(xmlReaderIncoming.Value);
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlReaderIncoming.Name == "CgPoints")
                        {
                            return;
                        }
                        else if (xmlReaderIncoming.Name == "CgPoint")
                        {
                            // The point is added only at its end tag, after its coordinate text
                            // was read.
                            this.xmlMapInfo.CgPointsList.Add(tempCgPoints);
                        }

                        break;
                    case XmlNodeType.Attribute:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads all surfaces up to the Surfaces end tag. Every Surface start adds a new last
        /// surface, and everything until its end tag is attached to that last entry: points, faces,
        /// and breaklines, boundaries and contours as background lines. bDataPoints marks point
        /// lists to skip, namely those inside DataPoints or inside a breakline with a hidden
        /// attribute. bSourceData marks source data, whose 2D point lists are skipped too.
        /// </summary>
        private void ExtractSurfaces(XmlTextReader xmlTextReaderIncoming)
        {
            // Both flags are local, so they start false for each Surfaces element.
            bool bSourceData = false;
            bool bDataPoints = false;

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Surface":
                                // A Surface start adds a DXF layer name and a new surface at the
                                // end of surfaceArray, points that surface at the new layer, and
                                // gives it fresh point and face buffers.
                                this.surfaceEnded = false;
                                {
                                    string sNextSurfaceName = "";

                                    while (xmlTextReaderIncoming.MoveToNextAttribute())
                                    {
                                        switch (xmlTextReaderIncoming.Name)
                                        {
                                            case "name":
                                                sNextSurfaceName = xmlTextReaderIncoming.Value;
                                                break;
                                        }
                                    }

                                    // One DXF layer name per surface, so the new surface's layer
                                    // is the last entry and its index is Length - 1.
                                    xmlMapInfo.dxfLayers = UsefulArrayMethods.ExpandArray(xmlMapInfo.dxfLayers, sNextSurfaceName);

                   
                                    // The arrays grow by one on each surface; the copy loop uses
                                    // surfaceArray's length for both, so sSurfaceNames must be at
                                    // least as long as surfaceArray.
                                    Surfaces[] surfacesTemp = new Surfaces[xmlMapInfo.surfaceArray.Length + 1];
                                    string[] sSurfaceNamesTemp = new string[xmlMapInfo.surfaceArray.Length + 1];
                                    for (int i = 0; i < xmlMapInfo.surfaceArray.Length; i++)
                                    {
                                        surfacesTemp[i] = xmlMapInfo.surfaceArray[i];
                                        sSurfaceNamesTemp[i] = sSurfaceNames[i];
                                    }
                                    surfacesTemp[xmlMapInfo.surfaceArray.Length] = new Surfaces();
                                    // Breaklines read later in this surface are tagged with this
                                    // same layer index.
                                    surfacesTemp[xmlMapInfo.surfaceArray.Length].dxfLayerIndex = xmlMapInfo.dxfLayers.Length - 1;
                                    // The new length is appended to the name; the third surface
                                    // named "Top" gets the name "Top3".
                                    sSurfaceNamesTemp[xmlMapInfo.surfaceArray.Length] = sNextSurfaceName + sSurfaceNamesTemp.Length;

                                    xmlMapInfo.surfaceArray = surfacesTemp;
                                    this.sSurfaceNames = sSurfaceNamesTemp;
                                    // Fresh buffers keep the points and faces of one surface apart
                                    // from the next.
                                    this.tempTriangles = new List<trianglePoints>();
                                    this.sCoordinatesText = new StructToAddText(false);
                                    break;
                                }
                            case "Pnts":
                                ExtractPoints(xmlTextReaderIncoming);
                                break;
                            case "Faces":
                                ExtractFaces(xmlTextReaderIncoming);
                                break;
                            // The Breaklines container matches here as well as each Breakline, so
                            // it also gets an entry of its own. Each match adds one background
                            // line to the last surface unless it is hidden. A surface must already
                            // exist: with none, the last-surface index is -1, this throws, and the
                            // file goes to the retry path.
                            case "Breakline":
                            case "Breaklines":
                            case "Boundary":
                            case "Contour":
                                // The counter rises for every match, hidden or not, so default
                                // names and suffixes follow the order in the file.
                                iBreakLineCounter++;
                                string sNextSurfaceName1 = iBreakLineCounter.ToString();

                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        case "name":
                                            sNextSurfaceName1 = xmlTextReaderIncoming.Value;
                                            break;
                                        // Any hidden attribute, whatever its value, marks the
                                        // point list that follows as skipped.
                                        case "hidden":
                                            bDataPoints = true;
                                            break;
                                        case "elev":
                                            // A bad elev value is ignored and the previous contour
                                            // height stays in use.
                                            try
                                            {
                                                this.dCountourHeight = Utilities.ZalriVia_ConvertClass.ToDoubleFull(xmlTextReaderIncoming.Value);
                                            }
                                            catch
                                            {
                                            }
                                            break;
                                    }
                                }

                                // A hidden line gets no entry, so the PntList3D that follows is
                                // not read either.
                                if (!bDataPoints)
                                {
                                    ZalriViaBackGroundMapStruct[] dptTemp = new ZalriViaBackGroundMapStruct[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length + 1];
                                    int iRepetitionOfName = 0;

                                    for (int i = 0; i < xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length; i++)
                                    {
                                        if (xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[i].sName == sNextSurfaceName1)
                                        {
                                            iRepetitionOfName++;
                                        }
                                        dptTemp[i] = xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[i];
                                    }

                                    // A repeated name gets the counter appended: a second "Edge"
                                    // read when the counter is 3 is stored as "Edge3".
                                    if (iRepetitionOfName > 0)
                                        sNextSurfaceName1 = sNextSurfaceName1 + iBreakLineCounter;

                                    dptTemp[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length] = new ZalriViaBackGroundMapStruct(sNextSurfaceName1, ZalriViaBackGroundMapStruct.TypeOfBackGround.LinesReadFromXMLFile);
                                    xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray = dptTemp;

                                    // The line is tagged with the current surface's DXF layer, the
                                    // last name added to dxfLayers.
                                    xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].withDXFLayerIndexStartStop = true;
                                    xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].indexDXFLayerStartStop = new int[] { xmlMapInfo.dxfLayers.Length - 1 };
                                }
                                break;
                            case "PntList3D":

                                // Hidden lines and DataPoints have their 3D lists skipped; the
                                // main loop then steps through the list's text without using it.
                                if(bDataPoints)
                                {

                                }
                                else
                                {
                                  ExtractPointList3D(xmlTextReaderIncoming);
                                }
                                break;

                            case "SourceData":
                                bSourceData = true;
                                break;

                            case "DataPoints":
                                bDataPoints = true;
                                break;

                            // 2D lists are read only outside DataPoints and SourceData and write
                            // into the last background line, taking Z from dCountourHeight.
                            case "PntList2D":
                                if (!bDataPoints && !bSourceData)
                                {
                                    ExtractPointList2D(xmlTextReaderIncoming);
                                }

                                break;
                        }
                        break;
                    case XmlNodeType.Text:

                        break;

                    case XmlNodeType.EndElement:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "SourceData":
                                bSourceData = false;
                                break;
                            case "Surface":
                                this.surfaceEnded = true;
                                // The surface is complete once its end tag is read: points and
                                // faces are turned into vertices and triangles under the name kept
                                // in sSurfaceNames.
                                DoNecessarySurfaceCalculations(ref xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1], sSurfaceNames[xmlMapInfo.surfaceArray.Length - 1]);
                             break;
                            case "Breakline":
                            case "Boundary":
                            case "Contour":
                                // The skip state ends with the line or list that started it.
                                bDataPoints = false;
                                break;
                            case "DataPoints":
                            case "Breaklines":
                                bDataPoints = false;
                                break;
                            // Returning here hands reading back to the main loop at the end of the
                            // Surfaces element.
                            case "Surfaces":
                                return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the Alignments element. Each Alignment becomes a string line and each Feature may
        /// group existing string lines into a layer, so a Feature must come after the alignments it
        /// names.
        /// </summary>
        private void ExtractAlignments(XmlTextReader xmlTextReaderIncoming)
        {
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Alignment":
                                // Reset here so that a spiral in an earlier alignment does not
                                // cause sorting of this one.
                                bClothoid = false;
                                ExtractAlignment(xmlTextReaderIncoming);
                                break;
                            case "Feature":
                                ExtractFeature(xmlTextReaderIncoming);
                                break;
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Alignments")
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the Property children and text of one nested Feature. A property labelled name
        /// sets the layer name, and one labelled centerline or centreline adds its value to the
        /// centre line list. The last text node holds the comma-separated line names. At the
        /// Feature end tag, when more than one name is listed, every string line whose name matches
        /// is counted and added to a new layer, which is appended to stringLineLayerArray.
        /// </summary>
        private void ExtractFeature(XmlTextReader xmlTextReaderIncoming, string sCode)
        {            
            string sAlignementName = "";
            string sCoordinateNames = "";
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                            // The test comes down to the element being a Property.
                            if (xmlTextReaderIncoming.Name != "Feature" && xmlTextReaderIncoming.Name == "Property")
                            {
                                string sValue = "";
                                bool bNameFoundFirst = false;
                                bool bIsCenterLine = false;
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        case "value":
                                            sValue = xmlTextReaderIncoming.Value;
                                            break;
                                        case "label":
                                            if (xmlTextReaderIncoming.Value == "name")
                                            {
                                                bNameFoundFirst = true;
                                                break;
                                            }
                                            else if (xmlTextReaderIncoming.Value == "centerline" || xmlTextReaderIncoming.Value == "centreline")
                                            {
                                                bIsCenterLine = true;
                                            }
                                            break;
                                    }
                                }
                                if (bIsCenterLine)
                                {
                                    // Centre line names are matched against layer lines in
                                    // DoNecessaryStringLineCalculations.
                                    xmlMapInfo.sTempCenterLinesArray = ZalriVia.DataBaseClasses.DisplayCalcClasses.UsefulArrayMethods.ExpandArray(xmlMapInfo.sTempCenterLinesArray, sValue);
                                }
                                // Label and value can come in either order, since both are checked
                                // after all attributes are read.
                                if (bNameFoundFirst)
                                {
                                    sAlignementName = sValue;
                                }
                            }

                        break;

                    case XmlNodeType.EndElement:
                        

                        if (xmlTextReaderIncoming.Name == "Feature")
                        {
                            // Line breaks are removed before splitting, so "A,B\r\n,C" gives "A",
                            // "B" and "C".
                            sCoordinateNames = sCoordinateNames.Replace("\r\n", "");
                            char[] splitter = { ',' };
                            string[] sLineNames = sCoordinateNames.Split(splitter);
                            StringLineLayer stringLineLayer = new StringLineLayer(sAlignementName);
                            for (int i = 0; i < sLineNames.Length; i++)
                            {
                                sLineNames[i] = UsefulStringMethods.TrimBlanksFromEnd(sLineNames[i]);
                            }
                            // With zero or one name no layer is made. With more, stringLinesTemp
                            // must already exist, so a Feature before any Alignment or PlanFeature
                            // throws here.
                            if (sLineNames.Length > 1)
                            {
                                for (int i = 0; i < sLineNames.Length; i++)
                                {
                                    for (int ii = 0; ii < xmlMapInfo.stringLinesTemp.Length; ii++)
                                    {
                                        // Line names are compared after TrimEndFromRemove has
                                        // removed its fixed suffix, so a line stored with that
                                        // suffix still matches its plain name.
                                        if (UsefulStringMethods.TrimEndFromRemove(xmlMapInfo.stringLinesTemp[ii].sName, "33Pippen") == sLineNames[i])
                                        {
                                            xmlMapInfo.stringLinesTemp[ii].iNumberOfLayers++;
                                            stringLineLayer.Add(xmlMapInfo.stringLinesTemp[ii]);
                                        }
                                    }
                                }

                                xmlMapInfo.stringLineLayerArray = ZalriVia.DataBaseClasses.DisplayCalcClasses.UsefulArrayMethods.ExpandArray(xmlMapInfo.stringLineLayerArray, stringLineLayer);
                            }
                            // Returning here consumes the Feature end tag, so the outer
                            // ExtractFeature keeps reading after it.
                            return;
                        }

                        break;
                    
                    case XmlNodeType.Text:

                        // Each text node replaces the last, so only the final text inside the
                        // Feature is used for the names.
                        sCoordinateNames = xmlTextReaderIncoming.Value;
                        

                        break;

                    case XmlNodeType.Attribute:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads an outer Feature. Each Feature nested in it is handed to the overload, which reads
        /// to its own end tag. The first Feature end tag seen here is therefore the outer one's.
        /// </summary>
        private void ExtractFeature(XmlTextReader xmlTextReaderIncoming)
        {
            // The code is read from the outer Feature's attributes and is replaced for each nested
            // one.
            string sFeature = ToDoWithFeature(xmlTextReaderIncoming);
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Feature":
                                // Reading the code moves the reader onto the nested Feature's
                                // attributes; the overload then reads on from there into its
                                // Property children.
                                sFeature = ToDoWithFeature(xmlTextReaderIncoming);
                                ExtractFeature(xmlTextReaderIncoming, sFeature);
                                break;
                        }
                        break;
                    
                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Feature")
                        {
                            return;
                        }
                        break;
                }
            }
        }
    

        /// <summary>
        /// Turns one Alignment into the last string line. The horizontal geometry comes from
        /// CoordGeom, and heights from the Profile elements collected in
        /// tempProfileAlignementArray. Both are combined at the Alignment end tag.
        /// </summary>
        private void ExtractAlignment(XmlTextReader xmlTextReaderIncoming)
        {
            ToDoWithAlignement(xmlTextReaderIncoming);
            // Starts empty for each alignment; only Profile elements of this alignment add to it.
            TempProfileAlignementArray tempProfileAlignementArray = new TempProfileAlignementArray(0);
                                                           
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "CoordGeom":
                                ExtractCoordGeometry(xmlTextReaderIncoming);
                                break;                            
                            case "Profile":
                                ExtractProfile(xmlTextReaderIncoming, ref tempProfileAlignementArray);
                                break;
                        }
                        break;
                    
                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Alignment")
                        {
                            if (this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1].bIrregularLine)
                            {
                                // An irregular line is given its stations and heights through the
                                // whole line array.
                                this.readCalcClass.SetVectorWithProfileNumberIrregularLine(ref this.xmlMapInfo.stringLinesTemp, tempProfileAlignementArray);
                            }
                            else
                            {
                                // Spiral points are appended after their own start and end points,
                                // so lines containing a spiral are sorted before stations and
                                // heights are set.
                                if (bClothoid)
                                {
                                    this.readCalcClass.SortAndRemoveUnwantedStringLines(ref this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1], true);
                                }
                                // SetVectorWithProfileNumber returns the updated line, which
                                // replaces the last entry.
                                this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1] = this.readCalcClass.SetVectorWithProfileNumber(this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1], tempProfileAlignementArray);
                            }
                            return;
                        }
                        break;
                }
            }  
        }

        /// <summary>
        /// Same flow as ExtractAlignment, but plan features have no profile, so the profile array
        /// stays empty and the plan-feature variant sets the stations.
        /// </summary>
        private void ExtractPlanFeature(XmlTextReader xmlTextReaderIncoming)
        {
            ToDoWithAlignement(xmlTextReaderIncoming);
            TempProfileAlignementArray tempProfileAlignementArray = new TempProfileAlignementArray(0);

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "CoordGeom":
                                ExtractCoordGeometryPlanFeature(xmlTextReaderIncoming);
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "PlanFeature")
                        {
                            // Plan features only read Line elements, so this flag is only true if
                            // a line carried it over.
                            if (this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1].bIrregularLine)
                            {
                                this.readCalcClass.SetVectorWithProfileNumberIrregularLine(ref this.xmlMapInfo.stringLinesTemp, tempProfileAlignementArray);
                            }
                            else
                            {
                                // bClothoid is not reset for plan features, so this follows the
                                // last alignment's spirals.
                                if (bClothoid)
                                {
                                    this.readCalcClass.SortAndRemoveUnwantedStringLines(ref this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1], true);
                                }
                                // Heights for plan features come from the XYZ points themselves,
                                // read in ExtractLineInfoPlanFeature.
                                this.readCalcClass.SetVectorWithProfileNumberPlanFeature(ref this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1]);
                            }
                            return;
                        }
                        break;
                }
            }
        }
    

        /// <summary>
        /// Reads the horizontal geometry of an alignment until the CoordGeom end tag. Every Line,
        /// IrregularLine, Curve and Spiral adds points to the last string line with a station on
        /// each.
        /// </summary>
        private void ExtractCoordGeometry(XmlTextReader xmlTextReaderIncoming)
        {
            while (xmlTextReaderIncoming.Read())
            {
                // Declared inside the loop, so each element starts at 0 and values never carry
                // from one geometry element to the next.
                double dStartProfile = 0;
                double dLengthProfile = 0;
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Line":
                                bool bDone = false;
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        case "staStart":
                                            dStartProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            break;
                                        case "length":
                                            dLengthProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            bDone = true;
                                            break;
                                    }
                                }

                                // With a length attribute the end station is start plus length;
                                // without one it is computed from the two points.
                                if (bDone)
                                {
                                    this.ExtractLineInfo(xmlTextReaderIncoming, dStartProfile, dLengthProfile);
                                }
                                else
                                {
                                    this.ExtractLineInfo(xmlTextReaderIncoming, dStartProfile);
                                }
                                break;

                            // Marks the whole line, so the end of the alignment takes the
                            // irregular-line path for it.
                            case "IrregularLine":
                                this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1].bIrregularLine = true;
                                bool bDone1 = false;
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        case "staStart":
                                            dStartProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            break;
                                        case "length":
                                            bDone1 = true;
                                            dLengthProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            break;
                                    }
                                }

                                if (bDone1)
                                {
                                    this.ExtractIrregularLineInfo(xmlTextReaderIncoming, dStartProfile, dLengthProfile);
                                }
                                else
                                {
                                    this.ExtractIrregularLineInfo(xmlTextReaderIncoming, dStartProfile);
                                }
                                break;
                            // A curve defaults to an arc, with clockwise false and radius and
                            // chord 0 until attributes set them.
                            case "Curve":
                                ArcType arcType = ArcType.arc;
                                bool bRotClockWiseArc = false;
                                double dRadiusArc = 0;
                                double dChord = 0;
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    {
                                        switch (xmlTextReaderIncoming.Name)
                                        {
                                            case "staStart":
                                                dStartProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                                break;
                                            case "length":
                                                dLengthProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                                break;
                                            case "rot":
                                                // Compared without case; any value other than "cw"
                                                // counts as counter-clockwise.
                                                bRotClockWiseArc = xmlTextReaderIncoming.Value.ToLower() == "cw";
                                                break;
                                            case "radius":
                                                dRadiusArc = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                                break;
                                            case "chord":
                                                dChord = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                                // Chord mode uses the given chord and length; arc
                                                // mode derives the sweep and arc length from the
                                                // Start and End points instead.
                                                arcType = ArcType.chord;
                                                break;
                                            case "crvType":
                                                if (xmlTextReaderIncoming.Value == "arc")
                                                {
                                                    arcType = ArcType.arc;
                                                }
                                                break;
                                        }
                                    } 
                                }
                                // The chord path gets the length attribute; the arc path computes
                                // its own length.
                                switch (arcType)
                                {
                                    case ArcType.chord:
                                        this.ExtractCircCurveWChord(xmlTextReaderIncoming, dStartProfile, dLengthProfile, bRotClockWiseArc, dRadiusArc, dChord);
                                        break;
                                    case ArcType.arc:
                                        this.ExtractCircCurveArc(xmlTextReaderIncoming, dStartProfile, bRotClockWiseArc, dRadiusArc);
                                        break;
                                }


                                break;
                            // Marks this alignment for sorting at its end.
                            case "Spiral":
                                bClothoid = true;
                                SpiType spiType = SpiType.Clothoid;
                                bool bRotClockWise = false;
                                double dRadiusStart = 0;
                                double dRadiusEnd = 0;
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        case "staStart":
                                            dStartProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            break;
                                        case "length":
                                            dLengthProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            break;
                                        case "rot":
                                            bRotClockWise = xmlTextReaderIncoming.Value.ToLower() == "cw";
                                            break;
                                        case "radiusStart":
                                            // "INF" stands for a straight end of the spiral and
                                            // becomes positive infinity so comparisons still work:
                                            // INF to 200 keeps the order, and 200 to INF reverses
                                            // it in ExtractClothoid.
                                            if (xmlTextReaderIncoming.Value == "INF")
                                            {
                                                dRadiusStart = double.PositiveInfinity;
                                            }
                                            else
                                            {
                                                dRadiusStart = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            }
                                            break;
                                        case "radiusEnd":
                                            if (xmlTextReaderIncoming.Value == "INF")
                                            {
                                                dRadiusEnd = double.PositiveInfinity;
                                            }
                                            else
                                            {
                                                dRadiusEnd = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            }
                                            break;
                                        case "spiType":
                                            if (xmlTextReaderIncoming.Value == "clothoid")
                                            {
                                                spiType = SpiType.Clothoid;
                                            }
                                            break;
                                    }
                                }
                                // Only Clothoid exists, so every spiral goes to ExtractClothoid.
                                switch (spiType)
                                {
                                    case SpiType.Clothoid:
                                        this.ExtractClothoid(xmlTextReaderIncoming, dStartProfile, dLengthProfile, bRotClockWise, dRadiusStart, dRadiusEnd);
                                        break;                                    
                                }                                
                                break;
                        }

                        break;

                    case XmlNodeType.EndElement:

                        if (xmlTextReaderIncoming.Name == "CoordGeom")
                        {
                            return;
                        }
                        break;
                }
            }
        }


        /// <summary>
        /// Plan features carry a running station: dProfileCalc is the sum of all line lengths so
        /// far. A Line with staStart uses that value, and any other line starts at the running sum.
        /// Lines of length 10 and 15 without staStart start at 0 and 10, and the sum is then 25.
        /// dLengthProfile is not reset per line, so a line without a length attribute adds the
        /// previous line's length.
        /// </summary>
        private void ExtractCoordGeometryPlanFeature(XmlTextReader xmlTextReaderIncoming)
        {    
            double dLengthProfile = 0;
            double dProfileCalc = 0;
            while (xmlTextReaderIncoming.Read())
            {
                double dStartProfile = 0;
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Line":
                                bool bDone = false;
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        case "staStart":
                                            dStartProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            bDone = true;
                                            break;
                                        case "length":
                                            dLengthProfile = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                                            break;
                                    }
                                }

                                // bDone here means a staStart was found, not a length.
                                if (bDone)
                                {
                                    this.ExtractLineInfoPlanFeature(xmlTextReaderIncoming, dStartProfile);
                                }
                                else
                                {
                                    this.ExtractLineInfoPlanFeature(xmlTextReaderIncoming, dProfileCalc);
                                }
                                // The sum advances even when staStart was given, so the given
                                // stations and the running sum can differ.
                                dProfileCalc = dProfileCalc + dLengthProfile;
                                break;

                        }

                        break;

                    case XmlNodeType.EndElement:


                        if (xmlTextReaderIncoming.Name == "CoordGeom")
                        {
                            
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Adds a new last string line for an Alignment or PlanFeature and sets its name, start
        /// station and length from the element's attributes. Missing staStart or length count as 0.
        /// </summary>
        private void ToDoWithAlignement(XmlTextReader xmlTextReaderIncoming)
        {
            string sName = "";
            // String defaults so the conversion below always gets a number.
            string sStaStart = "0";
            string sLength = "0";
            while (xmlTextReaderIncoming.MoveToNextAttribute())
            {
                switch (xmlTextReaderIncoming.Name)
                {
                    case "name":
                        sName = xmlTextReaderIncoming.Value;
                        break;
                    case "staStart":
                        sStaStart = xmlTextReaderIncoming.Value;
                        break;
                    case "length":
                        sLength = xmlTextReaderIncoming.Value;
                        break;
                }
            }

            // stringLinesTemp stays null until the first alignment or plan feature, which is how
            // ReadXMLInfo tells files without lines.
            if (xmlMapInfo.stringLinesTemp == null)
            {
                xmlMapInfo.stringLinesTemp = new StringLines[0];
            }

            // Grows by one per alignment; all later code writes to this last entry.
            StringLines[] tempLines = new StringLines[xmlMapInfo.stringLinesTemp.Length + 1];
            for (int i = 0; i < xmlMapInfo.stringLinesTemp.Length; i++)
            {
                tempLines[i] = this.xmlMapInfo.stringLinesTemp[i];
            }
            tempLines[xmlMapInfo.stringLinesTemp.Length] = new StringLines();
            this.xmlMapInfo.stringLinesTemp = tempLines;

            this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1].sName = sName;
            this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1].dStart = Utilities.ZalriVia_ConvertClass.ToDouble(sStaStart);
            this.xmlMapInfo.stringLinesTemp[this.xmlMapInfo.stringLinesTemp.Length - 1].dLength = Utilities.ZalriVia_ConvertClass.ToDouble(sLength);
        }

        /// <summary>
        /// Returns the code attribute, or "" when there is none, and leaves the reader on the last
        /// attribute.
        /// </summary>
        private string ToDoWithFeature(XmlTextReader xmlTextReaderIncoming)
        {
            string sCode = "";
            while (xmlTextReaderIncoming.MoveToNextAttribute())
            {
                switch (xmlTextReaderIncoming.Name)
                {
                    case "code":
                        sCode = xmlTextReaderIncoming.Value;
                        break;
                }
            }
            
            return sCode;
        }

        /// <summary>
        /// Prepares the string lines for storing. Zero coordinates are removed and the origin is
        /// taken from the lines if still unset. The lines are shifted, centre lines are marked in
        /// each layer, float copies are made for drawing, and DuplicateLinesIfNeeded runs last.
        /// </summary>
        private void DoNecessaryStringLineCalculations(ref DataBaseClasses.xmlClasses.XML_Map_Info xmlMapInfoIncoming)
        {
            // Runs before the origin is derived from the lines, so the origin comes from the
            // points that remain.
            readCalcClass.RemoveZeroCoordinates(ref xmlMapInfoIncoming.stringLinesTemp);

            // If no surface or survey point set the origin, it is taken from the string lines
            // themselves. The lines are shifted by the origin in either case.
            if (!bValueToSubtractEverythingSet)
            {
                readCalcClass.SetValueToSubtract(ref this.dValueToSubtractEverything, xmlMapInfoIncoming.stringLinesTemp);
                bValueToSubtractEverythingSet = true;
            }
            // Every string line is shifted, whichever data set the origin.
            this.readCalcClass.WithDrawValueToSubtract(ref xmlMapInfoIncoming.stringLinesTemp, dValueToSubtractEverything);

            // For each layer, the first centre line name that matches a line in it marks that one
            // line and ends the search. A layer therefore gets at most one centre line, and names
            // are compared after TrimEndFromRemove.
            for (int layer = 0; layer < xmlMapInfoIncoming.stringLineLayerArray.Length; layer++)
            {
                for (int sTempCenterLine = 0; sTempCenterLine < xmlMapInfoIncoming.sTempCenterLinesArray.Length; sTempCenterLine++)
                {
                    bool bFound = false;
                    for (int stringLine = 0; stringLine < xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer.Length; stringLine++)
                    {
                        if (xmlMapInfoIncoming.sTempCenterLinesArray[sTempCenterLine] == UsefulStringMethods.TrimEndFromRemove(xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].sName, "33Pippen"))
                        {
                            xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].bCenterLine = true;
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

            // Fills the float vertices of every layer line from its double points, which were
            // already shifted by the origin, so the cast to float works on local values and not
            // full map coordinates.
            for (int layer = 0; layer < xmlMapInfoIncoming.stringLineLayerArray.Length; layer++)
            {
                for (int stringLine = 0; stringLine < xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer.Length; stringLine++)
                {
                    xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].vVectorWithProfileNumber = new IxraVo.Vector.Vector3_W_Profilenumber[xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].dVectorWithProfileNumber.Length];

                    for (int c = 0; c < xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].vVectorWithProfileNumber.Length; c++)
                    {
                        // The float vector takes Y first, then Z, then X, followed by the station.
                        xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].vVectorWithProfileNumber[c] = new IxraVo.Vector.Vector3_W_Profilenumber((float)xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].dVectorWithProfileNumber[c].dCoordinate.Y, (float)xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].dVectorWithProfileNumber[c].dCoordinate.Z, (float)xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].dVectorWithProfileNumber[c].dCoordinate.X, xmlMapInfoIncoming.stringLineLayerArray[layer].stringLinesInLayer[stringLine].dVectorWithProfileNumber[c].dProfileNumber);
                    }
                }
            }

            // Runs last, after the shifts and the float copies.
            readCalcClass.DuplicateLinesIfNeeded(ref xmlMapInfoIncoming);
        }

        /// <summary>
        /// Turns the text and faces of the surface that just ended into vertices and triangles.
        /// Points are parsed, the bounds found, and the origin set if still unset. Points are then
        /// shifted into float vertices, triangles are built and their shared points made one, and
        /// neighbours, directions, normals, shading, colour and centres are worked out in that
        /// order.
        /// </summary>
        private void DoNecessarySurfaceCalculations(ref Surfaces surfaceIncoming, string sNameIncoming)
        {
            // Any exception from here on is reported as a triangle problem.
            exReason = ExceptionReason.NoTriangles;
            IxraVo.Vector.dVector3[] vZalriViaArray = new IxraVo.Vector.dVector3[sCoordinatesText.Length];
            // A surface without point text from a file whose application name contains a
            // particular vendor string is left without points or triangles and marked for merging
            // in ReadXMLInfo. Any other empty surface still goes through the steps below with
            // empty arrays.
            if (UsefulStringMethods.Contains(xmlMapInfo.ApplicationName, "Carlson") && vZalriViaArray.Length == 0)
            {
                bEmptySurfaceCarlsson = true;
            }
            else
            {
                bool bRealPointsExists = false;
                int[] iIdsFirstverisonRealOrdinates = new int[0];

                // Besides the vectors this returns the ids found in the point text and whether any
                // were present; both are used once the triangles are built.
                readCalcClass.SetPointsInTextToVectors(ref vZalriViaArray, sCoordinatesText.TextArray, ref iIdsFirstverisonRealOrdinates, out bRealPointsExists);

                // The text is no longer needed once converted, and disposing it frees the
                // surface's raw point strings.
                sCoordinatesText.Dispose();

                surfaceIncoming.vPointsArray = new Microsoft.WindowsMobile.DirectX.Vector3[vZalriViaArray.Length];
                surfaceIncoming.Name = sNameIncoming;
                // The bounds are taken from the unshifted points, so they stay in full
                // coordinates.
                readCalcClass.FindFarthestNESW(vZalriViaArray, ref surfaceIncoming.dNorthernMostPoint, ref surfaceIncoming.dSouthernMostPoint, ref surfaceIncoming.dEasternMostPoint, ref surfaceIncoming.dWesternMostPoint, ref surfaceIncoming.dLowestPoint, ref surfaceIncoming.dHighestPoint);

                // The first surface processed fixes the origin for the rest of the run, including
                // later files.
                if (!bValueToSubtractEverythingSet)
                {
                    readCalcClass.SetValueToSubtract(ref dValueToSubtractEverything, surfaceIncoming);
                    bValueToSubtractEverythingSet = true;
                }

                // After this the doubles are dropped and only the shifted float vertices are kept.
                readCalcClass.WithDrawValueToSubtractAndSetEverytingToFloat(ref surfaceIncoming.vPointsArray, vZalriViaArray, dValueToSubtractEverything);
                vZalriViaArray = null;

                // Each slot gets a new triangle before SetRightPointsForTrianles fills in its
                // points from the collected faces.
                surfaceIncoming.zalriViaTriangels = new ZalriViaTriangle[tempTriangles.Count];
                for (int i = 0; i < surfaceIncoming.zalriViaTriangels.Length; i++)
                {
                    surfaceIncoming.zalriViaTriangels[i] = new ZalriViaTriangle();
                }
                // The list is cleared after use so its faces are not reused by another surface.
                readCalcClass.SetRightPointsForTrianles(ref surfaceIncoming.zalriViaTriangels, tempTriangles.ToArray());
                tempTriangles.Clear();
                // The id list is only applied when the point text carried ids.
                if (bRealPointsExists)
                {
                    readCalcClass.ResetIdsTriangels(ref surfaceIncoming.zalriViaTriangels, iIdsFirstverisonRealOrdinates);
                }

                // Runs before FindTriangleNeighbours, so triangles that meet at repeated points
                // share the same point number when neighbours are searched.
                RemoveTriangleDuplicates(ref surfaceIncoming);
                this.readCalcClass.SetNumberInSurfaceFaces(ref surfaceIncoming.zalriViaTriangels);
                this.readCalcClass.FindTriangleNeighbours(ref surfaceIncoming, ref surfaceIncoming.zalriViaTriangels);
                this.readCalcClass.SetSENW(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
                this.readCalcClass.CalculateNormalOfTriangle(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
                this.readCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref surfaceIncoming.zalriViaTriangels);
                // Colours start from the camera's initial gamma and scale factor.
                this.readCalcClass.SetColorOfTriangle(ref surfaceIncoming.zalriViaTriangels, CameraVariablesClass.InitialGammaValue, CameraVariablesClass.InitialDifferenceScaleFactor);
                this.readCalcClass.SetBarryCenter(surfaceIncoming.vPointsArray, ref surfaceIncoming.zalriViaTriangels);
            }
            // Reached only when nothing above threw.
            exReason = ExceptionReason.NoKnownreason;
        }

        /// <summary>
        /// Points every triangle corner that sits on a repeated point to the first copy of that
        /// point. Points are compared exactly in X, Y and Z, with every pair tested once, so the
        /// cost grows with the square of the point count. vPointsArray itself keeps all its points;
        /// only the triangles' point numbers change.
        /// </summary>
        internal static void RemoveTriangleDuplicates(ref Surfaces surfaceIncoming)
        {
            int[] iFalsePointsOrdinate = new int[0];

            ArrayList idsToCahgeFalseList = new ArrayList(iFalsePointsOrdinate);

            int[] iTruePointOrdiante = new int[0];

            ArrayList idOrdinatesTrueList = new ArrayList(iTruePointOrdiante);

            //Setter oppn ordinates og et punkt som er likt med det. Lagrer det lektige punktet ordinate, og ordinaten til punktet som er likt med det. 
            for (int iVectors = 0; iVectors < surfaceIncoming.vPointsArray.Length; iVectors++)
            {
                for (int iVectorsUnTilUndresøkt = iVectors; iVectorsUnTilUndresøkt < surfaceIncoming.vPointsArray.Length; iVectorsUnTilUndresøkt++)
                {                    
                    // Each pair with a later index equal to an earlier one is recorded as later to
                    // earlier. Points 0, 3 and 5 at one place give the pairs (3 to 0), (5 to 0)
                    // and (5 to 3).
                    if (surfaceIncoming.vPointsArray[iVectors].X == surfaceIncoming.vPointsArray[iVectorsUnTilUndresøkt].X && surfaceIncoming.vPointsArray[iVectors].Y == surfaceIncoming.vPointsArray[iVectorsUnTilUndresøkt].Y && surfaceIncoming.vPointsArray[iVectors].Z == surfaceIncoming.vPointsArray[iVectorsUnTilUndresøkt].Z && iVectors != iVectorsUnTilUndresøkt)
                    {
                        idsToCahgeFalseList.Add(iVectorsUnTilUndresøkt);

                        idOrdinatesTrueList.Add(iVectors);                        
                    }
                }
            }

            // Kept as two parallel arrays: entry k of the first is replaced by entry k of the
            // second.
            iFalsePointsOrdinate = (int[])idsToCahgeFalseList.ToArray(typeof(int));
            iTruePointOrdiante = (int[])idOrdinatesTrueList.ToArray(typeof(int));

            // Pairs are applied in the order found. With the example above a corner at 5 becomes 0
            // through (5 to 0), and the later (5 to 3) no longer matches it, so all three copies
            // end at point 0.
            for (int ii = 0; ii < surfaceIncoming.zalriViaTriangels.Length; ii++)
            {
                //Går gjennom alle problemer
                for (int iPointsToChaneg = 0; iPointsToChaneg < iFalsePointsOrdinate.Length; iPointsToChaneg++)
                {
                    //Endrer hvis falske punkter
                    if (surfaceIncoming.zalriViaTriangels[ii].Number_First_Point == iFalsePointsOrdinate[iPointsToChaneg])
                    {
                        surfaceIncoming.zalriViaTriangels[ii].Number_First_Point = iTruePointOrdiante[iPointsToChaneg];
                    }
                    //Endrer hvis falske punkter
                    if (surfaceIncoming.zalriViaTriangels[ii].Number_Second_Point == iFalsePointsOrdinate[iPointsToChaneg])
                    {
                        surfaceIncoming.zalriViaTriangels[ii].Number_Second_Point = iTruePointOrdiante[iPointsToChaneg];
                    }
                    //Endrer hvis falske punkter
                    if (surfaceIncoming.zalriViaTriangels[ii].Number_Third_Point == iFalsePointsOrdinate[iPointsToChaneg])
                    {
                        surfaceIncoming.zalriViaTriangels[ii].Number_Third_Point = iTruePointOrdiante[iPointsToChaneg];
                    }
                }                                                
            }
        }

        /// <summary>
        /// Reads an IrregularLine whose length is known. Start gets the start station, End gets
        /// start plus length, and the 2D point list gets its stations from
        /// SetProfileNumberFrom2DPointList. Only the array that call returns is added to the line;
        /// Start and End are only passed to it.
        /// </summary>
        private void ExtractIrregularLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength)
        {
            IxraVo.Vector.dVector3_W_Profilenumber dStart = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dEnd = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber[] dPoints2d = new IxraVo.Vector.dVector3_W_Profilenumber[0];
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Start":
                                dStart = this.SetStartCoordinate(xmlTextReaderIncoming, dStart);                                
                                dStart.dProfileNumber = dProfileStart;
                                break;

                            case "End":
                                dEnd = this.SetEndCoordinate(xmlTextReaderIncoming, dEnd);

                                dEnd.dProfileNumber = dProfileStart + dProfileLength;
                                break;


                            case "PntList2D":
                                dPoints2d = this.SetCoordinates2d(xmlTextReaderIncoming);
                                break;
                        }


                        break;

                    case XmlNodeType.EndElement:

                        if (xmlTextReaderIncoming.Name == "IrregularLine")
                        {
                            // The points get their stations between the Start and End stations
                            // before being appended.
                            dPoints2d = readCalcClass.SetProfileNumberFrom2DPointList(dStart, dEnd, dPoints2d);

                            // Points are appended in file order after any earlier geometry of this
                            // line.
                            for (int i = 0; i < dPoints2d.Length; i++)
                            {
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPoints2d[i]);
                            }
                            return;
                        }
                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        break;
                }
            }
        }

        /// <summary>
        /// Same as the overload above, except that the End station is computed from the distance
        /// along Start, the list and End.
        /// </summary>
        private void ExtractIrregularLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart)
        {
            IxraVo.Vector.dVector3_W_Profilenumber dStart = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dEnd = new IxraVo.Vector.dVector3_W_Profilenumber();            
            IxraVo.Vector.dVector3_W_Profilenumber[] dPoints2d = new IxraVo.Vector.dVector3_W_Profilenumber[0];
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Start":
                                dStart = this.SetStartCoordinate(xmlTextReaderIncoming, dStart);
                                dStart.dProfileNumber = dProfileStart;
                                break;

                            case "End":
                                dEnd = this.SetEndCoordinate(xmlTextReaderIncoming, dEnd);                                
                                break;


                            case "PntList2D":
                                dPoints2d = this.SetCoordinates2d(xmlTextReaderIncoming);
                                break;
                        }


                        break;

                    case XmlNodeType.EndElement:

                        if (xmlTextReaderIncoming.Name == "IrregularLine")
                        {
                            // The length is measured along the points, so a line from station 100
                            // whose path is 37 long ends at 137.
                            double dLength = UsefulMathMethods.GetToTotalLength(dStart, dPoints2d, dEnd);
                            dEnd.dProfileNumber = dProfileStart + dLength;
                            dPoints2d = readCalcClass.SetProfileNumberFrom2DPointList(dStart, dEnd, dPoints2d);


                            for (int i = 0; i < dPoints2d.Length; i++)
                            {
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPoints2d[i]);
                            }
                            return;
                        }
                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a straight Line with a known length. All text inside it, the Start and End
        /// coordinates, is collected and parsed as XY. The first point gets the start station and
        /// the second start plus length, so staStart 100 with length 25 gives 100 and 125. Any
        /// further points are ignored, and with fewer than two nothing is added.
        /// </summary>
        private void ExtractLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength)
        {
            string[] sTemp = new string[0];

            ArrayList sPoints = new ArrayList(sTemp);

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        // Text from every child is kept in order, so the Start text is first and
                        // the End text second.
                        sPoints.Add(xmlTextReaderIncoming.Value);

                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Line")
                        {
                            // Parsing waits for the Line end tag, when both points are known.
                            sTemp = (string[])sPoints.ToArray(typeof(string));
                            IxraVo.Vector.dVector3_W_Profilenumber[] dVectors = new IxraVo.Vector.dVector3_W_Profilenumber[sTemp.Length];

                            this.readCalcClass.SetPointsInTextToVectorXY(ref dVectors, sTemp);

                            // A line with one point or none adds nothing to the string line.
                            if (dVectors.Length > 1)
                            {
                                dVectors[0].dProfileNumber = dProfileStart;
                                dVectors[1].dProfileNumber = dProfileStart + dProfileLength;

                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectors[0]);
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectors[1]);
                            }
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Like the overload above, but the end station is start plus the distance between the two
        /// parsed points, so (0,0) to (3,4) from station 100 ends at 105.
        /// </summary>
        private void ExtractLineInfo(XmlTextReader xmlTextReaderIncoming, double dProfileStart)
        {
            string[] sTemp = new string[0];

            ArrayList sPoints = new ArrayList(sTemp);

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        sPoints.Add(xmlTextReaderIncoming.Value);

                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Line")
                        {
                            sTemp = (string[])sPoints.ToArray(typeof(string));
                            IxraVo.Vector.dVector3_W_Profilenumber[] dVectors = new IxraVo.Vector.dVector3_W_Profilenumber[sTemp.Length];

                            this.readCalcClass.SetPointsInTextToVectorXY(ref dVectors, sTemp);

                            if (dVectors.Length > 1)
                            {
                                dVectors[0].dProfileNumber = dProfileStart;
                                // The distance comes from the parsed points, not from any length
                                // attribute.
                                dVectors[1].dProfileNumber = dProfileStart + (IxraVo.Vector.dVector3.Subtract(dVectors[1].dCoordinate, dVectors[0].dCoordinate)).Length();

                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectors[0]);
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectors[1]);
                            }
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads one Line of a plan feature, whose points carry XYZ. The code and name attributes
        /// of Start and End are added to the line's lists. When any code was seen, the points are
        /// also added to OriginalCoordinates, without repeating a start point that matches the
        /// previous line's end.
        /// </summary>
        private void ExtractLineInfoPlanFeature(XmlTextReader xmlTextReaderIncoming, double dProfileStart)
        {
            string[] sTemp = new string[0];

            ArrayList sPoints = new ArrayList(sTemp);
            bool bCode = false;

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                    // Start and End are handled on both their start and end tags; end tags have no
                    // attributes, so only the start tag adds entries.
                    case XmlNodeType.EndElement:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Start":
                            case "End":
                                while (xmlTextReaderIncoming.MoveToNextAttribute())
                                {
                                    switch (xmlTextReaderIncoming.Name)
                                    {
                                        // Codes and CoordinateNames are indexed together later, so
                                        // each Start and End is expected to carry both attributes.
                                        case "code":
                                            bCode = true;
                                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Codes.Add(xmlTextReaderIncoming.Value);
                                            break;
                                        case "name":
                                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].CoordinateNames.Add(xmlTextReaderIncoming.Value);
                                            break;
                                    }
                                }
                                break;
                            // Matching on the name only works because the Line start tag was read
                            // before this method began, so this is the Line end tag.
                            case "Line":
                                sTemp = (string[])sPoints.ToArray(typeof(string));
                                IxraVo.Vector.dVector3_W_Profilenumber[] dVectors = new IxraVo.Vector.dVector3_W_Profilenumber[sTemp.Length];

                                // Unlike alignments, plan feature points keep their height.
                                this.readCalcClass.SetPointsInTextToVectorXYZ(ref dVectors, sTemp);

                                if (dVectors.Length > 1)
                                {
                                    dVectors[0].dProfileNumber = dProfileStart;
                                    dVectors[1].dProfileNumber = dProfileStart + (IxraVo.Vector.dVector3.Subtract(dVectors[1].dCoordinate, dVectors[0].dCoordinate)).Length();

                                    xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectors[0]);
                                    xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dVectors[1]);

                                    // The end point is always added; the start point only when it
                                    // differs in code and name from the last recorded point.
                                    if (bCode)
                                    {
                                        if ( !CodeNameEqualAndRemove(ref xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1]))
                                        {
                                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].OriginalCoordinates.Add(dVectors[0]);
                                        }
                                        xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].OriginalCoordinates.Add(dVectors[1]);                                        
                                    }
                                }
                                return;

                        }

                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        sPoints.Add(xmlTextReaderIncoming.Value);
                        break;
                }
            }
        }   

        /// <summary>
        /// Checks whether the point just added at Count - 2 repeats the one before it, at Count -
        /// 3, in both code and name, and if so removes that entry from both lists and returns true.
        /// With Codes [cA, cB, cB, cC] and matching names the result is [cA, cB, cC], and the
        /// caller does not add the start point again.
        /// </summary>
        private bool CodeNameEqualAndRemove(ref StringLines stringLine)
        {
            // Needs at least three codes, meaning a previous line and a whole current line.
            if (stringLine.Codes.Count > 2)
            {
                if(stringLine.Codes[stringLine.Codes.Count - 2] == stringLine.Codes[stringLine.Codes.Count - 3])
                {
                    // The names list is read at the codes list's positions, so both lists must
                    // have the same length here.
                    if(stringLine.CoordinateNames[stringLine.Codes.Count - 2] == stringLine.CoordinateNames[stringLine.Codes.Count - 3])
                    {
                        stringLine.Codes.RemoveAt(stringLine.Codes.Count - 2);
                        stringLine.CoordinateNames.RemoveAt(stringLine.Codes.Count - 2);

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Turns a Curve with a known chord into points on the line. At the Curve end tag the start
        /// point is added only if the line is still empty. Points are then stepped around the
        /// Center from the Start angle until the sweep from the chord is used up, and the End point
        /// is added with the given length as its station.
        /// </summary>
        private void ExtractCircCurveWChord(XmlTextReader xmlTextReaderIncoming, double dProfileStart, double dProfileLength, bool bRotateClockWise, double dRadius, double dChord)
        {
            IxraVo.Vector.dVector3_W_Profilenumber dStart = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dEnd = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dCenter = new IxraVo.Vector.dVector3_W_Profilenumber();

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Start":
                                dStart = this.SetStartCoordinate(xmlTextReaderIncoming, dStart);
                                break;

                            case "Center":
                                dCenter = this.SetCenterCoordinate(xmlTextReaderIncoming, dCenter);
                                break;

                            case "End":
                                dEnd = this.SetEndCoordinate(xmlTextReaderIncoming, dEnd);
                                break;
                        }

                        break;

                    case XmlNodeType.EndElement:

                        if (xmlTextReaderIncoming.Name == "Curve")
                        {
                            IxraVo.Vector.dVector3_W_Profilenumber dPointRead = new IxraVo.Vector.dVector3_W_Profilenumber();

                            // A curve that follows other geometry shares its start point with the
                            // previous element's end, so it is only added for a line's first
                            // element.
                            if (xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].dVectorWithProfileNumber.Length == 0)
                            {
                                dPointRead.dCoordinate.X = dStart.dCoordinate.X;
                                dPointRead.dCoordinate.Y = dStart.dCoordinate.Y;
                                dPointRead.dProfileNumber = dProfileStart;
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPointRead);
                            }

                            //Vinkelen x gjør med normalen.
                            double dAngleStart = Math.Atan2(dStart.dCoordinate.Y - dCenter.dCoordinate.Y, dStart.dCoordinate.X - dCenter.dCoordinate.X);
                            //Vinkelen buen vil spenne over
                            double dAngle = (2 * Math.Asin(dChord / 2 / dRadius));

                            // Step length along the curve, from the radius and the allowed height.
                            double dLengthToUse = readCalcClass.CalculateLengthOfEachSegment(dRadius, dArrowHeightAllowed);

                            //gir minste vinkel den skal spenne over
                            double dAngleToUse = Math.Asin(dLengthToUse / dRadius);

                            // The 2π terms cancel, so the station step is radius times the step
                            // angle. With radius 100, chord 20 and a step length of 5, the sweep
                            // is 0.2003 rad and the step angle 0.0500 rad. The loop then adds four
                            // points at stations 5.00, 10.00, 15.01 and 20.01 past the start.
                            double dAngle_TillNextPoint = (2 * Math.PI * dRadius * dAngleToUse/(2 * Math.PI));

                            // Clockwise adds the step angle to the start angle; any other rotation
                            // subtracts it.
                            if (!bRotateClockWise)
                            {
                                dAngleToUse = -dAngleToUse;                                   
                            }

                            double dProfileIncrementor = 0;

                            // Runs while the next step angle is still inside the sweep, so no
                            // point falls on or past the end.
                            for (int i = 1; (dAngle > Math.Abs(dAngleToUse * i)); i++)
                            {
                                dProfileIncrementor = dAngleStart + dAngleToUse * i;
                                dPointRead.dCoordinate.X = dCenter.dCoordinate.X + dRadius * Math.Cos(dProfileIncrementor);
                                dPointRead.dCoordinate.Y = dCenter.dCoordinate.Y + dRadius * Math.Sin(dProfileIncrementor);
                                dPointRead.dProfileNumber = dProfileStart + dAngle_TillNextPoint * i;
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPointRead);
                            }

                            // The end point is set from End, with only X and Y copied.
                            dPointRead.dCoordinate.X = dEnd.dCoordinate.X;
                            dPointRead.dCoordinate.Y = dEnd.dCoordinate.Y;
                            dPointRead.dProfileNumber = dProfileStart + dProfileLength;
                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPointRead);
                            return;                            
                        }

                        break;


                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:

                        break;
                }
            }
        }

        private void ExtractCircCurveArc(XmlTextReader xmlTextReaderIncoming, double dProfileStart, bool bRotateClockWise, double dRadius)
        { 
            IxraVo.Vector.dVector3_W_Profilenumber dStart = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dEnd = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dCenter = new IxraVo.Vector.dVector3_W_Profilenumber();

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "Start":
                                dStart = this.SetStartCoordinate(xmlTextReaderIncoming, dStart);
                                break;

                            case "Center":
                                dCenter = this.SetCenterCoordinate(xmlTextReaderIncoming, dCenter);
                                break;

                            case "End":
                                dEnd = this.SetEndCoordinate(xmlTextReaderIncoming, dEnd);
                                break;
                        }

                        break;

                    case XmlNodeType.EndElement:

                        if (xmlTextReaderIncoming.Name == "Curve")
                        {
                            IxraVo.Vector.dVector3_W_Profilenumber dPointRead = new IxraVo.Vector.dVector3_W_Profilenumber();

                            if (xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].dVectorWithProfileNumber.Length == 0)
                            {
                                dPointRead.dCoordinate.X = dStart.dCoordinate.X;
                                dPointRead.dCoordinate.Y = dStart.dCoordinate.Y;
                                dPointRead.dProfileNumber = dProfileStart;
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPointRead);
                            }

                            //Vinkelen x gjør med normalen.
                            double dAngleStart = Math.Atan2(dStart.dCoordinate.Y - dCenter.dCoordinate.Y, dStart.dCoordinate.X - dCenter.dCoordinate.X);

                            // The sweep is derived from the straight distance between Start and
                            // End, so it can be at most π. When that distance exceeds twice the
                            // radius, Asin returns NaN, no points are added in the loop and the
                            // end station becomes NaN.
                            double dDistance = (IxraVo.Vector.dVector3.Subtract(dEnd.dCoordinate, dStart.dCoordinate)).Length();
                            //Vinkelen buen vil spenne over
                            double dAngle = (2 * Math.Asin(dDistance / 2 / dRadius));

                            // Arc length for the end station: a sweep of 0.2003 rad at radius 100
                            // gives 20.03.
                            double dArcLength = dAngle * dRadius;

                            // Same step length and step angle as in the chord version.
                            double dLengthToUse = readCalcClass.CalculateLengthOfEachSegment(dRadius, dArrowHeightAllowed);

                            //gir minste vinkel den skal spenne over
                            double dAngleToUse = Math.Asin(dLengthToUse / dRadius);

                            // Station step equal to radius times step angle, as in
                            // ExtractCircCurveWChord.
                            double dAngle_TillNextPoint = (2 * Math.PI * dRadius * dAngleToUse / (2 * Math.PI));

                            if (!bRotateClockWise)
                            {
                                dAngleToUse = -dAngleToUse;
                            }

                            double dProfileIncrementor = 0;
                            // Stops before the sweep is used up, so the last point added here lies
                            // short of End.
                            for (int i = 1; (dAngle > Math.Abs(dAngleToUse * i)); i++)
                            {
                                dProfileIncrementor = dAngleStart + dAngleToUse * i;
                                dPointRead.dCoordinate.X = dCenter.dCoordinate.X + dRadius * Math.Cos(dProfileIncrementor);
                                dPointRead.dCoordinate.Y = dCenter.dCoordinate.Y + dRadius * Math.Sin(dProfileIncrementor);
                                dPointRead.dProfileNumber = dProfileStart + dAngle_TillNextPoint * i;
                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPointRead);
                            }

                            dPointRead.dCoordinate.X = dEnd.dCoordinate.X;
                            dPointRead.dCoordinate.Y = dEnd.dCoordinate.Y;
                            // Unlike the chord version, the end station comes from the computed
                            // arc length, not from a length attribute.
                            dPointRead.dProfileNumber = dProfileStart + dArcLength;
                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dPointRead);
                            return;
                        }

                        break;


                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:

                        break;
                }
            }
        }

        /// <summary>
        /// Turns a Spiral into points. Start and End are added first with the start station and
        /// start plus length. The spiral is then built from the end where the radius is finite:
        /// when the end radius is larger, Start and End are swapped and the start radius is used.
        /// Intermediate points are placed by the clothoid series measured from the tangent toward
        /// the PI, and are appended after Start and End, which is why alignments with a spiral are
        /// sorted at their end.
        /// </summary>
        private void ExtractClothoid(XmlTextReader xmlTextReaderIncoming, double dStartIncoming, double dLengthIncoming, bool bRotClockWiseIncoming, double dRadiusStartIncoming, double dRadiusEndIncoming)
        {
            IxraVo.Vector.dVector3_W_Profilenumber dStart = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dEnd = new IxraVo.Vector.dVector3_W_Profilenumber();
            IxraVo.Vector.dVector3_W_Profilenumber dCenter = new IxraVo.Vector.dVector3_W_Profilenumber();

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        switch (xmlTextReaderIncoming.Name)
                        {                            
                            case "Start":
                                dStart = this.SetStartCoordinate(xmlTextReaderIncoming, dStart);
                                break;

                            // The PI is kept in dCenter and used only for the tangent direction.
                            case "PI":
                                dCenter = this.SetCenterCoordinate(xmlTextReaderIncoming, dCenter);
                                break;

                            case "End":
                                dEnd = this.SetEndCoordinate(xmlTextReaderIncoming, dEnd);
                                break;
                        }

                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Spiral")
                        {
                            // The stations are set before any swap, so the swap does not change
                            // them.
                            dStart.dProfileNumber = dStartIncoming;
                            dEnd.dProfileNumber = dStartIncoming + dLengthIncoming;

                            // Both ends are added before the intermediate points.
                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dStart);
                            xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dEnd);

                            // With radiusStart INF and radiusEnd 200 nothing is swapped and 200 is
                            // used; with 200 and INF the points are swapped and 200 is used.
                            bool bStarTMidtByttes = dRadiusEndIncoming > dRadiusStartIncoming;

                            double R_dobbel_apostrof = 0;
                            if (bStarTMidtByttes)
                            {
                                R_dobbel_apostrof = dRadiusStartIncoming;
                                IxraVo.Vector.dVector3_W_Profilenumber dTemp = dStart;
                                dStart = dEnd;
                                dEnd = dTemp;
                            }
                            else
                            {
                                R_dobbel_apostrof = dRadiusEndIncoming;                            
                            }

                            double dGammelvinkel = 0;
                            // Angle of the tangent from the point the spiral is built from toward
                            // the PI.
                            dGammelvinkel = Math.Atan2(dCenter.dCoordinate.Y - dStart.dCoordinate.Y, dCenter.dCoordinate.X - dStart.dCoordinate.X);

                            double dExponentToUse = 0;

                            // Step length from the finite radius and the allowed height.
                            double dLengthToUse = readCalcClass.CalculateLengthOfEachSegment(R_dobbel_apostrof, dArrowHeightAllowed);

                            // Points are made while the distance along the spiral is below the
                            // total length, so the end itself comes only from End.
                            for (int i = 1; (dLengthIncoming > dLengthToUse * i); i++)
                            {
                                dExponentToUse = dLengthToUse * i;
                                // Clothoid series for the offsets along and across the tangent at
                                // distance s. With L 50, radius 200 and s 25, x is 24.998 and y is
                                // 0.2604.
                                double dXDistance = dExponentToUse * (1 - (Math.Pow(dExponentToUse, 4) / (40 * Math.Pow(R_dobbel_apostrof, 2) * Math.Pow(dLengthIncoming, 2))) + (Math.Pow(dExponentToUse, 8) / (3456 * Math.Pow(R_dobbel_apostrof, 4) * Math.Pow(dLengthIncoming, 4))));
                                double dYDistance = (Math.Pow(dExponentToUse, 3) / (6 * dLengthIncoming * R_dobbel_apostrof)) * (1 - (Math.Pow(dExponentToUse, 4) / (56 * Math.Pow(R_dobbel_apostrof, 2) * Math.Pow(dLengthIncoming, 2))) + (Math.Pow(dExponentToUse, 8) / (7040 * Math.Pow(R_dobbel_apostrof, 4) * Math.Pow(dLengthIncoming, 4))));

                                // Angle of the point seen from the start of the spiral: with the
                                // numbers above, atan(0.2604 / 24.998) is about 0.0104 rad.
                                double dStartAngle = Math.Atan(dYDistance / dXDistance);

                                // Building from the other end mirrors the turn, and a clockwise
                                // spiral mirrors it again, so the two flips cancel for a clockwise
                                // spiral built backwards.
                                if (bStarTMidtByttes)
                                {
                                    dStartAngle = -dStartAngle;
                                }

                                if (bRotClockWiseIncoming)
                                {
                                    dStartAngle = -dStartAngle;
                                }

                                // The point's direction is the tangent angle turned by the series
                                // angle.
                                double dStartToAdd = dGammelvinkel - dStartAngle;

                                // Straight distance from the start point to the new point, about
                                // 24.999 in the example.
                                double dPytagoras = Math.Sqrt(Math.Pow(dXDistance, 2) + Math.Pow(dYDistance, 2));

                                IxraVo.Vector.dVector3_W_Profilenumber dNyGardiVektor = new IxraVo.Vector.dVector3_W_Profilenumber();
                                dNyGardiVektor.dCoordinate.X = dStart.dCoordinate.X + Math.Cos(dStartToAdd) * dPytagoras;
                                dNyGardiVektor.dCoordinate.Y = dStart.dCoordinate.Y + Math.Sin(dStartToAdd) * dPytagoras;

                                // When built from the end, stations count back from the end
                                // station: s 10 on a spiral from 100 to 150 gives 140.
                                if (bStarTMidtByttes)
                                {
                                    dNyGardiVektor.dProfileNumber = dStartIncoming + dLengthIncoming - dLengthToUse * i;
                                }
                                else
                                {
                                    dNyGardiVektor.dProfileNumber = dStartIncoming + dLengthToUse * i;
                                }

                                xmlMapInfo.stringLinesTemp[xmlMapInfo.stringLinesTemp.Length - 1].Add(dNyGardiVektor);
                            }

                            return;
                        }

                        break;


                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:

                        break;
                }
            }
        }

        /// <summary>
        /// Reads the text of a Start element up to its first end tag and parses it as XY into the
        /// passed point, which is returned with the other fields unchanged. The End and Center
        /// readers below work the same way.
        /// </summary>
        private IxraVo.Vector.dVector3_W_Profilenumber SetStartCoordinate(XmlTextReader xmlTextReaderIncoming, IxraVo.Vector.dVector3_W_Profilenumber dStart)
        {
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Text:
                        string sTemp = xmlTextReaderIncoming.Value;
                        this.readCalcClass.SetPointsInTextToVectorXY(ref dStart, sTemp);

                        break;

                    case XmlNodeType.EndElement:
                        return dStart;
                }
            }
            return dStart;
        }

        /// <summary>
        /// Same as SetStartCoordinate, applied to an End element.
        /// </summary>
        private IxraVo.Vector.dVector3_W_Profilenumber SetEndCoordinate(XmlTextReader xmlTextReaderIncoming, IxraVo.Vector.dVector3_W_Profilenumber dStart)
        {
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Text:
                        string sTemp = xmlTextReaderIncoming.Value;
                        this.readCalcClass.SetPointsInTextToVectorXY(ref dStart, sTemp);

                        break;

                    case XmlNodeType.EndElement:
                        return dStart;
                }
            }
            return dStart;
        }

        /// <summary>
        /// Same as SetStartCoordinate, applied to a Center or PI element.
        /// </summary>
        private IxraVo.Vector.dVector3_W_Profilenumber SetCenterCoordinate(XmlTextReader xmlTextReaderIncoming, IxraVo.Vector.dVector3_W_Profilenumber dStart)
        {
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Text:
                        string sTemp = xmlTextReaderIncoming.Value;
                        this.readCalcClass.SetPointsInTextToVectorXY(ref dStart, sTemp);

                        break;

                    case XmlNodeType.EndElement:
                        return dStart;
                }
            }            

            return dStart;
        }

        /// <summary>
        /// Reads a Profile into the alignment's profile array. Each ProfAlign first records where
        /// its entries begin and then reads them. When ExtractProfileAlignment has already consumed
        /// the Profile end tag, this method returns at once so reading does not run past it.
        /// </summary>
        private void ExtractProfile(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
            bool bDone = false;
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "ProfAlign":
                                {
                                    // The start index of a ProfAlign is the number of entries
                                    // already in the array: a second ProfAlign after six PVIs
                                    // starts at 6.
                                    tempProfileAlignementArrayIncoming.iPVIStart = DataBaseClasses.DisplayCalcClasses.UsefulArrayMethods.ExpandArray(tempProfileAlignementArrayIncoming.iPVIStart, tempProfileAlignementArrayIncoming.tempProfileAllignmentArrays.Length);
                                    bDone = ExtractProfileAlignment(xmlTextReaderIncoming, ref tempProfileAlignementArrayIncoming);
                                }
                                break;
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Profile")
                        {
                            return;
                        }
                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        break;
                }
                // True only when the Profile end tag was read inside ExtractProfileAlignment.
                if (bDone)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the PVI and CircCurve entries of one ProfAlign. It returns false at the ProfAlign
        /// end tag, and true when it reaches the Profile end tag or the end of the stream, which
        /// tells ExtractProfile to stop too.
        /// </summary>
        private bool ExtractProfileAlignment(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
            while (xmlTextReaderIncoming.Read())
            {                
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (xmlTextReaderIncoming.Name)
                        {
                            case "PVI":
                                this.ExtractPVI(xmlTextReaderIncoming, ref tempProfileAlignementArrayIncoming);
                                break;

                            case "CircCurve":
                                this.ExtractCurveProfile(xmlTextReaderIncoming, ref tempProfileAlignementArrayIncoming);
                                break;


                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "ProfAlign")
                        {
                            // The normal end of one ProfAlign; the Profile can still hold more.
                            return false;
                        }
                        if (xmlTextReaderIncoming.Name == "Profile")
                        {
                            return true;
                        }

                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        break;
                }
            }
            return true;
        }

        /// <summary>
        /// Each text node inside a PVI becomes one profile entry with no radius.
        /// </summary>
        private void ExtractPVI(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        {
                            // A new entry per text node, so one PVI with two text nodes adds two
                            // entries.
                            TempProfileAllignment pvi = new TempProfileAllignment();
                            this.readCalcClass.SetPointsInTextTotempProfileAlignement(ref pvi, xmlTextReaderIncoming.Value);

                            pvi.bRadius = false;
                            tempProfileAlignementArrayIncoming.Add(pvi);
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "PVI")
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a CircCurve of a profile. Its length and radius come from attributes, its position
        /// from its text, and it is added as an entry with a radius.
        /// </summary>
        private void ExtractCurveProfile(XmlTextReader xmlTextReaderIncoming, ref TempProfileAlignementArray tempProfileAlignementArrayIncoming)
        {
            TempProfileAllignment CircCurve = new TempProfileAllignment(); 
            // Marks this entry as a vertical curve, unlike PVIs.
            CircCurve.bRadius = true;

            while (xmlTextReaderIncoming.MoveToNextAttribute())
            {
                switch (xmlTextReaderIncoming.Name)
                {
                    case "length":
                        CircCurve.dLenght = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                        break;

                    case "radius":
                        CircCurve.dRadius = Utilities.ZalriVia_ConvertClass.ToDouble(xmlTextReaderIncoming.Value);
                        break;
                }
            }

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        break;

                    case XmlNodeType.Attribute:
                        break;

                    case XmlNodeType.Text:
                        {
                            this.readCalcClass.SetPointsInTextTotempProfileAlignement(ref CircCurve, xmlTextReaderIncoming.Value);
                            tempProfileAlignementArrayIncoming.Add(CircCurve);
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "CircCurve")
                        {
                            return;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Reads the F elements of a surface until the Faces end tag and hands the text of each to
        /// AddFacesIfNotOmmited. A face with the attribute i="1" is skipped.
        /// </summary>
        private void ExtractFaces(XmlTextReader xmlTextReaderIncoming)
        {
            bool bSkipNext = false;

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        // Reset at every element so the skip applies only to the face it was read
                        // on.
                        bSkipNext = false;
                        if (xmlTextReaderIncoming.HasAttributes)
                        {
                            if (xmlTextReaderIncoming.Name.ToUpper() == "F")
                            {
                                string sTemp = xmlTextReaderIncoming.GetAttribute("i");
                                if (sTemp != null)
                                {
                                    // Only the exact value "1" skips; the element name is compared
                                    // in upper case, so "f" counts as well.
                                    if (sTemp == "1") bSkipNext = true;
                                }
                            }
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Faces")
                        {
                            return;
                        }
                        break;

                    case XmlNodeType.Text:
                        // AddFacesIfNotOmmited gets the reader itself and adds to the surface's
                        // face buffer.
                        if (!bSkipNext)
                            this.readCalcClass.AddFacesIfNotOmmited(xmlTextReaderIncoming, ref tempTriangles);

                        break;

                    case XmlNodeType.Attribute:
                        break;
                }
                
            }
        }

        /// <summary>
        /// Collects point text for the current surface until the Pnts end tag. Each text node
        /// becomes one entry made of the last P id, a space and the text after
        /// RemoveUnwantedCharsFromXML.
        /// </summary>
        private void ExtractPoints(XmlTextReader xmlTextReaderIncoming)
        {
            string aString = "";

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:
                        if(xmlTextReaderIncoming.Name == "P")
                        {
                            while (xmlTextReaderIncoming.MoveToNextAttribute())
                            {
                                switch (xmlTextReaderIncoming.Name)
                                {
                                    case "id":
                                        // The id is kept until the next P with an id, so a P
                                        // without one reuses the previous id; before any id the
                                        // text has no prefix.
                                        aString = xmlTextReaderIncoming.Value + " ";
                                        break;
                                }
                            }
                        }
                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "Pnts")
                        {
                            return;
                        }
                        break;

                    case XmlNodeType.Text:

                        string cAStringWithoutUnwantedChars = UsefulStringMethods.RemoveUnwantedCharsFromXML(xmlTextReaderIncoming.Value);

                        // Stored as text and parsed only at the Surface end tag.
                        sCoordinatesText.Add(aString + cAStringWithoutUnwantedChars);

                        break;

                    case XmlNodeType.Attribute:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a 3D point list into the last background line of the last surface. Tokens are
        /// split on single spaces and given to X, Y and Z in turn, and the rotation carries across
        /// text nodes. "1 2 3 4 5 6" gives the points (1,2,3) and (4,5,6).
        /// </summary>
        private void ExtractPointList3D(XmlTextReader xmlTextReaderIncoming)
        {
            int blankPlacer = 0;
            string[] sTempX = new string[0]; string[] sTempY = new string[0]; string[] sTempZ = new string[0];

            ArrayList sPointsX = new ArrayList(sTempX); ArrayList sPointsY = new ArrayList(sTempY); ArrayList sPointsZ = new ArrayList(sTempZ);

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        break;

                    case XmlNodeType.EndElement:
                        if ((xmlTextReaderIncoming.Name) == "PntList3D")
                        {   
                            sTempX = (string[])sPointsX.ToArray(typeof(string));
                            sTempY = (string[])sPointsY.ToArray(typeof(string));
                            sTempZ = (string[])sPointsZ.ToArray(typeof(string));

                            // The point count is taken from the Z list, so only complete triples
                            // are stored.
                            xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray = new IxraVo.Vector.dVector3[sTempZ.Length];

                            for (int i = 0; i < sTempZ.Length; i++)
                            {
                                xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].X =  Utilities.ZalriVia_ConvertClass.ToDouble(sTempX[i]);

                                xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Y = Utilities.ZalriVia_ConvertClass.ToDouble(sTempY[i]);

                                xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Z = Utilities.ZalriVia_ConvertClass.ToDouble(sTempZ[i]);
                            }
                            return;
                        }
                        break;

                    case XmlNodeType.Text:

                        string sTemp = xmlTextReaderIncoming.Value;

                        sTemp = UsefulStringMethods.RemoveUnwantedCharsFromXML(sTemp);

                        char[] splitter = { ' ' };

                        // Split on single spaces without dropping empty entries, so two spaces in
                        // a row give an empty token that takes a slot.
                        string[] sCoordinates3d = sTemp.Split(splitter);

                        for (int i = 0; i < sCoordinates3d.Length; i++)
                        {
                            switch (blankPlacer)
                            {
                                case 0:
                                    sPointsX.Add(sCoordinates3d[i]);
                                    break;

                                case 1:
                                    sPointsY.Add(sCoordinates3d[i]);
                                    break;

                                case 2:
                                    sPointsZ.Add(sCoordinates3d[i]);
                                    break;

                            }

                            // Cycles 0, 1, 2 and back to 0.
                            blankPlacer++;
                            if (blankPlacer > 2)
                            {
                                blankPlacer = 0;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads a 2D point list into the last background line of the last surface, with X and Y
        /// taken in turn and Z set to the last contour height. "10 20 30 40" with an elev of 5
        /// gives (10,20,5) and (30,40,5). The count comes from the X list, so a trailing X without
        /// a Y throws at the Y lookup.
        /// </summary>
        private void ExtractPointList2D(XmlTextReader xmlTextReaderIncoming)
        {
            int blankPlacer = 0;
            string[] sTempX = new string[0]; string[] sTempY = new string[0];

            ArrayList sPointsX = new ArrayList(sTempX); ArrayList sPointsY = new ArrayList(sTempY);

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {
                    case XmlNodeType.Element:

                        break;

                    case XmlNodeType.EndElement:
                        if (xmlTextReaderIncoming.Name == "PntList2D")
                        {
                            sTempX = (string[])sPointsX.ToArray(typeof(string));
                            sTempY = (string[])sPointsY.ToArray(typeof(string));
                            xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray = new IxraVo.Vector.dVector3[sTempX.Length];
                            for (int i = 0; i < sTempX.Length; i++)
                            {
                                xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].X = Utilities.ZalriVia_ConvertClass.ToDouble(sTempX[i]);

                                xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Y = Utilities.ZalriVia_ConvertClass.ToDouble(sTempY[i]);

                                // Every point of the list gets the same height, from the latest
                                // elev attribute read.
                                xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray[xmlMapInfo.surfaceArray[xmlMapInfo.surfaceArray.Length - 1].backGroundMapStructArray.Length - 1].dVectorArray[i].Z = this.dCountourHeight;
                            }
                            return;
                        }
                        break;

                    case XmlNodeType.Text:

                        string sTemp = xmlTextReaderIncoming.Value;

                        char[] splitter = { ' ', '\t', '\r', '\n' };

                        // Values are separated by any whitespace. Empty entries from repeated
                        // separators are dropped, so they take no slot in the X/Y rotation.
                        string[] sCoordinates2d = sTemp.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

                        for (int i = 0; i < sCoordinates2d.Length; i++)
                        {
                            switch (blankPlacer)
                            {
                                case 0:
                                    sPointsX.Add(sCoordinates2d[i]);
                                    break;

                                case 1:
                                    sPointsY.Add(sCoordinates2d[i]);
                                    break;
                            }

                            blankPlacer++;
                            if (blankPlacer > 1)
                            {
                                blankPlacer = 0;
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Reads a 2D list for an irregular line and returns its points with X and Y set and the
        /// stations left for the caller. Tokens alternate X and Y across text nodes, and the array
        /// is sized from the Y list, so "1 2 3" gives the single point (1,2).
        /// </summary>
        private IxraVo.Vector.dVector3_W_Profilenumber[] SetCoordinates2d(XmlTextReader xmlTextReaderIncoming)
        {
            int blankPlacer = 0;
            string[] sTempX = new string[0]; string[] sTempY = new string[0];

            ArrayList sPointsX = new ArrayList(sTempX); ArrayList sPointsY = new ArrayList(sTempY);

            while (xmlTextReaderIncoming.Read())
            {
                switch (xmlTextReaderIncoming.NodeType)
                {                    
                    case XmlNodeType.Text:

                        string sTemp = xmlTextReaderIncoming.Value;

                        char[] splitter = { ' ', '\t', '\r', '\n' };

                        string[] sCoordinates2d = sTemp.Split(splitter, StringSplitOptions.RemoveEmptyEntries);

                        for (int i = 0; i < sCoordinates2d.Length; i++)
                        {
                            switch (blankPlacer)
                            {
                                case 0:
                                    sPointsX.Add(sCoordinates2d[i]);
                                    break;

                                case 1:
                                    sPointsY.Add(sCoordinates2d[i]);
                                    break;
                            }

                            blankPlacer++;
                            if (blankPlacer > 1)
                            {
                                blankPlacer = 0;
                            }
                        }

                        break;

                    case XmlNodeType.EndElement:
                        // The first end tag is the list's own, as it holds only text.
                        sTempX = (string[])sPointsX.ToArray(typeof(string));
                        sTempY = (string[])sPointsY.ToArray(typeof(string));
                        // Sized by Y so a trailing X without a partner is dropped.
                        IxraVo.Vector.dVector3_W_Profilenumber[] dVector2d = new IxraVo.Vector.dVector3_W_Profilenumber[sTempY.Length];
                        for (int i = 0; i < sTempY.Length; i++)
                        {
                            dVector2d[i].dCoordinate.X = Utilities.ZalriVia_ConvertClass.ToDouble(sTempX[i]);

                            dVector2d[i].dCoordinate.Y = Utilities.ZalriVia_ConvertClass.ToDouble(sTempY[i]);

                        }
                        return dVector2d;
                }
            }

            // Reached only when the stream ends inside the list.
            return new IxraVo.Vector.dVector3_W_Profilenumber[0];

        }

        /// <summary>
        /// Project name and description come from attributes only; the reader is left on the last
        /// attribute and the main loop carries on from there.
        /// </summary>
        private void ExtractProjectInfo(XmlTextReader xmlReaderIncoming)
        {
            while (xmlReaderIncoming.MoveToNextAttribute())
            {
                switch (xmlReaderIncoming.Name)
                {
                    case "name":
                        xmlMapInfo.ProjectName = xmlReaderIncoming.Value;
                        break;

                    case "desc":
                        xmlMapInfo.ProjectDescription = xmlReaderIncoming.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// The attribute name is compared without case, so linearunit and LINEARUNIT match too.
        /// </summary>
        private void ExtractUnitInfo(XmlTextReader xmlReaderIncoming)
        {
            while (xmlReaderIncoming.MoveToNextAttribute())
            {
                // The reader is on the attribute here, so its value is read directly.
                if (xmlReaderIncoming.Name.ToLower() == "linearUnit".ToLower())
                {
                    this.ExtractMeasuringUnit(xmlReaderIncoming);
                }

            }
        }

        /// <summary>
        /// Date, time and version are kept as text.
        /// </summary>
        private void ExtractLandXMLInfo(XmlTextReader xmlReaderIncoming)
        {
            while (xmlReaderIncoming.MoveToNextAttribute())
            {
                switch (xmlReaderIncoming.Name)
                {
                    case "date":
                        xmlMapInfo.DateCreated = xmlReaderIncoming.Value;
                        break;

                    case "time":
                        xmlMapInfo.TimeCreated = xmlReaderIncoming.Value;
                        break;

                    case "version":
                        xmlMapInfo.XMLVersion = xmlReaderIncoming.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// The application name read here decides the empty-surface handling in
        /// DoNecessarySurfaceCalculations.
        /// </summary>
        private void ExtractApplicationInfo(XmlTextReader xmlReaderIncoming)
        {
            while (xmlReaderIncoming.MoveToNextAttribute())
            {
                switch (xmlReaderIncoming.Name)
                {
                    case "manufacturer":
                        this.xmlMapInfo.ManufacturerName = xmlReaderIncoming.Value;
                        break;

                    case "name":
                        this.xmlMapInfo.ApplicationName = xmlReaderIncoming.Value;
                        break;

                    case "version":
                        this.xmlMapInfo.ManufacturerVersion = xmlReaderIncoming.Value;
                        break;

                    case "manufacturerURL":
                        this.xmlMapInfo.ManufacturerURL = xmlReaderIncoming.Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Only createdBy is used; a later createdBy overrides an earlier one.
        /// </summary>
        private void ExtractAuthorInfo(XmlTextReader xmlReaderIncoming)
        {
            while (xmlReaderIncoming.MoveToNextAttribute())
            {
                if (xmlReaderIncoming.Name == "createdBy")
                {
                    this.xmlMapInfo.Author = xmlReaderIncoming.Value;
                }               
            }
        }

        /// <summary>
        /// Values are compared exactly: "foot" selects decimal feet and every other value,
        /// including any other spelling, selects meters.
        /// </summary>
        private void ExtractMeasuringUnit(XmlTextReader xmlReaderIncoming)
        {
            switch (xmlReaderIncoming.Value)
            {
                case "meter":
                    this.xmlMapInfo.MeasuringUnit_Length = MeasuringUnit.Meters;
                    break;

                // Only the exact value "foot" selects decimal feet.
                case "foot":
                    this.xmlMapInfo.MeasuringUnit_Length = MeasuringUnit.Decimalfeet;
                    break;
                // Files without a recognised unit are read as meters.
                default:
                    this.xmlMapInfo.MeasuringUnit_Length = MeasuringUnit.Meters;
                    break;
            }
        }

        /// <summary>
        /// Builds the import job for a chosen file. When the file comes from a USB pen and is not a
        /// background map, files whose names match the project name once "surface" and "lines" are
        /// removed are loaded together. Otherwise the chosen file is loaded alone.
        /// </summary>
        internal static ProjectToLoadStruct SetProjectToLoad(string sFileNameWithEndingIncoming, string projectName, MainMenuForm mainMenuForm, string[] saProjectFilesOnUSBIncoming, ZalriViaProjectsValues zalriViaProjectsValues, SourceOfProjectFile sourceOfProject, long projectID, DateTime dateTimeAssociatedWithFile)
        {
            string sSurface = "surface";
            string sLines = "lines";
                        
            ProjectToLoadStruct projectToLoad = new ProjectToLoadStruct();
            projectToLoad.Source = sourceOfProject;
            projectToLoad.MainMenuForm = mainMenuForm;
            projectToLoad.ID = projectID;
            projectToLoad.DateTimeAssociatedWithFile = dateTimeAssociatedWithFile;
            projectToLoad.Name = projectName;
            // Lower case with both words removed: "Road12Surface" becomes "road12". The file names
            // are reduced the same way before comparing.
            string projectNameRemoved = projectName.ToLower().Replace(sSurface, "").Replace(sLines, "");

            List<int> ilistWithInt = new List<int>();
            for (int files = 0; files < saProjectFilesOnUSBIncoming.Length; files++)
            {
                string sStringRemoved = saProjectFilesOnUSBIncoming[files].ToLower().Replace(sSurface, "").Replace(sLines, "");

                // A file must match the reduced project name and contain "surface" or "lines";
                // this test looks at the whole string it is given.
                if (UsefulStringMethods.Contains(sStringRemoved, projectNameRemoved))
                {
                    if (UsefulStringMethods.Contains(saProjectFilesOnUSBIncoming[files].ToLower(), sSurface) || UsefulStringMethods.Contains(saProjectFilesOnUSBIncoming[files].ToLower(), sLines))
                    {
                        ilistWithInt.Add(files);
                    }
                }
            }

            // Several files are loaded only when more than one matches, the project is not a
            // background map and the source is a USB pen.
            if (ilistWithInt.Count > 1 && !zalriViaProjectsValues.UseAsBackGroundMap && sourceOfProject == SourceOfProjectFile.USBPen)
            {
                projectToLoad.SingleProjectToLoadStruct = new SingleProjectToLoadStruct[ilistWithInt.Count];
                for (int i = 0; i < ilistWithInt.Count; i++)
                {
                    projectToLoad.SingleProjectToLoadStruct[i] = new SingleProjectToLoadStruct();
                    projectToLoad.SingleProjectToLoadStruct[i].Path = saProjectFilesOnUSBIncoming[ilistWithInt[i]];

                    // Only the file name without extension is checked here. A file with "surface"
                    // in it runs first and creates the project; every other matching file is added
                    // as background data.
                    if (UsefulStringMethods.Contains(System.IO.Path.GetFileNameWithoutExtension(saProjectFilesOnUSBIncoming[ilistWithInt[i]]).ToLower(), sSurface))
                    {                        
                        projectToLoad.SingleProjectToLoadStruct[i].FirstFileToRun = true;
                        projectToLoad.SingleProjectToLoadStruct[i].AsBackGroundMap = false;
                    }
                    else
                    {                        
                        projectToLoad.SingleProjectToLoadStruct[i].FirstFileToRun = false; 
                        projectToLoad.SingleProjectToLoadStruct[i].AsBackGroundMap = true;
                    }
                    
                }
            }
            else
            {
                // A single file runs first, and its background setting follows the project values.
                projectToLoad.SingleProjectToLoadStruct = new SingleProjectToLoadStruct[1];
                projectToLoad.SingleProjectToLoadStruct[0] = new SingleProjectToLoadStruct();
                projectToLoad.SingleProjectToLoadStruct[0].Path = sFileNameWithEndingIncoming;
                projectToLoad.SingleProjectToLoadStruct[0].FirstFileToRun = true;
                projectToLoad.SingleProjectToLoadStruct[0].AsBackGroundMap = zalriViaProjectsValues.UseAsBackGroundMap;
            }            
           
            return projectToLoad;
        }
        #endregion
    }
}
