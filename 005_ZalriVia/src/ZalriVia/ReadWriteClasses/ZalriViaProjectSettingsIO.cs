/*
 * Keeps settings in binary-serialized Hashtable files: a general settings file whose
 * CurrentProject entry selects a project, the selected project's own file, and any other file a
 * caller names. The constructor stops on any platform but Windows NT, builds the Projects and
 * Documentation folder paths under the startup folder, then loads both tables through
 * InitializeHashtableCode, which ReLoad repeats. StoreSingleSetting changes one key in the table
 * that belongs to the file, rewrites that whole table into the HashTableHandler folder under a
 * lock and copies it into the Projects folder. Load and store failures come back through bool
 * flags rather than exceptions.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning;
using ZalriVia.Common.Utilities;
using ZalriVia.DataMigration.Serialization;
using TorlaLin.ReadWriteClasses;
using File = System.IO.File;

namespace ZalriVia.ReadWriteClasses
{
	[Serializable]
	public partial class ZalriViaProjectSettingsIO
	{
        #region StringConsts_SettingsKeys_ParametersForCurrentProject

        /// <summary>
        /// Each of these holds text identical to its own identifier, as do most string constants in
        /// this class, so a stored string can be traced back to its declaration by searching for
        /// it.
        /// </summary>
        private const string sPitGrade = "sPitGrade";
        private const string sPitHeight = "sPitHeight";
        private const string sSafetyMargin = "sSafetyMargin";
        private const string sHeightOfCoordinates = "sHeightOfCoordinates";

        /// <summary>
        /// DXF layer object names come as an R/G/B colour triple, an X/Y/Z triple, a count and a
        /// first/second/third point triple; the members of a triple differ only in their leading
        /// letter or word, so picking the wrong one still compiles.
        /// </summary>
        private const string colorRArraydxfLayerIndexObject = "colorRArraydxfLayerIndexObject";
        private const string colorGArraydxfLayerIndexObject = "colorGArraydxfLayerIndexObject";
        private const string colorBArraydxfLayerIndexObject = "colorBArraydxfLayerIndexObject";
        private const string xBarryArraydxfLayerIndexObject = "xBarryArraydxfLayerIndexObject"; 
        private const string yBarryArraydxfLayerIndexObject = "yBarryArraydxfLayerIndexObject"; 
        private const string zBarryArraydxfLayerIndexObject = "zBarryArraydxfLayerIndexObject"; 
        private const string sNumberOfObjectsDXF = "sNumberOfObjectsDXF";
        private const string firstPointArraydxfLayerIndexObject = "firstPointArraydxfLayerIndexObject";
        private const string secondPointArraydxfLayerIndexObject = "secondPointArraydxfLayerIndexObject";
        private const string thirdPointArraydxfLayerIndexObject = "thirdPointArraydxfLayerIndexObject";

        /// <summary>
        /// Per-axis X, Y and Z names, followed by dxfLayerIndexObject, the suffix that all three
        /// array names share.
        /// </summary>
        private const string ArrayXdxfLayerIndexObject = "ArrayXdxfLayerIndexObject";
        private const string ArrayYdxfLayerIndexObject = "ArrayYdxfLayerIndexObject";
        private const string ArrayZdxfLayerIndexObject = "ArrayZdxfLayerIndexObject";
        private const string dxfLayerIndexObject = "dxfLayerIndexObject";

        private const string objectsDXF = "objectsDXF";
        private const string dxfLayerIndex = "dxfLayerIndex";
        private const string indexLayerText = "indexLayerText";

        private const string dxfLayersVisible = "dxfLayersVisible";

        // Background information that is dependent on current documentation

        private const string sBackGroundDXFLayerIndexStartStop = "sBackGroundDXFLayerIndexStartStop";
        /// <summary>
        /// The With variants mirror the plain StartStop and SinglePoints names one for one, giving
        /// a second, separate set of names beside the first.
        /// </summary>
        private const string sBackGroundDXFLayerIndexSinglePoints = "sBackGroundDXFLayerIndexSinglePoints";
        private const string sBackGroundWithDXFLayerIndexSinglePoints = "sBackGroundWithDXFLayerIndexSinglePoints";
        private const string sBackGroundWithDXFLayerIndexStartStop = "sBackGroundWithDXFLayerIndexStartStop";
        private const string sBackGroundWithDXFLayerIndex = "sBackGroundWithDXFLayerIndex";
        private const string sDrawOutlinesRectangleFileName = "sDrawOutlinesRectangleFileName";
        private const string sBackGroundSingleCoordinateIndexFileName = "sBackGroundSingleCoordinateIndexFileName";
        private const string sIgnoreBeforeLineNumberFileName = "sIgnoreBeforeLineNumberFileName";

        // New calculations:
        private const string sFillLineModel = "sFillLineModel";
        private const string sShowArrowExcavator = "sShowArrowExcavator";
        private const string sUseSecondaryLayerProject = "sUseSecondaryLayerProject";
        private const string sUseSecondaryLayerProjectName = "sUseSecondaryLayerProjectName";
        private const string sShowCutlines3D = "sShowCutlines3D";
        private const string sDifferenceScale = "sDifferenceScale";

        private const string sCurrentDocumentationMoved = "sCurrentDocumentationMoved";
        private const string sAllDocumentationNamesMoved = "sAllDocumentationNamesMoved";
        private const string sTypeOfDocumentationFileName = "sTypeOfDocumentationFileName";
        private const string sLineNumberFileName = "sLineNumberFileName";
        private const string sLastCodeFileName = "sLastCodeFileName";
        private const string sLastCategoryFileName = "sLastCategoryFileName";
        /// <summary>
        /// sUseCodeList precedes seven codeList-prefixed names and lastUpdatedCodeList; these eight
        /// drop the leading s that most neighbours carry, though their text still equals their
        /// identifiers.
        /// </summary>
        private const string sUseCodeList = "sUseCodeList";
        private const string codeListName = "codeListName";
        private const string codeListID = "codeListID";
        private const string codeListCategories = "codeListCategories";
        private const string codeListComments = "codeListComments";
        private const string codeListTypeOfDocumentation = "codeListTypeOfDocumentation";
        private const string codeListCodes = "codeListCodes";
        private const string codeListDescriptions = "codeListDescriptions";
        private const string lastUpdatedCodeList = "lastUpdatedCodeList";

        private const string sBackGroundProfileNumbersFileName = "sBackGroundProfileNumbersFileName";
        private const string sBackGroundContainsProfileNumbersFileName = "sBackGroundContainsProfileNumbersFileName";
        private const string sBackGroundContainsLinesFileName = "sBackGroundContainsLinesFileName";
        private const string sTimeCorrespondingToFileFileName = "sTimeCorrespondingToFileFileName";

        private const string sProjectIDFileName = "sProjectIDFileName";

        private const string sPointsToReadPointsAndLineIFirstPoint = "sPointsToReadPointsAndLineIFirstPoint";
        private const string sPointsToReadPointsAndLineISecondPoint = "sPointsToReadPointsAndLineISecondPoint";
        private const string sPointsToReadPointsAndLineJFirstPoint = "sPointsToReadPointsAndLineJFirstPoint";
        private const string sPointsToReadPointsAndLineJSecondPoint = "sPointsToReadPointsAndLineJSecondPoint";
        private const string sPointsToReadPointsAndLine = "sPointsToReadPointsAndLine";
        private const string sUseCreatedLinePointsAndLine = "sUseCreatedLinePointsAndLine";
        private const string sCurrentLinePointsAndLine = "sCurrentLinePointsAndLine";
        private const string sBackGroundMapMovedFileName = "sBackGroundMapMovedFileName";
        private const string sBackGroundMapNameOfPoints = "sBackGroundMapNameOfPoints";
        private const string sBackGroundDXFLayerIndex = "sBackGroundDXFLayerIndex";
        private const string sBackGroundMapR = "sBackGroundMapR";
        private const string sBackGroundMapB = "sBackGroundMapB";
        private const string sBackGroundMapG = "sBackGroundMapG";
        private const string sToAddEachEnd = "sToAddEachEnd";

        /// <summary>
        /// The sPointArrayPointd names form one family per point attribute, such as bearing,
        /// distance, elevation, slope and radius, with clothoid names mixed in among them.
        /// </summary>
        private const string sPointArrayLineType = "sPointArrayLineType";
        private const string sStringHasClothoidLineFileName = "sStringHasClothoidLineFileName";
        private const string sPointArrayPointdBearing = "sPointArrayPointdBearing";
        private const string sPointArrayPointdDistance = "sPointArrayPointdDistance";
        private const string sPointArrayPointdElevation = "sPointArrayPointdElevation";
        private const string sPointArrayPointdSlope = "sPointArrayPointdSlope";
        private const string sPointArrayPointdVerProfileNumber = "sPointArrayPointdVerProfileNumber";
        private const string sPointArrayPointdVerRadius = "sPointArrayPointdVerRadius";
        private const string sClothoidLineArrayFileName = "sClothoidLineArrayFileName";
        private const string sPointArrayPointdClothoidParam = "sPointArrayPointdClothoidParam";
        private const string sPointArrayPointdEndRadius = "sPointArrayPointdEndRadius";
        private const string sPointArrayPointdLength = "sPointArrayPointdLength";
        private const string sPointArrayPointdProfileNumber = "sPointArrayPointdProfileNumber";
        private const string sPointArrayPointdRadius = "sPointArrayPointdRadius";
        private const string sFillRectanglesFileName = "sFillRectanglesFileName";

        private const string sFlakeLockedStringLine = "sFlakeLockedStringLine";
        private const string sCurrentLineToReadAgainstStringLine = "sCurrentLineToReadAgainstStringLine";
        private const string sHeightToBottom = "sHeightToBottom";

        private const string sAllBackGroundMapNames = "sAllBackGroundMapNames";
        private const string sAllBackGroundMapDocumentationNames = "sAllBackGroundMapDocumentationNames";
        private const string sAllStringLineNames = "sAllStringLineNames";
        private const string sStartLineBackGround = "sStartLineBackGround";
        private const string sStopLineBackGround = "sStopLineBackGround";
        private const string sStringLineLayerArrayNames = "sStringLineLayerArrayNames";
        
        /// <summary>
        /// sISurfaceFaces and siSurfaceFacesNeighbours differ only in the case of the letter after
        /// the s, so the two are easy to confuse when typed.
        /// </summary>
        private const string sISurfaceFaces = "sISurfaceFaces";
        private const string siSurfaceFacesNeighbours = "siSurfaceFacesNeighbours";

        private const string sNumberInSurfaceFaces = "sNumberInSurfaceFaces";
        /// <summary>
        /// Public, unlike the names around it, and its text is not its identifier, so other classes
        /// must compare against this constant rather than retyping the text.
        /// </summary>
        public const string sDoNotMeasureAgainstAnythingString = "Hei_do_not_112_d";

        private const float fErrorEventTriggered = -10000.0f;

        private const string sCurrentLayerFileName = "sCurrentLayerFileName";

        /// <summary>
        /// These four Triangle compass-point names sit beside the untagged sEasternMostPoint,
        /// sNorthernMostPoint, sSouthernMostPoint and sWesternMostPoint declared further down; both
        /// sets exist side by side.
        /// </summary>
        private const string sTriangleEasternMostPoint = "sTriangleEasternMostPoint";
        private const string sTriangleNorthernMostPoint = "sTriangleNorthernMostPoint";
        private const string sTriangleSouthernMostPoint = "sTriangleSouthernMostPoint";
        private const string sTriangleWesternMostPoint = "sTriangleWesternMostPoint";

        /// <summary>
        /// Public, and it begins and ends with a backslash, so it can sit between a drive or folder
        /// path that lacks a trailing separator and a file name: with root D: it yields
        /// D:\ZalriVia_Documentation\ followed by the file.
        /// </summary>
        public const string sDocumentationNameToCreateOnUsb = "\\ZalriVia_Documentation\\";

        private const string sStringLineLengthFileName = "sStringLineLengthFileName";
        private const string sStringLineStartFileName = "sStringLineStartFileName";
        private const string sTringlinesInLayer = "sTringlinesInLayer";
        private const string sBackGroundMapTypeFileName = "sBackGroundMapTypeFileName";
        private const string sBackGroundMapDocumentationTypeFileName = "sBackGroundMapDocumentationTypeFileName";
        private const string sBackGroundHeightInformationPresentFileName = "sBackGroundHeightInformationPresentFileName";
        private const string sBackGroundVectorArrayFileName = "sBackGroundVectorArrayFileName";
        private const string sStringLineTypeFileName = "sStringLineTypeFileName";
        private const string sStringLineVectorArrayFileName = "sStringLineVectorArrayFileName";

        /// <summary>
        /// X, Y, Z and profile number for a point array, one name per component.
        /// </summary>
        private const string sPointArrayPointX = "sPointArrayPointX";
        private const string sPointArrayPointY = "sPointArrayPointY";
        private const string sPointArrayPointZ = "sPointArrayPointZ";
        private const string sPointArrayPointProfileNumber = "sPointArrayPointProfileNumber";

        private const string sTriangleFirstPoints = "sTriangleFirstPoints";
        private const string sTriangleSecondPoints = "sTriangleSecondPoints";
        private const string sTriangleThirdPoints = "sTriangleThirdPoints";

        private const string sXValue = "sXValue";
        private const string sYValue = "sYValue";
        private const string sZValue = "sZValue";

        /// <summary>
        /// Three of these endings start with a dot and can be appended to a base name as they are;
        /// for example, a documentation named A becomes A.zalriviadoc.
        /// </summary>
        private const string sDocumentationFileEnding = ".zalriviadoc";
        private const string sBackGroundMapFileEnding = ".zalriviaback";
        private const string sBackGroundMapDocumentationFileEnding = "sBackGroundMapDocumentationFileEnding";
        private const string sStringLineFileEnding = ".zalriviastringLine";
        private const string sClothoidLineFileEnding = "sClothoidLineFileEnding";
        private const string sErrorEventTriggered = "sErrorEventTriggered";

        private const string sNoPathToReturn = "NoPathToReturnItsOver";
        private const string sNoPathExistsDocumentationNotThereYet = "NoExistToReturnItsOver";

        /// <summary>
        /// Only exposed through the UnhandeledExceptionLogFileName property; nothing here opens the
        /// file.
        /// </summary>
        private const string sUnhandeledExceptionLogFileName = "ErrorLog.dat";

        /// <summary>
        /// Ends with a backslash, so callers join it directly with a file name, e.g.
        /// topLevelFolderPath + "ZalriVia_ProjectSettings.dat"; being readonly, it is fixed once
        /// the constructor has run.
        /// </summary>
        public readonly string topLevelFolderPath;
        /// <summary>
        /// Documentation folder, created by InitializeHashtableCode when absent; it ends with a
        /// backslash like topLevelFolderPath.
        /// </summary>
        private readonly string sDocumentationFolderPath;

        /// <summary>
        /// In-memory copy of the general settings file; null until InitializeHashtableCode assigns
        /// it, and StoreSingleSetting edits it before writing the whole table out.
        /// </summary>
        private Hashtable hashtableForZalriViaSettings;
        /// <summary>
        /// In-memory copy of the current project's file; a fresh empty table when that file does
        /// not yet exist, so its first write comes from StoreSingleSetting.
        /// </summary>
        private Hashtable hashtableForCurrentProject;

        /// <summary>
        /// File name of the loaded project, relative to the project folders; StoreSingleSetting
        /// compares incoming names against it to pick hashtableForCurrentProject.
        /// </summary>
        private string currentProjectFileName;


        /// <summary>
        /// Name of the general settings file; InitializeHashtableCode checks for it in
        /// topLevelFolderPath and StoreSingleSetting matches against it to pick
        /// hashtableForZalriViaSettings.
        /// </summary>
        private const string projectSettingsFileName = "ZalriVia_ProjectSettings.dat";

        /// <summary>
        /// Keys in the general settings table; unlike the s-prefixed constants, their text is not
        /// their identifier, e.g. the key actually stored for sKEY_DPS_CurrentProject is
        /// CurrentProject.
        /// </summary>
        private const string sKEY_DPS_SensorSerialNumber = "SensorSerialNumber";
        private const string sKEY_DPS_CurrentProject = "CurrentProject";
        private const string sKEY_DPS_NameAndNumberOfAllInstalledProjects = "NameAndNumberOfAllInstalledProjects";

        /// <summary>
        /// Last value read for the CurrentProject key; it is handed to
        /// GetProjectFileNameAndIDnumber to find the project file name.
        /// </summary>
        private string sVALUE_DPS_CurrentProject;

        private const string sKEY_TotalNumberOfUnhandeledExceptions = "TotalNumber";

        private string sKEY_DocumentationName;
        private string sKEY_BackGroundMapName;
        private string sKEY_StringLineName;

        private const string sDiggingModeZalriViaGPSFileName = "sDiggingModeZalriViaGPSFileName";
        private const string sProjectHeightAdjustedFileName = "sProjectHeightAdjustedFileName";
        private const string sValueToSubtractEverythingFileNameX = "sValueToSubtractEverythingFileNameX";
        private const string sValueToSubtractEverythingFileNameY = "sValueToSubtractEverythingFileNameY";
        private const string sValueToSubtractEverythingFileNameZ = "sValueToSubtractEverythingFileNameZ";
        private const string sWayPointFileNameX = "sWayPointFileNameX";
        private const string sWayPointFileNameY = "sWayPointFileNameY";
        private const string sWayPointFileNameZ = "sWayPointFileNameZ";
        private const string sCoordinateSubtractedFromProjectCoordinatesFileName_X = "sCoordinateSubtractedFromProjectCoordinatesFileName_X";
        private const string sCoordinateSubtractedFromProjectCoordinatesFileName_Y = "sCoordinateSubtractedFromProjectCoordinatesFileName_Y";
        private const string sCoordinateSubtractedFromProjectCoordinatesFileName_Z = "sCoordinateSubtractedFromProjectCoordinatesFileName_Z";

        private string sCurrentBackGroundMapFileName = "";
        private string sCurrentDocumentationFileName = "";

        private const string sDocumentationFolderName = "sDocumentationFolderName";
        private const string sBackGroundMapFolderName = "sBackGroundMapFolderName";
        private const string sBackGroundMapDocumentationFolderName = "sBackGroundMapDocumentationFolderName";
        private const string sStringLineFolderName = "sStringLineFolderName";

        private const string sSurfaces = "sSurfaces";

        private string sZalriViaFileEnding = ".zalrivia";
        private string sZalriViaXMLMapInfoFileEnding = ".xmlMapInfo";

        private const string sSurfacesNamesFileName = "sSurfacesNamesFileName";

        private const string sDocumentationCodeFileName = "sDocumentationCodeFileName";
        private const string sDocumentationCalculationCodeFileName = "sDocumentationCalculationCodeFileName";
        private const string sDocumentationRemarkFileName = "sDocumentationRemarkFileName";

        /// <summary>
        /// Starts as an empty array rather than null, so its Length reads 0 before anything else is
        /// assigned.
        /// </summary>
        private string[] AllstringLines = new string[0];

        private const string stypeOfVectorSetupZalriViaProjects = "stypeOfVectorSetupZalriViaProjects";

        private const string sAllDocumentationNames = "sAllDocumentationNames";
        private const string sTriangleBrushToDrawR = "sTriangleBrushToDrawR";
        private const string sTriangleBrushToDrawG = "sTriangleBrushToDrawG";
        private const string sTriangleBrushToDrawB = "sTriangleBrushToDrawB";
        private const string sAngleFromLightDirection = "sAngleFromLightDirection";
        private const string sShortestDistanceFromCamera = "sShortestDistanceFromCamera";
        private const string sEasternMostPoint = "sEasternMostPoint";

        private const string dxfLayers = "dxfLayers";
        private const string sStringLineCenterLineFileName = "sStringLineCenterLineFileName";
        private const string sStringLineHeightInfoFileName = "sStringLineHeightInfoFileName";

        private const string sNorthernMostPoint = "sNorthernMostPoint";
        private const string sSouthernMostPoint = "sSouthernMostPoint";
        private const string sWesternMostPoint = "sWesternMostPoint";
        private const string sLowestPoint = "sLowestPoint";
        private const string sHighestPoint = "sHighestPoint";

        private string sTempintFileName = "tempint";

        private const string Number_First_Point = "Number_First_Point";
        private const string Number_Second_Point = "Number_Second_Point";
        private const string Number_Third_Point = "Number_Third_Point";

        /// <summary>
        /// Several X/Y/Z trios (barycentre, normal, first and second point) followed by grade,
        /// direction, width and coordinate names; each trio differs only in its final letter.
        /// </summary>
        private const string sBarryCenterX = "sBarryCenterX";
        private const string sBarryCenterY = "sBarryCenterY";
        private const string sBarryCenterZ = "sBarryCenterZ";
        private const string sNormalX = "sNormalX";
        private const string sNormalY = "sNormalY";
        private const string sNormalZ = "sNormalZ";
        private const string sFirstPointX = "sFirstPointX";
        private const string sFirstPointY = "sFirstPointY";
        private const string sFirstPointZ = "sFirstPointZ";
        private const string sSecondPointX = "sSecondPointX";
        private const string sSecondPointY = "sSecondPointY";
        private const string sSecondPointZ = "sSecondPointZ";
        private const string sGrade = "sGrade";
        private const string sGradeSideways = "sGradeSideways";
        private const string sDirection = "sDirection";
        private const string sBottomWidth = "sBottomWidth";
        private const string sWallGrade = "sWallGrade";
        private const string sCoordinates = "sCoordinates";

        /// <summary>
        /// Metadata names: application, author, creation date and time, manufacturer details,
        /// measuring units for angle, direction and length, project name and description, and an
        /// XML version.
        /// </summary>
        private const string sApplicationName = "sApplicationName";
        private const string sAuthor = "sAuthor";
        private const string sDateCreated = "sDateCreated";
        private const string sManufacturer = "sManufacturer";
        private const string sManufacturerURL = "sManufacturerURL";
        private const string sManufacturerVersion = "sManufacturerVersion";
        private const string sMeasuringUnit_Angle = "sMeasuringUnit_Angle";
        private const string sMeasuringUnit_Direction = "sMeasuringUnit_Direction";
        private const string sMeasuringUnit_Length = "sMeasuringUnit_Length";
        private const string sProjectDescription = "sProjectDescription";
        private const string sProjectName = "sProjectName";
        private const string sTimeCreated = "sTimeCreated";
        private const string sXMLVersion = "sXMLVersion";

        /// <summary>
        /// Eleven text-placement names sharing the textInPlans prefix: a length, an R/G/B colour,
        /// font family and height, an X/Y/Z position, a rotation and the text itself.
        /// </summary>
        private const string textInPlansClassLength = "textInPlansClassLength";
        private const string textInPlansColorR = "textInPlansColorR";
        private const string textInPlansColorG = "textInPlansColorG";
        private const string textInPlansColorB = "textInPlansColorB";
        private const string textInPlansFontFamilyAsText = "textInPlansFontFamilyAsText";
        private const string textInPlansFontHeight = "textInPlansFontHeight";
        private const string textInPlansPostitionX = "textInPlansPostitionX";
        private const string textInPlansPostitionY = "textInPlansPostitionY";
        private const string textInPlansPostitionZ = "textInPlansPostitionZ";
        private const string textInPlansRotation = "textInPlansRotation";
        private const string textInPlansText = "textInPlansText";
        #endregion

        private const bool bErrorEventTriggered = false;


        private const string sLineThicknessFileName = "sLineThicknessFileName";
        private const string sLineThicknessBackGroundMapFileName = "sLineThicknessBackGroundMapFileName";

        private const string sSourceOfProjectFileName = "sSourceOfProjectFileName";
        private const string sSiteIDFileName = "sSiteIDFileName";
        /// <summary>
        /// Full path (topLevelFolderPath plus file name) of the file whose table is cached in
        /// hashtableInRam; StoreSingleSetting compares against it to decide whether to reuse the
        /// cache or load a new one.
        /// </summary>
        private string sLastHashFileToMemory = "";
        /// <summary>
        /// One-file cache used by StoreSingleSetting for files other than the settings and project
        /// files; switching to another file replaces it, so only one such table is held at a time.
        /// </summary>
        private Hashtable hashtableInRam = new Hashtable();

        public object sStringThatHasNoUse = "";

		/// <summary>
		/// Sets both folder paths before calling InitializeHashtableCode, which relies on them;
		/// readonly fields can only be assigned in a constructor, so the paths cannot be built
		/// later.
		/// </summary>
		public ZalriViaProjectSettingsIO()
		{
			// The below test is used to restrict the application to running on Windows NT operating systems.
			// This is the only supported OS type, and the application may misbehave on other OSes.
			PlatformID platformId = Environment.OSVersion.Platform;
			// Any other platform, such as Unix, ends construction with
			// InvalidEnumArgumentException before a folder is created or a file is read.
			if (platformId != PlatformID.Win32NT)
			{
				throw new InvalidEnumArgumentException("Unexpected operating system detected.");
			}

            // Paths are joined with backslashes and end with one: with ZalriViaFolder set to
            // D:\Root, topLevelFolderPath becomes D:\Root\ZalriVia\Projects\.
            topLevelFolderPath = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\Projects\\";
            sDocumentationFolderPath = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\ZalriVia\\Documentation\\";

            // A failed load does not throw here; the outcome is left in operationSuccessful, so an
            // object can be constructed without a project table.
            InitializeHashtableCode(ref operationSuccessful);

        }

        /// <summary>
        /// Reruns the full load, replacing both tables from disk; hashtableInRam and
        /// sLastHashFileToMemory are not reset, so the one-file cache survives a reload.
        /// </summary>
        public void ReLoad()
        {
            InitializeHashtableCode(ref operationSuccessful);
        }

        /// <summary>
        /// Loads the two tables in order: first the general settings file, creating it with an
        /// empty CurrentProject entry when absent, then the project file that entry leads to
        /// through GetProjectFileNameAndIDnumber. A missing project file gives an empty table
        /// instead of a failure. Every failure, including any exception, ends with
        /// operationSuccessful false and no rethrow, and currentProjectFileName changes only when
        /// both steps succeed.
        /// </summary>
        private void InitializeHashtableCode(ref bool operationSuccessful)
        {
            // Optimistic start; each failing branch below sets it back to false, and the store and
            // load calls pass it on by ref.
            operationSuccessful = true;

            try
            {
                string sFileName = "";

                // Both folders are created before any file check, so the default settings file and
                // later writes have a place to go; CreateDirectory also builds any missing parent
                // folders.
                if (!Directory.Exists(topLevelFolderPath))
                {
                    Directory.CreateDirectory(topLevelFolderPath);
                }

                if (!Directory.Exists(sDocumentationFolderPath))
                {
                    Directory.CreateDirectory(sDocumentationFolderPath);
                }

                // First run: with no settings file in the Projects folder, a default table is
                // built and saved instead of read.
                if (!File.Exists(topLevelFolderPath + projectSettingsFileName))
                {
                    if (bDEBUG_InitHash)
                    {
                        Console.WriteLine("\nInitializeHashtableCode(): 'ZalriVia_ProjectSettings.dat' does not exist. Creating hashtable with default settings.");
                    }

                    hashtableForZalriViaSettings = new Hashtable();
                    hashtableForZalriViaSettings.Add(sKEY_DPS_CurrentProject, "");   // Just create a dummy setting here
                    // Persisting the default means the next start finds the file and reads it;
                    // whether that write worked is carried in operationSuccessful into the checks
                    // below.
                    StoreHashtable(hashtableForZalriViaSettings, projectSettingsFileName, ref operationSuccessful);

                    if (bDEBUG_InitHash)
                    {
                        if (operationSuccessful)
                        {
                            Console.WriteLine("\nInitializeHashtableCode(): Storing 'hashtableForZalriViaSettings' with default settings successful.");
                        }
                        else
                        {
                            Console.WriteLine("\nInitializeHashtableCode(): Storing 'hashtableForZalriViaSettings' with default settings failed.");
                        }
                    }
                }
                else
                {
                    // Retrieves all settings from established settingsfile.
                    sVALUE_DPS_CurrentProject = ReadCurrentProject();
                    // Whatever ReadCurrentProject returned is overwritten just below when the
                    // loaded table contains the CurrentProject key, so the table's entry wins.
                    GetHashtable(projectSettingsFileName, ref hashtableForZalriViaSettings, ref operationSuccessful);
                }


                // Reached after both branches: after a first run it reflects the default store,
                // otherwise the load.
                if (operationSuccessful)
                {
                    // Without a CurrentProject key there is no project to open, and the method
                    // reports failure.
                    if (hashtableForZalriViaSettings.Contains(sKEY_DPS_CurrentProject))
                    {
                        sVALUE_DPS_CurrentProject = ZalriVia_ConvertClass.ToString(hashtableForZalriViaSettings[sKEY_DPS_CurrentProject]);
                        if (bDEBUG_InitHash)
                        {
                            Console.WriteLine("\nInitializeHashtableCode(): sVALUE_DPS_CurrentProject = " + sVALUE_DPS_CurrentProject);
                        }
                        // Turns the project entry into the project's file name; a false result is
                        // treated as no project installed and leaves the project table untouched.
                        operationSuccessful = GetProjectFileNameAndIDnumber(sVALUE_DPS_CurrentProject, ref sFileName);

                        if (operationSuccessful)
                        {
                            // Checked in the Projects folder, the same place StoreSingleSetting
                            // copies finished files into.
                            if (!File.Exists(topLevelFolderPath + sFileName))
                            {
                                if (bDEBUG_InitHash)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): 'ProjectX.dat' does not exist. Creating 'hashtableForCurrentProject' with default settings. 'sFileName' =" + sFileName);
                                }
                                // An empty table stands in for a project file not yet written; the
                                // first StoreSingleSetting call for this project creates the file.
                                hashtableForCurrentProject = new Hashtable();
                            }
                            else
                            {
                                if (bDEBUG_InitHash)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): Retrieving 'hashtableForCurrentProject' from fileMetaData =" + topLevelFolderPath + sFileName);
                                }
                                GetHashtable(sFileName, ref hashtableForCurrentProject, ref operationSuccessful);    // Name found! Retrieve Hash
                            }

                            if (operationSuccessful)
                            {
                                // Assigned only after the project table is ready, so a failed
                                // reload leaves the previous name in place.
                                currentProjectFileName = sFileName;


                                if (bDEBUG_InitHash)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): 'saVALUE_DPS_NameOfAllInstalledSensors' updated .-.");
                                }
                            }
                            else
                            {
                                operationSuccessful = false;
                            }
                        }
                        else
                        { // !operationSuccessful
                            if (bDEBUG_InitHash)
                            {
                                Console.WriteLine("\nInitializeHashtableCode(): ¤ ¤ 'sVALUE_DPS_CurrentProject' does not exist in 'saVALUE_DPS_NameAndNumberOfAllInstalledProjects' => No Projects installed");
                            }
                            if (bDEBUG_InitHash)
                            {
                                Console.WriteLine("\nInitializeHashtableCode(): ¤ ¤ Trying to update 'saVALUE_DPS_NameOfAllInstalledSensors' anyway... ");
                            }

                            operationSuccessful = false;

                        }
                    }
                    else
                    {
                        if (bDEBUG_InitHash)
                        {
                            Console.WriteLine("\nInitializeHashtableCode(): The Key does not exist this is an Excepiton");
                       }
                        operationSuccessful = false;
                    }
                }
                else
                {
                    if (bDEBUG_InitHash)
                    {
                        Console.WriteLine("\nInitializeHashtableCode(): Exception retrieving 'hashtableForZalriViaSettings'");
                    }
                    operationSuccessful = false;
                }
            }
            catch (Exception exception)
            {
                // The exception text is built and discarded; only the false flag tells the caller
                // something went wrong.
                exception.ToString();

                operationSuccessful = false;
            }
        }


        #region Properties
        public string UnhandeledExceptionLogFileName
        {
            get { return sUnhandeledExceptionLogFileName; }
        }

        public string ZalriViaSettingsFileName
        {
            get { return projectSettingsFileName; }
        }
        #endregion

        #region Auxillary methods
        /// <summary>
        /// Sets one key to a value in the table that belongs to FileNameIncoming, then rewrites the
        /// whole table. The settings file and the current project file use their in-memory tables;
        /// any other file goes through the hashtableInRam cache, loaded from the Projects folder on
        /// first use. Each write goes to HashTableHandler.ZalriViaFolderPath and is then copied
        /// over the Projects-folder file, and bOperationSuccessful ends true only when that copy
        /// happens.
        /// </summary>
        private void StoreSingleSetting(object Key, object Value, string FileNameIncoming, ref bool bOperationSuccessful)
		{
            // The lock keeps two callers from editing a table and rewriting its file at the same
            // time, as long as every writer takes readWriteLock.
            lock (readWriteLock)
            {
                try
                {
                    bOperationSuccessful = true;

                    // A null key writes nothing and reports false; Hashtable would reject a null
                    // key anyway.
                    if (Key == null)
                    {
                        bOperationSuccessful = false;
                        // Do nothing
                    }
                    else
                    {
                        #region Database_setup_of_files

                        // Routing uses ordinal, case-sensitive string equality, so a name that
                        // differs only in letter case from the settings or project file falls
                        // through to the cache branch instead.
                        if (FileNameIncoming == projectSettingsFileName)
                        {
                            if (bDEBUG_SSS)
                            {
                                Console.WriteLine("\nStoreSingleSetting(): fileName == sZalriViaSettingsFileName");
                            }

                            // Updating through the indexer when the key is present and Add
                            // otherwise keeps a repeated key from throwing, since Hashtable.Add
                            // rejects duplicates.
                            if (hashtableForZalriViaSettings.Contains(Key))
                            { // Change value
                                hashtableForZalriViaSettings[Key] = Value;
                            }
                            else
                            { // Create new entry
                                hashtableForZalriViaSettings.Add(Key, Value);
                            }

                            // Open and write file
                            using (FileStream fileStream = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                // FileMode.Create truncates any existing file, so the whole table
                                // replaces the previous contents; the target is
                                // HashTableHandler.ZalriViaFolderPath, not topLevelFolderPath.
                                BinaryFormatter binaryFormatter = new BinaryFormatter();

                                try
                                {
                                    binaryFormatter.Serialize(fileStream, hashtableForZalriViaSettings);
                                    // Flush(true) pushes the data through to disk before the copy
                                    // step below reads the file.
                                    fileStream.Flush(true);
                                }
                                catch (SerializationException serializationException)
                                {
                                    if (bDEBUG_SSS)
                                    {
                                        Console.WriteLine("\nStoreSingleSetting(): SerializationException");
                                        Console.WriteLine(serializationException.ToString());
                                    }
                                    serializationException.ToString();

                                    bOperationSuccessful = false;

                                    // Returning skips the copy, so the Projects-folder file keeps
                                    // its old contents while the in-memory table already holds the
                                    // new value.
                                    return;
                                }
                            }
                        }
                        else if (FileNameIncoming == currentProjectFileName)
                        {
                            // Same update-then-rewrite steps, applied to
                            // hashtableForCurrentProject; this is the path that first creates the
                            // file for a project opened with an empty table.
                            if (bDEBUG_SSS)
                            {
                                Console.WriteLine("\nStoreSingleSetting(): fileName == currentProjectFileName");
                            }

                            if (hashtableForCurrentProject.Contains(Key))
                            { // Change value
                                if (bDEBUG_SSS)
                                {
                                    Console.WriteLine("\nStoreSingleSetting(): hashtableForCurrentProject already contains key, so overwriting value.");
                                }
                                    hashtableForCurrentProject[Key] = Value;
                            }
                            else
                            { // Create new entry
                                if (bDEBUG_SSS)
                                {
                                    Console.WriteLine("\nStoreSingleSetting(): hashtableForCurrentProject does not contain key, so adding key/value.");
                                }
                                hashtableForCurrentProject.Add(Key, Value);
                            }

                            // Open and write file
                            using (FileStream fileStream = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                BinaryFormatter binaryFormatter = new BinaryFormatter();

                                try
                                {
                                    binaryFormatter.Serialize(fileStream, hashtableForCurrentProject);
                                    fileStream.Flush(true);
                                }
                                catch (SerializationException serializationException)
                                {
                                    serializationException.ToString();

                                    bOperationSuccessful = false;

                                    return;
                                }
                            }
                        }
                        else
                        {
                            // Any other file name: the table comes from the one-file cache, which
                            // is reloaded only when the name differs from the cached path.
                            if (bDEBUG_SSS)
                            {
                                Console.WriteLine("\nStoreSingleSetting(): Hashtable is not stored in RAM");
                            }

                            // Hashtable is not stored in ram, store it
                            if (sLastHashFileToMemory == topLevelFolderPath + FileNameIncoming)
                            {
                                // Cache hit: the cached table is changed without rereading the
                                // file, so edits made to that file by other code since the cache
                                // was filled are not picked up.
                                if (hashtableInRam.Contains(Key))
                                {
                                    hashtableInRam[Key] = Value;
                                }
                                else
                                {
                                    hashtableInRam.Add(Key, Value);
                                }
                            }
                            else
                            {
                                // Cache switch: the previous cached table is dropped without
                                // another write, since each successful earlier call already wrote
                                // it out before returning.
                                sLastHashFileToMemory = topLevelFolderPath + FileNameIncoming;
                                hashtableInRam = new Hashtable();

                                // The existing contents are read from the Projects folder, the
                                // copy target, while the write below goes to the HashTableHandler
                                // folder; the final copy keeps the two the same after each
                                // successful store.
                                if (File.Exists(topLevelFolderPath + FileNameIncoming))
                                {
                                    using (FileStream fileStream = new FileStream(topLevelFolderPath + FileNameIncoming, FileMode.Open))
                                    {
                                        BinaryFormatter binaryFormatter = new BinaryFormatter();
                                        // The custom binder is set only on this read; the writes
                                        // set none.
                                        binaryFormatter.Binder = new AllowAllAssemblyVersionsDeserializationBinder();

                                        try
                                        {
                                            // If the file's root object is not a Hashtable, the
                                            // cast throws InvalidCastException, which this catch
                                            // does not take, so the outer catch reports false.
                                            hashtableInRam = ((Hashtable)binaryFormatter.Deserialize(fileStream));

                                            if (hashtableInRam.Contains(Key))
                                            {
                                                hashtableInRam[Key] = Value;
                                            }
                                            else
                                            {
                                                hashtableInRam.Add(Key, Value);
                                            }
                                        }
                                        catch (SerializationException serializationException)
                                        {
                                            serializationException.ToString();

                                            bOperationSuccessful = false;

                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // A file not yet present starts as a table with just this one
                                    // entry.
                                    hashtableInRam.Add(Key, Value);
                                }
                            }

                            // Store Hash Here and write the file

                            using (FileStream fileStream = new FileStream(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, FileMode.Create))
                            {
                                // The whole cached table is written, not just the changed key.
                                BinaryFormatter binaryFormatter = new BinaryFormatter();

                                try
                                {
                                    binaryFormatter.Serialize(fileStream, hashtableInRam);
                                    fileStream.Flush(true);
                                }
                                catch (SerializationException serializationException)
                                {
                                    serializationException.ToString();

                                    bOperationSuccessful = false;

                                    return;
                                }
                            }
                        }

                        // Common last step for all three branches: the freshly written file is
                        // copied over the Projects-folder copy, overwrite enabled. Storing into
                        // ZalriVia_ProjectSettings.dat, for instance, writes
                        // HashTableHandler.ZalriViaFolderPath plus that name, then copies it to
                        // topLevelFolderPath plus that name.
                        if (File.Exists(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming))
                        {
                            File.Copy(TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath + FileNameIncoming, topLevelFolderPath + FileNameIncoming, true);
                            bOperationSuccessful = true;
                        }
                        else
                        {
                            // No written file to copy means failure, even if the table in memory
                            // was already changed.
                            bOperationSuccessful = false;
                        }
                        #endregion
                    }

                    return;
                }
                catch (Exception exception)
                {
                    if (bDEBUG)
                    {
                        Console.WriteLine("\nStoreSingleSetting(): Exception");
                        Console.WriteLine(exception.ToString());
                    }

                    exception.ToString();
                    // IO errors such as a locked file, an unreachable folder or a failed copy
                    // arrive here as false, and leaving the catch releases the lock.
                    bOperationSuccessful = false;

                    return;
                }
            }
		}

        #endregion
    }
}
