/*
 * Draws the test-mode measuring readout on the side view, sets laser, bucket and change reference
 * points, and draws excavator parts and bucket-view markers. The reference setters share one
 * pattern: they reset iNumberOfTimesReferenceLevelShown, hand the work to updateExcavator, and
 * then call UpDateLevelHeightsAfterReferencing. That method reads
 * updateExcavator.DiggingDepthToReferenceHeight, so it has to run after the updateExcavator call,
 * and it turns that depth into pixel offsets for whichever digging mode is active. The drawing
 * helpers paint onto the shared SideviewGraphics, TopViewGraphics and BucketViewGraphics surfaces.
 * Later calls paint over earlier ones, so the order of the calls decides what stays visible.
 */
using System;
using System.Drawing;
using TorlaLin;
using System.Windows.Forms;
using ZalriVia;
using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin.Enums;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Security.Policy;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {

        #region Private methods
        /// <summary>
        /// Fills the test rectangle and frames it with four bands of five one-pixel lines, each
        /// drawn with its own pen. It then formats the measured height, length, angle and percent,
        /// adds labels and units, and draws them in their fixed rectangles.
        /// </summary>
        private void DrawTextTestExcavator()
        {
            // The inner borders
            SideviewGraphics.FillRectangle(solidBrushDrawImageClass.TestExcavatorBrush, TestExcavatorRectangle);
            // Top line
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5, (int)TestExcavatorRectangleF.Y - 5);
            // Each following top line sits one pixel closer to the rectangle and is one pixel
            // shorter at each end. With Y = 100 the band covers rows 95 to 99, and the outermost
            // line spans X-5 to X+W+5.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y - 4);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y - 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y - 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y - 1);

            // Bottom line
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            // The bottom band starts three pixels below the rectangle's bottom edge at Y+H+3 and
            // steps inward to Y+H-1. Its horizontal widening matches the top band.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height - 1);
            // Right line
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);
            // The right band runs from column X+W+4 inward to X+W. Its vertical span shrinks by
            // one pixel at each end with every step.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width + 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X + (int)TestExcavatorRectangleF.Width, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);
            // Left line 
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y - 5, (int)TestExcavatorRectangleF.X - 5, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 4);
            // The left band runs from column X-5 to X-1, one pixel per pen, ending at the
            // rectangle's left edge.
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y - 4, (int)TestExcavatorRectangleF.X - 4, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 3);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y - 3, (int)TestExcavatorRectangleF.X - 3, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 2);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y - 2, (int)TestExcavatorRectangleF.X - 2, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height + 1);
            SideviewGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y - 1, (int)TestExcavatorRectangleF.X - 1, (int)TestExcavatorRectangleF.Y + (int)TestExcavatorRectangleF.Height);

            // Formats the height and length differences to two decimals first. These strings are
            // overwritten further down once the translated label and unit have been added.
            sMeasureModeHeightDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(fMeasureModeHeightDiff));
            sMeasureModeLengthDiff = UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(fMeasureModeLengthDiff));
            // A NaN or infinite angle cannot be shown, so both the angle and the percent fall back
            // to "-".
            if (float.IsInfinity(fMeasuredAngle) || float.IsNaN(fMeasuredAngle)) // Any of the is true
            { // Should not be possible to divide with zero
                sMeasuredAngle = "-";
                sMeasuredPercent = "-";
            }
            else
            {
                sMeasuredAngle = UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(fMeasuredAngle));
                // For angles above 70 the percent is not computed and is shown as "-".
                if (fMeasuredAngle > 70)
                {
                    sMeasuredPercent = "-";
                }
                else
                {
                    // Percent is 100 times height over length, rounded to two decimals. For
                    // example, height 0.5 and length 2 gives 25. A zero length gives infinity (or
                    // NaN when the height is also zero) under float division, and the check below
                    // catches that.
                    fMeasuredPercent = (float)Math.Round(100 * fMeasureModeHeightDiff / fMeasureModeLengthDiff, 2);
                    if (float.IsInfinity(fMeasuredPercent) || float.IsNaN(fMeasuredPercent)) // Any of the is true
                    { // Should not be possible to divide with zero
                        sMeasuredPercent = "-";
                    }
                    else
                    {
                        sMeasuredPercent = UsefulStringMethods.ReturnStringWithTwoDecimals(Convert.ToString(fMeasuredPercent));
                    }
                }
            }

            // Labels are added only after the numeric formatting, so the "-" placeholders get
            // their labels and units as well. The result looks like the translated height word, ":
            // ", the value, then sShortForMeter.
            sMeasureModeHeightDiff = mainMenuForm.allTextStrings.Digging_Height + ": " + sMeasureModeHeightDiff + sShortForMeter;
            sMeasureModeLengthDiff = mainMenuForm.allTextStrings.Digging_Length + ": " + sMeasureModeLengthDiff + sShortForMeter;
            sMeasuredPercent = mainMenuForm.allTextStrings.Digging_PercentWord + ": " + sMeasuredPercent + TorlaLin.Text.AllTextStrings_NotNeedingTranslation.Digging_Percent;
            sMeasuredAngle = mainMenuForm.allTextStrings.Digging_AngleWord + ": " + sMeasuredAngle + sShortForAngle;
            // Down to shows results
            SideviewGraphics.DrawString(sMeasureModeHeightDiff, font_s22_SA, solidBrushDrawImageClass.BelowTargetExcavatorBrush, RectangleHeightPosTestExcavatorMode);
            // Height and length use the below-target and on-target brushes, while percent and
            // angle below use the tolerance brush.
            SideviewGraphics.DrawString(sMeasureModeLengthDiff, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, RectangleLengthPosTestExcavatorMode);

            SideviewGraphics.DrawString(sMeasuredPercent, font_s22_SA, solidBrushDrawImageClass.TargetToleranceBrush, RectanglePercentPosTestExcavatorMode);
            SideviewGraphics.DrawString(sMeasuredAngle, font_s22_SA, solidBrushDrawImageClass.TargetToleranceBrush, RectangleAnglePosTestExcavatorMode);
            SideviewGraphics.DrawString(sTestExcavatorString, font_s22_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, TestExcavatorRectangleF);
            // The current machine mode is drawn in the small font at the tracking-label offsets
            // taken from graphicParameters.
            SideviewGraphics.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), font_s10_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The number string is placed from the right edge. Its x is the screen width minus the
            // screen-adjusted sum of the side distance and the label width.
            SideviewGraphics.DrawString(sNumberInTestExavatorString, font_s16_SA, solidBrushDrawImageClass.OnTargetExcavatorBrush, mainMenuForm.ComputerScreenResolution.Width - SizeAndLocationClass.AdjustToScreenSize(mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromSide + mainMenuForm.graphicParameters.WizardWindowNumberLabelWidth, false), mainMenuForm.graphicParameters.WizardWindowNumberLabelDistanceFromTop);
        }
        #endregion Private methods

        #region Public methods

        /// <summary>
        /// Sets a laser reference point from the current laser reading. It resets the shown-count,
        /// derives the hit side from fLaserValue, passes it to updateExcavator, then recomputes the
        /// level pixel offsets.
        /// </summary>
        public void SetReferencePointLaser()
        {
            iNumberOfTimesReferenceLevelShown = 0;
            UpdateExcavator.LastLaserHit laserHit = new UpdateExcavator.LastLaserHit();

            // The value created by new on the line above is replaced here. OnTarget is what
            // remains when fLaserValue is neither 1 nor 256.
            laserHit = UpdateExcavator.LastLaserHit.OnTarget; // Default
            laserHit = SetLaserHitEnum(laserHit);
            updateExcavator.setReferencePointLaser(laserHit);
            UpDateLevelHeightsAfterReferencing();
        }

        /// <summary>
        /// Maps the laser reading to a hit side using exact float equality. 1 means below target in
        /// normal orientation and over target when flipped, and 256 means the opposite. Any other
        /// value returns the incoming laserHit unchanged.
        /// </summary>
        private UpdateExcavator.LastLaserHit SetLaserHitEnum(UpdateExcavator.LastLaserHit laserHit)
        {
            if (fLaserValue == 1f)
            {
                if (bNormalLaserOrientation)
                {
                    laserHit = UpdateExcavator.LastLaserHit.BelowTarget;
                }
                else
                {
                    laserHit = UpdateExcavator.LastLaserHit.OverTarget;
                }
            }
            else if (fLaserValue == 256f)
            {
                if (bNormalLaserOrientation)
                {
                    laserHit = UpdateExcavator.LastLaserHit.OverTarget;
                }
                else
                {
                    laserHit = UpdateExcavator.LastLaserHit.BelowTarget;
                }
            }
            return laserHit;
        }

        /// <summary>
        /// Same flow as the parameterless overload, but forwards an explicit laser height to
        /// updateExcavator along with the derived hit side.
        /// </summary>
        public void SetReferencePointLaser(float fLaserHeight)
        {
            iNumberOfTimesReferenceLevelShown = 0;
            UpdateExcavator.LastLaserHit laserHit = new UpdateExcavator.LastLaserHit();

            laserHit = UpdateExcavator.LastLaserHit.OnTarget; // Default
            laserHit = SetLaserHitEnum(laserHit);
            updateExcavator.setReferencePointLaser(fLaserHeight, laserHit);
            UpDateLevelHeightsAfterReferencing();
        }

        /// <summary>
        /// This method is only meant to set the levels after setting the reference point
        /// </summary>
        private void UpDateLevelHeightsAfterReferencing()
        {
            // Every listed case sets bReferencePointSet. Values not listed fall to default and
            // change nothing, so the flag stays as it was.
            switch (topLevelDiggingModeEnum)
            {
                default:
                    break;
                case Possible_Projects_OneDTwoD.PlaneDigging:
                    bReferencePointSet = true;
                    // Converts the reference depth from meters to side-view pixels by multiplying,
                    // rounding, then casting. For example, 1.5 m at 40 px per meter gives 60.
                    iReferenceLevelToDiggingHeight = (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToBeltRotPoint = iReferenceLevelToDiggingHeight - (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    // The bucket view uses its own scale from updateExcavator, not
                    // fMeterEqualsPixels. In this PlaneDigging case iDiggingDepthToReferenceLevel
                    // is not updated, unlike in the following cases.
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round( updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                case Possible_Projects_OneDTwoD.SingleGradeDigging:
                    bReferencePointSet = true;
                    iReferenceLevelToDiggingHeight = (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToBeltRotPoint = iReferenceLevelToDiggingHeight - (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevel = (int)(Math.Round(updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round(updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                case Possible_Projects_OneDTwoD.DualGradeDigging:
                    bReferencePointSet = true;
                    iReferenceLevelToDiggingHeight = (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToBeltRotPoint = iReferenceLevelToDiggingHeight - (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevel = (int)(Math.Round(updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round(updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                case Possible_Projects_OneDTwoD.TrenchDigging:
                    bReferencePointSet = true;
                    iReferenceLevelToDiggingHeight = (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToBeltRotPoint = iReferenceLevelToDiggingHeight - (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevel = (int)(Math.Round(updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round(updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                case Possible_Projects_OneDTwoD.ProfileDigging:
                    bReferencePointSet = true;
                    // Profile mode reads its start distance and floor distance into fields through
                    // out parameters before SetLevels runs. It does not set
                    // iReferenceLevelToDiggingHeight.
                    updateExcavator.GetProfileStartParameters(out iZDistToProfileStartPoint, out iZDistanceToProfileFloor);
                    SetLevels();
                    iDiggingDepthToReferenceLevel = (int)(Math.Round(updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round(updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                // Canal and wall modes share one branch. It reads three canal start values into
                // fields before calling SetLevels.
                case Possible_Projects_OneDTwoD.CanalDigging:
                case Possible_Projects_OneDTwoD.WallDigging:
                    bReferencePointSet = true;
                    updateExcavator.GetCanalStartParameters(out iZDistToCanalStartPoint, out iZDistanceToCanalFloor, out iCanalFloorLength);
                    SetLevels();
                    iDiggingDepthToReferenceLevel = (int)(Math.Round(updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round(updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                case Possible_Projects_OneDTwoD.Bucketdefined:
                    bReferencePointSet = true;
                    iReferenceLevelToDiggingHeight = (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToBeltRotPoint = iReferenceLevelToDiggingHeight - (int)(Math.Round((double)updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevel = (int)(Math.Round(updateExcavator.DiggingDepthToReferenceHeight * fMeterEqualsPixels));
                    iDiggingDepthToReferenceLevelBucketView = (int)Math.Round(updateExcavator.DiggingDepthToReferenceHeight * updateExcavator.MeterEqualsPixelsBucketView);
                    break;
                // TrenchWithOffset only raises the reference flag and recomputes no pixel offsets.
                case Possible_Projects_OneDTwoD.TrenchWithOffset:
                    bReferencePointSet = true;
                    break;
            }
        }

        /// <summary>
        /// Bucket referencing passes no laser hit. Otherwise it follows the same reset, delegate
        /// and recompute order as the laser setters.
        /// </summary>
        public void SetReferencePointBucket()
        {
            iNumberOfTimesReferenceLevelShown = 0;
            updateExcavator.setReferencePointBucket();
            UpDateLevelHeightsAfterReferencing();
        }

        /// <summary>
        /// The first change point is only forwarded. It neither resets the shown-count nor
        /// recomputes levels; only the second change point does.
        /// </summary>
        public void SetFirstChangePoint()
        {
            updateExcavator.SetFirstChangePoint();
        }

        /// <summary>
        /// Resets the shown-count and recomputes level offsets after updateExcavator stores the
        /// second change point.
        /// </summary>
        public void SetSecondChangePoint()
        {
            iNumberOfTimesReferenceLevelShown = 0;
            updateExcavator.SetSecondChangePoint();
            UpDateLevelHeightsAfterReferencing();
        }

        /// <summary>
        /// Draws one side-view part as an InnerPen polyline and then fills the polygon. Because the
        /// fill comes second, it paints over the inner half of the outline. Zero-length arrays are
        /// skipped.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, System.Drawing.Pen InnerPen, System.Drawing.Pen MiddlePen, System.Drawing.Pen OuterPen, Point[] PointsToDraw)
        {
            if (PointsToDraw.Length != 0)
            {
                SideviewGraphics.DrawLines(InnerPen, PointsToDraw);
                SideviewGraphics.FillPolygon(BrushToUse, PointsToDraw);
            }
        }

        /// <summary>
        /// Draws each sub-array in turn with the same brush and pens, so parts later in the array
        /// paint over earlier ones where they overlap.
        /// </summary>
        private void DrawPart(SolidBrush BrushToUse, System.Drawing.Pen InnerPen, System.Drawing.Pen MiddlePen, System.Drawing.Pen OuterPen, Point[][] PointsToDraw)
        {
            for (int i = 0; i < PointsToDraw.GetLength(0); i++)
            {
                DrawPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw[i]);
            }
        }

        /// <summary>
        /// In the top view the fill comes first and the outline second, so the whole InnerPen
        /// outline stays visible. There is no empty-array check here.
        /// </summary>
        private void DrawTopViewPart(SolidBrush BrushToUse, System.Drawing.Pen InnerPen, System.Drawing.Pen MiddlePen, System.Drawing.Pen OuterPen, Point[] PointsToDraw)
        {
            TopViewGraphics.FillPolygon(BrushToUse, PointsToDraw);
            TopViewGraphics.DrawPolygon(InnerPen, PointsToDraw);
        }

        /// <summary>
        /// True only in a GPS mode, when measuring against a string, and when the absolute distance
        /// from it is strictly below distanceFromMeasuredLine. In every other case it returns
        /// false.
        /// </summary>
        private bool isWithinMeasuredLine()
        {
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                if (gpsGetInfo.bMeasureAgainstString && Math.Abs(gpsGetInfo.fDistanceFromString) < distanceFromMeasuredLine)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Draws the bucket polygon first and then the overlays, so arrows, percent, tip marker and
        /// line info all appear on top of the bucket.
        /// </summary>
        private void DrawBucketViewElements(SolidBrush BrushToUse, System.Drawing.Pen InnerPen, System.Drawing.Pen MiddlePen, System.Drawing.Pen OuterPen, Point[] PointsToDraw, SolidBrush BrushToUseForTiltPercent)
        {
            DrawBucketViewPart(BrushToUse, InnerPen, MiddlePen, OuterPen, PointsToDraw);
            ToDoWhenDrawBucketViewElements(BrushToUseForTiltPercent);
        }

        /// <summary>
        /// Paints the bucket-view overlays in a fixed order: height arrows, optional tilt percent,
        /// tip marker, then line info. Each later item covers the ones before it.
        /// </summary>
        private void ToDoWhenDrawBucketViewElements(SolidBrush BrushToUseForTiltPercent)
        {
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                // In GPS mode the arrows are skipped when the calculation result is either of the
                // two outside-map values. Outside GPS mode they are always drawn.
                if (gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.P5_BT_OutsideMap
                && gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap)
                {
                    FinishArrowBucketView(fBucketHeightComparedToDiggingHeight, pBucketTipPointBucketView);
                    // A second arrow is drawn at the right tip point only when both tip sides are
                    // in use and the right one is inside. Its height is requested with the inverse
                    // of bShowHeightPoint.
                    if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight
                        && updateExcavator.bRightBuInside)
                    {
                        FinishArrowBucketView(updateExcavator.HeightFromRightBuTipBoth(!bShowHeightPoint), pRightPointWhenBoth);
                    }
                }
            }
            else
            {
                FinishArrowBucketView(fBucketHeightComparedToDiggingHeight, pBucketTipPointBucketView);
                if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight
                        && updateExcavator.bRightBuInside)
                {
                    FinishArrowBucketView(updateExcavator.HeightFromRightBuTipBoth(!bShowHeightPoint), pRightPointWhenBoth);
                }
            }
            if (bDrawPercentBucket)
            {
                DrawPercentOnBucket(BrushToUseForTiltPercent);
            }

            // Chooses the tip marker. The larger on-target dot is used when within
            // distanceFromMeasuredLine of the measured string, or in LandXML string-line mode when
            // the line distance is under 0.05. Otherwise the smaller ground-colored dot is used.
            if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
            {
                if (gpsGetInfo.bMeasureAgainstString)
                {
                    if (Math.Abs(gpsGetInfo.fDistanceFromString) < distanceFromMeasuredLine)
                    {
                        DrawOnTargetBucketViewPoint();
                    }
                    else
                    {
                        DrawRegularMeasPointBucketView();
                    }
                }
                else if (gpsGetInfo.digModesZalriViaGPS == DiggingModes_ZalriViaGPS.Land_XML_StringLines)
                {
                    if (Math.Abs(gpsGetInfo.getStringLineInfo.fDistanceFromLineToMeasureAgainst) < 0.05f)
                    {
                        DrawOnTargetBucketViewPoint();
                    }
                    else
                    {
                        DrawRegularMeasPointBucketView();
                    }
                }
                else
                {
                    DrawRegularMeasPointBucketView();
                }
            }
            else
            {
                DrawRegularMeasPointBucketView();
            }

            DrawLineInfoBucketView();
        }

        private void DrawPercentOnBucket(SolidBrush BrushToUseForTiltPercent)
        {
            // Tilt percent is minus the tangent of the bucket tilt angle times 100, rounded to one
            // decimal. Math.Tan takes radians, so an angle of 0.1 gives about -10.0%.
            sStringToDrawOnBucket = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(Math.Round(-Math.Tan(updateExcavator.AS.fBucketTiltAngleComparedToGround) * 100, 1)), 1) + "%";
            // The font shrinks with half the bucket-view width: above 100 uses size 24, above 80
            // size 22, above 60 size 16, above 40 size 12, and anything else size 10. The text is
            // centered on the rotation point, shifted by 10 times the tilt tangent, and placed 10
            // pixels below.
            if (updateExcavator.iHalfOfBucketViewWidth > 100)
            {
                BucketViewGraphics.DrawString(sStringToDrawOnBucket, font_s24_SA, BrushToUseForTiltPercent, (float)((float)updateExcavator.pBucketViewBucketRotationPoint.X - (int)Math.Round(BucketViewGraphics.MeasureString(sStringToDrawOnBucket, font_s24_SA).Width / 2f) - 10f * (float)Math.Tan((float)updateExcavator.AS.fBucketTiltAngleComparedToGround)), (float)updateExcavator.pBucketViewBucketRotationPoint.Y + 10);
            }
            else if (updateExcavator.iHalfOfBucketViewWidth > 80)
            {
                BucketViewGraphics.DrawString(sStringToDrawOnBucket, font_s22_SA, BrushToUseForTiltPercent, (float)((float)updateExcavator.pBucketViewBucketRotationPoint.X - (int)Math.Round(BucketViewGraphics.MeasureString(sStringToDrawOnBucket, font_s22_SA).Width / 2f) - 10f * (float)Math.Tan((float)updateExcavator.AS.fBucketTiltAngleComparedToGround)), (float)updateExcavator.pBucketViewBucketRotationPoint.Y + 10);
            }
            else if (updateExcavator.iHalfOfBucketViewWidth > 60)
            {
                BucketViewGraphics.DrawString(sStringToDrawOnBucket, font_s16_SA, BrushToUseForTiltPercent, (float)((float)updateExcavator.pBucketViewBucketRotationPoint.X - (int)Math.Round(BucketViewGraphics.MeasureString(sStringToDrawOnBucket, font_s16_SA).Width / 2f) - 10f * (float)Math.Tan((float)updateExcavator.AS.fBucketTiltAngleComparedToGround)), (float)updateExcavator.pBucketViewBucketRotationPoint.Y + 10);
            }
            else if (updateExcavator.iHalfOfBucketViewWidth > 40)
            {
                BucketViewGraphics.DrawString(sStringToDrawOnBucket, font_s12_SA, BrushToUseForTiltPercent, (float)((float)updateExcavator.pBucketViewBucketRotationPoint.X - (int)Math.Round(BucketViewGraphics.MeasureString(sStringToDrawOnBucket, font_s12_SA).Width / 2f) - 10f * (float)Math.Tan((float)updateExcavator.AS.fBucketTiltAngleComparedToGround)), (float)updateExcavator.pBucketViewBucketRotationPoint.Y + 10);
            }
            else
            {
                BucketViewGraphics.DrawString(sStringToDrawOnBucket, font_s10_SA, BrushToUseForTiltPercent, (float)((float)updateExcavator.pBucketViewBucketRotationPoint.X - (int)Math.Round(BucketViewGraphics.MeasureString(sStringToDrawOnBucket, font_s10_SA).Width / 2f) - 10f * (float)Math.Tan((float)updateExcavator.AS.fBucketTiltAngleComparedToGround)), (float)updateExcavator.pBucketViewBucketRotationPoint.Y + 10);
            }
        }

        private void DrawOnTargetBucketViewPoint()
        {
            // Draws a filled circle 10 pixels wide (after screen adjustment) centered on the
            // bucket tip point. The center comes from offsetting the top-left corner by half that
            // size.
            BucketViewGraphics.FillEllipse(solidBrushDrawImageClass.OnTargetExcavatorBrush, pBucketTipPointBucketView.X - SizeAndLocationClass.AdjustToScreenSize(5, false), pBucketTipPointBucketView.Y - SizeAndLocationClass.AdjustToScreenSize(5, false), SizeAndLocationClass.AdjustToScreenSize(10, false), SizeAndLocationClass.AdjustToScreenSize(10, false)); // Has to be drawn here for the sake of it to always be shown
        }

        private void DrawRegularMeasPointBucketView()
        {
            try
            {
                // Draws a 6-pixel ground-colored dot centered on the tip. Any exception from this
                // draw is caught and dropped, so the right-point dot below is still attempted.
                BucketViewGraphics.FillEllipse(solidBrushDrawImageClass.GroundBrush, pBucketTipPointBucketView.X - SizeAndLocationClass.AdjustToScreenSize(3, false), pBucketTipPointBucketView.Y - SizeAndLocationClass.AdjustToScreenSize(3, false), SizeAndLocationClass.AdjustToScreenSize(6, false), SizeAndLocationClass.AdjustToScreenSize(6, false)); // Has to be drawn here for the sake of it to always be shown
            }
            catch
            { ; }
            // The right-point dot depends only on both tip sides being in use. Unlike the right
            // arrow, it does not check bRightBuInside.
            if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
            {
                BucketViewGraphics.FillEllipse(solidBrushDrawImageClass.GroundBrush, pRightPointWhenBoth.X - SizeAndLocationClass.AdjustToScreenSize(3, false), pRightPointWhenBoth.Y - SizeAndLocationClass.AdjustToScreenSize(3, false), SizeAndLocationClass.AdjustToScreenSize(6, false), SizeAndLocationClass.AdjustToScreenSize(6, false)); // Has to be drawn here for the sake of it to always be shown
            }
        }
        #endregion Public methods
    }
}
