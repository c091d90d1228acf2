/*
 * Routes every GPS digging request to one mode-specific helper picked from the project settings.
 * It also does the shared work above those helpers: measuring the bucket against a selected
 * background-map line, picking lines and points on screen, and drawing benchmarks, waypoints and
 * plan texts. The constructor reads project and excavator settings, then InstanciateWhatIsNeeded
 * builds only the helper for digModesZalriViaGPS, so every switch below needs that mode to stay as
 * it was at construction. GetHeightFromBucketCoordinate is the per-update entry: it caches the
 * bucket and boom positions that DrawLineBucketWindow and the benchmark drawing read later, and
 * refreshes the string distance before returning a height. Line selections go both into fields
 * here and into the project settings, and the constructor reads them back.
 */
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using TorlaLin;
using TorlaLin.DrawingClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using TorlaLin.Mathematics;
using Microsoft.DirectX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ClassDefinitions;

namespace ZalriVia.DrawingClasses
{
    /// <summary>
    /// Callers reach this class mostly through the overrides of GPS_ClassesInterface. Each override
    /// is a switch on digModesZalriViaGPS that forwards to the matching Get...InfoClass helper. The
    /// public methods that are not overrides add line and point picking, benchmark and text
    /// drawing, and the reference-project variants.
    /// </summary>
    public class GPS_GetInfoClass :GPS_ClassesInterface
    {
        public float WidthPenCutlines { get; set; } = 2f;

        /// <summary>
        /// Dispose releases whatever Pen is assigned here when it runs, so an object assigned
        /// through the setter is released with this instance.
        /// </summary>
        public Pen ArrowPen { get; set; } = new Pen(Color.Red, 1f);
        /// <summary>
        /// Dispose releases whatever brush is assigned here when it runs, just as for ArrowPen.
        /// </summary>
        public SolidBrush ArrowBrush { get; set; } = new SolidBrush(Color.Red);
        /// <summary>
        /// The constructor overwrites this default with the project's arrow setting, so the
        /// initializer only matters until construction finishes.
        /// </summary>
        public bool DrawArrow { get; set; } = true;
        /// <summary>
        /// The constructor overwrites this default with the project's 3D cutline setting.
        /// </summary>
        public bool DrawCutlines { get; set; } = true;
        public bool DrawTextDXF { get; set; } = true;       
        /// <summary>
        /// Holds one DXF object: the index of its layer plus the vertices and the triangles read
        /// for it from the project settings.
        /// </summary>
        public struct DXFObject
        {
            public int DxfLayer { get; set; }
            public Vector3[] Vectors { get; set; }
            public ZalriViaTriangle[] Triangles { get; set; }
        }

        /// <summary>
        /// Starts as an empty array rather than null. The constructor replaces it only when the
        /// project reports more than zero DXF objects, so code that loops over it needs no null
        /// check.
        /// </summary>
        public DXFObject[] dxfObjects = new DXFObject[0];

        #region Settings

        public Color MeasureToStringColor { get; set; } = Color.Blue;
        public Color CutlineColor { get; set; } = Color.Red;
        /// <summary>
        /// Fills the benchmark squares and draws their names in both DrawBenchmarks and
        /// DrawBenchmarksMapView. Dispose releases it.
        /// </summary>
        readonly SolidBrush BenchmarkBrush = new SolidBrush(Color.Orange);
        /// <summary>
        /// These readonly flags get their real values in the constructor, which assigns each of
        /// them from the excavator settings. The true initializers therefore never reach a caller.
        /// </summary>
        readonly bool rotateMap = true;
        readonly bool rotateTextDXF = true;
        readonly bool showTextDXF = true;
        /// <summary>
        /// Loaded from the excavator settings in the constructor. It is public, so other code can
        /// change it at run time.
        /// </summary>
        public bool bShowStoredPoints = true;
        public bool drawGrades;
        /// <summary>
        /// Only the triangle and string-line modes have a surface index. Each of them reads
        /// iSurfaceToUse from its drawing object, and every other mode reports layer 0.
        /// </summary>
        public int CurrentLayer
        {
            get
            {
                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        return getTriangleInfo.drawTriangles.iSurfaceToUse;
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        return getStringLineInfo.drawStringLines.iSurfaceToUse;
                }
                return 0;
            }
        }

