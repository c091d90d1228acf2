/*
 * Computes the bucket's height against a design model made of string lines and draws the ground,
 * the cross-section and the cut lines for the 3D and map views. GetHeightFromBucketCoordinate runs
 * first on each position update. It places the bucket on the center line, crosses its
 * perpendicular profile with every string line, and picks the nearest pair of lines. From that
 * pair it derives the height, the surface name and the flake distances, and leaves them in shared
 * fields. The cut-line methods then sample heights along the boom and across the bucket edge,
 * reusing and overwriting that state. DrawIn3D copies a background bitmap, built by ReDrawGround,
 * and draws these results over it.
 */
using System;

using Microsoft.DirectX;

using ZalriVia.Business.Kinematics;

using Globals = TorlaLin.Structs;




using TorlaLin.HelpClasses;

using TorlaLin.Enums;

using TorlaLin.Forms.MainMenu;

using TorlaLin.Mathematics;


namespace ZalriVia.DrawingClasses
{

    /// <summary>
    /// Implements the GPS_ClassesInterface members for string-line projects. The per-line result
    /// arrays are sized from stringLinesToCalculateFrom. Every line index used below, including
    /// indices found by name in the current layer, must therefore address the same line in both
    /// lists.
    /// </summary>
    public class GetStringLineInfoClass : GPS_ClassesInterface
    {

        /// <summary>
        /// Label data for one of the two string lines nearest the bucket, drawn in the side or
        /// bucket view. pPoint is the pixel offset from the bucket, bCurrentLine marks a line named
        /// as the line to measure against, and bInsideScreen copies whether the cut line hit that
        /// line on the last calculation.
        /// </summary>
        public struct ToDrawLinesSideAndBucket
        {
            public bool bCurrentLine;
            public System.Drawing.Point pPoint;
            public string sName;
            public bool bInsideScreen;
        };

        /// <summary>
        /// Sampling range of the forward cut line, in metres along the boom direction, refreshed by
        /// GetHeightFromBucketCoordinate. fBackWardsLength is negated inside
        /// GetPointArrayToDrawLevel. The cutlinesCalculatedForward latch limits that to once per
        /// position update.
        /// </summary>
        private float fBackWardsLength = 0;
        private float fForWardsLength = 0;
        /// <summary>
        /// FilterAwayUnwantedCutLines drops any cut-line hit farther than this many metres
        /// horizontally from the bucket in its first pass. A second, fixed 15 m limit applies there
        /// to lines outside the nearest pair.
        /// </summary>
        private float fDistanceWhereCutLineNoLongerInteresting = 20; //then filter it away
        MainMenuForm mainMenuForm;


        private TriangleExcavatorClass drawExcavatorIn3D;

        public CameraVariablesClass camClass;

        /// <summary>
        /// Horizontal unit vector from the boom-parallel point to the bucket, set in
        /// GetHeightFromBucketCoordinate; AddPointWithCheck steps sample points along it.
        /// GetPointArrayToDrawBucketLevel overwrites it with the bucket-edge direction. Within one
        /// update the forward cut line must therefore be calculated before the sideways one, which
        /// is the order DrawIn3D uses.
        /// </summary>
        Vector3 vBoomToBucket = new Vector3(0, 0, 0);

        

        /// <summary>
        /// Off-screen bitmap at screen resolution. ReDrawGround and ReDrawGroundMapView paint the
        /// static background into it through graphics, and DrawIn3D copies it to the screen before
        /// drawing moving items on top.
        /// </summary>
        System.Drawing.Bitmap ScreenBitmap;

        System.Drawing.Graphics graphics;

        public DrawStringLines drawStringLines;

        /// <summary>
        /// Indices of lines whose original name matches the locked-flake setting. When any exist,
        /// bLockFlakes makes height and cut-line calculations measure only from these lines toward
        /// the center line.
        /// </summary>
        public int[] iFlakesToLock;
        bool bLockFlakes = false;

        /// <summary>
        /// Indices of every line that carries the configured measure-against name. There are
        /// several entries when one named line is split into several string lines.
        /// </summary>
        public int[] iLinesToMeasureAgainst = null;

        public bool bCutLineAndHeightSuccesfullyCalculated = false;

        /// <summary>
        /// Last pixel polylines returned for the forward and sideways cut-line views. They start as
        /// a two-point horizontal line across the screen width and are replaced on each
        /// calculation. While the latch flags are set, repeat calls return these cached arrays.
        /// </summary>
        System.Drawing.Point[] pointArrayToReturnForward;
        System.Drawing.Point[] pointArrayToReturnSideways;

        /// <summary>
        /// Gain values that UsefulArrayMethods.SetPointArrayToReturn hands back for the forward
        /// view and the bucket view.
        /// </summary>
        public float fGradeTotalGain = 0;
        public float fGradeTotalGainBucketView = 0;

        public string sSurfaceName = "";

        /// <summary>
        /// Display results of the last GetHeightFromBucketCoordinate: the bucket's profile number
        /// along the center line, and the horizontal distances to the inner and outer line of the
        /// surface pair.
        /// </summary>
        public float fProfileNumber;
        public float fDistInnerFlake;
        public float fDistOuterFlake;

        /// <summary>
        /// Horizontal distance to the nearest measure-against line. It holds fCompareValueWrong
        /// when none of those lines crossed the profile.
        /// </summary>
        public float fDistanceFromLineToMeasureAgainst;

        /// <summary>
        /// Calculation status. It is reset to Unknown at the start of each
        /// GetHeightFromBucketCoordinate. It becomes P5_BT_OutsideMap when the center line is too
        /// short, the clothoid lookup fails, or no surface pair is found. The cut-line methods move
        /// the ends of their sampling range when it is OutsideMap.
        /// </summary>
        public GPS_Classes.ProjectCalculationResultEnum LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.Unknown;

        UsefulStringLineCalculation useFulStringLineCalc;

        Vector3 vBucketCoordinate = new Vector3(0, 0, 0);

        Vector3[] vProfileArray = new Vector3[0];

        Vector3 vBoomParalell = new Vector3(0, 0, 0);



        /// <summary>
        /// profileCalcStructArray holds, per string line, where the perpendicular profile crosses
        /// that line; cutLineCalcStructArray holds where the forward or sideways cut line crosses
        /// it. Both are indexed like stringLinesToCalculateFrom, and bInsideProfileNumber marks the
        /// entries that hold a current hit.
        /// </summary>
        ZalriVia.StringLineCalcStruct[] profileCalcStructArray;
        ZalriVia.StringLineCalcStruct[] cutLineCalcStructArray;

        /// <summary>
        /// Per-line scratch array that FindProfileArray fills for each drawing profile in
        /// GetCenterLineArrays.
        /// </summary>
        ZalriVia.StringLineCalcStruct[] profileForDrawingCalcStructArray;

        /// <summary>
        /// Center-line state of the bucket itself: the profile number, the two center-line points
        /// around it, its coordinate and, for clothoid lines, the normal. Each cut-line calculation
        /// copies it into profDist as its starting state.
        /// </summary>
        ZalriVia.ProfileNumberDistanceAndCoordinate CenterLineProfileNumberDistanceAndCoordinate;

        /// <summary>
        /// iCenterLine is the center line chosen by UsefulStringLineCalculation.SetCenterLine. The
        /// side filter expects lines with smaller indices on one side of it and larger indices on
        /// the other. iNumberShortestDist is the nearest inside line from the last
        /// FindTheShortestDistance.
        /// </summary>
        public int iCenterLine;
        public int iNumberShortestDist;

        public string sLineToMeasureAgainst;
        public string sFlakeToLock;

        float fBucketHeight;

        /// <summary>
        /// fStepsToTake is the cut-line sampling step in metres, and also the tolerance for merging
        /// in a cut-line hit. fDistanceStop limits the full profile search to segments whose start
        /// point lies within this 3D distance of the profile point; the constructor sets it.
        /// </summary>
        float fStepsToTake = 1;
        float fDistanceStop = 50;

        /// <summary>
        /// Working center-line state for the current sample point, which AddPointWithCheck updates
        /// in place.
        /// </summary>
        ZalriVia.ProfileNumberDistanceAndCoordinate profDist;

        /// <summary>
        /// Sorted forward cut-line samples in metres. Each pair is a distance along the cut
        /// direction and a height equal to bucket Y minus surface Y, so a positive height means the
        /// surface lies below the bucket. DrawIn3D turns the pairs back into world points.
        /// </summary>
        float[] distanceArrayForward = new float[0];
        float[] heightArrayForward = new float[0];

        /// <summary>
        /// The same pairs for the sideways cut line. After each sideways calculation these are the
        /// same array objects as fDistanceArray and fHeightArray.
        /// </summary>
        float[] distanceArraySideways = new float[0];
        float[] heightArraySideways = new float[0];

        /// <summary>
        /// Index of the locked flake chosen by SetAllValuesWhenLockedFlake. Comparing it with
        /// iCenterLine tells which direction to search for the inner line.
        /// </summary>
        int iValueToCheckAgainstCenterLine;

        /// <summary>
        /// Bucket edge offsets for the sideways cut line. The caller sets them, and
        /// GetPointArrayToDrawBucketLevel then makes them symmetric. iOriginalNearest and
        /// iOrignalSecondNearst keep the nearest pair found for the bucket itself, because
        /// AddPointWithCheck overwrites iNumberShortestDist and iSecondNumberToUse for every
        /// sample.
        /// </summary>
        float fBucketLeftSide;
        float fBucketRightSide;
        int iOriginalNearest;
        int iOrignalSecondNearst;

        /// <summary>
        /// Bucket coordinate with its axes reordered (X from Z, Y from X, Z from Y), used only by
        /// the clothoid center-line lookup.
        /// </summary>
        dVector3 dBucketCoordinateNED;


        /// <summary>
        /// Latches that make each cut line calculate once per position update.
        /// GetHeightFromBucketCoordinate clears both, and DrawIn3D calculates any cut line whose
        /// latch is still clear.
        /// </summary>
        bool cutlinesCalculatedForward = false;
        bool cutlinesCalculatedSideways = false;




        /// <summary>
        /// True when the center line of the surface in use carries clothoid parameters. Center-line
        /// lookups then use the clothoid and its stored normal instead of the polyline segments.
        /// </summary>
        bool bUseClothoidLine = false;

        /// <summary>
        /// showFillLine comes from the project settings. showProfiles is not assigned anywhere else
        /// in the class, so the profile lines are always drawn when ReDrawGround runs.
        /// </summary>
        bool showFillLine = true;
        bool showProfiles = true;

        private GPS_GetInfoClass gpsGetInfo = null;

        /// <summary>
        /// Label entries for the nearest and second-nearest line: one pair for the bucket view and
        /// one for the side view, filled by the two cut-line methods.
        /// </summary>
        public GetStringLineInfoClass.ToDrawLinesSideAndBucket[] ToDrawLineBucket = new GetStringLineInfoClass.ToDrawLinesSideAndBucket[2];
        public GetStringLineInfoClass.ToDrawLinesSideAndBucket[] ToDrawLineSide = new GetStringLineInfoClass.ToDrawLinesSideAndBucket[2];

        float fOriginComAngle = 0;

        dVector3 dVectorToCheck;
        bool bInterSectFound = false;
        /// <summary>
        /// Scratch arrays: the mirrored sideways profile used by GetHeightOtherBuTip, and the last
        /// sideways samples before they are shared with distanceArraySideways.
        /// </summary>
        float[] fDistArrOtherBuTip = new float[0];
        float[] fHeightOtherBuTip = new float[0];

        float[] fDistanceArray = new float[0];
        float[] fHeightArray = new float[0];

        /// <summary>
        /// Horizontal unit vector between the two bucket tips (left minus right), set on each
        /// update and used as the sideways sampling direction.
        /// </summary>
        Vector3 vLeftToRightBucketTip = new Vector3(0, 0, 0);

        Vector3 vLeftBucketTip = new Vector3(0, 0, 0);
        Vector3 vRightBucketTip = new Vector3(0, 0, 0);

        /// <summary>
        /// Drawing profiles from GetCenterLineArrays. Each entry is one profile's points, paired
        /// with the indices of the lines those points came from. lineNumbersDrawCenterLines is the
        /// out buffer for the profile being built. lineNumbersDrawCenterLineWhileMoving receives
        /// the indices of the live bucket profile in DrawIn3D.
        /// </summary>
        System.Collections.Generic.List<Vector3[]> profileArrays = new System.Collections.Generic.List<Vector3[]>();
        System.Collections.Generic.List<int[]> lineNumbersArrayCenterLines = new System.Collections.Generic.List<int[]>();

        int[] lineNumbersDrawCenterLines;
        int[] lineNumbersDrawCenterLineWhileMoving;

        /// <summary>
        /// iSecondNumberToUse is the neighbour that forms the surface pair with the nearest line.
        /// iBelow and iAbove are the nearest inside lines with a lower and a higher index than the
        /// nearest line. The flags say whether each was found, since the indices otherwise keep
        /// stale values.
        /// </summary>
        public int iSecondNumberToUse;
        int iBelow;
        bool bBelowFound;
        int iAbove;
        bool bAboveFound;

        /// <summary>
        /// Array copies of the drawing profiles and their line indices, used while building and
        /// drawing the ground mesh.
        /// </summary>
        int[][] profileNumbers;
        Vector3[][] profileVectorArrays;

        /// <summary>
        /// Set once the ground mesh has been built; ReDrawGround builds the mesh only while this is
        /// false. Setting it back to false makes the next redraw rebuild the mesh around the
        /// bucket's current profile number.
        /// </summary>
        public bool centerLineArraysFound = false;

        /// <summary>
        /// previouslyAddedCoordinates is the index in the flat coordinate list where the current
        /// profile's points start while triangles are built. pPointArray holds the screen points
        /// for that list.
        /// </summary>
        int previouslyAddedCoordinates;
        System.Drawing.Point[] pPointArray;
        /// <summary>
        /// Horizontal bearings, from GetHorizontalDirectionNorthIsZEastX, of the boom-to-bucket
        /// direction and the tip-to-tip direction. DrawIn3D uses them to place cut-line samples in
        /// world space.
        /// </summary>
        double forwardDirection;
        double sideWaysDirection;

        Vector3[] vCoordinatesBuckNumber = new Vector3[1000];
        /// <summary>
        /// Mesh build buffers. These ArrayLists become triangleArray and coordinatesArray.
        /// drawTriangleArray is reused for each filled polygon, and readXMLCalcClass supplies the
        /// sorting, normal and colour routines for the triangles.
        /// </summary>
        System.Collections.ArrayList trianglesForDrawingTriangles = new System.Collections.ArrayList();
        System.Collections.ArrayList coordinatesForDrawingTriangles = new System.Collections.ArrayList();
        ZalriViaTriangle[] triangleArray = new ZalriViaTriangle[0];
        Vector3[] coordinatesArray = new Vector3[0];
        System.Drawing.Point[] drawTriangleArray = new System.Drawing.Point[3];
        ReadXMLCalculationClass readXMLCalcClass = new ReadXMLCalculationClass();
        Vector3 drawGroundHelpVector = new Vector3(0, 0, 0);

