/*
 * Loads the current machine's dimensions from the settings object reached through mainMenuForm.ex
 * and turns them into on-screen pixel lengths and reference points for drawing. The constructor
 * runs in a fixed order: it reads the bucket type, the model number and the rotation points from
 * numbered shared digging settings. It then sets the meter-to-pixel factor, calls
 * SetMachinePartsLength, and last derives a top-view scale from the boom length that call has just
 * filled in. SetMachinePartsLength first branches on the GNSS mode and then on the excavator type,
 * and each branch fills only some of the length fields. The GetRotationPointDistancesInPixels
 * overloads return the rounded pixel lengths afterwards.
 */
using System;
using System.Drawing;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.DrawingClasses
{
    public partial class GetOriginalExcavatorArrays
    {

        #region Variances



        /// <summary>
        /// Top-view scale set in the constructor so that three times the boom reach (plus the artic
        /// boom when present) covers 180 units before screen adjustment; for example, a 6 m boom
        /// gives 180 / 18 = 10 per meter.
        /// </summary>
        float fMeterEqualsPixelsTopView;


        //1.Point 2.RotationPoint 3.Lift Bracket
        Point[] pBucketViewOriginalBucketDrawingPoints;

        //Arraylengths in Pixel
        float fBoomLengthPixel;
        /// <summary>
        /// Each int length is the Math.Round of the float beside it and is assigned only by the
        /// SetMachinePartsLength branch for the current excavator type; a length that branch does
        /// not read keeps its default of 0.
        /// </summary>
        int iBoomLengthPixel;
        float fArticBoomLengthPixel;
        int iArticBoomLengthPixel;
        float fArmLengthPixel;
        int iArmLengthPixel;
        float fBucketLengthPixel;


        float fArticArmWidthMeter;

        /// <summary>
        /// Filled only for the ExcavatorWithArticArm and BackHoeExcavator types.
        /// </summary>
        float fArticArmLengthPixel;
        float fArticArmHeightPixel;
        int iArticArmLengthPixel;
        int iArticArmWidthPixel;

        Point[] pOriginalBoomDrawingPoints;
        Point[] pRotatedBoomPoints;
        float[] fBoomCurrentAngles;

        Point[] pOriginalArticBoomDrawingPoints;
        Point[] pRotatedArticBoomPoints;
        float[] fArticBoomCurrentAngles;

        Point[] pOriginalArmDrawingPoints;
        Point[] pRotatedArmPoints;
        float[] fArmCurrentAngles;

        Point[] pOriginalBucketDrawingPoints;
        Point[] pRotatedBucketPoints;
        float[] fBucketCurrentAngles;

        Point pOriginalArticArmRotationPoint;
        Point[] pOriginalArticArmDrawingPoints;
        Point[] pOriginalArticArmPointsToRotationPoint;
        Point[] pRotatedArticArmPoints;
        float[] fArticArmCurrentAngles;

        Point[] pOriginalBodyDrawingPoints;
        Point[] pRotatedBodyPoints;
        float[] fBodyCurrentAngles;





        Point[][] pRotatedBeltPoints;
        float[][] fBeltCurrentAngles;




        // this is used when changing bucketview so two blue dots dont move
        Point pBucketRotationPointWhenFocusBucket;

        /// <summary>
        /// Fixed at construction and picks the branch of SetMachinePartsLength that fills the
        /// lengths.
        /// </summary>
        CurrentExcavatorType currentExcavatorType;

        /// <summary>
        /// Assigned only by the four excavator-type branches, after passing through
        /// GetBommXZIfErrorValue; for any other type it stays 0.
        /// </summary>
        float fBoomOff_XLength = 0;


        /// <summary>
        /// Each of these stays 0 unless the branch for the current type assigns it. fArticArmLength
        /// is read only for ArticArm and BackHoe, and fArticBoomLength only for ArticBoom and
        /// BackHoe. The constructor's top-view scale adds fArticBoomLength, so there it counts as 0
        /// for other types.
        /// </summary>
        float fArmLength = 0;
        float fArticArmLength = 0;
        float fArticBoomLength = 0;
        float fBucketFront = 0;
        float fBucketWidth = 0;
        float fMachineWidth = 0;

        float fBoomHeightAdjusted = 0;
        float fBoomHeightAdjustedTopView = 0;
        float fArticBoomHeightAdjustedTopView = 0;
        float fArmWidthAdjusted = 0;
        float fArmWidthAdjustedTopView = 0;
        float fArticBoomHeightAdjusted = 0;



        //BackHoe wheels

        public float fRadiusBackHoeWheelsBig = 0;
        public float fRadiusBackHoeWheelsSmall = 0;

        ///---- TopBelt gradient points ----////
        Point[] pFirstTopViewOriginalBeltDrawingPoints;
        float[] fFirstTopViewBeltCurrentAngles;

        private Point pTopViewBeltRotationPoint;
        Point[] pSecondTopViewOriginalBeltDrawingPoints;
        float[] fSecondTopViewBeltCurrentAngles;

        Point[] pTopViewOriginalSlewWheelDrawingPoints;
        float[] fTopViewSlewWheelCurrentAngles;

        Point[] pTopViewOriginalBoomPlateDrawingPoints;
        float[] fTopViewBoomPlateCurrentAngles;

        Point[] pTopViewOriginalBodyDrawingPoints;
        float[] fTopViewBodyCurrentAngles;

        /// <summary>
        /// Resolved in the constructor from the currently selected bucket.
        /// </summary>
        TypeOfBucketEnum typeOfBucket;

        /// <summary>
        /// Set only in the doser and dredger modes; the roof-antenna doser modes triple it and the
        /// dredger modes take the link length instead.
        /// </summary>
        float fHeightDoser;


        public float fFontChangeBucketView = 0;

        #endregion Variances

        /// <summary>
        /// Constructor
        /// </summary>
        public GetOriginalExcavatorArrays(CurrentExcavatorType currentExcavatorTypeIncoming, MainMenuForm mainMenuFormIncoming)
        {
            // Must be assigned first, because every later read in the constructor goes through
            // mainMenuForm.ex.
            mainMenuForm = mainMenuFormIncoming; //made a copy so that it can access the stuff anywhere in this class


            currentExcavatorType = currentExcavatorTypeIncoming;
            typeOfBucket = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            // C# evaluates arguments left to right, so ReturnPath_SharedDiggingSettings has
            // already written bLengthMeasurement through its out parameter when that field is read
            // as the second argument of DigSet_ReturnIntValue. The same pattern repeats in every
            // settings read below.
            iExcavatorModelNumber = mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(10, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement);


            // Built from settings 8 and 9 and scaled with the flag set to true.
            BeltRotationPoint =
                SizeAndLocationClass.AdjustToScreenSize(
                    new Point(
                        mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(8, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(9, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)),
                    true);

            // Unlike the other points, this one is fixed at (100, 100) rather than read from
            // settings, and it is scaled with the flag set to false.
            TopViewBeltRotationPoint =
                SizeAndLocationClass.AdjustToScreenSize(
                    new Point(
                        100,
                        100),
                    false);

            // Uses settings 11 and 12 with the same scaling as the belt rotation point.
            pBucketRotationPointWhenFocusBucket =
                SizeAndLocationClass.AdjustToScreenSize(
                    new Point(
                        mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(11, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement),
                        mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(12, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)),
                    true);

            // In screen coordinates negative Y points up, so this is a vector pointing straight
            // up; its length is sqrt(0 + 100 * 100) = 100.
            pPosY = new Point(0, -100);
            fLengthPosY = (float)Math.Sqrt(pPosY.X * pPosY.X + pPosY.Y * pPosY.Y);

            // The integer read from setting 7 passes through
            // Return_Meter_From_All_MeasUnit_Before_Storage twice before the screen adjustment on
            // the next line.
            fMeterEqualsPixels = mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.Return_Meter_From_All_MeasUnit_Before_Storage(mainMenuForm.ex.DigSet_ReturnIntValue(mainMenuForm.ex.ReturnPath_SharedDiggingSettings(7, out mainMenuForm.ex.sStringThatHasNoUse, out mainMenuForm.ex.bLengthMeasurement), mainMenuForm.ex.bLengthMeasurement)));
            fMeterEqualsPixels = SizeAndLocationClass.AdjustToScreenSize(fMeterEqualsPixels, false);

            // Has to follow the pixel factor, because every pixel length multiplies by it, and
            // come before the top-view scale, which divides by fBoomLength.
            SetMachinePartsLength();

            // With an artic boom the top view must fit both booms; for example, boom 5 and artic
            // boom 2 give 180 / 21 ≈ 8.57.
            if (mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm) == true)
            {
                fMeterEqualsPixelsTopView = 180 / (3 * (fBoomLength + fArticBoomLength));
            }
            else
            {
                // The division is done in float, so a boom length of 0 yields infinity instead of
                // throwing.
                fMeterEqualsPixelsTopView = 180 / (3 * fBoomLength);
            }

            fMeterEqualsPixelsTopView = SizeAndLocationClass.AdjustToScreenSize(fMeterEqualsPixelsTopView, false);

        }


        /// <summary>
        /// Outgoing distances of Boom, Arm and Arctic Arm Rotatikm Points in Pixel
        /// </summary>
        /// <param name="iBoomLengthPixelOutGoing"></param>
        /// <param name="iArmLengthPixelOutGoing"></param>
        /// <param name="iArticArmLengthPixelOutGoing"></param>
        /// <param name="iArticBoomLengthPixelOutGoing"></param>
        public void GetRotationPointDistancesInPixels(out int iBoomLengthPixelOutGoing, out int iArmLengthPixelOutGoing, out int iArticArmLengthPixelOutGoing, out int iArticBoomLengthPixelOutGoing)
        {
            // Values are whatever SetMachinePartsLength left, so lengths the current type does not
            // use come back as 0.
            iBoomLengthPixelOutGoing = iBoomLengthPixel;
            iArmLengthPixelOutGoing = iArmLengthPixel;
            iArticArmLengthPixelOutGoing = iArticArmLengthPixel;
            iArticBoomLengthPixelOutGoing = iArticBoomLengthPixel;
        }

        /// <summary>
        /// This three-value overload returns the artic boom length where the four-value overload
        /// also returns the artic arm length.
        /// </summary>
        public void GetRotationPointDistancesInPixels(out int iBoomLengthPixelOutGoing, out int iArmLengthPixelOutGoing, out int iArticBoomLengthPixelOutGoing)
        {
            iBoomLengthPixelOutGoing = iBoomLengthPixel;
            iArmLengthPixelOutGoing = iArmLengthPixel;
            iArticBoomLengthPixelOutGoing = iArticBoomLengthPixel;
        }

        /// <summary>
        /// The string parameter is what lets this overload coexist with the three-int overload
        /// above, since both would otherwise have the same signature; this one returns the artic
        /// arm length instead of the artic boom.
        /// </summary>
        public void GetRotationPointDistancesInPixels(out int iBoomLengthPixelOutGoing, out int iArmLengthPixelOutGoing, out int iArticArmLengthPixelOutGoing, string HelpString)
        {
            iBoomLengthPixelOutGoing = iBoomLengthPixel;
            iArmLengthPixelOutGoing = iArmLengthPixel;
            iArticArmLengthPixelOutGoing = iArticArmLengthPixel;
        }

        /// <summary>
        /// Returns only the boom and arm lengths that every excavator type fills.
        /// </summary>
        public void GetRotationPointDistancesInPixels(out int iBoomLengthPixelOutGoing, out int iArmLengthPixelOutGoing)
        {
            iBoomLengthPixelOutGoing = iBoomLengthPixel;
            iArmLengthPixelOutGoing = iArmLengthPixel;
        }

        /// <summary>
        /// Sets the machines parts lengths. It calculates differently depending on what mode you are
        /// </summary>
        private void SetMachinePartsLength()
        {
            // Fills the mode-specific fields first; the excavator-type branches below still run
            // afterwards whatever the mode is.
            switch (mainMenuForm.SelectedMode)
            {
                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:

                    // Doser modes store the boom length and the Y offset in the doser fields and
                    // do not touch fBoomLength.
                    fLengthDoser = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fHeightDoser = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;

                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:

                    // The roof-antenna modes double the length and triple the height; for example,
                    // boom 3 and Y offset 0.5 become 6 and 1.5.
                    fLengthDoser = 2 * mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fHeightDoser = 3 * UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;

                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:

                    // In the dredger modes the doser length holds the artic boom length and the
                    // height holds the link length.
                    fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fHeightDoser = mainMenuForm.ex.ReadLinkLength(mainMenuForm.ex.GetCurrentExcavatorName);
                    fLengthDoser = mainMenuForm.ex.ReadArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);

                    break;

                default:
                    // Any other mode takes the boom length and its Y offset; GetBommYIfErrorValue
                    // filters the offset before it is stored.
                    fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                    fBoomOff_YLength = UsefulBitmapMethods.GetBommYIfErrorValue(mainMenuForm.ex.ReadBoomOff_YLength(mainMenuForm.ex.GetCurrentExcavatorName), mainMenuForm);
                    break;
            }
          

            // The four type branches re-read fBoomLength with the same call used in the switch.
            // For a type outside these four, no pixel length is computed and all of them stay 0.
            if (currentExcavatorType == CurrentExcavatorType.NormalExcavator)
            {
                //In Meters                

                fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                // The X and Z offsets pass through GetBommXZIfErrorValue, which takes the raw
                // reading as its only argument.
                fBoomOff_XLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName));
                fBoomOff_ZLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName));

                fArmLength = mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, false);

                // The bucket pixel length below comes from the front length; the width is stored
                // only in meters.
                fBucketFront = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
                fBucketWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());

                //The length of the machine to topview
                fMachineWidth = 2.0F;

                // The 2 m width is converted to the active unit; for example, 2 / 0.3048 ≈ 6.56
                // international feet, and 0.3048006 is the US survey foot.
                if (mainMenuForm.ex.MeasuringUnit == MeasuringUnit.Decimalfeet)
                {
                    fMachineWidth /= 0.3048f;
                }
                else if (mainMenuForm.ex.MeasuringUnit == MeasuringUnit.USSurveyFeet)
                {
                    fMachineWidth /= 0.3048006f;
                }

                //In Pixels

                fBoomLengthPixel = fBoomLength * fMeterEqualsPixels;
                // Math.Round defaults to round-half-to-even, so 227.5 becomes 228 and 226.5
                // becomes 226; for example, 5.7 m at 40 pixels per meter gives exactly 228.
                iBoomLengthPixel = (int)Math.Round(fBoomLengthPixel);

                fArmLengthPixel = fArmLength * fMeterEqualsPixels;
                iArmLengthPixel = (int)Math.Round(fArmLengthPixel);

                fBucketLengthPixel = fBucketFront * fMeterEqualsPixels;
                iBucketLengthPixel = (int)Math.Round(fBucketLengthPixel);
            }

            else if (currentExcavatorType == CurrentExcavatorType.ExcavatorWithArticBoom)
            {

                // This branch reads the artic boom but not the artic arm, so the artic arm pixel
                // lengths stay 0.
                fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                fBoomOff_XLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName));
                fBoomOff_ZLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName));

                fArmLength = mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, false);

                fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);

                fBucketFront = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
                fBucketWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());

                //In Pixels
                fBoomLengthPixel = fBoomLength * fMeterEqualsPixels;
                // The int lengths this branch sets are what the three-int overload with the artic
                // boom length returns.
                iBoomLengthPixel = (int)Math.Round(fBoomLengthPixel);

                //The length of the machine to topview
                fMachineWidth = 2;

                fArmLengthPixel = fArmLength * fMeterEqualsPixels;
                iArmLengthPixel = (int)Math.Round(fArmLengthPixel);

                fArticBoomLengthPixel = fArticBoomLength * fMeterEqualsPixels;
                iArticBoomLengthPixel = (int)Math.Round(fArticBoomLengthPixel);

                fBucketLengthPixel = fBucketFront * fMeterEqualsPixels;
                iBucketLengthPixel = (int)Math.Round(fBucketLengthPixel);
            }

            else if (currentExcavatorType == CurrentExcavatorType.ExcavatorWithArticArm)
            {
                //In Meters

                fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                // This branch reads the artic arm but not the artic boom, so the artic boom pixel
                // lengths stay 0.
                fBoomOff_XLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName));
                fBoomOff_ZLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName));

                fArmLength = mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, false);
                fArticArmLength = mainMenuForm.ex.ReadArticArmLength(mainMenuForm.ex.GetCurrentExcavatorName);

                fBucketFront = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
                fBucketWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());

                //In Pixels

                fBoomLengthPixel = fBoomLength * fMeterEqualsPixels;
                iBoomLengthPixel = (int)Math.Round(fBoomLengthPixel);

                fArmLengthPixel = fArmLength * fMeterEqualsPixels;
                iArmLengthPixel = (int)Math.Round(fArmLengthPixel);

                fArticArmLengthPixel = fArticArmLength * fMeterEqualsPixels;
                iArticArmLengthPixel = (int)Math.Round(fArticArmLengthPixel);

                fBucketLengthPixel = fBucketFront * fMeterEqualsPixels;
                iBucketLengthPixel = (int)Math.Round(fBucketLengthPixel);
            }

            //BackHoe
            else if (currentExcavatorType == CurrentExcavatorType.BackHoeExcavator)
            {   //In Meters

                // The backhoe is the only type that reads both the artic arm and the artic boom,
                // so it is the only one for which the four-value overload returns no zeros for
                // parts that were read.
                fBoomLength = mainMenuForm.ex.ReadBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, false, mainMenuForm);
                fBoomOff_XLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_XLength(mainMenuForm.ex.GetCurrentExcavatorName));
                fBoomOff_ZLength = UsefulBitmapMethods.GetBommXZIfErrorValue(mainMenuForm.ex.ReadBoomOff_ZLength(mainMenuForm.ex.GetCurrentExcavatorName));

                fArmLength = mainMenuForm.ex.ReadArmLength(mainMenuForm.ex.GetCurrentExcavatorName, false);
                fArticArmLength = mainMenuForm.ex.ReadArticArmLength(mainMenuForm.ex.GetCurrentExcavatorName);
                fArticBoomLength = mainMenuForm.ex.ReadArticBoomLength(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);

                fBucketFront = mainMenuForm.ex.ReadBuFrontLength(mainMenuForm.ex.ReadCurrentBucket());
                fBucketWidth = mainMenuForm.ex.ReadBuWidthLength(mainMenuForm.ex.ReadCurrentBucket());

                //In Pixels

                fBoomLengthPixel = fBoomLength * fMeterEqualsPixels;
                iBoomLengthPixel = (int)Math.Round(fBoomLengthPixel);

                fArmLengthPixel = fArmLength * fMeterEqualsPixels;
                iArmLengthPixel = (int)Math.Round(fArmLengthPixel);

                fArticArmLengthPixel = fArticArmLength * fMeterEqualsPixels;
                iArticArmLengthPixel = (int)Math.Round(fArticArmLengthPixel);

                fArticBoomLengthPixel = fArticBoomLength * fMeterEqualsPixels;
                iArticBoomLengthPixel = (int)Math.Round(fArticBoomLengthPixel);

                fBucketLengthPixel = fBucketFront * fMeterEqualsPixels;
                iBucketLengthPixel = (int)Math.Round(fBucketLengthPixel);
            }
        }
    }
}