        /// <summary>
        /// Returns the sideways grade seen from the bucket view. The line-and-points modes share
        /// one helper. Plane and any unlisted mode give 0, so a caller cannot tell a flat grade
        /// from a mode without this value.
        /// </summary>
        public float GradeDirectionLeftToRightBucketTip
        {
            get
            {
                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                        return getLineAndPointsInfo.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        return getTriangleInfo.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        return getStringLineInfo.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.Trench:
                        return getTrenchInfoClass.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        return getBaugrubeInfoClass.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.Wall:
                        return getWallInfoClass.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.Profile:
                        return getProfileInfoClass.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.DualGrade:
                        return getDualGradeInfoClass.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.SingleGrade:
                        return getSingleGradeInfoClass.fGradeTotalGainBucketView;
                    case DiggingModes_ZalriViaGPS.Plane:                        
                        return 0f; 
                    default: 
                        return 0f;
                }
            }
        }
        /// <summary>
        /// Returns the forward grade between boom bolt and bucket tip. The line-and-points,
        /// DualGrade and SingleGrade helpers expose it as fGradeTotalGainForward, the rest as
        /// fGradeTotalGain, and Plane or any unlisted mode gives 0.
        /// </summary>
        public float GradeBoomBoltBucketTip
        {
            get
            {
                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        return getTriangleInfo.fGradeTotalGain;
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                        return getLineAndPointsInfo.fGradeTotalGainForward;                    
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        return getStringLineInfo.fGradeTotalGain;
                    case DiggingModes_ZalriViaGPS.Trench:
                        return getTrenchInfoClass.fGradeTotalGain;
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        return getBaugrubeInfoClass.fGradeTotalGain;
                    case DiggingModes_ZalriViaGPS.Wall:
                        return getWallInfoClass.fGradeTotalGain;
                    case DiggingModes_ZalriViaGPS.Profile:
                        return getProfileInfoClass.fGradeTotalGain;
                    case DiggingModes_ZalriViaGPS.DualGrade:
                        return getDualGradeInfoClass.fGradeTotalGainForward;
                    case DiggingModes_ZalriViaGPS.SingleGrade:
                        return getSingleGradeInfoClass.fGradeTotalGainForward;
                    case DiggingModes_ZalriViaGPS.Plane:                        
                        return 0f;
                    default:
                        return 0f;
                }
            }
        }
        /// <summary>
        /// DualGrade, SingleGrade, Plane and any unlisted mode fall to the default and report
        /// success. A caller therefore only learns of a failed cutline or height calculation in the
        /// modes listed here.
        /// </summary>
        public bool CalculationSuccesful
        {
            get
            {
                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        return getTriangleInfo.bCutLineAndHeightSuccesfullyCalculated;
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                        return getLineAndPointsInfo.bCutLineAndHeightSuccesfullyCalculated;                    
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        return getStringLineInfo.bCutLineAndHeightSuccesfullyCalculated;                       
                    case DiggingModes_ZalriViaGPS.Trench:
                        return getTrenchInfoClass.bCutLineAndHeightSuccesfullyCalculated;
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        return getBaugrubeInfoClass.bCutLineAndHeightSuccesfullyCalculated;
                    case DiggingModes_ZalriViaGPS.Wall:
                        return getWallInfoClass.bCutLineAndHeightSuccesfullyCalculated;
                    case DiggingModes_ZalriViaGPS.Profile:
                        return getProfileInfoClass.bCutLineAndHeightSuccesfullyCalculated;                        
                    default: 
                        return true;                        
                }
            }
        }

        /// <summary>
        /// Only the triangle, string-line, Trench, Baugrube, Wall and Profile helpers carry an
        /// LVI_Exception value. The line-and-points, grade and Plane modes report Unknown.
        /// </summary>
        public GPS_Classes.ProjectCalculationResultEnum ProjectCalculationResult
        {
            get
            {
                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                        return getTriangleInfo.LVI_Exception;
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                        return getStringLineInfo.LVI_Exception;
                    case DiggingModes_ZalriViaGPS.Trench:
                        return getTrenchInfoClass.LVI_Exception;
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        return getBaugrubeInfoClass.LVI_Exception;
                    case DiggingModes_ZalriViaGPS.Wall:
                        return getWallInfoClass.LVI_Exception;
                    case DiggingModes_ZalriViaGPS.Profile:
                        return getProfileInfoClass.LVI_Exception;
                    default:
                        return GPS_Classes.ProjectCalculationResultEnum.Unknown;                        
                }
            }
        }

        /// <summary>
        /// Within this class it only ever becomes true, in SetDrawBenchmark. That is the point
        /// where BenchmarksToDraw and BenchmarkNames first exist for the drawing methods.
        /// </summary>
        public bool ShouldBencharksBeDrawn { get; private set; }

        /// <summary>
        /// The width goes through AdjustToScreenSize so the distance line in the bucket window
        /// keeps a similar look on different screens. The waypoint pen below keeps a fixed 3 px.
        /// </summary>
        readonly Pen bucketWindowLinePen = new Pen(ColorDP.ExcavatorColor, 3f.AdjustToScreenSize());
        readonly Pen wayPointPen = new Pen(ColorDP.BelowGroundColor, 3f);

        #endregion

        #region variables        

        /// <summary>
        /// The constructor replaces the 50 with the current excavator's stored distance. Only the
        /// string-line helper receives this value.
        /// </summary>
        public readonly float fDistanceAroundExcavatorGettingCalcValues = 50; //Distance in meters from the excavators position
        /// <summary>
        /// Read once from the project settings. GetHeightFromBucketCoordinate and its reference
        /// variant add it to the bucket Y before any height lookup, and the triangle branch of
        /// GetHeightOtherBuTip subtracts it from its result.
        /// </summary>
        public double dProjectHeightAdjustment;
        public string sCurrentProject = "";
        public string sCurrentDocumentation = "";
        /// <summary>
        /// dxfLayers and dxfLayersVisible are parallel arrays of the same length. DrawTextInPlans
        /// indexes dxfLayersVisible with each text's IndexDXFLayer.
        /// </summary>
        public string[] dxfLayers;
        public bool[] dxfLayersVisible;
        public float fDistanseToPointWhenPoint;
        public float fHeigthToPointWhenPoint;
        /// <summary>
        /// In the line-and-points modes this is the index of a line in iStart_StopLinesArray.
        /// SelectNearestLine instead stores an index into the background-map array here.
        /// </summary>
        public int iWhenSmallestDistance;
        /// <summary>
        /// For a created line, the i fields hold the background-map array index and the j fields
        /// hold the point index within it. SetDistanceFromStringLineAndPoints reads only the j
        /// values, always from array 0.
        /// </summary>
        public int iFirstPointCreatedLine;
        public int jFirstPointCreatedLine;
        public int iSecondPointCreatedLine;
        public int jSecondPointCreatedLine;
        public string NameFirstPoint = string.Empty;
        public string NameSecondPoint = string.Empty;
        /// <summary>
        /// The last bucket coordinate passed to GetHeightFromBucketCoordinate or its reference
        /// variant. MoveCurrentLine measures again from it before shifting a line.
        /// </summary>
        dVector3 dLocalBucket;
        Vector3 vClosestCoordinate = new Vector3(0, 0, 0);
        Vector3 vSecondClosestCoordinate = new Vector3(0, 0, 0);
        /// <summary>
        /// These three are filled by reference through MathLibrary.CalculateDistanceFromVector.
        /// vVectorToUseToDrawDistToLine ends up as the point on the line that the distance is drawn
        /// to.
        /// </summary>
        public Vector3 vClosestCoordinateLine = new Vector3(0, 0, 0);
        public Vector3 vSecondClosestCoordinateLine = new Vector3(0, 0, 0);
        public Vector3 vVectorToUseToDrawDistToLine = new Vector3(0, 0, 0);
        #endregion

        #region DigModes
        readonly MainMenuForm mainMenuForm;

        /// <summary>
        /// Set once in InstanciateWhatIsNeeded, and only the helper for this value is ever created.
        /// Assigning a different mode later sends the switches to a helper field that was never
        /// filled.
        /// </summary>
        public DiggingModes_ZalriViaGPS digModesZalriViaGPS;
        public DrawImageClass drawImageClass;
        GetPlaneInfoClass getPlaneInfoClass;
        public GetTrenchInfoClass getTrenchInfoClass;
        public GetBaugrubeInfoClass getBaugrubeInfoClass;
        public GetWallInfoClass getWallInfoClass;
        public GetProfileInfoClass getProfileInfoClass;
        public GetSingleGradeInfoClass getSingleGradeInfoClass;
        public GetDualGradeInfoClass getDualGradeInfoClass;
        GetTriangleInfoClass getTriangleInfo;
        /// <summary>
        /// Only created when useReferenceProject is true. The ...ReferenceProject methods call it
        /// without a check, so they need that setting on.
        /// </summary>
        readonly GetTriangleInfoSecondaryLayerClass getTriangleInfoSecondaryLayer;
        GetLineAndPointsInfoClass getLineAndPointsInfo;
        public GetStringLineInfoClass getStringLineInfo;
        public CameraVariablesClass camClass;
        /// <summary>
        /// When true, GetHeightFromBucketCoordinate updates fDistanceFromString on every call.
        /// Picking a single height point turns it off, and selecting a line or created line turns
        /// it on.
        /// </summary>
        public bool bMeasureAgainstString;
        /// <summary>
        /// The horizontal distance from the bucket to the measured line, in metres, as set by
        /// SetDistanceFromString or SetDistanceFromStringLineAndPoints. DrawLineBucketWindow turns
        /// it into pixels.
        /// </summary>
        public float fDistanceFromString;
        /// <summary>
        /// Index into the background-map array of the line that SetDistanceFromString and
        /// MoveCurrentLine work on. It defaults to 0 when nothing sets it.
        /// </summary>
        public int imapLineToMeasureAgainst;
        public float fDistanceFromFirstPoint;
        public float fDistanceFromSecondPoint;
        float fFirstDistance;
        float fSecondDistance;
        /// <summary>
        /// The two vertex indices of the segment last used for the string distance. MoveCurrentLine
        /// orders them to get a consistent direction at right angles to the line.
        /// </summary>
        public int iNearest;
        public int iSecondNearest;
        /// <summary>
        /// When true, the line-and-points distance uses only the two points of the created line
        /// instead of a whole stored line.
        /// </summary>
        public bool bUseCreatedLine;

        /// <summary>
        /// Plan texts read once in the constructor for the current project and released through
        /// UseFulDisposeMethods in Dispose.
        /// </summary>
        readonly List<TextInPlansClass> textInPlanClass;
        public bool useReferenceProject;        
        #endregion

        public GPS_GetInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageIncoming)
        {
            // The form must be stored first, because every settings read below goes through it.
            mainMenuForm = mainMenuFormIncoming;
            showTextDXF = mainMenuForm.ex.ReadShowTextDXF();
            dProjectHeightAdjustment = Convert.ToDouble(mainMenuForm.zalriViaProjectSettingsIO.ReadProjectHeightAdjusted(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString()));
            // Replaces the field's initial 50 m with the stored value for the current excavator.
            // Readonly fields can still be assigned in the constructor.
            fDistanceAroundExcavatorGettingCalcValues = mainMenuForm.ex.Read_DistanceExcavator(mainMenuForm.ex.GetCurrentExcavatorName);

            sCurrentProject = mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString();
            sCurrentDocumentation = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentDocumentation(sCurrentProject);

            drawImageClass = drawImageIncoming;
            // The camera must exist before InstanciateWhatIsNeeded, because each helper receives
            // this same camClass in its constructor.
            camClass = new CameraVariablesClass(mainMenuForm, drawImageClass.gpsScreenStruct.bShowBucketView);
            bShowStoredPoints = mainMenuForm.ex.ReadShowPoints();
            rotateMap = mainMenuForm.ex.ReadRotateMap();
            rotateTextDXF = mainMenuForm.ex.ReadRotateTextDXF();
            DrawArrow = mainMenuForm.zalriViaProjectSettingsIO.ReadShowArrowExcavator(sCurrentProject);
            drawGrades = mainMenuForm.ex.ReadDrawGrades();
            DrawCutlines = mainMenuForm.zalriViaProjectSettingsIO.ReadShowCutlines3D(sCurrentProject);
            

            useReferenceProject = mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProject(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString());
            textInPlanClass = mainMenuForm.zalriViaProjectSettingsIO.ReadTextInPlans(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString());
            dxfLayers = mainMenuForm.zalriViaProjectSettingsIO.ReadDXFLayer(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString());
            // Sized from dxfLayers so both arrays share one index. The loop below fills each flag
            // from the settings by layer name.
            dxfLayersVisible = new bool[dxfLayers.Length];

            var zalriViaXF_DXFObjectsStruct = mainMenuForm.zalriViaProjectSettingsIO.ReadNumberOfObjectsDXF(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            // Only loads DXF objects when the project reports more than zero of them. Otherwise
            // dxfObjects keeps its empty array.
            if (zalriViaXF_DXFObjectsStruct > 0)
            {
                dxfObjects = mainMenuForm.zalriViaProjectSettingsIO.GetDxfObjects(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm);
            }


            for (int i = 0; i < dxfLayers.Length; i++)
            {
                dxfLayersVisible[i] = mainMenuForm.zalriViaProjectSettingsIO.ReadDXFLayerVisible(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString(), dxfLayers[i]);
            }


            // Runs after all settings above are loaded. The helpers get this instance and can read
            // its fields, such as dProjectHeightAdjustment and the DXF layers.
            InstanciateWhatIsNeeded();
            // The reference-project triangle layer is built last, from the name of the secondary
            // project stored in the current project's settings.
            if (useReferenceProject)
            {
                getTriangleInfoSecondaryLayer = new GetTriangleInfoSecondaryLayerClass(mainMenuForm, drawImageClass, camClass, this, mainMenuForm.zalriViaProjectSettingsIO.ReadUseSecondaryLayerProjectName(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject.ToString()));
            }
        }

        /// <summary>
        /// Draw the excavator as a cross instead of a a bucket and boom parallell, not in use right now
        /// </summary>
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
        }

        private void InstanciateWhatIsNeeded()
        {
            // The mode is read before anything else so the background map and the helper below
            // both match the current project.
            digModesZalriViaGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            // Refreshes the shared background map before any helper is built.
            InstansiateBackGroundMapStruct();

            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    // Only the string-line helper is given the search distance around the
                    // excavator.
                    getStringLineInfo = new GetStringLineInfoClass(mainMenuForm, drawImageClass, camClass, fDistanceAroundExcavatorGettingCalcValues, this);

                    break;
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:


                    getTriangleInfo = new GetTriangleInfoClass(mainMenuForm, drawImageClass, camClass, this);

                    break;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    // The line-and-points modes always measure against a line.
                    // iWhenSmallestDistance is loaded with the stored line index before the helper
                    // is built.
                    bMeasureAgainstString = true;
                    iWhenSmallestDistance = mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLinePointsAndLine(sCurrentProject, mainMenuForm);

                    getLineAndPointsInfo = new GetLineAndPointsInfoClass(mainMenuForm, drawImageClass, camClass, this);
                    // Runs after the helper exists, and loads the created-line point indices if
                    // the project uses a created line.
                    SetUseCreatedLine(mainMenuForm.zalriViaProjectSettingsIO.ReadUseCreatedLinePointsAndLine(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, mainMenuForm));
                    

                    break;
                case DiggingModes_ZalriViaGPS.Plane:

                    getPlaneInfoClass = new GetPlaneInfoClass(
                        mainMenuForm,
                        drawImageClass,
                        camClass,
                        this);

                    break;

                case DiggingModes_ZalriViaGPS.Trench:

                    getTrenchInfoClass = new GetTrenchInfoClass(
                        mainMenuForm,
                        drawImageClass,
                        camClass,
                        this);

                    break;

                case DiggingModes_ZalriViaGPS.Baugrube:

                    getBaugrubeInfoClass = new GetBaugrubeInfoClass(mainMenuForm, drawImageClass, camClass, this);

                    break;
                case DiggingModes_ZalriViaGPS.Wall:

                    getWallInfoClass = new GetWallInfoClass(mainMenuForm, drawImageClass, camClass, this);

                    break;
                case DiggingModes_ZalriViaGPS.Profile:

                    getProfileInfoClass = new GetProfileInfoClass(mainMenuForm, drawImageClass, camClass, this);

                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:

                    getSingleGradeInfoClass = new GetSingleGradeInfoClass(mainMenuForm, drawImageClass, camClass, this);


                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:

                    getDualGradeInfoClass = new GetDualGradeInfoClass(mainMenuForm, drawImageClass, camClass, this);

                    break;
            }

        }

        private void InstansiateBackGroundMapStruct()
        {
            // Rebuilds the main form's map data only when it was last built for a different
            // project, and flags it as changed so it is redrawn.
            if (mainMenuForm.sLastProjectBackGroundMap != mainMenuForm.zalriViaProjectSettingsIO.CurrentProject)
            {
                mainMenuForm.bChangesMadeToBackGroundMap = true;
                mainMenuForm.InstanciateZalriViaMapStruct();
            }

            // With no map lines there is nothing to measure against, and bMeasureAgainstString
            // keeps its current value.
            if (mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct.Length != 0)
            {
                // The literal compared here is the one DeSelectLine stores. Any other stored value
                // turns string measuring on.
                if (mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentBackGroundMap(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject) != "Hei_do_not_112_d")
                {
                    bMeasureAgainstString = true;
                    // Scans every map entry and keeps the last one flagged bInUseForDistCalc. If
                    // none is flagged, imapLineToMeasureAgainst stays as it was (0 on a new
                    // instance).
                    for (int i = 0; i < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
                    {
                        if (mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].bInUseForDistCalc == true)
                        {
                            imapLineToMeasureAgainst = i;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the height of the bucket tip (not parallell with the ground?) based upon the distance to a triable on the other side
        /// </summary>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            // Starts as false, so a mode without a case returns false and leaves fResultingHeight
            // unchanged.
            bool bReturnValue = false;
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    bReturnValue = getLineAndPointsInfo.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);
                    break;
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    bReturnValue = getTriangleInfo.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);
                    // Only the triangle result has the project height adjustment taken off again.
                    // The other helpers return their value as is.
                    fResultingHeight -= Convert.ToSingle(dProjectHeightAdjustment);
                    break;

                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    bReturnValue = getStringLineInfo.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;

                case DiggingModes_ZalriViaGPS.Trench:

                    bReturnValue = getTrenchInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;

                case DiggingModes_ZalriViaGPS.Baugrube:

                    bReturnValue = getBaugrubeInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;
                case DiggingModes_ZalriViaGPS.Wall:

                    bReturnValue = getWallInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;
                case DiggingModes_ZalriViaGPS.Profile:

                    bReturnValue = getProfileInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:

                    bReturnValue = getDualGradeInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:

                    bReturnValue = getSingleGradeInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);

                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    
                    bReturnValue = getPlaneInfoClass.GetHeightOtherBuTip(fSideWaysDiff, fHeightDiff, ref fResultingHeight, dBucketCoordinateRight);
                    break;
                default:
                    return false;
            }
            return bReturnValue;
        }

        /// <summary>
        /// Just an array of points to draw the level marks in the windows that shows how low the bucket must go to do grades.
        /// Used for the displayed bucket and boom on the screen with marks to show how low you are supposed to go in relation to the grade
        /// Used for the bucket window with marks to show how low you are supposed to go in relation to the grade
        /// </summary>
        public override Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // In single-height-point mode the level marks are one horizontal line across the whole
            // window, whatever the digging mode. Example: bucket Y 12.4, point height 12.0, 50 px
            // per metre gives 0.4 × 50 = 20, so the points are (−W, 20) and (W, 20), where W is
            // the screen width.
            if (drawImageClass.bShowHeightPoint == true)
            {
                Point[] pointArrayLocal = new Point[2];
                // Starting at minus the screen width and ending at plus the screen width makes the
                // line wide enough however the caller offsets it.
                pointArrayLocal[0] = new Point(-mainMenuForm.ComputerScreenResolution.Width, (int)Math.Round((drawImageClass.updateExcavator.BucketPositionGPS.Y - drawImageClass.fHeightSInglePointGPSMode) * fMeterEqualsPixels, 0));
                pointArrayLocal[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, (int)Math.Round((drawImageClass.updateExcavator.BucketPositionGPS.Y - drawImageClass.fHeightSInglePointGPSMode) * fMeterEqualsPixels, 0));
                return pointArrayLocal;
            }

            // Otherwise the active helper builds the marks. An unlisted mode gets an empty array,
            // so callers must handle zero points.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Plane:

                    return getPlaneInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);
                case DiggingModes_ZalriViaGPS.SingleGrade:

                    return getSingleGradeInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.DualGrade:

                    return getDualGradeInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Trench:
                    return getTrenchInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Baugrube:

                    return getBaugrubeInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Wall:

                    return getWallInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Profile:

                    return getProfileInfoClass.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                    return getTriangleInfo.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                    return getLineAndPointsInfo.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    return getStringLineInfo.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                default:

                    return new Point[0];
            }
        }

        public Point[] GetPointArrayToDrawLevelReferenceProject(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Needs useReferenceProject to be true, because only then is the secondary triangle
            // layer created.
            return getTriangleInfoSecondaryLayer.GetPointArrayToDrawLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);
        }

        /// <summary>
        /// Just an array of points to draw the level marks in the windows that shows how low the bucket must go to do grades.
        /// Used for the displayed bucket and boom on the screen with marks to show how low you are supposed to go in relation to the grade
        /// </summary>
        public override Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Uses the same single-point shortcut as GetPointArrayToDrawLevel, then forwards to
            // the helper's bucket-level version.
            if (drawImageClass.bShowHeightPoint == true)
            {
                Point[] pointArrayLocal = new Point[2];
                pointArrayLocal[0] = new Point(-mainMenuForm.ComputerScreenResolution.Width, (int)Math.Round((drawImageClass.updateExcavator.BucketPositionGPS.Y - drawImageClass.fHeightSInglePointGPSMode) * fMeterEqualsPixels, 0));
                pointArrayLocal[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, (int)Math.Round((drawImageClass.updateExcavator.BucketPositionGPS.Y - drawImageClass.fHeightSInglePointGPSMode) * fMeterEqualsPixels, 0));
                return pointArrayLocal;
            }

            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Plane:

                    return getPlaneInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.SingleGrade:

                    return getSingleGradeInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.DualGrade:

                    return getDualGradeInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Trench:
                    return getTrenchInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Baugrube:

                    return getBaugrubeInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Wall:

                    return getWallInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Profile:

                    return getProfileInfoClass.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                    return getTriangleInfo.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                    return getLineAndPointsInfo.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    return getStringLineInfo.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);

                default:

                    return new Point[0];
            }
        }

        public Point[] GetPointArrayToDrawBucketLevelReferenceProject(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            // Like the level variant above, this needs the secondary triangle layer, which only
            // exists when useReferenceProject is true.
            return getTriangleInfoSecondaryLayer.GetPointArrayToDrawBucketLevel(fMeterEqualsPixels, fBucketHeightToDiggingDepth, fCompassAngle);
        }

        /// <summary>
        /// Called for drawing in the 3d views
        /// </summary>
        public override void DrawIn3D(Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {
            // Map view and the 3D views call different methods on the helper, DrawIn3DMapView and
            // DrawIn3D, so the view type is checked first.
            if (this.drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView)
            {
                // With map rotation on, every frame copies the compass angle into the top-view
                // rotation, resets the top-view camera and redraws the ground. This keeps the map
                // turning with the machine.
                if (rotateMap)
                {
                    double compassAngle = drawImageClass.updateExcavator.AS.fCompassAngle;
                    this.drawImageClass.gpsGetInfo.camClass.fTopViewRotation = (float)compassAngle;
                    drawImageClass.SetCameraVectorsTopView();
                    drawImageClass.gpsGetInfo.ReDrawGround();
                }
                else if (drawImageClass.redrawGroundNextTime)
                {
                    drawImageClass.redrawGroundNextTime = false;
                    drawImageClass.gpsGetInfo.ReDrawGround();
                }

                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                        getTriangleInfo.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                        getLineAndPointsInfo.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;

                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                        getStringLineInfo.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;

                    case DiggingModes_ZalriViaGPS.Trench:

                        getTrenchInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Baugrube:

                        getBaugrubeInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Wall:

                        getWallInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Profile:

                        getProfileInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.DualGrade:

                        getDualGradeInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.SingleGrade:

                        getSingleGradeInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Plane:

                        getPlaneInfoClass.DrawIn3DMapView(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                }
            }
            else
            {
                // The 3D views only redraw the ground on request, since there is no rotation to
                // follow.
                if (drawImageClass.redrawGroundNextTime)
                {
                    drawImageClass.redrawGroundNextTime = false;
                    drawImageClass.gpsGetInfo.ReDrawGround();
                }

                switch (digModesZalriViaGPS)
                {

                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                        getTriangleInfo.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                        getLineAndPointsInfo.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;

                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                        getStringLineInfo.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;

                    case DiggingModes_ZalriViaGPS.Trench:

                        getTrenchInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Baugrube:

                        getBaugrubeInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Wall:

                        getWallInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Profile:

                        getProfileInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.DualGrade:

                        getDualGradeInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.SingleGrade:

                        getSingleGradeInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                    case DiggingModes_ZalriViaGPS.Plane:

                        getPlaneInfoClass.DrawIn3D(graphicsIncoming, heightOfBucketEnum, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming, drawCross);

                        break;
                }
            }
        }

        public override void Dispose()
        {
            // Releases the plan texts, then every helper that was created, the camera, the pens
            // and the brushes. Helpers for other modes stay null, which is why each one is
            // checked.
            UseFulDisposeMethods.Dispose(textInPlanClass);

            if (getTriangleInfo != null)
            {
                getTriangleInfo.Dispose();
            }
            if (getLineAndPointsInfo != null)
            {
                getLineAndPointsInfo.Dispose();
            }
            if (getStringLineInfo != null)
            {
                getStringLineInfo.Dispose();
            }
            if (getPlaneInfoClass != null)
            {
                getPlaneInfoClass.Dispose();
            }
            if (getTrenchInfoClass != null)
            {
                getTrenchInfoClass.Dispose();
            }
            if (getBaugrubeInfoClass != null)
            {
                getBaugrubeInfoClass.Dispose();
            }
            if (getWallInfoClass != null)
            {
                getWallInfoClass.Dispose();
            }
            if (getProfileInfoClass != null)
            {
                getProfileInfoClass.Dispose();
            }
			if (getSingleGradeInfoClass != null)
            {
                getSingleGradeInfoClass.Dispose();
            }
            if (getDualGradeInfoClass != null)
            {
                getDualGradeInfoClass.Dispose();
            }
            if (camClass != null)
            {
                camClass.Dispose();
            }

			if (wayPointPen != null)
            {
                wayPointPen.Dispose();
            }
            if (bucketWindowLinePen != null)
            {
                bucketWindowLinePen.Dispose();
            }
            // ArrowBrush and ArrowPen are public settable properties. Whatever object they hold at
            // this point is released.
            if (ArrowBrush != null)
            {
                ArrowBrush.Dispose();
                
            }
            if (ArrowPen != null)
            {
                ArrowPen.Dispose();
               
            }

            if (BenchmarkBrush != null)
            {
                BenchmarkBrush.Dispose();
            }
        }

        public override void RedrawPointsStored()
        {
            // Forwards to the active helper. An unlisted mode does nothing.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                    getTriangleInfo.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                    getLineAndPointsInfo.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    getStringLineInfo.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    getPlaneInfoClass.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.Trench:
                    getTrenchInfoClass.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.Baugrube:
                    getBaugrubeInfoClass.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    getWallInfoClass.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    getProfileInfoClass.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    getDualGradeInfoClass.RedrawPointsStored();
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    getSingleGradeInfoClass.RedrawPointsStored();
                    break;
            }
        }

        public void SetCameraVectors(Vector3 vCameraTargetIncoming)
        {
            switch (digModesZalriViaGPS)
            {
                // For the triangle, string-line, Trench, Baugrube, Wall and Profile modes, the
                // drawing object's camera is set too. The line-and-points, Plane, DualGrade and
                // SingleGrade helpers only have their own camClass updated.
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    getTriangleInfo.camClass.SetCameraVectors(vCameraTargetIncoming);
                    getTriangleInfo.drawTriangles.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    getLineAndPointsInfo.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    getStringLineInfo.camClass.SetCameraVectors(vCameraTargetIncoming);
                    getStringLineInfo.drawStringLines.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    getPlaneInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Trench:
                    getTrenchInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    getTrenchInfoClass.drawTriangles.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Baugrube:
                    getBaugrubeInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    getBaugrubeInfoClass.drawTriangles.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    getWallInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    getWallInfoClass.drawTriangles.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    getProfileInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    getProfileInfoClass.drawTriangles.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    getDualGradeInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    getSingleGradeInfoClass.camClass.SetCameraVectors(vCameraTargetIncoming);
                    break;
            }
        }

        public void SetCameraVectorsTopView(Vector3 vCameraTargetIncoming)
        {
            // Top-view counterpart of SetCameraVectors. It reaches the same camera objects for
            // each mode.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    getTriangleInfo.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    getTriangleInfo.drawTriangles.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;

                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    getLineAndPointsInfo.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;

                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    getStringLineInfo.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    getStringLineInfo.drawStringLines.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Plane:
                    getPlaneInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Trench:
                    getTrenchInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    getTrenchInfoClass.drawTriangles.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Baugrube:
                    getBaugrubeInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    getBaugrubeInfoClass.drawTriangles.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Wall:
                    getWallInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    getWallInfoClass.drawTriangles.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.Profile:
                    getProfileInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    getProfileInfoClass.drawTriangles.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:
                    getDualGradeInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    getSingleGradeInfoClass.camClass.SetCameraVectorsTopView(vCameraTargetIncoming);
                    break;
            }
        }
   
        void SetUseCreatedLine(bool bUseCreatedLineIncoming)
        {
            // The flag is always stored. The four indices are only loaded when it is true, so
            // false leaves the previous indices in place.
            bUseCreatedLine = bUseCreatedLineIncoming;

            if (bUseCreatedLine == true)
            {
                mainMenuForm.zalriViaProjectSettingsIO.ReadPointsToReadPointsAndLine(sCurrentProject, out iFirstPointCreatedLine, out jFirstPointCreatedLine, out iSecondPointCreatedLine, out jSecondPointCreatedLine);
            }
        }

        /// <summary>
        /// Measured in meters
        /// </summary>
        /// <param name="dDistanceIncoming"></param>
        public void MoveCurrentLine(double dDistanceIncoming)
        {
            // Measures again from the last cached bucket position, so iNearest and iSecondNearest
            // name the segment nearest the bucket right now.
            SetDistanceFromString(dLocalBucket);
            int iLocal = 0;
            int iLocal2 = 0;

            // Puts the lower index first, so the direction at right angles to the line points to
            // the same side whichever vertex is nearer.
            if (iNearest < iSecondNearest)
            {
                iLocal = iNearest;
                iLocal2 = iSecondNearest;
            }
            else
            {
                iLocal = iSecondNearest;
                iLocal2 = iNearest;
            }

            // Turns the segment direction by ninety degrees, drops the height part so the move is
            // horizontal, then scales it to the requested metres.
            Vector3 vChangeDirectionTo90 = MathLibrary.ChangeDirectionOfVectorNintyDeegres(
                mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iLocal],
                mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iLocal2]);
            vChangeDirectionTo90.Y = 0;
            vChangeDirectionTo90.Normalize();
            vChangeDirectionTo90.Scale((float)dDistanceIncoming);

            // vMoved holds the offset already applied to this line. It is replaced by the new
            // total offset, and only the difference is added below, so the distance is an absolute
            // offset rather than added step by step. Example: already moved 2 m and asked for 3 m,
            // so the points move by the vector for 3 m minus the one for 2 m, which is 1 m more
            // along the same direction.
            Vector3 vMovedLocal = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vMoved;
            mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vMoved = vChangeDirectionTo90;
            mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].fDistanceMoved = (float)dDistanceIncoming;

            vChangeDirectionTo90 = Vector3.Subtract(vChangeDirectionTo90, vMovedLocal);

            // Every point of the line moves by the same difference. The float array and the double
            // array stay in step, with the double array given the components in Z, X, Y order.
            for (int i = 0; i < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray.Length; i++)
            {
                mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[i] = Vector3.Add(mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[i], vChangeDirectionTo90);
                mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].dVectorArray[i] = dVector3.Add(mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].dVectorArray[i], vChangeDirectionTo90.Z, vChangeDirectionTo90.X, vChangeDirectionTo90.Y);
            }

            // Saves the moved line in the project settings so the offset outlasts this instance.
            mainMenuForm.zalriViaProjectSettingsIO.WriteBackGroundMapStruct(sCurrentProject, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst], false, true, mainMenuForm);
        }

        public void DrawWayPoint(Graphics gIncoming, Point pPointIncoming)
        {
            // Draws an X of two diagonals from 10 px up-left to 10 px down-right of the point and
            // the other way round, so the cross is 20 px wide.
            gIncoming.DrawLine(wayPointPen, pPointIncoming.X - 10, pPointIncoming.Y - 10, pPointIncoming.X + 10, pPointIncoming.Y + 10);
            gIncoming.DrawLine(wayPointPen, pPointIncoming.X - 10, pPointIncoming.Y + 10, pPointIncoming.X + 10, pPointIncoming.Y - 10);
        }

        public GetStringLineInfoClass.ToDrawLinesSideAndBucket[] GetToDrawLineBucket()
        {
            // Valid only in the string-line mode. This method and GetToDrawLineSide read
            // getStringLineInfo, which no other mode creates.
            return getStringLineInfo.ToDrawLineBucket;
        }

        public GetStringLineInfoClass.ToDrawLinesSideAndBucket[] GetToDrawLineSide()
        {
            return getStringLineInfo.ToDrawLineSide;
        }

        /// <summary>
        /// Filled by SetDrawBenchmark and read by both benchmark drawing methods. They stay null
        /// until SetDrawBenchmark runs. numberOfBenchmarksOnScreen is reset on every draw.
        /// </summary>
        string[] BenchmarkNames;
        Vector3[] BenchmarksToDraw;
        int numberOfBenchmarksOnScreen;
        
        /// <summary>
        /// When the excavator is in raster view mode and you try to select a line to interact with
        /// </summary>
        public void SelectNearestLine(int xIncoming, int yIncoming)
        {
            // 10000 px is the starting best distance, so any on-screen segment nearer than that to
            // the cursor can win.
            float fShortestDistanceTotal = 10000;
            float fPointToCursorDistance = 0;

            for (int i = 0; i < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                // Projects the whole line to screen coordinates first. The result is written back
                // into the shared pointArray by reference, and the segment tests below use it.
                Map_Functions_Class.ConvertToPointsOnScreen(mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].vVectorArray, ref mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].pointArray, this.camClass);

                for (int j = 0; j < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].pointArray.Length - 1; j++)// Basically every point except the last one
                {
                    if (UsefulBoolMethods.LineOnScreen(mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].pointArray[j], mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].pointArray[(j + 1)], mainMenuForm) == true)
                    {
                        fPointToCursorDistance = MathLibrary.CalculateDistanceFromVector(mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].pointArray[j], mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[i].pointArray[(j + 1)], new Point(xIncoming, yIncoming));
                        if (fPointToCursorDistance < fShortestDistanceTotal)
                        {
                            fShortestDistanceTotal = fPointToCursorDistance;
                            iWhenSmallestDistance = i;
                        }
                    }
                }
            }

            // Marks the chosen map entry as the measuring line and stores its name, which
            // InstansiateBackGroundMapStruct later checks against the sentinel literal.
            if (iWhenSmallestDistance >= 0)
            {
                bMeasureAgainstString = true;
                mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(sCurrentProject, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[iWhenSmallestDistance].sName, mainMenuForm);
                imapLineToMeasureAgainst = iWhenSmallestDistance;
            }
        }

        public void DeSelectLine()
        {
            // Stores the sentinel literal as the current background map. On the next construction
            // InstansiateBackGroundMapStruct then leaves string measuring off.
            bMeasureAgainstString = false;
            string sLocal = "Hei_do_not_112_d";
            mainMenuForm.zalriViaProjectSettingsIO.StoreCurrentBackGroundMap(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, sLocal, mainMenuForm);
        }

        public void SelectNearestLinePointsAndLines(int xIncoming, int yIncoming)
        {
            // Only background-map entry 0 is searched. Its iStart_StopLinesArray holds the first
            // point index of each line in row 0 and the last point index in row 1.
            float fShortestDistanceTotal = 10000;
            float fPointToCursorDistance = 0;
            // leter gjennom linene som de er på skjermen og finner den korteste distansen til bøyden, trenger ikke lete gjennom radene for de er på skjermen
            //Bare radene


            Map_Functions_Class.ConvertToPointsOnScreen(
                mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray, ref mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].pointArray, this.camClass);
            
		
            // i counts lines, not points, so the winner stored below is a line index. This is the
            // same index SetDistanceFromStringLineAndPoints uses to look up start and end.
            for (int i = 0; i < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].iStart_StopLinesArray[0].Length; i++)
            {

                int iMinimumStartOfLine = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].iStart_StopLinesArray[0][i];//Start of line
                int iMaximumStartOfLine = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].iStart_StopLinesArray[1][i];//Slutten av linjen


                // Tests each segment from point j to point j + 1 inside the line's range. The last
                // point is only reached as the end of the final segment.
                for (int j = iMinimumStartOfLine, l = iMaximumStartOfLine; j < l; j++)
                {

                    if (UsefulBoolMethods.LineOnScreen(mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].pointArray[j], mainMenuForm.zalriViaBackGroundMapStruct[0].pointArray[(j + 1)], mainMenuForm) == true)
                    {
                        fPointToCursorDistance = MathLibrary.CalculateDistanceFromVector(mainMenuForm.zalriViaBackGroundMapStruct[0].pointArray[j], mainMenuForm.zalriViaBackGroundMapStruct[0].pointArray[(j + 1)], new Point(xIncoming, yIncoming));
                        if (fPointToCursorDistance < fShortestDistanceTotal) //Bucket
                        {
                            fShortestDistanceTotal = fPointToCursorDistance;
                            iWhenSmallestDistance = i;
                        }
                       
                    }
                }

            }
            // Choosing a stored line stores its index, switches off created-line use in the
            // settings and here, and leaves single-height-point mode.
            if (iWhenSmallestDistance >= 0)
            {
                bMeasureAgainstString = true;
                imapLineToMeasureAgainst = iWhenSmallestDistance;
                mainMenuForm.zalriViaProjectSettingsIO.WriteCurrentLinePointsAndLine(sCurrentProject, imapLineToMeasureAgainst);
                mainMenuForm.zalriViaProjectSettingsIO.WriteUseCreatedLinePointsAndLine(sCurrentProject, false);
                bUseCreatedLine = false;
                drawImageClass.bShowHeightPoint = false;
            }
        }

        public void SelectNearestPoint(int xIncoming, int yIncoming)
        {
            // −3 marks "nothing found". An index can only become 0 or more if at least one
            // projected point lies on screen.
            float fShortestDistanceTotal = 10000;
            float fPointToCursorDistance = 0;
            int iWhenSmallestDistancehh = -3;
            int jWhenSmallestDistancehh = -3;
            for (int iLocal = 0; iLocal < mainMenuForm.zalriViaBackGroundMapStruct.Length; iLocal++)
            {
                Map_Functions_Class.ConvertToPointsOnScreen(
                mainMenuForm.zalriViaBackGroundMapStruct[iLocal].vVectorArray, ref mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray, this.camClass);

                for (int jLocal = 0; jLocal < mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray.Length; jLocal++)
                {
                    // Only points visible on screen count, and the distance is in screen pixels to
                    // the cursor.
                    if (UsefulBoolMethods.PointOnScreen(mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray[jLocal], mainMenuForm) == true)
                    {

                        fPointToCursorDistance = MathLibrary.GetDistanceBetweenPoints(mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray[jLocal], new Point(xIncoming, yIncoming));
                        if (fPointToCursorDistance < fShortestDistanceTotal)
                        {
                            fShortestDistanceTotal = fPointToCursorDistance;
                            iWhenSmallestDistancehh = iLocal;
                            jWhenSmallestDistancehh = jLocal;
                        }
                    }
                }
            }
            // Nothing changes when no point was on screen.
            if (iWhenSmallestDistancehh >= 0)
            {
                SelectNearestPointFinish(iWhenSmallestDistancehh, jWhenSmallestDistancehh);
            }
        }

        public void SelectNearestPointFinish(int iWhenSmallestDistance, int jWhenSmallestDistance)
        {
            // Switches the display to single-height-point mode and turns string measuring off.
            // GetHeightFromBucketCoordinate and the level-mark methods then measure against this
            // point's height.
            drawImageClass.bShowHeightPoint = true;
            drawImageClass.gpsGetInfo.bMeasureAgainstString = false;
            drawImageClass.iBackMapPoint = iWhenSmallestDistance;
            drawImageClass.jBackMapPoint = jWhenSmallestDistance;
            // The point's Y is the reference height. GetHeightFromBucketCoordinate returns the
            // bucket's GPS Y minus this value.
            drawImageClass.fHeightSInglePointGPSMode = mainMenuForm.zalriViaBackGroundMapStruct[iWhenSmallestDistance].vVectorArray[jWhenSmallestDistance].Y;
        }

        public override Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinate)
        {
            // Forwards to the active helper. An unlisted mode returns the default Point, (0, 0).
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    return getTriangleInfo.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    return getLineAndPointsInfo.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    return getStringLineInfo.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.Trench:
                    return getTrenchInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.Baugrube:
                    return getBaugrubeInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.Wall:
                    return getWallInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.Profile:
                    return getProfileInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.DualGrade:
                    return getDualGradeInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return getSingleGradeInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

                case DiggingModes_ZalriViaGPS.Plane:
                    return getPlaneInfoClass.GetBucketCoordinateAsPoint(dBucketCoordinate);

            }
            return new Point();
        }

        public void GetListSortedOnNearestPoint(dVector3 coordinate, out float[] distanceArray, out int[][] zalriViaBackGroundMapStructAndVectorIndex, out string[] namesOfPoints)
        {
            // Converts the coordinate to float one component at a time, keeping X, Y and Z in the
            // same order as the map vectors.
            Vector3 vCoordinate = new Vector3((float)coordinate.X, (float)coordinate.Y, (float)coordinate.Z);
            List<float> fFloats = new List<float>();
            List<int[]> ints = new List<int[]>();

            for (int i = 0; i < mainMenuForm.zalriViaBackGroundMapStruct.Length; i++)
            {
                for (int ii = 0; ii < mainMenuForm.zalriViaBackGroundMapStruct[i].vVectorArray.Length; ii++)
                {
                    // Only horizontal X and Z distance counts. Two points at the same spot but at
                    // different heights get equal distances.
                    float fDistance = dVector3.LengthXZ(Vector3.Subtract(mainMenuForm.zalriViaBackGroundMapStruct[i].vVectorArray[ii], vCoordinate));
                    fFloats.Add(fDistance);
                    int[] iArray = new int[2];
                    iArray[0] = i;
                    iArray[1] = ii;
                    ints.Add(iArray);
                }
            }
            zalriViaBackGroundMapStructAndVectorIndex = ints.ToArray();
            distanceArray = fFloats.ToArray();

            // Array.Sort with keys and items reorders both arrays together by ascending distance.
            // Example: distances 5, 2, 9 with pairs [0,0], [0,1], [1,0] become 2, 5, 9 with [0,1],
            // [0,0], [1,0]. The sort is not stable, so points at equal distance can come out in
            // any order.
            Array.Sort(distanceArray, zalriViaBackGroundMapStructAndVectorIndex);

            // Names are looked up after sorting, so namesOfPoints[k] belongs to distanceArray[k].
            // With no map points, all three outputs are empty arrays.
            namesOfPoints = new string[distanceArray.Length];
            for (int i = 0; i < zalriViaBackGroundMapStructAndVectorIndex.GetLength(0); i++)
            {
                namesOfPoints[i] = mainMenuForm.zalriViaBackGroundMapStruct[zalriViaBackGroundMapStructAndVectorIndex[i][0]].sNameOfPoints[zalriViaBackGroundMapStructAndVectorIndex[i][1]];
            }
        }

        public void SelectNearestPointCreateLine(int xIncoming, int yIncoming)
        {
            // Same on-screen nearest-point search as SelectNearestPoint, but the result becomes
            // the second end of a created line.
            float fShortestDistanceTotal = 10000;
            float fPointToCursorDistance = 0;
            int iWhenSmallestDistancehh = -3;
            int jWhenSmallestDistancehh = -3;
            for (int iLocal = 0; iLocal < mainMenuForm.zalriViaBackGroundMapStruct.Length; iLocal++)
            {
                Map_Functions_Class.ConvertToPointsOnScreen(
                mainMenuForm.zalriViaBackGroundMapStruct[iLocal].vVectorArray, ref mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray, this.camClass);

                for (int jLocal = 0; jLocal < mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray.Length; jLocal++)
                {
                    if (UsefulBoolMethods.PointOnScreen(mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray[jLocal], mainMenuForm) == true)
                    {

                        fPointToCursorDistance = MathLibrary.GetDistanceBetweenPoints(mainMenuForm.zalriViaBackGroundMapStruct[iLocal].pointArray[jLocal], new Point(xIncoming, yIncoming));
                        if (fPointToCursorDistance < fShortestDistanceTotal)
                        {
                            fShortestDistanceTotal = fPointToCursorDistance;
                            iWhenSmallestDistancehh = iLocal;
                            jWhenSmallestDistancehh = jLocal;
                        }
                    }
                }
            }
            if (iWhenSmallestDistancehh >= 0)
            {
                SelectNearestPointCreateLineFinish(iWhenSmallestDistancehh, jWhenSmallestDistancehh);
            }
        }
        public void SelectNearestPointCreateLineFinish(int iWhenSmallestDistance, int jWhenSmallestDistance)
        {
            // The first end is whatever SelectNearestPointFinish last stored in iBackMapPoint and
            // jBackMapPoint, so that method must run before this one. This call leaves
            // height-point mode and turns string measuring back on.
            drawImageClass.bShowHeightPoint = false;
            drawImageClass.gpsGetInfo.bMeasureAgainstString = true;
            drawImageClass.iBackMapPointTwoCreateLine = iWhenSmallestDistance;
            drawImageClass.jBackMapPointTwoCreateLine = jWhenSmallestDistance;
            // Picking the same point twice stores nothing, because a line needs two different
            // points. The mode flags set above still stay changed.
            if (drawImageClass.iBackMapPoint != drawImageClass.iBackMapPointTwoCreateLine || drawImageClass.jBackMapPointTwoCreateLine != drawImageClass.jBackMapPoint)
            {
                mainMenuForm.zalriViaProjectSettingsIO.WriteUseCreatedLinePointsAndLine(sCurrentProject, true);
                mainMenuForm.zalriViaProjectSettingsIO.WritePointsToReadPointsAndLine(sCurrentProject, drawImageClass.iBackMapPoint, drawImageClass.jBackMapPoint, drawImageClass.iBackMapPointTwoCreateLine, drawImageClass.jBackMapPointTwoCreateLine);

                jFirstPointCreatedLine = drawImageClass.jBackMapPoint;
                jSecondPointCreatedLine = drawImageClass.jBackMapPointTwoCreateLine;
                // Both i indices are set to 0 because the created-line distance only reads
                // background-map entry 0.
                iFirstPointCreatedLine = 0;
                iSecondPointCreatedLine = 0;
                // SetUseCreatedLine reads the four indices back from the project settings. The
                // fields therefore end up with what that read returns, not the values assigned
                // just above.
                SetUseCreatedLine(true);
            }
        }

        //Only called from nonthread
        public override void RecalculateColorTriangles()
        {
            // Forwards to the active helper. An unlisted mode does nothing.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                    getTriangleInfo.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                    getLineAndPointsInfo.RecalculateColorTriangles();

                    break;

                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    getStringLineInfo.RecalculateColorTriangles();

                    break;

                case DiggingModes_ZalriViaGPS.Trench:

                    getTrenchInfoClass.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.Baugrube:

                    getBaugrubeInfoClass.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.Wall:

                    getWallInfoClass.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.Profile:

                    getProfileInfoClass.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:

                    getDualGradeInfoClass.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:

                    getSingleGradeInfoClass.RecalculateColorTriangles();

                    break;
                case DiggingModes_ZalriViaGPS.Plane:

                    getPlaneInfoClass.RecalculateColorTriangles();

                    break;
            }
        }

        public void Moved()
        {
            // Only the string-line helper reacts: its centerLineArraysFound flag is cleared. Every
            // other mode ignores this call.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    getStringLineInfo.centerLineArraysFound = false;
                    break;
            }
        }

        //Called from nonthread
        public void SetDrawBenchmark(ref BenchmarkClass[] Benchmarks)
        {
            // Hides the other drawn items before the benchmarks are set up.
            drawImageClass.EverythingInvisible();
            BenchmarksToDraw = new Vector3[Benchmarks.Length];
            BenchmarkNames = new string[Benchmarks.Length];
            for (int i = 0; i < Benchmarks.Length; i++)
            {
                // Moves each benchmark into the local frame by subtracting the shared offset: X
                // comes from Easting minus offset Y, Y from Height minus offset Z, and Z from
                // Northing minus offset X. Example: Easting 1000.5 with offset Y 1000 gives X =
                // 0.5.
                BenchmarksToDraw[i] = new Vector3((float)(Benchmarks[i].Easting - mainMenuForm.ValueToSubtractFromEverything.Y), (float)(Benchmarks[i].Height - mainMenuForm.ValueToSubtractFromEverything.Z), (float)(Benchmarks[i].Northing - mainMenuForm.ValueToSubtractFromEverything.X));
                BenchmarkNames[i] = Benchmarks[i].Name;
            }
            // Drawing only needs this after both arrays are filled. The ref array is only read
            // here.
            ShouldBencharksBeDrawn = true;
        }

        //Called from ALWAYS thread
        public void DrawBenchmarks(Graphics graphics)
        {
            // Projects every benchmark with an identity world matrix and the camera's viewport,
            // projection and view. Off-screen benchmarks still get a screen point, which the
            // arrows below use.
            Point[] BenchmarksPoints = new Point[BenchmarksToDraw.Length];
            Three_D_Functions_Class.ConvertToPointsOnScreen(BenchmarksToDraw, ref BenchmarksPoints, new Vector3(0, 0, 0), Microsoft.DirectX.Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
            // The half-size scales with the screen. Each benchmark is a filled square of twice
            // that size, centred on its point, with the name drawn below it.
            int circleSize = (int)Math.Round(4f.AdjustToScreenSize(), 0);
            int circleWidthHeight = 2 * circleSize;
            numberOfBenchmarksOnScreen = 0;
            for (int i = 0; i < BenchmarksPoints.Length; i++)
            {
                if (UsefulBoolMethods.PointOnScreen(BenchmarksPoints[i], mainMenuForm) == true)
                {
                    numberOfBenchmarksOnScreen++;
                    graphics.FillRectangle(BenchmarkBrush, new System.Drawing.Rectangle(BenchmarksPoints[i].X - circleSize, BenchmarksPoints[i].Y - circleSize, circleWidthHeight, circleWidthHeight));
                    graphics.DrawString(BenchmarkNames[i], FontClass.Font_Regular_18f, BenchmarkBrush, BenchmarksPoints[i].X - circleSize, BenchmarksPoints[i].Y + circleWidthHeight + 2);
                }
            }

            Point vDummy = new Point();

            // vDummy receives the bucket's screen position, which is where the arrows to
            // off-screen benchmarks start.
            Three_D_Functions_Class.ConvertToPointsOnScreen(vLocalBucket, ref vDummy, new Vector3(0, 0, 0), Microsoft.DirectX.Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);

            // The arrow work is skipped when 500 or more benchmarks are on screen.
            if (numberOfBenchmarksOnScreen < 500)
            {
                float[] Distances = new float[BenchmarksToDraw.Length];
                for (int i = 0; i < BenchmarksToDraw.Length; i++)
                {
                    // Full 3D distance from the bucket, height included. This is unlike the
                    // horizontal distances used for line picking.
                    Distances[i] = (BenchmarksToDraw[i] - vLocalBucket).Length();
                }

                // The names are sorted against a copy of the distances, so the original Distances
                // array is still in input order when it sorts the points. Both arrays thus end up
                // in the same ascending-distance order.
                string[] SortedNames = (string[])BenchmarkNames.Clone();
                Array.Sort((float[])Distances.Clone(), SortedNames);
                Array.Sort(Distances, BenchmarksPoints);

                // The counter carries on from the on-screen count, so at most five benchmarks get
                // a square or an arrow. Example: 3 on screen gives at most 2 arrows to the nearest
                // off-screen ones, and 5 or more on screen gives none.
                for (int i = 0; i < Distances.Length && numberOfBenchmarksOnScreen < 5; i++)
                {
                    if (!UsefulBoolMethods.PointOnScreen(BenchmarksPoints[i], mainMenuForm))
                    {
                        numberOfBenchmarksOnScreen++;
                        mainMenuForm.gmc.graphBitmapMet.DrawArrowDirectionToPointOutsideScreen(graphics, Distances[i], BenchmarksPoints[i], vDummy, mainMenuForm, SortedNames[i]);
                    }
                }
            }
        }

        //Called from always thread
        public void DrawBenchmarksMapView(Graphics graphics)
        {
            // Map-view version of DrawBenchmarks: same squares, labels and nearest-five arrow
            // rule, but projected with the map's top-view mapping instead of the 3D matrices.
            System.Drawing.Point[] BenchmarksPoints = new System.Drawing.Point[BenchmarksToDraw.Length];
            Map_Functions_Class.ConvertToPointsOnScreen(BenchmarksToDraw, ref BenchmarksPoints, camClass);
            int circleSize = (int)Math.Round(4f.AdjustToScreenSize(), 0);
            int circleWidthHeight = 2 * circleSize;
            numberOfBenchmarksOnScreen = 0;
            for (int i = 0; i < BenchmarksPoints.Length; i++)
            {
                if (UsefulBoolMethods.PointOnScreen(BenchmarksPoints[i], mainMenuForm) == true)
                {
                    numberOfBenchmarksOnScreen++;
                    graphics.FillRectangle(BenchmarkBrush, new System.Drawing.Rectangle(BenchmarksPoints[i].X - circleSize, BenchmarksPoints[i].Y - circleSize, circleWidthHeight, circleWidthHeight));
                    graphics.DrawString(BenchmarkNames[i], FontClass.Font_Regular_18f, BenchmarkBrush, BenchmarksPoints[i].X - circleSize, BenchmarksPoints[i].Y + circleWidthHeight + 2);
                }
            }

            System.Drawing.Point vDummy = new System.Drawing.Point();
            Map_Functions_Class.ConvertToPointsOnScreen(vLocalBucket, ref vDummy, camClass);
            if (numberOfBenchmarksOnScreen < 500)
            {
                float[] Distances = new float[BenchmarksToDraw.Length];
                for (int i = 0; i < BenchmarksToDraw.Length; i++)
                {
                    Distances[i] = (BenchmarksToDraw[i] - vLocalBucket).Length();
                }

                string[] SortedNames = (string[])BenchmarkNames.Clone();
                Array.Sort((float[])Distances.Clone(), SortedNames);
                Array.Sort(Distances, BenchmarksPoints);

                for (int i = 0; i < Distances.Length && numberOfBenchmarksOnScreen < 5; i++)
                {
                    if (!UsefulBoolMethods.PointOnScreen(BenchmarksPoints[i], mainMenuForm))
                    {
                        numberOfBenchmarksOnScreen++;                        
                        mainMenuForm.gmc.graphBitmapMet.DrawArrowDirectionToPointOutsideScreen(graphics, Distances[i], BenchmarksPoints[i], vDummy, mainMenuForm, SortedNames[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Holds the side result from the last DrawLineBucketWindow call.
        /// </summary>
        bool rightOfLine = false;
        /// <summary>
        /// Draws in the anguler view with a centered line.
        /// Has to do with grades draw outside the windows if it comes too close, thats why the line is not in the center sometimes.
        /// </summary>
        /// <param name="BucketViewGraphics"></param>
        /// <param name="meterEqualsPixels"></param>
        /// <param name="bucketTip"></param>
        /// <param name="heightWindow"></param>
        public void DrawLineBucketWindow(Graphics BucketViewGraphics, float meterEqualsPixels, Point bucketTip, int heightWindow)
        {
            // Uses the boom-parallel and bucket positions cached by GetHeightFromBucketCoordinate
            // and the point on the line from the last distance update. It decides which side of
            // the bucket tip the line is drawn on.
            rightOfLine = MathLibrary.RightOfLine(vLocalBoomParallell, vLocalBucket, vVectorToUseToDrawDistToLine);
            // Metres become pixels, rounded. Example: 0.8 m at 60 px per metre is 48 px, drawn at
            // bucketTip.X + 48 on the right side or bucketTip.X − 48 on the left.
            int distance = (int)Math.Round((double)(fDistanceFromString * meterEqualsPixels), 0);
            if (rightOfLine == false)
            {
                distance = -distance;
            }

            // A vertical line over the full window height at the offset column.
            BucketViewGraphics.DrawLine(bucketWindowLinePen, bucketTip.X + distance, 0, bucketTip.X + distance, heightWindow);
        }

        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            // Forwards the coordinate to the active helper. An unlisted mode does nothing.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                    getTriangleInfo.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                    getLineAndPointsInfo.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                    getStringLineInfo.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.Trench:

                    getTrenchInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.Baugrube:

                    getBaugrubeInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.Wall:

                    getWallInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.Profile:

                    getProfileInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.DualGrade:

                    getDualGradeInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.SingleGrade:

                    getSingleGradeInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
                case DiggingModes_ZalriViaGPS.Plane:

                    getPlaneInfoClass.SetBucketCoordinate(dBucketCoordinateIncoming);

                    break;
            }
        }

        /// <summary>
        /// Used by the GPS Pilot, multipurpose method to calculate stuff in GPS mode
        /// </summary>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // Caches the bucket and boom-parallel positions as floats before the height
            // adjustment. DrawLineBucketWindow, the benchmark drawing and MoveCurrentLine use
            // these values.
            dLocalBucket = dBucketCoordinateIncoming;
            vLocalBucket.X = (float)dLocalBucket.X;
            vLocalBucket.Y = (float)dLocalBucket.Y;
            vLocalBucket.Z = (float)dLocalBucket.Z;

            vLocalBoomParallell.X = (float)dBoomParallelCoordinateIncoming.X;
            vLocalBoomParallell.Y = (float)dBoomParallelCoordinateIncoming.Y;
            vLocalBoomParallell.Z = (float)dBoomParallelCoordinateIncoming.Z;


            // The project height adjustment is added before measuring or looking up heights.
            dBucketCoordinateIncoming.Y += dProjectHeightAdjustment;

            // The string distance is refreshed before the height lookup, so the distance and the
            // height come from the same bucket position.
            if (bMeasureAgainstString == true)
            {
                SetDistanceFromString(dBucketCoordinateIncoming);
            }

            // In single-height-point mode the helper still gets the coordinate, but the result is
            // the bucket's GPS Y minus the chosen point's height. Example: 101.35 − 100.00 = 1.35.
            if (drawImageClass.bShowHeightPoint == true)
            {
                SetBucketCoordinate(dBucketCoordinateIncoming);
                return (float)(drawImageClass.updateExcavator.BucketPositionGPS.Y - drawImageClass.fHeightSInglePointGPSMode);
            }

            // Otherwise the active helper computes the height. An unlisted mode gets 0.
            switch (digModesZalriViaGPS)
            {
                case DiggingModes_ZalriViaGPS.LandXML_Triangles:
                    return getTriangleInfo.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:
                    return getLineAndPointsInfo.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.Land_XML_StringLines:
                    return getStringLineInfo.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.Trench:
                    return getTrenchInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.Baugrube:
                    return getBaugrubeInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.Wall:
                    return getWallInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.Profile:
                    return getProfileInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.DualGrade:
                    return getDualGradeInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.SingleGrade:
                    return getSingleGradeInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
                case DiggingModes_ZalriViaGPS.Plane:
                    return getPlaneInfoClass.GetHeightFromBucketCoordinate(dBucketCoordinateIncoming, dBoomParallelCoordinateIncoming, fExtraLengthIncoming, fBackWardsLengthZalriViaGPS, fBucketLeftSideLength, fBucketRightSideLength, dLeftBucketTipIncoming, dRightBucketTipIncoming);
            }

            return 0;
        }

        public float GetHeightFromBucketCoordinateReferenceProject(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        {
            // Caches the positions like GetHeightFromBucketCoordinate, but does not update the
            // string distance or use height-point mode. It overwrites the same cached fields the
            // main call uses.
            dLocalBucket = dBucketCoordinateIncoming;
            vLocalBucket.X = (float)dLocalBucket.X;
            vLocalBucket.Y = (float)dLocalBucket.Y;
            vLocalBucket.Z = (float)dLocalBucket.Z;

            vLocalBoomParallell.X = (float)dBoomParallelCoordinateIncoming.X;
            vLocalBoomParallell.Y = (float)dBoomParallelCoordinateIncoming.Y;
            vLocalBoomParallell.Z = (float)dBoomParallelCoordinateIncoming.Z;

            dBucketCoordinateIncoming.Y += dProjectHeightAdjustment;

            // Asks the secondary triangle layer, which only exists when useReferenceProject is
            // true.
            return getTriangleInfoSecondaryLayer.GetHeightFromBucketCoordinate(
                dBucketCoordinateIncoming,
                dBoomParallelCoordinateIncoming,
                fExtraLengthIncoming,
                fBackWardsLengthZalriViaGPS,
                fBucketLeftSideLength,
                fBucketRightSideLength,
                dLeftBucketTipIncoming,
                dRightBucketTipIncoming);
        }

        /// <summary>
        /// This is called on a show height point, used to change the height of the marker
        /// </summary>
        public override void ReDrawGround()
        {
            // Map view calls ReDrawGroundMapView on the helper, and every other view calls
            // ReDrawGround. An unlisted mode does nothing in either case.
            if (drawImageClass.typeOfViewEnumZalriViaGPSEnum == DrawImageClass.TypeOfViewEnumZalriViaGPSEnum.MapView)
            {
                switch (digModesZalriViaGPS)
                {
                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                        getTriangleInfo.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                        getLineAndPointsInfo.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                        getStringLineInfo.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.Plane:
                        getPlaneInfoClass.ReDrawGroundMapView();

                        break;
                    case DiggingModes_ZalriViaGPS.Trench:
                        getTrenchInfoClass.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.Baugrube:
                        getBaugrubeInfoClass.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.Wall:
                        getWallInfoClass.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.Profile:
                        getProfileInfoClass.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.DualGrade:
                        getDualGradeInfoClass.ReDrawGroundMapView();
                        break;
                    case DiggingModes_ZalriViaGPS.SingleGrade:
                        getSingleGradeInfoClass.ReDrawGroundMapView();
                        break;

                }
            }
            else
            {
                switch (digModesZalriViaGPS)
                {

                    case DiggingModes_ZalriViaGPS.LandXML_Triangles:

                        getTriangleInfo.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.LandXML_LineAndPoints:
                    case DiggingModes_ZalriViaGPS.TypedInLineAndPoints:

                        getLineAndPointsInfo.ReDrawGround();

                        break;

                    case DiggingModes_ZalriViaGPS.Land_XML_StringLines:

                        getStringLineInfo.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.Plane:

                        getPlaneInfoClass.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.Trench:

                        getTrenchInfoClass.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.Baugrube:

                        getBaugrubeInfoClass.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.Wall:

                        getWallInfoClass.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.Profile:

                        getProfileInfoClass.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.DualGrade:

                        getDualGradeInfoClass.ReDrawGround();

                        break;
                    case DiggingModes_ZalriViaGPS.SingleGrade:

                        getSingleGradeInfoClass.ReDrawGround();

                        break;

                }
            }
        }

        public void DrawTextInPlans(Graphics graphics)
        {
            // Texts are skipped entirely when the excavator setting turns DXF text off.
            if (!showTextDXF)
            {
                return;
            }

            var textToDrawPoint = new Point();
            var strForm = StringFormat.GenericTypographic;
            strForm.LineAlignment = StringAlignment.Center;

            // The graphics state is saved because each text resets and replaces the transform.
            // Restore at the end gives the caller its own transform back.
            GraphicsState graphicsState = graphics.Save();
            using (var greyBrush = new SolidBrush(Color.Black))
                for (int i = 0; i < textInPlanClass.Count; i++)
                {
                    // A text is hidden only when the project has DXF layers and its layer is
                    // switched off. Without layers, every text is drawn.
                    if (UsefulBoolMethods.HasDXFLayers(dxfLayers) && !UsefulBoolMethods.IsDXFLayerVisible(dxfLayersVisible, textInPlanClass[i].IndexDXFLayer))
                    {
                        continue;
                    }
                    Map_Functions_Class.ConvertToPointsOnScreen(textInPlanClass[i].Position, ref textToDrawPoint, camClass);
                    // A 100 px margin around the screen keeps texts whose anchor is just outside,
                    // so their visible parts are still drawn.
                    if (UsefulBoolMethods.PointOnScreenPlussAreaAround(textToDrawPoint, mainMenuForm, 100))
                    {
                        // The reset drops any transform from the caller as well, so texts are
                        // placed in plain screen pixels.
                        graphics.ResetTransform();
                        // The text's own rotation plus the map's top-view rotation, converted from
                        // radians with rad2deg, keeps the text aligned with the turning map.
                        // Example: rotation 30 with top-view rotation 0 is passed as −30. With
                        // rotateTextDXF off, texts stay level.
                        double rotation = rotateTextDXF ? textInPlanClass[i].Rotation + camClass.fTopViewRotation * UseFul_Constants.rad2deg : 0;
                        graphics.RotateTransform(Convert.ToSingle(-rotation));

                        // Rotation first and translation appended turns the text about its own
                        // origin and then moves that origin to the screen point. This is why it is
                        // drawn at (0, 0).
                        graphics.TranslateTransform(textToDrawPoint.X, textToDrawPoint.Y, MatrixOrder.Append);

                        greyBrush.Color = textInPlanClass[i].Color;
                        graphics.DrawString(textInPlanClass[i].Text, FontClass.GetPlanTextFont(textInPlanClass[i], camClass), greyBrush, 0, 0, strForm);
                    }
                }
            // Restores the state saved before the loop.
            graphics.Restore(graphicsState);
        }

        //When you are helping using the GPS this one is called. Sets the right method to get distance from string.
        void SetDistanceFromString(dVector3 vBucketIncoming)
        {
         
            // The line-and-points modes use their own line ranges and created lines. Every other
            // mode measures against one background-map line.
            if (digModesZalriViaGPS == DiggingModes_ZalriViaGPS.LandXML_LineAndPoints || digModesZalriViaGPS == DiggingModes_ZalriViaGPS.TypedInLineAndPoints)
            {
                SetDistanceFromStringLineAndPoints(vBucketIncoming);                
            }
            else
            {

            

            // 10000 is the starting best distance. After the loop fClosest is the horizontal
            // distance to the nearest vertex, and it caps the result at the end.
            float fClosest = 10000;

            Vector3 vBucketLocal = new Vector3((float)vBucketIncoming.X, (float)vBucketIncoming.Y, (float)vBucketIncoming.Z);

            for (int i = 0; i < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray.Length; i++)
            {
                float fDist = dVector3.DistanceFromXZ(vBucketLocal, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[i]);
                if (fDist < fClosest)
                {
                    fClosest = fDist;
                    iNearest = i;
                }
            }

            // A two-point line has one segment, so the distance is taken against it directly, with
            // vertex 0 as nearest and vertex 1 as second nearest.
            if (mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray.Length == 2)
            {
                iNearest = 0;
                iSecondNearest = 1;
                fDistanceFromString = MathLibrary.CalculateDistanceFromVector(
                    mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[1],
                    mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[0],
                    vBucketLocal, ref vVectorToUseToDrawDistToLine, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);
            }
            else if (mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray.Length < 2)
            {
                // With fewer than two points there is no segment, so the distance and both indices
                // are zero.
                fDistanceFromString = 0;
                iNearest = 0;
                iSecondNearest = 0;
            }
            else
            {
                int iLocal = 0;
                int iLocal2 = 0;

                // With three or more points, the segment toward the previous vertex is tried
                // first, or toward the next one when the nearest is the first vertex.
                if (iNearest - 1 >= 0)
                {
                    fFirstDistance = MathLibrary.CalculateDistanceFromVector(
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest],
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest - 1],
                        vBucketLocal, ref vClosestCoordinate, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);

                    iLocal = iNearest - 1;
                }
                else if (iNearest + 1 < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray.Length)
                {
                    fFirstDistance = MathLibrary.CalculateDistanceFromVector(
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest],
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest + 1],
                    vBucketLocal, ref vClosestCoordinate, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);

                    iLocal = iNearest + 1;
                }

                // The second try goes toward the next vertex, or the previous one at the last
                // vertex. At either end both tries use the same segment and give the same value.
                if (iNearest + 1 < mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray.Length)
                {
                    fSecondDistance = MathLibrary.CalculateDistanceFromVector(
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest],
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest + 1],
                        vBucketLocal, ref vSecondClosestCoordinate, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);

                    iLocal2 = iNearest + 1;
                }
                else if (iNearest - 1 >= 0)
                {
                    fSecondDistance = MathLibrary.CalculateDistanceFromVector(
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest],
                        mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest - 1],
                        vBucketLocal, ref vSecondClosestCoordinate, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);

                    iLocal2 = iNearest - 1;
                }

                // The smaller of the two segment distances wins. On a tie the first one is kept,
                // and iSecondNearest becomes the other end of the winning segment.
                if (fSecondDistance < fFirstDistance)
                {
                    fDistanceFromString = fSecondDistance;
                    vVectorToUseToDrawDistToLine.X = vSecondClosestCoordinate.X;
                    vVectorToUseToDrawDistToLine.Y = vSecondClosestCoordinate.Y;
                    vVectorToUseToDrawDistToLine.Z = vSecondClosestCoordinate.Z;
                    iSecondNearest = iLocal2;
                }
                else
                {
                    fDistanceFromString = fFirstDistance;
                    vVectorToUseToDrawDistToLine.X = vClosestCoordinate.X;
                    vVectorToUseToDrawDistToLine.Y = vClosestCoordinate.Y;
                    vVectorToUseToDrawDistToLine.Z = vClosestCoordinate.Z;
                    iSecondNearest = iLocal;
                }
            }

            // If the segment result is larger than the plain distance to the nearest vertex, the
            // vertex distance is used and the line is drawn to that vertex. Example: segment 3.2 m
            // and vertex 2.5 m give 2.5 m.
            if (fDistanceFromString > fClosest)
            {
                fDistanceFromString = fClosest;
                vVectorToUseToDrawDistToLine = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[imapLineToMeasureAgainst].vVectorArray[iNearest];
            }
            }
        }

        void SetDistanceFromStringLineAndPoints(dVector3 vBucketIncoming)
        {
            float fClosest = 10000;

            Vector3 vBucketLocal = new Vector3((float)vBucketIncoming.X, (float)vBucketIncoming.Y, (float)vBucketIncoming.Z);

            // Takes the first and last point index of the selected line from background-map entry
            // 0. iLocalIterator counts its points inclusively, so start 4 and end 7 give 4.
            int iStart = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].iStart_StopLinesArray[0][iWhenSmallestDistance];
            int iEnd = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].iStart_StopLinesArray[1][iWhenSmallestDistance];//slutter der
            int iLocalIterator = iEnd - iStart + 1;
          
            // With a created line, only its two points are candidates for the nearest vertex.
            if (bUseCreatedLine == true)
            {
                //velg de to punktene som er opprrettet
                float fDist = dVector3.DistanceFromXZ(vBucketLocal, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[jFirstPointCreatedLine]);
                if (fDist < fClosest)
                {
                    fClosest = fDist;
                    iNearest = jFirstPointCreatedLine;
                }
                fDist = dVector3.DistanceFromXZ(vBucketLocal, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[jSecondPointCreatedLine]);
                if (fDist < fClosest)
                {
                    fClosest = fDist;
                    iNearest = jSecondPointCreatedLine;
                }
            }
            else
            {

                // The loop end is inclusive, so the line's last point is checked too.
                for (int i = iStart; i < iEnd + 1; i++)
                {
                    float fDist = dVector3.DistanceFromXZ(vBucketLocal, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[i]);
                    if (fDist < fClosest)
                    {
                        fClosest = fDist;
                        iNearest = i;
                    }
                }
            }


            // After this if/else, iNearest is iStart and iSecondNearest is iEnd. The distance
            // itself comes from the segment between the two created points, whose names are shown.
            if (bUseCreatedLine == true)
            {
                if (iNearest == iStart)
                {
                    iNearest = iStart;
                    iSecondNearest = iEnd;
                }
                else
                {
                    iSecondNearest = iEnd;
                    iNearest = iStart;
                }
                fDistanceFromString = MathLibrary.CalculateDistanceFromVector(
                   mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[jFirstPointCreatedLine],
                   mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[jSecondPointCreatedLine],
                   vBucketLocal, ref vVectorToUseToDrawDistToLine, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);

                NameFirstPoint = mainMenuForm.zalriViaBackGroundMapStruct[0].sNameOfPoints[jFirstPointCreatedLine];
                NameSecondPoint = mainMenuForm.zalriViaBackGroundMapStruct[0].sNameOfPoints[jSecondPointCreatedLine];
            }
            else if (iLocalIterator == 2)
            {
                if (iNearest == iStart)
                {
                    iNearest = iStart;
                    iSecondNearest = iEnd;
                }
                else
                {
                    iSecondNearest = iEnd;
                    iNearest = iStart;
                }
                fDistanceFromString = MathLibrary.CalculateDistanceFromVector(
                   mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[iStart],
                   mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[iEnd],
                   vBucketLocal, ref vVectorToUseToDrawDistToLine, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);
            }
            else if (iLocalIterator < 2)
            {
                // A line with fewer than two points gets zero distance and zero indices.
                fDistanceFromString = 0;
                iNearest = 0;
                iSecondNearest = 0;
            }
            else
            {

                // Each segment call overwrites the shared by-reference fields. So the best values
                // are kept in locals and copied back after the loop, rather than leaving whatever
                // the last segment produced.
                float fValue = float.MaxValue;
                fDistanceFromString = float.MaxValue;
                float firstDist = 0f, secondDist = 0f;
                Vector3 closestCoordinateLine = new Vector3(0, 0, 0), secondClosestCoordinateLine = new Vector3(0, 0, 0);
                bool change = false;
                int unNearest = 0, unSecondNearest = 0;
                for (int i = iStart; i < iEnd; i++)
                {
                   
                    float fDistLocal = MathLibrary.CalculateDistanceFromVector(
                       mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[i],
                       mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[i + 1],
                       vBucketLocal, ref vClosestCoordinate, ref fDistanceFromFirstPoint, ref fDistanceFromSecondPoint, ref vClosestCoordinateLine, ref vSecondClosestCoordinateLine);
               
                    // Compares absolute distances, and skips segments whose first-point distance
                    // comes back NaN.
                    if (Math.Abs(fDistLocal) < fValue && !float.IsNaN(fDistanceFromFirstPoint))
                    {
                        change = true;
                        fValue = Math.Abs(fDistLocal);
                        closestCoordinateLine = vClosestCoordinateLine;
                        secondClosestCoordinateLine = vSecondClosestCoordinateLine;

                        firstDist = fDistanceFromFirstPoint;
                        secondDist = fDistanceFromSecondPoint;
                        vVectorToUseToDrawDistToLine = vClosestCoordinate;
                        // Orders the winning segment's ends so iNearest is the end with the
                        // smaller distance from the bucket along the segment.
                        if (firstDist < secondDist)
                        {
                            unNearest = i;
                            unSecondNearest = i + 1;
                            iNearest = i;
                            iSecondNearest = i + 1;
                            
                        }
                        else
                        {
                            unNearest = i + 1;
                            unSecondNearest = i;
                            iNearest = i + 1;
                            iSecondNearest = i;
                        }
                        fDistanceFromString = fValue;
                    }
                }
                // When no segment qualified, the names are blanked and fDistanceFromString stays
                // at float.MaxValue until the vertex cap below replaces it.
                if (change == true)
                {

                    NameFirstPoint = mainMenuForm.zalriViaBackGroundMapStruct[0].sNameOfPoints[unNearest];
                    NameSecondPoint = mainMenuForm.zalriViaBackGroundMapStruct[0].sNameOfPoints[unSecondNearest];
                    fDistanceFromFirstPoint = firstDist;
                    fDistanceFromSecondPoint = secondDist;
                    vClosestCoordinateLine = closestCoordinateLine;
                    vSecondClosestCoordinateLine = secondClosestCoordinateLine;
                }
                else
                {
                    NameFirstPoint = "";
                    NameSecondPoint = "";
                }
            }

            // Same cap as in SetDistanceFromString: a segment result larger than the
            // nearest-vertex distance is replaced by it. In the case where no segment qualified,
            // this gives the distance to the nearest vertex.
            if (fDistanceFromString > fClosest)
            {
                fDistanceFromString = fClosest;
                vVectorToUseToDrawDistToLine = mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[0].vVectorArray[iNearest];
            }


            // The helper receives the pair of point indices to work with: the two created points
            // when a created line is in use, otherwise the nearest segment's ends.
            if (bUseCreatedLine == true)
            {
                getLineAndPointsInfo.SetValues(jFirstPointCreatedLine, jSecondPointCreatedLine, false, bUseCreatedLine);
            }
            else
            {

                getLineAndPointsInfo.SetValues(iNearest, iSecondNearest, false, bUseCreatedLine);
            }
        }

        #region Variables From Other Grade Classes
        /// <summary>
        /// Float copies of the boom-parallel and bucket positions, written by both
        /// GetHeightFromBucketCoordinate methods. DrawLineBucketWindow and the benchmark drawing
        /// read them. They stay at the origin until the first height call.
        /// </summary>
        Vector3 vLocalBoomParallell = new Vector3(0, 0, 0);
        Vector3 vLocalBucket = new Vector3(0, 0, 0);
        #endregion
    }
}