        /// <summary>
        /// Reads the fill-line, measure-against and locked-flake settings for the current project
        /// and allocates the per-line arrays. drawStringLines must exist before the names are read,
        /// because its iSurfaceToUse selects the layer. SetLinesToMeasureAgainst and
        /// SetFlakesToLock rely on the names read just before them.
        /// </summary>
        public GetStringLineInfoClass(MainMenuForm mainMenuFormIncoming, DrawImageClass drawImageClassIncoming, CameraVariablesClass camClassIncoming, float fDistanceStopIncoming, GPS_GetInfoClass gpsGetInfoIncoming)
        {
            this.mainMenuForm = mainMenuFormIncoming;
            showFillLine = this.mainMenuForm.zalriViaProjectSettingsIO.ReadFillLineModel(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            gpsGetInfo = gpsGetInfoIncoming;
            fDistanceStop = fDistanceStopIncoming;
            this.camClass = camClassIncoming;
            drawExcavatorIn3D = new TriangleExcavatorClass(this.camClass, this.mainMenuForm, drawImageClassIncoming, gpsGetInfoIncoming.dProjectHeightAdjustment);
            this.drawStringLines = new DrawStringLines(this.mainMenuForm.xmlMapInfo, this.camClass, this.mainMenuForm, this);

            // Placeholder two-point lines spanning the screen width, kept until the first cut-line
            // calculation replaces them.
            this.pointArrayToReturnForward = new System.Drawing.Point[2];
            this.pointArrayToReturnForward[0] = new System.Drawing.Point(0, 0);
            this.pointArrayToReturnForward[1] = new System.Drawing.Point(this.mainMenuForm.ComputerScreenResolution.Width, 10);

            this.pointArrayToReturnSideways = new System.Drawing.Point[2];
            this.pointArrayToReturnSideways[0] = new System.Drawing.Point(0, 0);
            this.pointArrayToReturnSideways[1] = new System.Drawing.Point(this.mainMenuForm.ComputerScreenResolution.Width, 10);

            this.ScreenBitmap = new System.Drawing.Bitmap(this.mainMenuForm.ComputerScreenResolution.Width, this.mainMenuForm.ComputerScreenResolution.Height);
            this.graphics = System.Drawing.Graphics.FromImage(this.ScreenBitmap);

            // Each array has one slot per string line; the loop below creates entries only for the
            // profile array and the cut-line array.
            this.profileCalcStructArray = new ZalriVia.StringLineCalcStruct[this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom.Length];
            profileForDrawingCalcStructArray = new ZalriVia.StringLineCalcStruct[this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom.Length];

            this.cutLineCalcStructArray = new ZalriVia.StringLineCalcStruct[this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom.Length];

            this.useFulStringLineCalc = new UsefulStringLineCalculation(this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom);
            // The center-line index is fixed for the life of the instance; the clothoid check at
            // the end looks that index up in the layer's line list.
            this.iCenterLine = this.useFulStringLineCalc.SetCenterLine(this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom);

            this.sLineToMeasureAgainst = this.mainMenuForm.zalriViaProjectSettingsIO.ReadCurrentLineToReadAgainstStringLine(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse]);
            sFlakeToLock = this.mainMenuForm.zalriViaProjectSettingsIO.ReadFlakeLockedStringLine(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject, this.mainMenuForm);

            for (int i = 0; i < this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom.Length; i++)
            {
                profileCalcStructArray[i] = new ZalriVia.StringLineCalcStruct();
                cutLineCalcStructArray[i] = new ZalriVia.StringLineCalcStruct();
            }
            for (int i = 0; i < ToDrawLineBucket.Length; i++)
            {
                ToDrawLineBucket[i] = new GetStringLineInfoClass.ToDrawLinesSideAndBucket();
                ToDrawLineSide[i] = new GetStringLineInfoClass.ToDrawLinesSideAndBucket();
            }
            SetLinesToMeasureAgainst();
            SetFlakesToLock();

            // Clothoid mode is chosen once, from whether the center line in the layer has clothoid
            // parameters.
            bUseClothoidLine = this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer[iCenterLine].clothoidLine.clothoidParams != null;
        }
        /// <summary>
        /// Collects, in ascending order, the index of every line in the current layer whose
        /// original name equals sLineToMeasureAgainst. With no match the array stays empty, so
        /// GetDistanceFromCorrectLine returns the sentinel and the display shows a dash.
        /// </summary>
        private void SetLinesToMeasureAgainst()
        {
            iLinesToMeasureAgainst = new int[0];
            System.Collections.ArrayList al = new System.Collections.ArrayList(this.iLinesToMeasureAgainst);
            for (int i = 0; i < this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer.Length; i++)
            {
                if (this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer[i].sOriginalName == sLineToMeasureAgainst)
                {
                    al.Add(i);
                }
            }
            this.iLinesToMeasureAgainst = (int[])al.ToArray(typeof(int));
        }
        /// <summary>
        /// Collects the matching indices in ascending order. The locked-flake searches depend on
        /// that order, since they start past the last entry or before the first. Any match turns on
        /// bLockFlakes.
        /// </summary>
        private void SetFlakesToLock()
        {
            iFlakesToLock = new int[0];
            System.Collections.ArrayList al = new System.Collections.ArrayList(this.iFlakesToLock);
            for (int i = 0; i < this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer.Length; i++)
            {
                if (this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer[i].sOriginalName == sFlakeToLock)
                {
                    al.Add(i);
                }
            }
            this.iFlakesToLock = (int[])al.ToArray(typeof(int));
            if (this.iFlakesToLock.Length != 0)
            {
                //Dont sit calculations on flake that dont hit
                this.bLockFlakes = true;
            }
        }
        /// <summary>
        /// Stores the bucket coordinate as a float vector, leaving all other per-update state as it
        /// is.
        /// </summary>
        public override void SetBucketCoordinate(dVector3 dBucketCoordinateIncoming)
        {
            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;

            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;
        }
        public override void DrawExcavatorAsCross(HeightOfBucket heightOfBucket, System.Drawing.Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            this.drawExcavatorIn3D.DrawExcavatorAsCross(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);

        }
        public void DrawExcavatorAsCrossMapView(HeightOfBucket heightOfBucket, System.Drawing.Graphics graphics, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming)
        {
            this.drawExcavatorIn3D.DrawExcavatorAsCrossMapView(heightOfBucket, graphics, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);

        }
        public override System.Drawing.Point GetBucketCoordinateAsPoint(dVector3 dBucketCoordinateIncoming)
        {
            return this.drawExcavatorIn3D.GetBucketCoordinateAsPoint(dBucketCoordinateIncoming);
        }
        /// <summary>
        /// Builds the forward cut line. It finds where the line through the bucket and the
        /// boom-parallel point crosses the string lines, then samples heights from behind the
        /// bucket to ahead of it. It merges the hits in, sorts by distance and converts the result
        /// to pixels. The result is cached until GetHeightFromBucketCoordinate clears the latch,
        /// and the side-view labels are refreshed along the way.
        /// </summary>
        public override System.Drawing.Point[] GetPointArrayToDrawLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            if (this.cutlinesCalculatedForward)
            {
                return this.pointArrayToReturnForward;
            }
            else
            {
                // The latch is set before any early return, so an outside-map result is not
                // recalculated within the same update.
                cutlinesCalculatedForward = true;

                fOriginComAngle = fCompassAngle;
                //Is center line within Project
                if (this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber.Length < 2)
                {
                    this.sSurfaceName = this.mainMenuForm.allTextStrings.Project_OutsideProject;
                    LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
                    return new System.Drawing.Point[0];
                }


                Vector3 vTempInterSection = new Vector3(0, 0, 0);
                // Each run starts from the bucket's own center-line state; AddPointWithCheck then
                // moves profDist to each sample point.
                this.profDist = CenterLineProfileNumberDistanceAndCoordinate;

                int[] shortArray = new int[0];
                System.Collections.ArrayList shortArrayList = new System.Collections.ArrayList(shortArray);
                float[] distArray = new float[0];
                System.Collections.ArrayList distArrayList = new System.Collections.ArrayList(shortArray);

                // bIsCurrentSet takes the previous direction flag of the first hit line, and
                // decides below whether the hit arrays are reversed.
                bool bIsCurrentSet = false;
                bool bIsVectorDirectionSet = false;

                // With locked flakes, only those lines and the first line between them and the
                // center line are intersected. Every other entry is cleared, so stale hits from
                // earlier positions are not used.
                if (this.bLockFlakes)
                {

                    for (int i = 0; i < cutLineCalcStructArray.Length; i++)
                    {
                        cutLineCalcStructArray[i].bInsideProfileNumber = false;
                    }
                    for (int i = 0; i < iFlakesToLock.Length; i++)
                    {
                        if (this.CheckIfLineInterSects(ref vTempInterSection, iFlakesToLock[i], vBoomParalell))
                        {
                            cutLineCalcStructArray[iFlakesToLock[i]].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                            cutLineCalcStructArray[iFlakesToLock[i]].bInsideProfileNumber = true;
                            cutLineCalcStructArray[iFlakesToLock[i]].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[iFlakesToLock[i]].deltaValueCoordinate);
                        }
                        else
                        {
                            //Prev pos might have worked and what not
                            cutLineCalcStructArray[iFlakesToLock[i]].bInsideProfileNumber = false;
                        }
                    }
                    if (this.iValueToCheckAgainstCenterLine < this.iCenterLine)
                    {
                        for (int i = iFlakesToLock[iFlakesToLock.Length - 1] + 1; i <= iCenterLine; i++)
                        {
                            if (this.CheckIfLineInterSects(ref vTempInterSection, i, vBoomParalell))
                            {
                                cutLineCalcStructArray[i].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                                cutLineCalcStructArray[i].bInsideProfileNumber = true;
                                cutLineCalcStructArray[i].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[i].deltaValueCoordinate);
                                break;
                            }
                            else
                            {
                                //Prev pos might have worked and what not
                                cutLineCalcStructArray[i].bInsideProfileNumber = false;
                            }
                        }
                    }
                    else
                    {
                        for (int i = iFlakesToLock[0] - 1; i >= iCenterLine; i--)
                        {
                            if (this.CheckIfLineInterSects(ref vTempInterSection, i, vBoomParalell))
                            {
                                cutLineCalcStructArray[i].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                                cutLineCalcStructArray[i].bInsideProfileNumber = true;
                                cutLineCalcStructArray[i].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[i].deltaValueCoordinate);
                                break;
                            }
                            else
                            {
                                //Prev pos might have worked and what not
                                cutLineCalcStructArray[i].bInsideProfileNumber = false;
                            }
                        }
                    }
                }
                else
                {


                    // Without locked flakes every line is intersected. Each search starts from the
                    // segment that profileCalcStructArray stores for that line.
                    for (int i = 0; i < this.profileCalcStructArray.Length; i++)
                    {
                        if (this.CheckIfLineInterSects(ref vTempInterSection, i, vBoomParalell))
                        {
                            cutLineCalcStructArray[i].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                            cutLineCalcStructArray[i].bInsideProfileNumber = true;
                            cutLineCalcStructArray[i].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[i].deltaValueCoordinate);
                        }
                        else
                        {
                            //Prev pos might have worked and what not
                            cutLineCalcStructArray[i].bInsideProfileNumber = false;
                        }
                    }
                }

                // Drops hits that are too far away or on the wrong side of the bucket's nearest
                // pair. It uses iOriginalNearest and iOrignalSecondNearst from the last height
                // calculation.
                FilterAwayUnwantedCutLines(ref cutLineCalcStructArray);

                // A label counts as the current line when its index is one of the measure-against
                // lines.
                if (UsefulBoolMethods.ArrayContains(this.iLinesToMeasureAgainst, this.iOriginalNearest))
                {
                    this.ToDrawLineSide[0].bCurrentLine = true;
                }
                else
                {
                    this.ToDrawLineSide[0].bCurrentLine = false;
                }
                if (UsefulBoolMethods.ArrayContains(this.iLinesToMeasureAgainst, this.iOrignalSecondNearst))
                {
                    this.ToDrawLineSide[1].bCurrentLine = true;
                }
                else
                {
                    this.ToDrawLineSide[1].bCurrentLine = false;
                }

                // Collects the surviving hits in index order. The first hit's old direction flag
                // is read before the flags are recomputed. Each distance is then made negative
                // when the hit lies opposite the sampling direction, giving signed distances along
                // the cut line. Example: a hit 3 m behind the bucket gets -3.
                for (int i = 0; i < this.cutLineCalcStructArray.Length; i++)
                {
                    if (this.cutLineCalcStructArray[i].bInsideProfileNumber)
                    {
                        if (!bIsVectorDirectionSet)
                        {
                            bIsVectorDirectionSet = true;
                            bIsCurrentSet = this.cutLineCalcStructArray[i].bSameDirectionAsVector;
                        }
                        //Set if it is the current line
                        shortArrayList.Add(i);
                        this.cutLineCalcStructArray[i].bSameDirectionAsVector = MathLibrary.DirectionEqual(this.cutLineCalcStructArray[i].deltaValueCoordinate, this.vBoomToBucket);
                        if (!cutLineCalcStructArray[i].bSameDirectionAsVector)
                        {
                            this.cutLineCalcStructArray[i].fDistance = -this.cutLineCalcStructArray[i].fDistance;
                        }
                        distArrayList.Add(this.cutLineCalcStructArray[i].fDistance);
                    }
                }
                shortArray = (int[])shortArrayList.ToArray(typeof(int));
                distArray = (float[])distArrayList.ToArray(typeof(float));

                // Both arrays are reversed together, so each line index stays paired with its
                // distance.
                if (bIsCurrentSet)
                {
                    Array.Reverse(shortArray);
                    Array.Reverse(distArray);
                }

                Vector3 vPointArrayToDrawToo = new Vector3(0, 0, 0);

                // Label offsets in pixels: X is the negated signed distance and Y the negated
                // height difference. Example: fDistance 2.5 m, delta Y -0.3 m and 40 pixels per
                // metre give X -100 and Y 12. The values are read even when the line was not hit,
                // so bInsideScreen tells the drawer whether to use them.
                this.ToDrawLineSide[0].pPoint.X = -(int)Math.Round(this.cutLineCalcStructArray[iOriginalNearest].fDistance * fMeterEqualsPixels, 0);
                this.ToDrawLineSide[0].pPoint.Y = (int)Math.Round(-this.cutLineCalcStructArray[iOriginalNearest].deltaValueCoordinate.Y * fMeterEqualsPixels, 0);
                this.ToDrawLineSide[0].sName = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iOriginalNearest].sOriginalName;
                this.ToDrawLineSide[0].bInsideScreen = this.cutLineCalcStructArray[iOriginalNearest].bInsideProfileNumber;

                this.ToDrawLineSide[1].pPoint.X = -(int)Math.Round(this.cutLineCalcStructArray[iOrignalSecondNearst].fDistance * fMeterEqualsPixels, 0);
                this.ToDrawLineSide[1].pPoint.Y = (int)Math.Round(-this.cutLineCalcStructArray[iOrignalSecondNearst].deltaValueCoordinate.Y * fMeterEqualsPixels, 0);
                this.ToDrawLineSide[1].sName = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iOrignalSecondNearst].sOriginalName;
                this.ToDrawLineSide[1].bInsideScreen = this.cutLineCalcStructArray[iOrignalSecondNearst].bInsideProfileNumber;

                // thingInArrayList collects distances and thingOutArrayList heights; both start
                // empty.
                float[] inArray = new float[0];
                float[] outArray = new float[0];
                System.Collections.ArrayList thingInArrayList = new System.Collections.ArrayList(inArray);
                System.Collections.ArrayList thingOutArrayList = new System.Collections.ArrayList(inArray);

                //Why opposite??
                fBackWardsLength = -fBackWardsLength;
                // Sampling runs from the negated backward length to the forward length plus two
                // steps. Example: backward 3, forward 5 and step 1 sample -3, -2 and so on up to
                // 6, then finally 7.
                float fExtraLengthLeft = fBackWardsLength;
                bool bFirstTimeLeft = true;
                float fMax = 0;
                float fMin = 0;
                float newFrom = fForWardsLength;
                // Outside the map, the range is moved toward the hits. If all hits are behind the
                // bucket, the range ends at the nearest of them. If all are ahead, it starts at
                // the nearest of them. Mixed hits start it at the forward length, so only the last
                // two steps are sampled. Example: hits at -4 and -2 end the range at -2 plus two
                // steps, which is 0.
                if (LVI_Exception == GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap && distArray.Length != 0)
                {
                    MathLibrary.GetMaxMin(distArray, ref fMax, ref fMin);
                    if (fMax < 0 && fMin < 0)
                    {
                        newFrom = fMax;
                    }
                    else if (fMax > 0 && fMin > 0)
                    {
                        fExtraLengthLeft = fMin;

                    }
                    else
                    {
                        fExtraLengthLeft = newFrom;
                    }
                }

                //Add the extra fSteps
                newFrom = newFrom + 2 * fStepsToTake;

                // bQuitTime stays true while sample points land inside the project. Once a point
                // falls outside after at least one point was stored, sampling stops, and the loop
                // ends at the range end without a final sample.
                bool bQuitTime = true;
                while (fExtraLengthLeft < newFrom)
                {
                    // The first position is always sampled, whatever the result.
                    if (bFirstTimeLeft)
                    {
                        bFirstTimeLeft = false;
                        this.AddPointWithCheck(ref vTempInterSection, ref vPointArrayToDrawToo, thingInArrayList, thingOutArrayList, fExtraLengthLeft);
                    }
                    else
                    {
                        bool breakOut = false;
                        // A hit at most one step behind the current position is added instead of a
                        // sample, so each crossing appears as an exact point. Example: a hit at
                        // 1.6 with the position at 2.0 is added as 1.6 with that hit's height.
                        for (int i = 0; i < distArray.Length; i++)
                        {
                            float helpfloat = Math.Abs(distArray[i] - fExtraLengthLeft);
                            float signFloat = distArray[i] - fExtraLengthLeft;
                            if (helpfloat <= fStepsToTake && signFloat <= 0 && bQuitTime)
                            {
                                breakOut = true;
                                thingOutArrayList.Add(-this.cutLineCalcStructArray[shortArray[i]].deltaValueCoordinate.Y);
                                thingInArrayList.Add(this.cutLineCalcStructArray[shortArray[i]].fDistance);
                            }
                        }
                        if (!breakOut && bQuitTime)
                        {
                            // While no point has been stored yet, an outside result does not stop
                            // sampling, so a range that starts outside the project can still reach
                            // it.
                            bQuitTime = this.AddPointWithCheck(ref vTempInterSection, ref vPointArrayToDrawToo, thingInArrayList, thingOutArrayList, fExtraLengthLeft);
                            if (thingInArrayList.Count < 1)
                            {
                                bQuitTime = true;
                            }
                        }
                    }
                    // At or past the end, the position is clamped and sampled one last time,
                    // unless sampling has already stopped.
                    fExtraLengthLeft += fStepsToTake;
                    if (fExtraLengthLeft >= newFrom)
                    {
                        fExtraLengthLeft = newFrom;
                        if (!bQuitTime)
                        {
                            break;
                        }
                        else
                        {
                            this.AddPointWithCheck(ref vTempInterSection, ref vPointArrayToDrawToo, thingInArrayList, thingOutArrayList, fExtraLengthLeft);
                            break;
                        }
                    }
                }

                // Hits are added on the step after they were passed, and samples in step order.
                // The pairs are therefore sorted by distance, with the heights carried along,
                // before conversion to pixels.
                this.distanceArrayForward = (float[])thingInArrayList.ToArray(typeof(float));
                this.heightArrayForward = (float[])thingOutArrayList.ToArray(typeof(float));
                Array.Sort<float, float>(this.distanceArrayForward, this.heightArrayForward);


                // Converts the metre pairs to screen points and updates fGradeTotalGain.
                this.pointArrayToReturnForward = UsefulArrayMethods.SetPointArrayToReturn(this.distanceArrayForward, this.heightArrayForward, fMeterEqualsPixels, ref fGradeTotalGain);

                return pointArrayToReturnForward;
            }
        }
        /// <summary>
        /// Samples the surface height fMeterToAd metres from the bucket along vBoomToBucket. The
        /// pair is added to the lists only when the point gives a surface. It repeats the bucket
        /// pipeline at the sample point: center-line lookup, profile intersections, side filter and
        /// nearest pair. This overwrites profDist, profileCalcStructArray, iNumberShortestDist,
        /// iSecondNumberToUse and fBucketHeight, and in locked mode also the flake fields and
        /// LVI_Exception.
        /// </summary>
        private bool AddPointWithCheck(ref Vector3 vTempInterSection, ref Vector3 vVectorToCheck, System.Collections.ArrayList DistanceArrayList, System.Collections.ArrayList HeightArrayList, float fMeterToAd)
        {
            // Example: a bucket at (10, 5, 20) with unit direction (0, 0, 1) and 3 m gives (10, 5,
            // 23). The point also returns to the caller through vVectorToCheck.
            vVectorToCheck = this.vBoomToBucket;
            vVectorToCheck.Multiply(fMeterToAd);
            vVectorToCheck.Add(this.vBucketCoordinate);

            if (bUseClothoidLine)
            {
                // Clothoid lookups use the dVector3 form. Polyline lookups also need the segment
                // direction recomputed for the new center-line point.
                this.dVectorToCheck = this.dVectorToCheck.GetdVector3(vVectorToCheck);
                useFulStringLineCalc.FindAllInfoCenterLine(this.dVectorToCheck, this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer[iCenterLine].clothoidLine, ref this.profDist);
            }
            else
            {
                this.useFulStringLineCalc.FindAllInfoCenterLine(vVectorToCheck, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine], ref this.profDist);
                SetCenterLineVectorsForCalculations(ref profDist);
            }

            Vector3 vNintyDeegreVector;
            Vector3 vTempDeltaCoordinate;
            // For sample points, the profile intersections search outward from each line's stored
            // segment instead of scanning every segment.
            SetVectorsToUse(out vTempInterSection, out vNintyDeegreVector, out vTempDeltaCoordinate, this.profDist);
            SetProfileCalcstructArrayWhenPreviouslyKnown(ref vTempInterSection, ref vNintyDeegreVector, ref vTempDeltaCoordinate, this.profDist, vVectorToCheck);
            FilterAwayTheValuesThatAreNotSupposedToBeInTheCalcStructArray(ref profileCalcStructArray);
            FindTheShortestDistance(ref profileCalcStructArray);


            float fInnerFlake = 0;
            float fOuterFlake = 0;
            string thisSurfaceName = this.GetSurfaceNameAndFlakeDistances(profileCalcStructArray, ref fOuterFlake, ref fInnerFlake);


            // In locked-flake mode the height is measured between the locked flake and the next
            // inner line. Otherwise it is measured between the nearest line and its pair partner.
            if (this.bLockFlakes)
            {
                this.fBucketHeight = this.SetAllValuesWhenLockedFlake(ref thisSurfaceName);
            }
            else
            {
                this.fBucketHeight = -MathLibrary.GetHeightFromTwoDeltaCoordinates(this.profileCalcStructArray[this.iNumberShortestDist].deltaValueCoordinate,
                    this.profileCalcStructArray[this.iSecondNumberToUse].deltaValueCoordinate, this.mainMenuForm);
            }

            // Only points that lie on a surface are stored. The return value tells the caller
            // whether to keep sampling.
            if (thisSurfaceName != this.mainMenuForm.allTextStrings.Project_OutsideProject)
            {
                DistanceArrayList.Add(fMeterToAd);
                HeightArrayList.Add(this.fBucketHeight);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tests the line through the bucket and vOtherVectorToCheck against one string line. The
        /// search starts at the segment pair stored for that line in profileCalcStructArray and
        /// moves one step further up and down on each pass. It returns at the first crossing,
        /// written to vTempInterSection. A line with fewer than two points never intersects.
        /// </summary>
        private bool CheckIfLineInterSects(ref Vector3 vTempInterSection, int iLineToCheck, Vector3 vOtherVectorToCheck)
        {
            if (this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber.Length > 1)
            {
                // Stored indices past the end of the line are reset to the first segment before
                // the search begins.
                if (this.profileCalcStructArray[iLineToCheck].iNumberFirstPoint > this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber.Length - 1 ||
                    this.profileCalcStructArray[iLineToCheck].iNumberSecondPoint > this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber.Length - 1)
                {
                    this.profileCalcStructArray[iLineToCheck].iNumberSecondPoint = 1;
                    this.profileCalcStructArray[iLineToCheck].iNumberFirstPoint = 0;
                }
                //Geht outwards to keep most inside profilenumber

                for (int i = 0; i < mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber.Length; i++)
                {
                    // Upward probes stay below the last point index and downward probes at or
                    // above zero, so every segment access stays in range.
                    if (this.profileCalcStructArray[iLineToCheck].iNumberFirstPoint + i < this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber.Length - 1 &&
                        this.profileCalcStructArray[iLineToCheck].iNumberSecondPoint + i < this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber.Length - 1)
                    {
                        if (MathLibrary.IfIntersectReturnIntersectionPoint(this.vBucketCoordinate, vOtherVectorToCheck, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber[this.profileCalcStructArray[iLineToCheck].iNumberFirstPoint + i].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber[this.profileCalcStructArray[iLineToCheck].iNumberSecondPoint + i].dCoordinate, ref vTempInterSection))
                        {
                            return true;
                        }
                    }
                    if (this.profileCalcStructArray[iLineToCheck].iNumberFirstPoint - i >= 0 &&
                    this.profileCalcStructArray[iLineToCheck].iNumberSecondPoint - i >= 0)
                    {
                        if (MathLibrary.IfIntersectReturnIntersectionPoint(this.vBucketCoordinate, vOtherVectorToCheck, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber[this.profileCalcStructArray[iLineToCheck].iNumberFirstPoint - i].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iLineToCheck].vVectorWithProfileNumber[this.profileCalcStructArray[iLineToCheck].iNumberSecondPoint - i].dCoordinate, ref vTempInterSection))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;

        }
        private bool ReturnIntersectPoint(int iStringLineToCalculateFrom, ref Vector3 vTempInterSection, ZalriVia.ProfileNumberDistanceAndCoordinate profDistIncoming, Vector3 vNintyDeegreVectoIncoming, int iLowestPoint, int iBiggestPoint, bool bGoUp)
        {
            Vector3 vIntersect = new Vector3(0, 0, 0);
            if (bInterSectFound)
            {
                return true;
            }
            if (MathLibrary.IfIntersectReturnIntersectionPoint(profDistIncoming.Coordinate, vNintyDeegreVectoIncoming, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iStringLineToCalculateFrom].vVectorWithProfileNumber[iLowestPoint].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iStringLineToCalculateFrom].vVectorWithProfileNumber[iBiggestPoint].dCoordinate, ref vIntersect))
            {
                bInterSectFound = true;
                vTempInterSection = vIntersect;
                return true;
            }
            bool bOutSideMaxPoint = iBiggestPoint >= this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iStringLineToCalculateFrom].vVectorWithProfileNumber.Length - 1;
            bool bOutSideLowPoint = iLowestPoint <= 0;
            if (bGoUp && bOutSideMaxPoint)
            {
                return false;
            }
            if (bOutSideLowPoint && !bGoUp)
            {
                return false;
            }
            if (bGoUp)
            {
                return this.ReturnIntersectPoint(iStringLineToCalculateFrom, ref vTempInterSection, profDistIncoming, vNintyDeegreVectoIncoming, iLowestPoint++, iBiggestPoint++, true);
            }
            else
            {
                return this.ReturnIntersectPoint(iStringLineToCalculateFrom, ref vTempInterSection, profDistIncoming, vNintyDeegreVectoIncoming, iLowestPoint--, iBiggestPoint--, false);
            }

        }
        /// <summary>
        /// Prunes cut-line hits in place. After the distance cut, lines outside the nearest pair
        /// must lie on the same XZ side as the pair line next to them and must move away steadily.
        /// Walking up the indices, distances must shrink until the pair is reached and grow after
        /// it, with a 15 m limit. Lines between the two pair indices are not checked.
        /// </summary>
        private void FilterAwayUnwantedCutLines(ref ZalriVia.StringLineCalcStruct[] stringLineCalcStruct)
        {
            Vector3 vNearestLine = stringLineCalcStruct[iOriginalNearest].deltaValueCoordinate;
            Vector3 vSecondNearestLine = stringLineCalcStruct[iOrignalSecondNearst].deltaValueCoordinate;
            //In metres, so many meter has no intest to measure against that cut line from bucket

            for (int i = 0; i < stringLineCalcStruct.Length; i++)
            {
                // First pass: any hit farther than fDistanceWhereCutLineNoLongerInteresting is
                // dropped, whatever its index.
                if (stringLineCalcStruct[i].bInsideProfileNumber)
                {
                    if (stringLineCalcStruct[i].fDistance > this.fDistanceWhereCutLineNoLongerInteresting)
                    {
                        stringLineCalcStruct[i].bInsideProfileNumber = false;
                    }
                }
            }


            //To that cutline is the longest until a new one is found
            float fMaxDist;
            // The starting value is larger than any distance kept, so the first line below the
            // pair always passes the shrinking test.
            fMaxDist = 10000;

            for (int i = 0; i < stringLineCalcStruct.Length; i++)
            {
                if (stringLineCalcStruct[i].bInsideProfileNumber)
                {
                    // The two branches differ only in which pair index is lower. Lines below the
                    // lower index are compared with that line's delta, and lines above the higher
                    // index with the other line's delta.
                    if (iOriginalNearest > iOrignalSecondNearst)
                    {
                        if (i < iOrignalSecondNearst)
                        {
                            if (!UsefulBoolMethods.bEqualSignXZ(vSecondNearestLine, stringLineCalcStruct[i].deltaValueCoordinate))
                            {
                                stringLineCalcStruct[i].bInsideProfileNumber = false;
                            }
                            else
                            {
                                // Below the pair, a line farther than the previous kept line is
                                // dropped. Example: kept distances 8 and then 6 pass, and a
                                // following 7 is dropped.
                                if (fMaxDist < stringLineCalcStruct[i].fDistance)
                                {
                                    stringLineCalcStruct[i].bInsideProfileNumber = false;
                                }
                                else
                                {
                                    if (stringLineCalcStruct[i].fDistance > 15) //for some reason have to check again, dont know why
                                    {
                                        stringLineCalcStruct[i].bInsideProfileNumber = false;
                                    }
                                    else
                                    {
                                        fMaxDist = stringLineCalcStruct[i].fDistance;
                                    }
                                }
                            }

                        }
                        else if (i > iOriginalNearest)
                        {
                            if (!UsefulBoolMethods.bEqualSignXZ(vNearestLine, stringLineCalcStruct[i].deltaValueCoordinate))
                            {
                                stringLineCalcStruct[i].bInsideProfileNumber = false;
                            }
                            else
                            {
                                // Above the pair, a line nearer than the previous kept line is
                                // dropped.
                                if (fMaxDist > stringLineCalcStruct[i].fDistance)
                                {
                                    stringLineCalcStruct[i].bInsideProfileNumber = false;
                                }
                                else
                                {
                                    if (stringLineCalcStruct[i].fDistance > 15) //for some reason have to check again, dont know why
                                    {
                                        stringLineCalcStruct[i].bInsideProfileNumber = false;
                                    }
                                    else
                                    {
                                        fMaxDist = stringLineCalcStruct[i].fDistance;
                                    }
                                }
                            }
                        }
                        // Reaching either pair line resets the running distance to zero, so the
                        // first line beyond the pair passes the growing test. The reset happens
                        // only while that pair line is still marked inside.
                        if (i == iOrignalSecondNearst || i == iOriginalNearest)
                        {
                            fMaxDist = 0;
                        }
                    }
                    else
                    {
                        if (i < iOriginalNearest)
                        {
                            if (!UsefulBoolMethods.bEqualSignXZ(vNearestLine, stringLineCalcStruct[i].deltaValueCoordinate))
                            {
                                stringLineCalcStruct[i].bInsideProfileNumber = false;
                            }
                            else
                            {
                                if (fMaxDist < stringLineCalcStruct[i].fDistance)
                                {
                                    stringLineCalcStruct[i].bInsideProfileNumber = false;
                                }
                                else
                                {
                                    if (stringLineCalcStruct[i].fDistance > 15) //for some reason have to check again, dont know why
                                    {
                                        stringLineCalcStruct[i].bInsideProfileNumber = false;
                                    }
                                    else
                                    {
                                        fMaxDist = stringLineCalcStruct[i].fDistance;
                                    }
                                }
                            }

                        }
                        else if (i > iOrignalSecondNearst)
                        {
                            if (!UsefulBoolMethods.bEqualSignXZ(vSecondNearestLine, stringLineCalcStruct[i].deltaValueCoordinate))
                            {
                                stringLineCalcStruct[i].bInsideProfileNumber = false;
                            }
                            else
                            {
                                if (fMaxDist > stringLineCalcStruct[i].fDistance)
                                {
                                    stringLineCalcStruct[i].bInsideProfileNumber = false;
                                }
                                else
                                {
                                    if (stringLineCalcStruct[i].fDistance > 15) //for some reason have to check again, dont know why
                                    {
                                        stringLineCalcStruct[i].bInsideProfileNumber = false;
                                    }
                                    else
                                    {
                                        fMaxDist = stringLineCalcStruct[i].fDistance;
                                    }
                                }
                            }
                        }
                        if (i == iOrignalSecondNearst || i == iOriginalNearest)
                        {
                            fMaxDist = 0;
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Builds the sideways cut line along the bucket edge the same way as the forward one,
        /// sampling between the bucket side offsets. It copies the tip-to-tip direction into
        /// vBoomToBucket and uses it as the sampling direction. It fills the bucket-view labels and
        /// the sideways arrays used by DrawIn3D and GetHeightOtherBuTip.
        /// </summary>
        public override System.Drawing.Point[] GetPointArrayToDrawBucketLevel(float fMeterEqualsPixels, float fBucketHeightToDiggingDepth, float fCompassAngle)
        {
            if (this.cutlinesCalculatedSideways)
            {
                return this.pointArrayToReturnSideways;
            }
            else
            {
                cutlinesCalculatedSideways = true;
                //Is center line within Project
                if (this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber.Length < 2)
                {
                    this.sSurfaceName = this.mainMenuForm.allTextStrings.Project_OutsideProject;
                    LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
                    return new System.Drawing.Point[0];
                }

                Vector3 vTempInterSection = new Vector3(0, 0, 0);
                this.profDist = CenterLineProfileNumberDistanceAndCoordinate;
                // From here on AddPointWithCheck steps across the bucket. vBoomToBucket keeps this
                // direction until the next GetHeightFromBucketCoordinate.
                this.vBoomToBucket.X = this.vLeftToRightBucketTip.X;
                this.vBoomToBucket.Y = this.vLeftToRightBucketTip.Y;
                this.vBoomToBucket.Z = this.vLeftToRightBucketTip.Z;
                int[] shortArray = new int[0];
                System.Collections.ArrayList shortArrayList = new System.Collections.ArrayList(shortArray);
                float[] distArray = new float[0];
                System.Collections.ArrayList distArrayList = new System.Collections.ArrayList(shortArray);

                bool bIsCurrentSet = false;
                bool bIsVectorDirectionSet = false;

                if (this.bLockFlakes)
                {

                    for (int i = 0; i < cutLineCalcStructArray.Length; i++)
                    {
                        cutLineCalcStructArray[i].bInsideProfileNumber = false;
                    }
                    for (int i = 0; i < iFlakesToLock.Length; i++)
                    {
                        // The second point of the test line lies one metre from the bucket along
                        // the edge, since the direction is a unit vector.
                        if (this.CheckIfLineInterSects(ref vTempInterSection, iFlakesToLock[i], Vector3.Add(this.vBoomToBucket, this.vBucketCoordinate)))
                        {
                            this.cutLineCalcStructArray[iFlakesToLock[i]].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                            this.cutLineCalcStructArray[iFlakesToLock[i]].bInsideProfileNumber = true;
                            this.cutLineCalcStructArray[iFlakesToLock[i]].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[iFlakesToLock[i]].deltaValueCoordinate);
                        }
                        else
                        {
                            //Prev pos might have worked and what not
                            cutLineCalcStructArray[iFlakesToLock[i]].bInsideProfileNumber = false;
                        }
                    }
                    if (this.iValueToCheckAgainstCenterLine < this.iCenterLine)
                    {
                        for (int i = iFlakesToLock[iFlakesToLock.Length - 1] + 1; i <= iCenterLine; i++)
                        {
                            if (this.CheckIfLineInterSects(ref vTempInterSection, i, Vector3.Add(this.vBoomToBucket, this.vBucketCoordinate)))
                            {
                                this.cutLineCalcStructArray[i].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                                this.cutLineCalcStructArray[i].bInsideProfileNumber = true;
                                this.cutLineCalcStructArray[i].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[i].deltaValueCoordinate);
                                break;
                            }
                            else
                            {
                                //Prev pos might have worked and what not
                                cutLineCalcStructArray[i].bInsideProfileNumber = false;
                            }
                        }
                    }
                    else
                    {
                        for (int i = iFlakesToLock[0] - 1; i >= iCenterLine; i--)
                        {
                            if (this.CheckIfLineInterSects(ref vTempInterSection, i, Vector3.Add(this.vBoomToBucket, this.vBucketCoordinate)))
                            {
                                this.cutLineCalcStructArray[i].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                                this.cutLineCalcStructArray[i].bInsideProfileNumber = true;
                                this.cutLineCalcStructArray[i].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[i].deltaValueCoordinate);
                                break;
                            }
                            else
                            {
                                //Prev pos might have worked and what not
                                cutLineCalcStructArray[i].bInsideProfileNumber = false;
                            }
                        }
                    }
                }
                else
                {

                    for (int i = 0; i < this.profileCalcStructArray.Length; i++)
                    {
                        if (this.CheckIfLineInterSects(ref vTempInterSection, i, Vector3.Add(this.vBoomToBucket, this.vBucketCoordinate)))
                        {
                            this.cutLineCalcStructArray[i].deltaValueCoordinate = Vector3.Subtract(vTempInterSection, vBucketCoordinate);
                            this.cutLineCalcStructArray[i].bInsideProfileNumber = true;
                            this.cutLineCalcStructArray[i].fDistance = dVector3.LengthXZ(cutLineCalcStructArray[i].deltaValueCoordinate);
                        }
                        else
                        {
                            //Prev pos might have worked and what not
                            cutLineCalcStructArray[i].bInsideProfileNumber = false;
                        }
                    }
                }

                FilterAwayUnwantedCutLines(ref cutLineCalcStructArray);

                if (UsefulBoolMethods.ArrayContains(this.iLinesToMeasureAgainst, this.iOriginalNearest))
                {
                    this.ToDrawLineBucket[0].bCurrentLine = true;
                }
                else
                {
                    this.ToDrawLineBucket[0].bCurrentLine = false;
                }
                if (UsefulBoolMethods.ArrayContains(this.iLinesToMeasureAgainst, this.iOrignalSecondNearst))
                {
                    this.ToDrawLineBucket[1].bCurrentLine = true;
                }
                else
                {
                    this.ToDrawLineBucket[1].bCurrentLine = false;
                }


                for (int i = 0; i < this.cutLineCalcStructArray.Length; i++)
                {
                    if (this.cutLineCalcStructArray[i].bInsideProfileNumber)
                    {
                        if (!bIsVectorDirectionSet)
                        {
                            bIsVectorDirectionSet = true;
                            bIsCurrentSet = this.cutLineCalcStructArray[i].bSameDirectionAsVector;
                        }
                        //Set if it is the current line
                        shortArrayList.Add(i);
                        this.cutLineCalcStructArray[i].bSameDirectionAsVector = MathLibrary.DirectionEqual(this.cutLineCalcStructArray[i].deltaValueCoordinate, this.vBoomToBucket);
                        if (!cutLineCalcStructArray[i].bSameDirectionAsVector)
                        {
                            this.cutLineCalcStructArray[i].fDistance = -this.cutLineCalcStructArray[i].fDistance;
                        }
                        distArrayList.Add(this.cutLineCalcStructArray[i].fDistance);
                    }
                }
                shortArray = (int[])shortArrayList.ToArray(typeof(int));
                distArray = (float[])distArrayList.ToArray(typeof(float));

                if (bIsCurrentSet)
                {
                    Array.Reverse(shortArray);
                    Array.Reverse(distArray);
                }

                Vector3 vPointArrayToDrawToo = new Vector3(0, 0, 0);

                this.ToDrawLineBucket[0].pPoint.X = -(int)Math.Round(this.cutLineCalcStructArray[iOriginalNearest].fDistance * fMeterEqualsPixels, 0);
                this.ToDrawLineBucket[0].pPoint.Y = (int)Math.Round(-this.cutLineCalcStructArray[iOriginalNearest].deltaValueCoordinate.Y * fMeterEqualsPixels, 0);
                this.ToDrawLineBucket[0].sName = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iOriginalNearest].sOriginalName;
                this.ToDrawLineBucket[0].bInsideScreen = this.cutLineCalcStructArray[iOriginalNearest].bInsideProfileNumber;

                this.ToDrawLineBucket[1].pPoint.X = -(int)Math.Round(this.cutLineCalcStructArray[iOrignalSecondNearst].fDistance * fMeterEqualsPixels, 0);
                this.ToDrawLineBucket[1].pPoint.Y = (int)Math.Round(-this.cutLineCalcStructArray[iOrignalSecondNearst].deltaValueCoordinate.Y * fMeterEqualsPixels, 0);
                this.ToDrawLineBucket[1].sName = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iOrignalSecondNearst].sOriginalName;
                this.ToDrawLineBucket[1].bInsideScreen = this.cutLineCalcStructArray[iOrignalSecondNearst].bInsideProfileNumber;

                float[] inArray = new float[0];
                float[] outArray = new float[0];
                System.Collections.ArrayList thingInArrayList = new System.Collections.ArrayList(inArray);
                System.Collections.ArrayList thingOutArrayList = new System.Collections.ArrayList(inArray);

                // Makes the side range symmetric about the bucket, using the wider side, by moving
                // the shorter side by the sum of the two. Example: left -1.2 and right 0.8 sum to
                // -0.4, so right becomes 1.2. Left -0.5 and right 1.0 sum to 0.5, so left becomes
                // -1.0.
                float helpfloat0 = fBucketRightSide + fBucketLeftSide;
                if (helpfloat0 > 0)
                {
                    fBucketLeftSide -= helpfloat0;
                }
                else
                {
                    fBucketRightSide -= helpfloat0;
                }
                float fExtraLengthLeft = fBucketLeftSide;
                bool bFirstTimeLeft = true;
                float fMax = 0;
                float fMin = 0;
                float newFrom = fBucketRightSide;
                // The same outside-map adjustment as in the forward cut line, applied to the side
                // range.
                if (LVI_Exception == GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap && distArray.Length != 0)
                {
                    MathLibrary.GetMaxMin(distArray, ref fMax, ref fMin);
                    if (fMax < 0 && fMin < 0)
                    {
                        newFrom = fMax;
                    }
                    else if (fMax > 0 && fMin > 0)
                    {
                        fExtraLengthLeft = fMin;

                    }
                    else
                    {
                        fExtraLengthLeft = newFrom;
                    }
                }

                //Add the extra fSteps
                newFrom = newFrom + 2 * fStepsToTake;

                bool bQuitTime = true;
                while (fExtraLengthLeft < newFrom)
                {
                    // Unlike the forward loop, the hit merge below still runs in the same pass
                    // after the first sample.
                    if (bFirstTimeLeft)
                    {
                        bFirstTimeLeft = false;
                        this.AddPointWithCheck(ref vTempInterSection, ref vPointArrayToDrawToo, thingInArrayList, thingOutArrayList, fExtraLengthLeft);
                    }
                    bool breakOut = false;
                    for (int i = 0; i < distArray.Length; i++)
                    {
                        float helpfloat = Math.Abs(distArray[i] - fExtraLengthLeft);
                        float signFloat = distArray[i] - fExtraLengthLeft;
                        if (helpfloat <= fStepsToTake && signFloat <= 0 && bQuitTime)
                        {
                            breakOut = true;
                            thingOutArrayList.Add(-this.cutLineCalcStructArray[shortArray[i]].deltaValueCoordinate.Y);
                            thingInArrayList.Add(this.cutLineCalcStructArray[shortArray[i]].fDistance);
                        }
                    }
                    if (!breakOut && bQuitTime)
                    {
                        // bQuitTime is forced back to true, so an outside sample never stops
                        // sideways sampling. The loop always runs to the clamped end sample.
                        bQuitTime = this.AddPointWithCheck(ref vTempInterSection, ref vPointArrayToDrawToo, thingInArrayList, thingOutArrayList, fExtraLengthLeft);
                        bQuitTime = true;
                    }
                    fExtraLengthLeft += fStepsToTake;
                    if (fExtraLengthLeft >= newFrom)
                    {
                        fExtraLengthLeft = newFrom;
                        if (!bQuitTime)
                        {
                            break;
                        }
                        else
                        {
                            this.AddPointWithCheck(ref vTempInterSection, ref vPointArrayToDrawToo, thingInArrayList, thingOutArrayList, fExtraLengthLeft);
                            break;
                        }
                    }
                }

                this.fDistanceArray = (float[])thingInArrayList.ToArray(typeof(float));
                this.fHeightArray = (float[])thingOutArrayList.ToArray(typeof(float));
                Array.Sort<float, float>(this.fDistanceArray, this.fHeightArray);

                // The sideways arrays become the same array objects as fDistanceArray and
                // fHeightArray.
                this.distanceArraySideways = this.fDistanceArray;
                this.heightArraySideways = this.fHeightArray;

                this.pointArrayToReturnSideways = UsefulArrayMethods.SetPointArrayToReturn(fDistanceArray, fHeightArray, fMeterEqualsPixels, ref fGradeTotalGainBucketView);

                return pointArrayToReturnSideways;
            }
        }
        /// <summary>
        /// Mirrors the last sideways profile, so distances are measured from the other bucket tip's
        /// side, then asks MathLibrary for the profile height at fSideWaysDiff. Negating reverses
        /// the order, so both arrays are reversed to keep distances ascending. Example: -1, 0, 2
        /// become 1, 0, -2 and then -2, 0, 1. The height comes back in fResultingHeight. A sideways
        /// calculation must have run first.
        /// </summary>
        public override bool GetHeightOtherBuTip(float fSideWaysDiff, float fHeightDiff, ref float fResultingHeight, dVector3 dBucketCoordinateRight)
        {
            this.fDistArrOtherBuTip = new float[this.fDistanceArray.Length];
            this.fHeightOtherBuTip = new float[this.fDistanceArray.Length];

            for (int i = 0; i < this.fDistanceArray.Length; i++)
            {
                this.fDistArrOtherBuTip[i] = -this.fDistanceArray[i];
                this.fHeightOtherBuTip[i] = this.fHeightArray[i];
            }
            Array.Reverse(this.fDistArrOtherBuTip);
            Array.Reverse(this.fHeightOtherBuTip);
            return MathLibrary.IfIntersectReturnIntersectionPoint(this.fDistArrOtherBuTip, this.fHeightOtherBuTip, fSideWaysDiff, fHeightDiff, ref fResultingHeight);
        }
        /// <summary>
        /// Builds 200 cross-section profiles for the ground mesh, one per whole profile number,
        /// centred on the bucket's rounded profile number. Example: 1234.6 rounds to 1235, so
        /// profile numbers 1135 to 1334 are tried. Numbers that the lookup reports as unusable are
        /// skipped. Each profile keeps its points and the indices of their lines without filtering,
        /// since findShortestDist is false.
        /// </summary>
        private void GetCenterLineArrays()
        {
            int iProfilesToCreate = 200;
            this.profileArrays.Clear();
            this.lineNumbersArrayCenterLines.Clear();

            for (int i = 0; i < iProfilesToCreate; i++)
            {
                bool bTryProfile = false;
                ZalriVia.ProfileNumberDistanceAndCoordinate profNumDist;
                Vector3_W_Profilenumber thisProfVect = useFulStringLineCalc.GetCoordinateFromProfileNumber(this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iCenterLine], Math.Round(this.CenterLineProfileNumberDistanceAndCoordinate.dProfileNumber, 0) + i - iProfilesToCreate / 2d, ref bTryProfile);
                if (bTryProfile)
                {
                    profNumDist = new ZalriVia.ProfileNumberDistanceAndCoordinate();
                    useFulStringLineCalc.FindAllInfoCenterLine(thisProfVect.dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iCenterLine], ref profNumDist);
                    SetCenterLineVectorsForCalculations(ref profNumDist);
                    this.FindProfileArray(profNumDist, ref this.profileForDrawingCalcStructArray, false, thisProfVect.dCoordinate);

                    // The same drawing array is reused for every profile; only the converted
                    // points and their line indices are kept.
                    this.profileArrays.Add(SetVector3ForProfileArray(profileForDrawingCalcStructArray, thisProfVect.dCoordinate, out this.lineNumbersDrawCenterLines));
                    this.lineNumbersArrayCenterLines.Add(this.lineNumbersDrawCenterLines);
                }
            }
        }
        /// <summary>
        /// Main per-update calculation. It clears the cut-line latches, stores the lengths and
        /// coordinates, and derives the horizontal boom and bucket-edge directions. It then places
        /// the bucket on the center line, intersects the perpendicular profile with every line, and
        /// derives the surface name, flake distances, measure distance and height. It returns 0
        /// with OutsideMap when the center line is unusable or the clothoid lookup fails.
        /// </summary>
        public override float GetHeightFromBucketCoordinate(dVector3 dBucketCoordinateIncoming, dVector3 dBoomParallelCoordinateIncoming, float fExtraLengthIncoming, float fBackWardsLengthZalriViaGPS, float fBucketLeftSideLength, float fBucketRightSideLength, dVector3 dLeftBucketTipIncoming, dVector3 dRightBucketTipIncoming)
        { 
            this.cutlinesCalculatedForward = false;
            this.cutlinesCalculatedSideways = false;

            //Is center line within Project
            if (this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber.Length < 2)
            {
                this.sSurfaceName = this.mainMenuForm.allTextStrings.Project_OutsideProject;
                LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
                return 0;
            }
            this.fForWardsLength = fExtraLengthIncoming;
            this.fBackWardsLength = fBackWardsLengthZalriViaGPS;

            this.fBucketLeftSide = fBucketLeftSideLength;
            this.fBucketRightSide = fBucketRightSideLength;

            LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.Unknown;
            // The NED copy feeds only the clothoid lookup; the float vectors feed everything else.
            this.dBucketCoordinateNED.X = dBucketCoordinateIncoming.Z;
            this.dBucketCoordinateNED.Y = dBucketCoordinateIncoming.X;
            this.dBucketCoordinateNED.Z = dBucketCoordinateIncoming.Y;

            this.vBucketCoordinate.Z = (float)dBucketCoordinateIncoming.Z;

            this.vBucketCoordinate.X = (float)dBucketCoordinateIncoming.X;
            this.vBucketCoordinate.Y = (float)dBucketCoordinateIncoming.Y;

            this.vBoomParalell.X = (float)dBoomParallelCoordinateIncoming.X;
            this.vBoomParalell.Y = (float)dBoomParallelCoordinateIncoming.Y;
            this.vBoomParalell.Z = (float)dBoomParallelCoordinateIncoming.Z;

            this.vLeftBucketTip.Z = (float)dLeftBucketTipIncoming.Z;
            this.vLeftBucketTip.X = (float)dLeftBucketTipIncoming.X;
            this.vLeftBucketTip.Y = (float)dLeftBucketTipIncoming.Y;

            this.vRightBucketTip.Z = (float)dRightBucketTipIncoming.Z;
            this.vRightBucketTip.X = (float)dRightBucketTipIncoming.X;
            this.vRightBucketTip.Y = (float)dRightBucketTipIncoming.Y;

            // Y is zeroed before normalising, so stepping along these directions changes only X
            // and Z, and samples keep the bucket's Y.
            this.vBoomToBucket = Vector3.Subtract(this.vBucketCoordinate, this.vBoomParalell);
            this.vBoomToBucket.Y = 0;
            this.vBoomToBucket.Normalize();

            // Left tip minus right tip, so this vector points from the right tip toward the left.
            this.vLeftToRightBucketTip = Vector3.Subtract(this.vLeftBucketTip, this.vRightBucketTip);
            this.vLeftToRightBucketTip.Y = 0;
            this.vLeftToRightBucketTip.Normalize();

            this.forwardDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dBoomParallelCoordinateIncoming, dBucketCoordinateIncoming);
            this.sideWaysDirection = dVector3.GetHorizontalDirectionNorthIsZEastX(dLeftBucketTipIncoming, dRightBucketTipIncoming);

            if (bUseClothoidLine)
            {
                // A failed clothoid lookup leaves no valid center-line state, so the update stops
                // here with height 0.
                if (!useFulStringLineCalc.FindAllInfoCenterLine(dBucketCoordinateNED, this.mainMenuForm.xmlMapInfo.stringLineLayerArray[this.drawStringLines.iSurfaceToUse].stringLinesInLayer[iCenterLine].clothoidLine, ref this.CenterLineProfileNumberDistanceAndCoordinate))
                {
                    this.LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
                    return 0;
                }
            }
            else
            {
                useFulStringLineCalc.FindAllInfoCenterLine(this.vBucketCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine], ref this.CenterLineProfileNumberDistanceAndCoordinate);
                SetCenterLineVectorsForCalculations(ref CenterLineProfileNumberDistanceAndCoordinate);
            }

            // The bucket itself uses the full segment scan. findShortestDist also applies the side
            // filter and sets iNumberShortestDist.
            this.FindProfileArray(this.CenterLineProfileNumberDistanceAndCoordinate, ref this.profileCalcStructArray, true, vBucketCoordinate);

            this.sSurfaceName = this.GetSurfaceNameAndFlakeDistances(this.profileCalcStructArray, ref this.fDistInnerFlake, ref this.fDistOuterFlake);

            // In locked-flake mode, SetAllValuesWhenLockedFlake decides the outside status
            // instead.
            if (!bLockFlakes)
            {
                if (sSurfaceName == mainMenuForm.allTextStrings.Project_OutsideProject) LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
            }

            this.fProfileNumber = (float)this.CenterLineProfileNumberDistanceAndCoordinate.dProfileNumber;

            this.fDistanceFromLineToMeasureAgainst = this.GetDistanceFromCorrectLine(this.profileCalcStructArray);

            if (this.bLockFlakes)
            {
                fBucketHeight = SetAllValuesWhenLockedFlake(ref sSurfaceName);
            }
            else
            {
                //Take the higher value of the two, a cut is alsways measured from an upper layer
                this.fBucketHeight = -MathLibrary.GetHeightFromTwoDeltaCoordinates(this.profileCalcStructArray[this.iNumberShortestDist].deltaValueCoordinate, this.profileCalcStructArray[this.iSecondNumberToUse].deltaValueCoordinate, this.mainMenuForm);
            }

            // Saved after the height so the cut-line filters can still use the bucket's own pair,
            // because sampling changes iNumberShortestDist and iSecondNumberToUse.
            iOriginalNearest = iNumberShortestDist;
            iOrignalSecondNearst = iSecondNumberToUse;

            return this.fBucketHeight;

        }
        /// <summary>
        /// Chooses a near inside locked flake, then searches from it toward the center line for the
        /// first inside line. Height and flake distances are measured between those two lines.
        /// Without such a flake or inner line, the name becomes the outside text, the status
        /// becomes OutsideMap, and 0 is returned.
        /// </summary>
        private float SetAllValuesWhenLockedFlake(ref string sSurfaceNameToSet)
        {
            bool bFlakeFound = false;
            float distMax = 10000;
            float fHeigth = 0;
            for (int i = 0; i < this.iFlakesToLock.Length; i++)
            {
                if (this.profileCalcStructArray[iFlakesToLock[i]].bInsideProfileNumber)
                {
                    // A flake is kept only if it is nearer than every earlier kept flake; the
                    // others are marked outside. Example: distances 4.0 then 2.5 select the second
                    // flake, while 2.5 then 4.0 keep the first and clear the second.
                    if (distMax > this.profileCalcStructArray[iFlakesToLock[i]].fDistance)
                    {
                        bFlakeFound = true;
                        this.iValueToCheckAgainstCenterLine = iFlakesToLock[i];
                        distMax = this.profileCalcStructArray[iFlakesToLock[i]].fDistance;
                    }
                    else
                    {
                        this.profileCalcStructArray[iFlakesToLock[i]].bInsideProfileNumber = false;
                    }
                }
            }
            if (bFlakeFound)
            {
                // All locked indices were matched by one original name, so the first one gives the
                // surface name.
                sSurfaceNameToSet = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iFlakesToLock[0]].sOriginalName;

                bool anyFound = false;
                if (this.iValueToCheckAgainstCenterLine < this.iCenterLine)
                {
                    for (int i = this.iValueToCheckAgainstCenterLine + 1; i <= this.iCenterLine; i++)
                    {
                        if (this.profileCalcStructArray[i].bInsideProfileNumber)
                        {
                            anyFound = true;
                            this.fDistInnerFlake = dVector3.LengthXZ(this.profileCalcStructArray[i].deltaValueCoordinate);
                            this.fDistOuterFlake = dVector3.LengthXZ(this.profileCalcStructArray[iValueToCheckAgainstCenterLine].deltaValueCoordinate);
                            fHeigth = -MathLibrary.GetHeightFromTwoDeltaCoordinates(this.profileCalcStructArray[iValueToCheckAgainstCenterLine].deltaValueCoordinate,
                                this.profileCalcStructArray[i].deltaValueCoordinate, this.mainMenuForm);
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = this.iValueToCheckAgainstCenterLine - 1; i >= this.iCenterLine; i--)
                    {
                        if (this.profileCalcStructArray[i].bInsideProfileNumber)
                        {
                            anyFound = true;
                            this.fDistInnerFlake = dVector3.LengthXZ(this.profileCalcStructArray[i].deltaValueCoordinate);
                            this.fDistOuterFlake = dVector3.LengthXZ(this.profileCalcStructArray[this.iValueToCheckAgainstCenterLine].deltaValueCoordinate);
                            fHeigth = -MathLibrary.GetHeightFromTwoDeltaCoordinates(this.profileCalcStructArray[this.iValueToCheckAgainstCenterLine].deltaValueCoordinate,
                                this.profileCalcStructArray[i].deltaValueCoordinate, this.mainMenuForm);
                            break;
                        }
                    }
                }
                if (!anyFound)
                {
                    sSurfaceNameToSet = this.mainMenuForm.allTextStrings.Project_OutsideProject;
                    LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
                }
            }
            else
            {
                sSurfaceNameToSet = this.mainMenuForm.allTextStrings.Project_OutsideProject;
                LVI_Exception = GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap;
            }
            return fHeigth;
        }
        /// <summary>
        /// Sentinel meaning no measure-against distance. 10000 survives rounding to two decimals
        /// unchanged, so the property can compare against it exactly.
        /// </summary>
        float fCompareValueWrong = 10000;
        /// <summary>
        /// The measure-against distance as text with two decimals, or a dash when no such line
        /// crossed the profile.
        /// </summary>
        public string DistanceFromLineToMeasureAgainst
        {
            get
            {
                if (this.fDistanceFromLineToMeasureAgainst != fCompareValueWrong)
                {
                    return UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(this.fDistanceFromLineToMeasureAgainst.ToString(), 2);
                }
                return "-";

            }
        }
        /// <summary>
        /// Returns the smallest horizontal distance from the bucket to any inside measure-against
        /// line, rounded to two decimals. It starts at the sentinel, so no hit returns the
        /// sentinel. Example: hits at 3.456 and 2.104 return 2.1.
        /// </summary>
        private float GetDistanceFromCorrectLine(ZalriVia.StringLineCalcStruct[] stringLineCalcIncoming)
        {
            float fReturn = fCompareValueWrong;
            for (int i = 0; i < this.iLinesToMeasureAgainst.Length; i++)
            {
                if (this.profileCalcStructArray[this.iLinesToMeasureAgainst[i]].bInsideProfileNumber)
                {
                    float distFromLine = dVector3.LengthXZ(this.profileCalcStructArray[this.iLinesToMeasureAgainst[i]].deltaValueCoordinate);
                    if (fReturn > distFromLine)
                    {
                        fReturn = distFromLine;
                    }
                }
            }
            return (float)Math.Round(fReturn, 2);
        }
        /// <summary>
        /// Stores the center-line segment around the given point as a start point and a direction.
        /// The direction always runs toward the higher point index, whichever of the two points was
        /// nearer. AddWhatYouNeedForFurtherCalculations measures its side angle against this.
        /// </summary>
        private void SetCenterLineVectorsForCalculations(ref ZalriVia.ProfileNumberDistanceAndCoordinate profNumDistIncoming)
        {
            if (this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber.Length >= 2)
            {
                if (profNumDistIncoming.iNearestPointVector3Array < profNumDistIncoming.iSecondPointVector3Array)
                {
                    //short is nearest!
                    profNumDistIncoming.vCenterLineDirectionVector = Vector3.Subtract(this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iSecondPointVector3Array].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iNearestPointVector3Array].dCoordinate);
                    profNumDistIncoming.vStartPointCenterLineDirectionVector = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iNearestPointVector3Array].dCoordinate;
                }
                else
                {
                    //Second is nearest
                    profNumDistIncoming.vCenterLineDirectionVector = Vector3.Subtract(this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iNearestPointVector3Array].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iSecondPointVector3Array].dCoordinate);
                    profNumDistIncoming.vStartPointCenterLineDirectionVector = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iSecondPointVector3Array].dCoordinate;
                }
            }
        }

        /// <summary>
        /// Intersects the perpendicular to the center line at the given profile with every string
        /// line. Hits go into the passed array as offsets from vCoordinateIncoming. With
        /// findShortestDist it also applies the side filter and picks the nearest line.
        /// </summary>
        private void FindProfileArray(ZalriVia.ProfileNumberDistanceAndCoordinate profNumDistIncoming, ref ZalriVia.StringLineCalcStruct[] profileCalcStructIncoming, bool findShortestDist, Vector3 vCoordinateIncoming)
        {
            Vector3 vTempInterSection;
            Vector3 vNintyDeegreVector;
            Vector3 vTempDeltaCoordinate;
            this.SetVectorsToUse(out vTempInterSection, out vNintyDeegreVector, out vTempDeltaCoordinate, profNumDistIncoming);

            this.SetProfileCalcstructArray(ref profileCalcStructIncoming, ref vTempInterSection, ref vNintyDeegreVector, ref vTempDeltaCoordinate, ref profNumDistIncoming, vCoordinateIncoming);
            if (findShortestDist)
            {
                FilterAwayTheValuesThatAreNotSupposedToBeInTheCalcStructArray(ref profileCalcStructIncoming);
                FindTheShortestDistance(ref profileCalcStructIncoming);
            }
        }
        /// <summary>
        /// Drops hits whose side angle disagrees with their index. Lines before the center line
        /// must lie at π or more, and lines after it at π or less. The center line itself is never
        /// dropped.
        /// </summary>
        private void FilterAwayTheValuesThatAreNotSupposedToBeInTheCalcStructArray(ref ZalriVia.StringLineCalcStruct[] profileCalcStructArrayIncoming)
        {
            for (int i = 0; i < profileCalcStructArrayIncoming.Length; i++)
            {
                if (profileCalcStructArrayIncoming[i].bInsideProfileNumber)
                {
                    if (i < iCenterLine && profileCalcStructArrayIncoming[i].fAngle < (float)Math.PI)
                    {
                        profileCalcStructArrayIncoming[i].bInsideProfileNumber = false;
                    }
                    if (i > iCenterLine && profileCalcStructArrayIncoming[i].fAngle > (float)Math.PI)
                    {
                        profileCalcStructArrayIncoming[i].bInsideProfileNumber = false;
                    }
                }
            }
        }
        /// <summary>
        /// Picks the inside line with the smallest horizontal distance; on a tie the first one
        /// wins. With no inside line, iNumberShortestDist keeps its previous value.
        /// </summary>
        private void FindTheShortestDistance(ref ZalriVia.StringLineCalcStruct[] profileCalcStructArrayIncoming)
        {
            float fMaxDist = 10000;
            for (int i = 0; i < profileCalcStructArrayIncoming.Length; i++)
            {
                if (profileCalcStructArrayIncoming[i].bInsideProfileNumber && profileCalcStructArrayIncoming[i].fDistance < fMaxDist)
                {
                    fMaxDist = profileCalcStructArrayIncoming[i].fDistance;
                    iNumberShortestDist = i;
                }
            }

        }

        /// <summary>
        /// Full scan used for the bucket and the drawing profiles. For every line it tests each
        /// segment whose start point lies within fDistanceStop of the profile point against the
        /// perpendicular, and records the crossing as an offset from vVectorToCheckAgainst. A line
        /// that follows a line with the same original name competes with it, and only the nearer of
        /// the two stays inside.
        /// </summary>
        private void SetProfileCalcstructArray(ref ZalriVia.StringLineCalcStruct[] profileCalcStructArrayIncoming, ref Vector3 vTempInterSection, ref Vector3 vNintyDeegreVector, ref Vector3 vTempDeltaCoordinate, ref ZalriVia.ProfileNumberDistanceAndCoordinate profNumDistIncoming, Vector3 vVectorToCheckAgainst)
        {
            for (int i = 0; i < profileCalcStructArrayIncoming.Length; i++)
            {
                profileCalcStructArrayIncoming[i].bInsideProfileNumber = false;
            }

            string sNameLast = "";
            for (int thisline = 0; thisline < mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom.Length; thisline++)
            {
                for (int thisPoint = 0; thisPoint < mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length - 1; thisPoint++)
                {
                    // The distance gate uses the full 3D length, so a height difference also
                    // counts toward fDistanceStop.
                    if (Vector3.Subtract(mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[thisPoint].dCoordinate, profNumDistIncoming.Coordinate).Length() < this.fDistanceStop)
                    {
                        if (MathLibrary.IfIntersectReturnIntersectionPoint(profNumDistIncoming.Coordinate, vNintyDeegreVector, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[thisPoint].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[thisPoint + 1].dCoordinate, ref vTempInterSection))
                        {
                            // For the center line, the crossing is placed exactly at the profile
                            // point horizontally and keeps the crossing's height. The crossed
                            // segment becomes the profile's current center-line segment through
                            // the ref parameter.
                            if (mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].bCenterLine)
                            {
                                vTempInterSection.X = profNumDistIncoming.Coordinate.X;
                                vTempInterSection.Z = profNumDistIncoming.Coordinate.Z;
                                profNumDistIncoming.iNearestPointVector3Array = thisPoint;
                                profNumDistIncoming.iSecondPointVector3Array = thisPoint + 1;
                            }
                            vTempDeltaCoordinate = Vector3.Subtract(vTempInterSection, vVectorToCheckAgainst);
                            // The first crossing of a line sets its offset. Later crossings of the
                            // same line replace it only through
                            // AddWhatYouNeedForFurtherCalculations, and only when they are not
                            // farther.
                            if (!profileCalcStructArrayIncoming[thisline].bInsideProfileNumber)
                            {
                                //Dont overwrite as fast
                                profileCalcStructArrayIncoming[thisline].deltaValueCoordinate = vTempDeltaCoordinate;
                            }
                            profileCalcStructArrayIncoming[thisline].bInsideProfileNumber = true;
                            // Consecutive lines with the same original name count as one surface
                            // split into parts, and the nearer crossing is kept. Example: part A
                            // at 4 m and part B at 3 m clears A.
                            if (sNameLast == this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].sOriginalName)
                            {
                                //Need to select the surface that is closest!!!
                                if (profileCalcStructArrayIncoming[thisline - 1].bInsideProfileNumber)
                                {
                                    if (vTempDeltaCoordinate.Length() < profileCalcStructArrayIncoming[thisline - 1].deltaValueCoordinate.Length())
                                    {
                                        profileCalcStructArrayIncoming[thisline - 1].bInsideProfileNumber = false;
                                        this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, thisPoint, vTempInterSection, profNumDistIncoming);

                                    }
                                    else
                                    {
                                        profileCalcStructArrayIncoming[thisline].bInsideProfileNumber = false;
                                    }

                                }

                                else
                                {
                                    this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, thisPoint, vTempInterSection, profNumDistIncoming);
                                }
                            }
                            else
                            {
                                this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, thisPoint, vTempInterSection, profNumDistIncoming);
                            }
                        }

                    }
                }
                // The name is updated after each line, so only directly adjacent indices are
                // compared.
                sNameLast = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].sOriginalName;
            }
        }
        /// <summary>
        /// Faster profile intersection for sample points. Each line is searched outward from its
        /// stored segment pair, and the first crossing found ends the search for that line. Hits
        /// are otherwise recorded as in SetProfileCalcstructArray, always into
        /// profileCalcStructArray.
        /// </summary>
        private void SetProfileCalcstructArrayWhenPreviouslyKnown(ref Vector3 vTempInterSection, ref Vector3 vNintyDeegreVector, ref Vector3 vTempDeltaCoordinate, ZalriVia.ProfileNumberDistanceAndCoordinate profNumDistIncoming, Vector3 vVectorToCheckAgainst)
        {
            for (int i = 0; i < this.profileCalcStructArray.Length; i++)
            {
                this.profileCalcStructArray[i].bInsideProfileNumber = false;
            }

            string sNameLast = "";
            for (int thisline = 0; thisline < this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom.Length; thisline++)
            {
                if (this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length > 1)
                {
                    // Normalises the stored pair to two distinct ascending indices inside the
                    // line, so the probes start from a valid segment. Example: 5 and 5 on a
                    // 5-point line become 5 and 6, then are pulled back to 3 and 4.
                    int iI = profileCalcStructArray[thisline].iNumberFirstPoint;
                    int iII = profileCalcStructArray[thisline].iNumberSecondPoint;
                    if (iI > iII)
                    {
                        int iTemp = iI;
                        iI = iII;
                        iII = iTemp;
                    }
                    if (iI == iII)
                    {
                        iII++;
                    }
                    if (iI > this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length - 2)
                    {
                        iI = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length - 2;
                        iII = iI + 1;
                    }
                    if (iII > this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length - 1)
                    {
                        iII = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length - 1;
                        iI = iII - 1;
                    }
                    // Number of passes needed to reach both ends: the points beyond the pair or
                    // the points before it, whichever is more, and at least one. Example: 10
                    // points with the pair 3 and 4 give max(6, 3) = 6 passes.
                    int iHelpPoints = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length - iII;
                    if (iHelpPoints < iI)
                    {
                        iHelpPoints = iI;
                    }
                    if (iHelpPoints <= 0)
                    {
                        iHelpPoints = 1;
                    }
                    for (int j = 0; j < iHelpPoints; j++)
                    {
                        // Each pass tries the segment j steps up first, then the one j steps down.
                        if (iII + j < this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length && MathLibrary.IfIntersectReturnIntersectionPoint(profNumDistIncoming.Coordinate, vNintyDeegreVector, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[iI + j].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[iII + j].dCoordinate, ref vTempInterSection))
                        {
                            if (mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].bCenterLine)
                            {
                                vTempInterSection.X = profNumDistIncoming.Coordinate.X;
                                vTempInterSection.Z = profNumDistIncoming.Coordinate.Z;
                                profNumDistIncoming.iNearestPointVector3Array = iI + j;
                                profNumDistIncoming.iSecondPointVector3Array = iII + j;
                            }
                            vTempDeltaCoordinate = Vector3.Subtract(vTempInterSection, vVectorToCheckAgainst);
                            if (!profileCalcStructArray[thisline].bInsideProfileNumber)
                            {
                                //Dont overwrite as fast
                                profileCalcStructArray[thisline].deltaValueCoordinate = vTempDeltaCoordinate;
                            }
                            profileCalcStructArray[thisline].bInsideProfileNumber = true;
                            if (sNameLast == mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].sOriginalName)
                            {
                                //Need to select the surface that is closest!!!
                                if (thisline - 1 < 0)
                                {
                                    break;
                                }
                                if (profileCalcStructArray[thisline - 1].bInsideProfileNumber)
                                {
                                    if (vTempDeltaCoordinate.Length() < profileCalcStructArray[thisline - 1].deltaValueCoordinate.Length())
                                    {
                                        profileCalcStructArray[thisline - 1].bInsideProfileNumber = false;
                                        this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, j, vTempInterSection, profNumDistIncoming);
                                        break;
                                    }
                                    else
                                    {
                                        profileCalcStructArray[thisline].bInsideProfileNumber = false;
                                        break;
                                    }

                                }
                                else
                                {
                                    this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, j, vTempInterSection, profNumDistIncoming);
                                    break;
                                }
                            }
                            else
                            {
                                this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, j, vTempInterSection, profNumDistIncoming);
                                break;
                            }
                        }
                        //For some reason not good when going very very low and them up again, might be  wrond but try 
                        if (iI - j >= 0 && mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber.Length > 1 && MathLibrary.IfIntersectReturnIntersectionPoint(profNumDistIncoming.Coordinate, vNintyDeegreVector, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[iI - j].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].vVectorWithProfileNumber[iII - j].dCoordinate, ref vTempInterSection))
                        {
                            vTempDeltaCoordinate = Vector3.Subtract(vTempInterSection, vVectorToCheckAgainst);
                            if (!profileCalcStructArray[thisline].bInsideProfileNumber)
                            {
                                //Dont overwrite as fast
                                profileCalcStructArray[thisline].deltaValueCoordinate = vTempDeltaCoordinate;
                            }
                            profileCalcStructArray[thisline].bInsideProfileNumber = true;
                            if (sNameLast == mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].sOriginalName)
                            {
                                //Need to select the surface that is closest!!!
                                if (thisline - 1 < 0)
                                {
                                    break;
                                }
                                if (profileCalcStructArray[thisline - 1].bInsideProfileNumber)
                                {
                                    if (vTempDeltaCoordinate.Length() < profileCalcStructArray[thisline - 1].deltaValueCoordinate.Length())
                                    {
                                        profileCalcStructArray[thisline - 1].bInsideProfileNumber = false;
                                        this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, j, vTempInterSection, profNumDistIncoming);
                                        break;
                                    }
                                    else
                                    {
                                        profileCalcStructArray[thisline].bInsideProfileNumber = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, j, vTempInterSection, profNumDistIncoming);
                                    break;
                                }
                            }
                            else
                            {
                                this.AddWhatYouNeedForFurtherCalculations(vTempDeltaCoordinate, thisline, j, vTempInterSection, profNumDistIncoming);
                                break;
                            }
                        }
                    }

                }
                sNameLast = this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[thisline].sOriginalName;
            }
        }
        /// <summary>
        /// Builds a second point on the perpendicular through the profile point. For a clothoid it
        /// uses the normal stored in CenterLineProfileNumberDistanceAndCoordinate; otherwise it
        /// rotates the center-line segment by ninety degrees. The profile coordinate is then added,
        /// because the intersection helper takes two points on each line. The other two outputs are
        /// reset to zero.
        /// </summary>
        private void SetVectorsToUse(out Vector3 vTempInterSection, out Vector3 vNintyDeegreVector, out Vector3 vTempDeltaCoordinate, ZalriVia.ProfileNumberDistanceAndCoordinate profNumDistIncoming)
        {
            vTempInterSection = new Vector3(0, 0, 0);
            if (bUseClothoidLine)
            {
                vNintyDeegreVector.X = this.CenterLineProfileNumberDistanceAndCoordinate.vNormalCoordinate.X;
                vNintyDeegreVector.Y = this.CenterLineProfileNumberDistanceAndCoordinate.vNormalCoordinate.Y;
                vNintyDeegreVector.Z = this.CenterLineProfileNumberDistanceAndCoordinate.vNormalCoordinate.Z;

            }
            else
            {
                vNintyDeegreVector = Vector3.Subtract(this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iNearestPointVector3Array].dCoordinate, this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iCenterLine].vVectorWithProfileNumber[profNumDistIncoming.iSecondPointVector3Array].dCoordinate);
                MathLibrary.ChangeDirectionOfVectorNintyDeegres(ref vNintyDeegreVector);
            }
            vNintyDeegreVector.Add(profNumDistIncoming.Coordinate);
            vTempDeltaCoordinate = new Vector3(0, 0, 0);
        }
        /// <summary>
        /// Accepts a crossing for line i only when it is not farther than the stored offset. It
        /// then stores the offset, the horizontal distance, the segment indices k and k+1, and the
        /// side angle. The side angle is the bearing from the center-line segment start to the
        /// crossing minus the center-line bearing, both taken with Atan2(X, Z) and normalised by
        /// MathLibrary.
        /// </summary>
        private void AddWhatYouNeedForFurtherCalculations(Vector3 vTempDeltaCoordinate, int i, int k, Vector3 vTempInterSectionIncoming, ZalriVia.ProfileNumberDistanceAndCoordinate profNumDistIncoming)
        {
            if (this.profileCalcStructArray[i].deltaValueCoordinate.Length() >= vTempDeltaCoordinate.Length())
            {
                Vector3 v1 = Vector3.Subtract(vTempInterSectionIncoming, profNumDistIncoming.vStartPointCenterLineDirectionVector);
                // Example: with the center line running along +Z, a crossing toward +X differs by
                // +π/2. One toward -X differs by -π/2, which lands above π once wrapped into a
                // full turn, so the two sides split at π.
                this.profileCalcStructArray[i].fAngle = MathLibrary.GetAngleInRadToBetweenZeroAndTreeSixty((float)Math.Atan2(v1.X, v1.Z) - (float)Math.Atan2(profNumDistIncoming.vCenterLineDirectionVector.X, profNumDistIncoming.vCenterLineDirectionVector.Z));

                this.profileCalcStructArray[i].deltaValueCoordinate = vTempDeltaCoordinate;
                this.profileCalcStructArray[i].iNumberFirstPoint = k;
                this.profileCalcStructArray[i].iNumberSecondPoint = k + 1;

                this.profileCalcStructArray[i].fDistance = dVector3.LengthXZ(this.profileCalcStructArray[i].deltaValueCoordinate);
            }
        }
        /// <summary>
        /// Pairs the nearest line with its nearest inside neighbour below or, failing that, above,
        /// when CheckIfPointOnLineDeltaValues accepts their offsets. The partner is stored in
        /// iSecondNumberToUse. The returned name belongs to whichever pair member lies farther from
        /// the center line by index, and the inner and outer distances follow the same rule. With
        /// no accepted pair, the outside text is returned.
        /// </summary>
        private string GetSurfaceNameAndFlakeDistances(ZalriVia.StringLineCalcStruct[] stringLineCalcStructIncoming, ref float fInnerFlakeIncoming, ref float fOuterFlakeIncoming)
        {
            this.EstablishNearestLines(stringLineCalcStructIncoming);
            if (this.bBelowFound && MathLibrary.CheckIfPointOnLineDeltaValues(stringLineCalcStructIncoming[this.iNumberShortestDist].deltaValueCoordinate, stringLineCalcStructIncoming[this.iBelow].deltaValueCoordinate))
            {
                this.iSecondNumberToUse = this.iBelow;
                if (this.iBelow < this.iCenterLine)
                {
                    fInnerFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iNumberShortestDist].deltaValueCoordinate);
                    fOuterFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iBelow].deltaValueCoordinate);
                    return this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iBelow].sName;
                }
                else
                {
                    fInnerFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iBelow].deltaValueCoordinate);
                    fOuterFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iNumberShortestDist].deltaValueCoordinate);
                    return this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iNumberShortestDist].sName;
                }
            }
            if (this.bAboveFound && MathLibrary.CheckIfPointOnLineDeltaValues(stringLineCalcStructIncoming[this.iNumberShortestDist].deltaValueCoordinate, stringLineCalcStructIncoming[this.iAbove].deltaValueCoordinate))
            {
                this.iSecondNumberToUse = this.iAbove;
                // Because of the ≤, a partner that is the center line itself makes the nearest
                // line the outer one.
                if (this.iAbove <= this.iCenterLine)
                {
                    fInnerFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iAbove].deltaValueCoordinate);
                    fOuterFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iNumberShortestDist].deltaValueCoordinate);
                    return this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[iNumberShortestDist].sName;
                }
                else
                {
                    fInnerFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iNumberShortestDist].deltaValueCoordinate);
                    fOuterFlakeIncoming = dVector3.LengthXZ(stringLineCalcStructIncoming[this.iAbove].deltaValueCoordinate);
                    return this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[this.iAbove].sName;
                }
            }
            return mainMenuForm.allTextStrings.Project_OutsideProject;
        }
        /// <summary>
        /// Finds the closest inside indices just below and just above the nearest line. The found
        /// flags are reset first, so stale iBelow and iAbove values are ignored.
        /// </summary>
        private void EstablishNearestLines(ZalriVia.StringLineCalcStruct[] stringLineCalcStructIncoming)
        {
            this.bAboveFound = false;
            this.bBelowFound = false;
            if (this.iNumberShortestDist > 0)
            {
                for (int i = this.iNumberShortestDist - 1; i >= 0; i--)
                {
                    if (stringLineCalcStructIncoming[i].bInsideProfileNumber)
                    {
                        this.iBelow = i;
                        this.bBelowFound = true;
                        break;
                    }
                }
            }
            if (this.iNumberShortestDist + 1 < stringLineCalcStructIncoming.Length)
            {
                for (int i = this.iNumberShortestDist + 1; i < stringLineCalcStructIncoming.Length; i++)
                {
                    if (stringLineCalcStructIncoming[i].bInsideProfileNumber)
                    {
                        this.iAbove = i;
                        this.bAboveFound = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Releases the renderers, bitmap and graphics. The camera passed to the constructor is
        /// disposed here too, so it must not be used after this instance is disposed.
        /// </summary>
        public override void Dispose()
        {
            if (this.drawExcavatorIn3D != null)
            {
                this.drawExcavatorIn3D.Dispose();
            }
            if (this.camClass != null)
            {
                this.camClass.Dispose();
            }
            if (ScreenBitmap != null)
            {
                ScreenBitmap.Dispose();
            }
            if (graphics != null)
            {
                graphics.Dispose();
            }
            if (drawStringLines != null)
            {
                drawStringLines.Dispose();
            }
        }
        /// <summary>
        /// Repaints the static 3D background into the off-screen bitmap: the shaded ground mesh,
        /// profile lines, string lines, background maps, stored points, the selected height point
        /// and benchmarks. The mesh is built only while centerLineArraysFound is false, and
        /// triangles only when fill lines are shown.
        /// </summary>
        public override void ReDrawGround()
        {
            if (!centerLineArraysFound)
            {
                if (this.showFillLine || this.showProfiles)
                {
                    centerLineArraysFound = true;
                    this.coordinatesForDrawingTriangles.Clear();
                    this.trianglesForDrawingTriangles.Clear();
                    this.GetCenterLineArrays();
                    this.profileNumbers = this.lineNumbersArrayCenterLines.ToArray();
                    this.profileVectorArrays = this.profileArrays.ToArray();
                    this.previouslyAddedCoordinates = 0;
                    if (showFillLine)
                    {
                        // Coordinates go into one flat list, profile by profile.
                        // previouslyAddedCoordinates tracks where profile j starts, so triangle
                        // corners index into that list. Example: profiles of 4 and 5 points put
                        // profile 1 at offset 4.
                        for (int j = 0; j < this.profileNumbers.GetLength(0) - 1; j++)
                        {
                            if (j == 0)
                            {
                                this.coordinatesForDrawingTriangles.AddRange(this.profileVectorArrays[j]);
                                this.coordinatesForDrawingTriangles.AddRange(this.profileVectorArrays[j + 1]);
                            }
                            else
                            {
                                this.coordinatesForDrawingTriangles.AddRange(this.profileVectorArrays[j + 1]);
                            }
                            // Matching line-index sets allow a plain strip of two triangles per
                            // segment. Any difference needs the merge that fans across the lines
                            // one profile lacks.
                            if (this.profileNumbers[j].Length == this.profileNumbers[j + 1].Length)
                            {
                                bool isEqual = true;
                                for (int k = 0; k < this.profileNumbers[j].Length; k++)
                                {
                                    if (this.profileNumbers[j][k] != this.profileNumbers[j + 1][k])
                                    {
                                        isEqual = false;
                                        break;
                                    }
                                }
                                if (isEqual)
                                {
                                    this.CreateTrianglesWhenEqual(this.profileVectorArrays[j], this.profileVectorArrays[j + 1]);
                                }
                                else
                                {
                                    this.CreateTrianglesWhenNotEqual(this.profileVectorArrays[j], this.profileVectorArrays[j + 1], this.profileNumbers[j], this.profileNumbers[j + 1]);
                                }
                            }
                            else
                            {
                                this.CreateTrianglesWhenNotEqual(this.profileVectorArrays[j], this.profileVectorArrays[j + 1], this.profileNumbers[j], this.profileNumbers[j + 1]);
                            }
                            this.previouslyAddedCoordinates = this.previouslyAddedCoordinates + this.profileVectorArrays[j].Length;
                        }
                        // The shading steps run in this order: winding, normals, light angle,
                        // centroid and colour, with gamma and scale taken from the project
                        // settings.
                        this.coordinatesArray = (Vector3[])this.coordinatesForDrawingTriangles.ToArray(typeof(Vector3));
                        this.pPointArray = new System.Drawing.Point[this.coordinatesArray.Length];
                        this.triangleArray = (ZalriViaTriangle[])this.trianglesForDrawingTriangles.ToArray(typeof(ZalriViaTriangle));
                        this.readXMLCalcClass.SortTrianglesClockwise(this.coordinatesArray, ref this.triangleArray);
                        this.readXMLCalcClass.CalculateNormalOfTriangle(this.coordinatesArray, ref this.triangleArray);
                        this.readXMLCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref this.triangleArray);
                        this.readXMLCalcClass.SetBarryCenter(this.coordinatesArray, ref this.triangleArray);
                        this.readXMLCalcClass.SetColorOfTriangle(ref this.triangleArray, this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
                    }
                }
            }
            // The bitmap is cleared on every call, so the background follows the current camera.
            this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.graphics, mainMenuForm.HighContrast);


            if (showFillLine)
            {
                this.DrawGround(this.graphics, true);
            }

            if (this.showFillLine || this.showProfiles)
            {

                for (int i = 0; i < this.profileVectorArrays.GetLength(0); i++)
                {
                    this.drawStringLines.drawLine(this.graphics, this.profileVectorArrays[i], drawStringLines.BlackPen);
                }
            }

            // String lines and background maps are drawn over the mesh and the profile lines.
            this.drawStringLines.DrawGround(this.graphics, true);
            for (int k = 0; k < this.mainMenuForm.zalriViaBackGroundMapStruct.Length; k++)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawIndexPointsBackGroundMap(this.mainMenuForm.zalriViaBackGroundMapStruct[k], this.camClass, this.graphics, this.drawStringLines.BlackBrush, this.gpsGetInfo);
                this.drawStringLines.DrawBackGroundmapStruct(this.graphics, this.mainMenuForm.zalriViaBackGroundMapStruct[k], this.gpsGetInfo.drawImageClass.bSelectPoint);
            }

            this.RedrawPointsStored();


            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.drawStringLines.drawPoint(this.graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawStringLines.ZalriViaWhiteBrush);
            }

            if (this.gpsGetInfo.ShouldBencharksBeDrawn) { this.gpsGetInfo.DrawBenchmarks(this.graphics); }
        }
        /// <summary>
        /// Map-view counterpart of ReDrawGround. It does the same one-time mesh build, then draws
        /// with the map projection and adds DXF text when enabled.
        /// </summary>
        public void ReDrawGroundMapView()
        {

            if (!centerLineArraysFound)
            {
                if (this.showFillLine || this.showProfiles)
                {
                    centerLineArraysFound = true;
                    this.coordinatesForDrawingTriangles.Clear();
                    this.trianglesForDrawingTriangles.Clear();
                    this.GetCenterLineArrays();
                    this.profileNumbers = this.lineNumbersArrayCenterLines.ToArray();
                    this.profileVectorArrays = this.profileArrays.ToArray();
                    this.previouslyAddedCoordinates = 0;
                    if (showFillLine)
                    {
                        for (int j = 0; j < this.profileNumbers.GetLength(0) - 1; j++)
                        {
                            if (j == 0)
                            {
                                this.coordinatesForDrawingTriangles.AddRange(this.profileVectorArrays[j]);
                                this.coordinatesForDrawingTriangles.AddRange(this.profileVectorArrays[j + 1]);
                            }
                            else
                            {
                                this.coordinatesForDrawingTriangles.AddRange(this.profileVectorArrays[j + 1]);
                            }
                            if (this.profileNumbers[j].Length == this.profileNumbers[j + 1].Length)
                            {
                                bool isEqual = true;
                                for (int k = 0; k < this.profileNumbers[j].Length; k++)
                                {
                                    if (this.profileNumbers[j][k] != this.profileNumbers[j + 1][k])
                                    {
                                        isEqual = false;
                                        break;
                                    }
                                }
                                if (isEqual)
                                {
                                    this.CreateTrianglesWhenEqual(this.profileVectorArrays[j], this.profileVectorArrays[j + 1]);
                                }
                                else
                                {
                                    this.CreateTrianglesWhenNotEqual(this.profileVectorArrays[j], this.profileVectorArrays[j + 1], this.profileNumbers[j], this.profileNumbers[j + 1]);
                                }
                            }
                            else
                            {
                                this.CreateTrianglesWhenNotEqual(this.profileVectorArrays[j], this.profileVectorArrays[j + 1], this.profileNumbers[j], this.profileNumbers[j + 1]);
                            }
                            this.previouslyAddedCoordinates = this.previouslyAddedCoordinates + this.profileVectorArrays[j].Length;
                        }
                        this.coordinatesArray = (Vector3[])this.coordinatesForDrawingTriangles.ToArray(typeof(Vector3));
                        this.pPointArray = new System.Drawing.Point[this.coordinatesArray.Length];
                        this.triangleArray = (ZalriViaTriangle[])this.trianglesForDrawingTriangles.ToArray(typeof(ZalriViaTriangle));
                        this.readXMLCalcClass.SortTrianglesClockwise(this.coordinatesArray, ref this.triangleArray);
                        this.readXMLCalcClass.CalculateNormalOfTriangle(this.coordinatesArray, ref this.triangleArray);
                        this.readXMLCalcClass.CalculateAngleOfNormalOfTriangleVLightDirection(ref this.triangleArray);
                        this.readXMLCalcClass.SetBarryCenter(this.coordinatesArray, ref this.triangleArray);
                        this.readXMLCalcClass.SetColorOfTriangle(ref this.triangleArray, this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
                    }
                }
            }
            this.mainMenuForm.gmc.graphBitmapMet.ClearGraphicsGreenColor(this.graphics, mainMenuForm.HighContrast);


            if (showFillLine)
            {
                this.DrawGroundMapView(this.graphics, true);
            }

            if (this.showFillLine || this.showProfiles)
            {

                for (int i = 0; i < this.profileVectorArrays.GetLength(0); i++)
                {
                    this.drawStringLines.drawLineMapView(this.graphics, this.profileVectorArrays[i], drawStringLines.BlackPen);
                }
            }

            this.drawStringLines.DrawGroundMapView(this.graphics, true);
            for (int k = 0; k < this.mainMenuForm.zalriViaBackGroundMapStruct.Length; k++)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawIndexPointsBackGroundMapMapView(this.mainMenuForm.zalriViaBackGroundMapStruct[k], this.camClass, this.graphics, this.drawStringLines.BlackBrush, this.gpsGetInfo.drawImageClass.bSelectPoint, this.gpsGetInfo);
                this.drawStringLines.DrawBackGroundmapStructMapView(this.graphics, this.mainMenuForm.zalriViaBackGroundMapStruct[k], this.gpsGetInfo.drawImageClass.bSelectPoint);
            }

            this.RedrawPointsStoredMapView();


            if (gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.drawStringLines.drawPointMapView(this.graphics, mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint], drawStringLines.ZalriViaWhiteBrush);
            }

            if (this.gpsGetInfo.ShouldBencharksBeDrawn) { this.gpsGetInfo.DrawBenchmarksMapView(this.graphics); }
            if (this.gpsGetInfo.DrawTextDXF) { this.gpsGetInfo.DrawTextInPlans(this.graphics); }
        }
        /// <summary>
        /// Joins two profiles with identical line sets as a strip. For each segment j it adds two
        /// triangles over points j and j+1 of the first profile and the matching points of the
        /// second, which start firstArray.Length later. Example: offset 0 with three points each
        /// gives (0,1,3), (1,4,3), (1,2,4) and (2,5,4).
        /// </summary>
        private void CreateTrianglesWhenEqual(Vector3[] firstArray, Vector3[] secondArray)
        {
            for (int j = 0; j < firstArray.Length - 1; j++)
            {
                ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();
                ZalriViaTriangle thisTriangleTriangleOpossToThis = new ZalriViaTriangle();

                thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + j;
                thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + j + 1;
                thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + j;

                thisTriangleTriangleOpossToThis.Number_First_Point = this.previouslyAddedCoordinates + j + 1;
                thisTriangleTriangleOpossToThis.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + j + 1;
                thisTriangleTriangleOpossToThis.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + j;

                this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                this.trianglesForDrawingTriangles.Add(thisTriangleTriangleOpossToThis);
            }
        }
        /// <summary>
        /// Joins two profiles whose line sets differ, walking both with two cursors over their line
        /// indices. Segments whose ends match, or that share one end, become two-triangle quads.
        /// Where one profile has lines the other lacks, single triangles fan from the other
        /// profile's current point. Leftover segments at the end fan to the last point reached.
        /// Profiles with fewer than two points produce nothing.
        /// </summary>
        private void CreateTrianglesWhenNotEqual(Vector3[] firstArray, Vector3[] secondArray, int[] firstArrayNumbers, int[] secondArrayNumbers)
        {
            if (firstArray.Length > 1 && secondArray.Length > 1)
            {
                int storeFirstint = 0;
                int storeSecondint = 0;
                while (storeFirstint < firstArray.Length - 1 || storeSecondint < secondArray.Length - 1)
                {

                    // Both ends match: a normal quad, and both cursors advance.
                    if (firstArrayNumbers[storeFirstint] == secondArrayNumbers[storeSecondint] && firstArrayNumbers[storeFirstint + 1] == secondArrayNumbers[storeSecondint + 1])
                    {
                        ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();
                        ZalriViaTriangle thisTriangleTriangleOpossToThis = new ZalriViaTriangle();

                        thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                        thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        thisTriangleTriangleOpossToThis.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangleOpossToThis.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                        thisTriangleTriangleOpossToThis.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangleOpossToThis);
                        storeFirstint = storeFirstint + 1;
                        storeSecondint = storeSecondint + 1;
                    }
                    else if (firstArrayNumbers[storeFirstint] == secondArrayNumbers[storeSecondint] && firstArrayNumbers[storeFirstint + 1] < secondArrayNumbers[storeSecondint + 1])
                    {
                        ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();
                        ZalriViaTriangle thisTriangleTriangleOpossToThis = new ZalriViaTriangle();

                        thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                        thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        thisTriangleTriangleOpossToThis.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangleOpossToThis.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                        thisTriangleTriangleOpossToThis.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangleOpossToThis);
                        storeFirstint = storeFirstint + 1;
                    }
                    else if (firstArrayNumbers[storeFirstint] == secondArrayNumbers[storeSecondint] && firstArrayNumbers[storeFirstint + 1] > secondArrayNumbers[storeSecondint + 1])
                    {
                        ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();
                        ZalriViaTriangle thisTriangleTriangleOpossToThis = new ZalriViaTriangle();

                        thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                        thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        thisTriangleTriangleOpossToThis.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangleOpossToThis.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                        thisTriangleTriangleOpossToThis.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangleOpossToThis);
                        storeSecondint = storeSecondint + 1;
                    }
                    else if (firstArrayNumbers[storeFirstint + 1] == secondArrayNumbers[storeSecondint + 1] && firstArrayNumbers[storeFirstint] < secondArrayNumbers[storeSecondint])
                    {
                        ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();
                        ZalriViaTriangle thisTriangleTriangleOpossToThis = new ZalriViaTriangle();

                        thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                        thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        thisTriangleTriangleOpossToThis.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangleOpossToThis.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                        thisTriangleTriangleOpossToThis.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangleOpossToThis);
                        storeFirstint = storeFirstint + 1;
                        storeSecondint = storeSecondint + 1;
                    }
                    else if (firstArrayNumbers[storeFirstint + 1] == secondArrayNumbers[storeSecondint + 1] && firstArrayNumbers[storeFirstint] > secondArrayNumbers[storeSecondint])
                    {
                        ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();
                        ZalriViaTriangle thisTriangleTriangleOpossToThis = new ZalriViaTriangle();

                        thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                        thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        thisTriangleTriangleOpossToThis.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                        thisTriangleTriangleOpossToThis.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                        thisTriangleTriangleOpossToThis.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        this.trianglesForDrawingTriangles.Add(thisTriangleTriangleOpossToThis);
                        storeFirstint = storeFirstint + 1;
                        storeSecondint = storeSecondint + 1;
                    }
                    else if (firstArrayNumbers[storeFirstint] > secondArrayNumbers[storeSecondint])
                    {
                        for (; storeSecondint < secondArray.Length - 1 && firstArrayNumbers[storeFirstint] > secondArrayNumbers[storeSecondint]; storeSecondint++)
                        {
                            ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();

                            thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                            thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                            thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                            this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        }
                    }
                    else if (firstArrayNumbers[storeFirstint] < secondArrayNumbers[storeSecondint])
                    {
                        for (; storeFirstint < firstArray.Length - 1 && firstArrayNumbers[storeFirstint] < secondArrayNumbers[storeSecondint]; storeFirstint++)
                        {
                            ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();

                            thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                            thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                            thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                            this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        }

                    }
                    else
                    {
                        // No case applied, so both cursors move on without adding triangles.
                        storeFirstint++;
                        storeSecondint++;
                    }

                    // Once one profile is used up, the other's remaining segments fan to the last
                    // point of the used-up profile, and the method returns.
                    if (storeFirstint < firstArray.Length - 1 && storeSecondint >= secondArray.Length - 1)
                    {
                        //End of the array
                        for (; storeFirstint < firstArray.Length - 1; storeFirstint++)
                        {
                            ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();

                            thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                            thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + storeFirstint + 1;
                            thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                            this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        }
                        return;
                    }
                    else if (storeFirstint >= firstArray.Length - 1 && storeSecondint < secondArray.Length - 1)
                    {
                        //End of the array
                        for (; storeSecondint < secondArray.Length - 1; storeSecondint++)
                        {
                            ZalriViaTriangle thisTriangleTriangle = new ZalriViaTriangle();

                            thisTriangleTriangle.Number_First_Point = this.previouslyAddedCoordinates + storeFirstint;
                            thisTriangleTriangle.Number_Second_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint + 1;
                            thisTriangleTriangle.Number_Third_Point = this.previouslyAddedCoordinates + firstArray.Length + storeSecondint;

                            this.trianglesForDrawingTriangles.Add(thisTriangleTriangle);
                        }
                        return;
                    }
                }
            }

        }
        /// <summary>
        /// Fills the mesh triangles in the order produced by sorting them on camera distance to
        /// their centroid. Vertices in front of the camera are projected. A triangle is drawn if
        /// any corner is in front, with the other corners placed by GetPointCoordinateBehindCamera,
        /// and only if the on-screen check passes. With bResetPoints false no vertex is marked in
        /// front, so nothing is drawn.
        /// </summary>
        private void DrawGround(System.Drawing.Graphics graphicsIncoming, bool bResetPoints)
        {
            this.readXMLCalcClass.SetDistanceToBarryPointAndSort(ref this.triangleArray, camClass.vCameraPos, true);

            bool[] bInFront = new Boolean[coordinatesArray.Length];

            if (bResetPoints)
            {
                for (int i = 0; i < this.coordinatesArray.Length; i++)
                {
                    if ((UsefulBoolMethods.InFrontOfCamera(this.coordinatesArray[i], this.camClass)))
                    {
                        bInFront[i] = true;
                        // Screen points are cached in pPointArray, indexed like coordinatesArray.
                        Three_D_Functions_Class.ConvertToPointsOnScreen(this.coordinatesArray[i], ref pPointArray[i], drawGroundHelpVector, Matrix.Identity, camClass.MyViewPort, camClass.ProjectionMatrix, camClass.ViewMatrix);
                    }
                    else
                    {
                        bInFront[i] = false;
                    }
                }
            }
            for (int i = 0; i < this.triangleArray.Length; i++)
            {
                if (bInFront[this.triangleArray[i].Number_First_Point] || bInFront[this.triangleArray[i].Number_Second_Point] || bInFront[this.triangleArray[i].Number_Third_Point])
                {
                    if (bInFront[this.triangleArray[i].Number_First_Point])
                    {

                        this.drawTriangleArray[0] = this.pPointArray[this.triangleArray[i].Number_First_Point];
                    }
                    else
                    {
                        this.drawTriangleArray[0] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(this.coordinatesArray[this.triangleArray[i].Number_First_Point], this.camClass);
                    }

                    if (bInFront[this.triangleArray[i].Number_Second_Point])
                    {

                        this.drawTriangleArray[1] = this.pPointArray[this.triangleArray[i].Number_Second_Point];
                    }
                    else
                    {
                        this.drawTriangleArray[1] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(this.coordinatesArray[this.triangleArray[i].Number_Second_Point], this.camClass);
                    }
                    if (bInFront[this.triangleArray[i].Number_Third_Point])
                    {

                        this.drawTriangleArray[2] = this.pPointArray[this.triangleArray[i].Number_Third_Point];
                    }
                    else
                    {
                        this.drawTriangleArray[2] = Three_D_Functions_Class.GetPointCoordinateBehindCamera(this.coordinatesArray[this.triangleArray[i].Number_Third_Point], this.camClass);
                    }
                    if (UsefulBoolMethods.PointArrayOnScreen(this.drawTriangleArray, mainMenuForm))
                    {
                        graphicsIncoming.FillPolygon(this.triangleArray[i].brushToDraw, this.drawTriangleArray);
                    }
                }
            }
        }
        /// <summary>
        /// The map projection has no behind-camera case, so every vertex is converted. Each
        /// triangle is filled when the on-screen check passes, in the order left by the last sort.
        /// </summary>
        private void DrawGroundMapView(System.Drawing.Graphics graphicsIncoming, bool bResetPoints)
        {
            if (bResetPoints)
            {
                Map_Functions_Class.ConvertToPointsOnScreen(this.coordinatesArray, ref this.pPointArray, camClass);
            }

            for (int i = 0; i < this.triangleArray.Length; i++)
            {
                this.drawTriangleArray[0] = this.pPointArray[this.triangleArray[i].Number_First_Point];
                this.drawTriangleArray[1] = this.pPointArray[this.triangleArray[i].Number_Second_Point];
                this.drawTriangleArray[2] = this.pPointArray[this.triangleArray[i].Number_Third_Point];
                if (UsefulBoolMethods.PointArrayOnScreen(this.drawTriangleArray, mainMenuForm))
                {

                    graphicsIncoming.FillPolygon(this.triangleArray[i].brushToDraw, this.drawTriangleArray);
                }
            }
        }
        /// <summary>
        /// Draws the stored documentation points only when gpsGetInfo has them switched on.
        /// </summary>
        public override void RedrawPointsStored()
        {
            if (gpsGetInfo.bShowStoredPoints)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawDocumentation(this.graphics, this.mainMenuForm.DocumentationStructForDisplaying, this.camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }
        public void RedrawPointsStoredMapView()
        {


            if (gpsGetInfo.bShowStoredPoints)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawDocumentationMapView(this.graphics, this.mainMenuForm.DocumentationStructForDisplaying, this.camClass, gpsGetInfo.drawImageClass.updateExcavator);
            }
        }
        /// <summary>
        /// Per-frame drawing: copies the background, then draws the bucket's current profile in
        /// blue, the link to the selected height point, both cut lines, the height arrow, and the
        /// machine or its cross. Cut lines whose latches are still clear are calculated here,
        /// forward first, because the sideways calculation changes the sampling direction.
        /// </summary>
        public override void DrawIn3D(System.Drawing.Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {

            graphicsIncoming.DrawImage(this.ScreenBitmap, 0, 0);
            // The points are the per-line offsets added to the bucket coordinate; fewer than two
            // points draw nothing.
            Vector3[] vectArray = this.SetVector3ForProfileArray(profileCalcStructArray, vBucketCoordinate, out this.lineNumbersDrawCenterLineWhileMoving);
            if (vectArray.Length > 1)
            {
                this.drawStringLines.drawLine(graphicsIncoming, vectArray, this.drawStringLines.BluePen);
            }

            if (this.gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.vToDraw[0] = this.vBucketCoordinate;
                this.vToDraw[1] = this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, this.vToDraw, System.Drawing.Color.Blue, this.gpsGetInfo.camClass, 1);
                // Stores the horizontal distance from the bucket to the selected point in
                // gpsGetInfo.
                this.gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(this.vToDraw[0], this.vToDraw[1]);
            }
            if (this.gpsGetInfo.DrawCutlines)
            {
                if (!this.cutlinesCalculatedForward)
                {
                    this.GetPointArrayToDrawLevel(this.gpsGetInfo.drawImageClass.fMeterEqualsPixels, this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, this.gpsGetInfo.drawImageClass.updateExcavator.AS.fCompassAngle);
                }

                Vector3[] vDrawArray = new Vector3[this.distanceArrayForward.Length];
                for (int i = 0; i < this.distanceArrayForward.Length; i++)
                {
                    // Converts each forward sample back to world space. The distance goes along
                    // the bearing, X with the sine and Z with the cosine, and Y is the bucket
                    // height minus the sample height. Example: bearing 0, distance 2 and height
                    // 0.5 give bucket X, bucket Y minus 0.5, and bucket Z plus 2.
                    vDrawArray[i] = new Vector3(this.distanceArrayForward[i] * (float)Math.Sin(this.forwardDirection) + vBucketCoordinate.X, this.vBucketCoordinate.Y - this.heightArrayForward[i], this.distanceArrayForward[i] * (float)Math.Cos(this.forwardDirection) + vBucketCoordinate.Z);
                }
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vDrawArray, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);

                if (!this.cutlinesCalculatedSideways)
                {
                    // The sideways view is requested with the compass angle turned a quarter turn.
                    this.GetPointArrayToDrawBucketLevel(this.gpsGetInfo.drawImageClass.updateExcavator.MeterEqualsPixelsBucketView, this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, this.gpsGetInfo.drawImageClass.updateExcavator.AS.fCompassAngle + (float)(Math.PI / 2));
                }

                vDrawArray = new Vector3[this.distanceArraySideways.Length];
                for (int i = 0; i < this.distanceArraySideways.Length; i++)
                {
                    // Sideways distances are negated before conversion, which flips them relative
                    // to the edge bearing.
                    vDrawArray[i] = new Vector3(-this.distanceArraySideways[i] * (float)Math.Sin(this.sideWaysDirection) + vBucketCoordinate.X, this.vBucketCoordinate.Y - this.heightArraySideways[i], -this.distanceArraySideways[i] * (float)Math.Cos(this.sideWaysDirection) + vBucketCoordinate.Z);
                }
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnly(graphicsIncoming, vDrawArray, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);
            }
            // The arrow is hidden when the last calculation ended outside the map.
            if (this.gpsGetInfo.DrawArrow && this.LVI_Exception != GPS_Classes.ProjectCalculationResultEnum.P5_BT_OutsideMap)
            {
                this.mainMenuForm.gmc.graphBitmapMet.DrawArrow(vBucketCoordinate, this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, graphicsIncoming, this.gpsGetInfo.ArrowBrush, camClass, this.gpsGetInfo.ArrowPen);
            }
            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachine(graphicsIncoming);
            }
            else
            {

                this.DrawExcavatorAsCross(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }
        }
        /// <summary>
        /// Map-view version of DrawIn3D, with the same order of steps and the same cut-line
        /// latches. It draws with the map-view routines and has no arrow.
        /// </summary>
        public void DrawIn3DMapView(System.Drawing.Graphics graphicsIncoming, HeightOfBucket heightOfBucketEnum, dVector3 differenceBucketBoomBolt, dVector3 dLeftBucketCoordinateIncoming, dVector3 dRightBucketCoordinateIncoming, bool drawCross)
        {

            graphicsIncoming.DrawImage(this.ScreenBitmap, 0, 0);
            Vector3[] vectArray = this.SetVector3ForProfileArray(profileCalcStructArray, vBucketCoordinate, out this.lineNumbersDrawCenterLineWhileMoving);
            if (vectArray.Length > 1)
            {
                this.drawStringLines.drawLineMapView(graphicsIncoming, vectArray, this.drawStringLines.BluePen);
            }

            if (this.gpsGetInfo.drawImageClass.bShowHeightPoint)
            {
                this.vToDraw[0] = this.vBucketCoordinate;
                this.vToDraw[1] = this.mainMenuForm.mainMenuForm.zalriViaBackGroundMapStruct[gpsGetInfo.drawImageClass.iBackMapPoint].vVectorArray[gpsGetInfo.drawImageClass.jBackMapPoint];
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, this.vToDraw, System.Drawing.Color.Blue, this.gpsGetInfo.camClass, 1);
                this.gpsGetInfo.fDistanseToPointWhenPoint = dVector3.DistanceFromXZ(this.vToDraw[0], this.vToDraw[1]);
            }
            if (this.gpsGetInfo.DrawCutlines)
            {
                if (!this.cutlinesCalculatedForward)
                {
                    this.GetPointArrayToDrawLevel(this.gpsGetInfo.drawImageClass.fMeterEqualsPixels, gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, this.gpsGetInfo.drawImageClass.updateExcavator.AS.fCompassAngle);
                }
                Vector3[] vDrawArray = new Vector3[distanceArrayForward.Length];

                for (int i = 0; i < distanceArrayForward.Length; i++)
                {
                    vDrawArray[i] = new Vector3(distanceArrayForward[i] * (float)Math.Sin(this.forwardDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - this.heightArrayForward[i], distanceArrayForward[i] * (float)Math.Cos(forwardDirection) + vBucketCoordinate.Z);
                }
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vDrawArray, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);

                if (!this.cutlinesCalculatedSideways)
                {
                    this.GetPointArrayToDrawBucketLevel(gpsGetInfo.drawImageClass.updateExcavator.MeterEqualsPixelsBucketView, this.gpsGetInfo.drawImageClass.fBucketHeightComparedToDiggingHeight, this.gpsGetInfo.drawImageClass.updateExcavator.AS.fCompassAngle + (float)(Math.PI / 2));
                }

                vDrawArray = new Vector3[distanceArraySideways.Length];
                for (int i = 0; i < distanceArraySideways.Length; i++)
                {
                    vDrawArray[i] = new Vector3(-distanceArraySideways[i] * (float)Math.Sin(this.sideWaysDirection) + vBucketCoordinate.X, vBucketCoordinate.Y - this.heightArraySideways[i], -distanceArraySideways[i] * (float)Math.Cos(this.sideWaysDirection) + vBucketCoordinate.Z);
                }
                this.mainMenuForm.gmc.graphBitmapMet.drawLineTwoCoordinatesOnlyMapView(graphicsIncoming, vDrawArray, this.gpsGetInfo.CutlineColor, this.gpsGetInfo.camClass, this.gpsGetInfo.WidthPenCutlines);
            }
            if (!drawCross)
            {
                this.drawExcavatorIn3D.DrawMachineMapView(graphicsIncoming);
            }
            else
            {

                this.DrawExcavatorAsCrossMapView(heightOfBucketEnum, graphicsIncoming, differenceBucketBoomBolt, dLeftBucketCoordinateIncoming, dRightBucketCoordinateIncoming);
            }
        }
        /// <summary>
        /// Two-point buffer for the line from the bucket to the selected point.
        /// </summary>
        Vector3[] vToDraw = new Vector3[2];
        private Vector3[] SetVector3ForProfileArray(ZalriVia.StringLineCalcStruct[] profileArrayIncoming, Vector3 coordinateToUse, out int[] stringLineNumbers)
        {
            int iNumberInside = 0;
            Vector3[] returnArray;
            for (int i = 0; i < profileArrayIncoming.Length; i++)
            {
                if (profileArrayIncoming[i].bInsideProfileNumber && !this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[i].bNoHeightInfo)
                {
                    iNumberInside++;
                }
            }
            stringLineNumbers = new int[iNumberInside];
            returnArray = new Vector3[iNumberInside];
            int countNumber = 0;
            for (int i = 0; i < profileArrayIncoming.Length; i++)
            {
                if (profileArrayIncoming[i].bInsideProfileNumber && !this.mainMenuForm.xmlMapInfo.stringLinesToCalculateFrom[i].bNoHeightInfo)
                {
                    returnArray[countNumber] = Vector3.Add(profileArrayIncoming[i].deltaValueCoordinate, coordinateToUse);
                    stringLineNumbers[countNumber] = i;
                    countNumber++;
                }
            }

            return returnArray;
        }
        /// <summary>
        /// Recolours the existing triangles from the current gamma and difference-scale settings
        /// without rebuilding the mesh.
        /// </summary>
        public override void RecalculateColorTriangles()
        {
            this.readXMLCalcClass.SetColorOfTriangle(ref this.triangleArray, this.mainMenuForm.zalriViaProjectSettingsIO.ReadGammaValue(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject), this.mainMenuForm.zalriViaProjectSettingsIO.ReadDifferenceScale(this.mainMenuForm.zalriViaProjectSettingsIO.CurrentProject));
        }
    }

}
