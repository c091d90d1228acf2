/*
 * Computes top-view geometry for an excavator's boom, optional articulated boom, arm and bucket,
 * and the bucket tip point in the bucket view. UpDateRotationPointsTopView and
 * UpDateRotationPointsZaltetro walk a chain of joint points outward from a belt point. Each link
 * is shortened by the cosine or sine of its lift angle, and every link is turned by one shared
 * angle. The ReturnTopView...Zaltetro methods reshape each part's outline for its lift angle, turn
 * it into lengths and angles, and place it around the joint points that the chain step left in
 * shared fields. The chain step must therefore run before them. UpDateRotationPointsZaltetro also
 * advances fZaltetroTurnCompassAngle by π/12 per call, and every Zaltetro outline method reads
 * that angle.
 */
using System;
using System.Linq;
using System.Drawing;

namespace ZalriVia.DrawingClasses
{
    public partial class UpdateExcavator
    {

        #region All declaring

 // NOTE the Zaltetro should ALWAYS go from 0 - 2PI, NOT from PI to -PI
        public ZalriVia.PartOfBucketTipToUse partOfBucketTipToUse;
        /// <summary>
        /// Selects which joint chain the two UpDateRotationPoints methods build. A value other than
        /// the three handled types matches no case, so every joint point keeps its previous value.
        /// </summary>
        private ZalriVia.CurrentExcavatorType currentExcavatorTypeEnum;
        //NOTE Common for Normal + Articboom type!!!!!!!!!!!!!!!!!!!!!!!!!!!

        private Point pTopViewBeltRotationPoint;
        /// <summary>
        /// Angle of each body outline point around the belt point. Read-only input to UpdateAngles;
        /// the turned result goes into fTopViewBodyCurrentAngles instead.
        /// </summary>
        private float[] fTopViewBodyOriginalAngles; // this is original because it will not be changed except by turning the screen 90 degrees
        /// <summary>
        /// Scratch output of UpdateAngles for the body. It is rebuilt from the original angles on
        /// every call, so turn offsets never pile up.
        /// </summary>
        private float[] fTopViewBodyCurrentAngles;
        /// <summary>
        /// Distance of each body point from the belt point, paired by index with the angle arrays.
        /// The body is not lifted, so these stay fixed.
        /// </summary>
        private float[] fLengthOriginalTopViewBodyPointsToStartPoint;
        /// <summary>
        /// Returned directly to the caller and refilled in place on the next call. A caller that
        /// keeps the array sees it change.
        /// </summary>
        private Point[] pRotatedTopViewBodyPoints; // this contains the points that will be used to drawn/creat the figure or line - can be rotated!!!!!!!!!!!!!

        /// <summary>
        /// Rebuilt on every ReturnTopViewBoomArraysZaltetro call from the reshaped points, then
        /// turned in place. Indexed like pRotatedTopViewBoomPoints.
        /// </summary>
        private float[] fTopViewBoomCurrentAngles;
        /// <summary>
        /// Polar length of each reshaped boom point from the boom rotation point. Recomputed per
        /// call because the lift angle changes the shape.
        /// </summary>
        private float[] fLengthTopViewBoomPointsToStartPoint;
        /// <summary>
        /// Serves twice per call: first it holds the reshaped outline relative to the boom pivot,
        /// then UpdateFigures overwrites it with screen points. Its length drives the polar loop,
        /// so it must match the original outline and the length and angle arrays.
        /// </summary>
        private Point[] pRotatedTopViewBoomPoints; // does not contain the height because Y,Z,R13 has hight 0, also custum 13 and uses another svaed array
        /// <summary>
        /// Written by the UpDateRotationPoints methods, where the belt-to-boom offset is turned by
        /// the shared angle. The boom outline is anchored here.
        /// </summary>
        private Point pTopViewBoomRotationPoint;
        /// <summary>
        /// Unturned, unlifted boom outline relative to its pivot. Its X is scaled by the cosine of
        /// the boom angle, so X runs along the boom and Y across it.
        /// </summary>
        private Point[] pTopViewOriginalBoomDrawingPoints;
        //NOTE ONLY for Articboom type ================================================================================================================

        private float[] fTopViewArticBoomCurrentAngles;
        /// <summary>
        /// Per-call polar lengths for the articulated boom outline, indexed like
        /// pRotatedTopViewArticBoomPoints.
        /// </summary>
        private float[] fLengthTopViewArticBoomPointsToStartPoint;
        /// <summary>
        /// Like pRotatedTopViewBoomPoints: first scratch for the reshaped outline, then the
        /// returned screen points.
        /// </summary>
        private Point[] pRotatedTopViewArticBoomPoints; // does not contain the height because Y,Z,R13 has hight 0, also custum 13 and uses another svaed array

        /// <summary>
        /// End of the projected boom and base of the articulated boom. It is only set for the two
        /// articulated types.
        /// </summary>
        private Point pTopViewArticBoomRotationPoint;
        //NOTE Continue Common for Normal + Articboom type!!!!!!!!!!!!!!!!!!!!!!!!!!!
        private Point[] pTopViewOriginalArticBoomDrawingPoints;
        //NOTE the arm and bucket point are included in the calcuation of the "no mata" ================================================================================================================
        private float[] fTopViewArmCurrentAngles;
        /// <summary>
        /// Per-call polar lengths for the arm outline, indexed like pRotatedTopViewArmPoints.
        /// </summary>
        private float[] fLengthTopViewArmPointsToStartPoint;

