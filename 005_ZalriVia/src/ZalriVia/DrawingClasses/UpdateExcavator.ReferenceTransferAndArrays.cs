/*
 * Turns a laser reference reading into the excavator's digging reference for the active digging
 * mode and saves the results through mainMenuForm.ex. It also seeds the rotation points and
 * per-frame arrays used to draw the machine. setReferencePointLaser refreshes laser and machine
 * state and saves the bucket tip position and laser height as shared settings. It then derives a
 * reference height and digging depth for each mode and stores those too. InstanciateRotationPoints
 * and InstanciateExcavatorArrays fill and size shared fields from the original drawing data.
 * ReturnUpdatedMachineGroundArrays and ReturnUpdatedBeltArrays rotate those shapes by
 * AS.fPitchToDrawWith into the preallocated arrays, so the instantiate methods must run first.
 */
using ZalriVia.Business.Kinematics;
using ZalriVia.Data.LocalStorage;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Geodesy;
using ZalriVia.ReadWriteClasses;
using TorlaLin;
using TorlaLin.Enums;
using Microsoft.DirectX;
using System.Drawing;
using static ZalriVia.DrawingClasses.UpdateExcavator;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {
        #region Methods
        #region SomethingToPeriodicallyDraw
        #region Transfer reference points(machine and laser)
        /// <summary>
        /// Captures the current bucket tip as the reference for the laser height passed in. The tip
        /// X and Z, plus the height, are stored in the shared settings for every mode. After that,
        /// each digging mode turns the height into its own reference height, digging depth and, for
        /// the plane modes, a grade constant. A mode not handled by the switch only gets the shared
        /// values.
        /// </summary>
        public void setReferencePointLaser(float fLaserHeightForProfileAndSuch,
            UpdateExcavator.LastLaserHit lastLaserHitIncoming)
        {

            // Runs before anything reads vPosLaser or the bucket tip, so the laser data from the
            // incoming hit is applied first.
            AdjustLaserPos(lastLaserHitIncoming);
            float fFloatThatHasNoUse = 0.0f;
            ZalriVia.HeightOfBucket blHeightOfBucket = ZalriVia.HeightOfBucket.OverTarget;
            // Passing true as the third argument is required here. The values EquateExcavator
            // writes back through the two ref arguments are never read in this method; they exist
            // only to satisfy its signature.
            EquateExcavator(ref fFloatThatHasNoUse, ref blHeightOfBucket, true);



            // C# evaluates arguments left to right, so ReturnPath_SharedDiggingSettings sets
            // bLengthMeasurement through its out parameter before that field is read as the second
            // argument. The flag passed on therefore always belongs to the path just returned.
            // Every store call in this file relies on that order.
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(1, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPartOfBucketTipInUse.X.ToString());
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(2, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fLaserHeightForProfileAndSuch.ToString());
            mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, vPartOfBucketTipInUse.Z.ToString());
            mainMenuForm.ex.DigSet_StoreBoolValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), true, true);

            // Each branch derives fDiggingDepth as reference height minus
            // fDiggingDepthToReferenceHeight. This is the same relation the
            // DiggingDepthToReferenceHeight setter keeps, so the two stay consistent.
            switch (topLevelDigginModeEnum)
            {
                case ZalriVia.Possible_Projects_OneDTwoD.PlaneDigging:
                    //STORE PLANE DIGGING INFO!
                    fReferenceHeightOverBeltRotPoint = fLaserHeightForProfileAndSuch;
                    // For a flat plane the reference height is the laser height itself. Example:
                    // laser height 2.0 and depth to reference 1.5 give a digging depth of 0.5.
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                    // Plane digging stores zero under level-digging entry 11 each time a new
                    // reference is set.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_LevelDigging(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0.0f.ToString());

                    break;

                case ZalriVia.Possible_Projects_OneDTwoD.SingleGradeDigging:
                    // Solves y = fGradeX·x + fGradeZ·z + D so the sloped plane passes through the
                    // bucket tip at the laser height. Example: height 2.0, tip X 3.0, fGradeX 0.1,
                    // Z 0 gives D = 2.0 − 0.3 = 1.7. The reference height is then 1.7 and the
                    // depth is 1.7 minus the depth to reference.
                    fGradeConstantD = fLaserHeightForProfileAndSuch - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                    // Single-grade digging zeroes entry 13, while bucket-defined digging zeroes 10
                    // and dual-grade digging zeroes 14. Trench digging stores no zeroed entry.
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_SingleGradeDigging(13, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0.0f.ToString());
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.Bucketdefined:
                    // Same plane fit as single-grade digging, with the results stored under the
                    // bucket-defined paths.
                    fGradeConstantD = fLaserHeightForProfileAndSuch - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_BucketDefinedDigging(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0.0f.ToString());

                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.DualGradeDigging:
                    // Same plane fit again, stored under the dual-grade paths.
                    fGradeConstantD = fLaserHeightForProfileAndSuch - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_DualGradeDigging(14, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, 0.0f.ToString());

                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchDigging:
                    // Same plane fit; trench digging stores the constant under entry 8 instead of
                    // 9.
                    fGradeConstantD = fLaserHeightForProfileAndSuch - vPartOfBucketTipInUse.X * fGradeX - vPartOfBucketTipInUse.Z * fGradeZ;
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fGradeConstantD.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());

                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.ProfileDigging:
                    vReferencePoint = vPosLaser;
                    // The profile start lies under the bucket tip, lowered from the laser height
                    // by the depth to reference.
                    vProfileStartDiggingPoint = new Vector3(vPartOfBucketTipInUse.X, fLaserHeightForProfileAndSuch - fDiggingDepthToReferenceHeight, vPartOfBucketTipInUse.Z);
                    if (!bReferenceOnThisSide)
                    {
                        // When the reference is taken on the far side, the start point moves back
                        // in Z by the profile floor distance.
                        vProfileStartDiggingPoint.Z -= fZDistanceToProfileFloorFromProfileStart;
                        // The height correction follows the sign of fGradeZ. A negative grade
                        // raises the start point by fHeightFromProfileStartToProfileFloor, and any
                        // other grade lowers it by the same amount.
                        if (fGradeZ < 0)
                            vProfileStartDiggingPoint.Y += fHeightFromProfileStartToProfileFloor;
                        else
                            vProfileStartDiggingPoint.Y -= fHeightFromProfileStartToProfileFloor;
                    }

                    // Profile, canal, wall and offset-trench modes do not recompute
                    // fGradeConstantD. They use whatever value it already holds as their reference
                    // height.
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_ProfileDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    // The reference point ends up at the computed profile start, replacing the
                    // laser position assigned at the top of this case.
                    vReferencePoint = vProfileStartDiggingPoint;
                    break;
                // Canal and wall digging share this branch, so both store their values under the
                // canal-digging paths.
                case ZalriVia.Possible_Projects_OneDTwoD.CanalDigging:
                case ZalriVia.Possible_Projects_OneDTwoD.WallDigging:
                    vReferencePoint = vPosLaser;
                    vCanalStartDiggingPoint = new Vector3(vPartOfBucketTipInUse.X, fLaserHeightForProfileAndSuch - fDiggingDepthToReferenceHeight, vPartOfBucketTipInUse.Z);
                    if (!bReferenceOnThisSide)
                    {
                        // From the far side, the start moves across the full canal width: two side
                        // runs plus the floor. Example: 1.5 and 2.0 give a Z shift of −5.0.
                        vCanalStartDiggingPoint.Z -= 2*fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance;
                    }
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_CanalDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    vReferencePoint = vCanalStartDiggingPoint;
                    break;
                case ZalriVia.Possible_Projects_OneDTwoD.TrenchWithOffset:

                    vReferencePoint = vPosLaser;
                    vCanalStartDiggingPoint = new Vector3(vPartOfBucketTipInUse.X, fLaserHeightForProfileAndSuch - fDiggingDepthToReferenceHeight, vPartOfBucketTipInUse.Z);
                    // The sideways offset is applied first, so the far-side shift below starts
                    // from the offset position. Example: tip Z 1.0 and offset 0.5 give 1.5 before
                    // any further shift.
                    vCanalStartDiggingPoint.Z += fTrenchSidewaysOffset;
                    if (!bReferenceOnThisSide)
                    {
                        vCanalStartDiggingPoint.Z -= 2 * fZDistanceToCanalFloorFromCanalStart + fCanalFloorDistance;
                    }
                    fReferenceHeightOverBeltRotPoint = fGradeConstantD;
                    fDiggingDepth = fReferenceHeightOverBeltRotPoint - fDiggingDepthToReferenceHeight;

                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(3, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fReferenceHeightOverBeltRotPoint.ToString());
                    mainMenuForm.ex.DigSet_StoreStringValue(mainMenuForm.ex.ReturnPath_TrenchOffsetDigging(4, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement, fDiggingDepth.ToString());
                    vReferencePoint = vCanalStartDiggingPoint;
                    // trenchWithOffsetInfo receives the unshifted point under the bucket tip, not
                    // vCanalStartDiggingPoint. That point carries no sideways offset and no
                    // far-side shift.
                    trenchWithOffsetInfo.SetValues(new Vector3(vPartOfBucketTipInUse.X,
                        fLaserHeightForProfileAndSuch - fDiggingDepthToReferenceHeight,
                        vPartOfBucketTipInUse.Z));

                    break;

                default:
                    break;

            }
        }

        #endregion

        #region Diggingdepth
        /// <summary>
        /// The setter updates DiggingDepth from the current reference height before storing the new
        /// value, so both fields change together. Nothing is written to stored settings here.
        /// </summary>
        public float DiggingDepthToReferenceHeight
        {
            get { return fDiggingDepthToReferenceHeight; }
            set
            {
                // Example: reference height 1.7 and a new depth to reference of 0.5 give a digging
                // depth of 1.2.
                DiggingDepth = fReferenceHeightOverBeltRotPoint - value;
                fDiggingDepthToReferenceHeight = value;
            }
        }

        public float DiggingDepth
        {
            get { return fDiggingDepth; }
            set { fDiggingDepth = value; }
        }

        #endregion
        #endregion

        #region SomethingToInstanciate
        #region RotationPoints
        /// <summary>
        /// Loads the original side-view and top-view rotation points, lengths and angles for the
        /// current excavator type. It also resets the live rotation points to the default Point,
        /// (0, 0). A type not matched by a case leaves every field unchanged.
        /// </summary>
        private void InstanciateRotationPoints()
        {
            // Built for the current type, so the values read from it match the switch case below.
            GetOriginalExcavatorArrays getOriginalExcavatorArrays = new GetOriginalExcavatorArrays(currentExcavatorTypeEnum, mainMenuForm);
            switch (currentExcavatorTypeEnum)
            {
                case ZalriVia.CurrentExcavatorType.NormalExcavator:
                    pBeltRotationPoint = getOriginalExcavatorArrays.BeltRotationPoint;
                    // The live and the original belt rotation points both start from the same
                    // value.
                    pOriginalBeltRotationPoint = getOriginalExcavatorArrays.BeltRotationPoint;
                    pBucketTipPointWhenFocusBucket = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                    pTopViewBeltRotationPoint = getOriginalExcavatorArrays.TopViewBeltRotationPoint;


                    // Each Get…Values call returns, through out parameters, a rotation point and
                    // its length and angle from the belt rotation point. These are the fields
                    // later rotation math starts from.
                    getOriginalExcavatorArrays.GetOriginalBoomRotationPointValues(
                        out pOriginalBoomRotationPoint,
                        out fLengthBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleBoomRotationPointToBeltRotationPoint);

                    getOriginalExcavatorArrays.GetOriginalTopViewBoomRotationPointValues(
                        out pOriginalTopViewBoomRotationPoint,
                        out fLengthTopViewBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint);

                    getOriginalExcavatorArrays.GetOriginalTopViewArmRotationPointValues(
                        out pOriginalTopViewArmRotationPoint,
                        out fLengthTopViewArmRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewArmRotationPointToBeltRotationPoint);

                    getOriginalExcavatorArrays.GetOriginalTopViewBucketRotationPointValues(
                        out pOriginalTopViewBucketRotationPoint,
                        out fLengthTopViewBucketRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewBucketRotationPointToBeltRotationPoint);

                    // The live rotation points start at (0, 0) here and only take real positions
                    // after later updates.
                    pTopViewBoomRotationPoint       = new Point();
                    pTopViewArmRotationPoint        = new Point();
                    pBoomRotationPoint              = new Point();
                    pArmRotationPoint               = new Point();
                    pBucketRotationPoint            = new Point();
                    pBucketTipPoint                 = new Point();
                    break;

                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoom:
                    pBeltRotationPoint              = getOriginalExcavatorArrays.BeltRotationPoint;
                    pOriginalBeltRotationPoint      = getOriginalExcavatorArrays.BeltRotationPoint;
                    pBucketTipPointWhenFocusBucket  = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;

                    getOriginalExcavatorArrays.GetOriginalBoomRotationPointValues(
                        out pOriginalBoomRotationPoint, 
                        out fLengthBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleBoomRotationPointToBeltRotationPoint);

                    pTopViewBeltRotationPoint       = getOriginalExcavatorArrays.TopViewBeltRotationPoint;
                    // The boom values are read a second time here, so the same three fields are
                    // filled again from the same source.
                    getOriginalExcavatorArrays.GetOriginalBoomRotationPointValues(
                        out pOriginalBoomRotationPoint,
                        out fLengthBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleBoomRotationPointToBeltRotationPoint);
                    getOriginalExcavatorArrays.GetOriginalTopViewBoomRotationPointValues(
                        out pOriginalTopViewBoomRotationPoint,
                        out fLengthTopViewBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint);
                    // Only this type loads a top-view articulated boom rotation point.
                    getOriginalExcavatorArrays.GetOriginalTopViewArticBoomRotationPointValues(
                        out pOriginalTopViewArticBoomRotationPoint, 
                        out fLengthTopViewArticBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewArticBoomRotationPointToBeltRotationPoint);

                    getOriginalExcavatorArrays.GetOriginalTopViewArmRotationPointValues(
                        out pOriginalTopViewArmRotationPoint,
                        out fLengthTopViewArmRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewArmRotationPointToBeltRotationPoint);

                    getOriginalExcavatorArrays.GetOriginalTopViewBucketRotationPointValues(
                        out pOriginalTopViewBucketRotationPoint, 
                        out fLengthTopViewBucketRotationPointToBeltRotationPoint,
                        out fOriginalAngleTopViewBucketRotationPointToBeltRotationPoint);

                    pTopViewBoomRotationPoint       = new Point();
                    pTopViewArticBoomRotationPoint  = new Point();
                    pTopViewArmRotationPoint        = new Point();
                    pBoomRotationPoint              = new Point();
                    pArticBoomRotationPoint         = new Point();
                    pArmRotationPoint               = new Point();
                    pBucketRotationPoint            = new Point();
                    pBucketTipPoint                 = new Point();
                    break;

                // Both articulated-arm types load only side-view belt and boom values. Their
                // top-view rotation fields are not set here.
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    pBeltRotationPoint              = getOriginalExcavatorArrays.BeltRotationPoint;
                    pOriginalBeltRotationPoint      = getOriginalExcavatorArrays.BeltRotationPoint;
                    pBucketTipPointWhenFocusBucket  = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                    getOriginalExcavatorArrays.GetOriginalBoomRotationPointValues(
                        out pOriginalBoomRotationPoint,
                        out fLengthBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleBoomRotationPointToBeltRotationPoint);

                    pBoomRotationPoint      = new Point();
                    pArticBoomRotationPoint = new Point();
                    pArmRotationPoint       = new Point();
                    pArticArmRotationPoint  = new Point();
                    pBucketRotationPoint    = new Point();
                    pBucketTipPoint         = new Point();
                    break;

                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticArm:
                    pBeltRotationPoint              = getOriginalExcavatorArrays.BeltRotationPoint;
                    pOriginalBeltRotationPoint      = getOriginalExcavatorArrays.BeltRotationPoint;
                    pBucketTipPointWhenFocusBucket  = getOriginalExcavatorArrays.BucketRotationPointWhenFocusBucket;
                    getOriginalExcavatorArrays.GetOriginalBoomRotationPointValues(
                        out pOriginalBoomRotationPoint,
                        out fLengthBoomRotationPointToBeltRotationPoint,
                        out fOriginalAngleBoomRotationPointToBeltRotationPoint);

                    pBoomRotationPoint      = new Point();
                    pArmRotationPoint       = new Point();
                    pArticArmRotationPoint  = new Point();
                    pBucketRotationPoint    = new Point();
                    pBucketTipPoint         = new Point();
                    break;
            }
        }
    #endregion
        /// <summary>
        /// Allocates every "current angles" and "rotated points" array at the length of its
        /// matching original data. Later update calls write into these through ref, so the original
        /// arrays must already be loaded when this runs.
        /// </summary>
        private void InstanciateExcavatorArrays()
        {
            // The belt is jagged: one inner array per belt part, each sized to that part's
            // original angle count.
            fBeltCurrentAngles                      = new float[fBeltOriginalAngles.GetLength(0)][];
            pRotatedBeltPoints                      = new Point[fBeltOriginalAngles.GetLength(0)][];

            for (int i = 0; i < fBeltCurrentAngles.GetLength(0); i++)
            {
                fBeltCurrentAngles[i]               = new float[fBeltOriginalAngles[i].Length];
                pRotatedBeltPoints[i]               = new Point[fBeltOriginalAngles[i].Length];
            }

            fMachineGroundCurrentAngles             = new float[fMachineGroundOriginalAngles.Length];
            pRotatedMachineGroundPointsUnderBelt    = new Point[fMachineGroundOriginalAngles.Length];
            // Fixed at five points: two from under the belt plus three corners filled in by
            // ReturnUpdatedMachineGroundArrays.
            pRotatedMachineGroundPoints              = new Point[5];

            fFirstTopViewBeltCurrentAngles          = new float[fFirstTopViewBeltOriginalAngles.Length];
            pRotatedFirstTopViewBeltPoints          = new Point[fFirstTopViewBeltOriginalAngles.Length];

            fSecondTopViewBeltCurrentAngles         = new float[fSecondTopViewBeltOriginalAngles.Length];
            pRotatedSecondTopViewBeltPoints         = new Point[fSecondTopViewBeltOriginalAngles.Length];

            fTopViewSlewWheelCurrentAngles          = new float[fTopViewSlewWheelOriginalAngles.Length];
            pRotatedTopViewSlewWheelPoints          = new Point[fTopViewSlewWheelOriginalAngles.Length];

            fTopViewBodyCurrentAngles               = new float[fTopViewBodyOriginalAngles.Length];
            pRotatedTopViewBodyPoints               = new Point[fTopViewBodyOriginalAngles.Length];

            // The top-view boom plate arrays are allocated only in BackHoe2D mode. In other modes
            // those fields keep whatever they held before.
            if (mainMenuForm.SelectedMode == GNSSMode.BackHoe2D)
            {
                fTopViewBoomPlateCurrentAngles      = new float[fTopViewBoomPlateOriginalAngles.Length];
                pRotatedTopViewBoomPlatePoints      = new Point[fTopViewBoomPlateOriginalAngles.Length];
            }

            // The top-view boom arrays are sized from the drawing points, including the
            // original-angle array. Its values are therefore filled after this allocation.
            fLengthTopViewBoomPointsToStartPoint    = new float[pTopViewOriginalBoomDrawingPoints.Length];
            fTopViewBoomCurrentAngles               = new float[pTopViewOriginalBoomDrawingPoints.Length];
            fTopViewBoomOriginalAngles              = new float[pTopViewOriginalBoomDrawingPoints.Length];
            pRotatedTopViewBoomPoints               = new Point[pTopViewOriginalBoomDrawingPoints.Length];

            // Only the articulated-boom type gets top-view articulated boom arrays. The other
            // cases allocate nothing here.
            switch (currentExcavatorTypeEnum)
            {
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoom:
                    fLengthTopViewArticBoomPointsToStartPoint   = new float[pTopViewOriginalArticBoomDrawingPoints.Length];
                    fTopViewArticBoomCurrentAngles              = new float[pTopViewOriginalArticBoomDrawingPoints.Length];
                    fTopViewArticBoomOriginalAngles             = new float[pTopViewOriginalArticBoomDrawingPoints.Length];
                    pRotatedTopViewArticBoomPoints              = new Point[pTopViewOriginalArticBoomDrawingPoints.Length];
                    break;

                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    break;

                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticArm:
                    break;

                case ZalriVia.CurrentExcavatorType.NormalExcavator:
                    break;
                    
                default:
                    break;

            }
            
                fLengthTopViewArmPointsToStartPoint     = new float[pTopViewOriginalArmDrawingPoints.Length];
                fTopViewArmCurrentAngles                = new float[pTopViewOriginalArmDrawingPoints.Length];
                fTopViewArmOriginalAngles               = new float[pTopViewOriginalArmDrawingPoints.Length];
                pRotatedTopViewArmPoints                = new Point[pTopViewOriginalArmDrawingPoints.Length];

                fLengthTopViewBucketPointsToStartPoint  = new float[pTopViewOriginalBucketDrawingPoints.Length];
                fTopViewBucketCurrentAngles             = new float[pTopViewOriginalBucketDrawingPoints.Length];
                fTopViewBucketOriginalAngles            = new float[pTopViewOriginalBucketDrawingPoints.Length];
                pRotatedTopViewBucketPoints             = new Point[pTopViewOriginalBucketDrawingPoints.Length];



                // The bucket-view point array is sized from its length array and has no matching
                // angle array here.
                pRotatedBucketViewBucketPoints          = new Point[fLengthOriginalBucketViewPointsToRotationPoint.Length];

                fSlewWheelCurrentAngles                 = new float[fSlewWheelOriginalAngles.Length];
                pRotatedSlewWheelPoints                 = new Point[fSlewWheelOriginalAngles.Length];

                fBodyCurrentAngles                      = new float[fBodyOriginalAngles.Length];
                pRotatedBodyPoints                      = new Point[fBodyOriginalAngles.Length];

                fBoomCurrentAngles                      = new float[fBoomOriginalAngles.Length];
                pRotatedBoomPoints                      = new Point[fBoomOriginalAngles.Length];


                fArmCurrentAngles                       = new float[fArmOriginalAngles.Length];
                pRotatedArmPoints                       = new Point[fArmOriginalAngles.Length];

                fBucketCurrentAngles                    = new float[fBucketOriginalAngles.Length];
                pRotatedBucketPoints                    = new Point[fBucketOriginalAngles.Length];

            // Side-view articulated arrays: the boom-and-arm type gets both sets, and each
            // single-articulation type gets its own. Normal and unlisted types get none.
            switch (currentExcavatorTypeEnum)
            {
                default:
                    break;
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoom:
                    fArticBoomCurrentAngles = new float[fArticBoomOriginalAngles.Length];
                    pRotatedArticBoomPoints = new Point[fArticBoomOriginalAngles.Length];

                    break;
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                    fArticBoomCurrentAngles = new float[fArticBoomOriginalAngles.Length];
                    pRotatedArticBoomPoints = new Point[fArticBoomOriginalAngles.Length];
                    
                    fArticArmCurrentAngles  = new float[fArticArmOriginalAngles.Length];
                    pRotatedArticArmPoints  = new Point[fArticArmOriginalAngles.Length];
                    break;

                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticArm:

                    fArticArmCurrentAngles = new float[fArticArmOriginalAngles.Length];
                    pRotatedArticArmPoints = new Point[fArticArmOriginalAngles.Length];

                    break;
            }



        }
        /// <summary>
        /// This method updates the angles and returns the point arrays for the ground detail under the belt.
        /// </summary>
        public Point[] ReturnUpdatedMachineGroundArrays()
        {
            // For dredger modes an empty array comes back and the ground arrays are left
            // untouched.
            if(UsefulBoolMethods.IsDredger(mainMenuForm.SelectedMode))
                return new Point[0];

            // Rotates the original ground angles by AS.fPitchToDrawWith, then rebuilds the points
            // around pBeltRotationPoint. Both calls write into preallocated fields through ref.
            UpdateExcavatorArrays.UpdateAngles(fMachineGroundOriginalAngles,
                       AS.fPitchToDrawWith,                                
                       ref fMachineGroundCurrentAngles);
            UpdateExcavatorArrays.UpdateFigures(
                fMachineGroundCurrentAngles,
                fLengthOriginalMachineGroundPointsToStartPoint,
                pBeltRotationPoint,
                ref pRotatedMachineGroundPointsUnderBelt);

            // Builds a polygon from the two ground points under the belt down to the bottom of the
            // screen. Example: screen 1024×768, p0 (100,500), p1 (400,520) give (100,500),
            // (400,520), (1024,520), (1024,768), (100,768).
            pRotatedMachineGroundPoints[0] = pRotatedMachineGroundPointsUnderBelt[0];
            pRotatedMachineGroundPoints[1] = pRotatedMachineGroundPointsUnderBelt[1];
            // If the second ground point is already past the right edge, the third point repeats
            // it instead of being pinned to the screen width.
            if (pRotatedMachineGroundPointsUnderBelt[1].X > mainMenuForm.ComputerScreenResolution.Width)
                pRotatedMachineGroundPoints[2] = pRotatedMachineGroundPoints[1];
            else
            {
                pRotatedMachineGroundPoints[2].X = mainMenuForm.ComputerScreenResolution.Width;
                pRotatedMachineGroundPoints[2].Y = pRotatedMachineGroundPointsUnderBelt[1].Y;
            }
            pRotatedMachineGroundPoints[3].X = mainMenuForm.ComputerScreenResolution.Width;
            pRotatedMachineGroundPoints[3].Y = mainMenuForm.ComputerScreenResolution.Height;
            pRotatedMachineGroundPoints[4].X = pRotatedMachineGroundPointsUnderBelt[0].X;
            pRotatedMachineGroundPoints[4].Y = mainMenuForm.ComputerScreenResolution.Height;
            // Returns the shared field itself, so each call overwrites the array a caller got from
            // the previous call.
            return pRotatedMachineGroundPoints;
        }


        /// <summary>
        /// Rotates every belt part by AS.fPitchToDrawWith around pBeltRotationPoint and returns the
        /// shared jagged array, updated in place.
        /// </summary>
        public Point[][] ReturnUpdatedBeltArrays()
        {
            // If pRotatedBeltPoints is null, i < null is false, so the loop is skipped and null is
            // returned.
            for (int i = 0; i < pRotatedBeltPoints?.GetLength(0); i++)
            {
                    UpdateExcavatorArrays.UpdateAngles(
                    fBeltOriginalAngles[i],
                    AS.fPitchToDrawWith,
                    ref fBeltCurrentAngles[i]);
                    UpdateExcavatorArrays.UpdateFigures(
                        fBeltCurrentAngles[i],
                        fLengthOriginalBeltPointsToStartPoint[i],
                        pBeltRotationPoint,
                        ref pRotatedBeltPoints[i]);
            }
            // Same arrays on every call; each inner array holds that part's rotated points for the
            // current pitch.
            return pRotatedBeltPoints;
        }
        #endregion
        #endregion

    }
}
