/*
 * Draws the excavator side view's target guidance: the ground and digging tolerance band, a
 * ground-grade percentage box and a framed digging-height readout. The ground and band hang off
 * updateExcavator.GetBucketTipPoint(), and meter heights become pixels through fMeterEqualsPixels;
 * screen Y grows downward, so a larger Y is lower. The band comes either from a straight grade
 * (DrawBelrobexGrade) or from a profile of tip-relative points (DrawLevelWhenGPSArrayReceived).
 * The grade path ends in DrawPercentGround, which decides by mode and project state whether
 * DrawGroundGain runs. Side-view shapes go to SideviewGraphics, while the height readout and its
 * frame go to DrawImageGraphics through DiggingHeightFinalDrawing.
 */
using System;
using System.Drawing;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using ZalriVia.DrawingClasses.GPS_Classes;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.DrawingClasses
{
    public partial class DrawImageClass
    {
        /// <summary>
        /// Joins the upper and lower arrowheads with a shaft and fills both, but only when their
        /// first points are more than 8 pixels apart vertically. For example, tips at Y 100 and Y
        /// 105 are only 5 apart, so nothing is drawn at all.
        /// </summary>
        void FinishArrow()
        {
            if (Math.Abs(pUpperArrowPointsBucketView[0].Y - pLowerArrowPointsBucketView[0].Y) > 8)
            {
                // The shaft runs between the first point of each arrow polygon, so that point must
                // be the tip that faces the other arrow.
                SideviewGraphics.DrawLine(pensDrawImageClass.diggingHeightArrowPen, pUpperArrowPointsBucketView[0].X, pUpperArrowPointsBucketView[0].Y, pLowerArrowPointsBucketView[0].X, pLowerArrowPointsBucketView[0].Y);
                SideviewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pUpperArrowPointsBucketView);
                SideviewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pLowerArrowPointsBucketView);
            }
        }

        /// <summary>
        /// Draws a straight grade through the point under the bucket tip, fills the ground below
        /// it, then draws the tolerance band, an optional reference line and the grade percentage.
        /// </summary>
        void DrawBelrobexGrade()
        {
            // The gain is a slope: pixels of vertical change per pixel of horizontal distance,
            // applied on both sides of the tip.
            fGradeTotalGain = updateExcavator.belrobexClass.fGradeForwardRegular;

            pBucketTipPoint = updateExcavator.GetBucketTipPoint();

            // Moves down from the tip by the bucket's height above the digging level converted to
            // pixels. For example, tip Y 250, 0.5 m and 100 px/m give a level Y of 300.
            iLevelUnderBucketTipHeight = pBucketTipPoint.Y + (int)Math.Round(fBucketHeightComparedToDiggingHeight * fMeterEqualsPixels, 0);

            // The two offsets extend the grade line from the tip's X to each screen edge. With
            // gain 0.02, tip X 400 and width 1000, the left offset is 8 and the right offset is
            // 12.
            iYLeftGradePointToSubtract = (int)Math.Round(fGradeTotalGain * pBucketTipPoint.X, 0);
            iYRightGradePointToAdd = (int)Math.Round(fGradeTotalGain * (mainMenuForm.ComputerScreenResolution.Width - pBucketTipPoint.X), 0);

            // With the numbers above, the left edge sits at Y 292 and the right edge at Y 312, so
            // a positive gain makes the line drop toward the right of the screen.
            GroundUnderTargetLine[0] = new Point(0, iLevelUnderBucketTipHeight - iYLeftGradePointToSubtract);
            GroundUnderTargetLine[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, iLevelUnderBucketTipHeight + iYRightGradePointToAdd);
            // The last two corners close the polygon along the bottom of the screen, so the fill
            // covers everything beneath the grade line.
            GroundUnderTargetLine[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, mainMenuForm.ComputerScreenResolution.Height);
            GroundUnderTargetLine[3] = new Point(0, mainMenuForm.ComputerScreenResolution.Height);

            // The stored depth points change only when either end moves by more than one pixel,
            // which keeps the band from twitching by a single pixel between frames. Until they
            // change, the band may sit up to one pixel off the freshly filled ground edge.
            if (Math.Abs(GroundUnderTargetLine[0].Y - pFirstDiggingDepthPoint.Y) > 1 || Math.Abs(GroundUnderTargetLine[1].Y - pSecondDiggingDepthPoint.Y) > 1)
            {
                pFirstDiggingDepthPoint = GroundUnderTargetLine[0];
                pSecondDiggingDepthPoint = GroundUnderTargetLine[1];
            }

            SideviewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, GroundUnderTargetLine);

            // Builds the band around the stored depth line. The lower edge is half a tolerance
            // minus one pixel below it and the upper edge is the same distance above it. With a
            // half tolerance of 5, the edges are 4 pixels either side, so the band is 8 pixels
            // thick.
            pGradeArray[0] = new Point(0, pFirstDiggingDepthPoint.Y + iHalfOfDiggingTolerance - 1);
            pGradeArray[1] = new Point(mainMenuForm.ComputerScreenResolution.Width, pSecondDiggingDepthPoint.Y + iHalfOfDiggingTolerance - 1);
            pGradeArray[2] = new Point(mainMenuForm.ComputerScreenResolution.Width, pSecondDiggingDepthPoint.Y - iHalfOfDiggingTolerance + 1);
            pGradeArray[3] = new Point(0, pFirstDiggingDepthPoint.Y - iHalfOfDiggingTolerance + 1);

            //Top level
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelOneGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
            // All five pens stroke the same upper edge one after another, so each later pen is
            // painted over the earlier ones.
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelTwoGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelThreeGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFourGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.UpperLevelFiveGradeDiggingLevelPen, pGradeArray[2].X, pGradeArray[2].Y, pGradeArray[3].X, pGradeArray[3].Y);

            //Low level
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelOneGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
            // The lower edge is layered with five pens in the same way as the upper edge.
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelTwoGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelThreeGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFourGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);
            SideviewGraphics.DrawLine(pensDrawImageClass.LowLevelFiveGradeDiggingLevelPen, pGradeArray[0].X, pGradeArray[0].Y, pGradeArray[1].X, pGradeArray[1].Y);

            // The band is filled after its edge lines, so the fill is painted over the part of
            // each line that falls inside the polygon.
            SideviewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pGradeArray);

            // The reference line is shown only for the first iNumberOfTimesToShowReferenceLevel
            // calls. Nothing here resets the counter, so after that it stays hidden.
            if (iNumberOfTimesReferenceLevelShown < iNumberOfTimesToShowReferenceLevel)
            {
                // The reference line runs parallel to the stored depth line,
                // iDiggingDepthToReferenceLevel pixels higher on screen.
                SideviewGraphics.DrawLine(pensDrawImageClass.ReferenceLevelPen, 0, (pFirstDiggingDepthPoint.Y - iDiggingDepthToReferenceLevel),
                                 mainMenuForm.ComputerScreenResolution.Width, (pSecondDiggingDepthPoint.Y - iDiggingDepthToReferenceLevel));
                iNumberOfTimesReferenceLevelShown++;
            }

            // Passes the same slope used for the drawing, so the percentage shown matches the line
            // on screen.
            DrawPercentGround(fGradeTotalGain);
        }

        /// <summary>
        /// Turns the tip-relative profile in pPointArrayToDrawLevels into screen points. It fills
        /// the ground below the profile, draws the tolerance band as one closed polygon and, when
        /// set, draws a project height adjustment line.
        /// </summary>
        void DrawLevelWhenGPSArrayReceived()
        {
            pBucketTipPoint = updateExcavator.GetBucketTipPoint();

            // Every call builds a new rectangle and new point arrays sized from the current
            // profile, so the profile may change length between calls.
            pToDrawGroundBitmap = new Rectangle();

            // Holds the n profile points in slots 1 to n, plus one anchor point at the bottom of
            // the screen at each end.
            pToFillGround = new Point[pPointArrayToDrawLevels.Length + 2];

            // Holds the band outline: the lower edge in profile order, then the upper edge in
            // reverse, so walking the array traces one closed loop.
            pToDrawTargetLine = new Point[pPointArrayToDrawLevels.Length * 2];

            // The bounds start at their opposite extremes so the first profile point always
            // replaces them. The lowest point is the largest Y.
            iLowestPoint = 0;
            iLeftMostPoint = mainMenuForm.ComputerScreenResolution.Width;
            iRightMostPoint = 0;

            for (int i = 0; i < pPointArrayToDrawLevels.Length; i++)
            {
                pToDrawTargetLine[i] = pPointArrayToDrawLevels[i];
                pToDrawTargetLine[i].X = pBucketTipPoint.X + pToDrawTargetLine[i].X;
                // The lower band edge sits half a tolerance below the profile, and this same
                // shifted point is also the top of the ground fill.
                pToDrawTargetLine[i].Y = pBucketTipPoint.Y + pToDrawTargetLine[i].Y + iHalfOfDiggingTolerance;

                pToFillGround[i + 1] = pToDrawTargetLine[i];

                if (pToDrawTargetLine[i].X < iLeftMostPoint)
                {
                    iLeftMostPoint = pToDrawTargetLine[i].X;
                }

                if (pToDrawTargetLine[i].X > iRightMostPoint)
                {
                    iRightMostPoint = pToDrawTargetLine[i].X;
                }

                if (pToDrawTargetLine[i].Y > iLowestPoint)
                {
                    iLowestPoint = pToDrawTargetLine[i].Y;
                }
            }

            for (int i = 0; i < pPointArrayToDrawLevels.Length; i++)
            {
                // Reading the profile from its end makes the upper edge run back from the last
                // point to the first, joining the lower edge into a loop.
                pToDrawTargetLine[pPointArrayToDrawLevels.Length + i] = pPointArrayToDrawLevels[pPointArrayToDrawLevels.Length - i - 1];
                pToDrawTargetLine[pPointArrayToDrawLevels.Length + i].X = pBucketTipPoint.X + pToDrawTargetLine[pPointArrayToDrawLevels.Length + i].X;
                // The profile Y is read fresh from the profile, so the upper edge sits a half
                // tolerance above the profile, not above the lower edge. The band is therefore
                // centred on the profile.
                pToDrawTargetLine[pPointArrayToDrawLevels.Length + i].Y = pBucketTipPoint.Y + pToDrawTargetLine[pPointArrayToDrawLevels.Length + i].Y - iHalfOfDiggingTolerance;
            }

            // The anchors drop straight down from the first and last profile points to the screen
            // bottom. This closes the ground polygon under the profile whatever its shape.
            pToFillGround[0] = new Point(pToFillGround[1].X, mainMenuForm.ComputerScreenResolution.Height);
            pToFillGround[pToFillGround.Length - 1] = new Point(pToFillGround[pToFillGround.Length - 2].X, mainMenuForm.ComputerScreenResolution.Height);

            // Any exception from this drawing block is swallowed, so a failed fill leaves the
            // frame partly drawn and the method still goes on to the project height line.
            try
            {
                SideviewGraphics.FillPolygon(solidBrushDrawImageClass.GroundBrush, pToFillGround);

                // The bounds are clamped to the screen only after the ground polygon is drawn, so
                // only the rectangle below uses the clamped values.
                if (iLeftMostPoint < 0)
                {
                    iLeftMostPoint = 0;
                }

                if (iRightMostPoint > mainMenuForm.ComputerScreenResolution.Width)
                {
                    iRightMostPoint = mainMenuForm.ComputerScreenResolution.Width;
                }

                // The rectangle is drawn only when some part of the profile lies on screen: its
                // lowest point is above the bottom edge, its right bound is past X 0 and its left
                // bound is before the right edge.
                if (iLowestPoint < mainMenuForm.ComputerScreenResolution.Height && iRightMostPoint > 0)
                {
                    if (iLeftMostPoint < mainMenuForm.ComputerScreenResolution.Width)
                    {
                        // The rectangle spans the profile's horizontal extent from its lowest
                        // point down to the screen bottom. For example, left 100, right 600,
                        // lowest Y 500 on a 768-high screen give a 500 by 268 rectangle.
                        pToDrawGroundBitmap.X = iLeftMostPoint;
                        pToDrawGroundBitmap.Y = iLowestPoint;
                        pToDrawGroundBitmap.Width = iRightMostPoint - iLeftMostPoint;
                        pToDrawGroundBitmap.Height = mainMenuForm.ComputerScreenResolution.Height - iLowestPoint;

                        SideviewGraphics.FillRectangle(solidBrushDrawImageClass.GroundBrush, pToDrawGroundBitmap);
                    }
                }

                // The band is filled last, so it is painted on top of both ground fills.
                SideviewGraphics.FillPolygon(solidBrushDrawImageClass.TargetBrush, pToDrawTargetLine);
            }
            catch
            {

            }

            if (gpsGetInfo != null)
            {
                // The adjustment line is drawn only when a nonzero height adjustment is set.
                if (gpsGetInfo.dProjectHeightAdjustment != 0)
                {
                    Point[] PolygonProjectHeightToDraw = new Point[pPointArrayToDrawLevels.Length];

                    for (int i = 0; i < PolygonProjectHeightToDraw.Length; i++)
                    {
                        // Uses the raw profile without the half-tolerance shift and moves it up by
                        // the adjustment in pixels. For example, 0.1 m at 100 px/m puts it 10
                        // pixels higher, and a negative value moves it lower.
                        PolygonProjectHeightToDraw[i] = new Point(pPointArrayToDrawLevels[i].X + pBucketTipPoint.X,
                        pBucketTipPoint.Y + pPointArrayToDrawLevels[i].Y - (int)Math.Round(gpsGetInfo.dProjectHeightAdjustment * fMeterEqualsPixels, 0));
                    }

                    SideviewGraphics.DrawLines(pensDrawImageClass.RedPenThicknessTwo, PolygonProjectHeightToDraw);
                }
            }
        }

        /// <summary>
        /// Draws the reference project polyline after moving each tip-relative point to screen
        /// space by adding the bucket tip position.
        /// </summary>
        void DrawLevelWhenGPSArrayReceivedReferenceProject()
        {
            pBucketTipPoint = updateExcavator.GetBucketTipPoint();

            // The offset is added in place, so the array must hold tip-relative points again
            // before each call. Otherwise the tip offset would be added twice.
            for (int i = 0; i < pToDrawTargetLineReferenceProject.Length; i++)
            {
                pToDrawTargetLineReferenceProject[i].X = pToDrawTargetLineReferenceProject[i].X + pBucketTipPoint.X;
                pToDrawTargetLineReferenceProject[i].Y = pToDrawTargetLineReferenceProject[i].Y + pBucketTipPoint.Y;
            }

            SideviewGraphics.DrawLines(pensDrawImageClass.ReferenceLevelPen, pToDrawTargetLineReferenceProject);
        }

        /// <summary>
        /// In the two 3D excavator modes the grade percentage is hidden while the project result
        /// reports P5_BT_OutsideMap or Both_P4_BP_and_P5_BT_OutsideMap. Other modes always pass on
        /// to DrawGroundGain, and only the 3D branch reads gpsGetInfo.
        /// </summary>
        void DrawPercentGround(float fGroundGain)
        {
            if (mainMenuForm.SelectedMode == GNSSMode.Excavator3D || mainMenuForm.SelectedMode == GNSSMode.DemoExcavator3D)
            {
                if (gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.P5_BT_OutsideMap &&
                    gpsGetInfo.ProjectCalculationResult != ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap)
                {
                    DrawGroundGain(fGroundGain);
                }
            }
            else
            {
                DrawGroundGain(fGroundGain);
            }
        }

        /// <summary>
        /// Draws a box with a slope icon and the gain as a percentage, only when bDrawGroundGain is
        /// set.
        /// </summary>
        void DrawGroundGain(float fGroundGain)
        {
            if (bDrawGroundGain)
            {
                // Turns the fractional gain into a percentage rounded to one decimal. For example,
                // 0.0234 becomes 2.34 and then 2.3, shown with a percent sign after passing
                // through the decimal formatter.
                sGroundGain = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Convert.ToString(Math.Round(fGroundGain * 100, 1)), 1) + "%";

                // The box starts 5 pixels to the right of the target arrow rectangle at a
                // screen-scaled Y of 450.
                drawGroundRectangle.X = TargetArrowRectangle.X + TargetArrowRectangle.Width + 5;
                drawGroundRectangle.Y = SizeAndLocationClass.AdjustToScreenSize(450, false);
                // The width is a scaled 20 pixels for the icon plus the measured text width, so
                // the box grows with the length of the string.
                drawGroundRectangle.Width = SizeAndLocationClass.AdjustToScreenSize(20) + (int)Math.Round(SideviewGraphics.MeasureString(sGroundGain, font_s16_SA).Width, 0);
                drawGroundRectangle.Height = SizeAndLocationClass.AdjustToScreenSize(30, false);

                // Filling the box with the ground brush first clears whatever was drawn there
                // before.
                SideviewGraphics.FillRectangle(solidBrushDrawImageClass.GroundBrush, drawGroundRectangle);

                // The triangle icon is placed from the bottom of the screen, not from the box's Y,
                // so moving the box does not move the icon.
                if (fGroundGain < 0)
                {
                    // For a negative gain, the right angle sits at the bottom right, so the
                    // slanted side rises toward the right. This matches a grade line whose right
                    // end is higher on screen.
                    PosRectangle[0] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3),
                                                mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                    PosRectangle[1] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20),
                                                mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                    PosRectangle[2] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20),
                                                mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(23));

                    SideviewGraphics.FillPolygon(solidBrushDrawImageClass.DiggingHeightBrush, PosRectangle);
                }
                else if (fGroundGain > 0)
                {
                    PosRectangle[0] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3),
                                                mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                    PosRectangle[1] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(20),
                                                mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(6));
                    PosRectangle[2] = new Point(drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(3),
                                                mainMenuForm.ComputerScreenResolution.Height - SizeAndLocationClass.AdjustToScreenSize(23));

                    SideviewGraphics.FillPolygon(solidBrushDrawImageClass.DiggingHeightBrush, PosRectangle);
                }
                else
                {
                    // An exactly zero gain gets a flat line instead of a triangle. Its offsets are
                    // raw pixels, not scaled like the triangle corners.
                    SideviewGraphics.DrawLine(pensDrawImageClass.DiggingHeightBrushColorThicknessOne,
                                              drawGroundRectangle.X + 3,
                                              mainMenuForm.ComputerScreenResolution.Height - 10,
                                              drawGroundRectangle.X + 20,
                                              mainMenuForm.ComputerScreenResolution.Height - 10);
                }

                // The text starts at a scaled 22 pixels into the box, just past the 20-pixel icon
                // area.
                SideviewGraphics.DrawString(sGroundGain,
                                            font_s16_SA,
                                            solidBrushDrawImageClass.DiggingHeightBrush,
                                            drawGroundRectangle.X + SizeAndLocationClass.AdjustToScreenSize(22f),
                                            drawGroundRectangle.Y + SizeAndLocationClass.AdjustToScreenSize(2));
            }
        }

        /// <summary>
        /// Draws the digging-height panel when bShowDiggingHeight is set: a background, a five-line
        /// frame on each side and a height text or an outside-project message.
        /// </summary>
        void DrawDiggingHeight()
        {
            if (bShowDiggingHeight)
            {

                // The background is one pixel wider and taller than the rectangle, so it reaches
                // the innermost frame lines on the right and bottom.
                DrawImageGraphics.FillRectangle(solidBrushDrawImageClass.DiggingHeightBackGroundBrush, DiggingHeightRectangle.X, DiggingHeightRectangle.Y, DiggingHeightRectangle.Width + 1, DiggingHeightRectangle.Height + 1);

                // Each side gets five lines stepping from 5 pixels out to 1 pixel out, each with
                // its own pen, which gives a graded border around the panel.
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneTopTargetArrowPen,
                                           DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y - 5,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5, DiggingHeightRectangle.Y - 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoTopTargetArrowPen,
                                           DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y - 4,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4, DiggingHeightRectangle.Y - 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeTopTargetArrowPen,
                                           DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y - 3,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3, DiggingHeightRectangle.Y - 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourTopTargetArrowPen,
                                           DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y - 2,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2, DiggingHeightRectangle.Y - 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveTopTargetArrowPen,
                                           DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y - 1,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1, DiggingHeightRectangle.Y - 1);

                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneBottomTargetArrowPen,
                                           DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 5,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoBottomTargetArrowPen,
                                           DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeBottomTargetArrowPen,
                                           DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourBottomTargetArrowPen,
                                           DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveBottomTargetArrowPen,
                                           DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1,
                                           DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);

                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneRightTargetArrowPen,
                                           DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5, DiggingHeightRectangle.Y - 5,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 5, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoRightTargetArrowPen,
                                           DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4, DiggingHeightRectangle.Y - 4,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 4, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeRightTargetArrowPen,
                                           DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3, DiggingHeightRectangle.Y - 3,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 3, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourRightTargetArrowPen,
                                           DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2, DiggingHeightRectangle.Y - 2,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 2, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveRightTargetArrowPen,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1, DiggingHeightRectangle.Y - 1,
                                            DiggingHeightRectangle.X + DiggingHeightRectangle.Width + 1, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);

                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelOneLeftTargetArrowPen,
                                            DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y - 5,
                                            DiggingHeightRectangle.X - 5, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 5);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelTwoLeftTargetArrowPen,
                                            DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y - 4,
                                            DiggingHeightRectangle.X - 4, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 4);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelThreeLeftTargetArrowPen,
                                            DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y - 3,
                                            DiggingHeightRectangle.X - 3, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 3);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFourLeftTargetArrowPen,
                                            DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y - 2,
                                            DiggingHeightRectangle.X - 2, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 2);
                DrawImageGraphics.DrawLine(pensDrawImageClass.LevelFiveLeftTargetArrowPen,
                                            DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y - 1,
                                            DiggingHeightRectangle.X - 1, DiggingHeightRectangle.Y + DiggingHeightRectangle.Height + 1);

                // This default text is the bucket height over the digging level, rounded to two
                // decimals. The GPS single-point branch replaces it before drawing.
                dToBeStringDiggingHeight = Math.Round(fBucketHeightComparedToDiggingHeight, 2);
                sDiggingHeight = UsefulStringMethods.ReturnStringWithTwoDecimals(dToBeStringDiggingHeight.ToString());

                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                {
                    if (bShowHeightPoint)
                    {
                       // In single-point mode the readout is the bucket's GPS height minus the
                       // stored point height. For example, 12.50 minus 12.13 gives 0.37.
                       double dDifference = (updateExcavator.BucketPositionGPS.Y- fHeightSInglePointGPSMode);
                        sDiggingHeight = UsefulStringMethods.ReturnStringWithRightAmountOfDesimals(Math.Round(dDifference, 2).ToString(), 2);
                        DiggingHeightFinalDrawing();
                    }
                    else
                    {
                        // When the project result reports P5_BT_OutsideMap or
                        // Both_P4_BP_and_P5_BT_OutsideMap, the number is replaced by the localized
                        // outside-project text, with no meter suffix.
                        if (gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.P5_BT_OutsideMap ||
                                gpsGetInfo.ProjectCalculationResult == ProjectCalculationResultEnum.Both_P4_BP_and_P5_BT_OutsideMap)
                        {
                            char[] charsToTrim = { ' ' };
                            // Splitting on spaces puts each word on its own line, 30 scaled pixels
                            // apart, starting 5 pixels inside the panel.
                            string[] result = mainMenuForm.allTextStrings.Project_OutsideProject.Split(charsToTrim);

                            for (int i = 0; i < result.Length; i++)
                            {
                                DrawImageGraphics.DrawString(result[i],
                                                         font_s20_SA,
                                                         solidBrushDrawImageClass.BelowTargetBucketBrush,
                                                         DiggingHeightRectangle.X + 5f,
                                                         DiggingHeightRectangle.Y + 5f + SizeAndLocationClass.AdjustToScreenSize(30f * i, false));
                            }
                        }
                        else
                        {
                            DiggingHeightFinalDrawing();
                        }
                    }

                }
                else
                {
                    DiggingHeightFinalDrawing();
                }
            }
        }

        /// <summary>
        /// Appends the meter suffix and draws the text right-aligned, 5 pixels inside the panel's
        /// right edge and 5 pixels below its top. Each caller sets sDiggingHeight just before this
        /// runs, so the suffix is added only once per frame.
        /// </summary>
        private void DiggingHeightFinalDrawing()
        {
            sDiggingHeight += sShortForMeter;
            // The X position subtracts the measured width of the suffixed string, so the right
            // edge of the text stays fixed as the number changes length.
            DrawImageGraphics.DrawString(sDiggingHeight,
                                    font_s40_SA,
                                     solidBrushDrawImageClass.DiggingHeightBrush,
                                     DiggingHeightRectangle.X + DiggingHeightRectangle.Width - DrawImageGraphics.MeasureString(sDiggingHeight, font_s40_SA).Width - 5,
                                     DiggingHeightRectangle.Y + 5);
        }
    }
}