        /// <summary>
        /// Scratch for the reshaped arm outline, then the returned screen points anchored at
        /// pTopViewArmRotationPoint.
        /// </summary>
        private Point[] pRotatedTopViewArmPoints; // does not contain the height because Y,Z,R13 has hight 0, also custum 13 and uses another svaed array
        /// <summary>
        /// Base of the arm. For articulated types it comes from the end of the articulated boom;
        /// for NormalExcavator it comes straight from the end of the boom.
        /// </summary>
        private Point pTopViewArmRotationPoint;
        /// <summary>
        /// Last point of the chain: the arm rotation point moved by the sine-projected arm length.
        /// </summary>
        private Point pTopViewBucketRotationPoint;
        /// <summary>
        /// Unturned arm outline relative to the arm pivot. It is reshaped with the arm angle minus
        /// fNintyDegreesRadians.
        /// </summary>
        private Point[] pTopViewOriginalArmDrawingPoints;




        /// <summary>
        /// Holds the bucket tip centre at first, then the chosen edge once the half-width offset is
        /// applied. GetBucketTipPointBucketView returns it.
        /// </summary>
        private Point pBucketTipBucketView;
        /// <summary>
        /// Endpoint of a half-bucket-width vector from pBucketViewBucketRotationPoint. Only its
        /// difference from that pivot is used, as an offset.
        /// </summary>
        private Point pLeftOrRightBucketTipBucketView;
        /// <summary>
        /// Reference vector that every outline point's polar angle is measured from, through the
        /// dot product in the Return methods.
        /// </summary>
        private Point pPosY;
        /// <summary>
        /// Length of pPosY. It is a divisor in the cosine formula, so a zero value would make every
        /// angle NaN.
        /// </summary>
        private float fLengthPosY;
        /// <summary>
        /// Boom widening in pixels at the full boom length. Scaled by X / iTopViewBoomLengthPixel
        /// and the sine of the lift angle.
        /// </summary>
        private int iTopViewBoomSidePixelToAdd;
        private int iTopViewArticBoomSidePixelToAdd;
        /// <summary>
        /// Full top-view boom length. It is projected by cos(fBoomAngle) into the chain and is the
        /// divisor in the outline widening.
        /// </summary>
        private int iTopViewBoomLengthPixel;
        private int iTopViewArticBoomLengthPixel;
        /// <summary>
        /// Angle part of the polar offset from the belt point to the boom pivot, before the shared
        /// turn angle is added.
        /// </summary>
        private float fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint;
        /// <summary>
        /// Distance part of that same belt-to-boom offset.
        /// </summary>
        private float fLengthTopViewBoomRotationPointToBeltRotationPoint;
        /// <summary>
        /// Arm length after sine projection, recomputed in both UpDateRotationPoints methods.
        /// </summary>
        private int iTopViewArmLengthPixelPixelWhenRotated;
        private int iTopViewArmSidePixelToAdd;
        private int iTopViewArmLengthPixel;
        /// <summary>
        /// Boom length after cosine projection. Example: 100 px at fBoomAngle = π/3 gives 100 × 0.5
        /// = 50 px.
        /// </summary>
        private int iTopViewBoomLengthPixelWhenRotated;
        /// <summary>
        /// Articulated boom length after cosine projection, set only for articulated types.
        /// </summary>
        private int iTopViewArticBoomLengthPixelWhenRotated;
        /// <summary>
        /// Offset added to every turn angle passed to the array helpers. It is also subtracted from
        /// the arm angle before the arm outline is reshaped.
        /// </summary>
        private float fNintyDegreesRadians;

        #endregion

