#region Using

using ZalriVia.Business.Kinematics;
using TorlaLin.Forms.MainMenu;
using Microsoft.DirectX;
using System;
using System.Drawing;
#endregion

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Public flag that other code can set to request that the ground is redrawn on the next
        /// pass.
        /// </summary>
        public bool redrawGroundNextTime;

        private System.Drawing.Rectangle sensorWarnRectangle;

        private PensDrawImageClass pensDrawImageClass;
        private BitmapsGraphicsImageAttDrawImageClass bitmapsGraphicsImageAttDrawImageClass;

        public SolidBrushDrawImageClass solidBrushDrawImageClass;

        private GPS_Classes.CompassAndCameraDirectionClass compassAndCameraDirectionClass;

        #region VARIABLES

        #region PRIVATES
        private bool drawArrowsForTurningCamera = false;
        private bool loggAllTheTimeAutoDoc = false;

        #region ATTRIBUTES
        /// <summary>
        /// The last coordinate stored, kept for comparing distances against the next one.
        /// </summary>
        private dVector3 dLastCoordinateStored;




        /// <summary>
        /// Distance threshold for redrawing in GPS mode; being const, it is fixed at compile time
        /// and cannot be changed at run time.
        /// </summary>
        const float fDistToRedrawGPS = 5.0F;

        public bool bShowHeightPoint = false;

        public float fHeightSInglePointGPSMode = 0;

        private bool logAutomatically = false;

        #endregion ATTRIBUTES
        #endregion PRIVATES
        #endregion VARIABLES

        #region DATASTRUCTURES
        System.Drawing.Graphics DrawImageGraphics;
        System.Drawing.Font font_s16_SA;

        System.Drawing.Font font_s40_SA;
        System.Drawing.Font font_s24_SA;

        System.Drawing.Font font_s12_SA;
        System.Drawing.Font font_s20_SA;

        System.Drawing.Font font_s30_SA;
        System.Drawing.Font font_s22_SA;

        System.Drawing.Font font_s10_SA;
        System.Drawing.Font font_s8_SA;
        #endregion DATASTRUCTURES

        /// <summary>
        /// Background map grid for tereading over during HMI shows.
        /// </summary>
        public ZalriVia.floatArrayStruct fLaserHits;

        private bool showLineBucketView = false;

        ZalriVia.LaserReferenceType laserReferenceType;

        public ZalriVia.ReadWriteClasses.GPS_ScreenSettingsStruct gpsScreenStruct;

        /// <summary>
        /// This is the flag that really decides if the target line is to be projected.
        /// </summary>
        bool bProjectionToBeDoneInGps = false;

        /// <summary>
        /// Let us define the availableCountrys
        /// </summary>
        private AvailableCountrys availableCountrys;
        public bool isWaypointActive = false;

        int iLeftMostPoint;
        int iLowestPoint;

        public GPS_GetInfoClass gpsGetInfo;

        int iShowPointStored;
        public bool bShowPointStored;


        #region VARIABLES

        #region PUBLIC

        public float fLaserValue = 0.0F;
        #endregion PUBLIC

        #region PRIVATE

        #region ROUND_XML_ATT

        #region PARSED_VALUES
        /// <summary>
        /// Array to hold all the drawing information for the different setting. 
        /// </summary>
        private DrawImageClass.WhatToDisplayTopViewGPS[] InformationToDisplayTopViewArray = null;

        public TypeOfViewEnumZalriViaGPSEnum typeOfViewEnumZalriViaGPSEnum;

        #endregion PARSED_VALUES
        #endregion ROUND_XML_ATT

        /// <summary>
        /// Starts false, so no background map is drawn until one is enabled.
        /// </summary>
        bool bShowBackGroundMap = false;

        public float fBucketHeightComparedToDiggingHeight;
        public float fLaserHeightForProfileCanalAndWall;

        #region ROUND_XML_ATT

        #region VALUES

        // grade XML values from parameter file
        float fGradeDirection = 0;


        float fGradeTotalGain = 0;
        float fGradeTotalGainBucketView = 0;
        int iHalfTrenchWidthInPixels = 0;
        int iBoomOff_XInPixels = 0;
        float fProfileHeightDifference = 0;
        float fProfileSteepnes = 0;

        #region PROFILE

        /// <summary>
        /// Distances in metres along the profile; the matching int fields below hold pixel values.
        /// </summary>
        float
            fDistanceFromBucketTipProfileEnd, // Value for next part
            fDistToProfileStartPoint,
            fDistanceToProfileFloorFromProfileStart;

        /// <summary>
        /// Pixel offsets matching the float profile distances above.
        /// </summary>
        int
            iZDistToProfileStartPoint,
            iZDistanceToProfileFloor;

        #endregion PROFILE

        #region PROFILE_END

        /// <summary>
        /// Distance from bucket tip to Profile End
        /// </summary>
        private double dDistanceToWayPoint;
        #endregion PROFILE_END

        #region CANAL
        /// <summary>
        /// Canal geometry in metres; the int fields that follow hold the same quantities in pixels.
        /// </summary>
        float
            fDistanceFromBucketTipCanalEnd,
            fCanalSteepnes,
            fCanalHeightDifference,
            fCanalBottomLength,
            fDistToCanalStartPoint,
            fDistanceToCanalFloorFromCanalStart;

        /// <summary>
        /// Pixel counterparts of the canal distances above.
        /// </summary>
        int
            iZDistToCanalStartPoint,
            iZDistanceToCanalFloor,
            iCanalFloorLength;
        #endregion CANAL

        float fLengthTopAreaTargetArrow, fMeterEqualsPixelsTargetArrowSides;

        /// <summary>
        /// Scale factor from metres to pixels in the side view.
        /// </summary>
        public float fMeterEqualsPixels;
        /// <summary>
        /// Scale factor from metres to pixels in the top view, which may differ from the side view.
        /// </summary>
        float fMeterEqualsPixelsTopView;

        #endregion VALUES

        #region PARSED_VALUES

        #region TARGET_ARROW

        int iTargetArrowHeightMiddle, iTargetWidth, iTargetGoalDistanceFromSide, iTargetTextDistanceFromSide, iTargetHeight;

        #endregion TARGET_ARROW

        #region PROFILE_END
        /// <summary>
        /// Way point saved on command by bucket or "SetWaypoint" button
        /// </summary>
        private dVector3 dWayPoint;

        #endregion PROFILE_END

        #region BASIC_ATT

        /// <summary>
        /// The bucket view bitmap width plus one pixel.
        /// </summary>
        int iBucketWiewBitMapWidthPlussOne;

        #endregion BASIC_ATT
        #endregion PARSED_VALUES
        #endregion ROUND_XML_ATT
        #region ROUND_ATTRIBUTES



        #region MEASURE_MODE

        float
            fMeasureModeHeightDiff,	// Variables for measure mode
            fMeasureModeLengthDiff,
            fMeasureModeDistDiff,
            fMeasuredAngle,
            fMeasuredPercent;
        #endregion MEASURE_MODE

        /// <summary>
        /// This is used to store value of Grade line.
        /// </summary>
        float
            fUpperXValue,
            fLowerXValue;

        /// <summary>
        /// We need so many steps so we make some temporary values.
        /// </summary>
        int
            iHalfOfDiggingTolerance,
            iHalfOfDiggingToleranceBucketView,
            iYLeftGradePointToSubtract,
            iYRightGradePointToAdd,
            iYLeftGradePointToSubtractBucketView,
            iYRightGradePointToAddBucketView,
            iLevelUnderBucketTipHeightBucketView,
            iLevelUnderBucketTipHeight,
            iLevelHeightGradeTopView,
            iLowestPointInBucketViewDrawing,
            iFirstLevelHeight,
            iDiggingDepthToBeltRotPoint,
            iDiggingDepthToReferenceLevel,
            iDiggingDepthToReferenceLevelBucketView,
            iReferenceLevelToDiggingHeight;

        float fLaserCheckValue;

        System.Drawing.Point pBucketTipPointTopView;

        public float fVarianCalibrationValue = 0;

        System.Drawing.Point pVariationCalibrationStartLine;

        public bool bStoreValuesWhenBucketDefine = false;
        System.Drawing.RectangleF TestExcavatorRectangleF;
        System.Drawing.Rectangle TestExcavatorRectangle;

        /// <summary>
        /// bLaserHit and bLaserHitThisTime are kept separately so a hit in the current update can
        /// be told apart from the remembered state.
        /// </summary>
        public bool bLaserHit;
        public bool bLaserHitThisTime;

        TorlaLin.DrawingClasses.GraphicClasses.BatteryPowerIcon batteryPowerIcon;

        #region BOOL

        /// <summary>
        /// tells us that the values are set.
        /// </summary>
        bool
            bReferencePointSet,
            bDiggingSettingsSet;

        public bool bShowTargetArrow = false;           // Flaggen som visar om Targetpilen skall visas.
        public bool bShowTopView = false;		// Flaggen som visar om topView skall visas.
        public bool bShowBucketView = false; // Bucketview visas inte från början
        public bool bShowDiggingHeight = false; // The connecting line between the reference level sensor
        // and the bucket is shown.
        public bool bShowDiggingLength = false; // The connecting line between the reference level sensor
        // and the bucket is shown.
        /// <summary>
        /// Tells us to show the height from reference level
        /// </summary>
        bool bShowHeightFromReference = false;

        /// <summary>
        /// Default they don't equal zero.
        /// </summary>
        bool

            bCanalVerticalDistanceEqualsZero = false,
            bProfileVerticalDistanceEqualsZero = false;

        /// <summary>
        /// This boolean value tells us if we are in laserReferenced mode.
        /// </summary>
        public bool bLaserReferenceMode = false;

        /// <summary>
        /// Value to store height of distance to sting.
        /// </summary>
        private double dToBeStringDiggingHeight = 0;

        private Vector3 vFirstMeasurePoint, vSecondMeasurePoint;

        #endregion BOOL
        #endregion ROUND_ATTRIBUTES

        #region ENUMERATORS

        /// <summary>
        /// matcher bucket icon stl-file with current bucket
        /// </summary>
        ZalriVia.CurrentExcavatorType currentExcavatorTypeEnum;

        /// <summary>
        /// Style determines visual properties of bucket view, for instance
        /// Style is BucketWhenCurve instructs program to draw bucket icon when 
        /// current mode is Curve. 
        /// </summary>
        public ZalriVia.HeightOfBucket heightOfBucketEnum;

        FocusSetting focusSettingEnum;

        ChangeColor changeColorEnum;

        ZalriVia.Possible_Projects_OneDTwoD topLevelDiggingModeEnum;

        #endregion ENUMERATORS

        private OtherAngleView otherAngleView;

        System.Drawing.Rectangle TargetArrowRectangle;

        System.Drawing.Size
            VariationCalibrationSize,
            PictureSize;

        #region PROPERTIES

        /// <summary>
        /// The Whole excavator object with all its propertys.
        /// </summary>
        public UpdateExcavator updateExcavator;

        /// <summary>
        /// While this is true the bucket tip result is NaN, and drawing is skipped rather than
        /// plotting invalid coordinates.
        /// </summary>
        public bool bBucketTipValue_Nan; // tip calculation NaN, prevent drawing

        #endregion PROPERTIES

        #region BITMAPS_AND_BRUSHES

        #region ingoing
        Graphics
            SideviewGraphics, // Graphics object for SideView
            TopViewGraphics, // Graphics object for TopView
            BucketViewGraphics,
            WarningBitmapGraphcis;
        #endregion ingoing

        #region outgoing

        public Bitmap ScreenBitmap;

        System.Drawing.Bitmap
            TopViewBitmap,
            BucketViewBitmap,
            SideWiewBitmap,
            turnBitmap1 = null,		// Camera turns we need four different bitmaps
            turnBitmap2 = null,		// since we turn with arrows we need four.
            turnBitmap3 = null,
            turnBitmap4 = null,
            TargetBitmap,
            WarningBitmap,
            bitmapLaser_LOW1,
            bitmapLaser_LOW2,
            bitmapLaser_HIGH1,
            bitmapLaser_HIGH2,
            bitmapLaser_SpotOn1,
            bitmapLaser_SpotOn2,
            bitmapLaser_NoHit,
            HeightAlarmBitmap,
            ReflaserBitmap;

        System.Drawing.Rectangle
            TargetBitmapRectangle,
            VariationCalibrationTopViewBitmapSizeRectangle,
            SideViewBitmapRectangle;	// stamper bitmap on this point on screen.
        #endregion outgoing

        RectangleF
            DiggingsettingsRectangle,
            BucketCalTextRectangle;

        Rectangle
            pBucketViewBitmapRectangle,
            DrillTextRectanle,
            ZaltetroTopViewRectangle,
            VariationCalibrationCompassRectangle,
            DiggingHeightRectangle,
            pDiggingLengthRectangle;

        Rectangle
            HeightFromReferenceRectangle,
            StorePointRectangle, // Rectangle that takes up the correct space in storeField
            recWhereToDrawTopView,	// Is the rectangle that defines the limits for where TopView
                                    // shall be drawn.
            recSizeOfTopView,
            drawGroundRectangle,	// The rectangle to draw under
            pToDrawGroundBitmap;

        #endregion BITMAPS_AND_BRUSHES

        #region STRINGS
        #region STRINGS_MEASURE_MODE_AND_EXCAVATOR

        // strings for measure mode
        string
            sMeasureModeHeightDiff,
            sMeasureModeLengthDiff,
            sMeasureModeDistDiff,
            sMeasuredAngle,
            sMeasuredPercent,
            sShortForMeter,
            sShortForAngle;

        // string for current excavator
        string
            sCurrentExcavator;
        #endregion STRINGS_MEASURE_MODE_AND_EXCAVATOR
        #region STRINGS_MESSAGES

        // strings for messages
        string
            sRefBucketString,	// These strings are for messages that 
            sRefLaserString,	// Messages show when given criteria are not
            sRefLaserString_SecondPartProfile,
            sRefLaserString_SecondPartCanal,
            sRefLaserString_SecondPartWall,
            sHalfOfDiggingTolerance,
            sDefineWithBucketStringFirstStep,
            sDefineWithBucketStringSecondStep,
            sSetFirstChangePointString,
            sSetSecondChangePointString,
            sDiggingSettingsNotSet,
            sBucketCalculationsNotValid,
            sTiltCalculationsNotValid,
            sContXCalculationsNotValid,
            sReferenceHeightNotSet,
            sDiggingHeight;
        #endregion STRINGS_MESSAGES

        #endregion STRINGS

        #region COLOURS
        System.Drawing.Color
            colBucketViewBackGroundColor,
            ScreenBitmapBackGroundColor,
            ScreenBitmapBackGroundColorOnTarget,
            ScreenBitmapBackGroundColorBelowTarget,
            colTextColor,
            colTopViewBackGroundColor;
        #endregion COLOURS

        #region POINT
        System.Drawing.Point
            pBeltRotationPoint, // The point around which both the belt and the Temp excavator rotates.
            pFirstDiggingDepthPoint, // The start-point for the plum bob digging height line.
            pSecondDiggingDepthPoint, // The end point for the plum bob digging height line.
            pFirstDiggingDepthPointBucketView,
            pSecondDiggingDepthPointBucketView,
            pBucketTipPoint, // Where we calculate the present position of the Bucket tip.
            pBeltRotationPointTopView,
            pBucketTipPointBucketView,
            pVariationCalibrationLocation;

        #endregion POINT

        #region POINT_ARRAY // holds the
        // X & Z coordinates of the trench
        Point[]
            #region GRADE
            FirstGradeArray, // ...(actually only the first element)
            SecondGradeArray, // corresponds to desired depth, or height.
            ThirdGradeArray,  // If there is a tolerance they are  
            FourthGradeArray, // separated by 1 cm.
            FifthGradeArray,  // the lowest values therefore contains the desired level.
            SixthGradeArray,  // In the last array the are separated by 2 cm, this data
            SeventhGradeArray,// contains the disered depth from grade direction 3 above.
            #endregion GRADE
            #region PROFILE
            ProfileArrayLevelOne,
            ProfileArrayLevelTwo,
            ProfileArrayLevelThree,
            ProfileArrayLevelFour,
            ProfileArrayLevelFive,
            ProfileArrayEndLevel,
            #endregion PROFILE
            #region CANAL
            CanalArrayLevelOne,
            CanalArrayLevelTwo,
            CanalArrayLevelThree,
            CanalArrayLevelFour,
            CanalArrayLevelFive,
            CanalArrayEndLevel,
            CanalArrayEndLevelOne,
            CanalArrayEndLevelTwo,
            CanalArrayEndLevelThree,
            CanalArrayEndLevelFour,
            CanalArrayEndLevelFive,
            CanalArrayEndEndLevel,
            #endregion CANAL
            #region TRENCH
            TrenchArrayLevelOne,
            TrenchArrayLevelTwo,
            TrenchArrayLevelThree,
            TrenchArrayLevelFour,
            TrenchArrayLevelFive,
            TrenchArrayLevelSix,
            TrenchArrayLevelSeven,
            #endregion TRENCH
            #region SINGLE_POINT 
            pGradeArray,	// The array that actually holds the pixelpositions
                            // for the points for the grade.
            pGradeArrayBucketView,
            pProfileArray,	// The array that holds the values for the profile point in the sideview 
            pCanalArray,	// Contains the Pixelpoints for the canal.
            GroundUnderTargetLine,
            GroundUnderTargetLineBucketView,
            ProfileGroundUnderTargetLine,
            CanalGroundUnderTargetLine,
            pGroundUnderTargetLineBucketView,
            pRotatedTopViewBoomPoints,	// Xv,Z[2]
            pRotatedTopViewArticBoomPoints,	// Xv, Z[2]
            pRotatedTopViewArmPoints,	// Xv, Z[2]
            pWhereToDrawZaltetroArraws,
            #endregion SINGLE_POINT
            ZaltetroTopView,
            pOriginalArrowZaltetro,
            pToDrawZaltetro,
            ZaltetroArrayLevel,
            pPointArrayToDrawLevels,
            pToFillGround,
            pToDrawTargetLine,
            pToDrawTargetLineReferenceProject;

        /// <summary>
        /// Integer screen points for the arrow, derived from the Vector3 arrays vArrowPoints and
        /// vOriginalArrowPoints.
        /// </summary>
        Point[] pArrowPoints; // This is the equalent of the pBoomPoints-array

        #endregion POINT_ARRAY

        #region POINT_ZALTETRO

        Point
            pWayPoint, pHeightPosMeasureMode,
            pLengthPosMeasureMode, pDistPosMeasureMode, // variable for measure mode.
            pPercentPosMeasureMode, pAnglePosMeasureMode;

        Point pFirstMeasurePoint, pSecondMeasurePoint;
        #endregion POINT_ZALTETRO

        #region ROUND_ATT

        #region RECTANGLES_MOVING_VARIABLESS

        RectangleF
            RectangleHeightPosTestExcavatorMode,
            RectangleLengthPosTestExcavatorMode,
            RectanglePercentPosTestExcavatorMode,
            RectangleAnglePosTestExcavatorMode;
        #endregion RECTANGLES_MOVING_VARIABLESS

        #region DIST_POS_VALUES

        int
            ZaltetroDistLeftLimit,	// Limit to the left of where we only present toView.
            ZaltetroDistRightLimit;	// Limit to the right of ...
        #endregion DIST_POS_VALUES
        #endregion ROUND_ATT

        #endregion PRIVATE
        #endregion VARIABLES

        TorlaLin.HelpClasses.ReadXMLCalculationClass readXmlCalculationClass;
        TorlaLin.HelpClasses.ZalriViaTriangle[] ArrowTriangles;
        /// <summary>
        /// Unrotated arrow geometry; keeping it apart from vArrowPoints lets each rotation start
        /// again from the original shape.
        /// </summary>
        Microsoft.DirectX.Vector3[] vOriginalArrowPoints;
        Microsoft.DirectX.Vector3[] vArrowPoints;

        public bool bFinishedWithEverything = false;

        public bool bSelectPoint;

        #region GPS

        /// <summary>
        /// Image for the warning bitmap rectangle.
        /// </summary>
        Bitmap gpsWarnBitmap;
        /// <summary>
        /// Image for the warning bitmap rectangle.
        /// </summary>
        Bitmap sensorBitmap;

        /// <summary>
        /// Rectangle for where the gpsWarnbitmap  is drawn if GPS-fault.
        /// </summary>
        Rectangle gpsWarnRectangle;

        /// <summary>
        /// Rectangle for where the status-image is drawn.
        /// </summary>
        Rectangle StatusRectangle;

        #endregion GPS

        public bool bBigBucketView;
        /// <summary>
        /// Holds the bucket view size before it was enlarged, so the normal size can be restored.
        /// </summary>
        public Rectangle OriginalBucketViewSize;
        Point pOriginalBucketViewRot;
        /// <summary>
        /// Set when the bucket view must be rescaled, for example after switching to or from the
        /// big bucket view.
        /// </summary>
        public bool bRecalcBucketView;
        /// <summary>
        /// Together with iOriginalBucketViewWidth, the bucket view size before any enlargement,
        /// kept for rescaling.
        /// </summary>
        int iOriginalBucketViewHeight;
        int iOriginalBucketViewWidth;
        float fRecalc;
        Point pRightPointWhenBoth;
        Font backToolFont;
        int iRightMostPoint;
        int iTurnCounter;
        int timesSinceStart;
        dVector3 previousCoordinate;
        bool reDrawPointsStored;
        bool cyrerexTimerSet;
        bool noNMEALogged;
        public bool bSemiAutomaticLaserReferenced;
        /// <summary>
        /// Counts updates since the laser was turned on.
        /// </summary>
        public int counterSinceLaserTurnedOn;

        /// <summary>
        /// Indices into the background map; each i and j pair gives a grid position, starting at 0
        /// and 0.
        /// </summary>
        public int iBackMapPoint = 0;
        public int jBackMapPoint = 0;
        /// <summary>
        /// A second index pair into the background map, used with the first pair to create a line.
        /// </summary>
        public int iBackMapPointTwoCreateLine = 0;
        public int jBackMapPointTwoCreateLine = 0;

        /// <summary>
        /// Plain wrapper over drawArrowsForTurningCamera with no checks of its own.
        /// </summary>
        public bool DrawArrowsForTurningCamera
        {
            get
            {
                return this.drawArrowsForTurningCamera;
            }
            set
            {
                this.drawArrowsForTurningCamera = value;
            }
        }

        /// <summary>
        /// Plain wrapper over logAutomatically with no checks of its own.
        /// </summary>
        public bool LogAutomatically
        {
            get
            {
                return this.logAutomatically;
            }
            set
            {
                this.logAutomatically = value;
            }
        }

        /// <summary>
        /// Distance of 0.05 from the measured line, i.e. 5 cm if the unit is metres.
        /// </summary>
        private float distanceFromMeasuredLine = 0.05f;
        bool hideExcavatorIn3D = true;
        /// <summary>
        /// Ground-storing threshold of 0.1, i.e. 10 cm if the unit is metres.
        /// </summary>
        float fLimitToStoreGround = 0.1f;

        /// <summary>
        /// coordinate number of current docn.
        /// </summary>
        public string sCoordinateNumberToStore = "";

        // This is for white lines
        private GetStringLineInfoClass.ToDrawLinesSideAndBucket[] getToDrawLineSide = new GetStringLineInfoClass.ToDrawLinesSideAndBucket[0];
        /// <summary>
        /// Starts empty for the same reason as getToDrawLineSide, so the bucket view can iterate it
        /// before any lines are set.
        /// </summary>
        private GetStringLineInfoClass.ToDrawLinesSideAndBucket[] ToDrawLineBucket = new GetStringLineInfoClass.ToDrawLinesSideAndBucket[0];

        /// <summary>
        /// Multiplying radians by this converts them to degrees, e.g. 0.5 rad * 57.2958 gives about
        /// 28.65 degrees.
        /// </summary>
        float fRadToDeg = 180f / (float)Math.PI;

        public string sCurrentBackGroundMap = "";

        /// <summary>
        /// Fixed x positions, in pixels, for the second and first text columns.
        /// </summary>
        float fSecondColumLocation = 340, fFirstColumLocation = 45;

        bool bNormalLaserOrientation = true;
        /// <summary>
        /// A number that is harcoded to represent the value that shall be accepted in distance from upper arrow to bottom.
        /// </summary>
        private float fDistanceAllowedFromUpperToBottom = 0.02F; // This is the limit of accepted that the upper and lower are allowed to be during a measurment.

        /// <summary>
        /// Starts true, the same default as bDrawLineToDiggingHeight, applied to the bucket view.
        /// </summary>
        bool bDrawLineToDiggingHeightBucketView = true;

        bool bDrawPercentBucket = true;

        /// <summary>
        /// Three points, one triangle: the upper arrow in the bucket view.
        /// </summary>
        System.Drawing.Point[] pUpperArrowPointsBucketView = new System.Drawing.Point[3];
        /// <summary>
        /// Three points, one triangle: the lower arrow in the bucket view.
        /// </summary>
        System.Drawing.Point[] pLowerArrowPointsBucketView = new System.Drawing.Point[3];

        string sStringToDrawOnBucket = "";

        /// <summary>
        /// Variation Calibration.
        /// </summary>
        public string sVariationCalibrationText = "";

        /// <summary>
        /// Scale factor for the variation calibration rectangle length; 1.0 draws it at its normal
        /// size.
        /// </summary>
        public float fLengthVariationCalibrationScale = 1.0F; // This shall schalle thelenght of the Varation calibration rectangle.
        public string sTestExcavatorString = "";
        public string sNumberInTestExavatorString = "";

        bool bFirstImageLaserDrawing = true;

        /// <summary>
        /// Steepness values below 0.001 are meant to be treated as flat; e.g. a 0.5 mm rise over 1
        /// m is 0.0005 and falls under this limit.
        /// </summary>
        float fUnderThisSteepnesDisregardGrade = 0.001f;

        /// <summary>
        /// Starts at the origin, so until a waypoint is set any distance is measured from zero.
        /// </summary>
        private Microsoft.DirectX.Vector3 vWayPoint = new Microsoft.DirectX.Vector3(0, 0, 0);

        /// <summary>
        /// Pairs with iNumberOfTimesReferenceLevelShown, which starts one higher.
        /// </summary>
        int iNumberOfTimesToShowReferenceLevel = 10;

        /// <summary>
        /// Starts one above iNumberOfTimesToShowReferenceLevel (11 against 10), so any count-up
        /// comparison between the two begins already past the limit.
        /// </summary>
        int iNumberOfTimesReferenceLevelShown = 11;

        /// <summary>
        /// Starts at the origin, so the first distance comparison against a real laser point is
        /// taken from zero.
        /// </summary>
        private Microsoft.DirectX.Vector3 vPreviousLaserPoint = new Microsoft.DirectX.Vector3(0, 0, 0);
        /// <summary>
        /// Fixed at three points; any code filling it must stay within indices 0 to 2.
        /// </summary>
        System.Drawing.Point[] PosRectangle = new System.Drawing.Point[3];
        /// <summary>
        /// Fixed at four points; any code filling it must stay within indices 0 to 3.
        /// </summary>
        System.Drawing.Point[] pMeasurePointArray = new System.Drawing.Point[4];
        // The default value is set to true allows the XML variable for drawline to running this 
        // bolgen mostly for compatibility with older ways of drawing.
        bool bDrawLineToDiggingHeight = true;
        public bool bPreviusCircleCentreFound = true;
        /// <summary>
        /// Starts far from any real coordinate (-40000 on every axis) so the first GPS update
        /// always lies beyond any redraw distance and is treated as a fresh position.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 vPreviousGPSUpdateVector = new ZalriVia.Business.Kinematics.dVector3(-40000d, -40000d, -40000d);
        /// <summary>
        /// Distance threshold held as readonly, so it can only be set here or in the constructor.
        /// </summary>
        readonly float fDistanceBeforeReadingInValues = 15.0F;
        /// <summary>
        /// The location on the left side screen where text is written.
        /// </summary>
        System.Drawing.Point textBucketViewLocation = new System.Drawing.Point(10, 10);
        /// <summary>
        /// If we have a constant gain
        /// </summary>
        private string sGroundGain = "";
        /// <summary>
        /// Tells us if we write the gorund gain at all.
        /// </summary>
        private bool bDrawGroundGain = true;

        /// <summary>
        /// Minimum distance in metres between logged positions; 0.1 equals 100 mm, as the trailing
        /// note says.
        /// </summary>
        private double distanceLimitPreviousLog = .1; // 100mm
        /// <summary>
        /// Starts with Y and Z at -40000 so the first stored position from two antennas is always
        /// far from any real reading and is not mistaken for a repeat.
        /// </summary>
        private ZalriVia.Business.Kinematics.dVector3 vGPSPositionStoredTwoAntennas = new ZalriVia.Business.Kinematics.dVector3(0,-40000,-40000);

        /// <summary>
        /// Created with the object, so the timer exists before cyrerexTimerSet is first checked.
        /// </summary>
        ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer _cyrerexHighPerformanceTimer = new ZalriVia.Common.ConfigurationManagement.HighPerformanceTimer();

        #region CONSTRUCTOR
        /// <summary>
        /// Builds the drawing helpers and records the target picture size before
        /// AddControlsAndCreateObjects runs, so that call can use the pens, brushes, bitmap helpers
        /// and PictureSize.
        /// </summary>
        public DrawImageClass(Size ImageSizeIncoming, MainMenuForm mainMenuFormIncoming, ZalriVia.enumReferenceMode EnumRefIncoming)
        {
            mainMenuForm = mainMenuFormIncoming;
            pensDrawImageClass = new PensDrawImageClass();
            bitmapsGraphicsImageAttDrawImageClass = new BitmapsGraphicsImageAttDrawImageClass();
            solidBrushDrawImageClass = new SolidBrushDrawImageClass();
            PictureSize = ImageSizeIncoming;
            // Must run before updateExcavator is read on the next line, because nothing earlier in
            // the constructor assigns updateExcavator; if AddControlsAndCreateObjects leaves it
            // null, that read throws a NullReferenceException.
            AddControlsAndCreateObjects(EnumRefIncoming);
            // The value is read into a local and never used afterwards, so it has no effect beyond
            // the property getter itself.
            bool distanceMeasuring = updateExcavator.DredgeActive;

        }
        #endregion CONSTRUCTOR
    }
}
