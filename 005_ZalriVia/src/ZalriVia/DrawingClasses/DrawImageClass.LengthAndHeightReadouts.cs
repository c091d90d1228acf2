/*
 * Draws two framed numeric readouts onto the shared DrawImageGraphics surface: a length box in
 * pDiggingLengthRectangle and a height box in HeightFromReferenceRectangle. Each method fills its
 * rectangle, wraps it in five nested one-pixel outlines drawn with graded pens, then chooses its
 * text from mainMenuForm.SelectedMode and draws it inside the box. Both methods write the same
 * scratch fields, sDiggingHeight and dToBeStringDiggingHeight, and only read values on
 * updateExcavator, so those values must already be updated for the frame before either method
 * runs. Neither method returns anything; their only effect is what they paint.
 */
using System;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using ZalriVia.Business.Kinematics;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Paints the length box when bShowDiggingLength is set, and also whenever
        /// partOfBucketTipToUse is LeftAndRight, so that tip mode forces the box on even if it is
        /// hidden. In LeftAndRight mode the box shows a height for the right bucket tip instead of
        /// a horizontal distance, and the method returns before the per-mode switch is reached.
        /// </summary>
        private void DrawDiggingLength()
        {
            if (bShowDiggingLength || updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
            {
                // The fill is one pixel wider and taller than the rectangle, so it reaches X+Width
                // and Y+Height and meets the innermost outlines at offset 1 on every side with no
                // gap.
                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.DiggingHeightBackGroundBrush, pDiggingLengthRectangle.X, pDiggingLengthRectangle.Y, pDiggingLengthRectangle.Width + 1, pDiggingLengthRectangle.Height + 1);
                // Top edge: five horizontal lines stacked 5 to 1 pixels above the rectangle, level
                // one outermost, each with its own pen. Each line also extends left and right by
                // its own offset, so it meets the side lines of the same level at the corners.
                // Example: X=100, Width=200 gives the level-one top line from x=95 to x=305 at
                // Y-5.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, pDiggingLengthRectangle.X - 5, pDiggingLengthRectangle.Y - 5, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 5, pDiggingLengthRectangle.Y - 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, pDiggingLengthRectangle.X - 4, pDiggingLengthRectangle.Y - 4, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 4, pDiggingLengthRectangle.Y - 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, pDiggingLengthRectangle.X - 3, pDiggingLengthRectangle.Y - 3, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 3, pDiggingLengthRectangle.Y - 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, pDiggingLengthRectangle.X - 2, pDiggingLengthRectangle.Y - 2, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 2, pDiggingLengthRectangle.Y - 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, pDiggingLengthRectangle.X - 1, pDiggingLengthRectangle.Y - 1, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 1, pDiggingLengthRectangle.Y - 1);
                // Bottom edge mirrors the top, with lines at Y+Height+5 down to Y+Height+1 and the
                // same horizontal overhang per level.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, pDiggingLengthRectangle.X - 5, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 5, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 5, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, pDiggingLengthRectangle.X - 4, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 4, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 4, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, pDiggingLengthRectangle.X - 3, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 3, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 3, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, pDiggingLengthRectangle.X - 2, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 2, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 2, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, pDiggingLengthRectangle.X - 1, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 1, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 1, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 1);
                // Right edge: vertical lines at X+Width+offset spanning Y-offset to
                // Y+Height+offset, so each level joins the ends of the top and bottom lines of the
                // same level into a closed frame.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 5, pDiggingLengthRectangle.Y - 5, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 5, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 4, pDiggingLengthRectangle.Y - 4, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 4, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 3, pDiggingLengthRectangle.Y - 3, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 3, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 2, pDiggingLengthRectangle.Y - 2, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 2, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 1, pDiggingLengthRectangle.Y - 1, pDiggingLengthRectangle.X + pDiggingLengthRectangle.Width + 1, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 1);
                // Left edge: vertical lines at X-offset with the same vertical span, completing
                // the five nested frames.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, pDiggingLengthRectangle.X - 5, pDiggingLengthRectangle.Y - 5, pDiggingLengthRectangle.X - 5, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, pDiggingLengthRectangle.X - 4, pDiggingLengthRectangle.Y - 4, pDiggingLengthRectangle.X - 4, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, pDiggingLengthRectangle.X - 3, pDiggingLengthRectangle.Y - 3, pDiggingLengthRectangle.X - 3, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, pDiggingLengthRectangle.X - 2, pDiggingLengthRectangle.Y - 2, pDiggingLengthRectangle.X - 2, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, pDiggingLengthRectangle.X - 1, pDiggingLengthRectangle.Y - 1, pDiggingLengthRectangle.X - 1, pDiggingLengthRectangle.Y + pDiggingLengthRectangle.Height + 1);
                // With both bucket tip sides in use, the box is reused to show the right tip's
                // height, and the horizontal distance is not shown at all.
                if (updateExcavator.partOfBucketTipToUse == PartOfBucketTipToUse.LeftAndRight)
                {
                    // When the right tip is outside the project, the localized outside-project
                    // text is shown in place of a number. It is drawn with the same right-aligned
                    // placement as a value.
                    if (!updateExcavator.bRightBuInside)
                    {
                        sDiggingHeight = mainMenuForm.allTextStrings.Project_OutsideProject;
                    }
                    else
                    {
                        // In single-point height mode the value is the bucket GPS height minus the
                        // stored point height, shifted by the offset of the right tip from the tip
                        // in use. Example: 12.50 - 10.00 + 0.30 - 0.10 = 2.70.
                        if (bShowHeightPoint)
                        {
                            dToBeStringDiggingHeight = Math.Round(updateExcavator.BucketPositionGPS.Y - fHeightSInglePointGPSMode + updateExcavator.vRightBucketWhenBoth.Y - updateExcavator.vPartOfBucketTipInUse.Y, 2);
                        }
                        else
                        {
                            // Otherwise the height comes from HeightFromRightBuTipBoth. Within
                            // this branch bShowHeightPoint is false, so the argument passed is
                            // always true.
                            dToBeStringDiggingHeight = Math.Round(updateExcavator.HeightFromRightBuTipBoth(!bShowHeightPoint), 2);
                        }
                        // After Math.Round the double's default ToString drops trailing zeros
                        // (2.70 becomes "2.7") and uses the current culture's separator, so the
                        // two-decimal formatting is left to ReturnStringWithTwoDecimals before the
                        // meter suffix is appended.
                        sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(dToBeStringDiggingHeight.ToString());
                        sDiggingHeight += sShortForMeter;
                    }
                    // Right-aligns the text: the measured text width is subtracted from the box's
                    // right edge, leaving a 5-pixel margin, and the text starts 5 pixels below the
                    // top. Example: X=100, Width=200 and text 120 wide gives x=175.
                    DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.ExcavatorBrush, pDiggingLengthRectangle.X + (float)pDiggingLengthRectangle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5f, pDiggingLengthRectangle.Y + 5);
                    // Returning here keeps the mode switch below from drawing a second text over
                    // the right-tip height.
                    return;
                }
                // Only the listed modes draw text. Any other mode, for example Harvester, gets the
                // filled frame with no text.
                switch (mainMenuForm.SelectedMode)
                {
                    case GNSSMode.Excavator2D:
                    case GNSSMode.Excavator3D:
                    case GNSSMode.BackHoe2D:
                    case GNSSMode.DemoExcavator3D:
                    case GNSSMode.WheelLoader:
                    case GNSSMode.DemoWheelLoader:
                    case GNSSMode.DemoDoser:
                    case GNSSMode.Doser:
                    case GNSSMode.Dredger:
                    case GNSSMode.DemoDredger:
                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case GNSSMode.DoserWithAntennasOnRoof:
                    case GNSSMode.DoserWithAntennasOnRoofDemo:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                        // A NaN horizontal distance leaves the text empty, so the box shows only
                        // its background and frame.
                        if (float.IsNaN(updateExcavator.fHorisontalDistanceRefPoint))
                        {
                            sDiggingHeight = "";
                        }
                        else
                        {
                            // The distance is rounded to two decimals, formatted by the same
                            // helper and given the meter suffix, as in the right-tip branch.
                            dToBeStringDiggingHeight = Math.Round(updateExcavator.fHorisontalDistanceRefPoint, 2);
                            sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(dToBeStringDiggingHeight.ToString());
                            sDiggingHeight += sShortForMeter;
                        }
                        // Same right-aligned placement, so values of different lengths end at the
                        // same x position.
                        DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.ExcavatorBrush, pDiggingLengthRectangle.X + (float)pDiggingLengthRectangle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5f, pDiggingLengthRectangle.Y + 5);
                        break;
                    // Belrobex shows three left-aligned lines in a smaller font, placed 22 pixels
                    // apart at Y+3, Y+25 and Y+47. The two limit distances are rounded to three
                    // decimals and given the localized length unit. This branch does not touch
                    // sDiggingHeight.
                    case GNSSMode.Belrobex:
                        DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Belrobex_BucketTeethLeftLimit + ": " + Math.Round(updateExcavator.belrobexClass.fDistanceToLeftLimit, 3).ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, font_s16_SA, solidBrushDrawImageClass.ExcavatorBrush, pDiggingLengthRectangle.X + 5, pDiggingLengthRectangle.Y + 3);
                        DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Belrobex_BucketTeethRightLimit + ": " + Math.Round(updateExcavator.belrobexClass.fDistanceToRightLimit, 3).ToString() + mainMenuForm.allTextStrings.Digging_Short_For_Length_MeasuringUnit, font_s16_SA, solidBrushDrawImageClass.ExcavatorBrush, pDiggingLengthRectangle.X + 5, pDiggingLengthRectangle.Y + 25);
                        // The third line shows the info text held by the Belrobex object as it
                        // stands, with a localized label.
                        DrawImageGraphics.DrawString(mainMenuForm.allTextStrings.Project_Info + ": " + updateExcavator.belrobexClass.sInfoDisplayed, font_s16_SA, solidBrushDrawImageClass.ExcavatorBrush, pDiggingLengthRectangle.X + 5, pDiggingLengthRectangle.Y + 47);
                        break;
                }
            }
        }

        /// <summary>
        /// Paints the height box only when bShowHeightFromReference is set. It uses the same fill
        /// and five-level frame geometry as the length box. The value shown depends on the mode: 2D
        /// modes use a sum of reference values, and 3D-style modes use a computed bucket
        /// coordinate.
        /// </summary>
        private void DrawHeightFromReference()
        {
            if (bShowHeightFromReference)
            {
                // Fill and frame follow the same offsets as in DrawDiggingLength: one pixel of
                // fill overhang, then outlines 1 to 5 pixels out on each side.
                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.DiggingHeightBackGroundBrush, HeightFromReferenceRectangle.X, HeightFromReferenceRectangle.Y, HeightFromReferenceRectangle.Width + 1, HeightFromReferenceRectangle.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen, HeightFromReferenceRectangle.X - 5, HeightFromReferenceRectangle.Y - 5, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 5, HeightFromReferenceRectangle.Y - 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen, HeightFromReferenceRectangle.X - 4, HeightFromReferenceRectangle.Y - 4, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 4, HeightFromReferenceRectangle.Y - 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen, HeightFromReferenceRectangle.X - 3, HeightFromReferenceRectangle.Y - 3, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 3, HeightFromReferenceRectangle.Y - 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen, HeightFromReferenceRectangle.X - 2, HeightFromReferenceRectangle.Y - 2, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 2, HeightFromReferenceRectangle.Y - 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen, HeightFromReferenceRectangle.X - 1, HeightFromReferenceRectangle.Y - 1, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 1, HeightFromReferenceRectangle.Y - 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen, HeightFromReferenceRectangle.X - 5, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 5, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 5, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen, HeightFromReferenceRectangle.X - 4, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 4, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 4, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen, HeightFromReferenceRectangle.X - 3, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 3, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 3, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen, HeightFromReferenceRectangle.X - 2, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 2, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 2, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen, HeightFromReferenceRectangle.X - 1, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 1, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 1, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 5, HeightFromReferenceRectangle.Y - 5, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 5, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 4, HeightFromReferenceRectangle.Y - 4, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 4, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 3, HeightFromReferenceRectangle.Y - 3, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 3, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 2, HeightFromReferenceRectangle.Y - 2, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 2, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 1, HeightFromReferenceRectangle.Y - 1, HeightFromReferenceRectangle.X + HeightFromReferenceRectangle.Width + 1, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 1);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen, HeightFromReferenceRectangle.X - 5, HeightFromReferenceRectangle.Y - 5, HeightFromReferenceRectangle.X - 5, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen, HeightFromReferenceRectangle.X - 4, HeightFromReferenceRectangle.Y - 4, HeightFromReferenceRectangle.X - 4, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen, HeightFromReferenceRectangle.X - 3, HeightFromReferenceRectangle.Y - 3, HeightFromReferenceRectangle.X - 3, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen, HeightFromReferenceRectangle.X - 2, HeightFromReferenceRectangle.Y - 2, HeightFromReferenceRectangle.X - 2, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen, HeightFromReferenceRectangle.X - 1, HeightFromReferenceRectangle.Y - 1, HeightFromReferenceRectangle.X - 1, HeightFromReferenceRectangle.Y + HeightFromReferenceRectangle.Height + 1);
                // Belrobex, Harvester and DemoHarvester break at once, so their box shows only
                // background and frame. Unlisted modes also get no text.
                switch (mainMenuForm.SelectedMode)
                {
                    case GNSSMode.Belrobex:
                    case GNSSMode.Harvester:
                    case GNSSMode.DemoHarvester:
                        break;
                    case GNSSMode.Excavator2D:
                    case GNSSMode.BackHoe2D:
                        // The text is blanked only when all three inputs are NaN at once. If only
                        // some of them are NaN, the else branch runs with the sum as computed.
                        if (float.IsNaN(updateExcavator.fReferenceHeightWhenHeights) && float.IsNaN(updateExcavator.vReferencePoint.Y) && float.IsNaN(updateExcavator.vPartOfBucketTipInUse.Y))
                        {
                            sDiggingHeight = "";
                        }
                        else
                        {
                            // Height is the reference height plus the tip's Y, minus the reference
                            // point's Y, plus an adjustment factor. Example: 100.00 + 2.35 - 3.10
                            // + 0.05 = 99.30, shown with the meter suffix.
                            dToBeStringDiggingHeight = Math.Round(updateExcavator.fReferenceHeightWhenHeights + updateExcavator.vPartOfBucketTipInUse.Y - updateExcavator.vReferencePoint.Y + updateExcavator.fRefHeightWhenHeightsAdjustmentFactor, 2);
                            sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(dToBeStringDiggingHeight.ToString());
                            sDiggingHeight += sShortForMeter;
                        }
                        // Right-aligned with a 5-pixel margin, matching the length box.
                        DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.ExcavatorBrush, HeightFromReferenceRectangle.X + (float)HeightFromReferenceRectangle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5f, HeightFromReferenceRectangle.Y + 5);
                        break;
                    case GNSSMode.Excavator3D:
                    case GNSSMode.DemoExcavator3D:
                    case GNSSMode.WheelLoader:
                    case GNSSMode.DemoWheelLoader:
                    case GNSSMode.DemoDoser:
                    case GNSSMode.Doser:
                    case GNSSMode.Dredger:
                    case GNSSMode.DemoDredger:
                    case GNSSMode.DoserWithAntennasOnBackTool:
                    case GNSSMode.DoserWithAntennasOnBackToolDemo:
                    case GNSSMode.DoserWithAntennasOnRoof:
                    case GNSSMode.DoserWithAntennasOnRoofDemo:
                    case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                    // The braces give the local realBucketCoordinate its own scope within this
                    // case group.
                    case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                        {
                            // The bucket coordinate is derived from the current GPS position
                            // vector, and its Z component is shown here, not Y as in the 2D
                            // branch.
                            dVector3 realBucketCoordinate = updateExcavator.GetRealBucketCoordinate(mainMenuForm.gpsInformation.GPS_Position_Vector3, 5);
                            // Unlike the other branches, Z is not passed through Math.Round first,
                            // so the displayed precision depends only on
                            // ReturnStringWithTwoDecimals.
                            sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(realBucketCoordinate.Z.ToString());
                            sDiggingHeight += sShortForMeter;
                            // Same right-aligned placement inside HeightFromReferenceRectangle as
                            // the 2D branch.
                            DrawImageGraphics.DrawString(sDiggingHeight, font_s40_SA, solidBrushDrawImageClass.ExcavatorBrush, HeightFromReferenceRectangle.X + (float)HeightFromReferenceRectangle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5f, HeightFromReferenceRectangle.Y + 5);
                            break;
                        }
                }
            }
        }
    }

}