        #region Methods for drawing ======================================================================================
        /// <summary>
        /// Builds the tip from the bucket pivot: one step of iBucketViewHeight along the tilt
        /// angle, then a half-width offset picked by the partOfBucketTipToUse field. Point is a
        /// struct, so the caller gets a copy, but the field keeps the result.
        /// </summary>
        public Point GetBucketTipPointBucketView()
        {
            // Make Bucket Tip to be central line of bucket first
            UpdateExcavatorArrays.UpDateRotationPointAfterArmArticArm(this.AS.fBucketTiltAngleComparedToGround, this.iBucketViewHeight,this.pBucketViewBucketRotationPoint, ref this.pBucketTipBucketView);
            // Left and LeftAndRight add the half-width offset (pLeftOrRight minus pivot); Right
            // subtracts it. Example: pivot (100,100), half-width end (110,100), centre tip
            // (100,140) gives Left (110,140) and Right (90,140).
            switch (partOfBucketTipToUse)
            {
                // LeftAndRight shares the Left branch, so it returns a single edge, the left one.
                case ZalriVia.PartOfBucketTipToUse.Left:
                case ZalriVia.PartOfBucketTipToUse.LeftAndRight:
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.AS.fBucketTiltAngleComparedToGround, this.iHalfOfBucketViewWidth,this.pBucketViewBucketRotationPoint, ref this.pLeftOrRightBucketTipBucketView);
                    // Adds only the offset vector, not the absolute point, so the pivot is not
                    // counted twice.
                    this.pBucketTipBucketView.X = this.pBucketTipBucketView.X + this.pLeftOrRightBucketTipBucketView.X - this.pBucketViewBucketRotationPoint.X;
                    this.pBucketTipBucketView.Y = this.pBucketTipBucketView.Y + this.pLeftOrRightBucketTipBucketView.Y - this.pBucketViewBucketRotationPoint.Y;
                    break;
                case ZalriVia.PartOfBucketTipToUse.Right:
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.AS.fBucketTiltAngleComparedToGround, this.iHalfOfBucketViewWidth,this.pBucketViewBucketRotationPoint, ref this.pLeftOrRightBucketTipBucketView);
                    // Mirrors the offset to the opposite edge by subtracting the same vector.
                    this.pBucketTipBucketView.X = this.pBucketTipBucketView.X - this.pLeftOrRightBucketTipBucketView.X + this.pBucketViewBucketRotationPoint.X;
                    this.pBucketTipBucketView.Y = this.pBucketTipBucketView.Y - this.pLeftOrRightBucketTipBucketView.Y + this.pBucketViewBucketRotationPoint.Y;
                    break;
                // Middle and any unlisted value keep the centre tip from the first step.
                case ZalriVia.PartOfBucketTipToUse.Middle:
                    break;
                default:
                    break;
            }
            return pBucketTipBucketView;
        }
        /// <summary>
        /// Same steps as the parameterless overload, but driven by the argument. The
        /// partOfBucketTipToUse field is neither read nor changed.
        /// </summary>
        public Point GetBucketTipPointBucketView(ZalriVia.PartOfBucketTipToUse partOfBucketTipToUSeIncoming)
        {
            // Make Bucket Tip to be central line of bucket first
            UpdateExcavatorArrays.UpDateRotationPointAfterArmArticArm(this.AS.fBucketTiltAngleComparedToGround, this.iBucketViewHeight, this.pBucketViewBucketRotationPoint, ref this.pBucketTipBucketView);
            // Branches on the argument only; the results still land in pBucketTipBucketView and
            // pLeftOrRightBucketTipBucketView, shared with the other overload.
            switch (partOfBucketTipToUSeIncoming)
            {
                case ZalriVia.PartOfBucketTipToUse.Left:
                case ZalriVia.PartOfBucketTipToUse.LeftAndRight:
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.AS.fBucketTiltAngleComparedToGround, this.iHalfOfBucketViewWidth, this.pBucketViewBucketRotationPoint, ref this.pLeftOrRightBucketTipBucketView);
                    this.pBucketTipBucketView.X = this.pBucketTipBucketView.X + this.pLeftOrRightBucketTipBucketView.X - this.pBucketViewBucketRotationPoint.X;
                    this.pBucketTipBucketView.Y = this.pBucketTipBucketView.Y + this.pLeftOrRightBucketTipBucketView.Y - this.pBucketViewBucketRotationPoint.Y;
                    break;
                case ZalriVia.PartOfBucketTipToUse.Right:
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.AS.fBucketTiltAngleComparedToGround, this.iHalfOfBucketViewWidth, this.pBucketViewBucketRotationPoint, ref this.pLeftOrRightBucketTipBucketView);
                    this.pBucketTipBucketView.X = this.pBucketTipBucketView.X - this.pLeftOrRightBucketTipBucketView.X + this.pBucketViewBucketRotationPoint.X;
                    this.pBucketTipBucketView.Y = this.pBucketTipBucketView.Y - this.pLeftOrRightBucketTipBucketView.Y + this.pBucketViewBucketRotationPoint.Y;
                    break;
                case ZalriVia.PartOfBucketTipToUse.Middle:
                    break;
                default:
                    break;
            }
            return pBucketTipBucketView;
        }
        /* ==============================================================================================================
         * UpdateRotationPointsTopView() - It must be refreshed when there are a screen turn of 90 degrees or a boom angle change including: arm angle and bucket angle - always update eveyrthing to be safe
         * Notice: pTopViewBoomRotationPoint;
         * iTopViewBoomLengthPixel;
         * pTopViewArmRotationPoint;
         * iTopViewArmLengthPixel;
         * pTopViewBucketRotationPoint;
         * ============================================================================================================== */
        public void UpDateRotationPointsTopView()
        {
            // The joints are chained. Each rotation point is computed from the one before it, so
            // this order must be kept. Belt, then boom, then artic boom (articulated-boom types only), then arm,
            // then bucket.
            switch (currentExcavatorTypeEnum)
            {
                // Both articulated types take the same four-link chain: belt, boom, articulated
                // boom, arm, bucket.
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoom:
                    // Places the boom pivot at a fixed polar offset from the belt point. The
                    // offset is turned by fNintyDegreesRadians plus the compass angle.
                    UpdateExcavatorArrays.UpDateRotationPointsTopView(this.fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint, this.fNintyDegreesRadians + this.AS.fCompassAngle, this.fLengthTopViewBoomRotationPointToBeltRotationPoint, this.pTopViewBeltRotationPoint, ref this.pTopViewBoomRotationPoint);
                    // Lift shortens the boom as seen from above. A boom at angle 0 shows its full
                    // length; one raised π/2 shrinks to 0 px.
                    this.iTopViewBoomLengthPixelWhenRotated = (int)Math.Round(this.iTopViewBoomLengthPixel * Math.Cos(this.AS.fBoomAngle));
                    // Every link uses the same turn angle, because from above the parts only
                    // stretch or shrink along one line. Only the projected length differs between
                    // links.
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.AS.fCompassAngle, this.iTopViewBoomLengthPixelWhenRotated, this.pTopViewBoomRotationPoint, ref this.pTopViewArticBoomRotationPoint);
                    this.iTopViewArticBoomLengthPixelWhenRotated = (int)Math.Round(this.iTopViewArticBoomLengthPixel * Math.Cos(this.AS.fArticBoomAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.AS.fCompassAngle, this.iTopViewArticBoomLengthPixelWhenRotated, this.pTopViewArticBoomRotationPoint, ref this.pTopViewArmRotationPoint);
                    // The arm uses sine where the boom uses cosine, so its full length shows at
                    // fArmAngle = π/2. Example: 100 px at π/6 gives 50 px.
                    this.iTopViewArmLengthPixelPixelWhenRotated = (int)Math.Round(this.iTopViewArmLengthPixel * Math.Sin(this.AS.fArmAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.AS.fCompassAngle, this.iTopViewArmLengthPixelPixelWhenRotated, this.pTopViewArmRotationPoint, ref this.pTopViewBucketRotationPoint);
                    break;
                // Without an articulated boom, the boom end feeds the arm directly.
                // pTopViewArticBoomRotationPoint is left unchanged.
                case ZalriVia.CurrentExcavatorType.NormalExcavator:
                    UpdateExcavatorArrays.UpDateRotationPointsTopView(this.fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint, this.fNintyDegreesRadians + this.AS.fCompassAngle, this.fLengthTopViewBoomRotationPointToBeltRotationPoint, this.pTopViewBeltRotationPoint, ref this.pTopViewBoomRotationPoint);
                    this.iTopViewBoomLengthPixelWhenRotated = (int)Math.Round(this.iTopViewBoomLengthPixel * Math.Cos(this.AS.fBoomAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.AS.fCompassAngle, this.iTopViewBoomLengthPixelWhenRotated, this.pTopViewBoomRotationPoint, ref this.pTopViewArmRotationPoint);
                    this.iTopViewArmLengthPixelPixelWhenRotated = (int)Math.Round(this.iTopViewArmLengthPixel * Math.Sin(this.AS.fArmAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.AS.fCompassAngle, this.iTopViewArmLengthPixelPixelWhenRotated, this.pTopViewArmRotationPoint, ref this.pTopViewBucketRotationPoint);
                    break;
            }
        }
        /* ==============================================================================================================
         * UpdateRotationPointsZaltetro() - It must be refreshed when an angle is updated for Zaltetro 
         * ============================================================================================================== */
        public void UpDateRotationPointsZaltetro()
        {
            // Each call turns by π/12 (15°), so one full turn takes 24 calls. Calling it more than
            // once per frame speeds up the turn.
            this.fZaltetroTurnCompassAngle = this.fZaltetroTurnCompassAngle + (float)(Math.PI / 12);
            // The limit is 15 full turns (30π), reached after about 360 calls. Float sums of π/12
            // drift, so the exact call count can differ by one.
            if (this.fZaltetroTurnCompassAngle > Math.PI * 2 * 15)
                // NOTE the Zaltetro should ALWAYS go from 0 - 2PI, NOT from PI to -PI !!!!!!!!!!!!!!!!!!!!!!!!!!!!! 2PI = 6.28318 * 15 since it is closed continue line
                this.fZaltetroTurnCompassAngle = 0;
            // This mirrors UpDateRotationPointsTopView, but it uses the demo angle and
            // pZaltetroTopViewBeltRotationPoint in place of the compass and the belt point. Keep
            // the two methods in step when either one changes.
            switch (currentExcavatorTypeEnum)
            {
                // Same chain as the top-view articulated case. The lift angles still come from AS;
                // only the turn angle and the start point differ.
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoomAndArm:
                case ZalriVia.CurrentExcavatorType.ExcavatorWithArticBoom:
                    // Starts from pZaltetroTopViewBeltRotationPoint, so the chain is not tied to
                    // pTopViewBeltRotationPoint.
                    UpdateExcavatorArrays.UpDateRotationPointsTopView(this.fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint, this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.fLengthTopViewBoomRotationPointToBeltRotationPoint, this.pZaltetroTopViewBeltRotationPoint, ref this.pTopViewBoomRotationPoint);
                    this.iTopViewBoomLengthPixelWhenRotated = (int)Math.Round(this.iTopViewBoomLengthPixel * Math.Cos(this.AS.fBoomAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.iTopViewBoomLengthPixelWhenRotated, this.pTopViewBoomRotationPoint, ref this.pTopViewArticBoomRotationPoint);
                    this.iTopViewArticBoomLengthPixelWhenRotated = (int)Math.Round(this.iTopViewArticBoomLengthPixel * Math.Cos(this.AS.fArticBoomAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.iTopViewArticBoomLengthPixelWhenRotated, this.pTopViewArticBoomRotationPoint, ref this.pTopViewArmRotationPoint);
                    this.iTopViewArmLengthPixelPixelWhenRotated = (int)Math.Round(this.iTopViewArmLengthPixel * Math.Sin(this.AS.fArmAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.iTopViewArmLengthPixelPixelWhenRotated, this.pTopViewArmRotationPoint, ref this.pTopViewBucketRotationPoint);
                    break;
                // Normal chain with the Zaltetro turn angle. Belt to boom to arm to bucket.
                case ZalriVia.CurrentExcavatorType.NormalExcavator:
                    UpdateExcavatorArrays.UpDateRotationPointsTopView(this.fOriginalAngleTopViewBoomRotationPointToBeltRotationPoint, this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.fLengthTopViewBoomRotationPointToBeltRotationPoint, this.pZaltetroTopViewBeltRotationPoint, ref this.pTopViewBoomRotationPoint);
                    this.iTopViewBoomLengthPixelWhenRotated = (int)Math.Round(this.iTopViewBoomLengthPixel * Math.Cos(this.AS.fBoomAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.iTopViewBoomLengthPixelWhenRotated, this.pTopViewBoomRotationPoint, ref this.pTopViewArmRotationPoint);
                    this.iTopViewArmLengthPixelPixelWhenRotated = (int)Math.Round(this.iTopViewArmLengthPixel * Math.Sin(this.AS.fArmAngle));
                    UpdateExcavatorArrays.UpDateRotationPointAfterBoomArticBoom(this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, this.iTopViewArmLengthPixelPixelWhenRotated, this.pTopViewArmRotationPoint, ref this.pTopViewBucketRotationPoint);
                    break;
            }
        }

        //=======================================================Help Zaltetro ==========================================================================
        //Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro Help Zaltetro  
        public Point[] ReturnTopViewBodyArraysZaltetro()
        {
            // Always turns from the stored original angles, so the result depends only on the
            // current turn angle, not on earlier calls.
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewBodyOriginalAngles, this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, ref this.fTopViewBodyCurrentAngles);
            // Places the body around the same start point the Zaltetro chain uses, so the body and
            // the boom line up.
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewBodyCurrentAngles, this.fLengthOriginalTopViewBodyPointsToStartPoint, this.pZaltetroTopViewBeltRotationPoint, ref this.pRotatedTopViewBodyPoints);
            return this.pRotatedTopViewBodyPoints;
        }
        /// <summary>
        /// Builds the boom outline for demo mode. First it foreshortens X by the lift angle. Then
        /// it widens Y with the angle. Then it converts each point to a length and an angle and
        /// rotates it onto the boom rotation point. Call UpDateRotationPointsZaltetro first so the
        /// rotation point is current.
        /// </summary>
        public Point[] ReturnTopViewBoomArraysZaltetro()
        {
            // Here we need to have a special formula for calculating the customize points of R13
            for (int i = 0; i < this.pTopViewOriginalBoomDrawingPoints?.Length; i++)
                this.pRotatedTopViewBoomPoints[i].X = (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Cos(this.AS.fBoomAngle));
            // Positive lift widens the outline at the full rate. Zero or negative lift uses the
            // rate divided by 15. Example: X=80, Y=10, side 20, length 100 at +π/6 gives Y' = 10 +
            // round(80×0.5×20/100) = 18, while at −π/6 it gives 10 + round(−0.53) = 9.
            if (this.AS.fBoomAngle > 0)
                for (int i = 0; i < this.pTopViewOriginalBoomDrawingPoints?.Length; i++)
                {
                    // Points above the centre line (Y>0) move further up and points below move
                    // further down, so the widening stays symmetric about Y=0.
                    if (this.pTopViewOriginalBoomDrawingPoints[i].Y > 0)
                    {
                        // The sign flip on X<0 keeps points behind the pivot widening the same way
                        // as points in front.
                        if (this.pTopViewOriginalBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / this.iTopViewBoomLengthPixel);
                        else
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / this.iTopViewBoomLengthPixel);
                    }
    	            else if (this.pTopViewOriginalBoomDrawingPoints[i].Y < 0)
                    {
                        // Mirror of the Y>0 case. With a positive sine, the sign is reversed so
                        // that Y moves away from zero.
                        if (this.pTopViewOriginalBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / this.iTopViewBoomLengthPixel);
                        else
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / this.iTopViewBoomLengthPixel);
                    }
                    else
                        this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y;
                }
            else
                for (int i = 0; i < this.pTopViewOriginalBoomDrawingPoints?.Length; i++)
                {
                    // Same sign logic as the positive branch. Each offset is 15 times smaller, and
                    // a negative sine turns widening into narrowing.
                    if (this.pTopViewOriginalBoomDrawingPoints[i].Y > 0)
                    {
                        // The whole expression is double after Math.Sin, so the divisions by 15
                        // and by the length are not integer divisions.
                        if (this.pTopViewOriginalBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / 15 / this.iTopViewBoomLengthPixel);
                        else
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / 15 / this.iTopViewBoomLengthPixel);
                    }
                    else if (this.pTopViewOriginalBoomDrawingPoints[i].Y < 0)
                    {
                        // Points on the centre line (Y==0) keep their Y in every branch.
                        if (this.pTopViewOriginalBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / 15 / this.iTopViewBoomLengthPixel);
                        else
                            this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalBoomDrawingPoints[i].X * Math.Sin(this.AS.fBoomAngle) * this.iTopViewBoomSidePixelToAdd / 15 / this.iTopViewBoomLengthPixel);
                    }
                    else
                        this.pRotatedTopViewBoomPoints[i].Y = this.pTopViewOriginalBoomDrawingPoints[i].Y;
                }
            // Converts each reshaped offset to polar form so that UpdateAngles can turn it and
            // UpdateFigures can rebuild it around the pivot.
            for (int i = 0; i < this.pRotatedTopViewBoomPoints.Length; i++)
            {
                // The length is the distance from the pivot, since the reshaped points are
                // relative to (0,0).
                this.fLengthTopViewBoomPointsToStartPoint[i] = (float)Math.Sqrt(this.pRotatedTopViewBoomPoints[i].X * this.pRotatedTopViewBoomPoints[i].X + this.pRotatedTopViewBoomPoints[i].Y * this.pRotatedTopViewBoomPoints[i].Y);
                // A point at the pivot has no direction. Setting angle 0 here avoids 0/0, which
                // would give NaN from Acos.
                if (this.fLengthTopViewBoomPointsToStartPoint[i] == 0)
                {
                    this.fTopViewBoomCurrentAngles[i] = 0;
                }
                else
                {
                    // Acos only returns 0..π, so points with X<0 are mirrored to 2π − θ, which
                    // gives the full 0..2π range. With pPosY = (0,1), for example, (0,5) gives 0
                    // and (−5,0) gives 3π/2. Rounding to 5 decimals keeps float noise from pushing
                    // the ratio past ±1.
                    if (this.pRotatedTopViewBoomPoints[i].X < 0)
                        this.fTopViewBoomCurrentAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(Math.Round((this.pRotatedTopViewBoomPoints[i].X * this.pPosY.X + this.pRotatedTopViewBoomPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewBoomPointsToStartPoint[i]), 5)); // to remove that there still a little error left in the decimals
                    else
                        this.fTopViewBoomCurrentAngles[i] = (float)Math.Acos(Math.Round((this.pRotatedTopViewBoomPoints[i].X * this.pPosY.X + this.pRotatedTopViewBoomPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewBoomPointsToStartPoint[i]), 5)); // to remove that there still a little error left in the decimals			
                }
            }

            /* ==============================================================================================================
	         * Additional information about: Math.Acos(Math.Round((this.pRotatedTopViewBoomPoints[i].X * this.pPosY.X + this.pRotatedTopViewBoomPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewBoomPointsToStartPoint[i]), 5)); // to remove that there still a little error left in the decimals
	         * NOTE: kvad(a^2 + b^2 - 2ab*cos(z)) = c -> kvad(a^2 + b^2 - c^2 / 2ab) = cos(z)) where a = 1; and b = this.fLengthTopViewBoomPointsToStartPoint[i]; c = kvad( ((pRotatedTopViewBoomPoints[i].X - posY.X) * (pRotatedTopViewBoomPoints[i].X - posY.X)) + ((pRotatedTopViewBoomPoints[i].Y - posY.Y) * (pRotatedTopViewBoomPoints[i].Y - posY.Y) );
	         * => 1 + this.fLengthTopViewBoomPointsToStartPoint[i] - kvad( ((pRotatedTopViewBoomPoints[i].X - posY.X) * (pRotatedTopViewBoomPoints[i].X - posY.X)) + ((pRotatedTopViewBoomPoints[i].Y - posY.Y) * (pRotatedTopViewBoomPoints[i].Y - posY.Y) ) / 2*this.fLengthTopViewBoomPointsToStartPoint[i]
	         * => 1 + this.fLengthTopViewBoomPointsToStartPoint[i] - 1 - this.fLengthTopViewBoomPointsToStartPoint[i] + 2*this.pRotatedTopViewBoomPoints[i].X*this.pPosY.X + 2*this.pRotatedTopViewBoomPoints[i].Y*this.pPosY.Y / 2*this.fLengthPosY*this.fLengthTopViewBoomPointsToStartPoint[i]
	         * => (this.pRotatedTopViewBoomPoints[i].X * this.pPosY.X + this.pRotatedTopViewBoomPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewBoomPointsToStartPoint[i]);
	         * NOTE: Math.Acos = number between -1 to 1;
	         * Where the values are : action point X and Y = this.pRotatedTopViewBoomPoints[i].X;
	         * PosY X and Y = this.pPosY.X, this.pPosY.Y;
	         * fLengthTopViewBoomPointsToStartPoint Length form X and Y to startingpoint = this.fLengthTopViewBoomPointsToStartPoint[i];
	         * fLengthPosY = Length from PosY to StartPoint = a
	         * ============================================================================================================== */
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewBoomCurrentAngles, this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, ref this.fTopViewBoomCurrentAngles);
            // UpdateAngles above passed the same array as input and output, so the turned angles
            // replace the local ones before the figure is rebuilt.
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewBoomCurrentAngles, this.fLengthTopViewBoomPointsToStartPoint, this.pTopViewBoomRotationPoint, ref this.pRotatedTopViewBoomPoints);
            // Returns the shared field array, which the next call overwrites.
            return this.pRotatedTopViewBoomPoints;
        }
        /// <summary>
        /// Same reshaping and polar steps as the boom version, using the articulated boom fields
        /// and fArticBoomAngle.
        /// </summary>
        public Point[] ReturnTopViewArticBoomArraysZaltetro()
        {
            // Here we need to have a special formula for calculating the customize points of R13 
            for (int i = 0; i < this.pTopViewOriginalArticBoomDrawingPoints?.Length; i++)
                this.pRotatedTopViewArticBoomPoints[i].X = (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Cos(this.AS.fArticBoomAngle));
            // Lift above 0 widens at the full side rate; otherwise the rate is divided by 15, as
            // for the boom.
            if (this.AS.fArticBoomAngle > 0)
                for (int i = 0; i < this.pTopViewOriginalArticBoomDrawingPoints?.Length; i++)
                {
                    // Y>0 points move up and Y<0 points move down, with the sign flipped for X<0,
                    // keeping the outline symmetric.
                    if (this.pTopViewOriginalArticBoomDrawingPoints[i].Y > 0)
                    {
                        if (this.pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / this.iTopViewArticBoomLengthPixel);
                        else
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / this.iTopViewArticBoomLengthPixel);
                    }
                    else if (this.pTopViewOriginalArticBoomDrawingPoints[i].Y < 0)
                    {
                        // Lower half of the outline: the mirror of the Y>0 case.
                        if (this.pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / this.iTopViewArticBoomLengthPixel);
                        else
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / this.iTopViewArticBoomLengthPixel);
                    }
                    else
                        this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y;
                }
            else
                for (int i = 0; i < this.pTopViewOriginalArticBoomDrawingPoints?.Length; i++)
                {
                    // Zero or negative lift: same pattern, one fifteenth of the offset.
                    if (this.pTopViewOriginalArticBoomDrawingPoints[i].Y > 0)
                    {
                        if (this.pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / 15 / this.iTopViewArticBoomLengthPixel);
                        else
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / 15 / this.iTopViewArticBoomLengthPixel);
                    }
                    else if (this.pTopViewOriginalArticBoomDrawingPoints[i].Y < 0)
                    {
                        // Lower half for non-positive lift.
                        if (this.pTopViewOriginalArticBoomDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / 15 / this.iTopViewArticBoomLengthPixel);
                        else
                            this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArticBoomDrawingPoints[i].X * Math.Sin(this.AS.fArticBoomAngle) * this.iTopViewArticBoomSidePixelToAdd / 15 / this.iTopViewArticBoomLengthPixel);
                    }
                    else
                        this.pRotatedTopViewArticBoomPoints[i].Y = this.pTopViewOriginalArticBoomDrawingPoints[i].Y;
                }
            // Builds polar lengths and angles from the reshaped points, measured against pPosY.
            for (int i = 0; i < this.pRotatedTopViewArticBoomPoints.Length; i++)
            {
                // The distance from the pivot becomes the polar length.
                this.fLengthTopViewArticBoomPointsToStartPoint[i] = (float)Math.Sqrt(this.pRotatedTopViewArticBoomPoints[i].X * this.pRotatedTopViewArticBoomPoints[i].X + this.pRotatedTopViewArticBoomPoints[i].Y * this.pRotatedTopViewArticBoomPoints[i].Y);
                // Angle 0 for a point at the pivot, avoiding a 0/0 ratio.
                if (this.fLengthTopViewArticBoomPointsToStartPoint[i] == 0)
                {
                    this.fTopViewArticBoomCurrentAngles[i] = 0;
                }
                else
                {
                    // X<0 is mapped to 2π − acos so that angles cover 0..2π.
                    if (this.pRotatedTopViewArticBoomPoints[i].X < 0)
                        this.fTopViewArticBoomCurrentAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(Math.Round((this.pRotatedTopViewArticBoomPoints[i].X * this.pPosY.X + this.pRotatedTopViewArticBoomPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewArticBoomPointsToStartPoint[i]), 5));
                    else
                        this.fTopViewArticBoomCurrentAngles[i] = (float)Math.Acos(Math.Round((this.pRotatedTopViewArticBoomPoints[i].X * this.pPosY.X + this.pRotatedTopViewArticBoomPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewArticBoomPointsToStartPoint[i]), 5));
                }
            }
            // Adds the Zaltetro turn angle in place, as in the boom version.
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewArticBoomCurrentAngles, this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, ref this.fTopViewArticBoomCurrentAngles);
            // This places the outline around the artic boom rotation point.
            // UpDateRotationPointsZaltetro must have set that point for the current demo angle.
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewArticBoomCurrentAngles, this.fLengthTopViewArticBoomPointsToStartPoint, this.pTopViewArticBoomRotationPoint, ref this.pRotatedTopViewArticBoomPoints);
            // Shared array; the next call replaces its contents.
            return this.pRotatedTopViewArticBoomPoints;
        }
        /// <summary>
        /// Arm reshaping uses fArmAngle − fNintyDegreesRadians. An arm angle equal to that offset
        /// therefore gives the unscaled outline, since cos 0 = 1 and sin 0 = 0.
        /// </summary>
        public Point[] ReturnTopViewArmArraysZaltetro()
        {
            // Here we need to have a special formula for calculating the customize points of R13 
            for (int i = 0; i < this.pTopViewOriginalArmDrawingPoints?.Length; i++)
                this.pRotatedTopViewArmPoints[i].X = (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Cos(this.AS.fArmAngle - this.fNintyDegreesRadians));
            // The threshold is shifted by the same offset. Arm angles above it widen at the full
            // rate, and all others at one fifteenth.
            if (this.AS.fArmAngle > 0 + this.fNintyDegreesRadians)
                for (int i = 0; i < this.pTopViewOriginalArmDrawingPoints?.Length; i++)
                {
                    // Upper-half points move away from Y=0, with the sign flipped for X<0.
                    if (this.pTopViewOriginalArmDrawingPoints[i].Y > 0)
                    {
                        if (this.pTopViewOriginalArmDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / this.iTopViewArmLengthPixel);
                        else
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / this.iTopViewArmLengthPixel);
                    }
                    else if (this.pTopViewOriginalArmDrawingPoints[i].Y < 0)
                    {
                        // Lower-half mirror of the Y>0 case.
                        if (this.pTopViewOriginalArmDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / this.iTopViewArmLengthPixel);
                        else
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / this.iTopViewArmLengthPixel);
                    }
                    else
                        this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y;
                }
            else
                for (int i = 0; i < this.pTopViewOriginalArmDrawingPoints?.Length; i++)
                {
                    // Non-positive shifted arm angle: same sign pattern, reduced by 15.
                    if (this.pTopViewOriginalArmDrawingPoints[i].Y > 0)
                    {
                        // A negative shifted sine turns the widening into a slight narrowing here.
                        if (this.pTopViewOriginalArmDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / 15 / this.iTopViewArmLengthPixel);
                        else
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / 15 / this.iTopViewArmLengthPixel);
                    }
                    else if (this.pTopViewOriginalArmDrawingPoints[i].Y < 0)
                    {
                        // Lower half for the reduced case.
                        if (this.pTopViewOriginalArmDrawingPoints[i].X > 0)
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y - (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / 15 / this.iTopViewArmLengthPixel);
                        else
                            this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y + (int)Math.Round(this.pTopViewOriginalArmDrawingPoints[i].X * Math.Sin(this.AS.fArmAngle - this.fNintyDegreesRadians) * this.iTopViewArmSidePixelToAdd / 15 / this.iTopViewArmLengthPixel);
                    }
                    else
                        this.pRotatedTopViewArmPoints[i].Y = this.pTopViewOriginalArmDrawingPoints[i].Y;
                }
            // Converts the reshaped arm offsets to polar form around the arm pivot.
            for (int i = 0; i < this.pRotatedTopViewArmPoints.Length; i++)
            {
                // Polar length of each reshaped point from the pivot.
                this.fLengthTopViewArmPointsToStartPoint[i] = (float)Math.Sqrt(this.pRotatedTopViewArmPoints[i].X * this.pRotatedTopViewArmPoints[i].X + this.pRotatedTopViewArmPoints[i].Y * this.pRotatedTopViewArmPoints[i].Y);
                // A zero-length point gets angle 0 so that the division below never runs with a
                // zero denominator.
                if (this.fLengthTopViewArmPointsToStartPoint[i] == 0)
                {
                    this.fTopViewArmCurrentAngles[i] = 0;
                }
                else
                {
                    // Points with X<0 are mirrored to 2π − acos, keeping the angle in 0..2π.
                    if (this.pRotatedTopViewArmPoints[i].X < 0)
                        this.fTopViewArmCurrentAngles[i] = 2 * (float)Math.PI - (float)Math.Acos(Math.Round((this.pRotatedTopViewArmPoints[i].X * this.pPosY.X + this.pRotatedTopViewArmPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewArmPointsToStartPoint[i]), 5));
                    else
                        this.fTopViewArmCurrentAngles[i] = (float)Math.Acos(Math.Round((this.pRotatedTopViewArmPoints[i].X * this.pPosY.X + this.pRotatedTopViewArmPoints[i].Y * this.pPosY.Y) / (this.fLengthPosY * this.fLengthTopViewArmPointsToStartPoint[i]), 5));
                }
            }
            // Turns the arm angles in place by the same shared turn angle as the other parts.
            UpdateExcavatorArrays.UpdateAngles(this.fTopViewArmCurrentAngles, this.fNintyDegreesRadians + this.fZaltetroTurnCompassAngle, ref this.fTopViewArmCurrentAngles);
            // Anchors the arm outline at pTopViewArmRotationPoint, set by the last
            // UpDateRotationPointsZaltetro call.
            UpdateExcavatorArrays.UpdateFigures(this.fTopViewArmCurrentAngles, this.fLengthTopViewArmPointsToStartPoint, this.pTopViewArmRotationPoint, ref this.pRotatedTopViewArmPoints);
            // Returns the shared array; it changes on the next call.
            return this.pRotatedTopViewArmPoints;
        }
        #endregion
    }
}
