/*
 * Holds the state of an excavator drawing model and builds it through three constructors. Each
 * constructor records the machine, bucket and bucket type read through mainMenuForm.ex and keeps
 * the focus setting and excavator type. It then picks the top-level digging mode from the selected
 * GNSS mode and calls AddControlsAndCreateObjects last, so that call sees every field the
 * constructor set. The fields hold 3D joint positions, GPS positions, project values and, for each
 * drawn part, a rotated point array with angle and length arrays. HeightFromRightBuTipBoth adds
 * the GPS project height adjustment on request.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using TorlaLin;
using System.Data.OleDb;
using netDxf.Tables;
using netDxf;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using TorlaLin.Forms.Settings;
using System.Linq;
using ZalriVia.Business.Kinematics;
using ZalriVia.MachineSensors;
using Vector3 = Microsoft.DirectX.Vector3;
using Matrix = Microsoft.DirectX.Matrix;

namespace ZalriVia.DrawingClasses
{
	public partial class UpdateExcavator
	{
        /// <summary>
        /// Only the first constructor creates this, and only when no GPS mode is selected and the
        /// incoming mode is TrenchWithOffset; the other paths leave it unassigned.
        /// </summary>
        public TrenchWithOffsetInfo trenchWithOffsetInfo;
        /// <summary>
        /// Being readonly, this can only be given a value in a field initializer or a constructor.
        /// </summary>
        readonly float fLaserCompensationValue;
        private float fTrenchSidewaysOffset;
        private float fBucketOffsetDrainPlowBottom;
        /// <summary>
        /// Backing fields for the three public properties that follow; the properties pass values
        /// straight through with no checks.
        /// </summary>
        dVector3 differenceBucketBoomBolt;
        dVector3 leftBucketCoordinateGPS;
        dVector3 rightBucketCoordinateGPS;
        float fToAddWhenGPSHeightAlarm; //How much should it take off the height to push it away from the alarm
        float heightFromRightBuTipBoth;

        public dVector3 DifferenceBucketBoomBolt
        {
            get { return differenceBucketBoomBolt; }
            set { differenceBucketBoomBolt = value; }
        }
        public dVector3 LeftBucketCoordinateGPS
        {
            get { return leftBucketCoordinateGPS; }
            set { leftBucketCoordinateGPS = value; }
        }
        public dVector3 RightBucketCoordinateGPS
        {
            get { return rightBucketCoordinateGPS; }
            set { rightBucketCoordinateGPS = value; }
        }
        /// <summary>
        /// Returns the stored height on its own, or with the GPS project height adjustment added
        /// when the selected mode is a GPS mode and the caller asks for it. For example, a stored
        /// 1.20 with an adjustment of 0.35 gives 1.55 in GPS mode with true, and 1.20 with false or
        /// outside GPS mode. The single &amp; evaluates both operands, so IsGPSMode is called even
        /// when adjustHeightIfGPS is false.
        /// </summary>
        public float HeightFromRightBuTipBoth(bool adjustHeightIfGPS)
        { 
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode) & adjustHeightIfGPS)
                return heightFromRightBuTipBoth + (float)gpsGetInfo.dProjectHeightAdjustment;
            return heightFromRightBuTipBoth;
        }

        public bool bSkipSurfaceCheck;
        public AngleStruct AS;
		public TorlaLin.Belrobex.BelrobexClass belrobexClass;
		private float fZaltetroTurnCompassAngle;
        public int iRadiusBackHoeWheelsBig;
        public int iRadiusBackHoeWheelsSmall;
        public float fReferenceHeightWhenHeights;
        public float fDiggingHeightWhenHeights;
        public float fRefHeightWhenHeightsAdjustmentFactor;
        public bool bUseHeights;
        dVector3 closeToBoomPinVectorGPS;
        
        /// <summary>
        /// Plain get/set over closeToBoomPinVectorGPS with no conversion or validation.
        /// </summary>
        public dVector3 CloseToBoomPinVectorGPS
        {
            get { return closeToBoomPinVectorGPS; }
            set { closeToBoomPinVectorGPS = value; }
        }
		float fLengthBucketTipBoomBolt;
		float fExtraLengthZalriViaGPS;
		float fBackWardsLengthZalriViaGPS;
        /// <summary>
        /// Of the three constructors, only the GPS one assigns this; HeightFromRightBuTipBoth reads
        /// dProjectHeightAdjustment from it in GPS mode.
        /// </summary>
        public GPS_GetInfoClass gpsGetInfo;
        private Microsoft.DirectX.Vector3 vBucketPositionGPSForSettingCamera;

        /// <summary>
        /// Read once from the project settings, for the project current at construction, and only
        /// in the GPS constructor; a later project change does not refresh it here.
        /// </summary>
        ZalriVia.Business.Kinematics.dVector3 dValueToSubtractGPS;

        /// <summary>
        /// Unlike the other GPS positions, which use the Kinematics dVector3 type, this one is a
        /// DirectX Vector3 with float components.
        /// </summary>
        public Microsoft.DirectX.Vector3 VBucketPositionGPSForSettingCamera
        {
            get { return vBucketPositionGPSForSettingCamera; }
            set { vBucketPositionGPSForSettingCamera = value; }
        }
        dVector3 bucketPositionGPS;
        public dVector3 BucketPositionGPS
        {
            get { return bucketPositionGPS; }
            set { bucketPositionGPS = value; }
        }

        public float fHeightReferenceProject;

        private float fOffsetBucketBottomBucketFront;
        private bool bDrillActive;
        /// <summary>
        /// Public access to bDredgeActive, which is declared just below; the setter stores the
        /// value without any other side effect.
        /// </summary>
        public bool DredgeActive
        {
            get { return bDredgeActive; }
            set { bDredgeActive = value; }
        }
        private bool bDredgeActive;
        private float fBucketAngleWhenDredging;
        public float fHorisontalDistanceRefPoint;
        private Microsoft.DirectX.Vector3 vLengthReferencePoint;
        private Microsoft.DirectX.Vector3 vAntenna1ToSwingCenter_GPS_DirectionCalculation;
        public PartOfCanal partOfCanalEnum; //Used when in canalmode to determine calculation points/planes
        public PartOfProfile partOfProfileEnum; //Used when in profilemode to determine calculation points/planes
        private float fProfileSteepnesBucketView; //Set in the UpdatePointLinesBucketView funciton based on partOfCanalEnum, used in the CreateBucketWindow function
        private float fCanalSteepnesBucketView;
		private float fConstraintTiltComparedToSurface; //The distance the tilt rotation point is travelling because of the restriction in travelling in this direction
        public TiltAngleComparedToSurfaceAngleEnum tiltAngleComparedToSurfaceAngle;


        public float fPartOfBucketFrontOverTiltAxis;
        public float fPartOfBucketFrontBelowTiltAxis;
		public float fOffsetBetweenBucketFrontAndTiltAxis;
		private Point pDiffenecePoint;
		public bool bIgnoreCompass;
		public bool bIgnorePitchAndRoll;
		public bool bHeightAlarmOn;
		public bool bSoundHeightAlarm;
		private float fHeightHeightAlam;
		private float fHeightFromArmHeightAlarm;
		private float fHeightFromArticBoomHeightAlarm;
		private float fBucketDistanceFromFrontHeightAlarm;
		private float fSafetyMarging;
        private float fBucketCalibrationOffsetAdjustment;

        #region TopVars
        public Microsoft.DirectX.Vector3 vAnt1SwingCenter_ConstantStartPoint_GPS;
        /// <summary>
        /// Starts true, so the right bucket tip counts as inside until something sets it otherwise.
        /// </summary>
        public bool bRightBuInside = true;
        #endregion 
        #region GeneralVars
        public bool bMeasureMode;
        //Ref mode
        private ZalriVia.enumReferenceMode ReferenceMode;
        private float fDegToRad;
        private float fTemp1; private float fTemp2;
        public float fArmOffset;

        public bool bTiltActive;
        private bool bCompassIncluded;
        private bool bPitchRollIncluded;
        private bool bBucketSensorDirectlyOnBucket;

        public ErrorCalculationPositon errorCalculationPosition;
		
		//Only used for rel digg
        public bool bReferenceOnThisSide = true;
		
		//When illegal laser positions are reached it sets this to true, then sets the laser the next valid position
		public bool bIllegalLaserPosCalculation;
		
		//The 3D cordinates of the different parts
		private Vector3 vPosBoomBolt_ToDrawFrom = new Vector3(0, 0, 0);
		/// <summary>
		/// Both DirectX vectors start at the origin through their initializers rather than relying
		/// on the struct default.
		/// </summary>
		private Vector3 vDiffBetweenGpSAndREgBoomBolts = new Vector3(0, 0, 0);
		public Vector3 vReferencePoint = new Vector3(0, 0, 0);
		private Vector3 vFirstChangePoint;
		private Vector3 vPosBucketTipToReturn;
		
		/// <summary>
		/// Every constructor sets this through the same GNSS-mode rule before
		/// AddControlsAndCreateObjects runs.
		/// </summary>
		private Possible_Projects_OneDTwoD topLevelDigginModeEnum;

		private float fCanalFloorDistance; //distance from bucket tip (height) to canal floor
        float fMeterEqualsPixelsBucketView;
        public float fOriginalMeterEqualsPixelsBucketView;
        public float fCompassCorrectionValue;
        float fCosCompassAngle; float fSinCompassAngle;

		//For calculations that aren't needed to perform on every redraw
		float fCosLeftToRightBucketAngle; float fSinLeftToRightBucketAngle;
		/// <summary>
		/// Starts at the origin; per the comment above, values in this group are not recalculated
		/// on every redraw.
		/// </summary>
		Vector3 vVectorRightBucketWhenBoth = new Vector3(0, 0, 0);
		
		//For helping plotting web-style-excavators
		float fLengthContX;
		float fLengthContY;
		#endregion


		#region Project Specific
			
		//Height reference
		float fReferenceHeightOverBeltRotPoint; float fDiggingDepthToReferenceHeight; float fDiggingDepth; float fDiggingTolerance; float fBucketTipComparedToDiggingDepth;
			
		//Profile
		float fGradeX; float fGradeZ; float fGradeConstantD;
		float fHeightFromProfileStartToProfileFloor; float fZDistanceToProfileFloorFromProfileStart;
		Vector3 vProfileStartDiggingPoint;
			
		//Canal
		float fHeightFromCanalStartToCanalFloor; float fZDistanceToCanalFloorFromCanalStart;
		Vector3 vCanalStartDiggingPoint;
			
		//TrenchWithOffset
		float fTrenchWidth, fTrenchWallSteepConstant;
		#endregion  


		/// <summary>
		/// A struct-typed field like this starts with every element zero, not as an identity
		/// matrix, until it is assigned.
		/// </summary>
		private Matrix BucketRotationMatrix;
		//If locked to tilt it takes more of the change
		float fGradeTotalGainBucketView;
		
		//3D Vectors
		public Vector3 vPosBoomBolt_ConstantStartPoint;
		/// <summary>
		/// The _ConstantStartPoint vectors form a separate set from the unsuffixed joint positions
		/// declared after them, so each joint has two positions held side by side.
		/// </summary>
		private Vector3 vPosArticBoomBolt_ConstantStartPoint;
		private Vector3 vPosArmBolt_ConstantStartPoint;
        private Vector3 vPosArticArmBolt_ConstantStartPoint;
		private Vector3 vPosBucketBolt_ConstantStartPoint;
		private Vector3 vPosBucketTip_ConstantStartPoint;
		private Vector3 vPosLeftBucketTip_ConstantStartPoint;
		private Vector3 vPosRightBucketTip_ConstantStartPoint;
		private Vector3 vPosLaser_ConstantStartPoint;
		
		Vector3 vPosBeltSideAdjusted_ConstantStartPoint;
		public Vector3 vPosBoomBolt;
		public Vector3 vPosArticBoomBolt;
		public Vector3 vPosArmBolt;
        private Vector3 vPosArticArmBolt;
		public Vector3 vPosBucketBolt;
		public Vector3 vPosBucketTip;
		private Vector3 vPosLeftBucketTip;
		private Vector3 vPosRightBucketTip;
		public Vector3 vPosLaser;

		
		Vector3 vPosTiltRotationPoint;
		Vector3 vPosTiltRotationPoint_ConstantStartPoint;
		Vector3 vPosBucketTipInTiltCoordinateSystem;
		Vector3 vPosBucketTipInTiltCoordinateSystem_ConstantStartPoint;
		Vector3 vPosLeftBucketTipInTiltCoordinateSystem;
		Vector3 vPosRightBucketTipInTiltCoordinateSystem;

		//GroundPointsUnderBelt
		Point[] pRotatedMachineGroundPointsUnderBelt;
		//GroundPointsUnderBelt
		
		//GroundPoints
		Point[] pRotatedMachineGroundPoints;
		/// <summary>
		/// The ground outline keeps its original angles, current angles and lengths in three
		/// separate arrays next to the rotated points above.
		/// </summary>
		private float[] fMachineGroundOriginalAngles;
		private float[] fMachineGroundCurrentAngles;
		private float[] fLengthOriginalMachineGroundPointsToStartPoint;
		//GroundPoints
		
		//BeltPoints
		public Point pOriginalBeltRotationPoint;
		public Point pBeltRotationPoint;
		/// <summary>
		/// The belt uses jagged arrays, so it can hold more than one outline, each with its own
		/// points, angles and lengths.
		/// </summary>
		Point[][] pRotatedBeltPoints;
		private float[][] fBeltOriginalAngles;
		private float[][] fBeltCurrentAngles;
		private float[][] fLengthOriginalBeltPointsToStartPoint;
		
		//SlewWheelPoints
		Point[] pRotatedSlewWheelPoints;
		private float[] fSlewWheelOriginalAngles;
		private float[] fSlewWheelCurrentAngles;
		private float[] fLengthOriginalSlewWheelPointsToStartPoint;
		
		//BodyPoints
		Point[] pRotatedBodyPoints;
		private float[] fBodyOriginalAngles;
		private float[] fBodyCurrentAngles;
		private float[] fLengthOriginalBodyPointsToStartPoint;
		
		//BoomPoints
		private Point pOriginalBoomRotationPoint;
		Point pBoomRotationPoint;
		/// <summary>
		/// The boom pivot is tied to the belt pivot by a stored angle and length instead of a fixed
		/// point.
		/// </summary>
		private float fOriginalAngleBoomRotationPointToBeltRotationPoint;
		private float fLengthBoomRotationPointToBeltRotationPoint;
		
		Point[] pRotatedBoomPoints;
		private float[] fBoomOriginalAngles;
		private float[] fBoomCurrentAngles;
		private float[] fLengthOriginalBoomPointsToBoomRotationPoint;

        Point pArticBoomRotationPoint;
        Point[] pRotatedArticBoomPoints;
        float[] fArticBoomOriginalAngles;
        float[] fArticBoomCurrentAngles;
        float[] fLengthOriginalArticBoomPointsToArticBoomRotationPoint;

        Point pArmRotationPoint;
        Point[] pRotatedArmPoints;
        float[] fArmOriginalAngles;
        float[] fArmCurrentAngles;
        float[] fLengthOriginalArmPointsToArmRotationPoint;

        Point pArticArmRotationPoint;
        Point[] pRotatedArticArmPoints;
        float[] fArticArmOriginalAngles;
        float[] fArticArmCurrentAngles;
        float[] fLengthOriginalArticArmPointsToArticArmRotationPoint;

        public Point pBucketTipPointWhenFocusBucket;
        Point pBucketRotationPoint;
        Point pBucketTipPoint;
        Point[] pRotatedBucketPoints;
        float[] fBucketOriginalAngles;
        float[] fBucketCurrentAngles;
        float[] fLengthOriginalBucketPointsToBucketRotationPoint;
            
        /// <summary>
        /// Part lengths here are whole pixels, while the positions above are float vectors.
        /// </summary>
        int iBoomLengthPixel;
		int iArmLengthPixel;
        int iArticBoomLengthPixel;
        int iArticArmLengthPixel;
        int iBucketLengthPixel;
			
		
		public FocusSetting focusSettingEnum;
		
		
		#region TopViewPoints
		//BeltPoints
		float[] fFirstTopViewBeltOriginalAngles;
		float[] fFirstTopViewBeltCurrentAngles;
		float[] fLengthOriginalFirstTopViewBeltPointsToStartPoint;

		/// <summary>
		/// Unlike most points in this class, this one has an initializer and so starts at (100,
		/// 100) instead of the origin.
		/// </summary>
		Point pZaltetroTopViewBeltRotationPoint = new Point(100, 100);
		Point[] pRotatedFirstTopViewBeltPoints;
		
		float[] fSecondTopViewBeltOriginalAngles;
		float[] fSecondTopViewBeltCurrentAngles;
		float[] fLengthOriginalSecondTopViewBeltPointsToStartPoint;
		Point[] pRotatedSecondTopViewBeltPoints;
		
		//SlewWheelPoints
		float[] fTopViewSlewWheelOriginalAngles;
		float[] fTopViewSlewWheelCurrentAngles;
		float[] fLengthOriginalTopViewSlewWheelPointsToStartPoint;
		Point[] pRotatedTopViewSlewWheelPoints;




		
		//BoomPlate
		float[] fTopViewBoomPlateOriginalAngles;
		float[] fTopViewBoomPlateCurrentAngles;
		float[] fLengthOriginalTopViewBoomPlatePointsToStartPoint;
		Point[] pRotatedTopViewBoomPlatePoints;
		
		//BoomPoints
		float[] fTopViewBoomOriginalAngles;






        //Artic Boom Points
        float[] fTopViewArticBoomOriginalAngles;





     

        //ArmPoints
        float[] fTopViewArmOriginalAngles;






        //BucketPoints
        float[] fTopViewBucketOriginalAngles;
        float[] fTopViewBucketCurrentAngles;
        float[] fLengthTopViewBucketPointsToStartPoint;
        Point[] pRotatedTopViewBucketPoints;

        Point[] pTopViewOriginalBucketDrawingPoints;
        #endregion
        #region BucketViewPoints
        //BucketviewPoints
        public Point pBucketViewBucketRotationPoint;
        Point[] pRotatedBucketViewBucketPoints;
        float[] fBucketViewOriginalAngles;
        float[] fBucketViewCurrentAngles;
        /// <summary>
        /// Public, unlike most of the per-part angle and length arrays, so code outside this class
        /// can read or replace the bucket-view lengths.
        /// </summary>
        public float[] fLengthOriginalBucketViewPointsToRotationPoint;
        private float fBucketViewHeight;
        public int iBucketViewHeight;
        public int iHalfOfBucketViewWidth;


        #endregion
        Point pRecalculateDrillRotationPoint;






        Point pOriginalTopViewBoomRotationPoint;
        Point pOriginalTopViewArticBoomRotationPoint;

        float fOriginalAngleTopViewArticBoomRotationPointToBeltRotationPoint;

        float fLengthTopViewArticBoomRotationPointToBeltRotationPoint;

        int iTopViewBucketSidePixelToAdd;

        int iTopViewBucketLengthPixel;



        Point pOriginalTopViewBucketRotationPoint;
        Point pOriginalTopViewArmRotationPoint;
        float fOriginalAngleTopViewBucketRotationPointToBeltRotationPoint;
        float fOriginalAngleTopViewArmRotationPointToBeltRotationPoint;
        float fLengthTopViewBucketRotationPointToBeltRotationPoint;
        float fLengthTopViewArmRotationPointToBeltRotationPoint;



        float fMeterEqualsPixelsTopView;
        /// <summary>
        /// The public general scale is kept apart from the top-view scale above and the bucket-view
        /// scales declared earlier.
        /// </summary>
        public float fMeterEqualsPixels;
        
        int iTrenchWidthPixelsTopSide;

        Vector3 vPreviousRefPoint;
        float fLengthCtrl;
        float fLengthWeb;
        public float fLengthLinkBtoBB;
        float fLengthCtrlToBucket;
        float fLengthLink;
        float fAngleBetweenContXContY;
        float fOriginalAngleBetweenContXContY;
        Vector3 vBucketBoltPosWebCalc;
        Vector3 vLinkBoltPosWebCalc;
        Vector3 vCtrlBoltPosWebCalc;
        Vector3 vPosWebBoltWebCalc;
        string sCurrentExcavator;
        string sCurrentBucket;
        float fAngleNextToLinkBolt;
        float fAngleNextToBucketBolt;
        public float fCalibratedBucketOffsetFromWebAngle;
        public float fWebAngle;
        
        public bool bCompensateTilt;

        int iTemp;
        float fBucketLeftSide;
        float fBucketRightSide;

        /// <summary>
        /// Every constructor assigns this before anything reads through it, because the excavator
        /// name, bucket and selected mode are all read via mainMenuForm.
        /// </summary>
        private MainMenuForm mainMenuForm;

        private DrawImageClass drawImageClass;

        float fLengthBetweenBoomPointsDoser;
        float fTrenchWithOffsetGradeInCanalDirection;
        public TypeOfBucketEnum typeOfBucket;
        public float fFontChangeBucketView;
        private RotationSensorClass rotationSensor;
        public float fDifferenceBucketAngleAndTiltAngle;

        float fLengthDoser;
        float fBoomLength;
        float fBoomOffY;
        float fHeightDoser;
        float fBladeHeight;
        float fBucketFront;

        /// <summary>
        /// Constructor for a chosen reference mode without a GPS info object or drawing class. It
        /// sets the reference mode and form first, then reads the machine and bucket, picks the
        /// digging mode, and calls AddControlsAndCreateObjects as its last step. Of the three
        /// constructors, only this one can create trenchWithOffsetInfo.
        /// </summary>
        public UpdateExcavator(CurrentExcavatorType currentExcavatorTypeIncoming, FocusSetting focusSettingEnumIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming
          , MainMenuForm mainMenuFormIncoming, ZalriVia.enumReferenceMode RefModeIncoming)
        {

            ReferenceMode = RefModeIncoming;
            mainMenuForm = mainMenuFormIncoming;

            // The bucket name must be read before ReadTypeOfBucket, which takes it as its
            // argument.
            sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
            sCurrentBucket = mainMenuForm.ex.ReadCurrentBucket();

            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sCurrentBucket);

            // currentExcavatorTypeEnum is declared in another part of this partial class; it is
            // set here before AddControlsAndCreateObjects runs.
            currentExcavatorTypeEnum = currentExcavatorTypeIncoming;

            focusSettingEnum = focusSettingEnumIncoming;

            // The selected GNSS mode overrides the digging mode passed in. Belrobex always gives
            // DualGradeDigging, and any other GPS mode always gives PlaneDigging. The incoming
            // mode is kept only when no GPS mode is selected. This same three-way choice is
            // repeated in all three constructors, so a change to it has to be made in each one.
            if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                topLevelDigginModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;
            }
            else if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                topLevelDigginModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;
            }
            else
            {
                topLevelDigginModeEnum = topLevelDiggingModeEnumIncoming;

                // Only reached when no GPS mode is selected; a fresh CameraVariablesClass is
                // created just for this object.
                if (topLevelDigginModeEnum == Possible_Projects_OneDTwoD.TrenchWithOffset)
                    trenchWithOffsetInfo = new TrenchWithOffsetInfo(mainMenuForm, drawImageClass, new CameraVariablesClass(mainMenuForm, true));

            }

            // Called last, after all mode and bucket fields are set.
            AddControlsAndCreateObjects();
        }
        #region Belrobex
        //For Belrobex

        public UpdateExcavator(CurrentExcavatorType currentExcavatorTypeIncoming, FocusSetting focusSettingEnumIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming
          , MainMenuForm mainMenuFormIncoming, GPS_GetInfoClass gpsGetInfoClassIncoming)
		{
            // Constructor for GPS use: it takes a GPS info object instead of a reference mode, and
            // the reference mode is always RefBucket.
            mainMenuForm = mainMenuFormIncoming;
            ReferenceMode = ZalriVia.enumReferenceMode.RefBucket;
            gpsGetInfo = gpsGetInfoClassIncoming;
            // Values to subtract are read for the project that is current at this moment, through
            // the same settings object that names it.
            dValueToSubtractGPS = mainMenuForm.zalriViaProjectSettingsIO.ReadValueToSubtractEverything(mainMenuForm.zalriViaProjectSettingsIO.CurrentProject);
            // Of the three constructors, only this one assigns bucketPositionGPS.
            bucketPositionGPS = new dVector3();

            // The excavator name, bucket and bucket type are read here in the same order as in the
            // other constructors.
            sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
            sCurrentBucket = mainMenuForm.ex.ReadCurrentBucket();
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sCurrentBucket);

			currentExcavatorTypeEnum = currentExcavatorTypeIncoming;

			focusSettingEnum = focusSettingEnumIncoming;

            // The GPS info object is passed in, but the digging mode is still chosen from
            // SelectedMode, not from that object.
            if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                topLevelDigginModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;
            }
            else if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                topLevelDigginModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;
            }
            else
            {
                topLevelDigginModeEnum = topLevelDiggingModeEnumIncoming;
            }

			// By this point gpsGetInfo, dValueToSubtractGPS and bucketPositionGPS are assigned, so
			// AddControlsAndCreateObjects runs after them.
			AddControlsAndCreateObjects();
		}
        #endregion
        /// <summary>
        /// Constructor that also takes a DrawImageClass; it is the only one that stores
        /// drawImageClass. Unlike the first constructor, it does not create trenchWithOffsetInfo
        /// when the incoming mode is TrenchWithOffset.
        /// </summary>
        public UpdateExcavator(CurrentExcavatorType currentExcavatorTypeIncoming, FocusSetting focusSettingEnumIncoming, Possible_Projects_OneDTwoD topLevelDiggingModeEnumIncoming
      , MainMenuForm mainMenuFormIncoming, enumReferenceMode RefModeIncoming, DrawImageClass drawImageClassIncoming)
        {
            ReferenceMode = RefModeIncoming;
            // Stored before AddControlsAndCreateObjects runs, so that call sees the given drawing
            // class.
            drawImageClass = drawImageClassIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sCurrentExcavator = mainMenuForm.ex.GetCurrentExcavatorName;
            sCurrentBucket = mainMenuForm.ex.ReadCurrentBucket();

            // The bucket type again depends on the bucket name read just above.
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(sCurrentBucket);

            currentExcavatorTypeEnum = currentExcavatorTypeIncoming;

            focusSettingEnum = focusSettingEnumIncoming;

            if (mainMenuForm.SelectedMode == GNSSMode.Belrobex)
            {
                topLevelDigginModeEnum = Possible_Projects_OneDTwoD.DualGradeDigging;
            }
            else if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                topLevelDigginModeEnum = Possible_Projects_OneDTwoD.PlaneDigging;
            }
            else
            {
                topLevelDigginModeEnum = topLevelDiggingModeEnumIncoming;
            }

            // As in the other constructors, this is the final step, after every field set here.
            AddControlsAndCreateObjects();
        }
	}
}
